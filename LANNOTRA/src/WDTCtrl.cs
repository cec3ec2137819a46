/*
 * A WinForms control that reads, sets, resets and polls a module's watchdog through DIOProtocol
 * calls on a shared CIO object. The constructor picks a range label from the module ID, loads the
 * current timeout and enable state with GetWDTConfig, and may disable Set WDT. Set WDT resets the
 * watchdog, converts the typed timeout to the module's units and sends it with the enable flag.
 * UpdateWDT is the polling entry point: it optionally sends a heartbeat, reads the timeout status,
 * re-reads the config once after a set, and copies the status into gIO.wdtTimeout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LANNOTRA
{
	public class WDTCtrl : UserControl
	{
        private IContainer components;
        private System.Windows.Forms.Label lbWDTSec;
        private System.Windows.Forms.Button btnResetWDT;
        private System.Windows.Forms.CheckBox ckHostOK;
        private System.Windows.Forms.CheckBox ckWDTEnable;
        private System.Windows.Forms.TextBox txtWDTTime;
        private System.Windows.Forms.Label lbWDT;
        private System.Windows.Forms.Button btnSetWDT;
  
        private CIO gIO = null;
        /// <summary>
        /// Last timeout sent by Set WDT, in tenths of a second except on WDT03, where it is the raw
        /// count.
        /// </summary>
        private short wdtTimeout = 255;
        /// <summary>
        /// Set to 1 by Set WDT when Enable WDT is checked. UpdateWDT clears it after re-reading the
        /// config on a timeout.
        /// </summary>
        private short wdtEnable = 0;
        private bool OffLineFlag;

        /// <summary>
        /// Name and version of the executing assembly, filled in by the constructor.
        /// </summary>
        public string assemName = String.Empty;
        public string assemVer = String.Empty;
        public string protoVer = String.Empty;
       
#region Initialization

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.lbWDTSec = new System.Windows.Forms.Label();
            this.btnResetWDT = new System.Windows.Forms.Button();
            this.ckHostOK = new System.Windows.Forms.CheckBox();
            this.ckWDTEnable = new System.Windows.Forms.CheckBox();
            this.txtWDTTime = new System.Windows.Forms.TextBox();
            this.lbWDT = new System.Windows.Forms.Label();
            this.btnSetWDT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbWDTSec
            // 
            this.lbWDTSec.Location = new System.Drawing.Point(302, 59);
            this.lbWDTSec.Name = "lbWDTSec";
            this.lbWDTSec.Size = new System.Drawing.Size(152, 20);
            this.lbWDTSec.Text = "(0.1 ~ 25.5 sec)";
            // 
            // btnResetWDT
            // 
            this.btnResetWDT.Location = new System.Drawing.Point(96, 168);
            this.btnResetWDT.Name = "btnResetWDT";
            this.btnResetWDT.Size = new System.Drawing.Size(97, 23);
            this.btnResetWDT.TabIndex = 145;
            this.btnResetWDT.Text = "Reset WDT";
            this.btnResetWDT.Click += new System.EventHandler(this.btnResetWDT_Click);
            // 
            // ckHostOK
            // 
            this.ckHostOK.Location = new System.Drawing.Point(96, 130);
            this.ckHostOK.Name = "ckHostOK";
            this.ckHostOK.Size = new System.Drawing.Size(119, 18);
            this.ckHostOK.TabIndex = 144;
            this.ckHostOK.Text = "Send Host OK";
            // 
            // ckWDTEnable
            // 
            this.ckWDTEnable.Location = new System.Drawing.Point(96, 94);
            this.ckWDTEnable.Name = "ckWDTEnable";
            this.ckWDTEnable.Size = new System.Drawing.Size(111, 16);
            this.ckWDTEnable.TabIndex = 143;
            this.ckWDTEnable.Text = "Enable WDT";
            // 
            // txtWDTTime
            // 
            this.txtWDTTime.Location = new System.Drawing.Point(211, 59);
            this.txtWDTTime.Name = "txtWDTTime";
            this.txtWDTTime.Size = new System.Drawing.Size(74, 23);
            this.txtWDTTime.TabIndex = 142;
            this.txtWDTTime.Text = "0";
            // 
            // lbWDT
            // 
            this.lbWDT.Location = new System.Drawing.Point(100, 59);
            this.lbWDT.Name = "lbWDT";
            this.lbWDT.Size = new System.Drawing.Size(103, 20);
            this.lbWDT.Text = "WDT Timeout";
            // 
            // btnSetWDT
            // 
            this.btnSetWDT.Location = new System.Drawing.Point(211, 94);
            this.btnSetWDT.Name = "btnSetWDT";
            this.btnSetWDT.Size = new System.Drawing.Size(74, 20);
            this.btnSetWDT.TabIndex = 141;
            this.btnSetWDT.Text = "Set WDT";
            this.btnSetWDT.Click += new System.EventHandler(this.btnSetWDT_Click);
            // 
            // WDTCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbWDTSec);
            this.Controls.Add(this.btnResetWDT);
            this.Controls.Add(this.ckHostOK);
            this.Controls.Add(this.ckWDTEnable);
            this.Controls.Add(this.txtWDTTime);
            this.Controls.Add(this.lbWDT);
            this.Controls.Add(this.btnSetWDT);
            this.Name = "WDTCtrl";
            this.Size = new System.Drawing.Size(467, 283);
            this.ResumeLayout(false);

        }

#endregion
        public WDTCtrl(CIO io , bool ifOffline)
        {
            System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName asmName = thisExe.GetName(); 

            this.assemName = asmName.Name;
            this.assemVer = asmName.Version.ToString();

            // The controls must exist before the label and text box are changed below. gIO must be
            // assigned before GetWDTConfig sends its query during construction.
            InitializeComponent();

            this.gIO = io;
            this.OffLineFlag = ifOffline;

            String ID = gIO.module.ID;
            // These IDs get the 0.1 to 409.5 second label and WDT03 gets the count label. Any
            // other ID keeps the designer's 0.1 to 25.5 second label.
            if ((ID == "8KE4") || (ID == "8KE8") || (ID == "8430") || (ID == "8830") ||
                (ID == "8431") || (ID == "8831") || (ID == "iP-8441") || (ID == "iP-8841") ||
                (ID == "8410") || (ID == "8810") || (ID == "8411") || (ID == "8811") ||
                (ID == "iP-8411") || (ID == "iP-8811"))
            {
                lbWDTSec.Text = "(0.1 sec ~ 409.5 sec)";
            }
            else if (ID == "WDT03")
            {
                lbWDTSec.Text = "*30ms";
            }
            GetWDTConfig();
		
            // Setting the watchdog is blocked for online ru87K modules that use
            // auto-configuration.
            if ((gIO.module.ru87K) && (gIO.module.autoConfig) && (gIO.isOffline == false))
            {
                btnSetWDT.Enabled = false;
            }	
        }
        AutoConfigStruct offlineConfig = new AutoConfigStruct();

		private void btnSetWDT_Click( System.Object sender, System.EventArgs e )
		{
			// The watchdog is reset before the new settings are written. If the WDT03 parse below
			// fails, this reset has still been sent, but no timeout is set.
			CmdDebug cmd = new CmdDebug("ResetWDT");
			DIOProtocol.ResetWDT(this.gIO , ref cmd);

            if (gIO.module.ID == "WDT03")
            {
                // WDT03 takes the raw count as typed, in the units shown by its label. Non-numeric
                // text or values above 65535 are reported and nothing is set, and counts above 32767
                // are stored as negative shorts.
                try { this.wdtTimeout = (short)System.Convert.ToUInt16(this.txtWDTTime.Text); }
                catch (Exception ex) { EventCenter.Raise(ex.Message, "Exception at SetWDT"); return; }
            }
            else
            {
                // The timeout is sent in tenths of a second, so "2.5" becomes 25 and "409.5"
                // becomes 4095. The cast drops any further fraction.
                this.wdtTimeout = (short)(Utility.Str2Float(this.txtWDTTime.Text) * 10);
            }

            // The enable flag is sent with the timeout in the same command, so unchecking the box
            // and pressing Set WDT disables the watchdog.
            if (this.ckWDTEnable.Checked == true)
            {
                this.wdtEnable = 0x1;
            }
            else
            {
                this.wdtEnable = 0x0;
            }
            CmdDebug cmd1 = new CmdDebug("SetWDTTimeoutStatus");
            DIOProtocol.SetWDTTimer(this.gIO , ref cmd1 , this.wdtTimeout , this.wdtEnable);
		
        }

        private void GetWDTConfig()
        {          
            short ret = 0;
            short outTimer = 0;
            short outFlag = 0;
            // Maps outFlag to the checkbox: 0 gives unchecked and 1 gives checked.
            bool[] configBit = { false, true };
            
            CmdDebug cmd = new CmdDebug("GetWDTConfig");
            ret = DIOProtocol.GetWDTTimer(this.gIO, ref cmd, ref outTimer, ref outFlag);
            // On a nonzero result, the text box and checkbox keep their current values; at
            // construction these are "0" and unchecked.
            if (ret == 0)
            {
               
                if (gIO.module.ID =="WDT03") 
                {
                    // Reading back as ushort restores WDT03 counts above 32767 that were stored as
                    // negative shorts.
                    this.txtWDTTime.Text = ((ushort)outTimer).ToString();
                }
                else
                {
                    // Converts tenths back to seconds, so a stored 25 is shown as 2.5.
                    this.txtWDTTime.Text  = Utility.Float2Str(outTimer / 10f, 1, 2);               
                }  
                // outFlag must be 0 or 1; any other value throws on this index.
                this.ckWDTEnable.Checked = configBit[outFlag];
            }
        }

        public bool UpdateWDT()
        {
            // The heartbeat goes out before the status read, so an active host is reported in the
            // same poll.
            if (this.ckHostOK.Checked == true)
            {
                HostOK();
            }

            bool isTimeOut = false;

            CmdDebug cmd = new CmdDebug("GetWDTStatus");
            DIOProtocol.GetWDTStatus(this.gIO, ref cmd, ref isTimeOut);
            if (isTimeOut == true)
            {
                // wdtEnable becomes 1 only through Set WDT here, so the config is re-read once per
                // expiry after a set. The warning is raised on every poll while the status stays
                // timed out.
                if (wdtEnable == 1)
                {
                    GetWDTConfig();
                    wdtEnable = 0;
                }
                EventCenter.ConfigEvent(4, "Warning,Host WDT Timeout!", "Module Enter Safe Value,Clear WDT Status Before Output");
            }
            // The status is published on the shared CIO object so that code outside this control
            // can see whether the host watchdog has expired.
            gIO.wdtTimeout = isTimeOut;
            return isTimeOut;
        }

        private void HostOK()
        {
            CmdDebug cmd = new CmdDebug("HostOK");
            // The heartbeat is sent only when useProtocol is 0; otherwise nothing is sent.
            if (this.gIO.useProtocol == 0)
            {
                DIOProtocol.HostOK(this.gIO, ref cmd);
            }
        }

        private void btnResetWDT_Click(object sender, EventArgs e)
        {
            CmdDebug cmd = new CmdDebug("ResetWDT");
            // Only resets the watchdog; the timeout and enable state stay as they are.
            DIOProtocol.ResetWDT(this.gIO , ref cmd);
        }
       
    }	//Control
}
