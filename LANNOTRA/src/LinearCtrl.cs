namespace LANNOTRA
{
    // Each channel's linear mapping: source low and high to target low and high, and whether it
    // is on, read from and written to the module.
    public class LinearCtrl : SettingPanel
    {
        // Registers, ten a channel: on, source low, source high, target low, target high
        const int LINEAR = 6100;

        public LinearCtrl(CIO io, bool ifOffline, byte[] supportTypeCodes)
            : base(io, ifOffline, "LinearMap", LINEAR, 10, "Map CH ", new[] { "Source Low", "Source High", "Target Low", "Target High" })
        {
        }

        // Shows the input range that each channel's source values are in.
        public void UpdateLinearMap(byte[] typeCodes)
        {
            ShowRanges(typeCodes);
        }
    }
}
