/*
 * Shows the thermometer dialog modally for the given I/O connection and offline flag, and reports
 * failures through EventCenter, tagged with the module ID.
 */
using System;
using System.Windows.Forms;

namespace LANNOTRA
{
    public class Thermo : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                UI_Thermometer UI8K = new UI_Thermometer(io, ifOffline);
                if (UI8K.ShowDialog() == DialogResult.OK)
                {
                    UI8K.Text = io.module.ID + "====[" + io.module.Firmware + "]";
                }
                UI8K.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions from building or showing the dialog end here, so the caller never
                // sees them.
                EventCenter.Raise(io.module.ID + "Load Form Failed", ex.Message);
            }
        }
    }
}
