-- Bootik's database, in plain MariaDB (stand-in for SQL Server; see stubs/).
CREATE TABLE Cashier (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY INVISIBLE,
    Name NVARCHAR(50),
    Family NVARCHAR(50),
    Mobile NVARCHAR(20),
    Tel NVARCHAR(20),
    Address NVARCHAR(200),
    DateInsert NVARCHAR(20),
    UserName NVARCHAR(50),
    Password NVARCHAR(100),
    MelliCode NVARCHAR(20)
);

CREATE TABLE Manager (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name NVARCHAR(50),
    Family NVARCHAR(50),
    MelliCode NVARCHAR(20),
    Address NVARCHAR(200),
    Tel NVARCHAR(20),
    Mobile NVARCHAR(20),
    UserName NVARCHAR(50),
    Password NVARCHAR(100)
);

-- The first manager, admin with password admin, kept as PasswordHash.cs keeps every password.
INSERT INTO Manager (Name, Family, MelliCode, Address, Tel, Mobile, UserName, Password)
VALUES ('Admin', 'Manager', '0000000000', '', '', '', 'admin', 'YV//UKMpmGaK+6dBgx260w==:RceqOaDwhAxSBXQOUH+ky17ja3/q5RYh7SLr+jQJLEU=');
