/*
 * Runs SQL text against the database named by a shared connection string, each instance keeping
 * one connection. ExecuteSQL opens that connection, runs a non-query and closes it again, and
 * ExecuteSelectSQL fills a new DataTable with a query's rows.
 */
using System.Data;
using System.Data.SqlClient;

namespace Bootik
{
    public class DataBase
    {
        static string connectionString = "Data Source=localhost;Initial Catalog=Bootik;User ID=bootik;Password=bootik";
        SqlConnection cnn;

        public static string ConnectionString
        {
            set
            {
                connectionString = value;
            }
            get
            {
                return connectionString;
            }
        }
        public DataBase()
        {
            // The static connection string is read only here, so a later change to
            // ConnectionString reaches only instances built after it.
            cnn = new SqlConnection(connectionString);
        }
        public void ExecuteSQL(string StrSQL)
        {
            cnn.Open();
            try
            {
                SqlCommand cmd = new SqlCommand(StrSQL, cnn);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cnn.Close();
            }
        }
        public DataTable ExecuteSelectSQL(string StrSQL)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter(StrSQL, cnn);
            da.Fill(dt);
            return dt;
        }
    }
}
