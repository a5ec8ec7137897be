/*
 * Extends a C1FlexGrid so that screens can load rows from an ArrayList of string arrays, a
 * DataSet, a DataTable, DataRows, a SQL query string or a SqlCommand, and can bind a query result
 * directly. Most fill methods first turn "QTY"/"AMT" format placeholders into numeric formats and
 * reset the grid to its single header row. They then add data rows one by one and raise
 * ChangedRowCount after each change. Rows whose HIDE column holds "1" get the strikeout
 * "HideStyle" that initCustomStyles creates. OnAfterRowColChange keeps that look, and a focus
 * colour, while the row selection moves. Column formats and colours come from clsConfig code
 * values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using ZENMETOR.Util;

namespace ZENMETOR.Util
{
    public class POSGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// Handler type for ChangedRowCount; the int is the full Rows.Count including the header
        /// row, so it is 1 right after a reset and 2 after the first AddItem.
        /// </summary>
        public delegate void POSGridRowCountChangedEventArgs(POSGrid _cPOSGrid, System.Int32 _intRowCount);

        public event POSGrid.POSGridRowCountChangedEventArgs ChangedRowCount;

        /// <summary>
        /// Invokes the event without its own null check; every caller in this class tests
        /// ChangedRowCount for null first, because invoking an event with no subscribers throws.
        /// </summary>
        public void OnChangedRowCount(POSGrid _cPOSGrid, System.Int32 _intRowCount)
        {
            ChangedRowCount(_cPOSGrid, _intRowCount);
        }

        //폼의 diaplay 타입을 정의한다
        public enum GridFormatID
        {
            /// <summary>
            /// The numeric values matter: SetGrid_ColFormat prefixes them with "FM" to build a
            /// clsConfig code, so Amount (102) reads "FM102".
            /// </summary>
            QTY = 100,      //수량단위
            UnitPrice = 101,    //출고단가단위
            Amount = 102,   //금액단위
            TAX = 103,      //세금단위
            Point = 104,    //포인트단위
            Date = 105,     //일단위
            ETC = 106,      //기타
            Weight = 107,   //중량
            TIME = 108,     //시간
            DATETIME = 109, //날짜시간
            Price = 110,    //가격

            POSQTY = 200,      //수량단위
            POSPrice = 201,    //출고단가단위
            POSWeight = 202,   //중량
            POSETC = 203,      //기타
        }

        /// <summary>
        /// Starts as an empty DataSet and is replaced only by FillGrid(DataSet); getDataSet hands
        /// it out.
        /// </summary>
        System.Data.DataSet m_ds = new System.Data.DataSet();
        /// <summary>
        /// When true, a right click on a grid with data rows opens the search popup (see
        /// POSGrid_MouseDown).
        /// </summary>
        bool m_brightuse = false;
        /// <summary>
        /// Backing field for busepos; when true, OnAfterRowColChange does no row styling.
        /// </summary>
        bool m_usepos = false;
        //자동 SIZE COL 사용
        bool m_autosize = false;
        private object m_tagEx;
        private object m_Userdata2;
        /// <summary>
        /// The three hide styles and the focus style are (re)built by initCustomStyles and applied
        /// in OnAfterRowColChange and the string-based FillGrid overloads.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle _hideStyle;
        C1.Win.C1FlexGrid.CellStyle _hideStyleFocus;
        C1.Win.C1FlexGrid.CellStyle _hideStyleFocusCell;
        C1.Win.C1FlexGrid.CellStyle _focus;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make the control paint
        /// double-buffered. initCustomStyles runs here so HideStyle exists before the first fill or
        /// selection change looks it up by name.
        /// </summary>
        public POSGrid()
        {
            InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(POSGrid_MouseDown);
            initCustomStyles();
        }

        /// <summary>
        /// Restyles the row being left and the row being entered, but only in row selection modes
        /// and not in POS mode. Ranges starting on the header row (r1 &lt; 1) are skipped. Any
        /// exception is swallowed, so a styling failure never interrupts navigation.
        /// </summary>
        protected override void OnAfterRowColChange(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            base.OnAfterRowColChange(e);
            if (busepos) return;
            if (this.SelectionMode != SelectionModeEnum.Row && this.SelectionMode != SelectionModeEnum.RowRange) return;

            try
            {
                C1.Win.C1FlexGrid.CellRange range = e.OldRange;
                if (e.NewRange.r1 < 1 || e.OldRange.r1 < 1) return;

                // -1 when the grid has no column named "HIDE"; then no row counts as hidden.
                System.Int32 hideCol = this.Cols.IndexOf("HIDE");
                System.Boolean isHidden = false;

                // Widens the old selection to whole data rows, from the first non-fixed column to
                // the last column, so the hide style covers the full row.
                C1.Win.C1FlexGrid.CellRange oldRowRange = this.GetCellRange(range.r1, this.Cols.Fixed, range.r2, this.Cols.Count - 1);
                if (!range.Equals(null))
                {
                    if (hideCol >= 0)
                        isHidden = this[range.r1, hideCol] != null && (this[range.r1, hideCol].ToString() == "1" || this[range.r1, hideCol].ToString().ToLower() == "true");

                    if (hideCol >= 0 & isHidden)
                    {
                        // A hidden row that loses focus goes back to the plain strikeout style,
                        // dropping the focus colours applied when it was entered.
                        oldRowRange.Style = this.Styles["HideStyle"];
                    }
                    else if (range.r1 > 0 && range.Style != null)
                    {
                        // Clears the style on the old selection itself, which removes the Moccasin
                        // focus style set below when that row was entered.
                        range.Style = null;
                    }
                }

                range = e.NewRange;
                // Same whole-row widening for the new selection, so a hidden row can be tinted
                // across all its columns while the selected cells get a stronger colour.
                C1.Win.C1FlexGrid.CellRange newRowRange = this.GetCellRange(range.r1, this.Cols.Fixed, range.r2, this.Cols.Count - 1);
                isHidden = false;
                if (!range.Equals(null))
                {
                    if (hideCol >= 0)
                        isHidden = this[range.r1, hideCol] != null && (this[range.r1, hideCol].ToString() == "1" || this[range.r1, hideCol].ToString().ToLower() == "true");

                    if (isHidden)
                    {
                        // Hidden and focused: the whole row gets the blue-grey strikeout style,
                        // and the selected range on top gets the Moccasin strikeout style.
                        newRowRange.Style = _hideStyleFocus;
                        range.Style = _hideStyleFocusCell;
                    }
                    else if (range.r1 > 0)
                    {
                        // Visible row: only the selected range gets the shared Focus style, whose
                        // back colour initCustomStyles sets to Moccasin.
                        range.Style = _focus;
                    }
                }
            }
            catch
            {
            }
        }

        //마우스 오른쪽 버튼 이벤트 처리
        private void POSGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ignores clicks when only fixed rows exist, so the search popup never opens on an
            // empty grid.
            if (this.Rows.Count == this.Rows.Fixed) return;
            if (e.Button != System.Windows.Forms.MouseButtons.Right) return;

            if (m_brightuse)
            {
                // Passes the clicked grid to CFlex.Gs_FindGrid_Show only when BRightSearch is on.
                CFlex.Gs_FindGrid_Show((POSGrid)sender);
            }
        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("Tag Extension")]
        public object TagEx
        {
            get => m_tagEx;
            set => m_tagEx = value;
        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("User Data 2")]
        public object UserData2
        {
            get => m_Userdata2;
            set => m_Userdata2 = value;
        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("Is this Grid use POS?"), System.ComponentModel.DefaultValue(false)]
        public bool busepos
        {
            get => m_usepos;
            // Switching POS mode on locks editing, resizing, sorting and dragging; switching it
            // off enables all of them. Until this setter runs, the grid keeps the None settings
            // from InitializeComponent even though the backing field is false.
            set
            {
                m_usepos = value;
                if (m_usepos)
                {
                    this.AllowEditing = false;
                    this.AllowResizing = AllowResizingEnum.None;
                    this.AllowSorting = AllowSortingEnum.None;
                    this.AllowDragging = AllowDraggingEnum.None;
                }
                else
                {
                    this.AllowEditing = true;
                    this.AllowResizing = AllowResizingEnum.Both;
                    this.AllowSorting = AllowSortingEnum.SingleColumn;
                    this.AllowDragging = AllowDraggingEnum.Both;
                }
            }
        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("Use Search PopUp with Right Click ")]
        public bool BRightSearch
        {
            get => m_brightuse;
            set => m_brightuse = value;
        }

        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("Use AutoSizeCols ")]
        public bool UseAutoSizeCol
        {
            get => m_autosize;
            set => m_autosize = value;
        }

        /// <summary>
        /// Clears all data rows and refills from al, whose items must each be a string[] in column
        /// order; any other item type fails the cast. Columns are not created here, so they must
        /// already exist. Afterwards, known money, rate and point columns are converted from text
        /// to double so that they sort and format as numbers.
        /// </summary>
        public void FillGrid(System.Collections.ArrayList al)
        { //그리드를 다 지워 버린다
            // Row 0 is the header row; setting Count to 1 removes every data row.
            this.Rows.Count = 1;
            if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);

            for (System.Int32 irow = 0; irow < al.Count; irow++)
            {
                System.String[] arrStr = (System.String[])al[irow];
                System.Object[] obj = arrStr;
                this.AddItem(obj);
                if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);
            }

            for (System.Int32 icol = 0; icol < this.Cols.Count; icol++)
            {
                System.String colName = this.Cols[icol].Name;
                switch (colName)
                {
                    case "COST":
                    case "AMT":
                    case "BANK":
                    case "BIV_AMT":
                    case "CARD":
                    case "CMM13":
                    case "CMM15":
                    case "CMM23":
                    case "CMM25":
                    case "DC_ALL":
                    case "DC_AMT":
                    case "DELIVERY_EMPCHARGE":
                    case "DELIVERY_FEE":
                    case "SAHETC":
                    case "TAX":
                    case "TIP_ALL":
                    case "TIP_AMT":
                    case "PAYRATE":
                    case "PRICE":
                    case "SPRICE":
                    case "VAT":
                    case "DC_RATE":
                    case "TIP_RATE":
                    case "IVCONVERT":
                    case "ADDPOINT":
                    case "POINT":
                    case "USEPOINT":
                        foreach (C1.Win.C1FlexGrid.Row row in this.Rows)
                        {
                            // Skips the header row so captions are never parsed as numbers.
                            if (row.Index > 0)
                            {
                                try
                                {
                                    System.Double value;
                                    // A cell that does not parse becomes 0, for example "abc" is
                                    // stored as 0.0. A null cell throws on ToString, and the catch
                                    // leaves it unchanged.
                                    System.Double.TryParse(row[colName].ToString(), out value);
                                    row[colName] = value;
                                }
                                catch
                                {
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds both columns and rows from the first table of ds only. Each column is named and
        /// captioned after its DataColumn, and cell values keep their original types through
        /// ItemArray. Redraw stays off during the load, then ApplyStyles and AutoSizeCols run on
        /// the new columns.
        /// </summary>
        public void FillGrid(System.Data.DataSet ds)
        { //그리드를 다 지워 버린다
            this.Redraw = false;
            // Stored before loading so getDataSet returns this DataSet afterwards.
            m_ds = ds;
            this.Rows.Count = 1;
            if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);
            this.Cols.Count = 0;

            for (System.Int32 i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                C1.Win.C1FlexGrid.Column col = this.Cols.Add();
                col.Name = ds.Tables[0].Columns[i].ColumnName;
                col.Caption = ds.Tables[0].Columns[i].ColumnName;
                col.TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            for (System.Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                this.AddItem(ds.Tables[0].Rows[i].ItemArray);
                if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);
            }

            ApplyStyles();
            this.AutoSizeCols();
            this.Redraw = true;
        }

        //특정 row의 값을 같은 칼럼명을 가지는 Grid에서 새로 고친다.
        public void RefreshGrid(System.Data.DataRow[] rows)
        { //그리드를 다 지워 버린다
            this.Rows.Count = 1;
            if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);

            foreach (System.Data.DataRow dr in rows)
            {
                this.AddItem(dr.ItemArray);
                if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);
            }
        }

        /// <summary>
        /// Returns the DataSet from the last FillGrid(DataSet) call, or the empty DataSet created
        /// with the grid if that overload was never called.
        /// </summary>
        public System.Data.DataSet getDataSet()
        {
            if (m_ds != null)
                return m_ds;
            return null;
        }

        //지정된 폼에 따라 폼별 형식을 지정한다.
        //calss : clsConfig.cs
        public void ApplyStyles()
        { //칼럼타이틀
            System.String format = "";
            System.Collections.ArrayList pairs = new System.Collections.ArrayList();
            System.Collections.ArrayList formatNames = new System.Collections.ArrayList();

            // Reads the "FM" pairs from clsConfig and collects the second element of each pair
            // into formatNames.
            pairs = clsConfig.getPairvals("FM");
            for (System.Int32 i = 0; i < pairs.Count; i++)
            {
                System.String[] pair = (System.String[])pairs[i];
                formatNames.Add(pair[1]);
            }

            for (System.Int32 icol = 0; icol < this.Cols.Count; icol++)
            {
                System.String caption = this.Cols[icol].Caption;
                System.String name = this.Cols[icol].Name;

                if (caption.StartsWith("[") & caption.EndsWith("]"))
                {
                    this.Cols[icol].Visible = false;
                }

                if (caption.StartsWith("<") && caption.EndsWith(">"))
                {
                    caption = caption.Replace("<", "");
                    caption = caption.Replace(">", "");
                    this.Cols[icol].Caption = clsConfig.getmsg(caption);
                }

                switch (name)
                {
                    case "COST":
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "AMT":
                    case "BANK":
                    case "BIV_AMT":
                    case "CARD":
                    case "CMM13":
                    case "CMM15":
                    case "CMM23":
                    case "CMM25":
                    case "DC_ALL":
                    case "DC_AMT":
                    case "DELIVERY_EMPCHARGE":
                    case "DELIVERY_FEE":
                    case "SAHETC":
                    case "TAX":
                    case "TIP_ALL":
                    case "TIP_AMT":
                    case "PAYRATE":
                        clsConfig.getformat("102", ref format);
                        this.Cols[icol].Format = format;
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "PRICE":
                    case "가격":
                    case "SPRICE":
                        // Price columns, including the Korean caption-named "가격", use the same
                        // amount format code "102".
                        clsConfig.getformat("102", ref format);
                        this.Cols[icol].Format = format;
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "VAT":
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "DC_RATE":
                    case "TIP_RATE":
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "IVCONVERT":
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "ADDPOINT":
                    case "POINT":
                    case "USEPOINT":
                        this.Cols[icol].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[icol].DataType = typeof(System.Double);
                        break;
                    case "END_DATE":
                    case "BIRTHDAY":
                    case "ENTRYDATE":
                    case "HDATE":
                    case "MARRIAGEDATE":
                    case "POSSERTDATE":
                    case "YYYYMM":
                        this.Cols[icol].TextAlign = TextAlignEnum.CenterCenter;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs QueryStr into a DataTable and binds it through DataSource instead of copying rows.
        /// Because of that, this path raises no ChangedRowCount and applies no HIDE styling.
        /// SetGrid_Format runs before binding.
        /// </summary>
        public void FillGridList(System.String QueryStr)
        {
            DataTable dt = new System.Data.DataTable();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            SetGrid_Format();

            clsDBProcess.DBSelect(QueryStr, dt, true, true);

            this.DataSource = dt;
            this.Redraw = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Writes titlecol[i] into header row 0 at column i, left to right.
        /// </summary>
        public void FillGridTitle(params System.String[] titlecol)
        {
            for (System.Int32 i = 0; i < titlecol.Length; i++)
                this[0, i] = titlecol[i];
        }

        /// <summary>
        /// Resolves format placeholders, then hides each column whose index appears in hcol.
        /// </summary>
        public void FillGridFormat(System.Collections.Generic.List<System.Int32> hcol)
        {
            SetGrid_Format();
            for (System.Int32 i = 0; i < hcol.Count; i++)
                this.Cols[hcol[i]].Visible = false;
        }

        /// <summary>
        /// Loads the query result into a DataTable and copies each row's typed ItemArray into the
        /// existing columns. The columns must already be laid out to match the query's column
        /// order. Styles are recreated before the rows are cleared, and ChangedRowCount fires after
        /// the reset and after each added row.
        /// </summary>
        public void FillGridDT(System.String QueryStr)
        {
            DataTable dt = new System.Data.DataTable();

            SetGrid_Format();
            System.Windows.Forms.Cursor.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            System.Int32 rowcount = -100;
            rowcount = clsDBProcess.DBSelect(QueryStr, dt, true, true);

            initCustomStyles();

            ((C1.Win.C1FlexGrid.RowColCollection)this.Rows).Count = 1;

            if (ChangedRowCount != null) this.OnChangedRowCount(this, (this.Rows).Count);

            this.Redraw = false;

            System.Int32 j = 0;


            // Redraw is off while rows are added, so the grid repaints once at the end.
            while (j < dt.Rows.Count)
            {
                System.Object[] obj = dt.Rows[j].ItemArray;
                this.AddItem(obj);
                if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);

                j++;

            }

            this.Redraw = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        //테이블 칼럼수 만큼 값이 존재하는 쿼리문을 받아서 그리드에 바인딩 시킨다
        public void FillGrid(System.String QueryStr)
        {
            SetGrid_Format();
            System.Windows.Forms.Cursor.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            System.Int32 rowcount = -100;
            System.Collections.ArrayList rowList = new System.Collections.ArrayList();
            if (string.IsNullOrEmpty(QueryStr)) return;
            // Fills rowList with one string[] per result row; the later cast to string[] depends
            // on that.
            rowcount = clsDBProcess.DBSelect(QueryStr, rowList, true);

            initCustomStyles();

            ((C1.Win.C1FlexGrid.RowColCollection)this.Rows).Count = 1;
            if (ChangedRowCount != null) this.OnChangedRowCount(this, (this.Rows).Count);

            this.Redraw = false;
            for (System.Int32 irow = 0; irow < rowList.Count; irow++)
            {
                System.String[] arrStr = (System.String[])rowList[irow];
                //칼럼수를 받아 해당칼럼에 순위를 삽입 한다(파라미터 변경 가능)
                if (this.Cols.IndexOf("NO") > -1)
                {
                    // Overwrites the "NO" cell with a 1-based running number, for example the
                    // third result row (irow 2) gets "3".
                    arrStr[this.Cols.IndexOf("NO")] = (irow + 1).ToString();
                }

                System.Object[] obj = arrStr;
                this.AddItem(obj);
                if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);

                //숨겨놓기 2007-06-26
                if (this.Cols.IndexOf("HIDE") > -1)
                {

                    if (arrStr[this.Cols.IndexOf("HIDE")] == "1") //해당 행을 
                    {
                        // Grid row irow + 1 because row 0 is the header. The style spans column 0
                        // through the last column the row has values for. Only the exact text "1"
                        // triggers it here, unlike the "1"/"true" test in OnAfterRowColChange.
                        C1.Win.C1FlexGrid.CellRange ro = this.GetCellRange(irow + 1, 0, irow + 1, arrStr.GetLength(0) - 1);
                        ro.Style = this.Styles["HideStyle"];

                    }
                }
            }

            this.Redraw = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Same loading, numbering and HIDE styling as the query-string overload, but the rows come
        /// from a prepared SqlCommand. An empty CommandText returns before the grid is cleared.
        /// </summary>
        public void FillGrid(System.Data.SqlClient.SqlCommand cmd)
        {
            SetGrid_Format();
            System.Windows.Forms.Cursor.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            System.Int32 rowcount = -100;
            System.Collections.ArrayList rowList = new System.Collections.ArrayList();
            if (string.IsNullOrEmpty(cmd.CommandText)) return;
            rowcount = clsDBProcess.DBSelect(cmd, rowList);

            initCustomStyles();

            this.Rows.Count = 1;
            if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);

            this.Redraw = false;
            for (System.Int32 irow = 0; irow < rowList.Count; irow++)
            {
                System.String[] arrStr = (System.String[])rowList[irow];
                if (this.Cols.IndexOf("NO") > -1)
                {
                    arrStr[this.Cols.IndexOf("NO")] = (irow + 1).ToString();
                }

                System.Object[] obj = arrStr;
                this.AddItem(obj);
                if (ChangedRowCount != null) this.OnChangedRowCount(this, this.Rows.Count);

                if (this.Cols.IndexOf("HIDE") > -1)
                {
                    if (arrStr[this.Cols.IndexOf("HIDE")] == "1")
                    {
                        C1.Win.C1FlexGrid.CellRange ro = this.GetCellRange(irow + 1, 0, irow + 1, arrStr.GetLength(0) - 1);
                        ro.Style = this.Styles["HideStyle"];
                    }
                }
            }

            this.Redraw = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void POSGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        { }

        ////자기 이하 노드의 정보를 넘겨준다[예]고객의분류-->고객별로 이하를 모두;1
        public System.Int32 GetChild(C1.Win.C1FlexGrid.Node _node, System.Boolean ball, System.Collections.ArrayList _al)
        {
            for (System.Int32 i = 1; i < this.Rows.Count; i++)
            {
                C1.Win.C1FlexGrid.Node parent = this.Rows[i].Node.GetNode(NodeTypeEnum.Parent);
                // Compares Row objects by reference, so only the exact parent row matches, not a
                // row with equal contents.
                if (parent != null && (System.Object)parent.Row == (System.Object)_node.Row)
                {
                    _al.Add(this.Rows[i].Node);
                    if (this.Rows[i].Node.Children != 0 && ball)
                    {
                        GetChild(this.Rows[i].Node, ball, _al);
                    }
                }
            }
            return 0;
        }

        public System.Boolean hasChild(C1.Win.C1FlexGrid.Node _node)
        {
            return _node.Children != 0;
        }

        //해당 칼럼명의 값을 가져오기 위한 rows를 반환한다.(값이 여러개일때)
        public System.Collections.ArrayList FindRows(System.String _colname, System.String _value)
        {
            System.Collections.ArrayList rows = new System.Collections.ArrayList();
            System.Int32 rowIndex = this.FindRow(_value, 1, this.Cols.IndexOf(_colname), false, true, false);
            while (rowIndex != -1)
            {
                rows.Add(this.Rows[rowIndex]);
                rowIndex = this.FindRow(_value, rowIndex + 1, this.Cols.IndexOf(_colname), false, true, false);
            }
            return rows;
        }

        /// <summary>
        /// Converts every cell to text, with DBNull becoming an empty string, and hands the rows to
        /// the ArrayList overload. That overload turns the known numeric columns back into doubles.
        /// </summary>
        public void FillGrid(System.Data.DataTable dt)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                System.String[] strs = new System.String[dt.Columns.Count];
                for (System.Int32 i = 0; i < dt.Columns.Count; i++)
                    strs[i] = dr[i].ToString();
                al.Add(strs);
            }

            this.FillGrid(al);
        }
        //16진수 코드를 색상으로 변환한다
        private System.Drawing.Color ColorFromHex(System.String hexcolorcode, System.Boolean diableTransparentColor)
        {
            System.Drawing.Color color = Color.White;
            try
            {
                if (hexcolorcode.Length >= 6)
                {
                    color = ColorTranslator.FromOle(Convert.ToInt32(hexcolorcode, 16));
                    System.Int32 alpha = 255;
                    if (!diableTransparentColor)
                    {
                        if (hexcolorcode.Length >= 8)
                        {
                            alpha = Int32.Parse(hexcolorcode.Substring((hexcolorcode.Length - 8), 2), System.Globalization.NumberStyles.HexNumber);
                        }
                    }
                    color = Color.FromArgb(alpha, color);
                }
            }
            catch (System.Exception eX)
            {
                System.Diagnostics.Debug.Print(eX.Message);
            }
            return color;
        }

        //c1 Grid 속성들..
        public static void SetHeaderRowHeight(C1.Win.C1FlexGrid.C1FlexGrid grid, decimal multipier, System.Boolean wordWrap)
        {
            if (grid.Rows.Count > 0 && grid.Rows.Fixed > 0)
            {
                grid.Rows[0].Height = System.Convert.ToInt32((decimal)grid.Rows.DefaultSize * multipier);
                grid.Styles.Fixed.WordWrap = wordWrap;
            }
        }

        //Color -> 서식코드로 변환한다.
        private static System.String ColorTo32BitHexCode(System.Drawing.Color color)
        {
            System.String tstrColorCode = string.Format("{0:X8}", System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, color)));
            System.Diagnostics.Debug.Print(tstrColorCode);
            return tstrColorCode;
        }

        //지정된 폼에 따라 폼별 형식을 지정한다.
        public void InitSubTotalStyle(System.Boolean isPOS)
        {//소합계
            try
            {
                if (isPOS)
                {
                }
                else
                { //Normal
                    CellStyle cs = null;
                    cs = this.Styles.Frozen;
                    cs.BackColor = ColorFromHex(clsConfig.codevals("CO102", 1), true);
                    cs.ForeColor = ColorFromHex(clsConfig.codevals("CO103", 1), true);
                    cs = this.Styles[CellStyleEnum.GrandTotal];
                    cs.BackColor = ColorFromHex(clsConfig.codevals("CO104", 1), true);
                    cs.ForeColor = ColorFromHex(clsConfig.codevals("CO105", 1), true);
                    cs.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    cs = this.Styles[CellStyleEnum.Subtotal0];
                    cs.BackColor = ColorFromHex(clsConfig.codevals("CO106", 1), true);
                    cs.ForeColor = ColorFromHex(clsConfig.codevals("CO107", 1), true);
                    cs.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    cs = this.Styles[CellStyleEnum.Subtotal1];
                    cs.BackColor = ColorFromHex(clsConfig.codevals("CO108", 1), true);
                    cs.ForeColor = ColorFromHex(clsConfig.codevals("CO109", 1), true);
                    cs = this.Styles[CellStyleEnum.Subtotal2];
                    cs.BackColor = ColorFromHex(clsConfig.codevals("CO110", 1), true);
                    cs.ForeColor = ColorFromHex(clsConfig.codevals("CO111", 1), true);
                }
            }
            catch (System.Exception eX)
            {
                System.Diagnostics.Debug.Print(eX.ToString());
            }
        }

        //Custom style 초기화 부분
        private void initCustomStyles()
        {
            //(hide,중견록취소-> strikeout, Golddenrod) + (돋보기, 돋보기 NULL, Moccasin) 같이 처리될때..
            //strike out  시에 Golddenrod + Moccasin

            _hideStyle = this.Styles.Add("HideStyle");
            _hideStyle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Strikeout);
            _hideStyle.ForeColor = System.Drawing.Color.DarkGoldenrod;
            _hideStyle.BackColor = this.Styles.Normal.BackColor;

            _focus = this.Styles.Focus;
            _focus.BackColor = System.Drawing.Color.Moccasin;

            _hideStyleFocus = this.Styles.Add("HideStyleFocus", _hideStyle);
            _hideStyleFocus.BackColor = System.Drawing.Color.FromArgb(255, 234, 236, 245);

            _hideStyleFocusCell = this.Styles.Add("HideStyleFocusCell", _hideStyle);
            _hideStyleFocusCell.BackColor = System.Drawing.Color.Moccasin;
        }

        /// <summary>
        /// After a data-source refresh, re-adds HideStyle and HideStyleFocus under their names if
        /// the style collection no longer holds them, so later lookups of "HideStyle" still
        /// resolve.
        /// </summary>
        private void POSGrid_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (this.Styles.IndexOf(_hideStyle) < 0)
                this.Styles.Add(_hideStyle.Name, _hideStyle);
            if (this.Styles.IndexOf(_hideStyleFocus) < 0)
                this.Styles.Add(_hideStyleFocus.Name, _hideStyleFocus);
        }

        /// <summary>
        /// Replaces "QTY" and "AMT" format placeholders, in any case, with .NET numeric formats
        /// chosen from config codes FM100 and FM102. "#,##0.00" becomes "N2", and "#,##0" (plus
        /// "#,###" for quantity) becomes "N0". Any other config value leaves the placeholder as is.
        /// Once replaced, "N0"/"N2" no longer match, so repeated calls change nothing.
        /// </summary>
        private void SetGrid_Format()
        {
            for (System.Int32 icol = 0; icol < this.Cols.Count; icol++)
            {
                switch (this.Cols[icol].Format.ToString().ToUpper())
                {
                    case "QTY":
                        switch (clsConfig.codevals("FM100", 1))
                        {
                            case "#,##0.00":
                                this.Cols[icol].Format = "N2";
                                break;
                            case "#,###":
                            case "#,##0":
                                this.Cols[icol].Format = "N0";
                                break;
                        }
                        break;
                    case "AMT":
                        switch (clsConfig.codevals("FM102", 1))
                        {
                            case "#,##0":
                                this.Cols[icol].Format = "N0";
                                break;
                            case "#,##0.00":
                                this.Cols[icol].Format = "N2";
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns value index 1 of the config code built from the enum number, for example
        /// GridFormatID.POSQTY reads "FM200".
        /// </summary>
        public System.String SetGrid_ColFormat(GridFormatID fID)
        {
            return clsConfig.codevals("FM" + ((System.Int32)fID).ToString(), 1);
        }

        /// <summary>
        /// Tints rows 1 through endRow (inclusive) in WhiteSmoke from startCol to the last column,
        /// but only rows whose cell in column sCol is non-blank after trimming. StyleNew gives each
        /// range its own style, so the colouring does not spread to other cells.
        /// </summary>
        public void Grid_RowColor(System.Int32 sCol, System.Int32 endRow, System.Int32 startCol)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Redraw = false;
            for (System.Int32 irow = 1; irow <= endRow; irow++)
            {
                if (this[irow, sCol].ToString().Trim() != string.Empty)
                {
                    this.GetCellRange(irow, startCol, irow, this.Cols.Count - 1).StyleNew.BackColor = System.Drawing.Color.WhiteSmoke;
                }
            }
            this.Redraw = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Tints the inclusive rectangle from (startRow, startCol) to (endRow, endCol) in
        /// WhiteSmoke, with Redraw off so it repaints once.
        /// </summary>
        public void Grid_ColColor(System.Int32 startCol, System.Int32 endCol, System.Int32 startRow, System.Int32 endRow)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Redraw = false;
            this.GetCellRange(startRow, startCol, endRow, endCol).StyleNew.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Redraw = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Disposes designer components before the base grid releases its own resources.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: one header row, whole-row selection, no dragging, resizing or sorting,
        /// no focus rectangle, Enter bound to no action, and styles loaded from the resource
        /// "$this.StyleInfo". It also wires the empty KeyDown handler and the AfterDataRefresh
        /// handler that restores the hide styles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSGrid));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // POSGrid
            // 
            this.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.BackColor = System.Drawing.Color.White;
            this.ColumnInfo = "1,0,0,0,0,100,Columns:";
            this.ExtendLastCol = true;
            this.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.Rows.Count = 1;
            this.Rows.DefaultSize = 18;
            this.Rows.MinSize = 30;
            this.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.StyleInfo = resources.GetString("$this.StyleInfo");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(POSGrid_KeyDown);
            this.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(POSGrid_AfterDataRefresh);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
