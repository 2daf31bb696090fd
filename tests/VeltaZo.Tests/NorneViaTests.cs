/*
 * Exercises the norneVia controls through small subclasses that expose their protected key-press,
 * measure and drop-down handlers, so each test can feed events directly and check the result. The
 * text box tests cover which characters are rejected in each input mode, the read-only colour swap
 * and number parsing. The combo box tests cover forced casing and the width of a multi-column
 * drop-down. The grid tests build real DataGridView instances with the progress and check box
 * columns, then inspect tool tips, formatted values and painted pixels.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using norneVia;
using NUnit.Framework;

namespace VeltaZo.Tests
{
    public class NorneViaTests
    {
        /// <summary>
        /// Subclass that exists only to reach the protected key handler of the control under test.
        /// </summary>
        class TextBox : gnTextBoxCtrl
        {
            /// <summary>Naciśnięcie znaku; true, gdy kontrolka go odrzuciła.</summary>
            public bool Press(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        class ComboBox : gnComboBoxCtrlEx
        {
            /// <summary>
            /// Returns KeyChar instead of Handled because the casing test expects the control to
            /// rewrite the character in place, not reject it.
            /// </summary>
            public char Press(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.KeyChar;
            }

            /// <summary>
            /// These call the protected handlers a real list would raise; the width test measures
            /// every item before dropping down, in that order.
            /// </summary>
            public void Measure(Graphics g, int index) { OnMeasureItem(new MeasureItemEventArgs(g, index)); }

            public void Drop() { OnDropDown(EventArgs.Empty); }
        }

        [SetUp]
        public void Culture()
        {
            // The Polish culture makes the comma the decimal separator, which the separator tests
            // and the parse of "1 234,5" rely on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        [Test]
        public void DigitsOnlyTakesDigitsAndALeadingMinus()
        {
            TextBox tb = new TextBox { AllowInputCharacters = gnTextBoxCtrl.CharactersAllowed.DigitsOnly };
            Assert.IsTrue(tb.Press('a'));
            Assert.IsFalse(tb.Press('7'));
            Assert.IsFalse(tb.Press('\b'));
            Assert.IsFalse(tb.Press('-'));
            // With the caret after "12" the minus would not be leading, so the same key that
            // passed on empty text is now rejected.
            tb.Text = "12";
            tb.SelectionStart = 2;
            Assert.IsTrue(tb.Press('-'));
            tb.Text = "";
            // With AllowNegativeSign off, the minus is rejected even on empty text.
            tb.AllowNegativeSign = false;
            Assert.IsTrue(tb.Press('-'));
        }

        [Test]
        public void DigitsWithDotTakesOneSeparatorAndStartsWithZero()
        {
            TextBox tb = new TextBox { AllowInputCharacters = gnTextBoxCtrl.CharactersAllowed.DigitsWithDot };
            // A comma typed into empty text is handled by the control itself: Handled is true, yet
            // the text becomes "0,". Here true does not mean the key was ignored.
            Assert.IsTrue(tb.Press(','));
            Assert.AreEqual("0,", tb.Text);
            tb.Text = "1,5";
            tb.SelectionStart = 3;
            // A second comma after "1,5" is rejected, and so is a letter.
            Assert.IsTrue(tb.Press(','));
            Assert.IsTrue(tb.Press('x'));
            tb.Text = "";
            tb.AllowNegativeSign = false;
            Assert.IsTrue(tb.Press('-'));
        }

        [Test]
        public void AllCharsRejectsOnlyAForbiddenMinus()
        {
            // In the default mode every character passes except a minus that AllowNegativeSign
            // forbids.
            TextBox tb = new TextBox { AllowNegativeSign = false };
            Assert.IsTrue(tb.Press('-'));
            Assert.IsFalse(tb.Press('x'));
        }

        [Test]
        public void ReadOnlyOffGivesTheColourBack()
        {
            TextBox tb = new TextBox { BackColor = Color.Azure };
            // Read-only forces SystemColors.Control, and leaving read-only must restore Azure, so
            // the control has to keep the earlier colour.
            tb.ReadOnly = true;
            Assert.AreEqual(SystemColors.Control, tb.BackColor);
            tb.ReadOnly = false;
            Assert.AreEqual(Color.Azure, tb.BackColor);
        }

        [Test]
        public void TextIsReadAsNumbers()
        {
            TextBox tb = new TextBox { Text = "1 234,5" };
            // The comma reads as the decimal point, giving 1234.5; the unparseable "12a" gives
            // zero from both readers.
            Assert.AreEqual(1234.5m, tb.TextAsDecimal());
            tb.Text = "12a";
            Assert.AreEqual(0, tb.TextAsInt());
            Assert.AreEqual(0m, tb.TextAsDecimal());
        }

        [Test]
        public void ComboBoxForcesTheCasing()
        {
            ComboBox cb = new ComboBox { CharacterCasing = gnComboBoxCtrl.CharactersCasing.Upper };
            // Upper casing maps the Polish ą to Ą, so the conversion is not limited to ASCII.
            Assert.AreEqual('Ą', cb.Press('ą'));
            cb.CharacterCasing = gnComboBoxCtrl.CharactersCasing.Lower;
            Assert.AreEqual('q', cb.Press('Q'));
        }

        [Test]
        public void DropDownIsAsWideAsItsColumns()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Nazwa");
            dt.Columns.Add("WK", typeof(int));
            dt.Rows.Add("Krótka", 1);
            dt.Rows.Add("Znacznie dłuższa nazwa", 12345);
            using (Form f = new Form())
            {
                ComboBox cb = new ComboBox();
                f.Controls.Add(cb);
                cb.DisplayMember = "Nazwa";
                cb.ValueMember = "WK";
                // Listing both columns makes the drop-down width the sum of their widest entries,
                // not just the width of the display text.
                cb.DisplayMemberColList = new[] { "Nazwa", "WK" };
                cb.DataSource = dt;
                // Showing the form gives the combo box a handle before CreateGraphics is called.
                f.Show();
                using (Graphics g = cb.CreateGraphics())
                using (Font bold = new Font(cb.Font, FontStyle.Bold))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                        cb.Measure(g, i);
                    cb.Drop();
                    // kolumna DisplayMember mierzona pogrubioną czcionką; każda kolumna + 5, potem pasek przewijania
                    int expected = (int)g.MeasureString("Znacznie dłuższa nazwa", bold).Width + 5
                        + (int)g.MeasureString("12345", cb.Font).Width + 5 + SystemInformation.VerticalScrollBarWidth;
                    Assert.AreEqual(expected, cb.DropDownWidth);
                }
            }
        }

        [Test]
        public void ProgressCellShowsItsTooltipAfterPainting()
        {
            using (Form f = new Form())
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                gnDataGridViewProgressColumn col = new gnDataGridViewProgressColumn { MaxValue = 200 };
                grid.Columns.Add(col);
                f.Controls.Add(grid);
                grid.Rows.Add(new object[] { 50 });
                f.Show();
                // Refresh and DoEvents let the cell paint first; the tool tip is checked only
                // after that.
                grid.Refresh();
                Application.DoEvents();
                DataGridViewCell cell = grid[0, 0];
                // The value 50 against a MaxValue of 200 gives 25%, the default tool tip style.
                Assert.AreEqual("25%", cell.ToolTipText);
                Assert.AreEqual(new Size(1, 1), ((Image)cell.FormattedValue).Size);

                // Switching to XofYValue and repainting turns the text into the raw value over
                // MaxValue.
                col.ToolTipStyle = gnDataGridViewProgressColumn.ToolTipStyleValue.XofYValue;
                grid.Refresh();
                Application.DoEvents();
                Assert.AreEqual("50 / 200", cell.ToolTipText);
            }
        }

        [Test]
        public void ProgressCellPaintsADecimalAndLabelsThePercentage()
        {
            // Hidden headers and 100-pixel columns place the second cell exactly 100 pixels right
            // of the first, which the pixel comparison depends on.
            DataGridView grid = new DataGridView { Size = new Size(200, 40), AllowUserToAddRows = false, RowHeadersVisible = false, ColumnHeadersVisible = false };
            grid.Columns.Add(new gnDataGridViewProgressColumn { MaxValue = 50, Width = 100 });
            grid.Columns.Add(new gnDataGridViewProgressColumn { Width = 100 });
            // A decimal in the first cell and an int in the second check that both types paint
            // alike.
            grid.Rows.Add(new object[] { 10m, 20 });
            Bitmap shot = new Bitmap(200, 40);
            Form message = Ui.Answer(() => grid.DrawToBitmap(shot, new Rectangle(0, 0, 200, 40)), m => m.Close());
            Assert.IsNull(message);
            // 10 z 50 i 20 ze 100 to te same 20%: ten sam pasek i ten sam napis w obu komórkach
            Rectangle bar = grid.GetCellDisplayRectangle(0, 0, false);
            // Shrinking the rectangle by 3 pixels on each side keeps the comparison off the cell
            // borders.
            bar.Inflate(-3, -3);
            for (int x = bar.Left; x < bar.Right; x++)
                for (int y = bar.Top; y < bar.Bottom; y++)
                    Assert.AreEqual(shot.GetPixel(x, y), shot.GetPixel(x + 100, y), "x {0}, y {1}", x, y);
        }

        [Test]
        public void CheckBoxCellShowsTheImageOfItsValue()
        {
            // Three distinct bitmaps let AreSame tell which image each value selected.
            Bitmap on = new Bitmap(2, 2), off = new Bitmap(2, 2), none = new Bitmap(2, 2);
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new gnDataGridViewCheckBoxColumn { CheckedImage = on, UncheckedImage = off, NullValueImage = none });
            grid.Rows.Add(new object[] { true });
            // An int 0 maps to the unchecked image and DBNull to the null image, so the column is
            // not limited to boolean values.
            grid.Rows.Add(new object[] { 0 });
            grid.Rows.Add(new object[] { DBNull.Value });
            Assert.AreSame(on, grid[0, 0].FormattedValue);
            Assert.AreSame(off, grid[0, 1].FormattedValue);
            Assert.AreSame(none, grid[0, 2].FormattedValue);
        }
    }
}
