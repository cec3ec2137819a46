/*
 * Shows a modal dialog that configures an I/O module and displays live sensor readings, opened
 * through AI_Thermometer.Execute. The constructor builds the configuration tab, 20 pairs of sensor
 * labels and the version list. On load, the form asks the module for each channel's sensor count
 * and serial numbers and fills a tree. On first activation it runs a polling loop on the UI thread
 * that reads 20 values for the selected channel and pumps messages between passes. Three flags
 * (runFlag, activated, frmActivated) tie together the loop, the EventCenter handlers and closing:
 * clearing runFlag ends the loop, and the handlers act only while activated is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Threading;

namespace LANNOTRA
{ 
	public class UI_Thermometer : System.Windows.Forms.Form
	{
		
		CIO gIO;
		ConfigCtrl ioConfig;
		iniComment	iniCtrl;

		/// <summary>
		/// Value labels, indexed by sensor number; RunMonitor writes indexes 0 to 19, so the array
		/// must keep at least 20 entries.
		/// </summary>
		Label[] lbAI ;
        Label[] lbCH;
		/// <summary>
		/// Set on the first Activated event so that RunMonitor starts only once, even though
		/// Activated fires each time the form regains focus.
		/// </summary>
		bool frmActivated = false;
		/// <summary>
		/// Gates OnConfigEvent and OnExceptionMessage; while it is false, those handlers ignore
		/// incoming events.
		/// </summary>
		bool activated = false;
		/// <summary>
		/// Loop condition of RunMonitor; Exit, Closing, a grade 2 config event, a failed write or a
		/// loop exception clear it.
		/// </summary>
		bool  runFlag = false;
		bool OfflineFlag = false;
        int[] chSensorCnt;
        /// <summary>
        /// Index of the channel whose sensors RunMonitor polls; it changes only through tree
        /// selection.
        /// </summary>
        private int selectedNode = 0;

        /// <summary>
        /// All four capability flags stay false here and are passed unchanged to the ConfigCtrl
        /// constructor.
        /// </summary>
        bool supportParity = false;
        bool supportDelay = false;
        bool supportModbusEngineer = false;
        bool supportModuleTypeCode = false;

        private TabControl tabUI;
        private TabPage tbConfiguration;
        private Button btnSetting;
        private TabPage tbAI;
        private TabPage tbEvent;
        private CheckBox ckLogOption;
        private ListBox lstEvent;
        private Button btnSaveEvent;
        private Button btnClear;
        private TabPage tbAbout;
        private ListBox lstAbout;
		private System.Windows.Forms.StatusBar	statusBar;
        private Button btnExit;
        private ProgressBar pBar;

        public string assemName = string.Empty;
        public string assemVer = string.Empty;
        private TreeView tView;
        private Label lbChIndex;
        private Button btnRefresh;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The EventCenter subscriptions happen outside the try block, so they stay registered even
		/// when setup fails; any exception inside the try skips the remaining setup steps without a
		/// message.
		/// </summary>
		public UI_Thermometer(CIO io, bool ifOffline)
#region Initial AIForm 
		{
            System.Reflection.Assembly asInfo = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName asName = asInfo.GetName();
            assemName = asName.Name;
            assemVer = asName.Version.ToString();
            InitializeComponent();

            EventCenter.doConfigEvent += new EventCenter.ConfigEventHandler(OnConfigEvent);
            EventCenter.ExceptionEvent += new EventCenter.ExceptionHandler(OnExceptionMessage);
            EventCenter.ProtocolChangedEvent += new EventCenter.ProtocolChangedHandler(OnProtocolChanged);

			try	
			{
				gIO = io;

				OfflineFlag = ifOffline;

                // ConfigID must run before LoadVer, because LoadVer reads ioConfig's assembly name
                // and version.
                ConfigID(gIO, OfflineFlag);

                InitAI(20);
                LoadVer();
                chSensorCnt = new int[gIO.module.aiCh];
			}
			catch(Exception) 
			{

			}
		}
#endregion
		#region ConfigID
		/// <summary>
		/// Adds the ConfigCtrl to the configuration tab. For remote or slotted modules that are not
		/// ru87K, it also places an iniComment just above the settings button and widens the button
		/// to match. It then hides the event log when debugging is off and locks the settings
		/// button for auto-configured online modules.
		/// </summary>
		private void ConfigID(CIO io, bool ifOffline)
		{
            ioConfig = new ConfigCtrl(io, ifOffline, supportParity, supportDelay, supportModbusEngineer, supportModuleTypeCode);
            tbConfiguration.Controls.Add(ioConfig);

            int tbIndex;
            if (gIO.isRemote || gIO.slotLocate >= 0)
            {
                if (!(gIO.module.ru87K))
                {
                    iniCtrl = new iniComment(gIO);
                    tabUI.TabPages[0].Controls.Add(iniCtrl);
                    iniCtrl.Location = new Point(btnSetting.Left, btnSetting.Top - btnSetting.Height - 10);
                    btnSetting.Width = iniCtrl.Width;
                    btnSetting.Text = "Write Configurations to I/O Module";
                }
            }
			activated = false;
			frmActivated = false;

            // Finds the tab by its Name rather than a fixed index, because earlier tabs could
            // change position.
            if (gIO.ifDebug == 0)
            {
                tbIndex = 0;
                foreach (TabPage mytp in tabUI.TabPages)
                {
                    if (mytp.Name == "tbEvent")
                        break;
                    tbIndex++;
                }
                tabUI.TabPages.RemoveAt(tbIndex);
            }
            if (gIO.module.autoConfig && !gIO.isOffline)
            {
                btnSetting.Enabled = false;
            }

		}
		#endregion
		#region AllocationDynamicControl
        /// <summary>
        /// Lays out one name label and one value label per channel in a grid. chMax is the number
        /// of rows per column, and i / chMax picks the column. With aiCh = 20: chMax = 10 and
        /// rowPitch = 27, and left starts at 3 + 288 + 10 = 301. For i = 13 this gives column 1,
        /// row 3, so the name label sits at (631, 121) and the value label at (696, 121).
        /// </summary>
        private void InitAI(int aiCh)
		{
            #region AI initiation

            int colPitch = 330;
            int top = 40, rowPitch = 35;
            int chMax =aiCh /2;
            int left = 20;

            if (aiCh <= 10)
                chMax = aiCh;
            else
                chMax = aiCh / 2;

            if (aiCh == 10 || aiCh == 20)
                rowPitch = 27;
            else
                rowPitch = 30;


            lbCH = new Label[aiCh];
            lbAI = new Label[aiCh];
            
            for (int i = 0; i < aiCh; i++)
            {
                lbCH[i] = new System.Windows.Forms.Label();
                lbAI[i] = new System.Windows.Forms.Label();
            }

            for (int i = 0; i < aiCh; i++)
            { 
                // left is reset on every pass because the step below shifts it right for the value
                // label of the same row.
                left = tView.Left + tView.Width + 10;
				lbCH[i].Width = 60;
				lbCH[i].Height = 22;
				lbCH[i].Name = "AI_CH" + i.ToString();
                lbCH[i].Text = string.Format("Sensor:{0:D2}", i);
                lbCH[i].Location = new System.Drawing.Point(left + (i / chMax) * colPitch, top + ((i % chMax) * rowPitch));
                tbAI.Controls.Add(lbCH[i]);

                left = left + lbCH[i].Width + 5;

				lbAI[i].Width = 140;
				lbAI[i].Height = 22;
				lbAI[i].Name = "AI" + i.ToString();
				lbAI[i].Text = "CH:" + i.ToString();
                lbAI[i].ForeColor = System.Drawing.Color.Black;
                lbAI[i].BackColor = System.Drawing.Color.White;
                lbAI[i].Location = new System.Drawing.Point(left + (i / chMax) * colPitch, top + ((i % chMax) * rowPitch));
                tbAI.Controls.Add(lbAI[i]);

            }
			#endregion
		}
		#endregion
        /// <summary>
        /// Rebuilds the tree from scratch so that the index of each top-level node equals its
        /// channel number, which tView_AfterSelect relies on. A channel whose count query fails
        /// keeps a node with no children and a count of 0.
        /// </summary>
        private void GetSensorMap()
        {
            short sret = 0;
            ushort chSensor = 0;
            tView.Nodes.Clear();
            chSensorCnt = new int[gIO.module.aiCh];
            for (int ch = 0; ch < gIO.module.aiCh; ch++)
            {
                tView.Nodes.Add("CH_ " + ch.ToString());
                CmdDebug myCmd = new CmdDebug("Get Sensor Cnt");
                sret = AIProtocol.GetCH_SensorCnt(gIO, ref myCmd, ch, ref chSensor);
                if (sret == 0)
                {
                    string serialNo = string.Empty;
                    chSensorCnt[ch] = chSensor;
                    for (short i = 0; i < chSensor; i++)
                    {
                        myCmd = new CmdDebug("Get Sensor SerialNo");
                        serialNo = string.Empty;
                        // The return code is not checked, so a failed serial query still adds a
                        // child node, whose serial part may be empty.
                        sret = AIProtocol.GetCH_SensorSerialNo(gIO, ref myCmd, ch, i, ref serialNo);
                        tView.Nodes[ch].Nodes.Add("Sensor_" + i.ToString() + "_"+ serialNo);
                    }
                }
            }
        }
                
        /// <summary>
        /// MessageBox.Show takes the text first, so the source string becomes the body and msg the
        /// caption.
        /// </summary>
        private void OnExceptionMessage(string exceptionSource, string msg)
        {
            if (activated)
            {
                MessageBox.Show(exceptionSource, msg);
            }
        }

        private void OnProtocolChanged(int protocol)
        {
            if (gIO.isRemote)
            {

            }
        }

		/// <summary>
		/// Grade 0 is added to the list only when "Log All Commands" is checked, and grade 4 only
		/// updates the status bar. Grade 2 stops polling and closes the form. Other grades show a
		/// box and log the entry, and unknown grades do nothing but pump messages.
		/// </summary>
		private void OnConfigEvent(int grade, string title, string message)
		{
            if (activated)
            {
                switch (grade)
                {

                    case 0://WriteDebug
                    case 4://void WriteMessage()
                        if (ckLogOption.Checked)
                        {
                            if (grade == 0)
                                lstEvent.Items.Add(title + "==>" + message);
                        }
                        statusBar.Text = title + "==>" + message;
                        break;
                    case 1://WriteComplete
                        MessageBox.Show(message, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;

                    case 2://Config Fail
                        if (ckLogOption.Checked)
                        {
                            lstEvent.Items.Add(title + "==>" + message);
                        }
                        MessageBox.Show(Var.communicationConfigInfo, message);
                        runFlag = false;
                        this.Close();
                        break;
                    case 3://Config Fail
                        lstEvent.Items.Add(title + "==>" + message);
                        MessageBox.Show(Var.communicationConfigError, message);
                        break;

                    case 5:
                        MessageBox.Show(Var.possibleInitConfigInfo, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;
                    case 6:
                        MessageBox.Show(Var.ZTConfigInfo, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;

                }
                Application.DoEvents();
            }
		}


        /// <summary>
        /// Lists the version of this assembly and of the IOModule, Utility and ConfigCtrl
        /// assemblies on the About tab.
        /// </summary>
        private void LoadVer()
        {
            lstAbout.Items.Add(assemName + ".dll Version :" + assemVer);
            lstAbout.Items.Add(IOModule.assemName + ".dll Version :" + IOModule.assemVer);
            lstAbout.Items.Add(Utility.assemName + ".dll Version :" + Utility.assemVer);
            lstAbout.Items.Add(ioConfig.assemName + ".dll Version :" + ioConfig.assemVer);
        }

		public string ID
		{
			get
			{
				return gIO.module.ID;
			}
		}

		public short DOCh
		{
			get
			{
				return  gIO.module.doCh; 
			}
		}
		public short DICh
		{
			get
			{
				return  gIO.module.diCh;
			}
		}
        private void btnClear_Click(object sender, EventArgs e)
        {
            lstEvent.Items.Clear();
        }
        /// <summary>
		/// 儲存事件紀錄
		/// </summary>
		private void btnSaveEvent_Click(object sender, System.EventArgs e)
		{
			try
			{
				for (int i = 0; i < lstEvent.Items.Count; i++)
				{
                    Document.TLog(ID, lstEvent.Items[i].ToString());
				}
				statusBar.Text = "Save Event Log OK";
			}
			catch (Exception err)
			{
				EventCenter.Raise(err.Message, "Exception at SaveEventMessage");
			}
		}

        private void btnSetting_Click(object sender, EventArgs e)
        {
            short sret = 0;
            // A non-zero result from UpdateModuleConfig ends polling and closes the form before
            // any remote write. iniCtrl exists only when ConfigID created it, so ToRemote runs
            // only for remote modules that are not ru87K.
            sret = ioConfig.UpdateModuleConfig(64);
            if (sret != 0)
            {
                runFlag = false;
                this.Close();
                return;
            }
            if (gIO.isRemote && iniCtrl != null)
                iniCtrl.ToRemote();
        }

        public int Firmware
        {
            get
            {
                return Utility.ToFirmware(gIO.module.Firmware);
            }
        }
        /// <summary>
        /// The sensor map is built here, before the first Activated event starts polling. The title
        /// shows the firmware as four hex digits, so 0x1A2 becomes "01A2", and it is omitted for
        /// offline modules that are not remote.
        /// </summary>
        private void UI_Thermometer_Load(object sender, EventArgs e)
        {
            try
            {
                GetSensorMap();
            }
            catch (Exception err)
            {
                EventCenter.Raise(err.Message, "Exception at FormLoad");
            }
            if (gIO.isRemote)
                this.Text = this.ID + " Firmware[" + string.Format("{0:X4}", this.Firmware) + "] [Offline Configuration]";
            else if (gIO.isOffline && !gIO.isRemote)
                this.Text = this.ID + " [Offline Configuration]";
            else
                this.Text = this.ID + " Firmware[" + string.Format( "{0:X4}", this.Firmware) + "]";
        }

        private void tView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only top-level "CH_ n" nodes change the channel, and their Index is the channel
            // number. Sensor child nodes are named "Sensor_…" and do not match unless their serial
            // text contains "CH_".
            if (e.Node.Text.IndexOf("CH_") >= 0)
            {
                selectedNode = e.Node.Index;
                lbChIndex.Text = "Select " + e.Node.Text;
            }

        }

        /// <summary>
        /// RunMonitor blocks inside this handler until runFlag clears, so the EventCenter handlers
        /// are removed only after polling ends. Events therefore reach this form only while it is
        /// polling.
        /// </summary>
        private void UI_Thermometer_Activated(object sender, EventArgs e)
        {
            if (!frmActivated)
            {
                frmActivated = true;
                runFlag = true;
                activated = true;
                try
                {
                    RunMonitor();
                    EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(OnConfigEvent);
                    EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(OnExceptionMessage);
                    EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler(OnProtocolChanged);
                }
                catch (Exception)
                {
                    runFlag = false;

                }
            }
        }

        /// <summary>
        /// Each pass reads sensors 0 to 19 of selectedNode into lbAI; for example, 25.5 is shown as
        /// "025.50", and a non-zero return shows "Error". DoEvents between passes lets Exit,
        /// Closing and tree clicks run, and those can clear runFlag or change selectedNode.
        /// </summary>
        private void RunMonitor()
		{
			short sret = 0;
			int step = 0;
            float temp = 0;
            #region 
            while (runFlag)
            {
                try
                {
                    step = 0;
                    while (step < 20)
                    {
                        CmdDebug myCmd = new CmdDebug("Get Sensor Data");
                        sret = AIProtocol.GetCH_SensorAI(gIO, ref myCmd, selectedNode, step, ref temp);
                        if (sret == 0)
                        {
                            lbAI[step].Text = string.Format("{0:000.00}", temp);
                        }
                        else
                        {
                            lbAI[step].Text = "Error";
                        }
                        step++;
                    }

                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "RunMonitor Exception happened at Step " + step.ToString());
                    runFlag = false;
                }
            }
            #endregion
		}

		private void UI_Thermometer_Closing(object sender, CancelEventArgs e)
		{
			// Clearing runFlag makes RunMonitor stop at its next check, and clearing activated
			// stops the event handlers from showing boxes while the form closes.
			runFlag = false;
			activated = false;
			frmActivated = false;
		}
		private void btnExit_Click(object sender, EventArgs e)
		{	
			runFlag = false;
			this.Close();
		}

        /// <summary>
        /// Asks the module to rescan each channel, waiting 300 ms after each request on the UI
        /// thread, then rebuilds the tree. selectedNode is not reset, so polling continues on the
        /// same channel index.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            CmdDebug myCmd;
            for (int i = 0; i < gIO.module.aiCh; i++)
            {
                myCmd = new CmdDebug("Scan Sensor " + i.ToString());
                AIProtocol.ReScanCH_Sensor(gIO, ref myCmd, i);
                Thread.Sleep(300);
            }
            GetSensorMap();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tabs and fixed controls. The sensor labels are added later by InitAI, and
        /// the Load, Activated and Closing handlers wired here drive the polling life cycle.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabUI = new System.Windows.Forms.TabControl();
            this.tbConfiguration = new System.Windows.Forms.TabPage();
            this.btnSetting = new System.Windows.Forms.Button();
            this.tbAI = new System.Windows.Forms.TabPage();
            this.tView = new System.Windows.Forms.TreeView();
            this.tbEvent = new System.Windows.Forms.TabPage();
            this.ckLogOption = new System.Windows.Forms.CheckBox();
            this.lstEvent = new System.Windows.Forms.ListBox();
            this.btnSaveEvent = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tbAbout = new System.Windows.Forms.TabPage();
            this.lstAbout = new System.Windows.Forms.ListBox();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lbChIndex = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabUI.SuspendLayout();
            this.tbConfiguration.SuspendLayout();
            this.tbAI.SuspendLayout();
            this.tbEvent.SuspendLayout();
            this.tbAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabUI
            // 
            this.tabUI.Controls.Add(this.tbConfiguration);
            this.tabUI.Controls.Add(this.tbAI);
            this.tabUI.Controls.Add(this.tbEvent);
            this.tabUI.Controls.Add(this.tbAbout);
            this.tabUI.Location = new System.Drawing.Point(3, 3);
            this.tabUI.Name = "tabUI";
            this.tabUI.SelectedIndex = 0;
            this.tabUI.Size = new System.Drawing.Size(930, 382);
            this.tabUI.TabIndex = 64;
            // 
            // tbConfiguration
            // 
            this.tbConfiguration.Controls.Add(this.btnSetting);
            this.tbConfiguration.Location = new System.Drawing.Point(4, 25);
            this.tbConfiguration.Name = "tbConfiguration";
            this.tbConfiguration.Size = new System.Drawing.Size(922, 353);
            this.tbConfiguration.Text = "Configuration";
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnSetting.Location = new System.Drawing.Point(305, 283);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(234, 27);
            this.btnSetting.TabIndex = 106;
            this.btnSetting.Text = "Set Module Configurations";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // tbAI
            // 
            this.tbAI.Controls.Add(this.btnRefresh);
            this.tbAI.Controls.Add(this.lbChIndex);
            this.tbAI.Controls.Add(this.tView);
            this.tbAI.Location = new System.Drawing.Point(4, 25);
            this.tbAI.Name = "tbAI";
            this.tbAI.Size = new System.Drawing.Size(922, 353);
            this.tbAI.Text = "Temperature";
            // 
            // tView
            // 
            this.tView.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.tView.Location = new System.Drawing.Point(3, 6);
            this.tView.Name = "tView";
            this.tView.Size = new System.Drawing.Size(288, 320);
            this.tView.TabIndex = 10;
            this.tView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tView_AfterSelect);
            // 
            // tbEvent
            // 
            this.tbEvent.Controls.Add(this.ckLogOption);
            this.tbEvent.Controls.Add(this.lstEvent);
            this.tbEvent.Controls.Add(this.btnSaveEvent);
            this.tbEvent.Controls.Add(this.btnClear);
            this.tbEvent.Location = new System.Drawing.Point(4, 25);
            this.tbEvent.Name = "tbEvent";
            this.tbEvent.Size = new System.Drawing.Size(922, 353);
            this.tbEvent.Text = "Event Log";
            // 
            // ckLogOption
            // 
            this.ckLogOption.Location = new System.Drawing.Point(315, 332);
            this.ckLogOption.Name = "ckLogOption";
            this.ckLogOption.Size = new System.Drawing.Size(147, 15);
            this.ckLogOption.TabIndex = 110;
            this.ckLogOption.Text = "Log All Commands";
            // 
            // lstEvent
            // 
            this.lstEvent.Location = new System.Drawing.Point(3, 3);
            this.lstEvent.Name = "lstEvent";
            this.lstEvent.Size = new System.Drawing.Size(950, 322);
            this.lstEvent.TabIndex = 109;
            // 
            // btnSaveEvent
            // 
            this.btnSaveEvent.Location = new System.Drawing.Point(3, 330);
            this.btnSaveEvent.Name = "btnSaveEvent";
            this.btnSaveEvent.Size = new System.Drawing.Size(177, 23);
            this.btnSaveEvent.TabIndex = 108;
            this.btnSaveEvent.Text = "Save to path\\log_report\\";
            this.btnSaveEvent.Click += new System.EventHandler(this.btnSaveEvent_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(198, 329);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(102, 23);
            this.btnClear.TabIndex = 107;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tbAbout
            // 
            this.tbAbout.Controls.Add(this.lstAbout);
            this.tbAbout.Location = new System.Drawing.Point(4, 25);
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.Size = new System.Drawing.Size(922, 353);
            this.tbAbout.Text = "About";
            // 
            // lstAbout
            // 
            this.lstAbout.Location = new System.Drawing.Point(8, 8);
            this.lstAbout.Name = "lstAbout";
            this.lstAbout.Size = new System.Drawing.Size(945, 338);
            this.lstAbout.TabIndex = 0;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 454);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(937, 24);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(7, 406);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 28);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(8, 390);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(926, 10);
            // 
            // lbChIndex
            // 
            this.lbChIndex.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lbChIndex.Location = new System.Drawing.Point(297, 6);
            this.lbChIndex.Name = "lbChIndex";
            this.lbChIndex.Size = new System.Drawing.Size(148, 20);
            this.lbChIndex.Text = "Select CH:0";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(3, 327);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(281, 25);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // UI_Thermometer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(937, 478);
            this.Controls.Add(this.tabUI);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.pBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_Thermometer";
            this.Text = "UI_Thermometer";
            this.Load += new System.EventHandler(this.UI_Thermometer_Load);
            this.Activated += new System.EventHandler(this.UI_Thermometer_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.UI_Thermometer_Closing);
            this.tabUI.ResumeLayout(false);
            this.tbConfiguration.ResumeLayout(false);
            this.tbAI.ResumeLayout(false);
            this.tbEvent.ResumeLayout(false);
            this.tbAbout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
	#region Plugin
	/// <summary>
	/// Plugin entry point: shows the form modally, changes its title if the dialog returns OK, and
	/// then disposes it. Any failure, including one from the constructor, is raised through
	/// EventCenter with the module ID.
	/// </summary>
	public class AI_Thermometer : IPlugin
	{
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                UI_Thermometer frm = new UI_Thermometer(io, ifOffline);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.Text = io.module.ID + "====[" + io.module.Firmware + "]";
                }

                frm.Dispose();
            }
            catch (Exception err)
            {
                EventCenter.Raise(io.module.ID + "Load Form Failed", err.Message);
            }

        }
	}

    #endregion

	
}
