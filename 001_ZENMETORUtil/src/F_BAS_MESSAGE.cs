/*
 * Shows a message box with a title, a message and one to three buttons, and reports the pressed
 * button through DialogResult. Each constructor stores the title, the message, the button layout
 * in G_Mbb and an optional alert flag, then runs InitializeComponent, sets fontsize and calls
 * FN_MsgBoxBtn. FN_MsgBoxBtn places the buttons and loads their default captions through
 * clsConfig.getmsg, and overloads that take caption arguments then call FN_Custum_Msg to overwrite
 * those captions. The F_BAS_MESSAGE_Init methods repeat the same steps on a form that already
 * exists, without rebuilding its controls. picTitle_Paint draws the title, a timer blinks the
 * message in alert mode, and the button clicks, Enter, Escape and the optional close button each
 * set DialogResult.
 */
namespace ZENMETOR.Util
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class F_BAS_MESSAGE : POSForm
    {
        #region 클래스 변수

        // 메시지 박스에 표시되는 메세지
        private string G_Msg;
        // 메시지 박스 타이틀
        private string G_MsgTitle;

        // 메시지 버튼 설정 및 위치, 버튼갯수
        // 지금은 3개까지만 처리된다.
        private MsgBtn G_Mbb;
 

// Alert 박스 처럼 이상 메시지 처럼 깜박깜박하면서 표시해준다.
        private bool G_Alert;

        //폰트설정을 바꾸어주고 싶으면 Constructor에서 Setting해서 넘어온다...
        private float fontsize = 14f;
 
        // 폰트 설정
        private Font font = new Font("Arial", 12f, FontStyle.Bold);
        /// <summary>
        /// Shared with font by every repaint of picTitle; picTitle_Paint sets its Alignment to Near
        /// again on each paint.
        /// </summary>
        private StringFormat drawFormat = new StringFormat();


        #endregion
        //////////////////////
        #region 클래스 생성자들.

        // 출력메세지 가 있는 메시지 박스
        // MsgBtn의 기본값은 OK 버튼만 나오는 메시지 박스
        public F_BAS_MESSAGE()
        {
            // Only builds the controls: G_Msg and G_MsgTitle stay null, and all three buttons keep
            // the designer's placeholder captions and visibility until an F_BAS_MESSAGE_Init
            // overload runs.
            InitializeComponent();
        }

        /// <summary>
        /// Every constructor below keeps this order: fields first, then InitializeComponent, then
        /// fontsize, then FN_MsgBoxBtn. FN_MsgBoxBtn reads G_Alert, G_Mbb, G_Msg and fontsize and
        /// writes to the controls, so both the fields and the controls must exist before it runs.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, float FontSize)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            InitializeComponent();
            // Must be set before FN_MsgBoxBtn, which builds the label font from it; for example,
            // FontSize 18 gives Arial 18 bold in place of the default 14.
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, float FontSize, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            // With M_Alert true, FN_MsgBoxBtn turns the message red and starts the 600 ms blink
            // timer.
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, float FontSize, Color color)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            // Set after FN_MsgBoxBtn. This overload leaves G_Alert false, so no red alert color or
            // blink handler replaces this color.
            lbMsg.ForeColor = color;
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
        }

        /// <summary>
        /// Reconfigures a form that is already built: InitializeComponent is not called again, and
        /// G_Alert, btnClose visibility and any earlier label color keep their current values.
        /// </summary>
        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
        }

        // 출력메세지, 버튼 1개의 메시지 박스
        // 1번째 버튼 메세지에는 한글 입력 할수 있음. "Hanbit320 임시메세지" 와 같이...
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg, float FontSize)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            // Must follow FN_MsgBoxBtn, which writes the getmsg captions; in the reverse order,
            // Ok_Msg would be overwritten.
            this.FN_Custum_Msg(Ok_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg, float FontSize, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Ok_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Ok_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Ok_Msg);
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, string Ok_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.OK;
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Ok_Msg);
        }

        // 출력메세지, 버튼 2개의 메시지 박스
        // 1번째, 2번째 버튼 메세지에는 한글 입력 할수 있음. "Hanbit320 임시메세지" 와 같이...
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, float FontSize)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            // YesNo shows btnMsg01 and btnMsg02, but btnMsg_Click still reports DialogResult.OK,
            // not Yes, for the first button.
            G_Mbb = MsgBtn.YesNo;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, float FontSize, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNo;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNo;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNo;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, Color color)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNo;
            InitializeComponent();
            this.fontsize = 14f;
            // Unlike the other color overloads, the color is set before FN_MsgBoxBtn. It still
            // holds, because FN_MsgBoxBtn changes ForeColor only when G_Alert is true, and this
            // overload never sets it.
            this.lbMsg.ForeColor = color;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNo;
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        // 출력메세지, 버튼 3개의 메시지 박스
        // 1번째, 2번째, 3번째 버튼 메세지에는 한글 입력 할수 있음. "Hanbit320 임시메세지" 와 같이...
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, string Cancel_Msg, float FontSize)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNoCancel;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, string Cancel_Msg, float FontSize, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNoCancel;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        // _strYesMessage 즉 Yes 버튼의 문구 , _strNoMessage 즉 No 버튼에 넣을 문구. X 버튼 표시 boolen
        public F_BAS_MESSAGE(string _strTitle, string _strMessage, string _strYesMessage, string _strNoMessage, bool _bIsShowCloseButton,
            bool M_Alert)
        {
            G_Msg = _strMessage;
            G_MsgTitle = _strTitle;
            G_Mbb = MsgBtn.YesNo;
            G_Alert = M_Alert;

            InitializeComponent();
            // The designer creates btnClose hidden, and only this overload can show it; clicking
            // it ends the box with DialogResult.Abort.
            btnClose.Visible = _bIsShowCloseButton;


            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(_strYesMessage, _strNoMessage);
        }


        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, string Cancel_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNoCancel;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, string Cancel_Msg, bool M_Alert)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNoCancel;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, string Cancel_Msg)
        {
            G_Msg = M_Msg;
            G_MsgTitle = M_MsgTitle;
            G_Mbb = MsgBtn.YesNoCancel;
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
            this.FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }


        // 출력메세지 가 있는 메시지 박스
        // MsgBtn의 기본값은 OK 버튼만 나오는 메시지 박스
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, float FontSize)
        {
            G_MsgTitle = M_MsgTitle;
            G_Msg = M_Msg;
            // G_Mbb comes from the caller, and no FN_Custum_Msg follows, so the captions are only
            // the clsConfig.getmsg defaults set in FN_MsgBoxBtn.
            G_Mbb = M_Mbb;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, float FontSize, Color color)
        {
            G_MsgTitle = M_MsgTitle;
            G_Msg = M_Msg;
            G_Mbb = M_Mbb;
            InitializeComponent();
            lbMsg.ForeColor = color;
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, float FontSize, bool M_Alert)
        {
            G_MsgTitle = M_MsgTitle;
            G_Msg = M_Msg;
            G_Mbb = M_Mbb;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = FontSize;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb)
        {
            G_MsgTitle = M_MsgTitle;
            G_Msg = M_Msg;
            G_Mbb = M_Mbb;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, bool M_Alert)
        {
            G_MsgTitle = M_MsgTitle;
            G_Msg = M_Msg;
            G_Mbb = M_Mbb;
            G_Alert = M_Alert;
            InitializeComponent();
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb)
        {
            G_MsgTitle = M_MsgTitle;
            G_Msg = M_Msg;
            G_Mbb = M_Mbb;
            this.fontsize = 14f;
            this.FN_MsgBoxBtn();
        }

        #endregion
        /// <summary>
        /// Tick handler for timer1, attached in FN_MsgBoxBtn only when G_Alert is true. Each 600 ms
        /// tick flips lbMsg.Visible, so the message is hidden for 600 ms and shown for 600 ms, a
        /// 1.2 s blink cycle.
        /// </summary>
        private void FN_blinkMessage(object sender, EventArgs e)
        {
            if (G_Alert)
            {
                lbMsg.ForeColor = Color.Red;
                // Only the field changes here. The label keeps its current Font, which is rebuilt
                // from fontsize only in FN_MsgBoxBtn and FN_Custum_Msg.
                this.fontsize = 20f;
                if (lbMsg.Visible) lbMsg.Visible = false;
                else lbMsg.Visible = true;
            }
        }

        #region 이벤트(message box가 시작될때 한번)
        /// <summary>
        /// The message text reaches lbMsg here and in FN_MsgBoxBtn, which every constructor with a
        /// message and every F_BAS_MESSAGE_Init runs.
        /// </summary>
        private void F_BAS_MESSAGE_Load(object sender, EventArgs e)              // 클래스 구성때 불러온다...
        {
            // Runs once before the form is first shown and repeats the text FN_MsgBoxBtn already
            // set. After the parameterless constructor with no Init call, G_Msg is still null at
            // this point.
            lbMsg.Text = G_Msg;
        }
        #endregion
        #region 메시지박스 버튼 visible
        /// <summary>
        /// Applies the message text, alert mode, the label font and the button layout for G_Mbb. The font replaces
        /// the designer's Tahoma 14.25 with Arial at fontsize.
        /// </summary>
        private void FN_MsgBoxBtn()
        {
            // In alert mode the red color is set once here, and the Tick handler then keeps
            // applying it while it toggles visibility.
            if (G_Alert == true)
            {
                lbMsg.ForeColor = Color.Red;

                // The timer belongs to the designer's components container, so Dispose releases it
                // together with the form.
                timer1.Tick += new EventHandler(FN_blinkMessage);
                timer1.Interval = 600;
                timer1.Enabled = true;
            }
            lbMsg.Text = G_Msg;
            // Replaces the designer's Tahoma font on every call, so fontsize must already hold the
            // size the caller wants.
            lbMsg.Font = new Font("Arial", this.fontsize, FontStyle.Bold);
            switch (G_Mbb)
            {
                case MsgBtn.OK:
                    btnMsg01.Visible = true;
                    btnMsg02.Visible = false;
                    btnMsg03.Visible = false;
                    // With one button, btnMsg01 moves to x=298, the middle slot that btnMsg02
                    // takes in the three-button layout.
                    btnMsg01.Location = new System.Drawing.Point(298, 383);
                    // If clsConfig.getmsg throws, the caption falls back to the literal OK; this
                    // is the only case that guards the lookup.
                    try
                    {
                        btnMsg01.Text = clsConfig.getmsg("5110");
                    }
                    catch
                    {
                        btnMsg01.Text = "OK";
                    }
                    break;

                case MsgBtn.YesNo:
                    btnMsg01.Visible = true;
                    btnMsg02.Visible = true;
                    btnMsg03.Visible = false;
                    // The two 149-wide buttons cover 212 to 361 and 374 to 523. The first ends at
                    // 361, half of pnlCenter's 722 width, so the pair sits about the middle.
                    btnMsg01.Location = new System.Drawing.Point(212, 383);
                    btnMsg02.Location = new System.Drawing.Point(374, 383);

                    // These lookups are not inside try/catch, so an exception from
                    // clsConfig.getmsg leaves FN_MsgBoxBtn and the calling constructor or Init.
                    btnMsg01.Text = clsConfig.getmsg("5108");
                    btnMsg02.Text = clsConfig.getmsg("5109");

                    break;

                case MsgBtn.YesNoCancel:
                    btnMsg01.Visible = true;
                    btnMsg02.Visible = true;
                    btnMsg03.Visible = true;
                    // The slots 143, 298 and 454 leave gaps of 6 and 7 pixels between the 149-wide
                    // buttons (143+149=292, 298+149=447).
                    btnMsg01.Location = new System.Drawing.Point(143, 383);
                    btnMsg02.Location = new System.Drawing.Point(298, 383);
                    btnMsg03.Location = new System.Drawing.Point(454, 383);

                    btnMsg01.Text = clsConfig.getmsg("5108");
                    btnMsg02.Text = clsConfig.getmsg("5109");
                    btnMsg03.Text = clsConfig.getmsg("1100");
                    break;
                // Any other MsgBtn value leaves the visibility, position and caption of every
                // button as they were.
                default:
                    break;
            }
        }
        #endregion
        #region 메시지박스 custum 버튼명 변경
        // 사용자 선택 버튼 1개의 텍스트 설정
        private void FN_Custum_Msg(string Msg01)
        {
            // The unused second and third captions are passed as null; in the OK layout,
            // FN_Custum_Msg reads only Msg01.
            this.FN_Custum_Msg(Msg01, null, null);
        }

        // 사용자 선택 버튼 2개의 텍스트 설정
        private void FN_Custum_Msg(string Msg01, string Msg02)
        {
            this.FN_Custum_Msg(Msg01, Msg02, null);
        }

        // 사용자 선택 버튼 3개의 텍스트 설정
        private void FN_Custum_Msg(string Msg01, string Msg02, string Msg03)
        {
            // Builds the label font from fontsize again, so a size change made between
            // FN_MsgBoxBtn and this call still reaches the label.
            lbMsg.Font = new Font("Arial", this.fontsize, FontStyle.Bold);
            // Writes only the captions of the buttons G_Mbb shows; for YesNo, for example, Msg03
            // is ignored and btnMsg03 keeps its text.
            switch (G_Mbb)
            {
                case MsgBtn.OK:
                    btnMsg01.Text = Msg01;
                    break;

                case MsgBtn.YesNo:
                    btnMsg01.Text = Msg01;
                    btnMsg02.Text = Msg02;

                    break;

                case MsgBtn.YesNoCancel:
                    btnMsg01.Text = Msg01;
                    btnMsg02.Text = Msg02;
                    btnMsg03.Text = Msg03;

                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 타이틀 표시

        ///<summary>
        ///이 페이지에 표시할 추가 문구 추가
        ///</summary>
        private void picTitle_Paint(object sender, PaintEventArgs e)
        {
            PictureBox PB = (PictureBox)sender;
            Graphics g = e.Graphics;
            drawFormat.Alignment = StringAlignment.Near;
            // The title starts 16 px right and 15 px down inside picTitle, left-aligned by Near.
            // The layout rectangle is picTitle's full size shifted by that offset, so text past
            // the right or bottom edge is cut off by the control's bounds.
            g.DrawString(G_MsgTitle, font, new SolidBrush(Color.White), new RectangleF(16, 15, PB.Width, PB.Height), drawFormat);
        }
        #endregion
        #region 버튼 이벤트
        // 메시지 버튼 이벤트
        private void btnMsg_Click(object sender, EventArgs e)
        {
            // The buttons are told apart by their designer Name. If btnMsg01, btnMsg02 or btnMsg03
            // were renamed in the designer, their clicks would reach the default case and set no
            // result.
            Control c = (Control)sender;

            switch (c.Name)
            {
                case "btnMsg01":
                    // The first button reports OK in every layout, including YesNo, so callers
                    // test for OK rather than Yes.
                    this.DialogResult = DialogResult.OK;
                    break;

                case "btnMsg02":
                    this.DialogResult = DialogResult.No;
                    break;

                case "btnMsg03":
                    this.DialogResult = DialogResult.Cancel;
                    break;
                default:
                    break;
            }
        }
        //Enter 처리
        private void F_BAS_MESSAGE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so the form sees Enter and Escape before the
            // focused button does. Escape gives Cancel in every layout, including OK and YesNo,
            // where no third button is shown.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;

            // Enter gives OK. Escape gives Cancel, the same result as the third button.
            if (e.KeyCode == Keys.Return)
                this.DialogResult = DialogResult.OK;
            else if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
        }

        private void F_BAS_MESSAGE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return) MessageBox.Show(e.IsInputKey.ToString());
        }

        private void btnMsg_Enter(object sender, EventArgs e)
        {

        }
        #endregion
        #region File/Close 버튼 이벤트
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Abort differs from the results of the three message buttons, so callers can tell the
            // close button apart from them.
            this.DialogResult = DialogResult.Abort;
        }
        #endregion

        private void F_BAS_MESSAGE_Shown(object sender, EventArgs e)
        {
            // Set once the form has first been displayed; from then on the box stays above windows
            // that are not topmost.
            this.TopMost = true;
        }
    }
}
