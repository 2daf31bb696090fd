/*
 * A ComboBox built on gnComboBoxCtrl that draws each list item as several columns side by side.
 * The text of each column comes from a named property of the bound item, the DisplayMember column
 * is drawn in bold, and grey lines separate the columns. A DataSource change rebuilds the column
 * list and its width array, and a DisplayMember change finds that member's column index.
 * OnMeasureItem widens each column to fit its widest measured text, OnDrawItem places the columns
 * using those widths, and OnDropDown sizes the list to their sum. DisplayMemberColList is read
 * only when the data source changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;


namespace norneVia
{
    public class gnComboBoxCtrlEx : gnComboBoxCtrl
    {
        /// <summary>
        /// These pixels are added to every column, both when the drop-down width is summed and when
        /// each column's rectangle is placed.
        /// </summary>
        private const Int32 columnPadding = 5;

        private string[] _displayMemberColList =        new string[] { };

        /// <summary>
        /// These are the columns actually measured and drawn: either the DisplayMemberColList array
        /// itself or one entry holding DisplayMember.
        /// </summary>
        private string[] _internalMemberColList =       new string[] { };

        /// <summary>
        /// This is the position in _internalMemberColList of the DisplayMember column. It keeps its
        /// earlier value, 0 at the start, when no entry matches.
        /// </summary>
        private Int32 displayMemberColumnIndex;

        /// <summary>
        /// Each slot holds the widest text measured so far for the matching column. The values only
        /// grow, because OnMeasureItem keeps the maximum.
        /// </summary>
        private float[] columnWidths =                  new float[0];

        public gnComboBoxCtrlEx()
        {
            // Owner-draw variable mode makes the control raise MeasureItem and DrawItem for each
            // item, and OnMeasureItem and OnDrawItem depend on both events.
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        [System.ComponentModel.DefaultValue(typeof(DrawMode), "OwnerDrawVariable")]
        public new DrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            set
            {
                // Any other draw mode is rejected, so the column drawing cannot be switched off
                // through this property.
                if (value != DrawMode.OwnerDrawVariable) throw new NotSupportedException("Musi być DrawMode.OwnerDrawVariable");
                base.DrawMode = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(ComboBoxStyle), "DropDown")]
        public new ComboBoxStyle DropDownStyle
        {
            get
            {
                return base.DropDownStyle;
            }
            set
            {
                // Simple style is refused; DropDown and DropDownList pass through to the base.
                if (value == ComboBoxStyle.Simple) throw new NotSupportedException("ComboBoxStyle.Simple nie jest wspierany");
                base.DropDownStyle = value;
            }
        }


        [System.ComponentModel.Description("Ustawia listę wyświetlanych kolumn poza DisplayMemeber (w tym DisplayMember), kolumny oddzielane średnikami"),
        System.ComponentModel.Category("sybeVo Extension")]
        public string[] DisplayMemberColList
        {
            get { return _displayMemberColList; }
            set { _displayMemberColList = value; }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            this.InitializeColumns();
        }

        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
            this.InitializeDisplayMemberColumn();
        }
        
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The width is recalculated each time the list opens. When no widths exist yet,
            // CalculateTotalWidth returns the current DropDownWidth, so the width stays the same.
            this.DropDownWidth = (int)this.CalculateTotalWidth();
        }

        private void InitializeColumns()
        {
            // With no requested columns, one column is made for DisplayMember. If DisplayMember is
            // empty as well, nothing changes and the earlier lists stay as they were.
            if (_displayMemberColList.Length == 0)
            {
                if (this.DisplayMember != string.Empty)
                {
                    columnWidths = new float[1];
                    _internalMemberColList = new string[1];
                    _internalMemberColList[0] = this.DisplayMember;
                }
                else
                {/*DataSource bez nazwanej kolumny*/}
            }
            else
            {
                // The requested array itself is assigned, not copied, and the widths start again
                // at zero.
                _internalMemberColList = _displayMemberColList;
                columnWidths = new float[_internalMemberColList.Length];
            }
        }

        private void InitializeDisplayMemberColumn()
        {
            Int32 _i = 0;
            foreach (string _s in _internalMemberColList)
            {
                // The match ignores case under the current UI culture, so an entry "name" matches
                // a DisplayMember of "Name".
                if (string.Compare(_s, this.DisplayMember, true, CultureInfo.CurrentUICulture) == 0)
                {
                    displayMemberColumnIndex = _i;
                    break;
                }
                _i += 1;
            }
        }

        /// <summary>
        /// Each width is truncated before padding is added. For example, widths of 40.7 and 60.2
        /// give 40+5 plus 60+5, which is 110, and the vertical scroll bar width is then added to
        /// that.
        /// </summary>
        private float CalculateTotalWidth()
        {
            float _f = 0;
            if (columnWidths.Length == 0) _f = this.DropDownWidth;
            else
            {
                Int32 _i;
                foreach (float _w in columnWidths)
                {
                    _i = (Int32)_w;
                    _f += _i + columnPadding;
                }

                _f += SystemInformation.VerticalScrollBarWidth;
            }
            return _f;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // At design time no items are measured and the item width stays as the base set it.
            if (this.DesignMode) return;

            Int32 _j;
            string _s;
            SizeF _s_f;

            // With an empty DisplayMember the widths are left untouched, but the item width is
            // still set from CalculateTotalWidth.
            if (this.DisplayMember != string.Empty)
            {
                for (_j = 0; _j < _internalMemberColList.Length; _j++)
                {
                    _s = Convert.ToString(this.FilterItemOnProperty(Items[e.Index], _internalMemberColList[_j]));
                    // The display column is measured in bold because OnDrawItem draws it in bold;
                    // the temporary font is disposed right after measuring.
                    if (_j == displayMemberColumnIndex) using (Font _f = new Font(this.Font, FontStyle.Bold)) _s_f = e.Graphics.MeasureString(_s, _f);
                    else _s_f = e.Graphics.MeasureString(_s, this.Font);
                    columnWidths[_j] = Math.Max(columnWidths[_j], _s_f.Width);
                }
            }
            e.ItemWidth = (int)this.CalculateTotalWidth();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (this.DesignMode) return;
            
            // The background is drawn before the index check, so an empty edit area with index -1
            // still gets its background painted.
            e.DrawBackground();
            Rectangle _rect = e.Bounds;
            Int32 _Right = 0;
            if (e.Index == -1) return;

            using (Pen _p = new Pen(SystemColors.GrayText))
            {
                using (SolidBrush _b = new SolidBrush(this.ForeColor))
                {
                    // Without columns or a DisplayMember, the whole item is drawn as its string
                    // form.
                    if (_internalMemberColList.Length == 0 ||this.DisplayMember.Equals(string.Empty))
                    {
                        e.Graphics.DrawString(Convert.ToString(Items[e.Index]), this.Font, _b, _rect);
                    }
                    else
                    {
                        // The edit area shows only the DisplayMember column, in the regular font.
                        if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                        {
                            string _s = Convert.ToString(this.FilterItemOnProperty(Items[e.Index], _internalMemberColList[displayMemberColumnIndex]));
                            e.Graphics.DrawString(_s, this.Font, _b, _rect);
                        }
                        else
                        {
                            for (Int32 _i = 0; _i < _internalMemberColList.Length; _i++)
                            {
                                string _s = Convert.ToString(this.FilterItemOnProperty(Items[e.Index], _internalMemberColList[_i]));
                                // Columns run left to right from X 0, and each one starts at the
                                // previous column's right edge. With widths of 40 and 60, the
                                // rectangles span 0–45 and 45–110.
                                _rect.X = _Right;
                                _rect.Width = (int)columnWidths[_i] + columnPadding;

                                _Right = _rect.Right;

                                if (_i == displayMemberColumnIndex)
                                {
                                    using (Font _f = new Font(this.Font, FontStyle.Bold))
                                    {
                                        e.Graphics.DrawString(_s, _f, _b, _rect);
                                    }
                                }
                                else e.Graphics.DrawString(_s, this.Font, _b, _rect);
                                // A separator line is drawn at the right edge of every column
                                // except the last.
                                if (_i < _internalMemberColList.Length - 1)
                                {
                                    e.Graphics.DrawLine(_p, _rect.Right, _rect.Top, _rect.Right, _rect.Bottom);
                                }
                            }
                        }
                    }
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
