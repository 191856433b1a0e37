CREATE TABLE Admin (id serial PRIMARY KEY, passw text);
CREATE TABLE Employee (id serial PRIMARY KEY, lastname text, firstname text, middlename text, position1 text, hireDate text,
    addr1 text, addr2 text, email text, contact1 text, guardian text, guardianContact text, pic1 text, isInactive boolean DEFAULT false);
CREATE TABLE Timekeeping (id serial PRIMARY KEY, empId integer, checkedIn timestamp, checkedOut timestamp, isLogin boolean DEFAULT false);
-- Access has DateValue built in: the date part of its argument.
CREATE FUNCTION DateValue(text) RETURNS date AS 'SELECT $1::timestamp::date' LANGUAGE sql;
