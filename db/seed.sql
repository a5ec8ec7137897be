-- Seed rows of the store database (T-SQL): the codes and settings that the suite reads at start.
INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME, FILED1, FILED15) VALUES
    ('CF', '100', 'Store', 'Store', ''),
    ('CF', '110', 'Reservation hold (minutes)', '', '30'),
    ('SR', '102', 'Store phone', '', '');

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME) VALUES
    ('CP', '100', 'VISA'), ('CP', '101', 'MASTER'), ('CP', '102', 'AMEX'), ('CP', '103', 'DISCOVER'),
    ('CP', '104', 'DINERS'), ('CP', '105', 'CARTE BLANCHE'), ('CP', '106', 'JCB');

INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME, FILED1) VALUES
    ('FM', '100', 'Quantity', '#,##0'), ('FM', '102', 'Amount', '#,##0.00'),
    ('MSG', '1100', 'Cancel', 'Cancel'), ('MSG', '5108', 'Yes', 'Yes'), ('MSG', '5109', 'No', 'No'), ('MSG', '5110', 'OK', 'OK');

INSERT INTO POSUNIT (POS_ID, UNITTYPE, STR1, STR2, STR3, STR4, STR5) VALUES
    ('01', 'M00', ';|%', '?|?', '=|^', '', '1');

INSERT INTO KDS_NOTEFICATION_SETTINGS (TYPE, TITEL, MESSAGE, IS_ENABLED) VALUES
    (-1, 'General', '', 1),
    (0, 'New', 'New', 1),
    (1, 'Changed', 'Changed', 1),
    (3, 'Cancelled', 'Cancelled', 1),
    (4, 'Done', 'Done', 1),
    (5, 'MinReached', 'MinReached', 1),
    (6, 'MaxReached', 'MaxReached', 1),
    (7, 'Hold', 'Hold', 1),
    (8, 'NotSetYet', 'NotSetYet', 1),
    (9, 'PickedUp', 'PickedUp', 1),
    (10, 'DeliveryDeley', 'DeliveryDeley', 1),
    (11, 'ItemsAdded', 'ItemsAdded', 1),
    (12, 'ItemsDeleted', 'ItemsDeleted', 1),
    (13, 'ItemsQTYChanged', 'ItemsQTYChanged', 1),
    (14, 'ModefiersAdded', 'ModefiersAdded', 1),
    (15, 'ModefiersDeleted', 'ModefiersDeleted', 1),
    (16, 'KMemoAdeed', 'KMemoAdeed', 1),
    (17, 'KMemoDeleted', 'KMemoDeleted', 1);

-- 001_ZENMETORUtil (clsConfig): the other message ids that its screens name (keypad Close, search check),
-- the Korean texts (FILED2) of the message box captions, and the grid's subtotal colours (OLE hex, BGR).
INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME, FILED1, FILED2) VALUES
    ('MSG', '1154', 'Close', 'Close', N'닫기'), ('MSG', '5932', 'Search', 'Search', N'검색');
UPDATE BAS_D SET FILED2 = N'확인' WHERE BASH_CODE = 'MSG' AND BASD_CODE = '5110';
UPDATE BAS_D SET FILED2 = N'예' WHERE BASH_CODE = 'MSG' AND BASD_CODE = '5108';
UPDATE BAS_D SET FILED2 = N'아니오' WHERE BASH_CODE = 'MSG' AND BASD_CODE = '5109';
UPDATE BAS_D SET FILED2 = N'취소' WHERE BASH_CODE = 'MSG' AND BASD_CODE = '1100';
INSERT INTO BAS_D (BASH_CODE, BASD_CODE, BASD_NAME, FILED1) VALUES
    ('CO', '102', 'Frozen back', 'E6F0F5'), ('CO', '103', 'Frozen fore', '000000'),
    ('CO', '104', 'Grand total back', 'B48246'), ('CO', '105', 'Grand total fore', 'FFFFFF'),
    ('CO', '106', 'Subtotal 0 back', 'E6D8AD'), ('CO', '107', 'Subtotal 0 fore', '000000'),
    ('CO', '108', 'Subtotal 1 back', 'DCF8FF'), ('CO', '109', 'Subtotal 1 fore', '000000'),
    ('CO', '110', 'Subtotal 2 back', 'F0F0F0'), ('CO', '111', 'Subtotal 2 fore', '000000');
-- end of 001_ZENMETORUtil

-- 004_DorneVan (kitchen display): categories, tables, the owner, the POS version and two checks on the board.
INSERT INTO ITEM_GROUP (GROUP_CODE, GROUP_NAME) VALUES ('10', 'Grill'), ('20', 'Fryer'), ('30', 'Drinks');
INSERT INTO TABLE_INFO (TABLE_CODE, TABLE_NAME) VALUES ('T01', 'Table 1'), ('T02', 'Table 2'), ('P01', 'Patio 1');
INSERT INTO EMPLOYEE (EMP_NO, PASSWORD, IS_OWNER) VALUES ('1', '1234', 1), ('2', '1111', 0);
INSERT INTO POS_VERSION (POS_ID, VERSION) VALUES ('01', 712500);
INSERT INTO ORDER_KDS_H (SALE_DATE, CHECK_NO, BUSINESS_TYPE, TABLE_CODE, ORDER_TIME) VALUES
    ('20260105', '1001', 'E', NULL, '2026-01-05 12:00:00'),
    ('20260105', '1002', 'E', 'T01', '2026-01-05 12:05:00');
INSERT INTO ORDER_KDS_D (SALE_DATE, CHECK_NO, LNO, SNO, ITEM_CODE, GROUP_CODE, ITEM_NAME, SIZE_NAME, QTY, PRICE, ORDER_TIME, KMEMOS, MODEFIERS) VALUES
    ('20260105', '1001', 1, 0, 'B100', '10', 'Burger', '', 2, 8.50, '2026-01-05 12:00:00', N'No onion', N'M1‡E1‡A1‡Extra cheese‡1.00'),
    ('20260105', '1001', 2, 0, 'F100', '20', 'Fries', 'Large', 1, 3.00, '2026-01-05 12:00:00', '', ''),
    ('20260105', '1002', 1, 0, 'C100', '10', 'Combo', '', 1, 11.00, '2026-01-05 12:05:00', '', ''),
    ('20260105', '1002', 1, 1, 'S100', '30', 'Soda', '', 1, 0, '2026-01-05 12:05:00', '', '');
-- end of 004_DorneVan
