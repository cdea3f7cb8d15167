CREATE TABLE Customer (Id INTEGER PRIMARY KEY AUTOINCREMENT, FirstName nvarchar, LastName nvarchar, EmailId nvarchar, Password nvarchar, Picture nvarchar);
CREATE TABLE Gift (Id INTEGER PRIMARY KEY AUTOINCREMENT, Type nvarchar, Colour nvarchar, Price nvarchar, Cid int REFERENCES Customer (Id));
