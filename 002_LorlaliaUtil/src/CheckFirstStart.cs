/*
 * Prepares the local SQL Server Express instance for the application and supplies a
 * passphrase-based string cipher. ConnectLorlaliaDb points the shared SqlManager settings at the
 * master catalog with Windows authentication. It then runs the database check before the login
 * check, and that order matters: the login script switches to the Lorlalia database. The database
 * check attaches Lorlalia from files next to the executable when the server does not list it yet.
 * The cipher derives its key from the passphrase on every call, so only the same passphrase
 * decrypts what was encrypted.
 */
using System;
using System.IO;
using System.Text;
using Cobra.Util;
using Cobra.Db;
using Cobra.Conto.Login;
using Cobra.Conto.Firm;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;

using Cobra.Custom;


namespace Lorlalia.Util
{
      public class CheckFirstStart
    {

    public void ConnectLorlaliaDb()
    {
        // The instance is addressed by name on the local machine, and master is used because the
        // application database may not exist yet when this runs.
        SqlManager.ServerName =  ".\\sqlexpress";
        SqlManager.InitialCatalog = "master";
        try
        {
            // Any exception from setting the timeout is swallowed, so the checks still run with
            // whatever timeout SqlManager already had.
            SqlManager.TimeOut = 10000;
        }
        catch
        {
        }
        // integrált hitelesítéshez
        SqlManager.TrustedConnection = true;

        // VerifyDatabase must run first, since VerifyContouser starts with USE [Lorlalia] and
        // fails if the database has not been attached.
        CheckLorlaliaDatabase ccd = new CheckLorlaliaDatabase();
        ccd.VerifyDatabase();
        ccd.VerifyContouser();
    }

  }

  public class DbCreator
    {

        public static bool AutoLogin = false;
    }
    
    public static class TripleDESCryptoService
    {
        /// <summary>
        /// Used whenever the caller passes a null or empty passphrase, so both methods fall back to
        /// the same key.
        /// </summary>
        private static string DefaultPhrase = ";";

        public static string EncryptString(string Message, string Passphrase)
        {
            if (string.IsNullOrEmpty(Passphrase))
                Passphrase = DefaultPhrase;

            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // The MD5 digest is 16 bytes, which TripleDES accepts as a two-part key, so a
            // passphrase of any length yields a valid key.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));


            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            // ECB uses no IV, so the output depends only on key and message. PKCS7 pads the UTF-8
            // bytes to the 8-byte block size, e.g. a 5-byte message becomes one 8-byte block and
            // 12 Base64 characters.
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            byte[] DataToEncrypt = UTF8.GetBytes(Message);

            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                // Clear releases key material from both providers even when the transform throws.
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            return Convert.ToBase64String(Results);
        }

        /// <summary>
        /// Reverses EncryptString, so the input must be Base64 text it produced. Malformed Base64
        /// throws a FormatException, and a different passphrase makes the padding check throw a
        /// CryptographicException or yields garbled text.
        /// </summary>
        public static string DecryptString(string Message, string Passphrase)
        {
            if (string.IsNullOrEmpty(Passphrase))
                Passphrase = DefaultPhrase;

            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));

            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            byte[] DataToDecrypt = Convert.FromBase64String(Message);
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            return UTF8.GetString(Results);
        }
    }
    
  #region CheckDatabase class
  public class CheckLorlaliaDatabase
  {
    /// <summary>
    /// Attaches the Lorlalia database from the Db folder under the executable's directory unless a
    /// database of that name is already registered on the server.
    /// </summary>
    public void VerifyDatabase()
    {
      try
      {
        string AppPath = Path.GetDirectoryName(Application.ExecutablePath);

        SqlConnection cn =  SqlManager.Connection;
        cn.Open();

        bool dbExists = false;


        // LIKE without wildcards acts as a plain name match, with case sensitivity following the
        // server collation.
        string q = "SELECT [name] FROM [master].[sys].[databases] WHERE name like 'lorlalia'";
        using (SqlCommand cmd = new SqlCommand(q, cn))
        {
          using (SqlDataReader r = cmd.ExecuteReader())
          {
            if (r.Read())
            {
              // Any row returned by Read marks the database as present.
              if (r.FieldCount > 0 && r.HasRows) dbExists = true;
            }
            r.Close();
          }
        }
                 
          if (dbExists) return; 

          // ha még nem létezik akkor attacholjuk a fájlból
          q = "DECLARE @sql nvarchar(max)\r\n" +
              "\t\t\t\t\t\t\t\tSELECT \r\n" +
              "\t\t\t\t\t\t\t\t@sql = 'CREATE DATABASE [Lorlalia] ON \r\n" +
              "\t\t\t\t\t\t\t\tPRIMARY ( NAME = ''Lorlalia'', FILENAME = ''' + replace(@DataFilePath, '''', '''''') + ''') \r\n" +
              "\t\t\t\t\t\t\t\tLOG ON ( NAME = ''Lorlalia_log'', FILENAME = ''' + replace(@LogFilePath, '''', '''''') + ''') FOR ATTACH'\r\n" +
              "\t\t\t\t\t\t\t\tEXEC (@sql);" ;
          // The file paths arrive as parameters, but the batch builds the CREATE DATABASE
          // statement as text. Each single quote in a path is therefore doubled, e.g. C:\App's\Db
          // becomes C:\App''s\Db inside the literal.
          SqlCommand cq = new  SqlCommand(q, cn);
          try
          {
            // SqlCommand timeouts are in seconds.
            cq.CommandTimeout = 10000;
            cq.Parameters.AddWithValue("@DataFilePath", AppPath + "\\Db" + "\\Lorlalia.mdf");
            cq.Parameters.AddWithValue("@LogFilePath", AppPath + "\\Db" + "\\Lorlalia_log.ldf");
            cq.ExecuteNonQuery();

          }
          finally { if (cq != null) ((IDisposable)cq).Dispose(); }
        

        cn.Close();

      }
      catch (Exception e)
      {
        // Only the message is kept, so callers lose the original exception type and stack trace.
        throw new Exception(e.Message);
      }

    }

    /// <summary>
    /// Ensures the ccnuser server login and database user exist and that the user is in db_owner.
    /// The IF NOT EXISTS guards let this run on every start without failing on principals that
    /// already exist.
    /// </summary>
    public void VerifyContouser()
    {
      
      try
      {
        SqlConnection cn = SqlManager.Connection;
        cn.Open();

        string q = @"USE [Lorlalia]
							IF NOT EXISTS 
								(SELECT name  
								 FROM master.sys.server_principals
								 WHERE name = 'ccnuser')
							BEGIN
								CREATE LOGIN [ccnuser] WITH PASSWORD = N'CHANGE_ME_PASSWORD', CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF
							END

							IF NOT EXISTS
								(SELECT name
								 FROM sys.database_principals
								 WHERE name = 'ccnuser')
							BEGIN
								CREATE USER [ccnuser] FOR LOGIN [ccnuser]
							END

							EXEC sp_addrolemember N'db_owner', N'ccnuser'";

        using (SqlCommand cmd = new SqlCommand(q, cn))
        { 
          cmd.CommandTimeout = 10000;
          cmd.ExecuteNonQuery();        
        }
        
        cn.Close();

      }
      catch(Exception e)
      {
        throw new Exception(e.Message);
      }

    }

   
  }
  #endregion
}
