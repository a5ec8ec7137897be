using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENMETOR.Util;
using ZENMETOR.Util.BASE;
using static Enterprise.Tests.ZENMETORUtil.StoreDb;

namespace Enterprise.Tests.ZENMETORUtil
{
    [Collection("ZENMETOR.Util")]
    public class UtilTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so Reset rewrites POS.ini with LANG=ENG and
        /// POPs.dat before each one. A test that changes LANG therefore leaves no trace on the
        /// next.
        /// </summary>
        public UtilTests(StoreDb db)
        {
            db.Reset();
        }

        [Fact]
        public void MessageBox_ReturnsItsButtonsAndKeys_WithCaptionsFromTheCodeTables()
        {
            using (var box = new F_BAS_MESSAGE("Order", "Save the order?", MsgBtn.YesNoCancel))
            {
                var buttons = new[] { "btnMsg01", "btnMsg02", "btnMsg03" }.Select(n => Field<Control>(box, n)).ToArray();
                Assert.Equal(new[] { "Yes", "No", "Cancel" }, buttons.Select(b => b.Text));
                // This Select is lazy: each click happens only when ToArray runs in the next
                // assertion, and each DialogResult is read right after its own click. The Yes
                // button is expected to give OK, not Yes.
                var results = buttons.Select(b => { Raise(b, "OnClick", EventArgs.Empty); return box.DialogResult; });
                Assert.Equal(new[] { DialogResult.OK, DialogResult.No, DialogResult.Cancel }, results.ToArray());

                // Shown, so that POSForm's key handling finds a focused control first.
                box.Show();
                Application.DoEvents();
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(DialogResult.OK, box.DialogResult);
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.Equal(DialogResult.Cancel, box.DialogResult);
            }
            // Built without a MsgBtn argument, the box is expected to show a single OK button.
            using (var done = new F_BAS_MESSAGE("Done", "Saved"))
                Assert.Equal("OK", Field<Control>(done, "btnMsg01").Text);
        }

        [Fact]
        public void Messages_FollowTheIniLanguage_FallingBackToEnglish()
        {
            clsUtil.writeini("LOCALE", "LANG", "KOR");
            // For KOR the Korean caption is expected. JAP is expected to fall back to the English
            // "OK", and an unknown id gives an empty string rather than an exception.
            Assert.Equal("확인", clsConfig.getmsg("5110"));
            clsUtil.writeini("LOCALE", "LANG", "JAP");
            Assert.Equal("OK", clsConfig.getmsg("5110"));
            Assert.Equal("", clsConfig.getmsg("no such id"));
        }

        [Fact]
        public void Keypad_RoutesEveryKeyToItsClickEvent()
        {
            using (var pad = new U_BAS_NUMLOCK())
            {
                var keys = new List<string>();
                pad.ClickEvent += (s, e) => keys.Add(((Control)s).Text);
                // Every child of the pad gets its OnClick, so the list holds each key's caption
                // once. Under the ordinal sort, "0" and "00" come before the other digits, and the
                // capitalised words come after them.
                foreach (Control key in pad.Controls) Raise(key, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "0", "00", "1", "2", "3", "4", "5", "6", "7", "8", "9", "Cancel", "Clear", "Close", "Finish", "OK" },
                    keys.OrderBy(k => k, StringComparer.Ordinal));

                pad.FN_Enabled(false);
                // The enabled names are sorted so that the assertion does not depend on the order
                // of pad.Controls.
                Assert.Equal(new[] { "btnCancel", "btnClose" }, pad.Controls.Cast<Control>().Where(c => c.Enabled).Select(c => c.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void MenuButton_GivesTheImagesRoomToItsText_AndTogglesOnAClick()
        {
            using (var form = new Form())
            {
                var button = new POSKButton2 { Text0_Text = "Coffee", Text1_Text = "3.50", UseChecked = true };
                form.Controls.Add(button);
                button.UseImage = false;   // in the form's set-up, before it is shown
                Control view = button.Controls.Find("pnlView", true)[0], text = button.Controls.Find("pnlText", true)[0];
                Control price = text.Controls.Find("lblText1", false)[0];
                // text.Bounds is relative to view, so filling view means location 0,0 with view's
                // size.
                Assert.Equal(new Rectangle(Point.Empty, view.Size), text.Bounds);
                Assert.Equal(text.Height - 10, price.Bottom);

                var events = new List<string>();
                button.CheckedChanged += (s, d) => events.Add("Checked " + d);
                button.Click += (s, d) => events.Add("Click");
                // The mouse-up goes to the inner price label, not to the button. It is expected to
                // reach the button, first toggling Checked (UseChecked is set) and then raising
                // Click, in that order.
                Raise(price, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(new[] { "Checked True", "Click" }, events);
            }
        }

        [Fact]
        public void PosForm_TranslatesTaggedCaptions_AndMovesOnWithEnter()
        {
            // Tags hold message ids. The form's 1100 and the label's 5110 are expected to become
            // Cancel and OK, and a combo tag of ids joined by | becomes its items. A control
            // without a tag keeps its text.
            using (var form = new POSForm { Tag = "1100" })
            {
                var label = new Label { Tag = "5110", Text = "x" };
                var untagged = new POSLabel { Text = "kept" };
                var answers = new POSComboBox { Tag = "5108|5109", TabIndex = 3 };
                // Group CP is the one the grid test reads from BAS_D; code 102 is expected to map
                // to AMEX.
                var cards = new POSComboBox { CODE = "CP", TabIndex = 4 };
                var first = new POSTextBox { TabIndex = 1 };
                var second = new POSTextBox { TabIndex = 2 };
                form.Controls.AddRange(new Control[] { label, untagged, answers, cards, first, second });
                // The form is shown and its messages pumped before any assertion, so whatever it
                // does on showing has already run.
                form.Show();
                Application.DoEvents();

                Assert.Equal(new[] { "Cancel", "OK", "kept" }, new[] { form.Text, label.Text, untagged.Text });
                Assert.Equal(new object[] { "Yes", "No" }, answers.Items.Cast<object>());
                Assert.Equal("AMEX", cards.getdesc("102"));

                // From the first text box, Return is expected to move focus to the control with
                // the next TabIndex (second, at 2), not to a combo box.
                form.ActiveControl = first;
                Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Same(second, form.ActiveControl);
            }
        }

        [Fact]
        public void Grid_FillsFromAQuery_AndFormatsItsMoneyColumns()
        {
            var ds = new DataSet();
            Assert.Equal(0, clsDBProcess.DBSelect("SELECT BASD_CODE AS CODE, BASD_NAME AS NAME, 1234.5 AS 가격 FROM BAS_D WHERE BASH_CODE = 'CP' ORDER BY BASD_CODE", ds));
            using (var grid = new POSGrid())
            {
                grid.FillGrid(ds);
                int price = grid.Cols.IndexOf("가격");
                // Row 0 holds no data here: VISA, the first code by BASD_CODE, is read from row 1,
                // and 8 rows count that row too.
                Assert.Equal(8, grid.Rows.Count);
                Assert.Equal("VISA", grid[1, grid.Cols.IndexOf("NAME")]);
                Assert.Equal("#,##0.00", grid.Cols[price].Format);
                Assert.Equal(typeof(double), grid.Cols[price].DataType);
                Assert.Equal(1234.5, Convert.ToDouble(grid[1, price]));
            }
        }

        [Fact]
        public void RowStates_MergeEachEditWithTheRowsState()
        {
            using (var grid = new POSGrid())
            {
                // Each row's edit state is kept in its column 0 cell; Gs_Flex_Set writes it and
                // Gf_Get_FlexEnum reads it back.
                grid.Cols.Count = 2;
                grid.Rows.Count = 3;
                CFlex.Gs_Flex_Set(grid, 1, 0, CFlex.E_FLAG.INSERT);
                // INSERT then DELETE on the same row is expected to give NOUSE, and a later UPDATE
                // turns that row back into INSERT.
                CFlex.Gs_Flex_Set(grid, 1, 0, CFlex.E_FLAG.DELETE);
                Assert.Equal(CFlex.E_FLAG.NOUSE, CFlex.Gf_Get_FlexEnum(grid[1, 0]));
                CFlex.Gs_Flex_Set(grid, 1, 0, CFlex.E_FLAG.UPDATE);
                Assert.Equal(CFlex.E_FLAG.INSERT, CFlex.Gf_Get_FlexEnum(grid[1, 0]));

                var states = new List<CFlex.E_FLAG>();
                foreach (var edit in new[] { CFlex.E_FLAG.LOADED, CFlex.E_FLAG.UPDATE, CFlex.E_FLAG.DELETE, CFlex.E_FLAG.INSERT })
                {
                    CFlex.Gs_Flex_Set(grid, 2, 0, edit);
                    states.Add(CFlex.Gf_Get_FlexEnum(grid[2, 0]));
                }
                // Row 2 goes through LOADED, UPDATE, DELETE and INSERT in turn. An INSERT over the
                // deleted row is expected to read back as UPDATE, unlike row 1's INSERT after
                // NOUSE.
                Assert.Equal(new[] { CFlex.E_FLAG.LOADED, CFlex.E_FLAG.UPDATE, CFlex.E_FLAG.DELETE, CFlex.E_FLAG.UPDATE }, states.ToArray());
            }
        }
    }
}
