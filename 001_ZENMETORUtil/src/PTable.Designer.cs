using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace ZENMETOR.Util
{
    public class PTable : System.Windows.Forms.Control
    {
        public delegate void TimerHandler(object sender, TimerEventArgs e);

        TableInfo filterTableInfo = null;

        bool tickFlag = false;

        public void TimerEventHandler(object sender, TimerEventArgs e)
        {
            if (e.TimerValue < 0)
            {
                this.filterTableInfo = null;
                this.TickFlag = false;
            }
            else
            {
                this.filterTableInfo = e.TableInfo;

                this.TickFlag = !this.TickFlag;
            }
        }

        private bool TickFlag
        {
            get
            {
                return this.tickFlag;
            }
            set
            {
                this.tickFlag = value;

                this.Invalidate();
            }
        }

        public void AddViewUnit(ViewUnitType type, ViewUnit viewUnit)
        {
            if (viewUnit != null)
            {
                if (viewUnits.ContainsKey(type))
                    viewUnits[type] = viewUnit;
                else
                    viewUnits.Add(type, viewUnit);

                viewUnit.ValueChanged += new EventHandler(viewUnit_ValueChanged);

                this.Invalidate();
            }
        }

        TableInfo tabInfo = null;
        public TableInfo TableInfo
        {
            get
            {
                return this.tabInfo;
            }
            set
            {
                this.tabInfo = value;
            }
        }

        void viewUnit_ValueChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        public void RemoveViewUnit(ViewUnitType type)
        {
            if (viewUnits.ContainsKey(type))
            {
                viewUnits.Remove(type);

                this.Invalidate();
            }
        }

        public void RemoveViewUnit()
        {
            viewUnits.Clear();
        }

        public ViewUnit GetViewUnit(ViewUnitType type)
        {
            if (viewUnits.ContainsKey(type)) return viewUnits[type];
            return null;
        }

        string code = string.Empty;
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        string stateCode = string.Empty;
        public string StateCode
        {
            get
            {
                return this.stateCode;
            }
            set
            {
                this.stateCode = value;
            }
        }

        string tableName = string.Empty;

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;

                this.Invalidate();
            }
        }

        string orgTableName = string.Empty;
        public string OrgTableName
        {
            get
            {
                return this.orgTableName;
            }
            set
            {
                this.orgTableName = value;
            }
        }

        string inTime = string.Empty;

        public string InTime
        {
            get
            {
                return inTime;
            }
            set
            {
                inTime = value;

                this.Invalidate();
            }
        }

        string m_LastOrderTime = string.Empty;
        public string LastOrderTime
        {
            get
            {
                return m_LastOrderTime;
            }
            set
            {
                m_LastOrderTime = value;

                this.Invalidate();
            }
        }

        string elapsTime = string.Empty;
        public string ElapsTime
        {
            get
            {
                return elapsTime;
            }
            set
            {
                elapsTime = value;

                this.Invalidate();
            }
        }

        string menuName = string.Empty;
        public string MenuName
        {
            get
            {
                return menuName;
            }
            set
            {
                menuName = value;

                this.Invalidate();
            }
        }

        string orderEmployee = string.Empty;
        public string OrderEmployee
        {
            get
            {
                return orderEmployee;
            }
            set
            {
                orderEmployee = value;

                this.Invalidate();
            }
        }

        string customerCnt = string.Empty;
        public string CustomerCnt
        {
            get
            {
                return customerCnt;
            }
            set
            {
                customerCnt = value;

                this.Invalidate();
            }
        }

        string amount = string.Empty;
        public string Amount
        {
            get
            {
                return amount;
            }
            set
            {
                amount = value;

                this.Invalidate();
            }
        }

        string partialPay = string.Empty;
        public string PartialPay
        {
            get
            {
                return partialPay;
            }
            set
            {
                partialPay = value;

                this.Invalidate();
            }
        }
        string estimatedTimeToClear = string.Empty;
        public string EstimatedTimeToClear
        {
            get
            {
                return estimatedTimeToClear;
            }
            set
            {
                estimatedTimeToClear = value;

                this.Invalidate();
            }
        }

        string lockCode = string.Empty;
        public string Lock
        {
            get
            {
                return lockCode;
            }
            set
            {
                lockCode = value;
            }

        }
        string link = string.Empty;
        public string Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
            }
        }

        string linkName = string.Empty;
        public string LinkName
        {
            get
            {
                return linkName;
            }
            set
            {
                linkName = value;
            }
        }

        string splitinfo = string.Empty;
        public string SplitInfo
        {
            get
            {
                return splitinfo;
            }
            set
            {
                splitinfo = value;
            }
        }

        double dc_rate = 0;
        public double DC_RATE
        {
            get
            {
                return dc_rate;
            }
            set
            {
                dc_rate = value;
            }
        }

        Color baseColor = Color.DimGray;
        public Color BaseColor
        {
            get
            {
                return this.baseColor;
            }
            set
            {
                this.baseColor = value;

                this.Invalidate();
            }
        }

        Color strokeColor = Color.Black;
        public Color StrokeColor
        {
            get
            {
                return strokeColor;
            }
            set
            {
                this.strokeColor = value;

                this.Invalidate();
            }
        }

        Color shadowColor = Color.Black;
        public Color ShadowColor
        {
            get
            {
                return shadowColor;
            }
            set
            {
                this.shadowColor = value;

                this.Invalidate();
            }
        }

        bool isMouseDown = false;

        public bool IsMouseDown
        {
            get
            {
                return isMouseDown;
            }
            set
            {
                isMouseDown = value;

                this.Invalidate();
            }
        }

        Image m_NeedArrangeImage = null;

        public Image NeedArrangeImage
        {
            get
            {
                return m_NeedArrangeImage;
            }
            set
            {
                m_NeedArrangeImage = value;

                this.Invalidate();
            }
        }

        Image tableImage = null;

        public Image TableImage
        {
            get
            {
                return tableImage;
            }
        }

        bool isDrawImage = true;

        public bool IsDrawImage
        {
            get
            {
                return isDrawImage;
            }
            set
            {
                isDrawImage = value;

                this.Invalidate();
            }
        }

        string tableImagePath = string.Empty;

        public string TableImagePath
        {
            get
            {
                return tableImagePath;
            }
            set
            {
                tableImagePath = value;

                if (string.IsNullOrEmpty(value) || !System.IO.File.Exists(value))
                    tableImage = null;
                else
                {
                    try
                    {
                        tableImage = Image.FromFile(value);
                    }
                    catch
                    {
                        tableImage = null;
                    }
                }

                this.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.IsMouseDown = true;

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.IsMouseDown = false;

            base.OnMouseUp(e);
        }

        Dictionary<ViewUnitType, ViewUnit> viewUnits = new Dictionary<ViewUnitType, ViewUnit>();

        private System.ComponentModel.IContainer components = null;

        public PTable()
            : base()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            this.BackColor = Color.Transparent;
        }


        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            e.Graphics.InterpolationMode = InterpolationMode.Default;

            if (this.tickFlag) this.tickFlag = true;

            if (this.tableImage == null)
            {
                if (this.tickFlag && CheckedTableFilter())
                {
                    DrawTickBase(e.Graphics);
                }
                else
                {
                    DrawBase(e.Graphics);
                }
                DrawStroke(e.Graphics);
            }
            else
            {
                if (isDrawImage)
                {
                    if (tickFlag && CheckedTableFilter())
                    {
                        DrawTickBase(e.Graphics);
                    }

                    DrawTableImage(e.Graphics);

                    if (stateCode == "3" && NeedArrangeImage != null) DrawNeedArrangeImage(e.Graphics);
                }
                else
                {
                    if (this.tickFlag && CheckedTableFilter())
                    {
                        DrawTickBase(e.Graphics);
                    }
                    else
                    {
                        DrawBase(e.Graphics);
                    }
                    DrawStroke(e.Graphics);
                }
            }

            bool hasUnderLine = false;

            if (!string.IsNullOrEmpty(tableName) && viewUnits.ContainsKey(ViewUnitType.TABLE_NAME))
            {
                DrawString(e.Graphics, tableName, viewUnits[ViewUnitType.TABLE_NAME], hasUnderLine);

                if (viewUnits[ViewUnitType.TABLE_NAME].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.TABLE_NAME].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(inTime) && viewUnits.ContainsKey(ViewUnitType.IN_TIME))
            {
                DrawString(e.Graphics, inTime, viewUnits[ViewUnitType.IN_TIME], hasUnderLine);

                if (viewUnits[ViewUnitType.IN_TIME].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.IN_TIME].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(elapsTime) && viewUnits.ContainsKey(ViewUnitType.ELAPS_TIME))
            {
                DrawString(e.Graphics, elapsTime, viewUnits[ViewUnitType.ELAPS_TIME], hasUnderLine);

                if (viewUnits[ViewUnitType.ELAPS_TIME].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.ELAPS_TIME].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(menuName) && viewUnits.ContainsKey(ViewUnitType.MENU_NAME))
            {
                DrawString(e.Graphics, menuName, viewUnits[ViewUnitType.MENU_NAME], hasUnderLine);

                if (viewUnits[ViewUnitType.MENU_NAME].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.MENU_NAME].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(orderEmployee) && viewUnits.ContainsKey(ViewUnitType.EMPLOYEE))
            {
                DrawString(e.Graphics, orderEmployee, viewUnits[ViewUnitType.EMPLOYEE], hasUnderLine);

                if (viewUnits[ViewUnitType.EMPLOYEE].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.EMPLOYEE].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(customerCnt) && viewUnits.ContainsKey(ViewUnitType.CUSTOMERCNT))
            {
                DrawString(e.Graphics, customerCnt, viewUnits[ViewUnitType.CUSTOMERCNT], hasUnderLine);

                if (viewUnits[ViewUnitType.CUSTOMERCNT].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.CUSTOMERCNT].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(amount) && viewUnits.ContainsKey(ViewUnitType.AMOUNT))
            {
                DrawString(e.Graphics, amount, viewUnits[ViewUnitType.AMOUNT], hasUnderLine);

                if (viewUnits[ViewUnitType.AMOUNT].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.AMOUNT].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(partialPay) && viewUnits.ContainsKey(ViewUnitType.PARTIAL_PAY))
            {
                DrawString(e.Graphics, partialPay, viewUnits[ViewUnitType.PARTIAL_PAY], hasUnderLine);

                if (viewUnits[ViewUnitType.PARTIAL_PAY].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.PARTIAL_PAY].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(splitinfo) && viewUnits.ContainsKey(ViewUnitType.SPLIT_INFO))
            {
                DrawString(e.Graphics, splitinfo, viewUnits[ViewUnitType.SPLIT_INFO], hasUnderLine);

                if (viewUnits[ViewUnitType.SPLIT_INFO].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.SPLIT_INFO].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(m_LastOrderTime) && viewUnits.ContainsKey(ViewUnitType.LAST_ORDER_TIME))
            {
                DrawString(e.Graphics, m_LastOrderTime, viewUnits[ViewUnitType.LAST_ORDER_TIME], hasUnderLine);

                if (viewUnits[ViewUnitType.LAST_ORDER_TIME].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.LAST_ORDER_TIME].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }

            if (!string.IsNullOrEmpty(estimatedTimeToClear) && viewUnits.ContainsKey(ViewUnitType.ESTIMATED_TIME_TO_CLEAR_TABLE))
            {
                DrawString(e.Graphics, estimatedTimeToClear, viewUnits[ViewUnitType.ESTIMATED_TIME_TO_CLEAR_TABLE], hasUnderLine);

                if (viewUnits[ViewUnitType.ESTIMATED_TIME_TO_CLEAR_TABLE].Align.ToUpper() != "CUSTOM")
                {
                    StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnits[ViewUnitType.ESTIMATED_TIME_TO_CLEAR_TABLE].Align, true));

                    if (format.Alignment == StringAlignment.Near) hasUnderLine = true;
                }
            }
        }

        private bool CheckedTableFilter()
        {
            if (this.StateCode != "0")
            {
                return false;
            }
            else
            {
                if (this.filterTableInfo == null || this.tabInfo == null)
                    return false;

                int minGuast = 0;
                if (!int.TryParse(this.tabInfo.MaxGuest, out minGuast)) minGuast = 0;
                int maxGuast = 0;
                if (!int.TryParse(this.filterTableInfo.MaxGuest, out maxGuast)) maxGuast = 0;
                if (minGuast < maxGuast) return false;

                if (!this.filterTableInfo.Smoking &&
                    !this.filterTableInfo.Booth &&
                    !this.filterTableInfo.Windows &&
                    !this.filterTableInfo.Privacy)
                {
                    return true;
                }
                else if (this.tabInfo.Smoking == this.filterTableInfo.Smoking &&
                        !this.filterTableInfo.Booth &&
                        !this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Privacy)
                {
                    return true;
                }
                else if (this.tabInfo.Booth == this.filterTableInfo.Booth &&
                        !this.filterTableInfo.Smoking &&
                        !this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Privacy)
                {
                    return true;
                }
                else if (this.tabInfo.Windows == this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Smoking &&
                        !this.filterTableInfo.Booth &&
                        !this.filterTableInfo.Privacy)
                {
                    return true;
                }
                else if (this.tabInfo.Privacy == this.filterTableInfo.Privacy &&
                        !this.filterTableInfo.Smoking &&
                        !this.filterTableInfo.Booth &&
                        !this.filterTableInfo.Windows)
                {
                    return true;
                }
                else if (this.filterTableInfo.Smoking && this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Booth &&
                        !this.filterTableInfo.Privacy)
                {
                    if (this.tabInfo.Smoking && this.tabInfo.Windows)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Smoking && this.filterTableInfo.Booth &&
                        !this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Privacy)
                {
                    if (this.tabInfo.Smoking && this.tabInfo.Booth)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Smoking && this.filterTableInfo.Privacy &&
                        !this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Booth)
                {
                    if (this.tabInfo.Smoking && this.tabInfo.Privacy)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Booth && this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Smoking &&
                        !this.filterTableInfo.Privacy)
                {
                    if (this.tabInfo.Booth && this.tabInfo.Windows)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Booth && this.filterTableInfo.Privacy &&
                        !this.filterTableInfo.Smoking && !this.filterTableInfo.Windows)
                {
                    if (this.tabInfo.Booth && this.tabInfo.Privacy)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Windows && this.filterTableInfo.Privacy &&
                        !this.filterTableInfo.Smoking && !this.filterTableInfo.Booth)
                {
                    if (this.tabInfo.Windows && this.tabInfo.Privacy)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Smoking && this.filterTableInfo.Booth && this.filterTableInfo.Windows &&
                        !this.filterTableInfo.Privacy)
                {
                    if (this.tabInfo.Smoking && this.tabInfo.Booth && this.tabInfo.Windows)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Smoking && this.filterTableInfo.Booth && this.filterTableInfo.Privacy &&
                        !this.filterTableInfo.Windows)
                {
                    if (this.tabInfo.Smoking && this.tabInfo.Booth && this.tabInfo.Privacy)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Smoking && this.filterTableInfo.Windows && this.filterTableInfo.Privacy &&
                        !this.filterTableInfo.Booth)
                {
                    if (this.tabInfo.Smoking && this.tabInfo.Windows && this.tabInfo.Privacy)
                        return true;
                    else
                        return false;
                }
                else if (this.filterTableInfo.Booth && this.filterTableInfo.Windows && this.filterTableInfo.Privacy &&
                         !this.filterTableInfo.Smoking)
                {
                    if (this.tabInfo.Booth && this.tabInfo.Windows && this.tabInfo.Privacy)
                        return true;
                    else
                        return false;
                }
                else if (this.tabInfo.Smoking == this.filterTableInfo.Smoking &&
                        this.tabInfo.Booth == this.filterTableInfo.Booth &&
                        this.tabInfo.Windows == this.filterTableInfo.Windows &&
                        this.tabInfo.Privacy == this.filterTableInfo.Privacy)
                    return true;
                else
                {
                    return false;
                }
            }
        }

        #region Draw TableImage
        private void DrawTableImage(Graphics g)
        {
            Rectangle bound = new Rectangle();
            bound.Size = new Size(this.tableImage.Width, this.tableImage.Height);

            bound.X = ClientRectangle.Width / 2 - bound.Size.Width / 2;
            bound.Y = ClientRectangle.Height / 2 - bound.Size.Height / 2;

            if (isMouseDown)
            {
                bound.Height -= 1;
                bound.Width -= 1;
                bound.X += 1;
                bound.Y += 1;
            }

            g.DrawImage(this.tableImage, bound);
        }

        private void DrawNeedArrangeImage(Graphics g)
        {
            Rectangle bound = new Rectangle();
            bound.Size = new Size(this.NeedArrangeImage.Width, this.NeedArrangeImage.Height);

            bound.X = ClientRectangle.Width - bound.Size.Width;
            bound.Y = 8;

            if (isMouseDown)
            {
                bound.Height -= 1;
                bound.Width -= 1;
            }

            g.DrawImage(this.NeedArrangeImage, bound);
        }
        #endregion

        #region Draw Strings
        private void DrawString(Graphics g, string value, ViewUnit viewUnit, bool hasUnderLine)
        {
            Rectangle bound = new Rectangle();
            bound.Width = ClientRectangle.Width - 2;
            bound.Height = ClientRectangle.Height - 2;

            if (isMouseDown)
            {
                bound.X += 1;
                bound.Y += 1;
            }

            if (viewUnit.Align.ToUpper() == "CUSTOM")
            {
                using (Font font = new Font(this.Font.FontFamily, (float)viewUnit.FontSize))
                {
                    StringFormat format = new StringFormat();
                    format.Trimming = StringTrimming.Character;

                    SizeF size = g.MeasureString(value, font);

                    using (Brush brush = new SolidBrush(viewUnit.ForeColor))
                    {
                        RectangleF point = new RectangleF(bound.X + viewUnit.LocX, bound.Y + viewUnit.LocY, size.Width, size.Height);
                        g.DrawString(value, font, brush, point);
                    }
                }
            }
            else
            {
                bound.X += 2;
                bound.Y += 2;
                bound.Width -= 4;
                bound.Height -= 4;

                if (viewUnit.BaseOn)
                {
                    bound.X = bound.X + viewUnit.LocX;
                    bound.Width = bound.Width + viewUnit.LocX;

                    bound.Y = bound.Y + viewUnit.LocY;
                    bound.Height = bound.Height + viewUnit.LocY;
                }

                StringFormat format = GetStringFormat((ContentAlignment)Enum.Parse(typeof(ContentAlignment), viewUnit.Align, true));
                format.Trimming = StringTrimming.Character;

                using (Font font = new Font(this.Font.FontFamily, (float)viewUnit.FontSize))
                {
                    SizeF size = g.MeasureString(value, font);

                    using (Brush brush = new SolidBrush(viewUnit.ForeColor))
                    {
                        g.DrawString(value, font, brush, bound, format);
                    }

                    if (format.LineAlignment == StringAlignment.Near && !hasUnderLine)
                    {
                        using (Pen shadowPen = new Pen(this.strokeColor))
                        {
                            if (this.StateCode != "3")
                                g.DrawLine(shadowPen, bound.X + 1, bound.Y + 4 + size.Height, bound.X + bound.Width - 2, bound.Y + 4 + size.Height);
                            else if (this.StateCode == "3" && this.TableImage == null)
                                g.DrawLine(shadowPen, bound.X + 1, bound.Y + 4 + size.Height, bound.X + bound.Width - 2, bound.Y + 4 + size.Height);
                        }

                        Color underLineColor = HSL2RGB(this.strokeColor.GetHue() / 360.0, this.strokeColor.GetSaturation(), 0.94);
                        using (Pen foreLine = new Pen(underLineColor))
                        {
                            if (this.StateCode != "3")
                                g.DrawLine(foreLine, bound.X + 1, bound.Y + 5 + size.Height, bound.X + bound.Width - 2, bound.Y + 5 + size.Height);
                            else if (this.StateCode == "3" && this.TableImage == null)
                                g.DrawLine(foreLine, bound.X + 1, bound.Y + 5 + size.Height, bound.X + bound.Width - 2, bound.Y + 5 + size.Height);
                        }
                    }
                }
            }
        }

        public static Color HSL2RGB(double h, double sl, double l)
        {
            double r = l;
            double g = l;
            double b = l;
            double v = (l <= 0.5) ? (l * (1.0 + sl)) : (l + sl - l * sl);
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                m = l + l - v;
                sv = (v - m) / v;
                h *= 6.0;
                sextant = (int)h;
                fract = h - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }
            return Color.FromArgb(Convert.ToByte(r * 255.0), Convert.ToByte(g * 255.0), Convert.ToByte(b * 255.0));
        }


        private StringFormat GetStringFormat(ContentAlignment _enmContentAlignment)
        {
            StringFormat returnFormat = new StringFormat();

            switch (_enmContentAlignment)
            {
                case ContentAlignment.BottomCenter:
                    returnFormat.Alignment = StringAlignment.Center;
                    returnFormat.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomLeft:
                    returnFormat.Alignment = StringAlignment.Near;
                    returnFormat.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomRight:
                    returnFormat.Alignment = StringAlignment.Far;
                    returnFormat.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.MiddleCenter:
                    returnFormat.Alignment = StringAlignment.Center;
                    returnFormat.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleLeft:
                    returnFormat.Alignment = StringAlignment.Near;
                    returnFormat.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleRight:
                    returnFormat.Alignment = StringAlignment.Far;
                    returnFormat.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.TopCenter:
                    returnFormat.Alignment = StringAlignment.Center;
                    returnFormat.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopLeft:
                    returnFormat.Alignment = StringAlignment.Near;
                    returnFormat.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:
                    returnFormat.Alignment = StringAlignment.Far;
                    returnFormat.LineAlignment = StringAlignment.Near;
                    break;
            }
            return returnFormat;
        }
        #endregion

        #region unused : DrawString
        private void DrawString(Graphics g)
        {
            Rectangle bound = new Rectangle();
            bound.Width = ClientRectangle.Width - 2;
            bound.Height = ClientRectangle.Width - 2;

            if (isMouseDown)
            {
                bound.X += 1;
                bound.Y += 1;
            }

            SizeF size = g.MeasureString(this.tableName, this.Font, bound.Width);

            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                RectangleF point = new RectangleF(bound.X + 4, bound.Y + 4, size.Width - 3, size.Height);
                g.DrawString(this.tableName, this.Font, brush, point);
            }
        }
        #endregion

        #region Draw Tick Base
        private void DrawTickBase(Graphics g)
        {
            Rectangle bound = new Rectangle();
            bound.Width = ClientRectangle.Width - 2;
            bound.Height = ClientRectangle.Height - 2;

            if (isMouseDown)
            {
                bound.X += 1;
                bound.Y += 1;
            }

            Rectangle shadowBound = new Rectangle();
            shadowBound.Width = bound.Width;
            shadowBound.Height = bound.Height;

            shadowBound.X = bound.X + 2;
            shadowBound.Y = bound.Y + 2;

            if (!isMouseDown)
            {

                if (this.shadowColor != Color.Transparent)
                {
                    using (Brush brush = new SolidBrush(this.shadowColor))
                    {
                        g.FillRectangle(brush, shadowBound);
                    }
                }
            }

            using (Brush brush = new SolidBrush(Color.FromArgb(213, 255, 181)))
            {
                g.FillRectangle(brush, bound);
            }
        }
        #endregion

        #region Draw Base
        private void DrawBase(Graphics g)
        {
            Rectangle bound = new Rectangle();
            bound.Width = ClientRectangle.Width - 2;
            bound.Height = ClientRectangle.Height - 2;

            if (isMouseDown)
            {
                bound.X += 1;
                bound.Y += 1;
            }

            Rectangle shadowBound = new Rectangle();
            shadowBound.Width = bound.Width;
            shadowBound.Height = bound.Height;

            shadowBound.X = bound.X + 2;
            shadowBound.Y = bound.Y + 2;

            if (!isMouseDown)
            {

                if (this.shadowColor != Color.Transparent)
                {
                    using (Brush brush = new SolidBrush(this.shadowColor))
                    {
                        g.FillRectangle(brush, shadowBound);
                    }
                }
            }

            using (Brush brush = new SolidBrush(this.baseColor))
            {
                g.FillRectangle(brush, bound);
            }
        }
        #endregion

        #region Draw Stroke
        private void DrawStroke(Graphics g)
        {
            Rectangle bound = new Rectangle();
            bound.Width = ClientRectangle.Width - 3;
            bound.Height = ClientRectangle.Height - 3;

            if (isMouseDown)
            {
                bound.X += 1;
                bound.Y += 1;
            }

            using (Pen pen = new Pen(this.strokeColor))
            {
                pen.Alignment = PenAlignment.Inset;

                g.DrawRectangle(pen, bound);
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
