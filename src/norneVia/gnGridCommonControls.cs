/*
 * Two DataGridView columns draw cell values as pictures instead of text. A progress column turns
 * an integer value into a bar or a coloured fill with a percentage label, colour bands and a
 * tooltip. A check box column turns a true, false or null value into one of three images. Each
 * column holds its settings in designer-visible properties and copies them in Clone. Its cells
 * pull those settings from the owning column each time the grid formats them, then use them when
 * painting or choosing an image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace norneVia
{
    //*********************************************************************
    //DataGridViewProgressColumn
    //*********************************************************************
    public class gnDataGridViewProgressColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// With None, Paint leaves ToolTipText as it was. Percentage shows the value as a whole
        /// percent of MaxValue. XofYValue shows the raw value and MaxValue.
        /// </summary>
        public enum ToolTipStyleValue
        {
            None,
            Percentage,
            XofYValue
        }
        /// <summary>
        /// BGColorOnly fills the whole inner cell with the band colour. ProgressBar draws a white
        /// track and fills only the share of it that the value covers.
        /// </summary>
        public enum DisplayStyleCell
        {
            BGColorOnly,
            ProgressBar
        }
        /// <summary>
        /// These defaults match the DefaultValue attributes below, so the designer does not
        /// serialize a setting that is left unchanged.
        /// </summary>
        private int _maxValue = 100;
        private int _midValue = 66;
        private int _minValue = 33;
        private Color _minColor = Color.Red;
        private Color _midColor = Color.Yellow;
        private Color _endColor = Color.PaleGreen;
        private DisplayStyleCell _displayStyle = DisplayStyleCell.ProgressBar;
        private ToolTipStyleValue _toolTipStyle = ToolTipStyleValue.Percentage;

        /// <summary>
        /// Every cell the grid creates for this column is based on this template, so it becomes a
        /// progress cell.
        /// </summary>
        public gnDataGridViewProgressColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();
        }

        #region properties
        [Category("sybeVo Extension"), Description("Ustawia/zwraca kolor gdy wartość mniejsza niż 33%"), DefaultValue(typeof(Color), "Red")]
        public Color MinColor
        {
            get { return _minColor; }
            set
            {
                _minColor = value;
            }
        }
        [Category("sybeVo Extension"), Description("Ustawia/zwraca kolor gdy wartość większa niż 33% i miejsza niż 66"), DefaultValue(typeof(Color), "Yellow")]
        public Color MidColor
        {
            get { return _midColor; }
            set
            {
                _midColor = value;
            }
        }
        [Category("sybeVo Extension"), Description("Ustawia/zwraca kolor gdy wartość większa niż 66%"), DefaultValue(typeof(Color), "PaleGreen")]
        public Color EndColor
        {
            get { return _endColor; }
            set
            {
                _endColor = value;
            }
        }
        [Category("sybeVo Extension"), DefaultValue(typeof(DisplayStyleCell), "ProgressBar"), Description("Ustawia format wyświetlania komórki")]
        public DisplayStyleCell DisplayStyle
        {
            get { return _displayStyle; }
            set
            {
                _displayStyle = value;
            }
        }
        /// <summary>
        /// Divisor for the fraction in Paint. At 0 the fraction is not finite, so in ProgressBar
        /// style the bar width conversion throws and Paint's catch shows the message.
        /// </summary>
        [Category("sybeVo Extension"), DefaultValue(typeof(int), "100"), Description("Ustawia maksymalną wartość dla wyliczenia udziały procentowego w progress bar")]
        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
            }
        }
        /// <summary>
        /// Compared with the raw value, not the percentage. A value equal to MidValue already gets
        /// EndColor.
        /// </summary>
        [Category("sybeVo Extension"), DefaultValue(typeof(int), "66"), Description("Ustawia wartość dla zmiany koloru na MidColor")]
        public int MidValue
        {
            get { return _midValue; }
            set
            {
                _midValue = value;
            }
        }
        /// <summary>
        /// Also compared with the raw value. Only values strictly above MinValue get MidColor, so a
        /// value equal to MinValue keeps MinColor.
        /// </summary>
        [Category("sybeVo Extension"), DefaultValue(typeof(int), "33"), Description("Ustawia wartość dla obowiązywania koloru na MinColor")]
        public int MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
            }
        }
        [Category("sybeVo Extension"), DefaultValue(typeof(ToolTipStyleValue), "Percentage"), Description("Ustawia zawartość dla ToolTip - albo procenty, albo x / y")]
        public ToolTipStyleValue ToolTipStyle
        {
            get { return _toolTipStyle; }
            set { _toolTipStyle = value; }
        }

        #endregion


        /// <summary>
        /// Copies each custom setting onto the object base.Clone returns, so the copy keeps the
        /// same colours, thresholds and styles.
        /// </summary>
        public override object Clone()
        {
            gnDataGridViewProgressColumn c = base.Clone() as gnDataGridViewProgressColumn;
            c._minColor = this._minColor;
            c._midColor = this._midColor;
            c._endColor = this._endColor;
            c._displayStyle = this._displayStyle;
            c._maxValue = this._maxValue;
            c._midValue = this._midValue;
            c._minValue = this._minValue;
            c._toolTipStyle = this._toolTipStyle;
            return c;
        }

        /// <summary>
        /// Paints its value itself. The image the base cell would draw is a blank placeholder.
        /// </summary>
        public class DataGridViewProgressCell : DataGridViewImageCell
        {
            /// <summary>
            /// One shared one-pixel image, returned as the formatted value by every progress cell.
            /// </summary>
            static DataGridViewProgressCell()
            {
                emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }

            /// <summary>
            /// The cell's value type is int. Paint still converts any non-null value with
            /// Convert.ToInt32.
            /// </summary>
            public DataGridViewProgressCell()
                : base()
            {
                this.ValueType = typeof(int);
            }

            /// <summary>
            /// Per-cell copies of the column settings, refreshed in GetFormattedValue and read in
            /// Paint.
            /// </summary>
            private Color _minColor = Color.Red;
            private Color _midColor = Color.Yellow;
            private Color _endColor = Color.PaleGreen;
            private DisplayStyleCell _displayStyle = DisplayStyleCell.ProgressBar;
            private int _maxValue = 100;
            private int _midValue = 66;
            private int _minValue = 33;
            private ToolTipStyleValue _toolTipStyle = ToolTipStyleValue.Percentage;

            /// <summary>
            /// Used as a hook: it refreshes this cell's settings from its column and returns the
            /// blank image. Column changes therefore reach the cell the next time it is formatted.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                gnDataGridViewProgressColumn c = this.OwningColumn as gnDataGridViewProgressColumn;
                this._minColor = c._minColor;
                this._midColor = c._midColor;
                this._endColor = c._endColor;
                this._displayStyle = c._displayStyle;
                this._maxValue = c._maxValue;
                this._midValue = c._midValue;
                this._minValue = c._minValue;
                this._toolTipStyle = c._toolTipStyle;
                return emptyImage;
            }
            private static Image emptyImage;

            // Method that paints the current object
            protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds,
                int rowIndex, DataGridViewElementStates cellState, object value,
                object formattedValue,
                string errorText, DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
            {
                // Any exception from the drawing below is caught and shown in a message box rather
                // than passed on to the grid.
                try
                {
                    // Null and DBNull count as 0. Any other number, such as a decimal or long column
                    // value, is converted to int.
                    int val = (value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value));
                    // Example: 50 with MaxValue 100 gives 0.5. A value of 150 gives 1.5, so the
                    // label reads 150% and the bar runs past the track.
                    float percentage = (float)val / (float)this._maxValue;
                    // Both the tooltip and the label truncate: 0.666 becomes 66%.
                    if (this._toolTipStyle == ToolTipStyleValue.Percentage)
                    {
                        this.ToolTipText = ((int)(percentage * 100)).ToString() + "%";
                    }
                    else if (this._toolTipStyle == ToolTipStyleValue.XofYValue)
                    {
                        this.ToolTipText = string.Format("{0} / {1}", val, this._maxValue);
                    }
                    // The label is drawn in the cell style's fore colour.
                    Brush ForeBrush = new SolidBrush(cellStyle.ForeColor);

                    // ContentForeground is masked off, so the base paints background, border and
                    // selection but not the placeholder image. The bar and label are then drawn on
                    // top.
                    base.Paint(g, clipBounds, cellBounds, rowIndex, cellState,
                        value, formattedValue, errorText, cellStyle,
                        advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;

                    // The track and the fill are both inset by 2 pixels on every side.
                    if (this._displayStyle == DisplayStyleCell.ProgressBar)
                        g.FillRectangle(Brushes.White, cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);




                    // Band choice with defaults 33 and 66: 20 and 33 give MinColor, 34 to 65 give
                    // MidColor, and 66 or more gives EndColor.
                    Color customBrushColor = this._minColor;

                    if (val >= this._midValue)
                        customBrushColor = this._endColor;
                    else if (val > _minValue)
                        customBrushColor = this._midColor;

                    Brush customBrush = new SolidBrush(customBrushColor);
                    // The fill width is percentage times the full cell width, minus 4, rounded.
                    // With a 100-pixel cell at 0.5 it is 46 pixels against a 96-pixel track.
                    if (this._displayStyle == DisplayStyleCell.ProgressBar)
                        g.FillRectangle(customBrush,
                            cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32(percentage * cellBounds.Width - 4), cellBounds.Height - 4);
                    else
                        g.FillRectangle(customBrush,
                            cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);
                    // The label is the percentage of MaxValue, the same as the tooltip.
                    g.DrawString(((int)(percentage * 100)).ToString() + "%", cellStyle.Font, ForeBrush,
                        cellBounds, sf);
                    // The brushes and the StringFormat are created for each paint, so they are
                    // released here. An exception before this point skips the release.
                    ForeBrush.Dispose();
                    customBrush.Dispose();
                    sf.Dispose();

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }
    }

    //*********************************************************************
    //gnDataGridViewCheckBoxColumn
    //*********************************************************************
    public class gnDataGridViewCheckBoxColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Null until set, so a cell whose matching image is unset returns null as its formatted
        /// value.
        /// </summary>
        private Image _uncheckedImage;
        private Image _checkedImage;
        private Image _nullValueImage;
        /// <summary>
        /// The cell template makes each cell in this column resolve its value to one of the images
        /// below.
        /// </summary>
        public gnDataGridViewCheckBoxColumn():base()
        {
            this.CellTemplate = new DataGridViewCheckBoxCell();
        }
        #region properties
        [Category("sybeVo Extension"), Description("Ustawia/zwraca obraz dla false")]
        public Image UncheckedImage
        {
            get { return _uncheckedImage; }
            set
            {
                _uncheckedImage = value;
            }
        }
        [Category("sybeVo Extension"), Description("Ustawia/zwraca obraz dla true")]
        public Image CheckedImage
        {
            get { return _checkedImage; }
            set
            {
                _checkedImage = value;
            }
        }
        [Category("sybeVo Extension"), Description("Ustawia/zwraca obraz dla true")]
        public Image NullValueImage
        {
            get { return _nullValueImage; }
            set
            {
                _nullValueImage = value;
            }
        }
        #endregion
        /// <summary>
        /// Copies the three image references onto the clone, so both columns share the same Image
        /// objects.
        /// </summary>
        public override object Clone()
        {
            gnDataGridViewCheckBoxColumn c = base.Clone() as gnDataGridViewCheckBoxColumn;

            c._checkedImage = this._checkedImage;
            c._uncheckedImage = this._uncheckedImage;
            c._nullValueImage = this._nullValueImage;
            return c;
        }
        /// <summary>
        /// Shows one image per value. It copies the images from its column on each format call and
        /// returns the one chosen by the value.
        /// </summary>
        public class DataGridViewCheckBoxCell : DataGridViewImageCell
        {
            private Image _uncheckedImage;
            private Image _checkedImage;
            private Image _nullValueImage;

            /// <summary>
            /// The declared type is bool, but GetFormattedValue accepts anything Convert.ToBoolean
            /// accepts, such as 0 or 1 or "True".
            /// </summary>
            public DataGridViewCheckBoxCell()
                : base()
            {
                this.ValueType = typeof(bool);
            }
            /// <summary>
            /// The images are refreshed from the owning column before the choice, so changing a
            /// column image affects cells the next time they are formatted.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                gnDataGridViewCheckBoxColumn c = this.OwningColumn as gnDataGridViewCheckBoxColumn;

                this._checkedImage = c._checkedImage;
                this._uncheckedImage = c._uncheckedImage;
                this._nullValueImage = c._nullValueImage;
                // Null and DBNull both map to the null-value image and never reach
                // Convert.ToBoolean.
                if (value == null || value == DBNull.Value)
                    return this._nullValueImage;
                // A non-zero number or the string "True" gives the checked image. A zero or
                // "False" gives the unchecked one.
                if (Convert.ToBoolean(value))
                    return this._checkedImage;
                else
                    return this._uncheckedImage;
            }
        }
    }
}
