-- The store database (SQL Server, T-SQL): the tables that the suite's SQL names, with the columns it uses.
-- The SQL Server stand-in (stubs/SqlServer) loads this file, then seed.sql, into each database it creates.

-- Code tables: headers and codes; a code such as CP100 is BASH_CODE 'CP' + BASD_CODE '100'.
-- Messages are BASH_CODE 'MSG' with the text of each language in FILED1..FILED12 (clsConfig).
CREATE TABLE BAS_H (
    BASH_CODE nvarchar(10) NOT NULL PRIMARY KEY,
    BASH_NAME nvarchar(100) NOT NULL DEFAULT ''
);

CREATE TABLE BAS_D (
    BASH_CODE nvarchar(10) NOT NULL,
    BASD_CODE nvarchar(20) NOT NULL,
    BASD_NAME nvarchar(100) NOT NULL DEFAULT '',
    FILED1 nvarchar(200) NOT NULL DEFAULT '',
    FILED2 nvarchar(200) NOT NULL DEFAULT '',
    FILED3 nvarchar(200) NOT NULL DEFAULT '',
    FILED4 nvarchar(200) NOT NULL DEFAULT '',
    FILED5 nvarchar(200) NOT NULL DEFAULT '',
    FILED6 nvarchar(200) NOT NULL DEFAULT '',
    FILED7 nvarchar(200) NOT NULL DEFAULT '',
    FILED8 nvarchar(200) NOT NULL DEFAULT '',
    FILED9 nvarchar(200) NOT NULL DEFAULT '',
    FILED10 nvarchar(200) NOT NULL DEFAULT '',
    FILED11 nvarchar(200) NOT NULL DEFAULT '',
    FILED12 nvarchar(200) NOT NULL DEFAULT '',
    FILED13 nvarchar(200) NOT NULL DEFAULT '',
    FILED14 nvarchar(200) NOT NULL DEFAULT '',
    FILED15 nvarchar(200) NOT NULL DEFAULT '',
    FILED16 nvarchar(200) NOT NULL DEFAULT '',
    FILED17 nvarchar(200) NOT NULL DEFAULT '',
    FILED18 nvarchar(200) NOT NULL DEFAULT '',
    FILED19 nvarchar(200) NOT NULL DEFAULT '',
    CONSTRAINT PK_BAS_D PRIMARY KEY (BASH_CODE, BASD_CODE)
);

-- Table reservations; STATE '0' waiting, '9' cancelled (CommonBL.ClearExpReservation).
CREATE TABLE RESERVATION (
    RESERVATION_NO int NOT NULL PRIMARY KEY,
    RESERVATION_DATE datetime NOT NULL,
    STATE nchar(1) NOT NULL DEFAULT '0'
);

-- Devices of each terminal; UNITTYPE 'M00' is the card reader, STR1..STR3 lists of track-2 start, end and field sentinels, STR5 the 1-based pick (CardParser).
CREATE TABLE POSUNIT (
    POS_ID nvarchar(10) NOT NULL,
    UNITTYPE nvarchar(10) NOT NULL,
    STR1 nvarchar(100) NULL,
    STR2 nvarchar(100) NULL,
    STR3 nvarchar(100) NULL,
    STR4 nvarchar(100) NULL,
    STR5 nvarchar(100) NULL,
    CONSTRAINT PK_POSUNIT PRIMARY KEY (POS_ID, UNITTYPE)
);

-- Kitchen display notifications: TYPE -1 holds the global switch and output device, the others one NoteficationType each.
CREATE TABLE KDS_NOTEFICATION_SETTINGS (
    TYPE int NOT NULL PRIMARY KEY,
    TITEL nvarchar(50) NOT NULL DEFAULT '',
    MESSAGE nvarchar(200) NOT NULL DEFAULT '',
    IS_ENABLED bit NOT NULL DEFAULT 0,
    IS_SOUNDENABLED bit NOT NULL DEFAULT 0,
    IS_ORDERNUMBER_SOUNDENABLED bit NOT NULL DEFAULT 0,
    IS_POPUPMESSAGE_VISIBLE bit NOT NULL DEFAULT 0,
    TIME_POPUPMESSAGE_VISIBLE int NOT NULL DEFAULT 3,
    BACK_COLOR nvarchar(20) NOT NULL DEFAULT '#ffffff',
    FONT_COLOR nvarchar(20) NOT NULL DEFAULT '#000000',
    FONT_SIZE decimal(4,1) NOT NULL DEFAULT 16.0,
    SOUND_TYPE int NOT NULL DEFAULT 0,
    SPEACH_TXT nvarchar(200) NOT NULL DEFAULT '',
    SOUND_FILE_PATH nvarchar(260) NOT NULL DEFAULT '',
    GENERAL_OUTPUT_SOUND_DEVICE nvarchar(200) NOT NULL DEFAULT ''
);
