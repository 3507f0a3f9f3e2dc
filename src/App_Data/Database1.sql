CREATE TABLE Orders (Id integer primary key autoincrement, Email text, Phone text, Date text);
CREATE TABLE Leds (Id integer primary key autoincrement, Bname text, ModelNo text, Price text, Image text);
CREATE TABLE CustOrders (Id integer primary key autoincrement, Model_No text, Email text, Quantity int, Size text);
