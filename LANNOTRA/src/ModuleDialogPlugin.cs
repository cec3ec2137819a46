/*
 * Plugin that shows a CounterChannelForm modally with io and the offline flag, then disposes it.
 * Any exception from creating or showing the form is passed to EventCenter.Raise, tagged with the
 * module ID.
 */
using System;
using System.Windows.Forms;
namespace LANNOTRA
{
    public class ModuleDialogPlugin : IPlugin   
    {
        /// <summary>
        /// 執行插件的執行函數
        /// </summary>
        /// <param name="io">模塊實例</param>
        /// <param name="ifOffline">離綫模塊運行界面初始化</param>
        public void  Execute(CIO io, bool ifOffline)
        {
            try
            {
                CounterChannelForm form = new CounterChannelForm(io, ifOffline);
                form.ShowDialog();
                form.Dispose();
            }
            catch (Exception e)
            {
                EventCenter.Raise(io.module.ID + "Load Form Failed",
                    e.Message);
            }
        }
    }
}
