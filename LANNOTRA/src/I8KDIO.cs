/*
 * Opens the module's DIO dialog modally for the given CIO, disposes it, and reports load failures
 * through EventCenter.
 */
using System;
using System.Windows.Forms;
namespace LANNOTRA
{
	public class I8KDIO: IPlugin
	{	
		public void Execute(CIO io, bool ifOffline)
		{
			try
			{
				frm8KDIO form = new frm8KDIO(io);
				if (form.ShowDialog() == DialogResult.OK)
				{
					form.Text = io.module.ID + "====Slot[" + io.slotLocate + "]";
				}
				form.Dispose();
			}
			catch(Exception exc)
			{
				// Any exception from building or showing the form is reported here.
				EventCenter.Raise(io.module.ID + " Load Form Failed", exc.Message);
			}
		}
	}
}
