/*
 * A WinForms control that shows a table image the user can drag to move, or drag by its
 * bottom-right corner to resize, with both snapped to 10-pixel steps. All mouse input arrives
 * through the docked label. While no drag is active, hovering picks move or resize mode from the
 * cursor position. MouseDown then snapshots the starting screen point, location and size,
 * MouseMove applies the offset from that snapshot, and MouseUp ends the drag. A checkbox holds the
 * display flag and recolors itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// 테이블 컨트롤
    /// </summary>
    public class TableCtl : UserControl
    {

        CheckBox chkDisplay;

        /// <summary>
        /// Docked to Fill in InitializeComponent, so it covers the whole control and receives every
        /// mouse event the handlers use.
        /// </summary>
        public Label lbl_Size;

        /// <summary>
        /// Drag state: set on MouseDown and cleared on MouseUp. Only one of the two is set per
        /// press.
        /// </summary>
        private bool m_MoveDownFlag = false;
        private bool m_SizeDownFlag = false;

        /// <summary>
        /// Set by hover in MouseMove while not dragging. It decides at the next MouseDown whether
        /// the press resizes or moves.
        /// </summary>
        private bool m_SizeMoveFalg = false;
        /// <summary>
        /// Kept in screen coordinates so the drag offset stays correct while the control moves
        /// under the cursor.
        /// </summary>
        private Point m_MouseStart = Point.Empty;
        private Point m_ControlStart = Point.Empty;
        private Size m_Size = Size.Empty;

        private int m_ChairCnt = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 초기화 시
        /// 투명, 테두리 이동, 크기 변경 변수 초기화 시킴
        /// BackImage, Text 변경하면 됨
        /// </summary>
        public TableCtl()
        {
            InitializeComponent(); //초기화 및 투명하게

            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |       //메시지->DRAW
        System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);          // 이중 버퍼
            this.UpdateStyles();

            //마우스 다운 이벤트 핸들러 추가
            lbl_Size.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Size_MouseDown);
            lbl_Size.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_Size_MouseUp);
            lbl_Size.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_Size_MouseMove);

            this.BackColor = Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BringToFront();
            lbl_Size.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            //Label에 테두리를 넣으므로 보더 스타일을 하지 않음
            lbl_Size.Text = "Table Name";

            // Subscribed before Checked is set, so the change from the designer's unchecked state
            // fires the handler and turns the designer's red text black.
            chkDisplay.CheckedChanged += new EventHandler(chkDisplay_CheckedChanged);
            chkDisplay.Checked = true;
        }

        void chkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox p = (CheckBox)sender;
            if (p.Checked)
            {
                chkDisplay.ForeColor = Color.Black;
            }
            else
            {
                chkDisplay.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 이미지 설정 (값 대입이 아닌 이미지 변경)
        /// BackgroundImage.Img
        /// </summary>
        public Bitmap g_Image
        {
            set
            {
                // The value must not be null, since its Size is read. The control takes the
                // image's dimensions.
                Bitmap img = value;
                this.BackgroundImage = img;
                this.Size = img.Size;
            }
        }

        /// <summary>
        /// 테이블의 의자 수 설정
        /// </summary>
        public int g_ChairCnt
        {
            get { return m_ChairCnt; }
            set { m_ChairCnt = value; }
        }

        /// <summary>
        /// 테이블 이미지 보기 설정
        /// </summary>
        public bool g_Display
        {
            get
            {
                return chkDisplay.Checked;
            }
            set
            {
                chkDisplay.Checked = value;
            }
        }

        /// <summary>
        /// 마우스 클릭
        /// </summary>
        private void lbl_Size_MouseDown(object sender, MouseEventArgs e)
        {
            // A press in the corner zone starts a resize; anywhere else it starts a move.
            switch (m_SizeMoveFalg)
            {
                case false:

                    m_MoveDownFlag = true;
                    break;
                case true:
                    {
                        m_SizeDownFlag = true;
                        break;
                    }
            }



            // The label sits at (0,0) filling the control, so its e.Location converts through this
            // control's PointToScreen unchanged.
            m_MouseStart = this.PointToScreen(e.Location);
            m_ControlStart = this.Location;
            m_Size = this.Size;
        }

        /// <summary>
        /// 마우스 끌기 현재 상태 초기화
        /// </summary>
        private void lbl_Size_MouseUp(object sender, MouseEventArgs e)
        {
            m_SizeDownFlag = false;
            m_MoveDownFlag = false;
        }

        /// <summary>
        /// 마우스 클릭 및 상태체크, 버튼 이동 및 버튼 크기 조절
        /// 10 pixel로 버튼 크기 조절 
        /// 10 pixel로 버튼 이동
        /// </summary>
        private void lbl_Size_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_SizeDownFlag || m_MoveDownFlag)
            {

                Point newpoint = this.PointToScreen(e.Location);

                int i = newpoint.X - m_MouseStart.X;
                int j = newpoint.Y - m_MouseStart.Y;

                if (m_SizeDownFlag)
                {
                    // Snaps the offset toward zero, since C# remainder keeps the sign of the
                    // dividend: 27 becomes 20, and -13 becomes -10.
                    i -= i % 10;
                    j -= j % 10;

                    int w = m_Size.Width + i; //new w
                    int h = m_Size.Height + j; // new h

                    // Resizing never shrinks the control below 30 by 30.
                    if (w < 30)
                        w = 30;

                    if (h < 30)
                        h = 30;

                    this.Size = new Size(w, h);


                }
                else
                {
                    int x = m_ControlStart.X + i; // new x
                    int y = m_ControlStart.Y + j; //new y

                    // Clamped to the parent's top-left before snapping. For example, x = 47
                    // becomes 40, and x = -5 becomes 0.
                    if (x < 0)
                        x = 0;

                    if (y < 0)
                        y = 0;

                    x -= x % 10;
                    y -= y % 10;


                    this.Location = new Point(x, y);
                }
            }
            else
            {
                //사이즈 조절 화살표 표시
                Point m_point = e.Location;

                // The resize zone is the last 10 pixels at the bottom-right. For the default 155
                // by 155 label, that means X > 145 and Y > 145.
                if (m_point.X > lbl_Size.Width - 10 && m_point.Y > lbl_Size.Height - 10)
                {

                    m_SizeMoveFalg = true;
                    lbl_Size.Cursor = Cursors.SizeNWSE;


                }
                else
                {
                    m_SizeMoveFalg = false;
                    lbl_Size.Cursor = Cursors.Arrow;


                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Size = new System.Windows.Forms.Label();
            this.chkDisplay = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbl_Size
            // 
            this.lbl_Size.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Size.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Size.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.lbl_Size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Size.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Size.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_Size.Location = new System.Drawing.Point(0, 0);
            this.lbl_Size.Name = "lbl_Size";
            this.lbl_Size.Size = new System.Drawing.Size(155, 155);
            this.lbl_Size.TabIndex = 1;
            this.lbl_Size.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkDisplay
            // 
            this.chkDisplay.AutoSize = true;
            this.chkDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDisplay.ForeColor = System.Drawing.Color.Red;
            this.chkDisplay.Location = new System.Drawing.Point(1, 1);
            this.chkDisplay.Name = "chkDisplay";
            this.chkDisplay.Size = new System.Drawing.Size(12, 11);
            this.chkDisplay.TabIndex = 2;
            this.chkDisplay.UseVisualStyleBackColor = true;
            // 
            // TableCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkDisplay);
            this.Controls.Add(this.lbl_Size);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.DoubleBuffered = true;
            this.Name = "TableCtl";
            this.Size = new System.Drawing.Size(155, 155);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
