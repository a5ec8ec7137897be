using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DatabaseHelper;
using DorneVan.Enum;
using DorneVan.Helpers;
using DorneVan.Models;
using DorneVan.Properties;
using DorneVan.ViewModels;
using Newtonsoft.Json;

namespace DorneVan.Handler
{
    /// <summary>
    /// The display's access to the POS database (POPSR) on the server named in serverIP.ini. SyncLock keeps the order
    /// timer off the orders while a query refills them.
    /// </summary>
    public class SqlDataManager
    {
        private readonly Database _database;

        /// <summary>
        /// The lines of each check (sale date and number) at the last load of the board; null before the first load.
        /// </summary>
        private Dictionary<string, HashSet<string>> _loadedLines;

        public SqlDataManager()
        {
            var config = ServerConfiguration.ReadServerConfig() ?? throw new InvalidOperationException("serverIP.ini is missing or incomplete.");
            _database = new Database(config.Item2, "POPSR", "sa", "DB_PASSWORD_PLACEHOLDER");
        }

        public SemaphoreSlim SyncLock { get; } = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Takes the notifications that a load of the board raises. It is a field so that the order jobs run without
        /// the WPF program, whose notification queue it fills.
        /// </summary>
        internal Action<List<Tuple<Order, NoteficationType>>> QueueNotefications = Queue;

        public Database GetRawDatabase() => _database;

        public DateTime QueryDbDatetime() => (DateTime)Select("SELECT GETDATE() AS NOW").Rows[0][0];

        public int QueryMaxPOPsVersion() => Convert.ToInt32(Select("SELECT ISNULL(MAX(VERSION), 0) FROM POS_VERSION").Rows[0][0]);

        /// <summary>
        /// Every category of the menu; Visible when this display shows it.
        /// </summary>
        public List<Category> QueryPosCategory() =>
            Select("SELECT G.GROUP_CODE, G.GROUP_NAME, K.GROUP_CODE AS SHOWN FROM ITEM_GROUP G LEFT JOIN KDS_CATEGORY K ON K.GROUP_CODE = G.GROUP_CODE AND K.KDS_ID = @kds ORDER BY G.GROUP_CODE",
                P("@kds", Settings.Default.guid)).Rows.OfType<DataRow>()
                .Select(r => new Category { GroupCode = (string)r["GROUP_CODE"], Name = (string)r["GROUP_NAME"], Visible = r["SHOWN"] != DBNull.Value }).ToList();

        /// <summary>
        /// New tables are shown until Options hides them.
        /// </summary>
        public List<Table> QueryDbTables() =>
            Select("SELECT TABLE_CODE, TABLE_NAME FROM TABLE_INFO ORDER BY TABLE_CODE").Rows.OfType<DataRow>()
                .Select(r => new Table((string)r["TABLE_CODE"], (string)r["TABLE_NAME"]) { Visible = true }).ToList();

        /// <summary>
        /// The visible categories become this display's.
        /// </summary>
        public void SetDBAllowedCategories(List<Category> categories)
        {
            using (var connection = new SqlConnection(_database.ConnectionString))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    Execute(connection, transaction, "DELETE FROM KDS_CATEGORY WHERE KDS_ID = @kds", P("@kds", Settings.Default.guid));
                    foreach (var category in categories.Where(c => c.Visible))
                        Execute(connection, transaction, "INSERT INTO KDS_CATEGORY (KDS_ID, GROUP_CODE) VALUES (@kds, @group)", P("@kds", Settings.Default.guid), P("@group", category.GroupCode));
                    transaction.Commit();
                }
            }
        }

        public void EnableAllCategories() =>
            Execute("DELETE FROM KDS_CATEGORY WHERE KDS_ID = @kds; INSERT INTO KDS_CATEGORY (KDS_ID, GROUP_CODE) SELECT @kds, GROUP_CODE FROM ITEM_GROUP", P("@kds", Settings.Default.guid));

        /// <summary>
        /// The board: the open checks (not picked up) with their items of this display's categories, of the order types
        /// and tables chosen in Options, oldest first (the view puts each page's latest first when so chosen); or, with a filter, that one check in
        /// any state. The states that time decides are set for localTime. Done and picked up, when set on a check or an
        /// item, are written back.
        /// </summary>
        public async Task<IEnumerable<Order>> QueryOrders(DateTime localTime, MainWindowViewModels.FilterClass filterData)
        {
            await SyncLock.WaitAsync();
            try
            {
                return await Task.Run(() => LoadOrders(localTime, filterData?.OrderNumber));
            }
            finally
            {
                SyncLock.Release();
            }
        }

        private List<Order> LoadOrders(DateTime localTime, string checkNo)
        {
            var rows = Select(@"SELECT H.SALE_DATE, H.CHECK_NO, H.BUSINESS_TYPE, H.TABLE_CODE, T.TABLE_NAME, H.ORDER_TIME AS CHECK_TIME, H.DELIVERY_TIME, H.ORDER_STATUS,
    D.LNO, D.SNO, D.ITEM_CODE, D.ITEM_NAME, D.ITEM_NAME2, D.ITEM_ALIAS, D.SIZE_NAME, D.QTY, D.PRICE, D.ITEM_STATUS, D.ORDER_TIME, D.HOLD_TIME,
    D.MIN_TIME, D.MAX_TIME, D.KMEMOS, D.MODEFIERS, D.PREVIOUS_ITEM_QTY, D.PREVIOUS_KMEMOS, D.PREVIOUS_MODEFIERS, C.LNO AS CANCELLED
FROM ORDER_KDS_H H
JOIN ORDER_KDS_D D ON D.SALE_DATE = H.SALE_DATE AND D.CHECK_NO = H.CHECK_NO
JOIN KDS_CATEGORY K ON K.KDS_ID = @kds AND K.GROUP_CODE = D.GROUP_CODE
LEFT JOIN ORDER_KDS_CANCEL C ON C.SALE_DATE = D.SALE_DATE AND C.CHECK_NO = D.CHECK_NO AND C.LNO = D.LNO
LEFT JOIN TABLE_INFO T ON T.TABLE_CODE = H.TABLE_CODE
WHERE (@check IS NULL AND H.ORDER_STATUS <> @pickedUp) OR H.CHECK_NO = @check
ORDER BY H.ORDER_TIME, H.SALE_DATE, H.CHECK_NO, D.LNO, D.SNO",
                P("@kds", Settings.Default.guid), P("@check", checkNo), P("@pickedUp", (int)OrderStatusEnum.PickedUp));

            var tables = Settings.Default.allTables ? null : JsonConvert.DeserializeObject<List<Table>>(Settings.Default.tables ?? "") ?? new List<Table>();
            var orders = new List<Order>();
            Order order = null;
            OrderItem parent = null;
            string check = null;
            foreach (DataRow row in rows.Rows)
            {
                if (check != row["SALE_DATE"] + "|" + row["CHECK_NO"])
                {
                    check = row["SALE_DATE"] + "|" + row["CHECK_NO"];
                    order = checkNo == null && !IsShown((string)row["BUSINESS_TYPE"], row["TABLE_CODE"] as string, tables) ? null : new Order
                    {
                        OrderNo = (string)row["CHECK_NO"],
                        OrderType = OrderTypeConverter.ConvertTo(((string)row["BUSINESS_TYPE"]).Trim()),
                        TableName = row["TABLE_NAME"] as string,
                        TimePlaced = ((DateTime)row["CHECK_TIME"]).ToString(),
                        OrderStatus = (OrderStatusEnum)(int)row["ORDER_STATUS"]
                    };
                    if (order != null)
                        orders.Add(order);
                    parent = null;
                }
                if (order == null)
                    continue;
                var item = ReadItem(row, order);
                if ((int)row["SNO"] == 0)
                    order.Items.Add(parent = item);
                else if (parent != null && parent.Lno == item.Lno)
                    parent.SubItems.Add(item);
            }
            // A check with only sub-items of this display's categories.
            orders.RemoveAll(o => o.Items.Count == 0);

            foreach (var o in orders)
            {
                o.TimeElapsed = string.Format("{0:hh\\:mm\\:ss}", localTime - DateTime.Parse(o.TimePlaced));
                foreach (var item in o.Items)
                {
                    item.DetermineItemStatusByTime(localTime);
                    item.OnStateChanged += WriteItemStatus;
                }
                var saleDate = o.Items[0].SaleDate;
                o.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(Order.OrderStatus) && IsWritten(o.OrderStatus))
                        Execute("UPDATE ORDER_KDS_H SET ORDER_STATUS = @status WHERE SALE_DATE = @date AND CHECK_NO = @check",
                            P("@status", (int)o.OrderStatus), P("@date", saleDate), P("@check", o.OrderNo));
                };
            }
            if (checkNo == null)
                QueueNotefications(NoteficationsOf(orders));
            return orders;
        }

        /// <summary>
        /// A check at a table is dine-in; a kiosk order is a quick-serve one.
        /// </summary>
        private static bool IsShown(string businessType, string tableCode, List<Table> tables)
        {
            if (!string.IsNullOrEmpty(tableCode))
                return Settings.Default.dineIn && (tables == null || tables.Any(t => t.TableCode == tableCode && t.Visible));
            switch (businessType.Trim())
            {
                case "T": case "A": return Settings.Default.takeout;
                case "E": return Settings.Default.eatin;
                case "R": return Settings.Default.drivethru;
                case "D": return Settings.Default.delivery;
                case "C": return Settings.Default.catering;
                default: return true;
            }
        }

        private static OrderItem ReadItem(DataRow row, Order order)
        {
            var item = new OrderItem
            {
                Order = order,
                SaleDate = (string)row["SALE_DATE"],
                CheckNo = (string)row["CHECK_NO"],
                Lno = row["LNO"].ToString(),
                Sno = row["SNO"].ToString(),
                ItemCode = (string)row["ITEM_CODE"],
                Name = (string)row[Settings.Default.Name == 1 ? "ITEM_NAME2" : Settings.Default.Name == 2 ? "ITEM_ALIAS" : "ITEM_NAME"],
                Qty = row["QTY"].ToString(),
                ItemPrice = ((decimal)row["PRICE"]).ToString("0.00"),
                TimePlaced = ((DateTime)row["ORDER_TIME"]).ToString(),
                HoldTime = row["HOLD_TIME"] == DBNull.Value ? null : ((DateTime)row["HOLD_TIME"]).ToString(),
                MinTime = TimeSpan.FromMinutes((int)row["MIN_TIME"]),
                MaxTime = TimeSpan.FromMinutes((int)row["MAX_TIME"]),
                DeliveryTime = TimeSpan.FromMinutes((int)row["DELIVERY_TIME"]),
                PREVIOUS_ITEM_QTY = row["PREVIOUS_ITEM_QTY"] as string,
                PREVIOUS_KMEMOS = row["PREVIOUS_KMEMOS"] as string,
                PREVIOUS_MODEFIERS = row["PREVIOUS_MODEFIERS"] as string
            };
            item.ItemStatus = row["CANCELLED"] != DBNull.Value ? OrderStatusEnum.Cancelled : (OrderStatusEnum)(int)row["ITEM_STATUS"];
            if ((string)row["SIZE_NAME"] != "")
                item.AddItemAdditional(new ItemAdditional { Type = ItemAdditional.TypeEnum.Size, Text = (string)row["SIZE_NAME"] });
            foreach (var memo in Entries((string)row["KMEMOS"]))
                item.AddItemAdditional(new ItemAdditional { Type = ItemAdditional.TypeEnum.KitchenMemo, Text = memo });
            foreach (var modifier in Entries((string)row["MODEFIERS"]))
                item.AddItemAdditional(Modifier(modifier));
            item.DeletedModefiers = Entries(item.PREVIOUS_MODEFIERS).Select(Modifier)
                .Where(p => !item.ItemAdditionals.Any(m => m.Type == ItemAdditional.TypeEnum.Modifier && m.M_HCode == p.M_HCode && m.M_ECode == p.M_ECode && m.M_AddCode == p.M_AddCode)).ToList();
            return item;
        }

        /// <summary>
        /// The entries of a '…' list; null, "null" and "0" hold none.
        /// </summary>
        private static IEnumerable<string> Entries(string list) =>
            list == null || list == "null" || list == "0" ? Enumerable.Empty<string>() : list.Split('…').Where(e => e.Length > 0);

        private static ItemAdditional Modifier(string entry)
        {
            var fields = entry.Split('‡');
            return new ItemAdditional
            {
                Type = ItemAdditional.TypeEnum.Modifier,
                M_HCode = fields[0],
                M_ECode = fields.ElementAtOrDefault(1),
                M_AddCode = fields.ElementAtOrDefault(2),
                Text = fields.ElementAtOrDefault(3),
                Price = fields.ElementAtOrDefault(4)
            };
        }

        private static bool IsWritten(OrderStatusEnum status) => status == OrderStatusEnum.Done || status == OrderStatusEnum.PickedUp;

        /// <summary>
        /// Done and picked up, of an item or (reported by its parent) of a sub-item, are written. A change of an item
        /// queues the notification of the same number for its check; a sub-item's only follows its parent's.
        /// </summary>
        private void WriteItemStatus(OrderItem item, OrderStatusEnum status)
        {
            if (item.Sno == "0")
                QueueNotefications(new List<Tuple<Order, NoteficationType>> { Tuple.Create(item.Order, (NoteficationType)(int)status) });
            if (IsWritten(status))
                Execute("UPDATE ORDER_KDS_D SET ITEM_STATUS = @status WHERE SALE_DATE = @date AND CHECK_NO = @check AND LNO = @lno AND SNO = @sno",
                    P("@status", (int)status), P("@date", item.SaleDate), P("@check", item.CheckNo), P("@lno", int.Parse(item.Lno)), P("@sno", int.Parse(item.Sno)));
        }

        /// <summary>
        /// Compares the checks with the last load: a new check raises New; a changed one raises what changed in its lines
        /// (added, cancelled, quantity, kitchen memos, modifiers, from the lines' previous state), else Changed; a check
        /// whose lines are all cancelled raises Cancelled. The first load only records the checks.
        /// </summary>
        private List<Tuple<Order, NoteficationType>> NoteficationsOf(List<Order> orders)
        {
            var result = new List<Tuple<Order, NoteficationType>>();
            var loaded = new Dictionary<string, HashSet<string>>();
            foreach (var order in orders)
            {
                var lines = order.Items.Concat(order.Items.SelectMany(i => i.SubItems)).ToList();
                var key = order.Items[0].SaleDate + "|" + order.OrderNo;
                loaded[key] = new HashSet<string>(lines.Select(Line));
                if (_loadedLines == null)
                    continue;
                if (!_loadedLines.TryGetValue(key, out var before))
                    result.Add(Tuple.Create(order, NoteficationType.New));
                else if (!loaded[key].SetEquals(before))
                {
                    var types = lines.All(i => i.ItemStatus == OrderStatusEnum.Cancelled) ? new List<NoteficationType> { NoteficationType.Cancelled }
                        : lines.Where(i => !before.Contains(Line(i))).SelectMany(i => Changes(i, before)).Distinct().ToList();
                    if (types.Count == 0)
                        types.Add(NoteficationType.Changed);
                    result.AddRange(types.Select(t => Tuple.Create(order, t)));
                }
            }
            _loadedLines = loaded;
            return result;
        }

        private static string Line(OrderItem item) =>
            string.Join("|", item.Lno, item.Sno, item.Qty, item.ItemStatus == OrderStatusEnum.Cancelled, string.Join("…", item.ItemAdditionals.Select(a => a.Type + a.Text + a.M_HCode + a.M_ECode + a.M_AddCode)));

        private static IEnumerable<NoteficationType> Changes(OrderItem item, HashSet<string> before)
        {
            if (item.ItemStatus == OrderStatusEnum.Cancelled)
                yield return NoteficationType.ItemsDeleted;
            else if (!before.Any(l => l.StartsWith(item.Lno + "|" + item.Sno + "|")))
                yield return NoteficationType.ItemsAdded;
            else
            {
                if (Entries(item.PREVIOUS_ITEM_QTY).Any() && item.PREVIOUS_ITEM_QTY != item.Qty)
                    yield return NoteficationType.ItemsQTYChanged;
                if (item.NewKitchenMemos.Any())
                    yield return NoteficationType.KMemoAdeed;
                if (item.DeletedKitchenMemos.Any())
                    yield return NoteficationType.KMemoDeleted;
                if (item.GetNew_MODEFIERS().Any())
                    yield return NoteficationType.ModefiersAdded;
                if (item.DeletedModefiers.Any())
                    yield return NoteficationType.ModefiersDeleted;
            }
        }

        /// <summary>
        /// Queues the notifications on the UI thread, where GeneralNoteficationSettings plays them. The checks of the
        /// first load were there before the display started: they are not announced, and from then on the queue plays.
        /// </summary>
        private static void Queue(List<Tuple<Order, NoteficationType>> noteficatios) =>
            App.SynchronizationContext.Post(s =>
            {
                foreach (var n in noteficatios)
                    GeneralNoteficationSettings.QueuedNoteficationsList.Enqueue(new POSNotefication(n.Item1, n.Item2, GeneralNoteficationSettings.GetSettingsOfType(n.Item2)));
                GeneralNoteficationSettings.IsNoteficaitonsCleard = true;
            }, null);

        public string QueryOwnerPassword() => _database.SelectOneValue("SELECT TOP 1 PASSWORD FROM EMPLOYEE WHERE IS_OWNER = 1 ORDER BY EMP_NO");

        /// <summary>
        /// The released item (with its sub-items) is new from the time it was released, which DetermineItemStatusByTime
        /// put in TimePlaced.
        /// </summary>
        public void RemoveHoldFromItem(OrderItem item) =>
            Execute("UPDATE ORDER_KDS_D SET HOLD_TIME = NULL, ITEM_STATUS = @status, ORDER_TIME = @time WHERE SALE_DATE = @date AND CHECK_NO = @check AND LNO = @lno",
                P("@status", (int)OrderStatusEnum.New), P("@time", DateTime.Parse(item.TimePlaced)), P("@date", item.SaleDate), P("@check", item.CheckNo), P("@lno", int.Parse(item.Lno)));

        public DataTable GetNoteficationsSettings() => Select("SELECT * FROM KDS_NOTEFICATION_SETTINGS ORDER BY TYPE");

        /// <summary>
        /// Runs the UPDATE batch that Options builds.
        /// </summary>
        public void UpdateNoteficationsSettings(string sql) => _database.ExecuteQuery(sql);

        private static SqlParameter P(string name, object value) => new SqlParameter(name, value ?? DBNull.Value);

        private DataTable Select(string sql, params SqlParameter[] parameters)
        {
            using (var adapter = new SqlDataAdapter(sql, _database.ConnectionString))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        private void Execute(string sql, params SqlParameter[] parameters)
        {
            using (var connection = new SqlConnection(_database.ConnectionString))
            {
                connection.Open();
                Execute(connection, null, sql, parameters);
            }
        }

        private static void Execute(SqlConnection connection, SqlTransaction transaction, string sql, params SqlParameter[] parameters)
        {
            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }
    }
}
