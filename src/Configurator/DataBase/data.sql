-- Schema of DataBase\data.mdb; the build makes the file from it when the output folder has none.
CREATE TABLE Pult (ID TEXT PRIMARY KEY, Name TEXT, Comment TEXT);
CREATE TABLE Places (ID TEXT PRIMARY KEY, Name TEXT, ParentID TEXT, Comment TEXT);
CREATE TABLE Users (ID TEXT PRIMARY KEY, Name TEXT, PhoneNum TEXT, Comment TEXT);
CREATE TABLE Pagers (ID TEXT PRIMARY KEY, Name TEXT, PlaceID TEXT, PultID TEXT, UserID TEXT, G TINYINT, N TINYINT, Type BIT);
CREATE TABLE History (ID INTEGER PRIMARY KEY, PagerID TEXT, EventTime DATETIME, Event TEXT);
