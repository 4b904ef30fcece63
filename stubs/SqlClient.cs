// Stand-in for SQL Server: the System.Data.SqlClient classes that Bootik's DataBase calls,
// each handing its work on to its MySqlConnector counterpart, against the MariaDB server
// that stubs/start-db.sh starts. With SQL Server, use the System.Data.SqlClient package instead.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        MySqlConnection connection;

        internal MySqlConnection Connection
        {
            get
            {
                return connection;
            }
        }
        public SqlConnection(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }
        public void Open()
        {
            connection.Open();
        }
        public void Close()
        {
            connection.Close();
        }
    }

    public class SqlCommand
    {
        MySqlCommand command;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            command = new MySqlCommand(cmdText, connection.Connection);
        }
        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }
    }

    public class SqlDataAdapter
    {
        MySqlDataAdapter adapter;

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            adapter = new MySqlDataAdapter(selectCommandText, selectConnection.Connection);
        }
        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }
    }
}
