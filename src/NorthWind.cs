/*
 * Maps the Orders table of a NORTHWND database file for LINQ to SQL and defines the order shape
 * that callers edit, which adds a nested child object and a Verified flag that have no column.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace EJGrid.Models
{
    public class NorthWindDataContext : DataContext
    {
        public NorthWindDataContext()
            : base(new SqlConnection { ConnectionString = @"Data Source=(LocalDB)\v11.0;AttachDbFilename=|DataDirectory|\NORTHWND.mdf;Integrated Security=True" })
        {
        }

        public Table<Order> Orders => GetTable<Order>();
    }

    [Table(Name = "Orders")]
    public class Order
    {
        [Column(IsPrimaryKey = true)] public int OrderID;
        [Column] public DateTime? OrderDate;
        [Column] public int? EmployeeID;
        [Column] public decimal? Freight;
        [Column] public string CustomerID, ShipAddress, ShipCity, ShipName, ShipPostalCode, ShipRegion, ShipCountry;
    }

    public class EditableOrder
    {
        public int OrderID;
        public DateTime? OrderDate;
        public int? EmployeeID;
        public decimal? Freight;
        public string CustomerID, ShipAddress, ShipCity, ShipName, ShipPostalCode, ShipRegion, ShipCountry;
        public ChildClass child;
        public bool Verified;
    }

    public class ChildClass
    {
        public string Name;
    }
}
