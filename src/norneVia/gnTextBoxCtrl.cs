/*
 * A TextBox that shows its own colours while focused and can select all of its text on entry. On a
 * single-line box it turns Enter into Tab unless AllowProcessEnterKey is set. It can limit
 * keystrokes to digits, or to digits with a decimal separator, with an optional minus sign. When
 * ReadOnly is on it greys the background and keeps the editing colour for when ReadOnly turns off
 * again, using the same saved colour that OnGotFocus stores and OnLostFocus restores.
 * TextAsDecimal and TextAsInt read the text as numbers and return 0 when it does not parse.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace norneVia
{
    public class gnTextBoxCtrl : TextBox
    {
        public enum CharactersAllowed { AllChars, DigitsOnly, DigitsWithDot };

        private System.Drawing.Color _focusedBackColor = System.Drawing.Color.LemonChiffon;
        private System.Drawing.Color _focusedForeColor = System.Drawing.Color.Black;

        private System.Drawing.Color _backColor;
        private System.Drawing.Color _foreColor;    
        /// <summary>
        /// This holds the background to bring back when ReadOnly is turned off.
        /// </summary>
        private System.Drawing.Color _editBackColor;
        
        private CharactersAllowed _allowInputCharacters =           CharactersAllowed.AllChars;
        private bool _allowNegativeSign =                           true;
        private bool _allowProcessEnterKey =                        false;    
        private bool _autoSelectText =                              false;

        [System.ComponentModel.DefaultValue(typeof(Color), "Black"),
        System.ComponentModel.Description("Ustawia/zwraca kolor tekstu gdy kontrolka jest aktywna (posiada focus)"),
        System.ComponentModel.Category("sybeVo Extension")]
        public System.Drawing.Color FocusedForeColor
        {
            get
            {
                return _focusedForeColor;
            }

            set
            {
                _focusedForeColor = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(bool), "false"),
        System.ComponentModel.Description("Zaznacza cały tekst w kontrolce przy wejściu"),
        System.ComponentModel.Category("sybeVo Extension")]
        public bool AutoSelectText
        {
            get
            {
                return _autoSelectText;
            }
            set
            {
                _autoSelectText = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "LemonChiffon"),
        System.ComponentModel.Description("Ustawia/zwraca kolor tła tekstu gdy kontrolka jest aktywna (posiada focus)"),
        System.ComponentModel.Category("sybeVo Extension")]
        public System.Drawing.Color FocusedBackColor
        {
            get
            {
                return _focusedBackColor;
            }

            set
            {
                _focusedBackColor = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(CharactersAllowed), "AllChars"),
        System.ComponentModel.Description("Ustawia format dozwolonych wprowadzanych znaków"),
        System.ComponentModel.Category("sybeVo Extension")]
        public CharactersAllowed AllowInputCharacters
        {
            get
            {
                return _allowInputCharacters;
            }

            set
            {
                _allowInputCharacters = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(bool), "true"),
        System.ComponentModel.Description("Ustawia parametr określający, czy można wprowadzić znak '-'"),
        System.ComponentModel.Category("sybeVo Extension")]
        public bool AllowNegativeSign
        {
            get
            {
                return _allowNegativeSign;
            }
            set
            {
                _allowNegativeSign = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(bool), "false"),
        System.ComponentModel.Description("Ustawia parametr określający, czy pozwolić aplikacji dalej przetwarzać kalwisz Enter"),
        System.ComponentModel.Category("sybeVo Extension")]
        public bool AllowProcessEnterKey
        {
            get
            {
                return _allowProcessEnterKey;
            }
            set
            {
                _allowProcessEnterKey = value;
            }
        }

        public decimal TextAsDecimal()
        {
            decimal _dec = 0;
            // Commas become dots, and ordinary and non-breaking spaces are removed, before the
            // text is parsed with NumberStyles.Any in the invariant culture. For example, "1
            // 234,50" becomes "1234.50", which gives 1234.50.
            string _s = this.Text.Replace(",", ".").Replace(" ", string.Empty).Replace("\u00A0", string.Empty).Trim();
            // When parsing fails, TryParse sets _dec to 0, and that is what the method returns.
            decimal.TryParse(_s, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out _dec);
            return _dec;
        }

        public int TextAsInt()
        {
            int _i = 0;
            // No clean-up is done here and the current culture applies, so text such as "12.5"
            // that int.TryParse rejects gives 0.
            int.TryParse(this.Text, out _i);
            return _i;
        }


        /// <summary>
        /// A multiline box keeps Enter for new lines. On a single-line box, Enter reaches the base
        /// only when AllowProcessEnterKey is true; otherwise a Tab is queued and the Enter is
        /// swallowed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys k)
        {
            if ((m.Msg == 0x100) && (k == Keys.Enter))
            {
                if (this.Multiline) return base.ProcessCmdKey(ref m, k);
                else
                {
                    if (_allowProcessEnterKey) return base.ProcessCmdKey(ref m, k);
                    else
                    {
                        SendKeys.Send("\t");                                     //emit
                        return true;
                    }
                }
            }
            else return base.ProcessCmdKey(ref m, k);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            this._backColor = this.BackColor;
            this._foreColor = this.ForeColor;
            
            this.BackColor = _focusedBackColor;
            this.ForeColor = _focusedForeColor;

            // The text is selected before base.OnGotFocus runs, so the selection is already in
            // place when GotFocus handlers are called.
            if (_autoSelectText) this.SelectAll();
            
            base.OnGotFocus(e);
        }


        protected override void OnLostFocus(EventArgs e) 
        {
            this.BackColor = _backColor;
            this.ForeColor = _foreColor;
            base.OnLostFocus(e);
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            if (this.ReadOnly)
            {
                // The colour for editing is kept for when ReadOnly is turned off again. The saved
                // colour is also overwritten so that losing focus restores the read-only grey
                // instead of the pre-focus colour.
                this._editBackColor = this.Focused ? this._backColor : this.BackColor;
                this._backColor = SystemColors.Control;
                this.BackColor = SystemColors.Control;
            }
            else
            {
                // The saved colour becomes the editing colour, so the next OnLostFocus restores
                // it. While the control is focused, the focused colour stays until focus leaves.
                this._backColor = this._editBackColor;
                if (!this.Focused) this.BackColor = this._editBackColor;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The separator and the sign come from the current culture. Convert.ToChar expects
            // each of these strings to be exactly one character long.
            NumberFormatInfo fi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            Char _ds = Convert.ToChar(fi.NumberDecimalSeparator);
            Char _ng = Convert.ToChar(fi.NegativeSign);
            

            // Handled is cleared first, so any branch that does not set it lets the key through.
            e.Handled = false;
            // In AllChars mode only the minus key is checked; it is blocked when AllowNegativeSign
            // is false, and every other key passes.
            if (_allowInputCharacters == CharactersAllowed.AllChars) 
            {
                if (e.KeyChar == _ng)
                {
                    if (_allowNegativeSign) return;
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                { }
            }
            else
            {
                if (_allowInputCharacters == CharactersAllowed.DigitsOnly)
                {
                    // Digits, control keys such as Backspace, and a minus sign when it is allowed
                    // get past this first test.
                    if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || (_allowNegativeSign && (e.KeyChar == _ng)))
                    {
                        // A minus passes only into an empty box or when all of the text is
                        // selected and will be replaced. For example, with "12" in the box and the
                        // caret at the start, a minus is blocked; with "12" all selected, the
                        // minus replaces it.
                        if (_allowNegativeSign && (e.KeyChar == _ng) && ((this.Text.IndexOf(_ng) != -1) || (this.Text.Length != 0)))
                        {
                            if (this.SelectionLength == this.Text.Length) return;
                            else
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                        else
                        { }
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if (_allowInputCharacters == CharactersAllowed.DigitsWithDot)
                    {
                        // A minus passes only when AllowNegativeSign is true, and then only the
                        // leading-position check applies.
                        if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || (_allowNegativeSign && (e.KeyChar == _ng)) || (e.KeyChar == _ds))
                        {
                            // A minus follows the same rule as in DigitsOnly, but Handled is set
                            // without returning; the separator check below does nothing for a
                            // minus.
                            if (_allowNegativeSign && (e.KeyChar == _ng))
                            {
                                if ((this.Text.IndexOf(_ng) != -1) || (this.Text.Length != 0))
                                {
                                    if (this.SelectionLength != this.Text.Length)
                                    {
                                        e.Handled = true;
                                    }
                                }
                                else
                                { }
                            }
                            else
                            { }
                            if (e.KeyChar == _ds)
                            {
                                // A second separator is blocked unless the whole text is selected
                                // and is about to be replaced.
                                if ((this.Text.IndexOf(_ds) != -1) && (this.SelectionLength != this.TextLength))
                                {
                                    e.Handled = true;
                                    return;
                                }
                                else
                                {
                                    // With all of the text selected, the box is cleared first. An
                                    // empty box also counts, because both lengths are 0.
                                    if (this.SelectionLength == this.TextLength) this.Text = string.Empty;
                                    else
                                    { }
                                    if (this.TextLength == 0)
                                    {
                                        // A separator typed into an empty box writes "0" followed
                                        // by the separator and puts the caret at the end. The key
                                        // itself is consumed so the separator does not appear
                                        // twice; with "," as the separator, the box then holds
                                        // "0,".
                                        this.Text = "0" + _ds.ToString();
                                        this.SelectionStart = this.Text.Length;
                                        this.SelectionLength = 0;
                                        e.Handled = true;
                                        return;

                                    }
                                    else
                                    { }
                                }
                            }
                            else
                            { }
                        }
                        else
                        {
                            // Any key outside the allowed set is blocked.
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        // Any other value of AllowInputCharacters blocks every key.
                        e.Handled = true;
                        return;
                    }
                }
            }
        }
    }
}
