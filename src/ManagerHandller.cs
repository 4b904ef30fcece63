/*
 * Updates, lists and looks up manager rows in the Manager table by concatenating SQL text and
 * running it through a DataBase object. String values go through Safe inside N'...' literals, and
 * passwords are stored as PasswordHash.Hash output and checked with PasswordHash.Verify. Errors
 * are caught and returned as false, null or 0.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Bootik
{
    public class ManagerHandller
    {
        DataBase DBcnn;
        string StrSQL;
        public ManagerHandller()
        {
            DBcnn = new DataBase();
            StrSQL = "";
        }

        /// <summary>
        /// Doubles single quotes so O'Neil becomes O''Neil; null comes back unchanged and
        /// concatenates as empty text.
        /// </summary>
        static string Safe(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        public bool Update(Manager M)
        {
            bool res = false;
            try
            {
                DataBase DBcnn2 = new DataBase();
                // Matches the row by M.MelliCode and writes the same value back, so this cannot
                // change a MelliCode; M.Password must be plain text because it is hashed here.
                string strSQL = "update Manager set Name=N'" + Safe(M.Name) + "',Family=N'" + Safe(M.Family) + "',MelliCode=N'" + Safe(M.MelliCode) + "',Address=N'" + Safe(M.Address) + "',Tel=N'" + Safe(M.Tel) + "',Mobile=N'" + Safe(M.Mobile) + "',UserName=N'" + Safe(M.UserName) + "',Password=N'" + Safe(PasswordHash.Hash(M.Password)) + "' where MelliCode=N'" + Safe(M.MelliCode) + "'";
                DBcnn2.ExecuteSQL(strSQL);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;

        }
        public DataTable ShowAll()
        {
            string strSQL = "select * from Manager ORDER BY Name,Family Asc";
            DataTable dt = new DataTable();
            try
            {
                dt = DBcnn.ExecuteSelectSQL(strSQL);
            }
            catch (Exception ex)
            {
                // Null, not an empty table, signals failure.
                dt = null;
            }
            return dt;
        }
        public int GetId(string username, string pass)
        {
            int res = 0;
            string strSQL = "select Id, Password from Manager where UserName=N'" + Safe(username) + "'";
            DataTable dt = new DataTable();
            try
            {
                dt = DBcnn.ExecuteSelectSQL(strSQL);
                if (dt.Rows.Count > 0)
                {
                    // The last row whose stored hash verifies supplies the Id; 0 means no such
                    // user, no matching password or an error.
                    foreach (DataRow dr in dt.Rows)
                        if (PasswordHash.Verify(pass, dr["Password"].ToString()))
                            res = int.Parse(dr["Id"].ToString());
                }
                else
                    res = 0;
            }
            catch (Exception ex)
            {
                res = 0;
            }
            return res;
        }
    }

}
