/*
 * Checks CashierHandller against the live database: each test registers fresh cashiers with unique
 * values and then reads them back through ShowAll, Exist, GetId, Update or Delete. Rows from
 * earlier runs stay in the shared table, so every lookup filters by the test's own MelliCode or
 * name prefix rather than counting rows.
 */
using System;
using System.Data;
using System.Linq;
using Bootik;
using Xunit;

public class CashierHandllerTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own handler.
    /// </summary>
    CashierHandller handler = new CashierHandller();

    // Registers a cashier whose values are its own, so that no test leans on another's rows.
    Cashier Register(string name = "Ali", string family = "Ahmadi", string password = "pass")
    {
        // The N format gives 32 hex digits. Twelve of them make the MelliCode and, after a u, the
        // username. The mobile is 0912 plus 7 of them and the tel is 021 plus 8, both 11
        // characters.
        string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
        Cashier c = new Cashier { Name = name, Family = family, Mobile = "0912" + tag.Substring(0, 7), Tel = "021" + tag.Substring(0, 8),
            Address = "Tehran " + tag, DateInsert = "1403/01/01", UserName = "u" + tag, Password = password, MelliCode = tag };
        // A refused Insert fails the calling test at once, before any of its own asserts run.
        Assert.True(handler.Insert(c));
        return c;
    }

    [Fact]
    public void InsertStoresEachValueInItsColumn()
    {
        Cashier c = Register();
        DataRow r = handler.ShowAll().Rows.Cast<DataRow>().Single(row => (string)row["MelliCode"] == c.MelliCode);
        Assert.Equal(new[] { c.Name, c.Family, c.Mobile, c.Tel, c.Address, c.DateInsert, c.UserName, c.MelliCode },
            new[] { "Name", "Family", "Mobile", "Tel", "Address", "DateInsert", "UserName", "MelliCode" }.Select(col => (string)r[col]));
        // The stored password must not be the plain text that was given.
        Assert.NotEqual(c.Password, (string)r["Password"]);
    }

    [Fact]
    public void ExistFindsOnlyRegisteredMelliCode()
    {
        Cashier c = Register();
        Assert.True(handler.Exist(c.MelliCode));
        // Prefixing x yields a 13-character code that no Register call makes, since every tag is
        // exactly 12 hex digits.
        Assert.False(handler.Exist("x" + c.MelliCode));
    }

    [Fact]
    public void GetIdLogsInOnlyWithTheRightPassword()
    {
        // An apostrophe in the password checks that the value survives being put into SQL text; a
        // wrong password must give 0.
        Cashier c = Register(password: "a'b");
        Assert.True(handler.GetId(c.UserName, "a'b") > 0);
        Assert.Equal(0, handler.GetId(c.UserName, "a'c"));
    }

    [Fact]
    public void PasswordChangesOnlyWithTheOldPassword()
    {
        Cashier c = Register();
        int id = handler.GetId(c.UserName, "pass");
        // A wrong old password must leave the login unchanged. After the right one, only the new
        // password logs in and the id stays the same.
        Assert.False(handler.Update("new", "wrong", id));
        Assert.Equal(id, handler.GetId(c.UserName, "pass"));
        Assert.True(handler.Update("new", "pass", id));
        Assert.Equal(id, handler.GetId(c.UserName, "new"));
        Assert.Equal(0, handler.GetId(c.UserName, "pass"));
    }

    [Fact]
    public void UpdateEditsTheCashierFoundByMelliCode()
    {
        Cashier c = Register();
        int id = handler.GetId(c.UserName, "pass");
        // The nine-argument Update finds the cashier by MelliCode and may change the username too,
        // so the later login uses the new name.
        Assert.True(handler.Update("Reza", "Rezaei", "09120000000", "0210000000", "Shiraz", c.DateInsert, c.UserName + "e", "pass2", c.MelliCode));
        DataRow r = handler.ShowAll(id).Rows.Cast<DataRow>().Single();
        Assert.Equal(new[] { "Reza", "Rezaei", "09120000000", "0210000000", "Shiraz", c.UserName + "e", c.MelliCode },
            new[] { "Name", "Family", "Mobile", "Tel", "Address", "UserName", "MelliCode" }.Select(col => (string)r[col]));
        Assert.NotEqual("pass2", (string)r["Password"]);
        Assert.Equal(id, handler.GetId(c.UserName + "e", "pass2"));
    }

    [Fact]
    public void ShowAllOrdersByNameThenFamilyAndShowAllIdHoldsOneCashier()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        Cashier b = Register(tag + "B", "A");
        Cashier az = Register(tag + "A", "Z");
        Cashier ab = Register(tag + "A", "B");
        // Names are the tag plus A or B. Sorting by Name then Family gives (A,B), (A,Z), (B,A),
        // which is not the insertion order b, az, ab.
        var order = handler.ShowAll().Rows.Cast<DataRow>().Where(r => ((string)r["Name"]).StartsWith(tag)).Select(r => (string)r["MelliCode"]);
        Assert.Equal(new[] { ab.MelliCode, az.MelliCode, b.MelliCode }, order);
        DataTable one = handler.ShowAll(handler.GetId(az.UserName, "pass"));
        Assert.Equal(az.MelliCode, (string)one.Rows.Cast<DataRow>().Single()["MelliCode"]);
    }

    [Fact]
    public void DeleteRemovesTheCashier()
    {
        Cashier c = Register();
        Assert.True(handler.Delete(c.MelliCode));
        Assert.False(handler.Exist(c.MelliCode));
    }
}
