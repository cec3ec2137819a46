/*
 * Plugin that shows a PwmCounterForm modally with io and the offline flag, disposes it, and raises
 * any exception through EventCenter under the module ID.
 */
using System;
using System.Windows.Forms;


namespace LANNOTRA
{
    public class PWM : IPlugin
    {
        #region IPlugin Members
        public void Execute(CIO io,bool ifOffline)
        {
            try
            {
                LANNOTRA.PwmCounterForm dlg = new LANNOTRA.PwmCounterForm(io,ifOffline);
                if (dlg.ShowDialog() == DialogResult.OK) { }
                dlg.Dispose();
            }
            catch (Exception exp)
            {
                EventCenter.Raise(io.module.ID + "Load Form Failed", exp.Message);
            }
        }

        #endregion
    }
}
