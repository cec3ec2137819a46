/*
 * Builds a dialog that shows one I/O module's digital outputs and inputs and lets the user change
 * them. The constructor lays out one checkbox per DO channel and one label per DI channel, plus
 * counter labels and clear buttons when the slot reports DI counters. A 10 ms timer then polls DO
 * state, DI state and counts, and redraws them. Clicking a checkbox toggles that bit in doBit and
 * writes the whole packed word back to the slot. The DI low-pass filter value can be set and is
 * then read back. gIO and slotIndex are static, so they are shared by every instance and hold the
 * most recently constructed module.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LANNOTRA
{
	public class frm8KDIO : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbReadDI;
		private System.Windows.Forms.Label lbDIValue;
		private System.Windows.Forms.Label lbDOValue;
		private System.Windows.Forms.Label lbReadDO;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lbDILpf;
		private System.Windows.Forms.TextBox txtLpf;
		private System.Windows.Forms.Button btnLpf;
		/// <summary>
		/// Per-channel arrays. btnDO and lbDI have one entry per channel; lbCnt and btnClrCnt exist
		/// only when hasDICnt is set.
		/// </summary>
		private System.Windows.Forms.CheckBox[] btnDO;
		private System.Windows.Forms.Button[] btnClrCnt;
		private System.Windows.Forms.Label[] lbCnt;
		private System.Windows.Forms.Label[] lbDI;
		/// <summary>
		/// One byte (0 or 1) per DO channel, replaced on every timer tick by the state read back
		/// from the slot.
		/// </summary>
		private byte[] doBit;
		private System.ComponentModel.IContainer components = null;
		private bool hasDICnt = false;
		private bool hasLPF = false;
		private static CIO gIO;
		private static short slotIndex = 0;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer must
		/// be able to load this method.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm8KDIO));
			this.lbReadDI = new System.Windows.Forms.Label();
			this.lbDIValue = new System.Windows.Forms.Label();
			this.lbDOValue = new System.Windows.Forms.Label();
			this.lbReadDO = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer();
			this.lbDILpf = new System.Windows.Forms.Label();
			this.txtLpf = new System.Windows.Forms.TextBox();
			this.btnLpf = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbReadDI
			// 
			this.lbReadDI.Location = new System.Drawing.Point(21, 210);
			this.lbReadDI.Name = "lbReadDI";
			this.lbReadDI.Size = new System.Drawing.Size(67, 20);
			this.lbReadDI.Text = "DI Value";
			// 
			// lbDIValue
			// 
			this.lbDIValue.BackColor = System.Drawing.Color.DimGray;
			this.lbDIValue.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lbDIValue.ForeColor = System.Drawing.Color.White;
			this.lbDIValue.Location = new System.Drawing.Point(94, 210);
			this.lbDIValue.Name = "lbDIValue";
			this.lbDIValue.Size = new System.Drawing.Size(112, 20);
			this.lbDIValue.Text = "0";
			this.lbDIValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbDOValue
			// 
			this.lbDOValue.BackColor = System.Drawing.Color.DimGray;
			this.lbDOValue.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lbDOValue.ForeColor = System.Drawing.Color.White;
			this.lbDOValue.Location = new System.Drawing.Point(94, 27);
			this.lbDOValue.Name = "lbDOValue";
			this.lbDOValue.Size = new System.Drawing.Size(112, 20);
			this.lbDOValue.Text = "0";
			this.lbDOValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbReadDO
			// 
			this.lbReadDO.Location = new System.Drawing.Point(22, 27);
			this.lbReadDO.Name = "lbReadDO";
			this.lbReadDO.Size = new System.Drawing.Size(72, 20);
			this.lbReadDO.Text = "DO Value";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// lbDILpf
			// 
			this.lbDILpf.Location = new System.Drawing.Point(230, 210);
			this.lbDILpf.Name = "lbDILpf";
			this.lbDILpf.Size = new System.Drawing.Size(95, 20);
			this.lbDILpf.Text = "Low Pass Filter";
			// 
			// txtLpf
			// 
			this.txtLpf.Location = new System.Drawing.Point(331, 207);
			this.txtLpf.Name = "txtLpf";
			this.txtLpf.Size = new System.Drawing.Size(111, 23);
			this.txtLpf.TabIndex = 6;
			// 
			// btnLpf
			// 
			this.btnLpf.Location = new System.Drawing.Point(462, 208);
			this.btnLpf.Name = "btnLpf";
			this.btnLpf.Size = new System.Drawing.Size(63, 21);
			this.btnLpf.TabIndex = 7;
			this.btnLpf.Text = "Set";
			this.btnLpf.Click += new System.EventHandler(this.btnLpf_Click);
			// 
			// frm8KDIO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.btnLpf);
			this.Controls.Add(this.txtLpf);
			this.Controls.Add(this.lbDILpf);
			this.Controls.Add(this.lbReadDI);
			this.Controls.Add(this.lbDIValue);
			this.Controls.Add(this.lbDOValue);
			this.Controls.Add(this.lbReadDO);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frm8KDIO";
			this.Text = "frm8KDIO";
			this.Load += new System.EventHandler(this.frm8KDIO_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frm8KDIO_Closing);
			this.ResumeLayout(false);
		}
		#endregion
		
		public frm8KDIO(CIO io)
		{
			InitializeComponent();
			// gIO and slotIndex must be set before InitDI/InitDO run, because both read them.
			gIO = io;
			slotIndex = io.slotLocate;

			InitDI(gIO.module.diCh);
			InitDO(gIO.module.doCh);
		}
		
		private void InitDI(int diCh)
		{
			short lpfSwitch = 0;
			
			try
			{
				int w = 40;
				int gap_x = 15;
				int h = 18;
				int gap_y = 25;
				
				lbDI = new Label[diCh];//主機有幾個I/O就開幾個
				
				// Counter arrays are allocated only when the slot reports counters; the same check
				// gates their use in the layout loop and in the timer.
				if (Platform.Has_DI_Cnt(slotIndex) > 0)
				{
					lbCnt = new Label[diCh];
					btnClrCnt = new Button[diCh];
					hasDICnt = true;
				}
				
				if (diCh == 0)
				{
					lbReadDI.Visible = false;
					lbDIValue.Visible = false;
					lbDILpf.Visible = false;
					txtLpf.Visible = false;
					btnLpf.Visible = false;
				}
				else
				{
					// With no DO row, the DI header moves to the top of the form.
					if (gIO.module.doCh == 0)
					{
						lbReadDI.Location = new Point(7, 9);
						lbDIValue.Location = new Point(79, 9);
					}
					if (Platform.Has_DI_LPF(slotIndex) > 0)
					{
						hasLPF = true;
						txtLpf.Visible = true;
						btnLpf.Visible = true;
						lbDILpf.Visible = true;
						lbDILpf.Location = new Point(lbDIValue.Left + lbDIValue.Width + 20, lbDIValue.Top);
						txtLpf.Location = new Point(lbDILpf.Left + lbDILpf.Width + 10, lbDILpf.Top);
						btnLpf.Location = new Point(txtLpf.Left + txtLpf.Width + 10, lbDILpf.Top);
						// A nonzero filter switch disables the Set button; the current filter
						// value is still shown.
						Platform.Read_DI_LPF_Switch(slotIndex, ref lpfSwitch);
						ushort lpf = 0;
						Platform.Read_DI_LPF(slotIndex, ref lpf);
						txtLpf.Text = lpf.ToString();
						if (lpfSwitch == 0)
						{
							btnLpf.Enabled = true;
						}
						else
						{
							btnLpf.Enabled = false;
						}
					}
					else
					{
						lbDILpf.Visible = false;
						txtLpf.Visible = false;
						btnLpf.Visible = false;
					}
					for (int i = 0; i < diCh; i++)
					{
						lbDI[i] = new Label();
						lbDI[i].Width = w;
						lbDI[i].Height = h;
						lbDI[i].Name = "DI" + i.ToString();
						lbDI[i].Text = "CH:" + i.ToString();
						lbDI[i].ForeColor = Color.White;
						lbDI[i].BackColor = Color.DarkGreen;
						if (Platform.Has_DI_Cnt(slotIndex) > 0)
						{
							// Eight channels per row. With counters each row takes four gaps for
							// label, count and clear button, e.g. channel 10 sits in column 2 at x
							// = 20 + 2*(40+15) = 130 and y = 230 + 10 + 1*25*4 = 340.
							lbDI[i].Location = new Point(20 + (i % 8) * (lbDI[i].Width + gap_x), (lbDIValue.Top + lbDIValue.Height) + 10 + (i / 8) * gap_y * 4);
						}
						else
						{
							lbDI[i].Location = new Point(20 + (i % 8) * (lbDI[i].Width + gap_x), (lbDIValue.Top + lbDIValue.Height) + 10 + (i / 8) * gap_y);
						}
						this.Controls.Add(lbDI[i]);
						if (Platform.Has_DI_Cnt(slotIndex) > 0)
						{
							lbCnt[i] = new Label();
							lbCnt[i].Width = lbDI[i].Width;
							lbCnt[i].Text = "0";
							lbCnt[i].BackColor = Color.White;
							lbCnt[i].Location = new Point(lbDI[i].Left, lbDI[i].Top + lbDI[i].Height + 5);
							this.Controls.Add(lbCnt[i]);
							btnClrCnt[i] = new Button();
							btnClrCnt[i].Width = lbDI[i].Width;
							// The button's Name holds only the channel number, which
							// ClearCntHandler parses back.
							btnClrCnt[i].Name = i.ToString();
							btnClrCnt[i].Location = new Point(lbDI[i].Left, lbCnt[i].Top + lbCnt[i].Height + 5);
							btnClrCnt[i].Click += new EventHandler(ClearCntHandler);
							this.Controls.Add(btnClrCnt[i]);
						}
					}
				}
			}
			catch (Exception exc)
			{
				EventCenter.Raise(exc.Message, "InitDI failed ");
			}
		}
		
		private void InitDO(int doCh)
		{
			try
			{
				int w = 45;
				int gap_x = 15;
				int h = 22;
				int gap_y = 28;
				doBit = new byte[doCh];
				btnDO = new CheckBox[doCh];//要定義type	,不像dim可省略

				if (doCh == 0)
				{
					lbDOValue.Visible = false;
					lbReadDO.Visible = false;
				}
				else
				{
					for (int i = 0; i < doCh; i++)
					{
						btnDO[i] = new CheckBox();
						btnDO[i].Width = w;
						btnDO[i].Height = h;
						btnDO[i].Name = "DO" + i.ToString();
						btnDO[i].Text = i.ToString();
						btnDO[i].ForeColor = Color.Black;
						// Channel 9 lands at column 1, row 1: x = 20 + 1*(45+15) = 80, y = 27 + 20
						// + 10 + 28 = 85.
						btnDO[i].Location = new Point(20 + (i % 8) * (btnDO[i].Width + gap_x), (lbDOValue.Top + lbDOValue.Height) + 10 + (i / 8) * gap_y);
						btnDO[i].Click += new EventHandler(DOButtonHandler);
						this.Controls.Add(btnDO[i]);						
					}
				}

			}
			catch (Exception exc)
			{
				EventCenter.Raise(exc.Message, "InitDO failed ");
			}
		}
		private void DOButtonHandler(Object sender, System.EventArgs e)
		{
			short chIndex = 0;
			
			// Names are "DO" plus the index, so "DO5" yields 5.
			chIndex = Convert.ToInt16(((CheckBox)sender).Name.Substring(2));//按下去的名稱
			// Flips the bit between 0 and 1. Since the timer refreshes doBit from the slot, the
			// toggle starts from the last read state.
			doBit[chIndex] = (byte)(1 - doBit[chIndex]);
			// All channels are repacked and written together, so one click rewrites the full DO
			// word.
			uint d = Utility.BitToLong(doBit, gIO.module.doCh);
			Platform.i8KWriteDO(slotIndex, gIO.module.doCh, d);
		}
		private void ClearCntHandler(Object sender, System.EventArgs e)
		{
			short chIndex;
			chIndex 	= Convert.ToInt16(((Button)sender).Name);

			Platform.Clear_DI_Cnt(slotIndex, chIndex);
		}

		private void frm8KDIO_Load(System.Object sender, System.EventArgs e)
		{
			timer1.Enabled = true;
			// Polls every 10 ms until the form closes.
			timer1.Interval = 10;
			
			this.Text = "I-" + gIO.module.ID + " at slot " + slotIndex.ToString() ;			
			EventCenter.ActivatedEvent(ID, this.Handle);
		}
		public string ID
		{
			get
			{
				return gIO.module.ID ;
			}
		}

		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
			uint DI = 0;
			uint rtnDO = 0;
			// These initial arrays are only used when the matching channel count is zero;
			// otherwise they are replaced by ToBitArray results.
			byte[] do8Bit = new byte[gIO.module.doCh];
			byte[] di8Bit = new byte[gIO.module.diCh];
			
			if (gIO.module.doCh > 0)
			{
				rtnDO = Platform.i8KReadDO(slotIndex);
				do8Bit = Utility.ToBitArray(rtnDO, gIO.module.doCh);
				// Keeps doBit in step with the slot so later clicks toggle the current state.
				doBit = do8Bit;
				// Shown as eight hex digits with an h suffix, e.g. 0x2A gives "0000002Ah".
				lbDOValue.Text = String.Format("{0:X8}h", rtnDO);
				for (int i = 0; i < gIO.module.doCh; i++)
				{
					if (do8Bit[i] == 1)
						btnDO[i].Checked = true;
					else
						btnDO[i].Checked = false;
				}
			}
			
			if (gIO.module.diCh > 0)
			{
				DI = Platform.i8KDI(slotIndex, gIO.module.diCh);
				di8Bit = Utility.ToBitArray(DI, gIO.module.diCh);
				// Eight hex digits without a suffix, e.g. 0x2A gives "0000002A".
				lbDIValue.Text = String.Format("{0:X8}", DI);
				for (int i = 0; i < gIO.module.diCh; i++)
				{
					if (di8Bit[i] == 1)
					{
						lbDI[i].ForeColor = Color.Black;
						lbDI[i].BackColor = Color.FromArgb(128, 255, 128);
					}
					else
					{
						lbDI[i].ForeColor = Color.White;
						lbDI[i].BackColor = Color.Black;
					}

					if (hasDICnt)
					{
						uint cnt = 0;
						// Counts are read one channel at a time on every tick.
						Platform.Read_DI_Cnt(slotIndex, i, ref cnt);
						lbCnt[i].Text = cnt.ToString();
					}
				}
			}
		}

		private void frm8KDIO_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so no tick runs against a closing form.
			timer1.Enabled = false;
		}

		private void btnLpf_Click(System.Object sender, System.EventArgs e)
		{
			ushort lpf = 0;
			// Non-numeric, negative or over-65535 text throws here; the error is reported and
			// nothing is written.
			try { lpf = Convert.ToUInt16(txtLpf.Text); }
			catch (Exception exc) { EventCenter.Raise(exc.Message, "Exception at SetLPF"); return; }
			Platform.Set_DI_LPF(slotIndex, lpf);
			// The value is read back so the text box shows what the slot holds after the write.
			lpf = 0;
			Platform.Read_DI_LPF(slotIndex, ref lpf);
			txtLpf.Text = lpf.ToString();
		}
			
	}	
}
