/*
 * Checks adding, updating and deleting orders through the repository against a freshly built
 * database, comparing every row GetAllRecords returns, ordered by OrderID and joined into one
 * string, so any extra, missing or changed field fails the test.
 */
using System;
using System.IO;
using System.Linq;
using EJGrid.Models;
using Microsoft.Data.Sqlite;
using Xunit;

public class OrderRepositoryTests
{
    // Each test gets a new NORTHWND.mdf in a fresh folder, as the host's App_Data.
    public OrderRepositoryTests()
    {
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        using (var db = new SqliteConnection("Data Source=" + Path.Combine(dir, "NORTHWND.mdf")))
        {
            db.Open();
            // NORTHWND.sql is read from the working directory and run as one command to build the
            // schema before any test touches the repository.
            new SqliteCommand(File.ReadAllText("NORTHWND.sql"), db).ExecuteNonQuery();
        }
    }

    static void Add(int id, decimal freight) => OrderRepository.Add(new EditableOrder { OrderID = id, EmployeeID = id + 1, ShipCity = "City" + id, Freight = freight });

    static string Rows() => string.Join(";", OrderRepository.GetAllRecords().OrderBy(o => o.OrderID).Select(o => $"{o.OrderID} {o.EmployeeID} {o.ShipCity} {o.Freight} {o.child.Name} {o.Verified}"));

    [Fact]
    public void AddedOrdersComeBackVerifiedOnlyOverThirty()
    {
        Add(1, 30);
        Add(2, 31);
        // Freights 30, 31 and 30.01 expect Verified False, True, True, so the flag follows freight
        // strictly above 30.
        Add(3, 30.01m);
        Assert.Equal("1 2 City1 30 Name False;2 3 City2 31 Name True;3 4 City3 30.01 Name True", Rows());
    }

    [Fact]
    public void UpdateChangesThatOrderAlone()
    {
        Add(1, 10);
        Add(2, 40);
        OrderRepository.Update(new EditableOrder { OrderID = 2, EmployeeID = 9, ShipCity = "Lyon", Freight = 29.6m });
        Assert.Equal("1 2 City1 10 Name False;2 9 Lyon 29.6 Name False", Rows());
    }

    [Fact]
    public void DeleteRemovesThatOrderAndIgnoresMissingIds()
    {
        Add(1, 10);
        Add(2, 20);
        OrderRepository.Delete(1);
        OrderRepository.Delete(99);
        Assert.Equal("2 3 City2 20 Name False", Rows());
    }

    [Fact]
    public void GetAllRecordsReturnsAtMost200()
    {
        // 201 orders go in, so a count of 200 shows a cap rather than too few rows.
        for (var i = 1; i <= 201; i++) Add(i, 1);
        Assert.Equal(200, OrderRepository.GetAllRecords().Count);
    }
}
