/*
 * Configures and monitors a counter/frequency module of up to eight channels through the static
 * gIO connection. The constructor subscribes to EventCenter's static events and calls ConfigID,
 * which adds the shared ConfigCtrl and an optional iniComment to the first tab, drops the Event
 * tab outside debug mode, and locks the configuration inputs for online auto-config modules. Load
 * reads the module's settings into the controls while activated is false, so the change handlers
 * send nothing back. The first Activated event then sets runFlag and runs RunMonitor, a polling
 * loop on the UI thread. The loop ends when Exit, Closing, a grade-2 config event or a failed
 * update clears runFlag.
 */
namespace LANNOTRA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public partial class CounterChannelForm : Form
    {
        /// <summary>
        /// Filled by the constructor from the executing assembly's name and version, and listed on
        /// the About tab by LoadVer.
        /// </summary>
        public string assemName = string.Empty;
        public string assemVer = string.Empty;
        /// <summary>
        /// Gates the handlers that write to the device, such as EnableBatteryBackup and
        /// cboDataFormat_SelectedIndexChanged, and also gates exception pop-ups. It is false during
        /// Load and while controls are set from device data, and true once the form is first
        /// activated.
        /// </summary>
        private bool activated;
        /// <summary>
        /// One 0/1 flag per channel, indexed by channel number. EnableBatteryBackup packs it into a
        /// bit mask and GetBatteryBackup unpacks the device's mask into it, so it mirrors the eight
        /// ckEnBBackup boxes.
        /// </summary>
        private byte[] BatteryBackup = new byte[8];
        /// <summary>
        /// Built in ConfigID, which adds it to the first tab. It holds the FF bits that LoadConfig
        /// and cboDataFormat change, and its UpdateModuleConfig writes them to the module.
        /// </summary>
        private ConfigCtrl ioConfig;
        private IContainer components = null;
        /// <summary>
        /// Created only in ConfigID for remote or slotted modules that are not ru87K, so it can be
        /// null and every use checks it.
        /// </summary>
        private iniComment iniCtrl;
        /// <summary>
        /// Set on the first Activated event, so RunMonitor is entered only once per form. It also
        /// gates OnConfigEvent and the data-format handler.
        /// </summary>
        private bool frmActivated;
        private byte[] StopOnOvf = new byte[8];
        private byte[] XORBit = new byte[8];
        private byte[] LPFBit = new byte[8];
        private byte[] HiFreqBit = new byte[8];
        private byte[] CntEnBit =  new byte[8];
        /// <summary>
        /// The loop condition of RunMonitor. Clearing it from any handler ends polling at the next
        /// pass.
        /// </summary>
        private bool runFlag;
        /// <summary>
        /// When true, ReadCnt, ClearDICnt and ReadCF skip all device traffic and return 0.
        /// </summary>
        private bool OfflineFlag;
        /// <summary>
        /// Per-channel type code that ReadCF uses to pick how each channel is read and shown: 0x50
        /// shows the count as unsigned, 0x51 shows frequency, and other codes show the signed
        /// count.
        /// </summary>
        private byte[] useChTypeCode = new byte[8];
        private byte[] useChannelTypeCode = new byte[256];
        private byte[] supportChannelTypeCode = new byte[256];
        /// <summary>
        /// Set by LoadConfig to 0 or 2 from the low two FF bits. A value of 0 makes ReadCF read
        /// 0x51 channels as a float frequency.
        /// </summary>
        private short useDataFormat;
        /// <summary>
        /// Static, so it is shared by every instance of this form. The constructor and LoadConfig
        /// both assign it.
        /// </summary>
        private static CIO gIO;
        /// <summary>
        /// useTT and useFF are filled by ioConfig.GetConfig in ConfigID.
        /// </summary>
        private byte useTT;
        private byte useFF;
        private TabControl tab84;
        private TabPage tbConfiguration;
        private TabPage tbCntVal;
        private TabPage tbXORLPF;
        private TabPage tbPrsetMax;
        private TabPage tbEvent;
        private TabPage tbAbout;
        private CheckBox ckLogOption;
        private Button btnSaveEvent;
        private ListBox lstEvent;
        private Button btnClear;
        private ListBox lstAbout;
        private StatusBar statusBar;
        private Button btnExit;
        private Label lbOVF1;
        private Label lbValue;
        private ComboBox cboChMode1;
        private Button btnClr1;
        private TextBox txtVal1;
        private CheckBox ckCh1;
        private Label lbOVF0;
        private Label lbCntMode;
        private ComboBox cboChMode0;
        private Button btnClr0;
        private TextBox txtVal0;
        private CheckBox ckCh0;
        private Label lbOVF2;
        private Label lbOverflow;
        private ComboBox cboChMode2;
        private Button btnClr2;
        private TextBox txtVal2;
        private CheckBox ckCh2;
        private Label lbOVF7;
        private ComboBox cboChMode7;
        private Button btnClr7;
        private TextBox txtVal7;
        private CheckBox ckCh7;
        private Label lbOVF6;
        private ComboBox cboChMode6;
        private Button btnClr6;
        private TextBox txtVal6;
        private CheckBox ckCh6;
        private Label lbOVF5;
        private ComboBox cboChMode5;
        private Button btnClr5;
        private TextBox txtVal5;
        private CheckBox ckCh5;
        private Label lbOVF4;
        private ComboBox cboChMode4;
        private Button btnClr4;
        private TextBox txtVal4;
        private CheckBox ckCh4;
        private Label lbOVF3;
        private ComboBox cboChMode3;
        private Button btnClr3;
        private TextBox txtVal3;
        private CheckBox ckCh3;
        private Label lbX5;
        private Label lbLU5;
        private TextBox txtLPF5;
        private CheckBox ckLPF5;
        private CheckBox ckXOR5;
        private Label lbX4;
        private Label lbLU4;
        private TextBox txtLPF4;
        private CheckBox ckLPF4;
        private CheckBox ckXOR4;
        private Label lbX3;
        private Label lbLU3;
        private TextBox txtLPF3;
        private CheckBox ckLPF3;
        private CheckBox ckXOR3;
        private Label lbX2;
        private Label lbLU2;
        private TextBox txtLPF2;
        private CheckBox ckLPF2;
        private CheckBox ckXOR2;
        private Label lbX1;
        private Label lbLU1;
        private TextBox txtLPF1;
        private CheckBox ckLPF1;
        private CheckBox ckXOR1;
        private Label lbX0;
        private Label lbLU0;
        private TextBox txtLPF0;
        private CheckBox ckLPF0;
        private CheckBox ckXOR0;
        private Label lbX6;
        private Label lbLU6;
        private TextBox txtLPF6;
        private CheckBox ckLPF6;
        private CheckBox ckXOR6;
        private Label lbX7;
        private Label lbLU7;
        private TextBox txtLPF7;
        private CheckBox ckLPF7;
        private CheckBox ckXOR7;
        private CheckBox ckStopOnOV7;
        private TextBox txtMax7;
        private TextBox txtPreset7;
        private CheckBox ckStopOnOV6;
        private TextBox txtMax6;
        private TextBox txtPreset6;
        private CheckBox ckStopOnOV5;
        private TextBox txtMax5;
        private TextBox txtPreset5;
        private CheckBox ckStopOnOV4;
        private TextBox txtMax4;
        private TextBox txtPreset4;
        private CheckBox ckStopOnOV3;
        private TextBox txtMax3;
        private TextBox txtPreset3;
        private CheckBox ckStopOnOV2;
        private TextBox txtMax2;
        private TextBox txtPreset2;
        private CheckBox ckStopOnOV1;
        private TextBox txtMax1;
        private TextBox txtPreset1;
        private CheckBox ckStopOnOV0;
        private TextBox txtMax0;
        private TextBox txtPreset0;
        private Label lbMax;
        private Label lbPreset;
        private Label lbPM7;
        private Label lbPM6;
        private Label lbPM5;
        private Label lbPM4;
        private Label lbPM3;
        private Label lbPM2;
        private Label lbPM1;
        private Label lbPM0;
        private Label lbFreqFormat;
        private ComboBox cboDataFormat;
        private Button btnLPF7;
        private Button btnLPF6;
        private Button btnLPF5;
        private Button btnLPF4;
        private Button btnLPF3;
        private Button btnLPF2;
        private Button btnLPF1;
        private Button btnLPF0;
        private Button btnPresetMax7;
        private Button btnPresetMax6;
        private Button btnPresetMax5;
        private Button btnPresetMax4;
        private Button btnPresetMax3;
        private Button btnPresetMax2;
        private Button btnPresetMax1;
        private Button btnPresetMax0;
        private TextBox txtFreqTimeout;
        private Label lbFreqTimeout;
        private Button btnFreqTimeout;
        private Label lbFUTimeout;
        private Label lbDI7;
        private Label lbDI6;
        private Label lbDI5;
        private Label lbDI4;
        private Label lbDI3;
        private Label lbDI2;
        private Label lbDI1;
        private Label lbDI0;
        private ComboBox cboFreqMode0;
        private ComboBox cboFreqMode7;
        private ComboBox cboFreqMode6;
        private ComboBox cboFreqMode5;
        private ComboBox cboFreqMode4;
        private ComboBox cboFreqMode3;
        private ComboBox cboFreqMode2;
        private ComboBox cboFreqMode1;
        private Label label7;
        private Label lbDILPF7;
        private Label lbDILPF6;
        private Label lbDILPF5;
        private Label lbDILPF4;
        private Label lbDILPF3;
        private Label lbDILPF2;
        private Label lbDILPF1;
        private Label lbDILPF0;
        private Label lbDIXORLPF;
        private Label lbDIXOR;
        private Button btnSetting;
        private CheckBox ckEnBBackup7;
        private CheckBox ckEnBBackup6;
        private CheckBox ckEnBBackup5;
        private CheckBox ckEnBBackup4;
        private CheckBox ckEnBBackup3;
        private CheckBox ckEnBBackup2;
        private CheckBox ckEnBBackup1;
        private CheckBox ckEnBBackup0;
        /// <summary>
        /// Builds the form for module io. ifOffline sets OfflineFlag, which suppresses the counter
        /// reads in ReadCnt, ClearDICnt and ReadCF.
        /// </summary>
        public CounterChannelForm(CIO io, bool ifOffline)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            AssemblyName name = executingAssembly.GetName();
            this.assemName = name.Name;
            this.assemVer = name.Version.ToString();
            // gIO must be set before InitializeComponent and ConfigID, because ConfigID passes it
            // to ConfigCtrl and reads its module and remote fields.
            gIO = io;
            this.activated = false;
            this.frmActivated = false;
            this.InitializeComponent();
            // These subscriptions are to static events. They are removed in frm84_Closing, and
            // also once RunMonitor returns in frm84_Activated.
            EventCenter.doConfigEvent += new EventCenter.ConfigEventHandler(this.OnConfigEvent);
            EventCenter.ExceptionEvent += new EventCenter.ExceptionHandler(this.OnExceptionMessage);
            EventCenter.ProtocolChangedEvent += new EventCenter.ProtocolChangedHandler(this.OnProtocolChanged);
            try
            {
                this.OfflineFlag = ifOffline;
                // ConfigID must run after InitializeComponent, because it adds controls to tab84
                // and repositions btnSetting. Its failures are raised through EventCenter rather
                // than thrown out of the constructor.
                this.ConfigID();
            }
            catch (Exception exception)
            {
                EventCenter.Raise(exception.Message, "Init UI failed ");
            }
        }

        /// <summary>
        /// Capability flags passed to the ConfigCtrl constructor. ConfigID turns supportDelay on
        /// just before building the control.
        /// </summary>
        private bool supportParity = false;
        private bool supportDelay = false;
        private bool supportModbusEngineer = true;
        private bool supportModuleTypeCode = false;
        /// <summary>
        /// Subscribed with the other EventCenter handlers, but it takes no action on a protocol
        /// change.
        /// </summary>
        private void OnProtocolChanged(int protocol)
        {
        }

        private void ConfigID()
        {
            try
            {
                this.supportDelay = true;
                this.ioConfig = new ConfigCtrl(gIO, this.OfflineFlag, this.supportParity, this.supportDelay, this.supportModbusEngineer, this.supportModuleTypeCode);
                ((Control)this.tab84.TabPages[0]).Controls.Add(this.ioConfig);
                // Fills useTT and useFF from the configuration control.
                this.ioConfig.GetConfig(ref this.useTT, ref this.useFF);
                // The ini control is added only for a remote module or one with a slot (slotLocate
                // 0 or above), and never for an ru87K module.
                if (gIO.isRemote || gIO.slotLocate >= 0)
                {
                    if (!gIO.module.ru87K)
                    {
                        this.iniCtrl = new iniComment(gIO);
                        ((Control)this.tab84.TabPages[0]).Controls.Add(this.iniCtrl);
                        // Places the ini control just above btnSetting. For example, a button at
                        // Top 300 with Height 25 puts the control at 300 - 25 - 10 = 265. The
                        // button is then widened to match the control and relabelled.
                        this.iniCtrl.Location = new Point(this.btnSetting.Left, this.btnSetting.Top - this.btnSetting.Height - 10);
                        this.btnSetting.Width = this.iniCtrl.Width;
                        this.btnSetting.Text = "Write Configurations to I/O Module";
                    }
                }
                // Outside debug mode the Event tab is removed, and its index is found by page
                // name. If no page has that name, index ends at the page count, RemoveAt throws,
                // and the catch below reports it.
                if (gIO.ifDebug == 0)
                {
                    int index = 0;
                    foreach (TabPage page in this.tab84.TabPages)
                    {
                        if (page.Name == "tbEvent")
                        {
                            break;
                        }
                        index++;
                    }
                    this.tab84.TabPages.RemoveAt(index);
                }
                // An auto-config module that is online gets read-only settings. The data format,
                // per-channel enables, preset/max, frequency mode, stop-on-overflow, battery
                // backup, XOR and LPF controls are all disabled, while monitoring and Exit stay
                // usable.
                if (gIO.module.autoConfig && !gIO.isOffline)
                {
                    this.cboDataFormat.Enabled = false;
                    this.btnSetting.Enabled = false;
                    this.btnFreqTimeout.Enabled = false;
                    this.ckCh0.Enabled = false;
                    this.ckCh1.Enabled = false;
                    this.ckCh2.Enabled = false;
                    this.ckCh3.Enabled = false;
                    this.ckCh4.Enabled = false;
                    this.ckCh5.Enabled = false;
                    this.ckCh6.Enabled = false;
                    this.ckCh7.Enabled = false;
                    this.btnPresetMax0.Enabled = false;
                    this.btnPresetMax1.Enabled = false;
                    this.btnPresetMax2.Enabled = false;
                    this.btnPresetMax3.Enabled = false;
                    this.btnPresetMax4.Enabled = false;
                    this.btnPresetMax5.Enabled = false;
                    this.btnPresetMax6.Enabled = false;
                    this.btnPresetMax7.Enabled = false;
                    this.cboFreqMode0.Enabled = false;
                    this.cboFreqMode1.Enabled = false;
                    this.cboFreqMode2.Enabled = false;
                    this.cboFreqMode3.Enabled = false;
                    this.cboFreqMode4.Enabled = false;
                    this.cboFreqMode5.Enabled = false;
                    this.cboFreqMode6.Enabled = false;
                    this.cboFreqMode7.Enabled = false;
                    this.ckStopOnOV0.Enabled = false;
                    this.ckStopOnOV1.Enabled = false;
                    this.ckStopOnOV2.Enabled = false;
                    this.ckStopOnOV3.Enabled = false;
                    this.ckStopOnOV4.Enabled = false;
                    this.ckStopOnOV5.Enabled = false;
                    this.ckStopOnOV6.Enabled = false;
                    this.ckStopOnOV7.Enabled = false;
                    this.ckEnBBackup0.Enabled = false;
                    this.ckEnBBackup1.Enabled = false;
                    this.ckEnBBackup2.Enabled = false;
                    this.ckEnBBackup3.Enabled = false;
                    this.ckEnBBackup4.Enabled = false;
                    this.ckEnBBackup5.Enabled = false;
                    this.ckEnBBackup6.Enabled = false;
                    this.ckEnBBackup7.Enabled = false;
                    this.ckXOR0.Enabled = false;
                    this.ckXOR1.Enabled = false;
                    this.ckXOR2.Enabled = false;
                    this.ckXOR3.Enabled = false;
                    this.ckXOR4.Enabled = false;
                    this.ckXOR5.Enabled = false;
                    this.ckXOR6.Enabled = false;
                    this.ckXOR7.Enabled = false;
                    this.ckLPF0.Enabled = false;
                    this.ckLPF1.Enabled = false;
                    this.ckLPF2.Enabled = false;
                    this.ckLPF3.Enabled = false;
                    this.ckLPF4.Enabled = false;
                    this.ckLPF5.Enabled = false;
                    this.ckLPF6.Enabled = false;
                    this.ckLPF7.Enabled = false;
                    this.btnLPF0.Enabled = false;
                    this.btnLPF1.Enabled = false;
                    this.btnLPF2.Enabled = false;
                    this.btnLPF3.Enabled = false;
                    this.btnLPF4.Enabled = false;
                    this.btnLPF5.Enabled = false;
                    this.btnLPF6.Enabled = false;
                    this.btnLPF7.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                EventCenter.Raise(exception.Message, "ConfigID failed ");
            }
        }

        /// <summary>
        /// Shows a box only while activated is true, so exceptions during load or after Exit stay
        /// silent. exceptionSource is shown as the text and msg as the caption.
        /// </summary>
        private void OnExceptionMessage(string exceptionSource, string msg)
        {
            if (this.activated)
            {
                MessageBox.Show(exceptionSource, msg);
            }
        }

        /// <summary>
        /// Ignored until the form has been activated. Grades 0 and 4 go to the status bar, and
        /// grade 0 is also logged when ckLogOption is checked. Grades 1, 3 and 5 show a box and
        /// log. Grade 2 may log, then shows a box, stops polling and closes the form. Other grades
        /// show nothing.
        /// </summary>
        private void OnConfigEvent(int grade, string title, string message)
        {
            if (this.frmActivated)
            {
                switch (grade)
                {
                    case 0:
                    case 4:
                        if (this.ckLogOption.Checked && (grade == 0))
                        {
                            this.lstEvent.Items.Add(title + "==>" + message);
                        }
                        this.statusBar.Text = title + "==>" + message;
                        break;

                    case 1:
                        MessageBox.Show(message, title);
                        this.lstEvent.Items.Add(title + "==>" + message);
                        break;

                    case 2:
                        if (this.ckLogOption.Checked)
                        {
                            this.lstEvent.Items.Add(title + "==>" + message);
                        }
                        MessageBox.Show(Var.communicationConfigInfo, message);
                        this.runFlag = false;
                        base.Close();
                        break;

                    case 3:
                        this.lstEvent.Items.Add(title + "==>" + message);
                        MessageBox.Show(Var.communicationConfigError, message);
                        break;

                    case 5:
                        MessageBox.Show(Var.possibleInitConfigInfo, title);
                        this.lstEvent.Items.Add(title + "==>" + message);
                        break;
                }
                // Pumps messages so the status bar and list repaint, since RunMonitor holds the UI
                // thread.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Lists the version of each component assembly on the About tab. The ini control's line
        /// appears only when that control exists on a remote module.
        /// </summary>
        private void LoadVer()
        {
            this.lstAbout.Items.Add(this.assemName + ".dll Version :" + this.assemVer);
            this.lstAbout.Items.Add(IOModule.assemName + ".dll Version :" + IOModule.assemVer);
            this.lstAbout.Items.Add(Utility.assemName + ".dll Version :" + Utility.assemVer);
            this.lstAbout.Items.Add(Protocol.assemName + ".dll Version :" + Protocol.assemVer);
            this.lstAbout.Items.Add(this.ioConfig.assemName + ".dll Version :" + this.ioConfig.assemVer);
            if (gIO.isRemote && this.iniCtrl != null)
            {
                this.lstAbout.Items.Add(this.iniCtrl.assemName + ".dll Version :" + this.iniCtrl.assemVer);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Clearing runFlag lets the RunMonitor loop end, and clearing activated stops the
            // device-writing handlers before the form closes.
            this.runFlag = false;
            this.activated = false;
            base.Close();
        }

        /// <summary>
        /// Reads one channel's DI count into cnt. Offline, cnt is left untouched and 0 is returned.
        /// The debug name carries the channel, for example "ReadDICnt_3".
        /// </summary>
        private short ReadCnt(ref uint cnt, short chIndex)
        {
            short err = 0;
            CmdDebug cmd = new CmdDebug("ReadDICnt_" + chIndex.ToString());
            if (!this.OfflineFlag)
            {
                err = DIOProtocol.ReadDICnt(gIO, ref cmd, chIndex, ref cnt);
            }
            return err;
        }

        /// <summary>
        /// Clears one channel's DI counter. Offline it sends nothing and returns 0.
        /// </summary>
        private short ClearDICnt(short chIndex)
        {
            short err = 0;
            CmdDebug cmd = new CmdDebug("ClearDICnt_" + chIndex.ToString());
            if (!this.OfflineFlag)
            {
                err = DIOProtocol.ClearDICnt(gIO, ref cmd, chIndex);
            }
            return err;
        }

        /// <summary>
        /// Converts the module's firmware field with Utility.ToFirmware. Load shows it as four hex
        /// digits, for example 258 becomes "0102".
        /// </summary>
        public int Firmware
        {
            get
            {
                return Utility.ToFirmware(gIO.module.Firmware);
            }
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
                return gIO.module.doCh;
            }
        }

        public short DICh
        {
            get
            {
                return gIO.module.diCh;
            }
        }

        public short AICh
        {
            get
            {
                return gIO.module.aiCh;
            }
        }

        /// <summary>
        /// Channel count used as the loop bound over the eight-element arrays and control lists, so
        /// it must not exceed 8.
        /// </summary>
        public short CFCh
        {
            get
            {
                return gIO.module.cfCh;
            }
        }

        public short CommunicationInterface
        {
            get
            {
                return gIO.useInterface;
            }
        }

        public short Comport
        {
            get
            {
                return gIO.usePort;
            }
        }

        /// <summary>
        /// Runs on the UI thread from frm84_Activated. Each pass sleeps about 10 ms in total, reads
        /// the DI and counter values, then calls Application.DoEvents so clicks, closes and config
        /// events are handled between polls. A handler that clears runFlag ends the loop at the
        /// next check.
        /// </summary>
        private void RunMonitor()
        {
            while (this.runFlag)
            {
                Thread.Sleep(2);
                this.ReadDI();
                Thread.Sleep(5);
                this.ReadCF();
                Thread.Sleep(3);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads every counter channel's value into its text box, then reads one overflow mask for
        /// all channels and colours each OVF label.
        /// </summary>
        private short ReadCF()
        {
            TextBox[] txtVal = new TextBox[] { this.txtVal0, this.txtVal1, this.txtVal2, this.txtVal3, this.txtVal4, this.txtVal5, this.txtVal6, this.txtVal7 };
            Label[] lbOVF = new Label[] { this.lbOVF0, this.lbOVF1, this.lbOVF2, this.lbOVF3, this.lbOVF4, this.lbOVF5, this.lbOVF6, this.lbOVF7 };
            float freq = 0f;
            int cnt = 0;
            short overflow = 0;
            short err = 0;
            CmdDebug cmd = new CmdDebug("ReadCounter");
            if (!this.OfflineFlag)
            {
                for (short i = 0; i < this.CFCh; i++)
                {
                    // Only 0x51 channels in data format 0 use the float frequency read. Every
                    // other channel reads an integer into cnt, with 2 passed as the third
                    // argument.
                    if ((this.useChTypeCode[i] == 0x51) && (this.useDataFormat == 0))
                    {
                        err = CFProtocol.FloatFreq_CF(gIO, ref cmd, i, ref freq);
                    }
                    else
                    {
                        err = CFProtocol.GetCounter_Freq_CF(gIO, ref cmd, i, 2, ref cnt);
                    }
                    switch (this.useChTypeCode[i])
                    {
                        case 0x50:
                            // 0x50 counts are shown as unsigned, so a raw cnt of -1 displays as
                            // 4294967295. The default case shows the signed value.
                            txtVal[i].Text = ((uint) cnt).ToString();
                            break;

                        case 0x51:
                            if (this.useDataFormat == 0)
                            {
                                txtVal[i].Text = freq.ToString();
                            }
                            else
                            {
                                txtVal[i].Text = ((uint) cnt).ToString();
                            }
                            break;

                        default:
                            txtVal[i].Text = cnt.ToString();
                            break;
                    }
                }
                // Channel -1 requests the overflow flags for all channels as one value. toBinary
                // splits it so bits[j] is channel j. For example, overflow 5 turns channels 0 and
                // 2 red and shows "1" on them.
                err = CFProtocol.Get_CF_Overflow(gIO, ref cmd, -1, 2, ref overflow);
                byte[] bits = new byte[8];
                Protocol.toBinary((uint) overflow, 8, bits);
                for (int j = 0; j < this.CFCh; j++)
                {
                    if (bits[j] > 0)
                    {
                        lbOVF[j].BackColor = Color.Red;
                    }
                    else
                    {
                        lbOVF[j].BackColor = Color.White;
                    }
                    lbOVF[j].Text = bits[j].ToString();
                }
            }
            // The returned code is that of the overflow read, which is the last call made. Offline
            // it is 0.
            return err;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.lstEvent.Items.Clear();
        }

        /// <summary>
        /// Writes each event line, in list order, to the log keyed by the module ID. An exception
        /// stops at the failing line and is raised through EventCenter.
        /// </summary>
        private void btnSaveEvent_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.lstEvent.Items.Count; i++)
                {
                    Document.TLog(this.ID, this.lstEvent.Items[i].ToString());
                }
            }
            catch (Exception exception)
            {
                EventCenter.Raise(exception.Message, "Exception at SaveEventMessage");
            }
        }

        private void frm84_Load(object sender, EventArgs e)
        {
            try
            {
                // activated stays false while the device settings below fill the controls, so
                // their change handlers write nothing back. It becomes true in frm84_Activated.
                this.activated = false;
                this.LoadVer();
                // LoadConfig runs before the per-channel reads and sets useDataFormat and the
                // data-format combo first.
                this.LoadConfig(gIO);
                for (int i = 0; i < this.CFCh; i++)
                {
                    this.GetChannelConfig((short)i);
                }
                this.GetCntEnableStatus();
                this.GetXOR();
                this.GetFreqTimeout();
                this.GetHiFreqMode();
                this.GetStopOnOverflow();
                this.GetFilterEnStatus();
                this.GetBatteryBackup();
                Thread.Sleep(100);
            }
            catch (Exception exception)
            {
                EventCenter.Raise(exception.Message, "Exception at FormLoad");
            }
            // Remote modules show firmware plus the offline tag, local offline modules show only
            // the ID and tag, and online modules show the ID and firmware. For example, firmware
            // 258 gives "Firmware[0102]".
            if (gIO.isRemote)
            {
                this.Text = this.ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "] [Offline Configuration]";
            }
            else if (gIO.isOffline && !gIO.isRemote)
            {
                this.Text = this.ID + " [Offline Configuration]";
            }
            else
            {
                this.Text = this.ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "]";
            }
            this.tab84.SelectedIndex = 0;
            // Reports this form's ID and window handle once loading is done.
            EventCenter.ActivatedEvent(this.ID, base.Handle);
        }

        private void frm84_Closing(object sender, CancelEventArgs e)
        {
            // Stops the polling loop and turns off all three gates before unsubscribing, so no
            // handler acts on a closing form.
            this.runFlag = false;
            this.activated = false;
            this.frmActivated = false;
            EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(this.OnConfigEvent);
            EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(this.OnExceptionMessage);
            EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler(this.OnProtocolChanged);
            // With protocol logging on, saves the service commands to a CSV named from the ID and
            // the four-digit hex firmware, such as "<ID>_0102.csv", and then refreshes the Modbus
            // module list.
            if (Utility.LogProtocol)
            {
                gIO.SaveServiceCmd(Document.logPath, this.ID + "_" + this.Firmware.ToString("X4") + ".csv", this.ID);
                ModTable.UpdateModbusRegisterSupportModuleList();
            }
        }

        /// <summary>
        /// frmActivated makes this body run only on the first activation. RunMonitor does not
        /// return until runFlag is cleared. The EventCenter handlers are then removed, and an
        /// exception stops polling and is raised instead.
        /// </summary>
        private void frm84_Activated(object sender, EventArgs e)
        {
            if (!this.frmActivated)
            {
                this.frmActivated = true;
                this.runFlag = true;
                this.activated = true;
                try
                {
                    this.RunMonitor();
                    EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(this.OnConfigEvent);
                    EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(this.OnExceptionMessage);
                    EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler(this.OnProtocolChanged);
                }
                catch (Exception exception)
                {
                    this.runFlag = false;
                    EventCenter.Raise(exception.Message, "Exception at RunMonitor");
                }
            }
        }

        /// <summary>
        /// Maps the combo index to FF bits 0 and 1: index 0 gives 00, index 1 sets bit 1 only
        /// (value 2), and index 2 sets both (value 3). It only changes ioConfig's bits; btnSetting
        /// writes them to the module. It is ignored until both gates are on, so LoadConfig setting
        /// the index does nothing.
        /// </summary>
        private void cboDataFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.frmActivated && this.activated)
            {
                byte format = (byte) this.cboDataFormat.SelectedIndex;
                switch (format)
                {
                    case 0:
                        this.ioConfig.SetFFBit(0, 0);
                        this.ioConfig.SetFFBit(1, 0);
                        break;

                    case 1:
                        this.ioConfig.SetFFBit(0, 0);
                        this.ioConfig.SetFFBit(1, 1);
                        break;

                    case 2:
                        this.ioConfig.SetFFBit(0, 1);
                        this.ioConfig.SetFFBit(1, 1);
                        break;
                }
            }
        }
    }
}
