using System.Windows.Forms;

namespace LANNOTRA
{
    // What the module's LED display shows: the module's data, or a value the host writes.
    public class LEDCtrl : PanelCtrl
    {
        // Registers: 1 shows the host's value (0 the module's data), then the value (IEEE float)
        const int LED = 6500;
        private CheckBox ckHost;
        private TextBox[] txtValue;

        public LEDCtrl(CIO io, bool ifOffline) : base(io, ifOffline)
        {
            Add(new Label(), "LED Display", 5, 8, 80);
            ckHost = Add(new CheckBox(), "Show host value", 90, 5, 130);
            txtValue = new TextBox[] { Add(new TextBox(), "0", 225, 5, 80) };
            Add(new Button(), "Set", 310, 5, 50).Click += delegate { WriteSetting("LED", LED, ckHost, txtValue); };
            Size = new System.Drawing.Size(370, 35);
            ReadSetting("LED", LED, ckHost, txtValue);
        }
    }
}
