/*
 * A row control that edits one weekday's schedule: a day label, an Active check box, and on and
 * off times in hour-and-minute pickers. getAlarmData reads the controls into two entries.
 * setAlarmData writes two entries back into the controls, switching to the UI thread first.
 */
using System;
using System.Windows.Forms;

namespace USB2550HidTest
{
    /// <summary>
    /// The schedule of one day of the week: whether it is active, the on time and the off time.
    /// </summary>
    public class AlarmControl : UserControl
    {
        private int alarmNum;
        private Label labelDay;
        private CheckBox checkBoxActive;
        private Label labelOn;
        private DateTimePicker dateTimePickerOn;
        private Label labelOff;
        private DateTimePicker dateTimePickerOff;

        public AlarmControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The day's number, 1 for Sunday to 7 for Saturday, as the device counts the days of the week.
        /// </summary>
        public int AlarmNum
        {
            get { return alarmNum; }
            set
            {
                alarmNum = value;
                // Maps 1..7 onto DayOfWeek, where Sunday is 0: 1 gives (1+6)%7 = 0, Sunday; 7
                // gives 13%7 = 6, Saturday.
                labelDay.Text = ((DayOfWeek)((value + 6) % 7)).ToString();
            }
        }

        /// <summary>
        /// Returns the on time and the off time, in that order.
        /// </summary>
        public alarmData[] getAlarmData()
        {
            // Entry 0 holds the on time and entry 1 the off time; both take their active flag from
            // the one check box.
            return new alarmData[]
            {
                new alarmData(alarmNum, 0, checkBoxActive.Checked, alarmNum, dateTimePickerOn.Value.Hour, dateTimePickerOn.Value.Minute),
                new alarmData(alarmNum, 1, checkBoxActive.Checked, alarmNum, dateTimePickerOff.Value.Hour, dateTimePickerOff.Value.Minute)
            };
        }

        /// <summary>
        /// Shows the on and off time of data; callable from any thread.
        /// </summary>
        public void setAlarmData(int alarmNum, alarmData[] data)
        {
            if (InvokeRequired)
            {
                // Re-runs this method on the control's thread and waits for it; the return stops
                // the body from running a second time on the calling thread.
                Invoke(new MethodInvoker(() => setAlarmData(alarmNum, data)));
                return;
            }
            AlarmNum = alarmNum;
            // Active is read from data[0] only, and data needs at least two entries for the lines
            // below.
            checkBoxActive.Checked = data[0].Active;
            // Only hour and minute matter, since the pickers show HH:mm; today's date is just a
            // carrier.
            dateTimePickerOn.Value = DateTime.Today.AddHours(data[0].Hour).AddMinutes(data[0].Minute);
            dateTimePickerOff.Value = DateTime.Today.AddHours(data[1].Hour).AddMinutes(data[1].Minute);
        }

        private void InitializeComponent()
        {
            this.labelDay = new System.Windows.Forms.Label();
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.labelOn = new System.Windows.Forms.Label();
            this.dateTimePickerOn = new System.Windows.Forms.DateTimePicker();
            this.labelOff = new System.Windows.Forms.Label();
            this.dateTimePickerOff = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // labelDay
            // 
            this.labelDay.Location = new System.Drawing.Point(6, 9);
            this.labelDay.Size = new System.Drawing.Size(90, 20);
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Location = new System.Drawing.Point(100, 6);
            this.checkBoxActive.Size = new System.Drawing.Size(70, 24);
            this.checkBoxActive.Text = "Active";
            // 
            // labelOn
            // 
            this.labelOn.Location = new System.Drawing.Point(180, 9);
            this.labelOn.Size = new System.Drawing.Size(50, 20);
            this.labelOn.Text = "On at";
            // 
            // dateTimePickerOn
            // 
            this.dateTimePickerOn.CustomFormat = "HH:mm";
            this.dateTimePickerOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOn.Location = new System.Drawing.Point(230, 6);
            this.dateTimePickerOn.ShowUpDown = true;
            this.dateTimePickerOn.Size = new System.Drawing.Size(80, 22);
            this.dateTimePickerOn.Value = System.DateTime.Today;
            // 
            // labelOff
            // 
            this.labelOff.Location = new System.Drawing.Point(330, 9);
            this.labelOff.Size = new System.Drawing.Size(50, 20);
            this.labelOff.Text = "Off at";
            // 
            // dateTimePickerOff
            // 
            this.dateTimePickerOff.CustomFormat = "HH:mm";
            this.dateTimePickerOff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOff.Location = new System.Drawing.Point(380, 6);
            this.dateTimePickerOff.ShowUpDown = true;
            this.dateTimePickerOff.Size = new System.Drawing.Size(80, 22);
            this.dateTimePickerOff.Value = System.DateTime.Today;
            // 
            // AlarmControl
            // 
            this.Controls.Add(this.labelDay);
            this.Controls.Add(this.checkBoxActive);
            this.Controls.Add(this.labelOn);
            this.Controls.Add(this.dateTimePickerOn);
            this.Controls.Add(this.labelOff);
            this.Controls.Add(this.dateTimePickerOff);
            this.Size = new System.Drawing.Size(470, 36);
            this.ResumeLayout(false);
        }
    }
}
