/*
 * Shows the strain gauge form modally for the given IO and offline flag, then disposes it,
 * reporting any failure through EventCenter instead of throwing.
 */
using System;

namespace LANNOTRA{
    public class StrainGauge : IPlugin{
        public void Execute(CIO io,bool ifOffline){
            // Raise Event for load winForm
            try
            {
                frmStrain_Gauge form = new frmStrain_Gauge(io, ifOffline);

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                }
                // Not reached if construction or ShowDialog throws.
                form.Dispose();
            }
            catch (Exception err)
            {
                // Raise Event for Log
                EventCenter.Raise(io.module.ID + "Load Form Failed", err.Message);
            }
        }
    }
}
