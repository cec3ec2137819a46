/*
 * Plugin that shows frmI8093W modally for the module and then disposes it. Any exception from
 * creating or showing the form is reported through EventCenter.Raise under the module ID.
 */
using System;
using System.Windows.Forms;
using pac8093WNet;
using pac9093WNet;
using LANNOTRA;


namespace LANNOTRA
{
    public class I8093W : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                frmI8093W frm = new frmI8093W(io);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.Text = io.module.ID + "====Slot[" + io.slotLocate + "]";
                }
                frm.Dispose();
            }
            catch (System.Exception e)
            {
                EventCenter.Raise(io.module.ID + " Load Form Failed", e.Message);
            }
        }
    }
}
