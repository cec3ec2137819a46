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
				frm8KDIO form07 = new frm8KDIO(io);
				if (form07.ShowDialog() == DialogResult.OK)
				{
					form07.Text = io.module.ID + "====Slot[" + io.slotLocate + "]";
				}
				form07.Dispose();
			}
			catch(Exception exc)
			{
				EventCenter.Raise(io.module.ID + " Load Form Failed", exc.Message);
			}
		}
	}
}
