/*
 * Shows one temperature-offset row per analog input channel: a text box with "+" and "-" buttons.
 * Offsets are read and written through AIProtocol using the shared CIO. The constructor builds the
 * rows, then reads every channel's offset into its box. A button press parses the box, scales it
 * by ten, steps it by one, clamps it, writes it, and re-reads the channel on success.
 * UpdateCHTemperEnable later switches buttons on or off from channel type codes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace LANNOTRA
{
    public class TemperOffsetCtrl : UserControl
    {
        private CIO gIO;
        public string assemName = string.Empty;
        public string assemVer = string.Empty;
        private bool OffLineFlag;    //true --offline   false--online 

        /// <summary>
        /// Index i of upTemp, downTemp and txtCHTemp is channel i; the button names carry that
        /// index.
        /// </summary>
        private Button[] upTemp;       //dynamic array storing up  buttons of temperature offset
        private Button[] downTemp;    //dynamic array storing down buttons of temperature offset
        private TextBox[] txtCHTemp;

        private System.ComponentModel.IContainer components;
        private Label lbTempOffset;


        public TemperOffsetCtrl(CIO io, bool ifOffline)
        {
            // Name and version come from the assembly running this code and are kept in the public
            // fields.
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = assembly.GetName();

            assemName = assemblyName.Name;
            assemVer = assemblyName.Version.ToString();

            // gIO must be assigned before InitUI, which reads gIO.module for the channel count,
            // the disable rule and the final size.
            InitializeComponent();
            gIO = io;
            OffLineFlag = ifOffline;
            InitUI(gIO.module.aiCh);

            // Runs after InitUI because GetChTempOffset writes into txtCHTemp; a failed read
            // leaves "+00.00" in that box.
            for (short i = 0; i < gIO.module.aiCh; i++)
            {
                this.GetChTempOffset(i);
            }

        }

        void InitUI(int aiCh)
        {
            try
            {
                int rowPitch = 30;
                int left = 5;
                int top = 18;

                upTemp = new Button[aiCh];
                downTemp = new Button[aiCh];
                txtCHTemp = new TextBox[aiCh];

                // Ten- and twenty-channel modules use a tighter 27-pixel row pitch; other counts
                // use 30.
                if (aiCh == 10 || aiCh == 20)
                {
                    rowPitch = 27;
                }
                else
                {
                    rowPitch = 30;
                }

                for (int i = 0; i < aiCh; i++)
                {
                    // Each row starts at x=20, so the 40-wide box ends at 60, "+" sits at 65 and
                    // "-" at 85.
                    left = 20;

                    txtCHTemp[i] = new TextBox();
                    txtCHTemp[i].Width = 40;
                    txtCHTemp[i].Height = 25;
                    // The "TP"/"TN" prefixes and the index after them are parsed back in upEvent
                    // and downEvent, so these names must keep that form.
                    txtCHTemp[i].Name = "TEM" + i.ToString();
                    txtCHTemp[i].Text = "+00.00";

                    txtCHTemp[i].Location = new Point(left, top + i * rowPitch);
                    this.Controls.Add(txtCHTemp[i]);


                    left += txtCHTemp[i].Width + 5;

                    upTemp[i] = new Button();
                    upTemp[i].Width = 20;
                    upTemp[i].Height = 20;
                    upTemp[i].Name = "TP" + i.ToString();
                    upTemp[i].Text = "+";

                    upTemp[i].Font = new System.Drawing.Font("Arial", 7.0F, FontStyle.Regular);
                    upTemp[i].Location = new Point(left, top + i * rowPitch);
                    this.Controls.Add(upTemp[i]);
                    upTemp[i].Click += new EventHandler(upEvent);

                    downTemp[i] = new Button();
                    downTemp[i].Width = 20;
                    downTemp[i].Height = 20;
                    downTemp[i].Name = "TN" + i.ToString();
                    downTemp[i].Text = "-";
                    downTemp[i].Font = new System.Drawing.Font("Arial", 7.0F, FontStyle.Regular);
                    downTemp[i].Location = new Point(left + 20, top + i * rowPitch);
                    this.Controls.Add(downTemp[i]);
                    downTemp[i].Click += new EventHandler(downEvent);

                    // While the module has ru87K and autoConfig and the IO is online, offsets
                    // can't be changed here.
                    if (gIO.module.ru87K && gIO.module.autoConfig && !(gIO.isOffline))
                    {
                        downTemp[i].Enabled = false;
                        upTemp[i].Enabled = false;
                    }

                }

                // The control is sized to the last "-" button; with 8 channels at pitch 30 that is
                // 18+210+20+10 = 268 high and 85+20+5 = 110 wide. With zero channels the index -1
                // throws, and the catch reports it.
                this.Height = downTemp[this.gIO.module.aiCh - 1].Top + downTemp[this.gIO.module.aiCh - 1].Height + 10;
                this.Width = downTemp[this.gIO.module.aiCh - 1].Left + downTemp[this.gIO.module.aiCh - 1].Width + 5;
            }
            catch (Exception ex)
            {
                EventCenter.Raise(ex.Message, "InitAI failed ");
            }
        }

        void upEvent(object sender, EventArgs e)
        {
            short ret = 0;
            if (((Button)sender).Name.Substring(0, 2) == "TP")
            {
                // Substring(2) drops the two-letter prefix, so "TP3" gives channel 3.
                short ch = Convert.ToInt16(((Button)sender).Name.Substring(2));
                // The offset is handled in tenths: if the box parses to 1.25, value becomes 12.5,
                // then 13.5, and SetChTempOffset's short cast sends 13.
                double value = Utility.Str2Float(this.txtCHTemp[ch].Text) * 10;
                value++;
                // The upper bound is 127; downEvent keeps -128 as the lower bound.
                if (value >= 127) value = 127;

                ret = this.SetChTempOffset(ch, (float)value);
                if (ret == 0)
                {
                    // Re-reading replaces the box text with the device's value, so the next press
                    // starts from what was stored.
                    ret = this.GetChTempOffset(ch);
                }

            }
        }

        void downEvent(object sender, EventArgs e)
        {
            double value = 0;
            short ret = 0;
            if (((Button)sender).Name.Substring(0, 2) == "TN")
            {
                short ch = Convert.ToInt16(((Button)sender).Name.Substring(2));
                value = Utility.Str2Float(this.txtCHTemp[ch].Text) * 10;
                value--;
                if (value < -128)
                    value = -128;
                ret = this.SetChTempOffset(ch, (float)value);

                if (ret == 0)
                {
                    ret = this.GetChTempOffset(ch);
                }
            }
        }

        public short SetChTempOffset(short chIndex, float tempOffset)
        {
            CmdDebug cmd = new CmdDebug("SetChTempOffset");
            // The float is truncated toward zero by the short cast. There is no try/catch here, so
            // protocol exceptions reach the button handler.
            return AIProtocol.SetTemperatureOffset(this.gIO, ref cmd, chIndex, (short)tempOffset);


        }

        public short GetChTempOffset(short chIndex)
        {
            short ret = 0;
            float tempOffset = 0;
            CmdDebug cmd = new CmdDebug("GetChTempOffset");
            try
            {
                // If this call throws, ret stays 0, so the caller still gets 0 after the exception
                // is reported.
                ret = AIProtocol.GetTemperatureOffset(this.gIO, ref cmd, chIndex, ref tempOffset);
                if (ret == 0)
                {
                    // The box is only changed on a zero return code.
                    this.txtCHTemp[chIndex].Text = string.Format("{0}", Utility.Float2Str(tempOffset, 2, 2));
                }

            }
            catch (Exception e)
            {
                EventCenter.Raise(e.Message, "Exception at GetChTempOffset");
            }
            return ret;
        }

        /// <summary>
        /// InitUI must have run first. channelType needs aiCh entries when isMultiType is true;
        /// otherwise only entry 0 is read, and it applies to every channel.
        /// </summary>
        public void UpdateCHTemperEnable(bool isMultiType, byte[] channelType)
        {
            if (isMultiType)
            {
                for (int i = 0; i < this.gIO.module.aiCh; i++)
                {
                    // Only type codes 14 through 25 allow offset editing, and even then the
                    // ru87K/autoConfig/online rule from InitUI still disables it.
                    if (channelType[i] >= 14 && channelType[i] <= 25)
                    {
                        if (gIO.module.ru87K && gIO.module.autoConfig && !(gIO.isOffline))
                        {
                            downTemp[i].Enabled = false;
                            upTemp[i].Enabled = false;
                        }
                        else
                        {
                            upTemp[i].Enabled = true;
                            downTemp[i].Enabled = true;
                        }

                    }
                    else
                    {
                        upTemp[i].Enabled = false;
                        downTemp[i].Enabled = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.gIO.module.aiCh; i++)
                {
                    if (channelType[0] >= 14 && channelType[0] <= 25)
                    {
                        if (gIO.module.ru87K && gIO.module.autoConfig && !(gIO.isOffline))
                        {
                            downTemp[i].Enabled = false;
                            upTemp[i].Enabled = false;
                        }
                        else
                        {
                            upTemp[i].Enabled = true;
                            downTemp[i].Enabled = true;
                        }
                    }
                    else
                    {
                        upTemp[i].Enabled = false;
                        downTemp[i].Enabled = false;
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the child controls, so the row controls added in
            // InitUI are released here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header label fills the top 17 pixels, which is why rows start at top 18. The 144x394
        /// size is replaced by InitUI.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTempOffset = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTempOffset
            // 
            this.lbTempOffset.Location = new System.Drawing.Point(3, 0);
            this.lbTempOffset.Name = "lbTempOffset";
            this.lbTempOffset.Size = new System.Drawing.Size(131, 17);
            this.lbTempOffset.Text = "Temperature Offset";
            // 
            // TemperOffsetCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbTempOffset);
            this.Name = "TemperOffsetCtrl";
            this.Size = new System.Drawing.Size(144, 394);
            this.ResumeLayout(false);
        }
    }
}
