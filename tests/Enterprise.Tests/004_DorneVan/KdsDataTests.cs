/*
 * Runs the kitchen display's SQL data jobs against the server from SqlServerFixture. It covers
 * reading the board, writing done, picked-up and released items, saving categories, tables and
 * notification settings, announcing changes and keeping time. The constructor writes the server
 * config, builds one SqlDataManager per test and limits it to a category code no other test uses.
 * Helpers insert check headers and lines with plain SQL, timed against one captured now, and Board
 * reads them back through QueryOrders. Setting a status on an order or item read from the board is
 * how these tests write, so they read the board again to see what was stored.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DorneVan;
using DorneVan.Enum;
using DorneVan.Handler;
using DorneVan.Helpers;
using DorneVan.Managers;
using DorneVan.Models;
using DorneVan.ViewModels;
using Xunit;
using KdsSettings = DorneVan.Properties.Settings;

namespace Enterprise.Tests.DorneVan
{
    // The display's data jobs against the SQL Server stand-in. Each test shows only its own category, so that the
    // checks of one test stay off the others' boards.
    [Collection("DorneVan settings")]
    public class KdsDataTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// Counts instances across the class; xUnit makes a new instance for each test, so each
        /// test gets its own group code, G1, G2 and so on.
        /// </summary>
        static int _category;
        readonly SqlDataManager data;
        readonly string group = "G" + Interlocked.Increment(ref _category);
        /// <summary>
        /// Captured once per test. Every inserted time is an offset from it, and QueryOrders is
        /// asked for the board at this same moment, so minute counts such as 30 minutes ago stay
        /// exact.
        /// </summary>
        readonly DateTime now = DateTime.Now;
        // The notifications of each load, which the program queues for WPF to play.
        readonly List<Tuple<Order, NoteficationType>> queued = new List<Tuple<Order, NoteficationType>>();

        public KdsDataTests(SqlServerFixture server)
        {
            ServerConfiguration.WriteServerConfig("01", server.DataSource);
            data = new SqlDataManager();
            // Each load hands its notifications over here as a batch, so the tests read them in
            // order from queued.
            data.QueueNotefications = queued.AddRange;
            // The manager is built while the config file exists; removing it right after leaves
            // none behind for the other class of the settings collection, which checks that it is
            // absent.
            File.Delete("serverIP.ini");
            KdsSettings.Default.guid = Guid.NewGuid().ToString();
            // Only lines of this test's group code reach the board from here on.
            data.SetDBAllowedCategories(new List<Category> { new Category { GroupCode = group, Visible = true } });
        }

        public void Dispose()
        {
            // The collection shares these settings, so each test puts them back: empty guid and
            // table list, all tables and takeout shown, sort method 0.
            KdsSettings.Default.guid = KdsSettings.Default.tables = "";
            KdsSettings.Default.allTables = KdsSettings.Default.takeout = true;
            KdsSettings.Default.sortMethod = 0;
        }

        void Sql(string sql, params object[] values)
        {
            // Uses its own connection, opened with the manager's connection string, so rows are
            // written apart from the manager's queries.
            using (var connection = new SqlConnection(data.GetRawDatabase().ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts a check header, eat-in by default, ordered minutesAgo before now;
        /// deliveryMinutes and status fill DELIVERY_TIME and ORDER_STATUS.
        /// </summary>
        void AddCheck(string check, int minutesAgo, string type = "E", string table = null, int status = 0, int deliveryMinutes = 0) =>
            Sql("INSERT INTO ORDER_KDS_H (SALE_DATE, CHECK_NO, BUSINESS_TYPE, TABLE_CODE, ORDER_TIME, DELIVERY_TIME, ORDER_STATUS) VALUES ('20260105', @p0, @p1, @p2, @p3, @p4, @p5)",
                check, type, table, now.AddMinutes(-minutesAgo), deliveryMinutes, status);

        /// <summary>
        /// Inserts one line in this test's group, named from its numbers, e.g. lno 1 and sno 1 give
        /// "Item 1.1". A line with a non-zero sno reads back as a sub-item of line lno. hold, min
        /// and max give the hold time and time limits; the memo fields give the current and
        /// previous kitchen memos.
        /// </summary>
        void AddLine(string check, int lno, int sno = 0, OrderStatusEnum status = OrderStatusEnum.New, int minutesAgo = 1, DateTime? hold = null,
            int min = 0, int max = 0, string memos = "", string previousMemos = null) =>
            Sql(@"INSERT INTO ORDER_KDS_D (SALE_DATE, CHECK_NO, LNO, SNO, ITEM_CODE, GROUP_CODE, ITEM_NAME, ITEM_STATUS, ORDER_TIME, HOLD_TIME, MIN_TIME, MAX_TIME, KMEMOS, PREVIOUS_KMEMOS)
                VALUES ('20260105', @p0, @p1, @p2, 'I1', @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                check, lno, sno, group, "Item " + lno + "." + sno, (int)status, now.AddMinutes(-minutesAgo), hold, min, max, memos, previousMemos);

        void AddCheckWithLine(string check, int minutesAgo, OrderStatusEnum status = OrderStatusEnum.New, string type = "E", string table = null)
        {
            AddCheck(check, minutesAgo, type, table);
            AddLine(check, 1, status: status, minutesAgo: minutesAgo);
        }

        /// <summary>
        /// QueryOrders runs on a pool thread and the test blocks on Result, so a failure surfaces
        /// wrapped in an AggregateException. With a check number, the filter asks for that check
        /// alone, in any state.
        /// </summary>
        List<Order> Board(string checkNo = null) =>
            Task.Run(() => data.QueryOrders(now, checkNo == null ? null : new MainWindowViewModels.FilterClass { OrderNumber = checkNo })).Result.ToList();

        [Fact]
        public void Board_ShowsOpenChecksByToggleAndPage_OfTheChosenOrderTypes()
        {
            var prefix = group + "-";
            // Nine plain checks ordered 60 down to 52 minutes ago, so oldest-first order is 0 to
            // 8.
            for (int i = 0; i < 9; i++)
                AddCheckWithLine(prefix + i, 60 - i);
            AddCheckWithLine(prefix + "changed", 40, OrderStatusEnum.Changed);
            AddCheckWithLine(prefix + "done", 40, OrderStatusEnum.Done);
            AddCheck(prefix + "late", 30);
            // Ordered 30 minutes ago with a 10 to 20 minute window, so it is already past its
            // maximum and shows under Delay.
            AddLine(prefix + "late", 1, minutesAgo: 30, min: 10, max: 20);
            AddCheck(prefix + "held", 20);
            // Held until five minutes from now: its item reads back as Hold, yet the order still
            // matches New.
            AddLine(prefix + "held", 1, minutesAgo: 20, hold: now.AddMinutes(5));
            // A delivery check ordered 15 minutes ago with a 10 minute delivery time is five
            // minutes late, so it shows under DeliveryDeley and not under Active.
            AddCheck(prefix + "delivery", 15, "D", deliveryMinutes: 10);
            AddLine(prefix + "delivery", 1, minutesAgo: 15);
            AddCheckWithLine(prefix + "takeout", 10, type: "T");
            // Picked up, so it matches no toggle.
            AddCheck(prefix + "gone", 5, status: (int)OrderStatusEnum.PickedUp);
            AddLine(prefix + "gone", 1, status: OrderStatusEnum.PickedUp, minutesAgo: 5);

            var board = Board();
            Func<ToggleStatus, List<string>> shown = toggle => board.Where(o => toggle.IsToggleMatchOrderStatus(o)).Select(o => o.OrderNo.Substring(prefix.Length)).ToList();
            // Active lists open checks oldest first: the nine, then changed at 40, late at 30,
            // held at 20 and takeout at 10 minutes; done and delivery are left out.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "changed", "late", "held", "takeout" }, shown(ToggleStatus.Active));
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "held", "takeout" }, shown(ToggleStatus.New));
            Assert.Equal(new[] { "changed" }, shown(ToggleStatus.Changed));
            Assert.Equal(new[] { "late" }, shown(ToggleStatus.Delay));
            Assert.Equal(new[] { "delivery" }, shown(ToggleStatus.DeliveryDeley));
            Assert.Equal(new[] { "done" }, shown(ToggleStatus.Done));
            // Skipping one page of MainWindow.NumberOfOrderDispaly orders leaves 5 of the 13
            // active ones, so a page here holds 8.
            Assert.Equal(new[] { "8", "changed", "late", "held", "takeout" }, shown(ToggleStatus.Active).Skip(MainWindow.NumberOfOrderDispaly));
            Assert.Equal(OrderStatusEnum.Hold, board.Single(o => o.OrderNo == prefix + "held").Items[0].ItemStatus);

            // With takeout off, the takeout check is dropped at the next load.
            KdsSettings.Default.takeout = false;
            KdsSettings.Default.sortMethod = 1;
            board = Board();
            Assert.DoesNotContain(board, o => o.OrderNo == prefix + "takeout");
            // Latest first: the view puts each card of a page in front (AddToOrderView), so the query keeps oldest first.
            Assert.Equal(prefix + "0", board.First().OrderNo);
        }

        [Fact]
        public void CheckNumberSearch_FindsThatCheckInAnyState()
        {
            AddCheck(group + "-1", 5, status: (int)OrderStatusEnum.PickedUp);
            AddLine(group + "-1", 1, status: OrderStatusEnum.PickedUp);
            AddCheckWithLine(group + "-2", 5);

            // The search reaches a picked-up check that the board itself leaves out.
            var found = Board(group + "-1");
            Assert.Equal(OrderStatusEnum.PickedUp, found.Single().Items.Single().ItemStatus);
            Assert.Empty(Board("no such check"));
        }

        [Fact]
        public void OrderDone_InTheKitchen_AndPickedUpByTheWaiter_IsWrittenWithItsItems()
        {
            var check = group + "-1";
            AddCheck(check, 5);
            AddLine(check, 1);
            AddLine(check, 1, sno: 1);
            AddLine(check, 2);
            Sql("INSERT INTO ORDER_KDS_CANCEL (SALE_DATE, CHECK_NO, LNO, CANCEL_TIME) VALUES ('20260105', @p0, 2, @p1)", check, now);

            // What DoneCommand does (MainWindowViewModels.OnDoneOrder): the check, and its items that aren't cancelled.
            Action<OrderStatusEnum> done = state =>
            {
                var order = Board().Single();
                order.OrderStatus = state;
                foreach (var item in order.Items.Where(i => i.ItemStatus != OrderStatusEnum.Cancelled))
                    item.ItemStatus = state;
            };
            // Setting the statuses writes them to the database and queues one notification for the
            // check, and the next load reads them back.
            done(OrderStatusEnum.Done);
            Assert.Equal(new[] { check + " Done" }, queued.Select(n => n.Item1.OrderNo + " " + n.Item2));
            var read = Board().Single();
            Assert.Equal(OrderStatusEnum.Done, read.OrderStatus);
            Assert.Equal(new[] { OrderStatusEnum.Done, OrderStatusEnum.Cancelled }, read.Items.Select(i => i.ItemStatus).ToArray());
            Assert.Equal(OrderStatusEnum.Done, read.Items[0].SubItems.Single().ItemStatus);
            Assert.True(ToggleStatus.Done.IsToggleMatchOrderStatus(read));

            done(OrderStatusEnum.PickedUp);
            Assert.Equal(new[] { check + " Done", check + " PickedUp" }, queued.Select(n => n.Item1.OrderNo + " " + n.Item2));
            // Picked-up checks leave the board, but the check-number search still finds them.
            Assert.Empty(Board());
            read = Board(check).Single();
            Assert.Equal(OrderStatusEnum.PickedUp, read.Items[0].SubItems.Single().ItemStatus);
        }

        [Fact]
        public void ItemDone_IsWrittenForThatItemOnly()
        {
            AddCheck(group + "-1", 5);
            AddLine(group + "-1", 1);
            AddLine(group + "-1", 2);

            // The order is read fresh and its second item set Done; the reload shows that only
            // that item changed.
            Board().Single().Items[1].ItemStatus = OrderStatusEnum.Done;   // ItemDoneCommand on a kitchen display
            Assert.Equal(new[] { OrderStatusEnum.New, OrderStatusEnum.Done }, Board().Single().Items.Select(i => i.ItemStatus).ToArray());
        }

        [Fact]
        public void HoldRemoval_MakesTheItemNewFromItsReleaseTime()
        {
            AddCheck(group + "-1", 30);
            AddLine(group + "-1", 1, minutesAgo: 30, hold: now.AddMinutes(10));
            var item = Board().Single().Items[0];
            Assert.Equal(OrderStatusEnum.Hold, item.ItemStatus);

            // What DetermineItemStatusByTime does when the hold time has passed, before it calls RemoveHoldFromItem.
            var released = now.AddSeconds(-5);
            item.TimePlaced = released.ToString();
            data.RemoveHoldFromItem(item);

            var read = Board().Single().Items[0];
            Assert.Null(read.HoldTime);
            Assert.Equal(OrderStatusEnum.New, read.ItemStatus);
            // TimePlaced is compared as text, so the check holds only to the precision of
            // DateTime.ToString.
            Assert.Equal(released.ToString(), read.TimePlaced);
        }

        [Fact]
        public void CategoriesAndTables_AreSavedAndReadBack_AndFilterTheBoard()
        {
            // All categories already in the database are shown; hiding the second and saving gives
            // back the same three with only that one hidden.
            data.EnableAllCategories();
            Assert.Equal(new[] { "Grill", "Fryer", "Drinks" }, data.QueryPosCategory().Where(c => c.Visible).Select(c => c.Name));
            var categories = data.QueryPosCategory();
            categories[1].Visible = false;
            data.SetDBAllowedCategories(categories);
            Assert.Equal(new[] { true, false, true }, data.QueryPosCategory().Select(c => c.Visible));

            // Options hides table 2 (KDSManager keeps the tables in the settings); the check at it leaves the board.
            var kds = new KDSManager();
            var tables = data.QueryDbTables();
            // Tables come back as Name|Code.
            Assert.Equal(new[] { "Patio 1|P01", "Table 1|T01", "Table 2|T02" }, tables.Select(t => t.ToString()));
            tables.Single(t => t.TableCode == "T02").Visible = false;
            kds.AllowedTables = tables;
            // With allTables off, the board keeps only checks at tables that KDSManager holds as
            // visible.
            KdsSettings.Default.allTables = false;
            // The calls above saved the database's own categories, so this test's group is allowed
            // again before its checks go in.
            data.SetDBAllowedCategories(new List<Category> { new Category { GroupCode = group, Visible = true } });
            AddCheckWithLine(group + "-1", 5, table: "T01");
            AddCheckWithLine(group + "-2", 5, table: "T02");
            var board = Board();
            Assert.Equal(new[] { group + "-1" }, board.Select(o => o.OrderNo));
            // The check's table code is shown by its table name.
            Assert.Equal("Table 1", board[0].TableName);
        }

        [Fact]
        public void OwnerPassword_IsTheOwnersOne()
        {
            // Reads the owner password already stored in the database.
            Assert.Equal("1234", data.QueryOwnerPassword());
        }

        [Fact]
        public void NotificationSettings_AreSavedAndLoaded()
        {
            // The form of the batch that Options saves.
            data.UpdateNoteficationsSettings("UPDATE KDS_NOTEFICATION_SETTINGS\nSET IS_ENABLED = 0\n, GENERAL_OUTPUT_SOUND_DEVICE = 'dev-1' \nWHERE TYPE = -1\n\n" +
                "UPDATE KDS_NOTEFICATION_SETTINGS\nSET MESSAGE = 'Order in'\n, IS_ENABLED = 1\n, IS_SOUNDENABLED = 1\n, IS_ORDERNUMBER_SOUNDENABLED = 0\n, IS_POPUPMESSAGE_VISIBLE = 1\n" +
                ", TIME_POPUPMESSAGE_VISIBLE = 5\n, BACK_COLOR = '#FFFF0000'\n, FONT_COLOR = '#FF000000'\n, FONT_SIZE = 16.5\n, SOUND_TYPE = 1\n, SPEACH_TXT = ''\n, SOUND_FILE_PATH = 'C:\\bell.wav'\nWHERE TYPE = 0\n");
            try
            {
                // Rows are keyed by TYPE: -1 is the general row, and each other type has its own
                // row.
                var rows = data.GetNoteficationsSettings().Rows.Cast<System.Data.DataRow>().ToDictionary(r => int.Parse(r["TYPE"].ToString()));
                Assert.False((bool)rows[-1]["IS_ENABLED"]);
                Assert.Equal("dev-1", rows[-1]["GENERAL_OUTPUT_SOUND_DEVICE"]);
                // Bit columns come back as bool. The popup time and sound type are compared as
                // text, and the font size through Invariant, so the decimal separator doesn't
                // depend on culture.
                Assert.Equal(new object[] { "Order in", true, true, false, true, "5", "#FFFF0000", "16.5", "1", @"C:\bell.wav" },
                    new object[] { rows[0]["MESSAGE"], rows[0]["IS_ENABLED"], rows[0]["IS_SOUNDENABLED"], rows[0]["IS_ORDERNUMBER_SOUNDENABLED"], rows[0]["IS_POPUPMESSAGE_VISIBLE"],
                        rows[0]["TIME_POPUPMESSAGE_VISIBLE"].ToString(), rows[0]["BACK_COLOR"], Invariant(rows[0]["FONT_SIZE"]), rows[0]["SOUND_TYPE"].ToString(), rows[0]["SOUND_FILE_PATH"] });
                // Seventeen notification types besides the general row.
                Assert.Equal(17, rows.Count - 1);
            }
            finally
            {
                // Puts the general row back for the other tests.
                data.UpdateNoteficationsSettings("UPDATE KDS_NOTEFICATION_SETTINGS SET IS_ENABLED = 1, GENERAL_OUTPUT_SOUND_DEVICE = '' WHERE TYPE = -1");
            }
        }

        /// <summary>
        /// Formats a number with a dot in any culture, e.g. 16.5 gives "16.5", never "16,5".
        /// </summary>
        static string Invariant(object value) => Convert.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);

        [Fact]
        public void NewAndChangedChecks_AndTimedItems_QueueTheirNotifications()
        {
            AddCheckWithLine(group + "-1", 10);
            AddCheck(group + "-0", 5);
            AddLine(group + "-0", 1, minutesAgo: 5, min: 10, max: 20);
            Board();
            Assert.Empty(queued);   // the checks found at start are not announced

            AddCheckWithLine(group + "-2", 1);
            Board();
            // A check added after the first load is announced once, as New.
            Assert.Equal(new[] { group + "-2 New" }, queued.Select(n => n.Item1.OrderNo + " " + n.Item2));

            queued.Clear();
            Sql("UPDATE ORDER_KDS_D SET KMEMOS = @p0, PREVIOUS_KMEMOS = '0' WHERE CHECK_NO = @p1", "No salt", group + "-1");
            Board();
            // Two loads after the memo change still queue a single KMemoAdeed, so a reload doesn't
            // repeat it.
            Board();
            Assert.Equal(new[] { group + "-1 KMemoAdeed" }, queued.Select(n => n.Item1.OrderNo + " " + n.Item2));

            queued.Clear();
            // Ordered 5 minutes before now with a 10 to 20 minute window; a tick at now plus 6 is
            // 11 minutes in, so the item reaches MinReached and queues that notification.
            Board().Single(o => o.OrderNo == group + "-0").Items[0].DetermineItemStatusByTime(now.AddMinutes(6));   // the order timer's tick
            Assert.Equal(new[] { group + "-0 MinReached" }, queued.Select(n => n.Item1.OrderNo + " " + n.Item2));
        }

        [Fact]
        public void OrderTableChange_RaisesTheReload()
        {
            // Raises SyncEvent when the order tables change. The handler may run on another
            // thread, hence the Interlocked counter and the events the test waits on.
            var notifications = new SqlNotificationManager(data.GetRawDatabase());
            var reload = new ManualResetEventSlim();
            var reloadAgain = new ManualResetEventSlim();
            int reloads = 0;
            notifications.SyncEvent += () =>
            {
                // Any call after the first only signals the second wait.
                if (Interlocked.Increment(ref reloads) > 1)
                {
                    reloadAgain.Set();
                    return;
                }
                reload.Set();
                AddCheckWithLine(group + "-2", 1);   // a change while the reload still runs, seen by the next poll
                // Keeps the handler busy for 2.5 s, so the insert above lands while a reload is
                // running and must still raise a later SyncEvent.
                Thread.Sleep(2500);
            };
            notifications.StartSyncOrders();
            try
            {
                // No change yet, so no reload within 1.5 s.
                Assert.False(reload.Wait(1500));
                AddCheckWithLine(group + "-1", 1);
                Assert.True(reload.Wait(8000));
                Assert.True(reloadAgain.Wait(8000));
            }
            finally
            {
                // Stops the polling even when a wait fails, so it doesn't outlive the test.
                notifications.StopSyncOrders();
            }
        }

        [Fact]
        public void OrdersTimer_RunsOnTheDatabaseClock_AcrossMidnight()
        {
            // Matches the value already in the database.
            Assert.Equal(712500, data.QueryMaxPOPsVersion());
            var timer = new OrdersTimer();
            var ticked = new ManualResetEventSlim();
            timer.Elapsed += t => ticked.Set();
            var db = data.QueryDbDatetime();
            // The database clock must agree with this machine's within a minute either way.
            Assert.InRange(db, now.AddMinutes(-1), now.AddMinutes(1));

            // A server clock still on the day before.
            var yesterday = DateTime.Now.Date.AddSeconds(-15);
            var started = DateTime.Now;
            // Begin counts from the given time rather than from the local clock.
            timer.Begin(yesterday);
            Assert.True(ticked.Wait(5000));
            timer.End();
            // CurrentTime has moved on from the start by at most the real time elapsed plus one
            // second; e.g. 2 s of real time allows up to 3 s past the start.
            Assert.InRange(timer.CurrentTime, yesterday, yesterday + (DateTime.Now - started) + TimeSpan.FromSeconds(1));
        }
    }
}
