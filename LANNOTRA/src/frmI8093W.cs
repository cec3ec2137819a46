/*
 * Shows and edits the three channels of an 8093 or 9093 encoder module in one form, and picks one
 * of the two driver wrappers by the module ID taken from the CIO object. The constructor stores
 * the ID and slot and initialises the matching driver. It then fills in the version and
 * per-channel settings through ShowConfig and hides the controls the other model lacks. When the
 * form is activated, RunMonitor polls the live channel values about every 100 ms on the UI thread
 * until Closing or Exit clears runFlag. Config0_Click writes the edited settings back and re-reads
 * them, while SetXor and btnReset act on the module at once.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;

using pac8093WNet;
using pac9093WNet;


namespace LANNOTRA
{
	public partial class frmI8093W : System.Windows.Forms.Form
	{

		#region "聲明變數"
        /// <summary>
        /// These fields are static, so every instance of this form shares the slot, ID and flags,
        /// and all handlers use the values stored by the last constructed form.
        /// </summary>
        static short  slotIndex = 0;
        /// <summary>
        /// Set to true only when the driver's Init returned 0. Load and Activated do nothing while
        /// it is false, so after a failed Init the form shows no live values.
        /// </summary>
        static bool activated = false;
        /// <summary>
        /// True while RunMonitor's polling loop should keep going. It also stops Activated from
        /// starting a second loop.
        /// </summary>
        private static bool runFlag = false;		
        /// <summary>
        /// Compared against "8093" and "9093" to choose which driver wrapper each handler calls.
        /// </summary>
        static string  ID = String.Empty;
		#endregion
		
		
		#region "視窗自動產生的區塊"
		public frmI8093W(CIO io)
		{
			// The ID must be set before Initfrm93W runs, because both the initialisation and
			// HideUI branch on it.
			ID = io.module.ID;
			//此為 Windows Form 設計工具所必須的呼叫。
			InitializeComponent();
			// Runs after InitializeComponent because it writes into the designer-created text
			// boxes and combo boxes.
			Initfrm93W (io.slotLocate);
		}
		#endregion

		#region "Initialize"
		private void   Initfrm93W (short slot)
		{
		  System.Int32 retVal = -1;

     	  slotIndex = slot;
		  activated = false;

		  // Only an ID of exactly "8093" takes this branch; every other ID is initialised through
		  // the 9093 driver.
		  if (ID =="8093" )//8093
		  {
                retVal = pac8093WNet.pac8093W.Init (slotIndex);
                // A nonzero result leaves activated false and the version boxes empty, but HideUI
                // below still runs.
                if (retVal == 0)
                {
                	// 顯示函式庫版本號及快速計數器韌體版本號
                	txtLibVer.Text = String.Format ("{0:X4}",
                		pac8093WNet.pac8093W.LibVersion ());
                	txtSlot.Text = slotIndex.ToString ();
                	// Versions are shown as four hex digits, so 0x0102 appears as "0102".
                	txtFirmware.Text = String.Format ("{0:X4}",
                		pac8093WNet.pac8093W.FirmwareVersion (slotIndex));
                
					// 顯示各個 Channel 的設定值
                	ShowConfig ();
                	activated = true;            
                }
          }             
          else//9093
          {
                retVal = pac9093WNet.pac9093W.Init (slotIndex);
                if (retVal == 0)
                {
                	// 顯示函式庫版本號及快速計數器韌體版本號
                	txtLibVer.Text = String.Format ("{0:X4}",
                		pac9093WNet.pac9093W.LibVersion ());
                	txtSlot.Text = slotIndex.ToString ();
                	txtFirmware.Text = String.Format ("{0:X4}",
                		pac9093WNet.pac9093W.FirmwareVersion (slotIndex));
                
					// 顯示各個 Channel 的設定值
                ShowConfig ();
                	activated = true;            
                }
          }             
          
         // 隱藏不需要的回読值
		 this.HideUI ();
		}
		
		
		#endregion		
		
		

		#region "隱藏不需要的 UI"
		private void   HideUI ()
		{

		  int i =0;
		  System.Windows.Forms.CheckBox[]  ckLatch = {
				  ckLatch0, ckLatch1, ckLatch2
		  };
		  System.Windows.Forms.TextBox[]   txtLatched = {
				 txtL0, txtL1, txtL2
		  };
		  System.Windows.Forms.TextBox[]   txtEnLatch = {
				 txtEn0, txtEn1, txtEn2
		  };
		  System.Windows.Forms.TextBox[]   txtFreq = {
				 txtFreq0, txtFreq1, txtFreq2
		  };
		  System.Windows.Forms.ComboBox[]   cboLPF = {
				 cboFilter0, cboFilter1, cboFilter2
		  };
     	  // The 8093 has no low-pass filter setting, while the 9093 has no index latch or
     	  // frequency readout, so each model hides the other's controls. Array position matches
     	  // channel number 0 to 2.
     	  if (ID == "8093")
		  {
            lbLPF.Visible = false;
   		  	for ( i = 0; i <3; i++ )
				{
                    cboLPF[ i].Visible = false;
					
                }
			
		  }
		  else
		  {
		  	lbLatchZ.Visible = false;
		  	lbFreq.Visible = false;
		  	lbEnLatch.Visible = false;
			for ( i = 0; i <3; i++ )
			{
				ckLatch[ i].Visible = false;
					
				txtLatched[ i].Visible = false;
				txtEnLatch[ i].Visible = false;
				txtFreq[ i].Visible = false;
			}
		  }
		}
		
		
		#endregion		

		#region "設定是否啟動 XOR 功能"
		private void   SetXor(object sender, System.EventArgs e)
		{

		  int   xor;
		  System.Windows.Forms.CheckBox[] CkXor = {
				  ckXOR0, ckXOR1, ckXOR2
		  };
		  
		  short  ch;

		  // The channel number comes from the clicked checkbox's Tag, so each XOR checkbox's Tag
		  // must hold 0, 1 or 2. A missing Tag throws NullReferenceException and a non-numeric one
		  // throws FormatException.
		  ch = System.Int16.Parse(((System.Windows.Forms.CheckBox)sender).Tag.ToString());

		  if (CkXor [ch].Checked == true)
		  	xor = 1;
		  else
		  	xor = 0;	
		  if (ID == "9093") pac9093WNet.pac9093W.SetXor(slotIndex, ch, xor); else
		  pac8093WNet.pac8093W.SetXor(slotIndex, ch, xor);
		  // Reading the register back makes the checkbox show what the module actually holds
		  // rather than what was clicked.
		  GetChannelXOR (ch); 	
		}
		#endregion


		#region "取得各個 Channel 的狀態"
		private void   GetChannelXOR (short  ch)
		{
		  int  xor = 0;
		  System.Windows.Forms.CheckBox[] CKXor = {
				  ckXOR0, ckXOR1, ckXOR2
		  };

		  if (ID == "9093") pac9093WNet.pac9093W.ReadXor(slotIndex, ch, ref xor); else
		  pac8093WNet.pac8093W.ReadXor(slotIndex, ch ,ref xor);

		  // Any nonzero XOR value counts as enabled.
		  if (xor == 0)
		  	CKXor[ch].Checked = false;
		  else
		  	CKXor[ch].Checked = true;

		}
		#endregion


		#region "視窗事件"
		private void frmI8093W_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Clearing the flag ends RunMonitor's loop when it next checks the condition, after
			// the current DoEvents and sleep return.
			runFlag = false;
		}

		private void frmI8093W_Load(object sender, System.EventArgs e)
		{
          if (!activated) return;
          // The title shows the firmware version in decimal, unlike the hex text box, so 0x0102
          // gives "258" here.
          if (ID == "8093")
               this.Text = ID + "  Firmware " + pac8093WNet.pac8093W.FirmwareVersion (slotIndex).ToString ();
          else
               this.Text = ID + "  Firmware " + pac9093WNet.pac9093W.FirmwareVersion (slotIndex).ToString ();
        }
		#endregion		     


		#region "監控計數器"
		/// <summary>
		/// Runs inside the Activated handler on the UI thread and does not return until runFlag is
		/// false. The same output variables are reused for every channel, and each value goes into
		/// that channel's text box right after it is read.
		/// </summary>
		private void RunMonitor(){
			int  Index = 0;
			int  EnableLI = 0, LatchedIndex =0;
			int  ch, iEncoderValue;
			float  frequency;			
			System.Windows.Forms.TextBox[] txtEncoder = {txtCH00, txtCH01, txtCH02};
			System.Windows.Forms.TextBox[]   txtEnLatch = { txtEn0, txtEn1, txtEn2 };
			System.Windows.Forms.TextBox[]   txtLatched = { txtL0, txtL1, txtL2 };
			System.Windows.Forms.TextBox[]   txtIndex = { txtZ0, txtZ1, txtZ2 };
			System.Windows.Forms.TextBox[]   txtFreq = { txtFreq0, txtFreq1, txtFreq2 };
			iEncoderValue=0;
			frequency=0;
			while (runFlag){
				for ( ch = 0; ch <3; ch ++){
				  // The 9093 branch reads only the encoder count and index. The 8093 branch also
				  // reads the index latch status and the frequency.
				  if (ID =="9093" )//9093
				  {
					pac9093WNet.pac9093W.ReadEncoder(slotIndex, ch, ref iEncoderValue);
					txtEncoder[ch].Text = iEncoderValue.ToString();
                    pac9093WNet.pac9093W.ReadIndex( slotIndex, ch, ref Index);
					txtIndex[ch].Text = Index.ToString();
				  }
				  else//8093 
				  {
					pac8093WNet.pac8093W.ReadEncoder( slotIndex, ch, ref iEncoderValue);
					txtEncoder[ch].Text = iEncoderValue.ToString();
                    pac8093WNet.pac8093W.ReadIndex( slotIndex, ch, ref Index);
					txtIndex[ch].Text = Index.ToString();

					pac8093WNet.pac8093W.GetIndexLatchStatus(slotIndex,ch,ref EnableLI,ref LatchedIndex);
					txtEnLatch[ch].Text = EnableLI.ToString();
					txtLatched[ch].Text = LatchedIndex.ToString();

					pac8093WNet.pac8093W.ReadFreq( slotIndex, ch, ref frequency);
					txtFreq[ ch].Text =  frequency.ToString();	
				  }
				}
				// Without DoEvents the form would freeze, and neither Exit nor Closing could run
				// to clear runFlag, so the loop would never end.
				System.Windows.Forms.Application.DoEvents ();
				// The polling period is about 100 ms plus the time it takes to read all three
				// channels.
				Thread.Sleep(100);
			}
		}
		#endregion		

	 	
		#region "退出"
		private void btnExit_Click(object sender, System.EventArgs e)
		{
		  runFlag = false;

		  // Close raises the Closing event, which clears runFlag as well. The loop ends once
		  // control returns to it from DoEvents.
		  Close ();

		}

		#endregion


		#region "顯示設定的資訊"
		/// <summary>
		/// Reads mode, preset and XOR for each channel, plus the low-pass filter on the 9093, into
		/// the controls. Mode and filter values are used directly as combo indexes, so each must be
		/// below the combo's item count or SelectedIndex throws.
		/// </summary>
		private void   ShowConfig ()
		{

		  int Preset, xor;
		  int mode;
		  int LPF;

		  System.Windows.Forms.ComboBox[] CboMode = {
				  cboMode0, cboMode1, cboMode2
		  };
		  System.Windows.Forms.TextBox[] txtPreset = {
				 txtPreset0, txtPreset1, txtPreset2
		  };
		  System.Windows.Forms.CheckBox[] CkXor = {
				  ckXOR0, ckXOR1, ckXOR2
		  };
		  System.Windows.Forms.ComboBox[] cboLPF = {
				  cboFilter0, cboFilter1, cboFilter2
		  };

		  Preset = 0;
		  xor = 0;
		  mode = 0;
		  LPF = 0;
		  for (short  ch =0; ch < 3; ch ++)
		  {

		   if (ID =="9093" )//9093
		   {
				pac9093WNet.pac9093W.ReadChannelMode(slotIndex, ch, ref mode);
				CboMode [ch].SelectedIndex = mode;

                pac9093WNet.pac9093W.GetPreset(slotIndex, ch, ref Preset);
				// The preset is shown in hex, and Config0_Click parses it back with base 16, so -1
				// is shown as "FFFFFFFF" and read back as -1.
				txtPreset[ ch].Text = Preset.ToString ("X");


				pac9093WNet.pac9093W.ReadXor (slotIndex, ch, ref xor);

				if (xor == 0)
					CkXor [ch].Checked = false;
				else
					CkXor [ch].Checked = true;


				pac9093WNet.pac9093W.GetLowPassFilter(slotIndex, ch, ref LPF);
				cboLPF[ch].SelectedIndex = LPF;

		   }
		   else//8093 
		   {
				pac8093WNet.pac8093W.ReadChannelMode(slotIndex, ch, ref mode);
				CboMode [ch].SelectedIndex = mode;

                pac8093WNet.pac8093W.GetPreset(slotIndex, ch, ref Preset);
				txtPreset[ ch].Text = Preset.ToString ("X");


				pac8093WNet.pac8093W.ReadXor (slotIndex, ch, ref xor);

				if (xor == 0)
					CkXor [ch].Checked = false;
				else
					CkXor [ch].Checked = true;
		   }
		  }
		}
		
		#endregion


		#region "Activated 事件"

		private void frmI8093W_Activated (object sender, System.EventArgs e)
		{
		  // Activated fires again whenever the form regains focus, including during DoEvents
		  // inside RunMonitor. This check keeps only one polling loop running.
		  if (runFlag || !activated) return;
		  runFlag = true;
		  // Blocks here until runFlag is cleared.
		  RunMonitor();
		}
		#endregion

		
		#region "設定 Mode,Filter,Preset,Xor"
		/// <summary>
		/// Writes every channel's settings from the controls to the module, then calls ShowConfig
		/// so the form shows the values the module reports.
		/// </summary>
		private void   Config0_Click (object sender, System.EventArgs e)
		{
		  System.Windows.Forms.ComboBox[] CboMode = {
				  cboMode0, cboMode1, cboMode2
		  };
		  System.Windows.Forms.TextBox[] txtPreset = {
				 txtPreset0, txtPreset1, txtPreset2
		  };
		  System.Windows.Forms.CheckBox[] CkXor = {
				  ckXOR0, ckXOR1, ckXOR2
		  };
		  System.Windows.Forms.ComboBox[] cboLPF = {
				  cboFilter0, cboFilter1, cboFilter2
		  };
		  System.Windows.Forms.CheckBox[] CKLatch = {
				  ckLatch0, ckLatch1, ckLatch2
		  };
		for (short  ch =0; ch < 3; ch ++)
		{
		int preset;
		// Any preset text that Convert cannot read as a 32-bit hex number is reported through
		// EventCenter, and that channel is skipped entirely, so none of its mode, XOR, filter or
		// latch settings are written.
		try { preset = System.Convert.ToInt32 (txtPreset[ch].Text,16); }
		catch (System.Exception ex) { EventCenter.Raise(ex.Message, "Exception at SetPreset CH:" + ch); continue; }
		if (ID == "9093")//9093
		{
				pac9093WNet.pac9093W.SetPreset(slotIndex, ch, preset);
				pac9093WNet.pac9093W.SetChannelMode(slotIndex, ch, CboMode [ch].SelectedIndex);
				if (CkXor [ch].Checked == true)
					pac9093WNet.pac9093W.SetXor(slotIndex, ch, 1);
				else
					pac9093WNet.pac9093W.SetXor(slotIndex, ch, 0);
				pac9093WNet.pac9093W.SetLowPassFilter(slotIndex, ch, cboLPF[ch].SelectedIndex) ;
		}
		else//8093 
		{
				pac8093WNet.pac8093W.SetPreset(slotIndex, ch, preset);
				pac8093WNet.pac8093W.SetChannelMode(slotIndex, ch, CboMode [ch].SelectedIndex);
				if (CkXor [ch].Checked == true)
					pac8093WNet.pac8093W.SetXor(slotIndex, ch, 1);
				else
					pac8093WNet.pac8093W.SetXor(slotIndex, ch, 0);
				// The index latch is set only on the 8093, and the low-pass filter only on the
				// 9093.
				if (CKLatch [ch].Checked == true)
					pac8093WNet.pac8093W.SetIndexLatchStatus (slotIndex,ch,1);
				else
					pac8093WNet.pac8093W.SetIndexLatchStatus (slotIndex,ch,0);
		}
		}
          ShowConfig ();
		}

		#endregion
		
				
		#region "reset Encoder"
		private void btnReset_Click(object sender, System.EventArgs e)
		{
		int iCh = 0;
		// Resets the encoder count of channels 0 to 2 in turn. ResetEncoder returns nothing, so a
		// failure is not reported.
		while (iCh <3){
			if (ID == "9093")//9093
			{
				pac9093WNet.pac9093W.ResetEncoder(slotIndex, iCh);
			}
			else//8093 
			{
				pac8093WNet.pac8093W.ResetEncoder(slotIndex, iCh);
			}
			iCh++;
		}
		}
		#endregion
	}
}
