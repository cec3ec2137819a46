/*
 * Builds one row per analog-input channel: a caption, a bordered value label and, when
 * multiTypeCode is set, a drop-down of the supported type codes. UpdateAI fills every label from
 * one block read and reads each channel's type code back into useTypeCodes and its drop-down. A
 * user's pick calls SetTypeCode, which writes that channel's code unless the control is offline or
 * UpdateAI is the one changing the selection.
 */
using System.Windows.Forms;

namespace LANNOTRA
{
    // Each AI channel's value; with multiTypeCode, a type-code list per channel that writes the
    // channel's type code.
    public class AICtrl : PanelCtrl
    {
        // Input registers, two a channel: the value as an IEEE float
        const int AI_VALUE = 6000;
        private bool multiTypeCode;
        private byte[] supportTypeCodes, useTypeCodes;
        private Label[] lbValue;
        private ComboBox[] cboType;
        /// <summary>
        /// Set only while UpdateAI assigns SelectedIndex, so that change is not written back to the
        /// module.
        /// </summary>
        private bool updating;

        public AICtrl(CIO io, bool ifOffline, bool multiTypeCode, byte[] supportTypeCodes, byte[] useTypeCodes) : base(io, ifOffline)
        {
            this.multiTypeCode = multiTypeCode;
            this.supportTypeCodes = supportTypeCodes;
            this.useTypeCodes = useTypeCodes;
            lbValue = new Label[io.module.aiCh];
            cboType = new ComboBox[io.module.aiCh];
            for (int ch = 0; ch < io.module.aiCh; ch++)
            {
                Add(new Label(), "AI " + ch, 10, 13 + 30 * ch, 50);
                lbValue[ch] = Add(new Label(), "0", 60, 10 + 30 * ch, 110);
                lbValue[ch].BorderStyle = BorderStyle.Fixed3D;
                if (!multiTypeCode) continue;
                cboType[ch] = Add(new ComboBox(), "", 180, 10 + 30 * ch, 150);
                cboType[ch].DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (byte code in supportTypeCodes) cboType[ch].Items.Add(RangeName(code));
                // The channel is boxed as an int, which is why SetTypeCode unboxes to int before
                // narrowing to short.
                cboType[ch].Tag = ch;
                cboType[ch].SelectedIndexChanged += SetTypeCode;
            }
            Size = new System.Drawing.Size(multiTypeCode ? 340 : 180, 20 + 30 * io.module.aiCh);
        }

        void SetTypeCode(object sender, System.EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            if (updating || OffLineFlag || box.SelectedIndex < 0) return;
            CmdDebug cmd = new CmdDebug("SetChTypeCode");
            Protocol.SetChTypeCode(gIO, ref cmd, (short)(int)box.Tag, supportTypeCodes[box.SelectedIndex]);
        }

        // Reads the values, and with multiTypeCode each channel's type code; returns the type
        // codes in use, one a channel.
        public byte[] UpdateAI()
        {
            if (OffLineFlag) return useTypeCodes;
            ushort[] regs = new ushort[2 * gIO.module.aiCh];
            CmdDebug cmd = new CmdDebug("ReadAI");
            short err = Protocol.Read(gIO, ref cmd, 4, AI_VALUE, regs);
            for (int ch = 0; ch < gIO.module.aiCh; ch++)
            {
                // Channel ch's float spans registers 2ch and 2ch+1, so channel 3 uses regs[6] and
                // regs[7]; one failed block read marks every channel Error.
                lbValue[ch].Text = err == 0 ? Protocol.Float(regs, 2 * ch).ToString("0.0000") : "Error";
                if (!multiTypeCode)
                {
                    // Without per-channel codes every channel takes channel 0's code.
                    useTypeCodes[ch] = useTypeCodes[0];
                    continue;
                }
                cmd = new CmdDebug("GetChTypeCode");
                // On a failed read the channel keeps its earlier code and its drop-down is left
                // alone.
                if (Protocol.GetChTypeCode(gIO, ref cmd, (short)ch, ref useTypeCodes[ch]) != 0) continue;
                updating = true;
                // A code missing from supportTypeCodes gives index -1, which clears the selection.
                cboType[ch].SelectedIndex = System.Array.IndexOf(supportTypeCodes, useTypeCodes[ch]);
                updating = false;
            }
            // This is the array passed to the constructor, so the caller's array is the one
            // updated.
            return useTypeCodes;
        }
    }
}
