-- The store database (SQL Server, T-SQL): the tables that the suite's SQL names, with the columns it uses.
-- The SQL Server stand-in (stubs/SqlServer) loads this file, then seed.sql, into each database it creates.

-- The code table: a code such as CP100 is BASH_CODE 'CP' + BASD_CODE '100'.
-- Messages are BASH_CODE 'MSG' with the text of each language in FILED1..FILED12 (clsConfig).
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

-- 004_DorneVan (kitchen display): the checks that the POS sends to the kitchen, and what the display filters them by.
-- Menu categories; KDS_CATEGORY holds the ones each display shows, by the display's id (its guid setting).
CREATE TABLE ITEM_GROUP (
    GROUP_CODE nvarchar(10) NOT NULL PRIMARY KEY,
    GROUP_NAME nvarchar(50) NOT NULL DEFAULT ''
);

CREATE TABLE KDS_CATEGORY (
    KDS_ID nvarchar(36) NOT NULL,
    GROUP_CODE nvarchar(10) NOT NULL,
    CONSTRAINT PK_KDS_CATEGORY PRIMARY KEY (KDS_ID, GROUP_CODE)
);

CREATE TABLE TABLE_INFO (
    TABLE_CODE nvarchar(10) NOT NULL PRIMARY KEY,
    TABLE_NAME nvarchar(50) NOT NULL DEFAULT ''
);

-- The owner's password opens the display's Options.
CREATE TABLE EMPLOYEE (
    EMP_NO nvarchar(10) NOT NULL PRIMARY KEY,
    PASSWORD nvarchar(20) NOT NULL DEFAULT '',
    IS_OWNER bit NOT NULL DEFAULT 0
);

-- The program version of each POS terminal, e.g. 712500 for 7.1.2.5.00.
CREATE TABLE POS_VERSION (
    POS_ID nvarchar(10) NOT NULL PRIMARY KEY,
    VERSION int NOT NULL
);

-- Checks: BUSINESS_TYPE T take-out, E eat-in, R drive-thru, D delivery, C catering, A kiosk; a dine-in check has a table.
-- ORDER_STATUS and ITEM_STATUS hold the display's OrderStatusEnum (0 new, 1 changed, 4 done, 7 hold, 9 picked up).
-- Times in minutes: DELIVERY_TIME after ORDER_TIME the delivery is late, MIN_TIME/MAX_TIME the item's delays.
CREATE TABLE ORDER_KDS_H (
    SALE_DATE nvarchar(8) NOT NULL,
    CHECK_NO nvarchar(20) NOT NULL,
    BUSINESS_TYPE nchar(1) NOT NULL,
    TABLE_CODE nvarchar(10) NULL,
    ORDER_TIME datetime NOT NULL,
    DELIVERY_TIME int NOT NULL DEFAULT 0,
    ORDER_STATUS int NOT NULL DEFAULT 0,
    CONSTRAINT PK_ORDER_KDS_H PRIMARY KEY (SALE_DATE, CHECK_NO)
);

-- Item lines: SNO 0 is the item, SNO 1.. its sub-items. KMEMOS and MODEFIERS are lists separated by '…', a modifier
-- being HCode‡ECode‡AddCode‡Text‡Price. The PREVIOUS_ columns hold the line as it was before the POS last changed it
-- (NULL: never changed; '0': it had none).
CREATE TABLE ORDER_KDS_D (
    SALE_DATE nvarchar(8) NOT NULL,
    CHECK_NO nvarchar(20) NOT NULL,
    LNO int NOT NULL,
    SNO int NOT NULL DEFAULT 0,
    ITEM_CODE nvarchar(20) NOT NULL,
    GROUP_CODE nvarchar(10) NOT NULL,
    ITEM_NAME nvarchar(100) NOT NULL,
    ITEM_NAME2 nvarchar(100) NOT NULL DEFAULT '',
    ITEM_ALIAS nvarchar(100) NOT NULL DEFAULT '',
    SIZE_NAME nvarchar(50) NOT NULL DEFAULT '',
    QTY int NOT NULL DEFAULT 1,
    PRICE decimal(10,2) NOT NULL DEFAULT 0,
    ITEM_STATUS int NOT NULL DEFAULT 0,
    ORDER_TIME datetime NOT NULL,
    HOLD_TIME datetime NULL,
    MIN_TIME int NOT NULL DEFAULT 0,
    MAX_TIME int NOT NULL DEFAULT 0,
    KMEMOS nvarchar(400) NOT NULL DEFAULT '',
    MODEFIERS nvarchar(400) NOT NULL DEFAULT '',
    PREVIOUS_ITEM_QTY nvarchar(10) NULL,
    PREVIOUS_KMEMOS nvarchar(400) NULL,
    PREVIOUS_MODEFIERS nvarchar(400) NULL,
    CONSTRAINT PK_ORDER_KDS_D PRIMARY KEY (SALE_DATE, CHECK_NO, LNO, SNO)
);

-- Lines taken off a check after it was sent; the display shows them cancelled.
CREATE TABLE ORDER_KDS_CANCEL (
    SALE_DATE nvarchar(8) NOT NULL,
    CHECK_NO nvarchar(20) NOT NULL,
    LNO int NOT NULL,
    CANCEL_TIME datetime NOT NULL,
    CONSTRAINT PK_ORDER_KDS_CANCEL PRIMARY KEY (SALE_DATE, CHECK_NO, LNO)
);
-- end of 004_DorneVan
