/*
 * A ComboBox that shows its own back and fore colours while it has focus and can force typed
 * characters to upper or lower case. When the list is closed, it turns Enter into a Tab keystroke
 * so that focus moves on. OnGotFocus saves the current colours into two fields before it applies
 * the focused ones, and OnLostFocus writes those saved values back, so the two handlers work as a
 * pair.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace norneVia
{
    public class gnComboBoxCtrl : ComboBox
    {  
        public enum CharactersCasing { Normal, Upper, Lower };

        private System.Drawing.Color _focusedBackColor = System.Drawing.Color.LemonChiffon;
        private System.Drawing.Color _focusedForeColor = System.Drawing.Color.Black;

        private Color _backColor;
        private Color _foreColor;

        private CharactersCasing _characterCasing = CharactersCasing.Normal;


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

        [System.ComponentModel.DefaultValue(typeof(CharactersCasing), "Normal"),
        System.ComponentModel.Description("Ustawia/zwraca sposób wprowadzania tekstu w trybie edycji"),
        System.ComponentModel.Category("sybeVo Extension")]
        public CharactersCasing CharacterCasing
        {
            get
            {
                return _characterCasing;
            }

            set
            {
                _characterCasing = value;
            }
        }


        /// <summary>
        /// Casing is applied after base.OnKeyPress, so handlers of the KeyPress event still see the
        /// character as typed; the changed KeyChar is what reaches the edit box.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            switch (_characterCasing)
            {
                case CharactersCasing.Upper: e.KeyChar = Char.ToUpper(e.KeyChar);
                    break;
                case CharactersCasing.Lower: e.KeyChar = Char.ToLower(e.KeyChar);
                    break;
                default:
                    break;
            }
            // Handled is cleared, so the key is passed on even when a KeyPress handler set it to
            // true.
            e.Handled = false;
        }


        /// <summary>
        /// This handles only a message numbered 0x100 that carries Keys.Enter. With the list
        /// dropped down, Enter goes to the base so the list can commit its selection. Otherwise a
        /// Tab is queued through SendKeys and true is returned, which swallows the Enter itself.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys k)
        {
            if ((m.Msg == 0x100) && (k == Keys.Enter))
            {
                if (this.DroppedDown) return base.ProcessCmdKey(ref m, k);
                else
                {
                    SendKeys.Send("\t");                            //emit
                    return true;
                }
            }
            else return base.ProcessCmdKey(ref m, k);
        }


        protected override void OnGotFocus(EventArgs e)
        {
            // The colours in effect before focus are kept only here. If BackColor or ForeColor is
            // changed while the control is focused, that change is overwritten when OnLostFocus
            // restores these saved values.
            this._backColor = this.BackColor;
            this._foreColor = this.ForeColor;
            
            this.BackColor = _focusedBackColor;
            this.ForeColor = _focusedForeColor;
            
            base.OnGotFocus(e);
        }


        protected override void OnLostFocus(EventArgs e) 
        {
            this.BackColor = _backColor;
            this.ForeColor = _foreColor;
            base.OnLostFocus(e);
        }
    }
}
