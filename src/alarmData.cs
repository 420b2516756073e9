/*
 * Holds one scheduled on or off time as public fields that the constructor sets from its
 * arguments.
 */
namespace USB2550HidTest
{
    /// <summary>
    /// One on or off time of a day's schedule.
    /// </summary>
    public class alarmData
    {
        public int AlarmNum;
        public int OnOff;
        public bool Active;
        public int DayOfWeek;
        public int Hour;
        public int Minute;

        /// <summary>
        /// Nothing here checks ranges, so day, hour and minute values are stored exactly as passed.
        /// </summary>
        public alarmData(int alarmNum, int onOff, bool active, int dayOfWeek, int hour, int minute)
        {
            AlarmNum = alarmNum;
            OnOff = onOff;
            Active = active;
            DayOfWeek = dayOfWeek;
            Hour = hour;
            Minute = minute;
        }
    }
}
