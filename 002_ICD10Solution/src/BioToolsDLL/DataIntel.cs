using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace BioToolsDLL
{
    /// <summary>
    /// Runs the program's SQL on the SQLite database file that the setting DatabaseFile of App.config names.
    /// </summary>
    public static class DataIntel
    {
        private static SqliteConnection Open()
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            // the program's own App.config, wherever the program is loaded from
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(typeof(DataIntel).Assembly.Location);
            builder.DataSource = configuration.AppSettings.Settings["DatabaseFile"].Value;
            builder.FailIfMissing = true;
            SqliteConnection connection = new SqliteConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Runs the query and returns its rows.</summary>
        public static DataSet GetDataSet(string sql)
        {
            using (SqliteConnection connection = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, connection))
            {
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>Runs the statement and returns the number of rows it changed.</summary>
        public static int ExecuteNonQuery(string sql)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                return command.ExecuteNonQuery();
            }
        }
    }
}
