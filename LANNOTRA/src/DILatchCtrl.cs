/*
 * Builds one high-latch and one low-latch indicator label for each digital input channel of the
 * module, then recolors them from the device's latch status whenever UpdateDILatch is called. The
 * constructor stores the I/O object, sets the palette, and lays the labels out around the designer
 * labels and button. The button sends a clear-latch command. When the offline flag is set, no
 * device call is made and the labels keep their initial dark green with white text.
 */
namespace LANNOTRA
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class DILatchCtrl : UserControl
    {
        /// <summary>
        /// Must be non-null, because the constructor reads gIO.module.diCh immediately and every
        /// read and clear call passes it on.
        /// </summary>
        CIO gIO = null;        
        /// <summary>
        /// Fixed at construction, and checked before every protocol call in this control.
        /// </summary>
        bool OffLineFlag = false;        
        Color offColor; 
        Color onColor;
        Color offForeColor;
        Color onForeColor;

		public string assemName = string.Empty;
        public string assemVer = string.Empty;
        public string protoVer = string.Empty;

        /// <summary>
        /// Indexed by channel number, with length equal to the DI channel count; both arrays are
        /// filled by InitDI.
        /// </summary>
        Label[] lbHiLatch = null;
        Label[] lbLoLatch = null;
        #region InitDI
        public DILatchCtrl(CIO  io, bool ifOffline)
        {
            gIO = io;
            OffLineFlag = ifOffline;                     
            lbHiLatch = new Label[gIO.module.diCh];       
            onColor = Color.Lime;
            onForeColor = Color.DimGray;
            offColor = Color.FromArgb(0, 64, 0);
            offForeColor = Color.LightGray;
            // Must run before InitDI, which positions everything relative to lbHiLatchDI,
            // lbLoLatchDI and btnClrLatch; those are still null until this call.
            InitializeComponent();
            InitDI(gIO.module.diCh);      
        }
        private void InitDI(int diCh) // 依 DI 通道數動態生成項目
        {
            try
            {                
                int diWidth = 50;
                int h_space = 15;
                int diHeight = 18;
                int v_space = 25;

                //鎖存偵測
                lbHiLatch = new Label[diCh];
                lbLoLatch = new Label[diCh];             
                // With one channel, the high and low labels sit side by side in a single row, so
                // the low header moves to the right of the high header: 20 + 94 + 15 - 10 = 119.
                // The high label goes at y = 10 + 19 + 10 = 39.
                if (diCh == 1)
                {
                    // 高態鎖
                    int ch = 0;
                    lbHiLatch[ch] = new Label();
                    lbHiLatch[ch].Width = diWidth;
                    lbHiLatch[ch].Height = diHeight - 3;
                    lbHiLatch[ch].Name = "DIH_Latch" + ch;
                    lbHiLatch[ch].Text = "CH:" + String.Format("{0:D2}", ch);
                    lbHiLatch[ch].ForeColor = Color.White;
                    lbHiLatch[ch].BackColor = Color.DarkGreen;
                    lbHiLatch[ch].Location = new Point(lbHiLatchDI.Left, lbHiLatchDI.Top + lbHiLatchDI.Height + 10);
                    this.Controls.Add(lbHiLatch[ch]);

                    // 低態鎖
                    lbLoLatchDI.Left = lbHiLatchDI.Left + lbHiLatchDI.Width + h_space - 10;
                    lbLoLatchDI.Top = lbHiLatchDI.Top;
                    lbLoLatch[ch] = new Label();
                    lbLoLatch[ch].Width = diWidth;
                    lbLoLatch[ch].Height = diHeight - 3;
                    lbLoLatch[ch].Name = "DIL_Latch" + ch;
                    lbLoLatch[ch].Text = "CH:" + String.Format("{0:D2}", ch);
                    lbLoLatch[ch].ForeColor = Color.White;
                    lbLoLatch[ch].BackColor = Color.DarkGreen;
                    lbLoLatch[ch].Location = new Point(lbLoLatchDI.Left, lbHiLatch[ch].Top);
                    this.Controls.Add(lbLoLatch[ch]);
                    // Clear Button
                    btnClrLatch.Left = lbHiLatchDI.Left;
                    // For one channel the button lands at y = 39 + 15 + 10 = 64, the control
                    // height becomes 64 + 24 + 10 = 98, and the width becomes 119 + 94 + 10 = 223.
                    btnClrLatch.Top = lbLoLatch[ch].Top + lbLoLatch[ch].Height + 10;

                    this.Height = btnClrLatch.Top + btnClrLatch.Height + 10;
                    this.Width = lbLoLatchDI.Left + lbLoLatchDI.Width + 10;
                }
                else
                {
                    for (int ch = 0; ch < diCh; ch++)
                    {
                        // 高態鎖
                        lbHiLatch[ch] = new Label();
                        lbHiLatch[ch].Width = diWidth;
                        lbHiLatch[ch].Height = diHeight - 3;
                        lbHiLatch[ch].Name = "DIH_Latch" + ch;
                        lbHiLatch[ch].Text = "CH:" + String.Format("{0:D2}", ch);
                        lbHiLatch[ch].ForeColor = Color.White;
                        lbHiLatch[ch].BackColor = Color.DarkGreen;
                        // Above four channels, labels wrap eight to a row starting at x = 20, with
                        // rows 20 px apart. For example, channel 10 goes to x = 20 + 2*65 = 150
                        // and y = 10 + 30 + 1*20 = 60.
                        if (diCh > 4)
                        {
                            lbHiLatch[ch].Location = new Point(20 + ((ch % 8) * (lbHiLatch[ch].Width + h_space)),
                                                                lbHiLatchDI.Top + 30 + ((ch / 8) * (v_space - 5)));
                        }
                        else
                        {
                            // From two to four channels, the labels form one row on the same line
                            // as the header, just right of it: x = 20 + 94 + ch*65.
                            lbHiLatch[ch].Location = new Point(lbHiLatchDI.Left + lbHiLatchDI.Width + ((ch % 8) * (lbHiLatch[ch].Width + h_space)),
                                                                lbHiLatchDI.Top);
                        }
                        this.Controls.Add(lbHiLatch[ch]);
                    }
                    // Low Latch
                    lbLoLatchDI.Left = lbHiLatchDI.Left;
                    // Places the low section 20 px below the last high label, which is on the
                    // bottom row of the grid. If diCh is 0, indexing diCh - 1 throws here and the
                    // catch below reports it.
                    lbLoLatchDI.Top = lbHiLatch[diCh - 1].Top + lbHiLatch[diCh - 1].Height + 20;

                    // 低態鎖
                    for (int ch = 0; ch < diCh; ch++)
                    {
                        lbLoLatch[ch] = new Label();
                        lbLoLatch[ch].Width = diWidth;
                        lbLoLatch[ch].Height = diHeight - 3;
                        lbLoLatch[ch].Name = "DIL_Latch" + ch;
                        lbLoLatch[ch].Text = "CH:" + String.Format("{0:D2}", ch);
                        lbLoLatch[ch].ForeColor = Color.White;
                        lbLoLatch[ch].BackColor = Color.DarkGreen;
                        if (diCh > 4)
                        {
                            lbLoLatch[ch].Location = new Point(20 + ((ch % 8) * (lbLoLatch[ch].Width + h_space)),
                                                                lbLoLatchDI.Top + 30 + ((ch / 8) * (v_space - 5)));
                        }
                        else
                        {
                            lbLoLatch[ch].Location = new Point(lbHiLatchDI.Left + lbHiLatchDI.Width + ((ch % 8) * (lbLoLatch[ch].Width + h_space)),
                                                                lbLoLatchDI.Top);
                        }
                        this.Controls.Add(lbLoLatch[ch]);
                    }
                    // Clear Button
                    btnClrLatch.Left = lbHiLatchDI.Left;
                    btnClrLatch.Top = lbLoLatch[diCh - 1].Top + lbLoLatch[diCh - 1].Height + 20;

                    this.Height = btnClrLatch.Top + btnClrLatch.Height + 10;
                    // Above eight channels, the width is set by the eighth label, at the end of
                    // the first full row: 20 + 7*65 + 50 + 5 = 530. Otherwise it is set by the
                    // last label plus 20.
                    if (diCh > 8)
                    {
                        this.Width = lbLoLatch[7].Left + lbLoLatch[7].Width + 5;
                    }
                    else
                    {
                        this.Width = lbLoLatch[diCh - 1].Left + lbLoLatch[diCh - 1].Width + 20;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any layout exception is reported through EventCenter, and the control is left
                // with whatever labels were added before the failure.
                EventCenter.Raise(ex.Message, "InitDI failed ");
            }
        }
        #endregion

        #region btnClrLatch_Click
        void btnClrLatch_Click(object sender, EventArgs e)
        {
            // Built even when offline, but it is used only for the protocol call.
            CmdDebug cmdDebug = new CmdDebug("ClearDILatch");
            if (!this.OffLineFlag)
            {
                DIOProtocol.ClearDILatch(gIO, ref cmdDebug);
            }
        }
        #endregion

        #region UpdateDILatch
        /// <summary>
        /// Makes two separate device reads, high latch first and then low latch. The error codes
        /// they return are not used here.
        /// </summary>
        public void UpdateDILatch()
        {
            ReadDIHiLatch();
            ReadDILoLatch();
        }

        short ReadDIHiLatch()
        {            
            short err = 0;
            uint  StatusU32 = 0;
            byte[] diLatchStatusU8 = new byte[gIO.module.diCh];
            CmdDebug cmdDebug = new CmdDebug("DIHiLatch");            
            if (!this.OffLineFlag)
            {
                // The third argument selects the latch type: this method passes 1 and
                // ReadDILoLatch passes 0. The byte array receives one status byte per channel, and
                // each byte drives the matching label.
                err = DIOProtocol.ReadDILatch(gIO, ref cmdDebug, 1, ref StatusU32, diLatchStatusU8);
                for (int i = 0; i < gIO.module.diCh; i++)
                {
                    SetColor(lbHiLatch[i], diLatchStatusU8[i]);
                }
            }            
            return err;
        }
        short ReadDILoLatch()
        {
            uint StatusU32 = 0;
            byte [] diLatchStatusU8 = new byte[gIO.module.diCh];
            short err = 0;
            CmdDebug cmdDebug = new CmdDebug("DILoLatch");            
            if (!this.OffLineFlag)
            {
                err = DIOProtocol.ReadDILatch(gIO, ref cmdDebug, 0, ref StatusU32, diLatchStatusU8);
                for (int i = 0; i < gIO.module.diCh; i++)
                {
                    SetColor(lbLoLatch[i], diLatchStatusU8[i]);
                }
            }
            return err;
        }
        #endregion

        #region SetColor
        /// <summary>
        /// Only a byte equal to exactly 1 shows the lime "on" color; 0 and every other value show
        /// the dark "off" color.
        /// </summary>
        void SetColor(Label di, byte on)
        {            
            if (on == 1)
            {
                di.BackColor = onColor;
                di.ForeColor = onForeColor;
            }
            else
            {
                di.BackColor = offColor;
                di.ForeColor = offForeColor;
            }
        }
        #endregion
    }
}
