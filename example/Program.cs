using System;
using EJGrid.Models;

// Does the host page's part: points DataDirectory at the current folder, then edits orders as the grid would.
class Program
{
    static void Main()
    {
        AppDomain.CurrentDomain.SetData("DataDirectory", Environment.CurrentDirectory);
        OrderRepository.Add(new EditableOrder { OrderID = 10248, EmployeeID = 5, ShipCity = "Reims", Freight = 32.38m });
        OrderRepository.Add(new EditableOrder { OrderID = 10249, EmployeeID = 6, ShipCity = "Münster", Freight = 11.61m });
        OrderRepository.Update(new EditableOrder { OrderID = 10248, EmployeeID = 4, ShipCity = "Lyon", Freight = 30.40m });
        OrderRepository.Delete(10249);
        foreach (var o in OrderRepository.GetAllRecords())
            Console.WriteLine($"{o.OrderID} employee {o.EmployeeID} {o.ShipCity} freight {o.Freight} child {o.child.Name} verified {o.Verified}");
    }
}
