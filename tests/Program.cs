using System;

namespace Enterprise.Tests
{
    /// <summary>
    /// The test assembly is also the harness's tool: "make-demo SERVER NAME" makes the demo
    /// database that README's start commands need.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "make-demo")
            {
                string messages = Support.DemoDatabase.Create(args[1], args[2]);
                Console.WriteLine(messages);
                return Cobra.Db.Creator.SqlManager.DatabaseExists(args[2]) ? 0 : 1;
            }
            Console.Error.WriteLine("usage: Enterprise.Tests.exe make-demo SERVER NAME");
            return 2;
        }
    }
}
