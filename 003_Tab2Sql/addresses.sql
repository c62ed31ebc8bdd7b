-- The tables that "Match UPRN", "Match Address" and "Match Address (Fuzzy)" read in the.db.
CREATE TABLE Lite (Lo_Code INTEGER, UPRN TEXT, Add_1 TEXT);
CREATE TABLE staticAddress (Lo_Code INTEGER, UPRN TEXT, Add_1 TEXT, Add_2 TEXT, Add_3 TEXT, District TEXT, House_No TEXT, House_NO_Suffix TEXT, Post_Code TEXT, Post_Stub TEXT, Full_Address TEXT, tenure TEXT);
