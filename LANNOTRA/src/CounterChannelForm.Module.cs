/*
 * Handles a counter module's settings and readings. btnSetting_Click pushes the module config,
 * reloads it through LoadConfig and, for a remote unit, copies the ini there. EnableBatteryBackup
 * and GetBatteryBackup keep the per-channel BatteryBackup array, the device mask and eight check
 * boxes in step. They use the activated flag to ignore change events raised while the boxes are
 * set from code. ReadDI fills two rows of labels with raw and low-pass input values for CFCh
 * channels.
 */
using System;
using System.Windows.Forms;

namespace LANNOTRA {
public partial class CounterChannelForm : Form
{
    private void btnSetting_Click(object sender, EventArgs e)
    {
        try
        {
            byte typeCode = 0;
            short err = this.ioConfig.UpdateModuleConfig(typeCode);
            // A nonzero code means the update failed. The form then stops and closes instead of
            // reloading, and writes nothing to the remote unit's ini.
            if (err != 0)
            {
                this.runFlag = false;
                base.Close();
                return;
            }
            else
            {
                this.LoadConfig(gIO);
            }
            if (gIO.isRemote && this.iniCtrl != null)
            {
                this.iniCtrl.ToRemote();
            }
        }
        catch (Exception exception)
        {
            // Any exception from the update, the reload or the remote copy is reported through
            // EventCenter instead of leaving the click handler.
            EventCenter.Raise(exception.Message, "Show type code error");
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void EnableBatteryBackup(object sender, EventArgs e)
    {
        // activated is false while GetBatteryBackup sets Checked from code, so those changes don't
        // send a new mask back to the device.
        if (this.activated)
        {
            // Each box's Tag holds its channel index, so the box must have a numeric Tag.
            short chIndex = short.Parse(((CheckBox) sender).Tag.ToString());
            CheckBox box = (CheckBox) sender;
            if (box.Checked)
            {
                this.BatteryBackup[chIndex] = 1;
            }
            else
            {
                this.BatteryBackup[chIndex] = 0;
            }
            // Bit i of the mask is channel i's flag, and only the first CFCh channels count; e.g.
            // channels 0 and 2 on give 1 + 4 = 5.
            short mask = 0;
            for (int i = 0; i < this.CFCh; i++)
            {
                mask += (short) (this.BatteryBackup[i] << i);
            }
            CmdDebug debug = new CmdDebug("EnableBatteryBackup");
            short err = CFProtocol.EnableBatteryBackup_CF(gIO, ref debug, mask);
            if (err == 0)
            {
                // After a successful write the boxes are re-read from the device, so they show the
                // state it reports.
                this.GetBatteryBackup();
            }
        }
    }

    private void GetBatteryBackup()
    {
        int mask = 0;
        CheckBox[] ckEnBBackup = new CheckBox[] { this.ckEnBBackup0, this.ckEnBBackup1, this.ckEnBBackup2, this.ckEnBBackup3, this.ckEnBBackup4, this.ckEnBBackup5, this.ckEnBBackup6, this.ckEnBBackup7 };
        CmdDebug debug = new CmdDebug("GetBatteryBackup");
        short err = CFProtocol.GetBatteryBackup_CF(gIO, ref debug, ref mask);
        if (err == 0)
        {
            // BatteryBackup is then read per channel: 1 checks the box, anything else clears it.
            Protocol.toBinary((ushort) mask, this.CFCh, this.BatteryBackup);
            // Cleared so the Checked changes below don't re-enter EnableBatteryBackup; set again
            // once all boxes are updated.
            this.activated = false;
            for (int i = 0; i < this.CFCh; i++)
            {
                if (this.BatteryBackup[i] == 1)
                {
                    ckEnBBackup[i].Checked = true;
                }
                else
                {
                    ckEnBBackup[i].Checked = false;
                }
            }
            this.activated = true;
        }
    }

    private void LoadConfig(CIO io)
    {
        gIO = io;
        // The low two bits of FF pick the data format; 0 gives list index 0 and useDataFormat 0.
        if ((gIO.FF & 3) == 0)
        {
            this.useDataFormat = 0;
            this.cboDataFormat.SelectedIndex = gIO.FF & 3;
        }
        else
        {
            // The value 3 is rewritten on the module as bit 0 cleared and bit 1 set, then pushed
            // with UpdateModuleConfig, whose status is not checked.
            if ((gIO.FF & 3) == 3)
            {
                this.ioConfig.SetFFBit(0, 0);
                this.ioConfig.SetFFBit(1, 1);
                this.ioConfig.UpdateModuleConfig(0);
            }
            // Every nonzero format ends as list index 1 with useDataFormat 2.
            this.cboDataFormat.SelectedIndex = 1;
            this.useDataFormat = 2;
        }
    }

    private void ReadDI()
    {
        Label[] lbDI = new Label[] { this.lbDI0, this.lbDI1, this.lbDI2, this.lbDI3, this.lbDI4, this.lbDI5, this.lbDI6, this.lbDI7 };
        Label[] lbDILPF = new Label[] { this.lbDILPF0, this.lbDILPF1, this.lbDILPF2, this.lbDILPF3, this.lbDILPF4, this.lbDILPF5, this.lbDILPF6, this.lbDILPF7 };
        uint size = 0;
        uint xorLPFSize = 0;
        // Buffers hold one byte per channel; size and xorLPFSize are filled by the call but not
        // used here.
        byte[] di = new byte[this.CFCh];
        byte[] diLPF = new byte[this.CFCh];
        short returnCode = 0;
        CmdDebug cmd = new CmdDebug("GetDI_XOR_LPF");
        returnCode = CFProtocol.ReadDI_XOR_LPF(gIO, ref cmd, ref size, ref xorLPFSize, di, diLPF);
        // On a nonzero return code the labels keep their previous text.
        if (returnCode == 0)
        {
            for (int i = 0; i < this.CFCh; i++)
            {
                lbDI[i].Text = di[i].ToString();
                lbDILPF[i].Text = diLPF[i].ToString();
            }
        }
    }
}
}
