/*
 * Stores, changes, lists and looks up cashier rows in the Cashier table by building SQL text and
 * handing it to a DataBase object. Each string value is passed through Safe and placed inside an
 * N'...' literal before concatenation. Passwords are written as the output of PasswordHash.Hash
 * and checked with PasswordHash.Verify, so callers always pass plain passwords. Every public
 * method catches any exception and returns false, null or 0 instead, so callers must inspect the
 * return value.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Bootik
{
    public class CashierHandller
    {
        /// <summary>
        /// Created once in the constructor and shared by Insert, Delete, both ShowAll overloads,
        /// Exist and GetId; the two Update overloads create their own DataBase instead.
        /// </summary>
        DataBase DBcnn;
        /// <summary>
        /// Only Insert writes this field; the other methods build their SQL in a local strSQL.
        /// </summary>
        string StrSQL;
        public CashierHandller()
        {
            DBcnn = new DataBase();
            StrSQL = "";
        }

        /// <summary>
        /// Doubles every single quote, so O'Neil becomes O''Neil and stays inside the surrounding
        /// N'...' literal. Null is returned as is, and concatenating null yields empty text, so
        /// that column receives N''.
        /// </summary>
        static string Safe(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        public bool Insert(Cashier C)
        {
            bool res = false;
            // No column list is given, so these nine values must follow the Cashier table's column
            // order: Name, Family, Mobile, Tel, Address, DateInsert, UserName, hashed Password,
            // MelliCode.
            StrSQL = "INSERT INTO Cashier VALUES (N'" + Safe(C.Name) + "',N'" + Safe(C.Family) + "',N'" + Safe(C.Mobile) + "',N'" + Safe(C.Tel) + "',N'" + Safe(C.Address) + "',N'" + Safe(C.DateInsert) + "',N'" + Safe(C.UserName) + "',N'" + Safe(PasswordHash.Hash(C.Password)) + "',N'" + Safe(C.MelliCode) + "');";
            try
            {
                DBcnn.ExecuteSQL(StrSQL);
                // True only means ExecuteSQL returned without throwing.
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;

        }
        public bool Delete(string MelliCode)
        {
            bool res = false;
            // Targets every row with this MelliCode; the result shows only whether ExecuteSQL
            // threw, not how many rows were removed.
            string strSQL = "delete from Cashier where MelliCode=N'" + Safe(MelliCode) + "';";
            try
            {

                DBcnn.ExecuteSQL(strSQL);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;
        }


        /// <summary>
        /// Rows are found by MelliCode and the same value is written back, so this overload cannot
        /// change a cashier's MelliCode. Password is hashed again on every call, so pass the plain
        /// password, not the stored hash.
        /// </summary>
        public bool Update(string Name, string Family, string Mobile, string Tel, string Address, string DateInsert, string UserName, string Password, string MelliCode)
        {
            bool res = false;
            try
            {
                DataBase DBcnn2 = new DataBase();
                string strSQL = "update Cashier set Name=N'" + Safe(Name) + "',Family=N'" + Safe(Family) + "',MelliCode=N'" + Safe(MelliCode) + "',Address=N'" + Safe(Address) + "',Tel=N'" + Safe(Tel) + "',Mobile=N'" + Safe(Mobile) + "',UserName=N'" + Safe(UserName) + "',Password=N'" + Safe(PasswordHash.Hash(Password)) + "' where MelliCode=N'" + Safe(MelliCode) + "'";
                DBcnn2.ExecuteSQL(strSQL);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;

        }
        public bool Update(string NewPass, string oldPass, int CashierId)
        {
            bool res = false;
            try
            {
                DataBase DBcnn2 = new DataBase();
                // Any over the fetched rows is false when no row has this Id, so an unknown Id and
                // a wrong old password both end in false with nothing written.
                if (DBcnn2.ExecuteSelectSQL("select * from Cashier where Id=N'" + CashierId + "'").Rows.Cast<DataRow>().Any(r => PasswordHash.Verify(oldPass, r["Password"].ToString())))
                {
                    // Only the Password column changes, and only after oldPass was verified above.
                    string strSQL = "update Cashier set Password=N'" + Safe(PasswordHash.Hash(NewPass)) + "' where Id=N'" + CashierId + "'";
                    DBcnn2.ExecuteSQL(strSQL);
                    res = true;
                }
                else
                    res = false;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;

        }
        public DataTable ShowAll(int casherId)
        {
            // The ORDER BY matters only if more than one row shares this Id.
            string strSQL = "select * from Cashier where Id=N'" + casherId + "' ORDER BY Name,Family Asc";
            DataTable dt = new DataTable();
            try
            {
                dt = DBcnn.ExecuteSelectSQL(strSQL);
            }
            catch (Exception ex)
            {
                // On failure the empty table created above is replaced by null, so callers must
                // check for null.
                dt = null;
            }
            return dt;
        }
        public DataTable ShowAll()
        {
            string strSQL = "select * from Cashier ORDER BY Name,Family Asc";
            DataTable dt = new DataTable();
            try
            {
                dt = DBcnn.ExecuteSelectSQL(strSQL);
            }
            catch (Exception ex)
            {
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// True when at least one row has this MelliCode. An exception also gives false, which
        /// callers cannot tell apart from not found.
        /// </summary>
        public bool Exist(string mellicode)
        {
            bool res = false;
            string strSQL = "select * from Cashier where MelliCode='" + Safe(mellicode) + "'";
            DataTable dt = new DataTable();
            try
            {
                dt = DBcnn.ExecuteSelectSQL(strSQL);
                if (dt.Rows.Count > 0)
                    res = true;
                else
                    res = false;
            }
            catch (Exception ex)
            {
                dt = null;
            }
            return res;
        }
        public int GetId(string username, string pass)
        {
            int res = 0;
            // Passwords are not compared in SQL; the stored values are fetched and each is checked
            // with Verify.
            string strSQL = "select Id, Password from Cashier where UserName=N'" + Safe(username) + "'";
            DataTable dt = new DataTable();
            try
            {
                dt = DBcnn.ExecuteSelectSQL(strSQL);
                if (dt.Rows.Count > 0)
                {
                    // If several rows share the username, the Id of the last row whose password
                    // verifies wins. The method returns 0 for an unknown user, a wrong password or
                    // an error.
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
