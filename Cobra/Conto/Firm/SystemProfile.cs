namespace Cobra.Conto.Firm
{
    using System;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// The system-wide settings of the firm's database: named values of dbo.SystemProfile
    /// (Name, Value), e.g. "Data.Currency.Default" = "HUF". A missing value reads as empty / 0.
    /// </summary>
    public static class SystemProfile
    {
        /// <summary>The value of the setting as text; empty when it is not set.</summary>
        public static string GetValueAsString(string name)
        {
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand("SELECT [Value] FROM [dbo].[SystemProfile] WHERE [Name] = @Name", connection))
            {
                command.Parameters.AddWithValue("@Name", name);
                connection.Open();
                object value = command.ExecuteScalar();
                return value == null || value is DBNull ? string.Empty : value.ToString();
            }
        }

        /// <summary>The value of the setting as a number; 0 when it is not set or not a number.</summary>
        public static int GetValueAsInt(string name)
        {
            int value;
            return int.TryParse(GetValueAsString(name).Trim(), out value) ? value : 0;
        }
    }
}
