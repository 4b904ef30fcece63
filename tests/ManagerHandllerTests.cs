/*
 * Checks ManagerHandller against a database that already holds a manager with username and
 * password admin and MelliCode 0000000000. The login, edit and listing tests all depend on that
 * row.
 */
using System.Data;
using System.Linq;
using Bootik;
using Xunit;

// The tests of one class run one after another, and the edit test puts the first manager back.
public class ManagerHandllerTests
{
    ManagerHandller handler = new ManagerHandller();

    /// <summary>
    /// Rebuilds the values the first manager is expected to hold, using empty strings rather than
    /// null for the contact fields.
    /// </summary>
    static Manager First()
    {
        return new Manager { Name = "Admin", Family = "Manager", MelliCode = "0000000000", Address = "", Tel = "", Mobile = "", UserName = "admin", Password = "admin" };
    }

    [Fact]
    public void GetIdLogsInTheFirstManagerOnlyWithTheRightPassword()
    {
        Assert.True(handler.GetId("admin", "admin") > 0);
        Assert.Equal(0, handler.GetId("admin", "wrong"));
    }

    [Fact]
    public void UpdateEditsTheManagerFoundByMelliCode()
    {
        // Uses the first manager's MelliCode so that Update edits that row; the apostrophe in the
        // password checks its quoting.
        Manager m = new Manager { Name = "Sara", Family = "Karimi", MelliCode = "0000000000", Address = "Tabriz", Tel = "0411", Mobile = "0914", UserName = "sara", Password = "s'p" };
        try
        {
            Assert.True(handler.Update(m));
            DataRow r = handler.ShowAll().Rows.Cast<DataRow>().Single(row => (string)row["MelliCode"] == m.MelliCode);
            Assert.Equal(new[] { "Sara", "Karimi", "Tabriz", "0411", "0914", "sara" },
                new[] { "Name", "Family", "Address", "Tel", "Mobile", "UserName" }.Select(col => (string)r[col]));
            Assert.NotEqual("s'p", (string)r["Password"]);
            Assert.True(handler.GetId("sara", "s'p") > 0);
        }
        finally
        {
            // Runs even when an assertion above fails, since a changed admin row would break the
            // login and listing tests.
            handler.Update(First());
        }
    }

    [Fact]
    public void ShowAllHoldsTheFirstManager()
    {
        Assert.Contains(handler.ShowAll().Rows.Cast<DataRow>(), r => (string)r["UserName"] == "admin" && (string)r["Name"] == "Admin" && (string)r["Password"] != "admin");
    }
}
