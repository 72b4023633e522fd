/*
 * Lets a grid text cell be edited with a date picker. The grid creates a CalendarEditingControl
 * because EditType names it, and the cell copies its raw Value into the picker. Any change in the
 * picker marks the control and the grid's current cell dirty. The grid then reads the short date
 * text back through GetEditingControlFormattedValue.
 */
using System;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Komórka siatki z datą edytowaną w kalendarzu (DateTimePicker). Wartość może być datą albo
    /// tekstem daty; po edycji w komórce zostaje krótki zapis daty.
    /// </summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // By this point the base call has attached the editing control. The cell's stored
            // Value is passed instead of initialFormattedValue, so a stored DateTime reaches the
            // picker without going through text.
            CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
            ctl.EditingControlFormattedValue = Value;
        }
    }

    /// <summary>
    /// Kontrolka edycji komórki CalendarCell.
    /// </summary>
    class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool zmiana = false;

        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object EditingControlFormattedValue
        {
            get { return Value.ToShortDateString(); }
            set
            {
                DateTime data;
                // A DateTime is used as is. Anything else is parsed from its text in the current
                // culture. Null, DBNull and unparseable text all fall back to the current date and
                // time.
                if (value is DateTime)
                    Value = (DateTime)value;
                else if (value != null && DateTime.TryParse(value.ToString(), out data))
                    Value = data;
                else
                    Value = DateTime.Now;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops modifiers, so Shift+Left counts too. Arrows, Home, End
            // and the page keys stay in the picker. Other keys go to it only when the grid does
            // not want them.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public bool EditingControlValueChanged
        {
            get { return zmiana; }
            set { zmiana = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Powiadomienie siatki, że wartość komórki się zmieniła.
            zmiana = true;
            // The flag is set before the grid is notified. The null check covers value changes
            // made before the grid assigns EditingControlDataGridView.
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
