/*
 * Shows a user control with one counter label and one Clear button for each digital-input channel
 * of the module held by the CIO object. The constructor builds the designer title and then lays
 * out the per-channel controls. Afterwards a caller polls UpdateCnt to refresh the labels from the
 * device, and each Clear button sends a clear command for its own channel. When the control is
 * created offline, no protocol calls are made, so the labels keep showing "0".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LANNOTRA
{
	public class DICntCtrl : System.Windows.Forms.UserControl
	{
		private	CIO		gIO;
		private Label[]	lbDICnt;
		private Button[]	btnClr;
		private Label		lbCnt;
		private bool OffLineFlag = false;
        private bool if32Bit = false;
        private bool has32BitDICnt = false;

		public string assemName = String.Empty;
		public string assemVer = String.Empty;
		public string protoVer = String.Empty;
		/// Required designer variable.
		private System.ComponentModel.IContainer components = null;
        private bool activated = false;

		/// <summary>
		/// InitializeComponent must run before InitDI, because the channel layout is positioned
		/// relative to lbCnt.
		/// </summary>
		public DICntCtrl( CIO io ,bool ifOffline, bool hex32 )
		{
            gIO = io;
            if32Bit = hex32;
            OffLineFlag = ifOffline;

			InitializeComponent();
            
            InitDI(gIO.module.diCh);
            activated = true;
		}

		private void InitDI(int diCh)
		{
			try
			{
				int lbWid=60,lbHig=18;
				int hSpace=15;
				int rowPitch=50;

				lbDICnt = new Label[diCh];
                btnClr = new Button[diCh];

				// Create controls 
				for( int i=0; i<diCh; i++ )
				{
					lbDICnt[i] = new Label();
					lbDICnt[i].Width = lbWid;
					lbDICnt[i].Height = lbHig;
					lbDICnt[i].Name = "DICnt" + i.ToString();
					lbDICnt[i].Text = "0";
					lbDICnt[i].ForeColor = System.Drawing.Color.White;
					lbDICnt[i].BackColor = System.Drawing.Color.DimGray;

					// Example: with more than four channels, the layout is an eight-column grid
					// with columns 75 px apart. Channel 10 lands in column 2, row 1, at x = 20 +
					// 2*75 = 170 and y = 10 + 30 + 50 = 90.
					if(diCh==1)
						lbDICnt[0].Location = new Point(lbCnt.Left + lbCnt.Width + 10, lbCnt.Top);
					else if((diCh>1) && (diCh<=4))
						lbDICnt[i].Location = new Point( lbCnt.Left + lbCnt.Width + (i%8)*(lbDICnt[i].Width+hSpace) , lbCnt.Top );
					else
						lbDICnt[i].Location = new Point( 20 + (i%8)*(lbDICnt[i].Width+hSpace) , lbCnt.Top + 30 + (i/8)*rowPitch );
					Controls.Add(lbDICnt[i]);

					btnClr[i] = new Button();
					btnClr[i].Width = lbWid;
					btnClr[i].Height = lbHig+3;
					// The Click handler recovers the channel from this name by skipping its first
					// three characters, so the prefix must stay three characters long.
					btnClr[i].Name = "Clr" + i.ToString();
					btnClr[i].Text = "Clear";

					if(diCh==1)
						btnClr[0].Location = new Point(lbDICnt[0].Left+lbDICnt[0].Width + 10, lbCnt.Top);
					else if((diCh>1) && (diCh<=4))
						btnClr[i].Location = new Point( lbCnt.Left + lbCnt.Width + (i%8)*(btnClr[i].Width+hSpace) , lbDICnt[0].Top + 30 );
					else
						btnClr[i].Location = new Point( 20 + (i%8)*(btnClr[i].Width+hSpace) , lbDICnt[0].Top + 30 + (i/8)*rowPitch );
					Controls.Add(btnClr[i]);
					btnClr[i].Click += new EventHandler(ClrCntButtonHandler);
				}

				// The size is fitted to the last button, or to the eighth button once there is
				// more than one row. With zero channels the index is -1, so an exception is thrown
				// and reported below.
				this.Height = btnClr[diCh-1].Top + btnClr[diCh-1].Height + 10;
				if(diCh>8)
					this.Width  = btnClr[7].Left+btnClr[7].Width+5;
				else
					this.Width  = btnClr[diCh-1].Left+btnClr[diCh-1].Width+5;
			}
			catch( Exception e )
			{
				EventCenter.Raise( e.Message, "InitDI failed " );
			}
		}
		
		private void ClrCntButtonHandler(Object sender, EventArgs e)
		{
			short chIndex=0;

			chIndex = Convert.ToInt16(((Button)sender).Name.Substring(3));
			ClearDICnt(chIndex);
		}

        public void UpdateCnt()
        {
            // Channels are read one after another, so a failed read marks only that channel's
            // label.
            for (int i = 0; i < gIO.module.diCh; i++)
                ReadDICnt(i);
        }

		// Read the counter
		private short ReadDICnt(int chIndex)
		{
		short err=0;
        UInt32 cnt = 0;
        CmdDebug cmdDbg = new CmdDebug("ReadDICnt");

			// Offline, the label is left unchanged and 0 is returned.
			if( !OffLineFlag )
			{
				err = DIOProtocol.ReadDICnt( gIO, ref cmdDbg, chIndex, ref cnt );
				if(err==0)
				{
					lbDICnt[chIndex].Text=cnt.ToString();
				}
				else
					lbDICnt[chIndex].Text="Error";
			}

			return err;
		}

		// Clear the counter
		private short ClearDICnt(int chIndex)
		{
		short err=0;
		CmdDebug cmdDbg = new CmdDebug("ClearDICnt");

			// Clearing does not redraw the label. The new value appears only on the next UpdateCnt
			// call.
			if( !OffLineFlag )
			{
				err = DIOProtocol.ClearDICnt( gIO, ref cmdDbg, chIndex );
			}

			return err;
		}

		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		// Required method for Designer support - do not modify 
		// the contents of this method with the code editor
		private void InitializeComponent()
		{
            this.lbCnt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCnt
            // 
            this.lbCnt.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lbCnt.Location = new System.Drawing.Point(20, 10);
            this.lbCnt.Name = "lbCnt";
            this.lbCnt.Size = new System.Drawing.Size(94, 20);
            this.lbCnt.Text = "DI Counter";
            // 
            // DICntCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbCnt);
            this.Name = "DICntCtrl";
            this.Size = new System.Drawing.Size(503, 284);
            this.ResumeLayout(false);

		}
	}
}
