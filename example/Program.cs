/*
 * Runs the cashier and manager handlers once against the configured database. It registers two
 * sample cashiers, checks one MelliCode, logs one cashier in and prints every cashier row, then
 * logs in the admin manager and prints the id it gets back.
 */
using System;
using System.Data;

namespace Bootik
{
    class Program
    {
        static void Main(string[] args)
        {
            CashierHandller cashiers = new CashierHandller();
            Cashier C1 = new Cashier { Name = "Ali", Family = "Ahmadi", Mobile = "09120000001", Tel = "02100000001", Address = "Tehran", DateInsert = "1403/01/01", UserName = "ali", Password = "1234", MelliCode = "0012345678" };
            Cashier C2 = new Cashier { Name = "Maryam", Family = "Hosseini", Mobile = "09120000002", Tel = "02100000002", Address = "Isfahan", DateInsert = "1403/01/02", UserName = "maryam", Password = "5678", MelliCode = "0087654321" };
            // Checking Exist first keeps a second run from inserting the same MelliCode again, so
            // an Insert result is printed only for cashiers not yet stored.
            foreach (Cashier C in new Cashier[] { C1, C2 })
                if (!cashiers.Exist(C.MelliCode))
                    Console.WriteLine("Insert " + C.Name + ": " + cashiers.Insert(C));
            Console.WriteLine("Exist 0012345678: " + cashiers.Exist("0012345678"));
            Console.WriteLine("Cashier Id of ali: " + cashiers.GetId("ali", "1234"));
            Console.WriteLine("Cashiers:");
            foreach (DataRow dr in cashiers.ShowAll().Rows)
                Console.WriteLine("  " + string.Join(", ", dr.ItemArray));
            ManagerHandller managers = new ManagerHandller();
            Console.WriteLine("Manager Id of admin: " + managers.GetId("admin", "admin"));
        }
    }
}
