/*
 * Extends DateTimePicker with two Boolean designer properties, AllowNull and ShowWeekNumbers, each
 * kept in its own field, and implements ISupportInitialize with empty methods.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace norneVia
{
    /// <summary>
    /// DateTimePicker z ustawieniami projektanta AllowNull i ShowWeekNumbers, inicjowany przez
    /// projektanta przez ISupportInitialize.
    /// </summary>
    public class gnDateTimePicker : DateTimePicker, ISupportInitialize
    {
        private bool _allowNull = false;
        private bool _showWeekNumbers = false;

        /// <summary>
        /// DefaultValue false matches the field's starting value, so the designer writes this
        /// property into generated code only when it is set to true.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "false"),
        System.ComponentModel.Description("Ustawia parametr określający, czy kontrolka może nie mieć daty"),
        System.ComponentModel.Category("sybeVo Extension")]
        public bool AllowNull
        {
            get
            {
                return _allowNull;
            }
            set
            {
                _allowNull = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(bool), "false"),
        System.ComponentModel.Description("Ustawia parametr określający, czy kalendarz pokazuje numery tygodni"),
        System.ComponentModel.Category("sybeVo Extension")]
        public bool ShowWeekNumbers
        {
            get
            {
                return _showWeekNumbers;
            }
            set
            {
                _showWeekNumbers = value;
            }
        }

        /// <summary>
        /// Designer-generated code calls BeginInit before setting properties and EndInit after
        /// them; both are empty, so no work waits until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
