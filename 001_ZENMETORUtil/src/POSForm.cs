/*
 * A base Windows Forms form that localizes control captions, styles grids and drives Enter-key
 * navigation. On Load it walks the whole control tree and sets texts, combo items, grid column
 * captions and tab titles from message keys looked up through clsConfig.getmsg. On Shown it
 * applies a visual style and search setting to every POSGrid. KeyPreview lets Form_KeyDown see
 * keys first. Enter either calls the ExecHelp or POPEditing hooks, which derived forms override,
 * or moves focus to the next tab stop.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Runtime.InteropServices;
using RENRAVEL.CustomControl;
using C1.Win.C1FlexGrid;
using Models;

namespace ZENMETOR.Util
{
    public class POSForm : Form
    {
        private bool m_bApplyNTEP = false;

        private System.ComponentModel.IContainer components = null;

        public POSForm() : base()
        {
            // Double buffering with all painting done in WM_PAINT reduces flicker; UpdateStyles
            // then applies these styles to the window.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so styling and event wiring run before the flag
        /// is stored.
        /// </summary>
        public POSForm(bool _bApplyNTEP)
            : this()
        {
            m_bApplyNTEP = _bApplyNTEP;
        }

        /// <summary>
        /// Shown fires after Load, so grids are styled after their captions and auto-sizing are
        /// already set.
        /// </summary>
        private void POSForm_Shown(object sender, EventArgs e)
        {
            InitFormGrids(this);
        }

        /// <summary>
        /// Searches depth-first, but stops at a POSGrid and does not look inside it.
        /// </summary>
        private static void InitFormGrids(Control parent)
        {
            if (parent != null)
            {
                foreach (Control ctl in parent.Controls)
                {
                    if (ctl is POSGrid)
                    {
                        POSGrid grd = ctl as POSGrid;
                        grd.VisualStyle = VisualStyle.Office2007Silver;
                        grd.BRightSearch = true;
                    }
                    else if (ctl.HasChildren)
                    {
                        InitFormGrids(ctl);
                    }
                }
            }
        }

        /// <summary>
        /// This runs before the focused control sees the key, because KeyPreview is set. Exact type
        /// checks are used, so a subclass of POSTextBox or POSGrid takes only the generic Enter
        /// path below.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            Control ctl = GetFocusControl();
            if (ctl == null) return;

            if (ctl.GetType() == typeof(POSTextBox))
            {
                // Multiline boxes keep Enter for new lines, so neither help nor focus movement
                // happens.
                if (((POSTextBox)ctl).Multiline == true) return;
                // Enter or F1 in a box with a non-empty BASDCODE opens help; e.Handled stops the
                // key from also moving focus.
                if (((POSTextBox)ctl).BASDCODE != "" && (e.KeyCode == Keys.Return || e.KeyCode == Keys.F1))
                {
                    POSTextBox txt = (POSTextBox)ctl;
                    ExecHelp(ref txt, txt.BASDCODE, e);
                    e.Handled = true;
                    return;
                }
            }
            else if (ctl.GetType() == typeof(RichTextBox))
            {
                if (((RichTextBox)ctl).Multiline == true) return;
            }
            else if (ctl.GetType() == typeof(POSGrid))
            {
                POSGrid grd = (POSGrid)ctl;
                // A grid with no Enter action of its own hands Enter to the POPEditing hook
                // instead of moving to the next cell.
                if (grd.KeyActionEnter == KeyActionEnum.None)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        POPEditing(grd);
                        e.Handled = true;
                        return;
                    }

                }
            }

            if (e.KeyCode == Keys.Return)
            {
                // Arguments are forward, tab stops only, nested containers included, and wrap from
                // last to first.
                this.SelectNextControl(ctl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty hooks; derived forms override them to show help or start grid editing. The text
        /// box is passed by ref.
        /// </summary>
        public virtual void ExecHelp(ref POSTextBox ctl, string code, KeyEventArgs e)
        {
        }
        public virtual void POPEditing(POSGrid grd)
        {
        }

        /// <summary>
        /// Localizes every control, then the window title, which is taken from the form's Tag used
        /// as a message key.
        /// </summary>
        private void POSForm_Load(object sender, EventArgs e)
        {
            GetAllControls();

            if (this.Tag != null)
            {
                this.Text = clsConfig.getmsg(this.Tag.ToString());
            }
        }

        /// <summary>
        /// Controls that implement ILanguageChangable use their LanguageID and never their Tag. For
        /// the others, text changes only when the lookup gives a non-empty string, so designer text
        /// remains as a fallback. Lookup exceptions are swallowed.
        /// </summary>
        private void GetControls(System.Windows.Forms.Control ctl)
        {
            if (ctl is ILanguageChangable)
            {
                ILanguageChangable l = ctl as ILanguageChangable;
                if (!string.IsNullOrEmpty(l.LanguageID))
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(clsConfig.getmsg(l.LanguageID)))
                            ctl.Text = clsConfig.getmsg(l.LanguageID);
                    }
                    catch { }
                }
            }
            else if (ctl.GetType() == typeof(System.Windows.Forms.Label) ||
                ctl.GetType() == typeof(POSCheckBox) ||
                ctl.GetType() == typeof(System.Windows.Forms.CheckBox) ||
                ctl.GetType() == typeof(System.Windows.Forms.Button) ||
                ctl.GetType() == typeof(POSButton) ||
                ctl.GetType() == typeof(POSCHKButton) ||
                ctl.GetType() == typeof(System.Windows.Forms.RadioButton) ||
                ctl.GetType() == typeof(POSRadioButton) ||
                ctl.GetType() == typeof(System.Windows.Forms.GroupBox) ||
                ctl.GetType() == typeof(POSc1Button) ||
                ctl.GetType() == typeof(POSLabel) ||
                ctl.GetType() == typeof(C1.Win.C1Input.C1Button) ||
                ctl.GetType() == typeof(System.Windows.Forms.ToolStripDropDownButton))
            {
                if (ctl.Tag != null)
                {
                    if (ctl.Tag.ToString() != "")
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(clsConfig.getmsg(ctl.Tag.ToString())))
                                ctl.Text = clsConfig.getmsg(ctl.Tag.ToString());
                        }
                        catch { }
                    }
                }
            }
            else if (ctl.GetType() == typeof(POSComboBox))
            {
                if (ctl.Tag != null)
                {
                    if (ctl.Tag.ToString() != "")
                    {
                        try
                        {
                            // For example, a Tag of "a|b" adds two items, getmsg("a") and
                            // getmsg("b"). A missing or empty Tag calls init() instead.
                            string[] captions = ctl.Tag.ToString().Split(new char[] { '|' });
                            for (int i = 0; i < captions.Length; i++)
                            {
                                ((POSComboBox)ctl).Items.Add(clsConfig.getmsg(captions[i]));
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        ((POSComboBox)ctl).init();
                    }
                }
                else
                {
                    ((POSComboBox)ctl).init();
                }
            }
            else if (ctl.GetType() == typeof(POSGrid))
            {
                try
                {
                    // Key i becomes the caption of column i. A null Tag or more keys than columns
                    // throws into the empty catch. Captions already set stay as they are.
                    string[] captions = ctl.Tag.ToString().Split(new char[] { '|' });
                    for (int i = 0; i < captions.Length; i++)
                    {
                        ((POSGrid)ctl).Cols[i].Caption = clsConfig.getmsg(captions[i]);
                    }

                }
                catch { }

                // Runs after the captions are set, so column widths fit the localized text.
                if (((POSGrid)ctl).UseAutoSizeCol)
                {
                    ((POSGrid)ctl).AutoSizeCols();
                }

                ((POSGrid)ctl).InitSubTotalStyle(false);
            }
            else if (ctl.GetType() == typeof(C1FlexGrid))
            {
                try
                {
                    string[] captions = ctl.Tag.ToString().Split(new char[] { '|' });
                    for (int i = 0; i < captions.Length; i++)
                    {
                        ((C1FlexGrid)ctl).Cols[i].Caption = clsConfig.getmsg(captions[i]);
                    }
                }
                catch { }
            }
            else if (ctl.GetType() == typeof(TabControl))
            {
                try
                {
                    // Key i becomes the title of page i, the same way as for the grid columns
                    // above.
                    string[] captions = ctl.Tag.ToString().Split(new char[] { '|' });
                    for (int i = 0; i < captions.Length; i++)
                    {
                        ((TabControl)ctl).TabPages[i].Text = clsConfig.getmsg(captions[i]);
                    }

                }
                catch { }
            }

            // Recursion covers every control, including grids and tab controls, so controls on tab
            // pages and in panels are localized too.
            foreach (Control subctl in ctl.Controls)
                GetControls(subctl);
        }

        /// <summary>
        /// Starts from the form's direct children; GetControls reaches the rest.
        /// </summary>
        private void GetAllControls()
        {
            foreach (System.Windows.Forms.Control ctl in this.Controls)
            {
                GetControls(ctl);
            }
        }

        /// <summary>
        /// Follows the active controls down through nested containers; null when no control of
        /// this form has focus. It needs no user32 call, so it works under Mono too.
        /// </summary>
        protected Control GetFocusControl()
        {
            Control ctlFocus = this.ActiveControl;
            while (ctlFocus is ContainerControl && ((ContainerControl)ctlFocus).ActiveControl != null)
                ctlFocus = ((ContainerControl)ctlFocus).ActiveControl;
            return ctlFocus;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                return base.CreateParams;
            }
        }

        /// <summary>
        /// Disposes designer-held components only when called from Dispose(), not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is needed for Form_KeyDown. AutoScaleMode None keeps designer pixel sizes
        /// without DPI scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // POSForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(250, 296);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "POSForm";
            this.Load += new System.EventHandler(this.POSForm_Load);
            this.Shown += new System.EventHandler(this.POSForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
