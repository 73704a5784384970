CREATE TABLE Orders (OrderID INTEGER PRIMARY KEY, CustomerID TEXT, EmployeeID INT, OrderDate DATETIME, Freight MONEY,
  ShipName TEXT, ShipAddress TEXT, ShipCity TEXT, ShipRegion TEXT, ShipPostalCode TEXT, ShipCountry TEXT);
CREATE VIEW prc_InsertOrder AS SELECT NULL employeeid, NULL orderId, NULL shipCity, NULL freight;
CREATE TRIGGER prc_InsertOrder_body INSTEAD OF INSERT ON prc_InsertOrder BEGIN
  INSERT INTO Orders (OrderID, EmployeeID, ShipCity, Freight) VALUES (NEW.orderId, NEW.employeeid, NEW.shipCity, NEW.freight);
END;
CREATE VIEW prc_UpdateOrder AS SELECT NULL employeeid, NULL shipCity, NULL orderId, NULL freight;
CREATE TRIGGER prc_UpdateOrder_body INSTEAD OF INSERT ON prc_UpdateOrder BEGIN
  UPDATE Orders SET EmployeeID = NEW.employeeid, ShipCity = NEW.shipCity, Freight = NEW.freight WHERE OrderID = NEW.orderId;
END;
CREATE VIEW prc_DeleteOrder AS SELECT NULL orderId;
CREATE TRIGGER prc_DeleteOrder_body INSTEAD OF INSERT ON prc_DeleteOrder BEGIN
  DELETE FROM Orders WHERE OrderID = NEW.orderId;
END;
