namespace LANNOTRA
{
    // Each channel's high and low alarm limits and whether they are on, read from and written
    // to the module.
    public class aiAlarmCtrl : SettingPanel
    {
        // Registers, six a channel: on, high limit, low limit
        const int ALARM = 6200;

        public aiAlarmCtrl(CIO io, bool ifOffline, byte[] supportTypeCodes)
            : base(io, ifOffline, "AIAlarm", ALARM, 6, "Alarm CH ", new[] { "High Alarm", "Low Alarm" })
        {
        }

        // Shows the input range that each channel's limits are in.
        public void UpdateUseTypeCode(byte[] typeCodes)
        {
            ShowRanges(typeCodes);
        }
    }
}
