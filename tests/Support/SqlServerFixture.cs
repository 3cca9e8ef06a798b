/*
 * Runs SqlServer.dll from the repository's stubs folder as a child dotnet process for the xunit
 * collection named sql. The constructor makes a unique temporary data folder and picks a free
 * loopback port. It starts the server with that port, that folder and two logins, then blocks
 * until the port accepts a TCP connection before pointing Cobra.Db.ConnectionManager at it. The
 * process's error lines are echoed to the console with a prefix. Dispose kills the process and
 * deletes the data folder, ignoring failures in either step.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Enterprise.Tests.Support
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a fresh data folder,
    /// points Cobra.Db.ConnectionManager at it, and stops it at the end.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process mProcess;

        public string DataDir { get; private set; }
        public string Server { get; private set; }

        public SqlServerFixture()
        {
            string root = RepoRoot();
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            DataDir = Path.Combine(Path.GetTempPath(), "enterprise-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            int port = FreePort();
            Server = "127.0.0.1," + port;
            // Quotes the paths so that spaces in the repository or temp path stay inside one
            // argument.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\" --login \"ccnuser:<db-password>\" --login \"<db-user>:<db-password>\"", dll, port, DataDir));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            mProcess = Process.Start(info);
            // Discards standard output, but still reads it asynchronously along with standard
            // error, so the child is not blocked by a full pipe.
            mProcess.OutputDataReceived += (s, e) => { };
            mProcess.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("sql: " + e.Data); };
            mProcess.BeginOutputReadLine();
            mProcess.BeginErrorReadLine();
            WaitForPort(port);
            Cobra.Db.ConnectionManager.Server = Server;
            Cobra.Db.ConnectionManager.UserID = "cobra";
            Cobra.Db.ConnectionManager.Password = "cobra";
            Cobra.Db.ConnectionManager.Catalog = "master";
        }

        /// <summary>
        /// Walks up from the test binaries folder until a folder holds Enterprise.sln. If none
        /// does, it returns null, and the constructor's Path.Combine then throws
        /// ArgumentNullException.
        /// </summary>
        public static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Enterprise.sln")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>
        /// Binding port 0 lets the operating system choose an unused port, which is read back and
        /// then released for the server to bind.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void WaitForPort(int port)
        {
            // Makes at most 300 tries with 100 ms sleeps, which bounds the wait to roughly 30
            // seconds plus the time spent on connect attempts.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    // A server process that has already exited will never open the port, so the
                    // wait stops at once and reports its exit code.
                    if (mProcess.HasExited)
                        throw new InvalidOperationException("SQL stand-in exited with code " + mProcess.ExitCode);
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("SQL stand-in did not start");
        }

        public void Dispose()
        {
            try
            {
                if (!mProcess.HasExited)
                    mProcess.Kill();
                // Waits up to 5 seconds for the process to end before the data folder is deleted.
                mProcess.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                // Deletes recursively, and an IOException, such as a file that is still held, is
                // ignored.
                Directory.Delete(DataDir, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// xunit builds one SqlServerFixture for all test classes marked Collection("sql"), creates it
    /// before the first of them and disposes it after the last.
    /// </summary>
    [CollectionDefinition("sql")]
    public class SqlCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
