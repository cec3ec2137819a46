/*
 * Shows a modal form built from the given CIO and disposes it once the dialog closes, reporting
 * any exception through EventCenter.
 */
using System;
using System.Text;

using System.Windows.Forms;


namespace LANNOTRA
{
    public class Encoder : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                frmI8093W frm = new frmI8093W(io);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
                frm.Dispose();
            }
            catch (Exception err)
            {
                // The event name is the module ID joined directly to the text, with no separator,
                // and the exception message is passed along.
                EventCenter.Raise(io.module.ID + "Load Form Failed", err.Message);
            }
        }
    }
}
