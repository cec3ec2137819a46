/*
 * A dialog that configures and monitors an eight-channel PWM and counter module through a CIO
 * connection shared by every instance of the form. The constructor builds the controls, subscribes
 * to EventCenter events and adds the configuration, WDT and optional ini sub-controls. Load reads
 * the type code, per-channel PWM settings, preset and max values, counter enables and the DI
 * reverse flag from the module. The first Activated event then runs a polling loop on the UI
 * thread until runFlag is cleared. Handlers take the channel from the control's Tag, write to the
 * module, then read back, while the activated flag stops programmatic control updates from echoing
 * writes.
 */
namespace LANNOTRA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class PwmCounterForm : System.Windows.Forms.Form 
	{
        /// <summary>
        /// Filled by reference from ConfigCtrl.GetConfig in ConfigID, together with useFF below.
        /// </summary>
        private byte useTT = 0x00;
        private byte useFF = 0x00;
        /// <summary>
        /// Configuration control placed on the first tab. It also supplies the UI language save and
        /// load, UpdateModuleConfig and a version string for the About list.
        /// </summary>
        private ConfigCtrl ioConfig;
        /// <summary>
        /// WDT control hosted on the WDT tab. RunMonitor calls UpdateWDT on it every cycle while
        /// hasWDT is true.
        /// </summary>
        private WDTCtrl wdt;
        /// <summary>
        /// Created only for remote or slot-located modules that are not ru87K, so it can stay null;
        /// LoadVer and btnSetting_Click test for null before using it.
        /// </summary>
        private iniComment iniCtrl;
        public string assemName = String.Empty;
        public string assemVer = String.Empty;
        /// <summary>
        /// Set once by the first Activated event so RunMonitor is not entered again. OnConfigEvent
        /// ignores every event until it is set.
        /// </summary>
        private bool frmActivated = false;
        /// <summary>
        /// Gate for the change handlers. It is cleared around each programmatic update of a
        /// checkbox or combo box so that the update does not write back to the module.
        /// OnExceptionMessage also stays silent while it is false.
        /// </summary>
        private bool activated = false;
        /// <summary>
        /// Loop condition for RunMonitor. Clearing it from Exit, Closing, config event grade 2 or a
        /// failed type-code write ends polling after the current cycle.
        /// </summary>
        private bool runFlag = false;
        /// <summary>
        /// When true, ReadCnt, ClearDICnt and ReadCF skip their module calls and return 0.
        /// </summary>
        private bool OfflineFlag = false;
        /// <summary>
        /// Static, so every open PwmCounterForm shares one connection. LoadConfig reassigns it.
        /// </summary>
        private static CIO gIO;
        private short useDataFormat = 0;
        /// <summary>
        /// Per-channel type code read by SetCntEnStatus: 80 enables one channel alone, while 84 to
        /// 86 enable the even/odd channel pair together.
        /// </summary>
        private byte[] useChTypeCode = new byte[8];
        /// <summary>
        /// Only element 0 is written, with the type code matched or chosen in cboTypeCode.
        /// </summary>
        private byte[] useChannelTypeCode = new byte[256];
        /// <summary>
        /// Replaced in ConfigID by a two-entry array whose values match the hex prefixes of the two
        /// cboTypeCode items.
        /// </summary>
        private byte[] supportChannelTypeCode = new byte[256];
        private bool hasWDT = true;
        /// <summary>
        /// These four capability flags are overwritten in ConfigID before being passed to the
        /// ConfigCtrl constructor.
        /// </summary>
        private bool supportParity = false;
        private bool supportDelay = false;
        private bool supportModbusEngineer = false;
        private bool supportModuleTypeCode = false;

        /// <summary>
        /// One 0/1 entry per PWM channel. ReadPWM_DIStatus refreshes it from the module on every
        /// poll, and EnablePWM packs it into the start bitmask, so other channels keep their live
        /// state when one channel is toggled.
        /// </summary>
        private byte[] pwmStartBit = new byte[8];
        /// <summary>
        /// One 0/1 counter-enable entry per input channel. GetCntEnableStatus unpacks it from the
        /// module's status word and SetCntEnStatus packs it back.
        /// </summary>
        private byte[] CntEnBit = new byte[8];

        private System.Windows.Forms.TabControl tabPWM;
        private System.Windows.Forms.TabPage tbConfiguration;
        private System.Windows.Forms.TabPage tbCntVal;
        private System.Windows.Forms.TabPage tbPWM;
        private System.Windows.Forms.TabPage tbEvent;
        private System.Windows.Forms.TabPage tbAbout;
        private System.Windows.Forms.CheckBox ckLogOption;
        private System.Windows.Forms.Button btnSaveEvent;
        private System.Windows.Forms.ListBox lstEvent;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ListBox lstAbout;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.Button btnClr1;
        private System.Windows.Forms.TextBox txtVal1;
        private System.Windows.Forms.CheckBox ckCh1;
        private System.Windows.Forms.Button btnClr0;
        private System.Windows.Forms.TextBox txtVal0;
        private System.Windows.Forms.CheckBox ckCh0;
        private System.Windows.Forms.Button btnClr2;
        private System.Windows.Forms.TextBox txtVal2;
        private System.Windows.Forms.CheckBox ckCh2;
        private System.Windows.Forms.Button btnClr7;
        private System.Windows.Forms.TextBox txtVal7;
        private System.Windows.Forms.CheckBox ckCh7;
        private System.Windows.Forms.Button btnClr6;
        private System.Windows.Forms.TextBox txtVal6;
        private System.Windows.Forms.CheckBox ckCh6;
        private System.Windows.Forms.Button btnClr5;
        private System.Windows.Forms.TextBox txtVal5;
        private System.Windows.Forms.CheckBox ckCh5;
        private System.Windows.Forms.Button btnClr4;
        private System.Windows.Forms.TextBox txtVal4;
        private System.Windows.Forms.CheckBox ckCh4;
        private System.Windows.Forms.Button btnClr3;
        private System.Windows.Forms.TextBox txtVal3;
        private System.Windows.Forms.CheckBox ckCh3;
        private System.Windows.Forms.Label lbBatteryBackup;
        private System.Windows.Forms.ComboBox cboTypeCode;
        private System.Windows.Forms.Button btnPresetMax7;
        private System.Windows.Forms.Button btnPresetMax6;
        private System.Windows.Forms.Button btnPresetMax5;
        private System.Windows.Forms.Button btnPresetMax4;
        private System.Windows.Forms.Button btnPresetMax3;
        private System.Windows.Forms.Button btnPresetMax2;
        private System.Windows.Forms.Button btnPresetMax1;
        private System.Windows.Forms.Button btnPresetMax0;
        private System.Windows.Forms.TextBox txtMax7;
        private System.Windows.Forms.TextBox txtPreset7;
        private System.Windows.Forms.TextBox txtMax6;
        private System.Windows.Forms.TextBox txtPreset6;
        private System.Windows.Forms.TextBox txtMax5;
        private System.Windows.Forms.TextBox txtPreset5;
        private System.Windows.Forms.TextBox txtMax4;
        private System.Windows.Forms.TextBox txtPreset4;
        private System.Windows.Forms.TextBox txtMax3;
        private System.Windows.Forms.TextBox txtPreset3;
        private System.Windows.Forms.TextBox txtMax2;
        private System.Windows.Forms.TextBox txtPreset2;
        private System.Windows.Forms.TextBox txtMax1;
        private System.Windows.Forms.TextBox txtPreset1;
        private System.Windows.Forms.TextBox txtMax0;
        private System.Windows.Forms.TextBox txtPreset0;
        private System.Windows.Forms.Label lbMax;
        private System.Windows.Forms.Label lbPreset;
        private System.Windows.Forms.TextBox txtCnt7;
        private System.Windows.Forms.TextBox txtCnt6;
        private System.Windows.Forms.TextBox txtCnt5;
        private System.Windows.Forms.TextBox txtCnt4;
        private System.Windows.Forms.TextBox txtCnt3;
        private System.Windows.Forms.TextBox txtCnt2;
        private System.Windows.Forms.TextBox txtCnt1;
        private System.Windows.Forms.TextBox txtCnt0;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboTrigState7;
        private System.Windows.Forms.ComboBox cboTrigState6;
        private System.Windows.Forms.ComboBox cboTrigState5;
        private System.Windows.Forms.ComboBox cboTrigState4;
        private System.Windows.Forms.ComboBox cboTrigState3;
        private System.Windows.Forms.ComboBox cboTrigState2;
        private System.Windows.Forms.ComboBox cboTrigState1;
        private System.Windows.Forms.ComboBox cboTrigState0;
        private System.Windows.Forms.CheckBox ckSync7;
        private System.Windows.Forms.CheckBox ckSync6;
        private System.Windows.Forms.CheckBox ckSync5;
        private System.Windows.Forms.CheckBox ckSync4;
        private System.Windows.Forms.CheckBox ckSync3;
        private System.Windows.Forms.CheckBox ckSync2;
        private System.Windows.Forms.CheckBox ckSync1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox ckSync0;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboMode7;
        private System.Windows.Forms.ComboBox cboMode6;
        private System.Windows.Forms.ComboBox cboMode5;
        private System.Windows.Forms.ComboBox cboMode4;
        private System.Windows.Forms.ComboBox cboMode3;
        private System.Windows.Forms.ComboBox cboMode2;
        private System.Windows.Forms.ComboBox cboMode1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDuty7;
        private System.Windows.Forms.TextBox txtDuty6;
        private System.Windows.Forms.TextBox txtDuty5;
        private System.Windows.Forms.TextBox txtDuty4;
        private System.Windows.Forms.TextBox txtDuty3;
        private System.Windows.Forms.TextBox txtDuty2;
        private System.Windows.Forms.TextBox txtDuty1;
        private System.Windows.Forms.TextBox txtDuty0;
        private System.Windows.Forms.ComboBox cboMode0;
        private System.Windows.Forms.TextBox txtHz7;
        private System.Windows.Forms.Label lbPCh7;
        private System.Windows.Forms.TextBox txtHz6;
        private System.Windows.Forms.Label lbPCh6;
        private System.Windows.Forms.TextBox txtHz5;
        private System.Windows.Forms.Label lbPCh5;
        private System.Windows.Forms.TextBox txtHz4;
        private System.Windows.Forms.Label lbPCh4;
        private System.Windows.Forms.TextBox txtHz3;
        private System.Windows.Forms.Label lbPCh3;
        private System.Windows.Forms.TextBox txtHz2;
        private System.Windows.Forms.Label lbPCh2;
        private System.Windows.Forms.TextBox txtHz1;
        private System.Windows.Forms.Label lbPCh1;
        private System.Windows.Forms.TextBox txtHz0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbPCh0;
        private System.Windows.Forms.CheckBox ckEnPWM7;
        private System.Windows.Forms.CheckBox ckEnPWM6;
        private System.Windows.Forms.CheckBox ckEnPWM5;
        private System.Windows.Forms.CheckBox ckEnPWM4;
        private System.Windows.Forms.CheckBox ckEnPWM3;
        private System.Windows.Forms.CheckBox ckEnPWM2;
        private System.Windows.Forms.CheckBox ckEnPWM1;
        private System.Windows.Forms.CheckBox ckEnPWM0;
        private System.Windows.Forms.Button btnPWM7;
        private System.Windows.Forms.Button btnPWM6;
        private System.Windows.Forms.Button btnPWM5;
        private System.Windows.Forms.Button btnPWM4;
        private System.Windows.Forms.Button btnPWM3;
        private System.Windows.Forms.Button btnPWM2;
        private System.Windows.Forms.Button btnPWM1;
        private System.Windows.Forms.Button btnPWM0;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbDI7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbDI1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lbDI6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label pwm7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbDI5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label pwm1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lbDI4;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label pwm6;
        private System.Windows.Forms.Label lbDI3;
        private System.Windows.Forms.Label lbDI2;
        private System.Windows.Forms.Label pwm5;
        private System.Windows.Forms.Label pwm4;
        private System.Windows.Forms.Label lbDI0;
        private System.Windows.Forms.Label pwm3;
        private System.Windows.Forms.Label pwm2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label pwm0;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tbWDT;
        private System.Windows.Forms.Button btnSavePWM;
        private System.Windows.Forms.Button btnStopSyncPWM;
        private System.Windows.Forms.Button btnStartSyncPWM;
        private System.Windows.Forms.ComboBox cboDIReverse;
        private System.Windows.Forms.Label lbDIReverse;
        private System.Windows.Forms.Button btnSetting;

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //--------------------------------------------------------------
        public PwmCounterForm(CIO io, bool ifOffline)
		{
            // The executing assembly's name and version are kept for the first line of the About
            // list.
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName myAssemblyName = myAssembly.GetName();
            this.assemName = myAssemblyName.Name;
            this.assemVer = myAssemblyName.Version.ToString();

            // gIO must be set before ConfigID, because ConfigID reads module properties from it
            // and hands it to the sub-controls.
            gIO = io;
            activated = false;
            frmActivated = false;
            // Must run before ConfigID, which adds controls to tabPWM pages and repositions
            // btnSetting.
            InitializeComponent();
            // EventCenter events are subscribed through the type, so these handlers outlive the
            // form unless PwmCounterForm_Closing or the end of the Activated loop removes them.
            EventCenter.doConfigEvent += new EventCenter.ConfigEventHandler(this.OnConfigEvent);
            EventCenter.ExceptionEvent += new EventCenter.ExceptionHandler(this.OnExceptionMessage);
            EventCenter.ProtocolChangedEvent += new EventCenter.ProtocolChangedHandler(this.OnProtocolChanged);
            try
            {
                // Set before ConfigID because ConfigCtrl and WDTCtrl take it in their
                // constructors.
                OfflineFlag = ifOffline;
                ConfigID();
            }
            catch (Exception ex)
            {
                // A construction failure is only reported, so the form can still open with partly
                // built tabs.
                EventCenter.Raise(ex.Message, "Init UI failed ");
            }
        }
        private void OnProtocolChanged(int protocol)
        {
            if (gIO.isRemote)
            {
            }
        }
        /// <summary>
        /// Builds the module-specific parts of the form. It relies on the designer tab order: 0
        /// Configuration, 1 PWM, 2 Counter Value, 3 WDT, 4 Event Log, 5 About.
        /// </summary>
        private void ConfigID()
        {
            try
            {
                supportParity = true;
                supportDelay = true;
                supportModbusEngineer = false;
                supportModuleTypeCode = true;

                ioConfig = new ConfigCtrl(gIO, OfflineFlag, supportParity, supportDelay, supportModbusEngineer, supportModuleTypeCode);
                // Reads the module's two configuration bytes into useTT and useFF by reference.
                ioConfig.GetConfig(ref useTT, ref useFF);
                tabPWM.TabPages[0].Controls.Add(ioConfig);

                {
                    supportChannelTypeCode = new byte[2];
                    supportChannelTypeCode[0] = 0x50;
                    supportChannelTypeCode[1] = 0x52;

                    hasWDT = true;
                    wdt = new WDTCtrl(gIO, OfflineFlag);
                    // Index 3 is the WDT tab. Removing the Event Log tab later shifts only the
                    // pages after it, so this index stays valid.
                    tabPWM.TabPages[3].Controls.Add(wdt);

                }
                {
                    // The ini control is only added for remote modules or modules at a slot
                    // position, and never for ru87K modules.
                    if (gIO.isRemote || (gIO.slotLocate >= 0))
                    {
                        if (gIO.module.ru87K == false)
                        {
                            iniCtrl = new iniComment(gIO);
                            tabPWM.TabPages[0].Controls.Add(iniCtrl);
                            // Places the ini control directly above btnSetting with a 10-pixel
                            // gap: with the designer values Top 212 and Height 30, its top is 212
                            // − 30 − 10 = 172. The button is then widened to match it.
                            iniCtrl.Location = new Point(btnSetting.Left, btnSetting.Top - btnSetting.Height - 10);
                            btnSetting.Width = iniCtrl.Width;
                            btnSetting.Text = "Write Configurations to I/O Module";
                        }
                    }
                }
                // Outside debug mode, the Event Log tab is hidden. lstEvent itself still exists,
                // so OnConfigEvent keeps adding entries to it.
                if (gIO.ifDebug == 0)
                {
                    int k = 0;
                    // The page is found by name rather than by index. If no page matched, k would
                    // equal the page count and RemoveAt would throw into the catch below.
                    foreach (TabPage tp in tabPWM.TabPages)
                    {
                        if (tp.Name == "tbEvent") break;
                        k++;
                    }
                    tabPWM.TabPages.RemoveAt(k); //Remove "Event"
                }
                // With an auto-configured online module, every control that writes configuration
                // is disabled. PWM apply buttons, start checkboxes and counter clear buttons stay
                // usable.
                if (gIO.module.autoConfig && (!gIO.isOffline))
                {
                    cboTypeCode.Enabled = false;
			        btnSetting.Enabled = false;
                    cboDIReverse.Enabled = false;
                    btnSavePWM.Enabled = false;
                    ckCh0.Enabled = false;
                    ckCh1.Enabled = false;
                    ckCh2.Enabled = false;
                    ckCh3.Enabled = false;
                    ckCh4.Enabled = false;
                    ckCh5.Enabled = false;
                    ckCh6.Enabled = false;
                    ckCh7.Enabled = false;
                    btnPresetMax0.Enabled = false;
                    btnPresetMax1.Enabled = false;
                    btnPresetMax2.Enabled = false;
                    btnPresetMax3.Enabled = false;
                    btnPresetMax4.Enabled = false;
                    btnPresetMax5.Enabled = false;
                    btnPresetMax6.Enabled = false;
                    btnPresetMax7.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one before ioConfig or wdt is created, leaves those
                // fields null; LoadVer in the Load handler would then fault and be reported there.
                EventCenter.Raise(ex.Message, "ConfigID failed ");
            }
        }
        private void OnExceptionMessage(string exceptionSource, string msg)
        {
            // Messages arriving while activated is briefly cleared for a control update, or before
            // activation, are dropped. MessageBox.Show takes text first, so exceptionSource
            // becomes the body and msg the caption.
            if (activated)
            {
                 MessageBox.Show(exceptionSource, msg);
            }
        }
        /// <summary>
        /// Routes config events by grade: 0 and 4 go to the status bar and 0 is also logged when
        /// "Log All Commands" is checked; 1 shows and logs an error; 2 logs optionally, informs and
        /// closes the form; 3 logs and warns; 5 informs and logs without closing. Other grades are
        /// ignored.
        /// </summary>
        private void OnConfigEvent(int grade, string title, string message)
        {
            if (frmActivated)
            {
                switch (grade)
                {
                    case 0:             //debug  
                    case 4:             //comout
                        if (ckLogOption.Checked)
                        {
                            // Grade 4 reaches only the status bar and is never added to the list,
                            // even with logging on.
                            if (grade == 0) lstEvent.Items.Add(title + "==>" + message);
                        }
                        statusBar.Text = title + "==>" + message;
                        break;
                    case 1:             //error
                        MessageBox.Show(message, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;
                    case 2:             //info
                        if (ckLogOption.Checked) lstEvent.Items.Add(title + "==>" + message);
                        MessageBox.Show(Var.communicationConfigInfo, message);
                        // Clearing runFlag before Close lets RunMonitor, which may be the caller
                        // further up the stack, leave its loop.
                        this.runFlag = false;
                        this.Close();
                        break;
                    case 3:             //warnning
                        lstEvent.Items.Add(title + "==>" + message);
                        MessageBox.Show(Var.communicationConfigError, message);
                        break;
                    case 5:             //info no close
                        MessageBox.Show(Var.possibleInitConfigInfo, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;
                    default:
                        break;
                }
                // Events can arrive from inside the polling loop on the UI thread, so pumping
                // messages lets the status bar and list repaint immediately.
                Application.DoEvents();
            }
        }
        private void LoadVer()
        {
            // Dereferences ioConfig and wdt unconditionally, so ConfigID must have created both.
            // Only iniCtrl is optional.
            lstAbout.Items.Add(this.assemName + ".dll Version :" + this.assemVer);
            lstAbout.Items.Add(IOModule.assemName + ".dll Version :" + IOModule.assemVer);
            lstAbout.Items.Add(Utility.assemName + ".dll Version :" + Utility.assemVer);
            lstAbout.Items.Add(Protocol.assemName + ".dll Version :" + Protocol.assemVer);
            lstAbout.Items.Add(ioConfig.assemName + ".dll Version :" + ioConfig.assemVer);
            lstAbout.Items.Add(wdt.assemName + ".dll Version :" + wdt.assemVer);
            
            if (gIO.isRemote && iniCtrl != null) lstAbout.Items.Add(iniCtrl.assemName + ".dll Version :" + iniCtrl.assemVer);
        }
		private void btnExit_Click(object sender, System.EventArgs e)
		{
            // Clearing runFlag ends RunMonitor after its current cycle. Close then raises Closing,
            // which clears the remaining flags and unsubscribes.
            runFlag = false;
            activated = false;
            this.Close();
		}
        /// <summary>
        /// Returns 0 in offline mode and leaves cnt unchanged; otherwise it returns the protocol
        /// error code with cnt filled on success.
        /// </summary>
        private short ReadCnt(ref uint cnt, short chIndex)
        {
            short err = 0;
            CmdDebug sbmsg = new CmdDebug("ReadDICnt_" + chIndex.ToString());
            if (!OfflineFlag)
            {
                err = DIOProtocol.ReadDICnt(gIO, ref sbmsg, chIndex, ref cnt);
            }
            return err;
        }
        /// <summary>
        /// Offline it returns 0 without contacting the module; otherwise it passes through the
        /// protocol's error code.
        /// </summary>
        private short ClearDICnt(short chIndex)
        {
            short err = 0;
            CmdDebug sbmsg = new CmdDebug("ClearDICnt_" + chIndex.ToString());
            if (!OfflineFlag)
            {
                err = DIOProtocol.ClearDICnt(gIO, ref sbmsg, chIndex);
            }
            return err;
        }

        /// <summary>
        /// Selects the combo index from the module's flag, with activated cleared so the selection
        /// change is not written back. A flag outside 0–1 makes the SelectedIndex setter throw.
        /// </summary>
        private void GetDIReverse()
        {
            short err = 0;
            CmdDebug sbmsg = new CmdDebug("GetDIReverseFlag");
            short flag = 0;
            err = DIOProtocol.GetDIReverseFlag(gIO, ref sbmsg, ref flag);
            if (err == 0)
            {
                activated = false;
                this.cboDIReverse.SelectedIndex = flag;
                activated = true;
            }
        }
        /// <summary>
        /// Converted through Utility.ToFirmware. It is shown as four hex digits in the title and in
        /// the protocol log file name.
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
        /// <summary>
        /// Pass-throughs to module metadata. DICh and PWMCh bound the per-channel loops, which
        /// index eight-element control arrays, so the module must report at most eight channels.
        /// </summary>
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
        public short PWMCh
        {
            get
            {
                return gIO.module.pwmCh;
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
        //-------------------------------------------------------
        private void RunMonitor()
        {
            // Runs on the UI thread inside the Activated handler and blocks it until runFlag is
            // false. Each cycle refreshes the watchdog, reads PWM/DI status, then reads counters,
            // with 10 ms of sleeps in total. The closing DoEvents is what lets clicks, including
            // Exit, run between cycles.
            while (runFlag)
            {
                if (hasWDT)
                {
                    wdt.UpdateWDT();
                }
                System.Threading.Thread.Sleep(2);
                ReadPWM_DIStatus();
                System.Threading.Thread.Sleep(5);
                ReadCF();
                System.Threading.Thread.Sleep(3);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Reads each input counter in turn into the Counter Value text boxes. Offline it returns 0
        /// without changing them; otherwise it returns the error of the last channel read.
        /// </summary>
        private short ReadCF()
        {
            TextBox[] chEvent = new TextBox[8] { txtVal0, txtVal1, txtVal2, txtVal3, txtVal4, txtVal5, txtVal6, txtVal7 };

            int ret = 0;
            short err = 0;
            CmdDebug sbMsg = new CmdDebug("ReadCounter");
            if (!OfflineFlag)
            {
                for (short i = 0; i < DICh; i++)
                {
                    // The value arrives as an int and is shown as uint, so a raw value of −1
                    // displays as 4294967295. A failed channel keeps its previous text.
                    err = CFProtocol.GetCounter_Freq_CF(gIO, ref sbMsg, i, 2, ref ret);
                    if (err == 0) chEvent[i].Text = ((uint)ret).ToString();
                }
            }
            return err;
        }
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            lstEvent.Items.Clear();
        }
        /// <summary>
        /// Writes each list entry separately through Document.TLog under the module ID; any
        /// exception stops the loop and is reported.
        /// </summary>
        private void btnSaveEvent_Click(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < lstEvent.Items.Count; i++)
                {
                    string eventMsg = lstEvent.Items[i].ToString();
                    Document.TLog(ID, eventMsg);

                }
            }
            catch (Exception ex)
            {
                EventCenter.Raise(ex.Message, "Exception at SaveEventMessage");
            }
        }
        private void PwmCounterForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps change handlers from writing while the initial values are loaded.
                // GetCntEnableStatus and GetDIReverse set it to true again when their reads
                // succeed.
                activated = false;
                LoadVer();
                {
                    // Calls the language save and then the load on the form's control tree, in
                    // that order, before any module values are filled in.
                    ioConfig.SaveUILanguage(this.Controls);
                    ioConfig.LoadUILanguage(this.Controls);
                }
                {
                    // The type code is selected first, then each PWM channel's settings and each
                    // preset/max pair, then the counter enables and the DI reverse flag.
                    LoadConfig(gIO);
                    for (int i = 0; i < PWMCh; i++)
                    {
                        GetPWMConfig((short)i);
                    }
                    for (int i = 0; i < PWMCh; i++)
                    {
                        GetChPresetMax((short)i);
                    }
                    GetCntEnableStatus();
                    GetDIReverse();
                }
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                // A failure at any step skips the remaining reads, but the title and activation
                // notice below still run.
                EventCenter.Raise("Form Load Stage " + ex.Message, "Exception at FormLoad");
            }
            // Remote modules show firmware and the offline tag, local offline modules show only
            // the ID, and online local ones show firmware: for example, firmware 0x0102 gives "ID
            // Firmware[0102]".
            if (gIO.isRemote) this.Text = ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "] [Offline Configuration]";
            else
                if (gIO.isOffline && !gIO.isRemote) this.Text = ID + " [Offline Configuration]";
                else this.Text = ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "]";
            tabPWM.SelectedIndex = 0;
            // Announces the form by module ID and window handle once loading is done.
            EventCenter.ActivatedEvent(ID, this.Handle);
        }
        private void PwmCounterForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops polling and disables every gated handler before unsubscribing.
            runFlag = false;
            activated = false;
            frmActivated = false;
            // Removing a fresh delegate works because delegate equality compares target and
            // method; without these lines the static events would keep calling a closed form.
            EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(this.OnConfigEvent);
            EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(this.OnExceptionMessage);
            EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler(this.OnProtocolChanged);
            // When protocol logging is on, the command history is saved as "<ID>_<firmware
            // hex>.csv" under Document.logPath, and the supported-module list is refreshed.
            if (Utility.LogProtocol)
            {
                gIO.SaveServiceCmd(Document.logPath, ID + "_" + Firmware.ToString("X4") + ".csv", ID);
                ModTable.UpdateModbusRegisterSupportModuleList();
            }
        }
        private void PwmCounterForm_Activated(object sender, System.EventArgs e)
        {
            // Windows raises Activated every time the form regains focus. The flag ensures the
            // blocking monitor loop is entered only on the first activation.
            if (!frmActivated)
            {
                frmActivated = true;
                runFlag = true;
                activated = true;
                try
                {
                    // Returns only after runFlag is cleared, so the unsubscriptions below happen
                    // as the form stops. Unsubscribing again in Closing is harmless, because
                    // removing an absent handler does nothing.
                    RunMonitor();
                    EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(this.OnConfigEvent);
                    EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(this.OnExceptionMessage);
                    EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler(this.OnProtocolChanged);
                }
                catch (Exception ex)
                {
                    // An exception ends polling for good, because frmActivated stays true and the
                    // loop is not re-entered.
                    runFlag = false;
                    EventCenter.Raise(ex.Message, "Exception at RunMonitor");
                }
            }
        }

        /// <summary>
        /// The preset and max reads are independent. Each text box is updated only when its own
        /// read returns 0, so a failed read leaves the old text.
        /// </summary>
        private void GetChPresetMax(short chIndex)
        {
            TextBox[] txtPreset = new TextBox[8] { txtPreset0, txtPreset1, txtPreset2, txtPreset3, txtPreset4, txtPreset5, txtPreset6, txtPreset7 };
            TextBox[] txtMax = new TextBox[8] { txtMax0, txtMax1, txtMax2, txtMax3, txtMax4, txtMax5, txtMax6, txtMax7 };
            short err = 0;
            uint cntVal = 0;
            uint maxVal = 0;
            CmdDebug sbMsg = new CmdDebug("GetChPreset_" + chIndex.ToString());
            err = CFProtocol.GetPresetCounterValue_CF(gIO, ref sbMsg, chIndex, ref cntVal);
            if (err == 0)
            {
                txtPreset[chIndex].Text = cntVal.ToString();
            }
            sbMsg = new CmdDebug("GetChMax_" + chIndex.ToString());
            err = CFProtocol.GetMaxCounter_CF(gIO, ref sbMsg, chIndex, ref maxVal);
            if (err == 0)
            {
                txtMax[chIndex].Text = maxVal.ToString();
            }
        }
        private void SetChPresetMax(object sender, System.EventArgs e)
        {
            TextBox[] txtPreset = new TextBox[8] { txtPreset0, txtPreset1, txtPreset2, txtPreset3, txtPreset4, txtPreset5, txtPreset6, txtPreset7 };
            TextBox[] txtMax = new TextBox[8] { txtMax0, txtMax1, txtMax2, txtMax3, txtMax4, txtMax5, txtMax6, txtMax7 };
            // Designer Tags "0" to "7" on the Apply buttons give the channel index.
            short chIndex = short.Parse(((Button)sender).Tag.ToString());
            short err = 0;
            uint preset, max;
            // Empty, negative or non-numeric input is reported and nothing is written to the
            // module.
            try { preset = Convert.ToUInt32(txtPreset[chIndex].Text); max = Convert.ToUInt32(txtMax[chIndex].Text); }
            catch (Exception ex) { EventCenter.Raise(ex.Message, "Exception at SetChPresetMax"); return; }
            CmdDebug sbMsg = new CmdDebug("SetChPreset_" + chIndex.ToString());
            err = CFProtocol.SetPresetCounterValue_CF(gIO, ref sbMsg, chIndex, preset);
            sbMsg = new CmdDebug("SetChMax_" + chIndex.ToString());
            err = CFProtocol.SetMaxCounter_CF(gIO, ref sbMsg, chIndex, max);
            // The readback depends only on the status of the max write, which replaces the preset
            // write's status in err.
            if (err == 0) GetChPresetMax(chIndex);
        }

        private void SetCntEnStatus(object sender, System.EventArgs e)
        {
            if (activated)
            {
                // The Tag of ckCh0 to ckCh7 is the channel index.
                short chIndex = short.Parse(((CheckBox)sender).Tag.ToString());
                CheckBox ck = (CheckBox)sender;
                byte flag = 0;
                if (ck.Checked == true) flag = 1; else flag = 0;
                // For paired types, checking either channel of a pair sets both entries. For
                // example, clicking channel 3 with type 84 sets CntEnBit[2] and CntEnBit[3].
                switch (useChTypeCode[chIndex])
                {
                    case 80:
                        CntEnBit[chIndex] = flag;
                        break;
                    case 84:
                    case 85:
                    case 86:
                        switch (chIndex)
                        {
                            case 0x00:
                            case 0x02:
                            case 0x04:
                            case 0x06:
                                CntEnBit[chIndex] = flag;
                                CntEnBit[chIndex + 1] = flag;
                                break;
                            case 0x01:
                            case 0x03:
                            case 0x05:
                            case 0x07:
                                CntEnBit[chIndex - 1] = flag;
                                CntEnBit[chIndex] = flag;
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // Reasserts the clicked channel's own bit from its checkbox, which equals flag in
                // every branch above.
                if (ck.Checked == true)
                {
                    CntEnBit[chIndex] = 1;
                }
                else CntEnBit[chIndex] = 0;

                // Packs one bit per input channel, channel i at bit i. With channels 0 and 2
                // enabled, the value is 1 + 4 = 5.
                ushort chStatus = 0;
                for (int i = 0; i < DICh; i++)
                {
                    chStatus += (ushort)(CntEnBit[i] << i);
                }
                short err = 0;
                CmdDebug sbMsg = new CmdDebug("SetDIEnable");
                err = Protocol.SetChannelStatus(gIO, ref sbMsg, chStatus);
                // On success the enables are read back, so the checkboxes show what the module
                // accepted, including any paired channel.
                if (err == 0) GetCntEnableStatus();
            }
        }

        /// <summary>
        /// Refreshes CntEnBit and the counter checkboxes from the module's channel status word. The
        /// checkboxes are set with activated cleared so SetCntEnStatus does not fire a write.
        /// </summary>
        private void GetCntEnableStatus()
        {
            short err = 0;
            uint dwVal = 0;
            CheckBox[] ckCh = new CheckBox[8] { ckCh0, ckCh1, ckCh2, ckCh3, ckCh4, ckCh5, ckCh6, ckCh7 };
            CmdDebug sbMsg = new CmdDebug("GetDIEnable");
            err = Protocol.GetChannelStatus(gIO, ref sbMsg, ref dwVal);
            if (err == 0)
            {
                // Fills CntEnBit for DICh channels from the status word; only an entry equal to 1
                // checks its box.
                Protocol.toBinary((ushort)dwVal, DICh, CntEnBit);
                activated = false;
                for (int i = 0; i < DICh; i++)
                {
                    if (CntEnBit[i] == 1) ckCh[i].Checked = true; else ckCh[i].Checked = false;
                }
                activated = true;
            }

        }
        private void ClearCnt(object sender, System.EventArgs e)
        {
            short err = 0;
            short chIndex = short.Parse(((Button)sender).Tag.ToString());
            CmdDebug sbMsg = new CmdDebug("ClearCnt");
            // The returned status is not used. The displayed value changes on the next ReadCF
            // cycle.
            err = CFProtocol.ClearCounter_CF(gIO, ref sbMsg, chIndex);
        }

        /// <summary>
        /// Called every monitor cycle. It mirrors the module's PWM running bits into pwmStartBit,
        /// the status labels and the start checkboxes, and its DI bits into the DI labels.
        /// </summary>
        private void ReadPWM_DIStatus()
        {
            Label[] lbDI = new Label[8] { lbDI0, lbDI1, lbDI2, lbDI3, lbDI4, lbDI5, lbDI6, lbDI7 };
            Label[] lbPWM = new Label[8] { pwm0, pwm1, pwm2, pwm3, pwm4, pwm5, pwm6, pwm7 };
            CheckBox[] ckEnPWM = new CheckBox[8] { ckEnPWM0, ckEnPWM1, ckEnPWM2, ckEnPWM3, ckEnPWM4, ckEnPWM5, ckEnPWM6, ckEnPWM7 };
            // The buffers are sized from the module's channel counts, while the loop below reads
            // eight entries from each.
            byte[] pwmBit = new byte[PWMCh];
            byte[] diBit = new byte[DICh];
            short err = 0;
            CmdDebug sbMsg = new CmdDebug("GetPWMDIOStatus");
            err = DIOProtocol.GetPWMDIOStatus(gIO, ref sbMsg, pwmBit, diBit);
            if (err == 0)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (pwmBit[j] == 1)
                    {
                        pwmStartBit[j] = 1;
                        lbPWM[j].Text = "ON";
                        lbPWM[j].BackColor = System.Drawing.Color.Red;
                        // The start checkbox is updated with activated cleared, so polling never
                        // triggers EnablePWM.
                        activated = false;
                        ckEnPWM[j].Checked = true;
                        activated = true;
                    }
                    else
                    {
                        pwmStartBit[j] = 0;
                        lbPWM[j].Text = "OFF";
                        lbPWM[j].BackColor = Color.Gray;
                        activated = false;
                        ckEnPWM[j].Checked = false;
                        activated = true;
                    }
                    if (diBit[j] == 1)
                    {
                        lbDI[j].Text = "ON";
                        lbDI[j].BackColor = System.Drawing.Color.Lime;
                    }
                    else
                    {
                        lbDI[j].Text = "OFF";
                        lbDI[j].BackColor = System.Drawing.Color.Gray;
                    }
                }
            }
        }
        /// <summary>
        /// Writes one channel's PWM settings from its row and then reads them back. If frequency or
        /// burst count is not a valid number, or the frequency write fails, nothing else is
        /// written.
        /// </summary>
        private void ConfigPWMSettings(object sender, System.EventArgs e)
        {
            TextBox[] hzctrl = new TextBox[8] { txtHz0, txtHz1, txtHz2, txtHz3, txtHz4, txtHz5, txtHz6, txtHz7 };
            TextBox[] dutyctrl = new TextBox[8] { txtDuty0, txtDuty1, txtDuty2, txtDuty3, txtDuty4, txtDuty5, txtDuty6, txtDuty7 };
            ComboBox[] modectrl = new ComboBox[8] { cboMode0, cboMode1, cboMode2, cboMode3, cboMode4, cboMode5, cboMode6, cboMode7 };
            TextBox[] cntctrl = new TextBox[8] { txtCnt0, txtCnt1, txtCnt2, txtCnt3, txtCnt4, txtCnt5, txtCnt6, txtCnt7 };
            CheckBox[] synctrl = new CheckBox[8] { ckSync0, ckSync1, ckSync2, ckSync3, ckSync4, ckSync5, ckSync6, ckSync7 };
            ComboBox[] trigctrl = new ComboBox[8] { cboTrigState0, cboTrigState1, cboTrigState2, cboTrigState3, cboTrigState4, cboTrigState5, cboTrigState6, cboTrigState7 };
            if (activated)
            {
                short chIndex = 0;
                chIndex = short.Parse(((Button)sender).Tag.ToString());
                Int16 err = 0;
                uint hz;
                int cnt;
                try { hz = Convert.ToUInt32(hzctrl[chIndex].Text); cnt = Convert.ToInt32(cntctrl[chIndex].Text); }
                catch (Exception ex) { EventCenter.Raise(ex.Message, "Exception at ConfigPWMSettings"); return; }
                CmdDebug sbMsg = new CmdDebug("SetPWMFrequency_" + chIndex.ToString());
                err = DIOProtocol.SetPWMFrequency(gIO, ref sbMsg, chIndex, hz);
                if (err == 0)
                {
                    sbMsg = new CmdDebug("SetPWMDuty_" + chIndex.ToString());
                    // The duty text goes through Utility.Str2Float outside the try block. The
                    // status of this and the following writes is not checked.
                    err = DIOProtocol.SetPWMDuty(gIO, ref sbMsg, chIndex, Utility.Str2Float(dutyctrl[chIndex].Text));
                    sbMsg = new CmdDebug("SetPWMPulseCount_" + chIndex.ToString());
                    err = DIOProtocol.SetPWMPulseCount(gIO, ref sbMsg, chIndex, cnt);
                    sbMsg = new CmdDebug("SetPWMContinueMode_" + chIndex.ToString());
                    // The mode is the combo index: 0 for "Burst Count", 1 for "Continuos". The
                    // trigger write below uses 0 for disable, 1 for start and 2 for stop.
                    err = DIOProtocol.SetPWMContinueMode(gIO, ref sbMsg, chIndex, (short)modectrl[chIndex].SelectedIndex);
                    short flag = 0;
                    if (synctrl[chIndex].Checked == true) flag = 1; else flag = 0;
                    sbMsg = new CmdDebug("SetPWMSynChannel_" + chIndex.ToString());
                    err = DIOProtocol.SetPWMSynChannel(gIO, ref sbMsg, chIndex, flag);
                    sbMsg = new CmdDebug("SetPWMDITriggerConfig_" + chIndex.ToString());
                    err = DIOProtocol.SetPWMDITriggerConfig(gIO, ref sbMsg, chIndex, (short)trigctrl[chIndex].SelectedIndex);
                    // The readback replaces the row with the module's values, showing anything it
                    // clamped or rejected.
                    GetPWMConfig(chIndex);
                }
            }
        }
        /// <summary>
        /// Fills one PWM row from the module. Nothing is changed unless the frequency read
        /// succeeds, and later reads are applied without checking their status.
        /// </summary>
        private void GetPWMConfig(short chIndex)
        {
            TextBox[] hzctrl = new TextBox[8] { txtHz0, txtHz1, txtHz2, txtHz3, txtHz4, txtHz5, txtHz6, txtHz7 };
            TextBox[] dutyctrl = new TextBox[8] { txtDuty0, txtDuty1, txtDuty2, txtDuty3, txtDuty4, txtDuty5, txtDuty6, txtDuty7 };
            ComboBox[] modectrl = new ComboBox[8] { cboMode0, cboMode1, cboMode2, cboMode3, cboMode4, cboMode5, cboMode6, cboMode7 };
            TextBox[] cntctrl = new TextBox[8] { txtCnt0, txtCnt1, txtCnt2, txtCnt3, txtCnt4, txtCnt5, txtCnt6, txtCnt7 };
            CheckBox[] synctrl = new CheckBox[8] { ckSync0, ckSync1, ckSync2, ckSync3, ckSync4, ckSync5, ckSync6, ckSync7 };
            ComboBox[] trigctrl = new ComboBox[8] { cboTrigState0, cboTrigState1, cboTrigState2, cboTrigState3, cboTrigState4, cboTrigState5, cboTrigState6, cboTrigState7 };
            uint freq = 0;
            Int16 err = 0;
            CmdDebug sbMsg = new CmdDebug("GetPWMFrequency_" + chIndex.ToString());
            err = DIOProtocol.GetPWMFrequency(gIO, ref sbMsg, chIndex, ref freq);
            if (err == 0)
            {
                hzctrl[chIndex].Text = freq.ToString();
                float duty = 0;

                sbMsg = new CmdDebug("GetPWMDuty_" + chIndex.ToString());
                err = DIOProtocol.GetPWMDuty(gIO, ref sbMsg, chIndex, ref duty);
                // The duty is formatted by Utility.Float2Str with the arguments 2 and 1.
                dutyctrl[chIndex].Text = Utility.Float2Str(duty, 2, 1);

                int pulseCnt = 0;
                sbMsg = new CmdDebug("GetPWMPulseCount_" + chIndex.ToString());
                err = DIOProtocol.GetPWMPulseCount(gIO, ref sbMsg, chIndex, ref pulseCnt);
                cntctrl[chIndex].Text = pulseCnt.ToString();
                short continueMode = 0;
                sbMsg = new CmdDebug("GetPWMContinueMode_" + chIndex.ToString());
                err = DIOProtocol.GetPWMContinueMode(gIO, ref sbMsg, chIndex, ref continueMode);
                // The mode, sync and trigger controls have no change handlers, so setting them
                // here sends nothing to the module. A returned index outside the item list makes
                // the setter throw.
                modectrl[chIndex].SelectedIndex = continueMode;

                short synChannel = 0;
                sbMsg = new CmdDebug("GetPWMSynChannel_" + chIndex.ToString());
                err = DIOProtocol.GetPWMSynChannel(gIO, ref sbMsg, chIndex, ref synChannel);
                if (synChannel == 1) synctrl[chIndex].Checked = true; else synctrl[chIndex].Checked = false;

                short staTrigChannel = 0;
                sbMsg = new CmdDebug("GetPWMDITriggerConfig_" + chIndex.ToString());
                err = DIOProtocol.GetPWMDITriggerConfig(gIO, ref sbMsg, chIndex, ref staTrigChannel);
                trigctrl[chIndex].SelectedIndex = staTrigChannel;
            }
        }
        private void btnStartSyncPWM_Click(object sender, System.EventArgs e)
        {
            short err = 0;
            CmdDebug sbMsg = new CmdDebug("Start_Synchorinzed_PWM");
            // Argument 1 starts and 0 stops synchronized output. The returned status is ignored by
            // both handlers.
            err = DIOProtocol.SyncPWMStart(gIO, ref sbMsg, 1);
        }

        private void btnStopSyncPWM_Click(object sender, System.EventArgs e)
        {
            short err = 0;
            CmdDebug sbMsg = new CmdDebug("Start_Synchorinzed_PWM");
            err = DIOProtocol.SyncPWMStart(gIO, ref sbMsg, 0);
        }

        private void btnSavePWM_Click(object sender, System.EventArgs e)
        {
            short err = 0;
            CmdDebug sbMsg = new CmdDebug("Save_PWM_Configurations");
            // Disabled by ConfigID for auto-configured online modules.
            err = DIOProtocol.SavePWMConfig(gIO, ref sbMsg);
        }

        /// <summary>
        /// Starts or stops one PWM channel by sending the full eight-channel start mask, not a
        /// single-channel command.
        /// </summary>
        private void EnablePWM(object sender, System.EventArgs e)
        {
            if (activated)
            {
                short chIndex = short.Parse(((CheckBox)sender).Tag.ToString());
                short err = 0;
                CmdDebug sbMsg;
                CheckBox ck = (CheckBox)sender;
                short pwmStatus = 0;
                if (ck.Checked == true)
                {
                    pwmStartBit[chIndex] = 1;
                    sbMsg = new CmdDebug("Start_PWM_" + chIndex.ToString());
                }
                else
                {
                    pwmStartBit[chIndex] = 0;
                    sbMsg = new CmdDebug("Stop_PWM_" + chIndex.ToString());
                }
                // Channel i is bit i. If channels 0 and 3 are running and channel 5 is checked,
                // the mask is 1 + 8 + 32 = 41.
                for (int i = 0; i < 8; i++) pwmStatus += (short)(pwmStartBit[i] << i);
                err = DIOProtocol.SetPWMStart(gIO, ref sbMsg, pwmStatus);
            }
        }

        /// <summary>
        /// Writes index 0 or 1 as the reverse flag, then reads it back. The readback sets the combo
        /// with activated cleared, so it does not re-enter this handler.
        /// </summary>
        private void cboDIReverse_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (activated)
            {
                short err = 0;
                CmdDebug sbMsg;
                short flag = 0;
                flag = (short)cboDIReverse.SelectedIndex;
                sbMsg = new CmdDebug("SetDIReverseFlag");
                err = DIOProtocol.SetDIReverseFlag(gIO, ref sbMsg, flag);
                GetDIReverse();
            }
        }
        private void btnSetting_Click(object sender, System.EventArgs e)
        {
            try
            {
                byte val = 0x00;
                short r = 0;
                // With no selection, SelectedIndex is −1 and the indexer throws into the catch
                // below.
                string s = (string)cboTypeCode.Items[cboTypeCode.SelectedIndex];
                // Takes the two hex digits after the bracket in the item text: "[52]Battery
                // Backup" gives "52", which is 0x52.
                val = Convert.ToByte(s.Substring(1, 2), 16);
                useChannelTypeCode[0] = val;
                // A non-zero result closes the form and skips the reload and the remote update.
                r = ioConfig.UpdateModuleConfig(val);
                if (r != 0)
                {
                    runFlag = false;
                    this.Close();
                    return;
                }
                else
                {
                    LoadConfig(gIO);
                }
                // Remote modules with an ini control also receive the new configuration through
                // ToRemote.
                if (gIO.isRemote && iniCtrl != null) iniCtrl.ToRemote();
            }
            catch (Exception ex)
            {
                EventCenter.Raise(ex.Message, "Show type code error");
            }
        }
        //----------------------------------------------------------------------
        private void LoadConfig(CIO io)
        {
            // Selects the cboTypeCode item whose bracketed hex code equals gIO.TT and records it
            // in useChannelTypeCode[0]. cboTypeCode has no change handler, so the selection writes
            // nothing.
            bool chk = false;
            gIO = io;
            for (int i = 0; i < cboTypeCode.Items.Count; i++)
            {
                string s = (string)cboTypeCode.Items[i];
                if (Convert.ToByte(s.Substring(1, 2), 16) == gIO.TT)
                {
                    useChannelTypeCode[0] = gIO.TT;
                    cboTypeCode.SelectedIndex = i;
                    chk = true;
                }
            }
            // When nothing matches, the previous selection is kept and the type is shown in hex,
            // for example 0x52 as "52h".
            if (!chk) MessageBox.Show(gIO.module.ID + "has not type " + string.Format("{0:X2}h", gIO.TT), "Error");
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base class disposes the
            // form's controls.
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabPWM = new System.Windows.Forms.TabControl();
            this.tbConfiguration = new System.Windows.Forms.TabPage();
            this.btnSetting = new System.Windows.Forms.Button();
            this.lbBatteryBackup = new System.Windows.Forms.Label();
            this.cboTypeCode = new System.Windows.Forms.ComboBox();
            this.tbPWM = new System.Windows.Forms.TabPage();
            this.btnSavePWM = new System.Windows.Forms.Button();
            this.btnStopSyncPWM = new System.Windows.Forms.Button();
            this.btnStartSyncPWM = new System.Windows.Forms.Button();
            this.btnPWM7 = new System.Windows.Forms.Button();
            this.btnPWM6 = new System.Windows.Forms.Button();
            this.btnPWM5 = new System.Windows.Forms.Button();
            this.btnPWM4 = new System.Windows.Forms.Button();
            this.btnPWM3 = new System.Windows.Forms.Button();
            this.btnPWM2 = new System.Windows.Forms.Button();
            this.btnPWM1 = new System.Windows.Forms.Button();
            this.btnPWM0 = new System.Windows.Forms.Button();
            this.ckEnPWM7 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM6 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM5 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM4 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM3 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM2 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM1 = new System.Windows.Forms.CheckBox();
            this.ckEnPWM0 = new System.Windows.Forms.CheckBox();
            this.txtCnt7 = new System.Windows.Forms.TextBox();
            this.txtCnt6 = new System.Windows.Forms.TextBox();
            this.txtCnt5 = new System.Windows.Forms.TextBox();
            this.txtCnt4 = new System.Windows.Forms.TextBox();
            this.txtCnt3 = new System.Windows.Forms.TextBox();
            this.txtCnt2 = new System.Windows.Forms.TextBox();
            this.txtCnt1 = new System.Windows.Forms.TextBox();
            this.txtCnt0 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboTrigState7 = new System.Windows.Forms.ComboBox();
            this.cboTrigState6 = new System.Windows.Forms.ComboBox();
            this.cboTrigState5 = new System.Windows.Forms.ComboBox();
            this.cboTrigState4 = new System.Windows.Forms.ComboBox();
            this.cboTrigState3 = new System.Windows.Forms.ComboBox();
            this.cboTrigState2 = new System.Windows.Forms.ComboBox();
            this.cboTrigState1 = new System.Windows.Forms.ComboBox();
            this.cboTrigState0 = new System.Windows.Forms.ComboBox();
            this.ckSync7 = new System.Windows.Forms.CheckBox();
            this.ckSync6 = new System.Windows.Forms.CheckBox();
            this.ckSync5 = new System.Windows.Forms.CheckBox();
            this.ckSync4 = new System.Windows.Forms.CheckBox();
            this.ckSync3 = new System.Windows.Forms.CheckBox();
            this.ckSync2 = new System.Windows.Forms.CheckBox();
            this.ckSync1 = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ckSync0 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboMode7 = new System.Windows.Forms.ComboBox();
            this.cboMode6 = new System.Windows.Forms.ComboBox();
            this.cboMode5 = new System.Windows.Forms.ComboBox();
            this.cboMode4 = new System.Windows.Forms.ComboBox();
            this.cboMode3 = new System.Windows.Forms.ComboBox();
            this.cboMode2 = new System.Windows.Forms.ComboBox();
            this.cboMode1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDuty7 = new System.Windows.Forms.TextBox();
            this.txtDuty6 = new System.Windows.Forms.TextBox();
            this.txtDuty5 = new System.Windows.Forms.TextBox();
            this.txtDuty4 = new System.Windows.Forms.TextBox();
            this.txtDuty3 = new System.Windows.Forms.TextBox();
            this.txtDuty2 = new System.Windows.Forms.TextBox();
            this.txtDuty1 = new System.Windows.Forms.TextBox();
            this.txtDuty0 = new System.Windows.Forms.TextBox();
            this.cboMode0 = new System.Windows.Forms.ComboBox();
            this.txtHz7 = new System.Windows.Forms.TextBox();
            this.lbPCh7 = new System.Windows.Forms.Label();
            this.txtHz6 = new System.Windows.Forms.TextBox();
            this.lbPCh6 = new System.Windows.Forms.Label();
            this.txtHz5 = new System.Windows.Forms.TextBox();
            this.lbPCh5 = new System.Windows.Forms.Label();
            this.txtHz4 = new System.Windows.Forms.TextBox();
            this.lbPCh4 = new System.Windows.Forms.Label();
            this.txtHz3 = new System.Windows.Forms.TextBox();
            this.lbPCh3 = new System.Windows.Forms.Label();
            this.txtHz2 = new System.Windows.Forms.TextBox();
            this.lbPCh2 = new System.Windows.Forms.Label();
            this.txtHz1 = new System.Windows.Forms.TextBox();
            this.lbPCh1 = new System.Windows.Forms.Label();
            this.txtHz0 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbPCh0 = new System.Windows.Forms.Label();
            this.tbCntVal = new System.Windows.Forms.TabPage();
            this.btnPresetMax7 = new System.Windows.Forms.Button();
            this.btnPresetMax6 = new System.Windows.Forms.Button();
            this.btnPresetMax5 = new System.Windows.Forms.Button();
            this.btnPresetMax4 = new System.Windows.Forms.Button();
            this.btnPresetMax3 = new System.Windows.Forms.Button();
            this.btnPresetMax2 = new System.Windows.Forms.Button();
            this.btnPresetMax1 = new System.Windows.Forms.Button();
            this.btnPresetMax0 = new System.Windows.Forms.Button();
            this.txtMax7 = new System.Windows.Forms.TextBox();
            this.txtPreset7 = new System.Windows.Forms.TextBox();
            this.txtMax6 = new System.Windows.Forms.TextBox();
            this.txtPreset6 = new System.Windows.Forms.TextBox();
            this.txtMax5 = new System.Windows.Forms.TextBox();
            this.txtPreset5 = new System.Windows.Forms.TextBox();
            this.txtMax4 = new System.Windows.Forms.TextBox();
            this.txtPreset4 = new System.Windows.Forms.TextBox();
            this.txtMax3 = new System.Windows.Forms.TextBox();
            this.txtPreset3 = new System.Windows.Forms.TextBox();
            this.txtMax2 = new System.Windows.Forms.TextBox();
            this.txtPreset2 = new System.Windows.Forms.TextBox();
            this.txtMax1 = new System.Windows.Forms.TextBox();
            this.txtPreset1 = new System.Windows.Forms.TextBox();
            this.txtMax0 = new System.Windows.Forms.TextBox();
            this.txtPreset0 = new System.Windows.Forms.TextBox();
            this.lbMax = new System.Windows.Forms.Label();
            this.lbPreset = new System.Windows.Forms.Label();
            this.btnClr7 = new System.Windows.Forms.Button();
            this.txtVal7 = new System.Windows.Forms.TextBox();
            this.ckCh7 = new System.Windows.Forms.CheckBox();
            this.btnClr6 = new System.Windows.Forms.Button();
            this.txtVal6 = new System.Windows.Forms.TextBox();
            this.ckCh6 = new System.Windows.Forms.CheckBox();
            this.btnClr5 = new System.Windows.Forms.Button();
            this.txtVal5 = new System.Windows.Forms.TextBox();
            this.ckCh5 = new System.Windows.Forms.CheckBox();
            this.btnClr4 = new System.Windows.Forms.Button();
            this.txtVal4 = new System.Windows.Forms.TextBox();
            this.ckCh4 = new System.Windows.Forms.CheckBox();
            this.btnClr3 = new System.Windows.Forms.Button();
            this.txtVal3 = new System.Windows.Forms.TextBox();
            this.ckCh3 = new System.Windows.Forms.CheckBox();
            this.btnClr2 = new System.Windows.Forms.Button();
            this.txtVal2 = new System.Windows.Forms.TextBox();
            this.ckCh2 = new System.Windows.Forms.CheckBox();
            this.lbValue = new System.Windows.Forms.Label();
            this.btnClr1 = new System.Windows.Forms.Button();
            this.txtVal1 = new System.Windows.Forms.TextBox();
            this.ckCh1 = new System.Windows.Forms.CheckBox();
            this.btnClr0 = new System.Windows.Forms.Button();
            this.txtVal0 = new System.Windows.Forms.TextBox();
            this.ckCh0 = new System.Windows.Forms.CheckBox();
            this.tbWDT = new System.Windows.Forms.TabPage();
            this.tbEvent = new System.Windows.Forms.TabPage();
            this.ckLogOption = new System.Windows.Forms.CheckBox();
            this.btnSaveEvent = new System.Windows.Forms.Button();
            this.lstEvent = new System.Windows.Forms.ListBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.tbAbout = new System.Windows.Forms.TabPage();
            this.lstAbout = new System.Windows.Forms.ListBox();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDI7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbDI1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbDI6 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pwm7 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbDI5 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.pwm1 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbDI4 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pwm6 = new System.Windows.Forms.Label();
            this.lbDI3 = new System.Windows.Forms.Label();
            this.lbDI2 = new System.Windows.Forms.Label();
            this.pwm5 = new System.Windows.Forms.Label();
            this.pwm4 = new System.Windows.Forms.Label();
            this.lbDI0 = new System.Windows.Forms.Label();
            this.pwm3 = new System.Windows.Forms.Label();
            this.pwm2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pwm0 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cboDIReverse = new System.Windows.Forms.ComboBox();
            this.lbDIReverse = new System.Windows.Forms.Label();
            this.tabPWM.SuspendLayout();
            this.tbConfiguration.SuspendLayout();
            this.tbPWM.SuspendLayout();
            this.tbCntVal.SuspendLayout();
            this.tbEvent.SuspendLayout();
            this.tbAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPWM
            // 
            this.tabPWM.Controls.Add(this.tbConfiguration);
            this.tabPWM.Controls.Add(this.tbPWM);
            this.tabPWM.Controls.Add(this.tbCntVal);
            this.tabPWM.Controls.Add(this.tbWDT);
            this.tabPWM.Controls.Add(this.tbEvent);
            this.tabPWM.Controls.Add(this.tbAbout);
            this.tabPWM.Location = new System.Drawing.Point(7, 77);
            this.tabPWM.Name = "tabPWM";
            this.tabPWM.SelectedIndex = 0;
            this.tabPWM.Size = new System.Drawing.Size(675, 313);
            this.tabPWM.TabIndex = 0;
            // 
            // tbConfiguration
            // 
            this.tbConfiguration.Controls.Add(this.btnSetting);
            this.tbConfiguration.Controls.Add(this.lbBatteryBackup);
            this.tbConfiguration.Controls.Add(this.cboTypeCode);
            this.tbConfiguration.Location = new System.Drawing.Point(4, 25);
            this.tbConfiguration.Name = "tbConfiguration";
            this.tbConfiguration.Size = new System.Drawing.Size(667, 284);
            this.tbConfiguration.Text = "Configuration";
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnSetting.Location = new System.Drawing.Point(293, 212);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(223, 30);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "Set Module Configurations";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lbBatteryBackup
            // 
            this.lbBatteryBackup.Location = new System.Drawing.Point(7, 140);
            this.lbBatteryBackup.Name = "lbBatteryBackup";
            this.lbBatteryBackup.Size = new System.Drawing.Size(111, 20);
            this.lbBatteryBackup.Text = "Battery Backup";
            // 
            // cboTypeCode
            // 
            this.cboTypeCode.Items.Add("[50]No Battery Backup");
            this.cboTypeCode.Items.Add("[52]Battery Backup");
            this.cboTypeCode.Location = new System.Drawing.Point(128, 138);
            this.cboTypeCode.Name = "cboTypeCode";
            this.cboTypeCode.Size = new System.Drawing.Size(124, 23);
            this.cboTypeCode.TabIndex = 0;
            // 
            // tbPWM
            // 
            this.tbPWM.Controls.Add(this.btnSavePWM);
            this.tbPWM.Controls.Add(this.btnStopSyncPWM);
            this.tbPWM.Controls.Add(this.btnStartSyncPWM);
            this.tbPWM.Controls.Add(this.btnPWM7);
            this.tbPWM.Controls.Add(this.btnPWM6);
            this.tbPWM.Controls.Add(this.btnPWM5);
            this.tbPWM.Controls.Add(this.btnPWM4);
            this.tbPWM.Controls.Add(this.btnPWM3);
            this.tbPWM.Controls.Add(this.btnPWM2);
            this.tbPWM.Controls.Add(this.btnPWM1);
            this.tbPWM.Controls.Add(this.btnPWM0);
            this.tbPWM.Controls.Add(this.ckEnPWM7);
            this.tbPWM.Controls.Add(this.ckEnPWM6);
            this.tbPWM.Controls.Add(this.ckEnPWM5);
            this.tbPWM.Controls.Add(this.ckEnPWM4);
            this.tbPWM.Controls.Add(this.ckEnPWM3);
            this.tbPWM.Controls.Add(this.ckEnPWM2);
            this.tbPWM.Controls.Add(this.ckEnPWM1);
            this.tbPWM.Controls.Add(this.ckEnPWM0);
            this.tbPWM.Controls.Add(this.txtCnt7);
            this.tbPWM.Controls.Add(this.txtCnt6);
            this.tbPWM.Controls.Add(this.txtCnt5);
            this.tbPWM.Controls.Add(this.txtCnt4);
            this.tbPWM.Controls.Add(this.txtCnt3);
            this.tbPWM.Controls.Add(this.txtCnt2);
            this.tbPWM.Controls.Add(this.txtCnt1);
            this.tbPWM.Controls.Add(this.txtCnt0);
            this.tbPWM.Controls.Add(this.label19);
            this.tbPWM.Controls.Add(this.cboTrigState7);
            this.tbPWM.Controls.Add(this.cboTrigState6);
            this.tbPWM.Controls.Add(this.cboTrigState5);
            this.tbPWM.Controls.Add(this.cboTrigState4);
            this.tbPWM.Controls.Add(this.cboTrigState3);
            this.tbPWM.Controls.Add(this.cboTrigState2);
            this.tbPWM.Controls.Add(this.cboTrigState1);
            this.tbPWM.Controls.Add(this.cboTrigState0);
            this.tbPWM.Controls.Add(this.ckSync7);
            this.tbPWM.Controls.Add(this.ckSync6);
            this.tbPWM.Controls.Add(this.ckSync5);
            this.tbPWM.Controls.Add(this.ckSync4);
            this.tbPWM.Controls.Add(this.ckSync3);
            this.tbPWM.Controls.Add(this.ckSync2);
            this.tbPWM.Controls.Add(this.ckSync1);
            this.tbPWM.Controls.Add(this.label27);
            this.tbPWM.Controls.Add(this.ckSync0);
            this.tbPWM.Controls.Add(this.label9);
            this.tbPWM.Controls.Add(this.label8);
            this.tbPWM.Controls.Add(this.cboMode7);
            this.tbPWM.Controls.Add(this.cboMode6);
            this.tbPWM.Controls.Add(this.cboMode5);
            this.tbPWM.Controls.Add(this.cboMode4);
            this.tbPWM.Controls.Add(this.cboMode3);
            this.tbPWM.Controls.Add(this.cboMode2);
            this.tbPWM.Controls.Add(this.cboMode1);
            this.tbPWM.Controls.Add(this.label7);
            this.tbPWM.Controls.Add(this.label5);
            this.tbPWM.Controls.Add(this.txtDuty7);
            this.tbPWM.Controls.Add(this.txtDuty6);
            this.tbPWM.Controls.Add(this.txtDuty5);
            this.tbPWM.Controls.Add(this.txtDuty4);
            this.tbPWM.Controls.Add(this.txtDuty3);
            this.tbPWM.Controls.Add(this.txtDuty2);
            this.tbPWM.Controls.Add(this.txtDuty1);
            this.tbPWM.Controls.Add(this.txtDuty0);
            this.tbPWM.Controls.Add(this.cboMode0);
            this.tbPWM.Controls.Add(this.txtHz7);
            this.tbPWM.Controls.Add(this.lbPCh7);
            this.tbPWM.Controls.Add(this.txtHz6);
            this.tbPWM.Controls.Add(this.lbPCh6);
            this.tbPWM.Controls.Add(this.txtHz5);
            this.tbPWM.Controls.Add(this.lbPCh5);
            this.tbPWM.Controls.Add(this.txtHz4);
            this.tbPWM.Controls.Add(this.lbPCh4);
            this.tbPWM.Controls.Add(this.txtHz3);
            this.tbPWM.Controls.Add(this.lbPCh3);
            this.tbPWM.Controls.Add(this.txtHz2);
            this.tbPWM.Controls.Add(this.lbPCh2);
            this.tbPWM.Controls.Add(this.txtHz1);
            this.tbPWM.Controls.Add(this.lbPCh1);
            this.tbPWM.Controls.Add(this.txtHz0);
            this.tbPWM.Controls.Add(this.label3);
            this.tbPWM.Controls.Add(this.lbPCh0);
            this.tbPWM.Location = new System.Drawing.Point(4, 25);
            this.tbPWM.Name = "tbPWM";
            this.tbPWM.Size = new System.Drawing.Size(667, 284);
            this.tbPWM.Text = "PWM";
            // 
            // btnSavePWM
            // 
            this.btnSavePWM.Location = new System.Drawing.Point(347, 251);
            this.btnSavePWM.Name = "btnSavePWM";
            this.btnSavePWM.Size = new System.Drawing.Size(207, 28);
            this.btnSavePWM.TabIndex = 653;
            this.btnSavePWM.Tag = "0";
            this.btnSavePWM.Text = "Save All PWM Configurations";
            this.btnSavePWM.Click += new System.EventHandler(this.btnSavePWM_Click);
            // 
            // btnStopSyncPWM
            // 
            this.btnStopSyncPWM.Location = new System.Drawing.Point(180, 251);
            this.btnStopSyncPWM.Name = "btnStopSyncPWM";
            this.btnStopSyncPWM.Size = new System.Drawing.Size(160, 28);
            this.btnStopSyncPWM.TabIndex = 652;
            this.btnStopSyncPWM.Tag = "0";
            this.btnStopSyncPWM.Text = "Stop Synchronized PWM";
            this.btnStopSyncPWM.Click += new System.EventHandler(this.btnStopSyncPWM_Click);
            // 
            // btnStartSyncPWM
            // 
            this.btnStartSyncPWM.Location = new System.Drawing.Point(7, 251);
            this.btnStartSyncPWM.Name = "btnStartSyncPWM";
            this.btnStartSyncPWM.Size = new System.Drawing.Size(166, 28);
            this.btnStartSyncPWM.TabIndex = 651;
            this.btnStartSyncPWM.Tag = "0";
            this.btnStartSyncPWM.Text = "Start Synchronized PWM";
            this.btnStartSyncPWM.Click += new System.EventHandler(this.btnStartSyncPWM_Click);
            // 
            // btnPWM7
            // 
            this.btnPWM7.Location = new System.Drawing.Point(434, 215);
            this.btnPWM7.Name = "btnPWM7";
            this.btnPWM7.Size = new System.Drawing.Size(110, 22);
            this.btnPWM7.TabIndex = 635;
            this.btnPWM7.Tag = "7";
            this.btnPWM7.Text = "Apply PWM";
            this.btnPWM7.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM6
            // 
            this.btnPWM6.Location = new System.Drawing.Point(435, 187);
            this.btnPWM6.Name = "btnPWM6";
            this.btnPWM6.Size = new System.Drawing.Size(110, 22);
            this.btnPWM6.TabIndex = 634;
            this.btnPWM6.Tag = "6";
            this.btnPWM6.Text = "Apply PWM";
            this.btnPWM6.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM5
            // 
            this.btnPWM5.Location = new System.Drawing.Point(435, 160);
            this.btnPWM5.Name = "btnPWM5";
            this.btnPWM5.Size = new System.Drawing.Size(110, 22);
            this.btnPWM5.TabIndex = 633;
            this.btnPWM5.Tag = "5";
            this.btnPWM5.Text = "Apply PWM";
            this.btnPWM5.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM4
            // 
            this.btnPWM4.Location = new System.Drawing.Point(435, 132);
            this.btnPWM4.Name = "btnPWM4";
            this.btnPWM4.Size = new System.Drawing.Size(110, 22);
            this.btnPWM4.TabIndex = 632;
            this.btnPWM4.Tag = "4";
            this.btnPWM4.Text = "Apply PWM";
            this.btnPWM4.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM3
            // 
            this.btnPWM3.Location = new System.Drawing.Point(435, 105);
            this.btnPWM3.Name = "btnPWM3";
            this.btnPWM3.Size = new System.Drawing.Size(110, 22);
            this.btnPWM3.TabIndex = 631;
            this.btnPWM3.Tag = "3";
            this.btnPWM3.Text = "Apply PWM";
            this.btnPWM3.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM2
            // 
            this.btnPWM2.Location = new System.Drawing.Point(435, 78);
            this.btnPWM2.Name = "btnPWM2";
            this.btnPWM2.Size = new System.Drawing.Size(110, 22);
            this.btnPWM2.TabIndex = 630;
            this.btnPWM2.Tag = "2";
            this.btnPWM2.Text = "Apply PWM";
            this.btnPWM2.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM1
            // 
            this.btnPWM1.Location = new System.Drawing.Point(435, 50);
            this.btnPWM1.Name = "btnPWM1";
            this.btnPWM1.Size = new System.Drawing.Size(110, 22);
            this.btnPWM1.TabIndex = 629;
            this.btnPWM1.Tag = "1";
            this.btnPWM1.Text = "Apply PWM";
            this.btnPWM1.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // btnPWM0
            // 
            this.btnPWM0.Location = new System.Drawing.Point(435, 24);
            this.btnPWM0.Name = "btnPWM0";
            this.btnPWM0.Size = new System.Drawing.Size(110, 22);
            this.btnPWM0.TabIndex = 628;
            this.btnPWM0.Tag = "0";
            this.btnPWM0.Text = "Apply PWM";
            this.btnPWM0.Click += new System.EventHandler(this.ConfigPWMSettings);
            // 
            // ckEnPWM7
            // 
            this.ckEnPWM7.Location = new System.Drawing.Point(562, 219);
            this.ckEnPWM7.Name = "ckEnPWM7";
            this.ckEnPWM7.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM7.TabIndex = 627;
            this.ckEnPWM7.Tag = "7";
            this.ckEnPWM7.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM6
            // 
            this.ckEnPWM6.Location = new System.Drawing.Point(562, 191);
            this.ckEnPWM6.Name = "ckEnPWM6";
            this.ckEnPWM6.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM6.TabIndex = 626;
            this.ckEnPWM6.Tag = "6";
            this.ckEnPWM6.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM5
            // 
            this.ckEnPWM5.Location = new System.Drawing.Point(562, 164);
            this.ckEnPWM5.Name = "ckEnPWM5";
            this.ckEnPWM5.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM5.TabIndex = 625;
            this.ckEnPWM5.Tag = "5";
            this.ckEnPWM5.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM4
            // 
            this.ckEnPWM4.Location = new System.Drawing.Point(562, 136);
            this.ckEnPWM4.Name = "ckEnPWM4";
            this.ckEnPWM4.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM4.TabIndex = 624;
            this.ckEnPWM4.Tag = "4";
            this.ckEnPWM4.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM3
            // 
            this.ckEnPWM3.Location = new System.Drawing.Point(562, 109);
            this.ckEnPWM3.Name = "ckEnPWM3";
            this.ckEnPWM3.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM3.TabIndex = 623;
            this.ckEnPWM3.Tag = "3";
            this.ckEnPWM3.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM2
            // 
            this.ckEnPWM2.Location = new System.Drawing.Point(562, 82);
            this.ckEnPWM2.Name = "ckEnPWM2";
            this.ckEnPWM2.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM2.TabIndex = 622;
            this.ckEnPWM2.Tag = "2";
            this.ckEnPWM2.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM1
            // 
            this.ckEnPWM1.Location = new System.Drawing.Point(562, 54);
            this.ckEnPWM1.Name = "ckEnPWM1";
            this.ckEnPWM1.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM1.TabIndex = 621;
            this.ckEnPWM1.Tag = "1";
            this.ckEnPWM1.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // ckEnPWM0
            // 
            this.ckEnPWM0.Location = new System.Drawing.Point(562, 28);
            this.ckEnPWM0.Name = "ckEnPWM0";
            this.ckEnPWM0.Size = new System.Drawing.Size(24, 22);
            this.ckEnPWM0.TabIndex = 620;
            this.ckEnPWM0.Tag = "0";
            this.ckEnPWM0.CheckStateChanged += new System.EventHandler(this.EnablePWM);
            // 
            // txtCnt7
            // 
            this.txtCnt7.Location = new System.Drawing.Point(236, 215);
            this.txtCnt7.Name = "txtCnt7";
            this.txtCnt7.Size = new System.Drawing.Size(56, 23);
            this.txtCnt7.TabIndex = 588;
            this.txtCnt7.Tag = "7";
            this.txtCnt7.Text = "10000";
            // 
            // txtCnt6
            // 
            this.txtCnt6.Location = new System.Drawing.Point(236, 187);
            this.txtCnt6.Name = "txtCnt6";
            this.txtCnt6.Size = new System.Drawing.Size(56, 23);
            this.txtCnt6.TabIndex = 587;
            this.txtCnt6.Tag = "6";
            this.txtCnt6.Text = "10000";
            // 
            // txtCnt5
            // 
            this.txtCnt5.Location = new System.Drawing.Point(236, 160);
            this.txtCnt5.Name = "txtCnt5";
            this.txtCnt5.Size = new System.Drawing.Size(56, 23);
            this.txtCnt5.TabIndex = 586;
            this.txtCnt5.Tag = "5";
            this.txtCnt5.Text = "10000";
            // 
            // txtCnt4
            // 
            this.txtCnt4.Location = new System.Drawing.Point(236, 132);
            this.txtCnt4.Name = "txtCnt4";
            this.txtCnt4.Size = new System.Drawing.Size(56, 23);
            this.txtCnt4.TabIndex = 585;
            this.txtCnt4.Tag = "4";
            this.txtCnt4.Text = "10000";
            // 
            // txtCnt3
            // 
            this.txtCnt3.Location = new System.Drawing.Point(236, 105);
            this.txtCnt3.Name = "txtCnt3";
            this.txtCnt3.Size = new System.Drawing.Size(56, 23);
            this.txtCnt3.TabIndex = 584;
            this.txtCnt3.Tag = "3";
            this.txtCnt3.Text = "10000";
            // 
            // txtCnt2
            // 
            this.txtCnt2.Location = new System.Drawing.Point(236, 78);
            this.txtCnt2.Name = "txtCnt2";
            this.txtCnt2.Size = new System.Drawing.Size(56, 23);
            this.txtCnt2.TabIndex = 583;
            this.txtCnt2.Tag = "2";
            this.txtCnt2.Text = "10000";
            // 
            // txtCnt1
            // 
            this.txtCnt1.Location = new System.Drawing.Point(236, 50);
            this.txtCnt1.Name = "txtCnt1";
            this.txtCnt1.Size = new System.Drawing.Size(56, 23);
            this.txtCnt1.TabIndex = 582;
            this.txtCnt1.Tag = "1";
            this.txtCnt1.Text = "10000";
            // 
            // txtCnt0
            // 
            this.txtCnt0.Location = new System.Drawing.Point(236, 24);
            this.txtCnt0.Name = "txtCnt0";
            this.txtCnt0.Size = new System.Drawing.Size(56, 23);
            this.txtCnt0.TabIndex = 581;
            this.txtCnt0.Tag = "0";
            this.txtCnt0.Text = "10000";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(234, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 15);
            this.label19.Text = "Burst Count";
            // 
            // cboTrigState7
            // 
            this.cboTrigState7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState7.Items.Add("Disable Trigger");
            this.cboTrigState7.Items.Add("Trigger Start");
            this.cboTrigState7.Items.Add("Trigger Stop");
            this.cboTrigState7.Location = new System.Drawing.Point(298, 216);
            this.cboTrigState7.Name = "cboTrigState7";
            this.cboTrigState7.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState7.TabIndex = 572;
            this.cboTrigState7.Tag = "7";
            // 
            // cboTrigState6
            // 
            this.cboTrigState6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState6.Items.Add("Disable Trigger");
            this.cboTrigState6.Items.Add("Trigger Start");
            this.cboTrigState6.Items.Add("Trigger Stop");
            this.cboTrigState6.Location = new System.Drawing.Point(298, 188);
            this.cboTrigState6.Name = "cboTrigState6";
            this.cboTrigState6.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState6.TabIndex = 571;
            this.cboTrigState6.Tag = "6";
            // 
            // cboTrigState5
            // 
            this.cboTrigState5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState5.Items.Add("Disable Trigger");
            this.cboTrigState5.Items.Add("Trigger Start");
            this.cboTrigState5.Items.Add("Trigger Stop");
            this.cboTrigState5.Location = new System.Drawing.Point(298, 161);
            this.cboTrigState5.Name = "cboTrigState5";
            this.cboTrigState5.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState5.TabIndex = 570;
            this.cboTrigState5.Tag = "5";
            // 
            // cboTrigState4
            // 
            this.cboTrigState4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState4.Items.Add("Disable Trigger");
            this.cboTrigState4.Items.Add("Trigger Start");
            this.cboTrigState4.Items.Add("Trigger Stop");
            this.cboTrigState4.Location = new System.Drawing.Point(298, 133);
            this.cboTrigState4.Name = "cboTrigState4";
            this.cboTrigState4.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState4.TabIndex = 569;
            this.cboTrigState4.Tag = "4";
            // 
            // cboTrigState3
            // 
            this.cboTrigState3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState3.Items.Add("Disable Trigger");
            this.cboTrigState3.Items.Add("Trigger Start");
            this.cboTrigState3.Items.Add("Trigger Stop");
            this.cboTrigState3.Location = new System.Drawing.Point(298, 106);
            this.cboTrigState3.Name = "cboTrigState3";
            this.cboTrigState3.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState3.TabIndex = 568;
            this.cboTrigState3.Tag = "3";
            // 
            // cboTrigState2
            // 
            this.cboTrigState2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState2.Items.Add("Disable Trigger");
            this.cboTrigState2.Items.Add("Trigger Start");
            this.cboTrigState2.Items.Add("Trigger Stop");
            this.cboTrigState2.Location = new System.Drawing.Point(298, 79);
            this.cboTrigState2.Name = "cboTrigState2";
            this.cboTrigState2.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState2.TabIndex = 567;
            this.cboTrigState2.Tag = "2";
            // 
            // cboTrigState1
            // 
            this.cboTrigState1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState1.Items.Add("Disable Trigger");
            this.cboTrigState1.Items.Add("Trigger Start");
            this.cboTrigState1.Items.Add("Trigger Stop");
            this.cboTrigState1.Location = new System.Drawing.Point(298, 51);
            this.cboTrigState1.Name = "cboTrigState1";
            this.cboTrigState1.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState1.TabIndex = 566;
            this.cboTrigState1.Tag = "1";
            // 
            // cboTrigState0
            // 
            this.cboTrigState0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboTrigState0.Items.Add("Disable Trigger");
            this.cboTrigState0.Items.Add("Trigger Start");
            this.cboTrigState0.Items.Add("Trigger Stop");
            this.cboTrigState0.Location = new System.Drawing.Point(298, 25);
            this.cboTrigState0.Name = "cboTrigState0";
            this.cboTrigState0.Size = new System.Drawing.Size(95, 19);
            this.cboTrigState0.TabIndex = 565;
            this.cboTrigState0.Tag = "0";
            // 
            // ckSync7
            // 
            this.ckSync7.Location = new System.Drawing.Point(404, 216);
            this.ckSync7.Name = "ckSync7";
            this.ckSync7.Size = new System.Drawing.Size(24, 22);
            this.ckSync7.TabIndex = 564;
            this.ckSync7.Tag = "7";
            // 
            // ckSync6
            // 
            this.ckSync6.Location = new System.Drawing.Point(404, 188);
            this.ckSync6.Name = "ckSync6";
            this.ckSync6.Size = new System.Drawing.Size(24, 22);
            this.ckSync6.TabIndex = 563;
            this.ckSync6.Tag = "6";
            // 
            // ckSync5
            // 
            this.ckSync5.Location = new System.Drawing.Point(404, 161);
            this.ckSync5.Name = "ckSync5";
            this.ckSync5.Size = new System.Drawing.Size(24, 22);
            this.ckSync5.TabIndex = 562;
            this.ckSync5.Tag = "5";
            // 
            // ckSync4
            // 
            this.ckSync4.Location = new System.Drawing.Point(404, 133);
            this.ckSync4.Name = "ckSync4";
            this.ckSync4.Size = new System.Drawing.Size(24, 22);
            this.ckSync4.TabIndex = 561;
            this.ckSync4.Tag = "4";
            // 
            // ckSync3
            // 
            this.ckSync3.Location = new System.Drawing.Point(404, 106);
            this.ckSync3.Name = "ckSync3";
            this.ckSync3.Size = new System.Drawing.Size(24, 22);
            this.ckSync3.TabIndex = 560;
            this.ckSync3.Tag = "3";
            // 
            // ckSync2
            // 
            this.ckSync2.Location = new System.Drawing.Point(404, 79);
            this.ckSync2.Name = "ckSync2";
            this.ckSync2.Size = new System.Drawing.Size(24, 22);
            this.ckSync2.TabIndex = 559;
            this.ckSync2.Tag = "2";
            // 
            // ckSync1
            // 
            this.ckSync1.Location = new System.Drawing.Point(404, 51);
            this.ckSync1.Name = "ckSync1";
            this.ckSync1.Size = new System.Drawing.Size(24, 22);
            this.ckSync1.TabIndex = 558;
            this.ckSync1.Tag = "1";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label27.Location = new System.Drawing.Point(391, 7);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 20);
            this.label27.Text = "Sync. Ch";
            // 
            // ckSync0
            // 
            this.ckSync0.Location = new System.Drawing.Point(404, 25);
            this.ckSync0.Name = "ckSync0";
            this.ckSync0.Size = new System.Drawing.Size(24, 22);
            this.ckSync0.TabIndex = 557;
            this.ckSync0.Tag = "0";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(301, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 16);
            this.label9.Text = "Hardware Trigger";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(553, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 16);
            this.label8.Text = "Start PWM";
            // 
            // cboMode7
            // 
            this.cboMode7.Items.Add("Burst Count");
            this.cboMode7.Items.Add("Continuos");
            this.cboMode7.Location = new System.Drawing.Point(151, 213);
            this.cboMode7.Name = "cboMode7";
            this.cboMode7.Size = new System.Drawing.Size(80, 23);
            this.cboMode7.TabIndex = 556;
            this.cboMode7.Tag = "7";
            // 
            // cboMode6
            // 
            this.cboMode6.Items.Add("Burst Count");
            this.cboMode6.Items.Add("Continuos");
            this.cboMode6.Location = new System.Drawing.Point(151, 185);
            this.cboMode6.Name = "cboMode6";
            this.cboMode6.Size = new System.Drawing.Size(80, 23);
            this.cboMode6.TabIndex = 555;
            this.cboMode6.Tag = "6";
            // 
            // cboMode5
            // 
            this.cboMode5.Items.Add("Burst Count");
            this.cboMode5.Items.Add("Continuos");
            this.cboMode5.Location = new System.Drawing.Point(151, 157);
            this.cboMode5.Name = "cboMode5";
            this.cboMode5.Size = new System.Drawing.Size(80, 23);
            this.cboMode5.TabIndex = 554;
            this.cboMode5.Tag = "5";
            // 
            // cboMode4
            // 
            this.cboMode4.Items.Add("Burst Count");
            this.cboMode4.Items.Add("Continuos");
            this.cboMode4.Location = new System.Drawing.Point(151, 130);
            this.cboMode4.Name = "cboMode4";
            this.cboMode4.Size = new System.Drawing.Size(80, 23);
            this.cboMode4.TabIndex = 553;
            this.cboMode4.Tag = "4";
            // 
            // cboMode3
            // 
            this.cboMode3.Items.Add("Burst Count");
            this.cboMode3.Items.Add("Continuos");
            this.cboMode3.Location = new System.Drawing.Point(151, 102);
            this.cboMode3.Name = "cboMode3";
            this.cboMode3.Size = new System.Drawing.Size(80, 23);
            this.cboMode3.TabIndex = 552;
            this.cboMode3.Tag = "3";
            // 
            // cboMode2
            // 
            this.cboMode2.Items.Add("Burst Count");
            this.cboMode2.Items.Add("Continuos");
            this.cboMode2.Location = new System.Drawing.Point(151, 74);
            this.cboMode2.Name = "cboMode2";
            this.cboMode2.Size = new System.Drawing.Size(80, 23);
            this.cboMode2.TabIndex = 551;
            this.cboMode2.Tag = "2";
            // 
            // cboMode1
            // 
            this.cboMode1.Items.Add("Burst Count");
            this.cboMode1.Items.Add("Continuos");
            this.cboMode1.Location = new System.Drawing.Point(151, 48);
            this.cboMode1.Name = "cboMode1";
            this.cboMode1.Size = new System.Drawing.Size(80, 23);
            this.cboMode1.TabIndex = 550;
            this.cboMode1.Tag = "1";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(110, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 16);
            this.label7.Text = "Duty";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(27, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 17);
            this.label5.Text = "Frequency (Hz)";
            // 
            // txtDuty7
            // 
            this.txtDuty7.Location = new System.Drawing.Point(110, 213);
            this.txtDuty7.Name = "txtDuty7";
            this.txtDuty7.Size = new System.Drawing.Size(39, 23);
            this.txtDuty7.TabIndex = 549;
            this.txtDuty7.Tag = "7";
            this.txtDuty7.Text = "50";
            // 
            // txtDuty6
            // 
            this.txtDuty6.Location = new System.Drawing.Point(110, 185);
            this.txtDuty6.Name = "txtDuty6";
            this.txtDuty6.Size = new System.Drawing.Size(39, 23);
            this.txtDuty6.TabIndex = 548;
            this.txtDuty6.Tag = "6";
            this.txtDuty6.Text = "50";
            // 
            // txtDuty5
            // 
            this.txtDuty5.Location = new System.Drawing.Point(110, 158);
            this.txtDuty5.Name = "txtDuty5";
            this.txtDuty5.Size = new System.Drawing.Size(39, 23);
            this.txtDuty5.TabIndex = 547;
            this.txtDuty5.Tag = "5";
            this.txtDuty5.Text = "50";
            // 
            // txtDuty4
            // 
            this.txtDuty4.Location = new System.Drawing.Point(110, 130);
            this.txtDuty4.Name = "txtDuty4";
            this.txtDuty4.Size = new System.Drawing.Size(39, 23);
            this.txtDuty4.TabIndex = 546;
            this.txtDuty4.Tag = "4";
            this.txtDuty4.Text = "50";
            // 
            // txtDuty3
            // 
            this.txtDuty3.Location = new System.Drawing.Point(110, 103);
            this.txtDuty3.Name = "txtDuty3";
            this.txtDuty3.Size = new System.Drawing.Size(39, 23);
            this.txtDuty3.TabIndex = 545;
            this.txtDuty3.Tag = "3";
            this.txtDuty3.Text = "50";
            // 
            // txtDuty2
            // 
            this.txtDuty2.Location = new System.Drawing.Point(110, 76);
            this.txtDuty2.Name = "txtDuty2";
            this.txtDuty2.Size = new System.Drawing.Size(39, 23);
            this.txtDuty2.TabIndex = 544;
            this.txtDuty2.Tag = "2";
            this.txtDuty2.Text = "50";
            // 
            // txtDuty1
            // 
            this.txtDuty1.Location = new System.Drawing.Point(110, 48);
            this.txtDuty1.Name = "txtDuty1";
            this.txtDuty1.Size = new System.Drawing.Size(39, 23);
            this.txtDuty1.TabIndex = 543;
            this.txtDuty1.Tag = "1";
            this.txtDuty1.Text = "50";
            // 
            // txtDuty0
            // 
            this.txtDuty0.Location = new System.Drawing.Point(110, 22);
            this.txtDuty0.Name = "txtDuty0";
            this.txtDuty0.Size = new System.Drawing.Size(39, 23);
            this.txtDuty0.TabIndex = 542;
            this.txtDuty0.Tag = "0";
            this.txtDuty0.Text = "50";
            // 
            // cboMode0
            // 
            this.cboMode0.Items.Add("Burst Count");
            this.cboMode0.Items.Add("Continuos");
            this.cboMode0.Location = new System.Drawing.Point(151, 22);
            this.cboMode0.Name = "cboMode0";
            this.cboMode0.Size = new System.Drawing.Size(80, 23);
            this.cboMode0.TabIndex = 541;
            this.cboMode0.Tag = "0";
            // 
            // txtHz7
            // 
            this.txtHz7.Location = new System.Drawing.Point(51, 213);
            this.txtHz7.Name = "txtHz7";
            this.txtHz7.Size = new System.Drawing.Size(55, 23);
            this.txtHz7.TabIndex = 540;
            this.txtHz7.Tag = "7";
            this.txtHz7.Text = "1000";
            // 
            // lbPCh7
            // 
            this.lbPCh7.Location = new System.Drawing.Point(7, 213);
            this.lbPCh7.Name = "lbPCh7";
            this.lbPCh7.Size = new System.Drawing.Size(42, 18);
            this.lbPCh7.Text = "CH:07";
            // 
            // txtHz6
            // 
            this.txtHz6.Location = new System.Drawing.Point(51, 185);
            this.txtHz6.Name = "txtHz6";
            this.txtHz6.Size = new System.Drawing.Size(55, 23);
            this.txtHz6.TabIndex = 539;
            this.txtHz6.Tag = "6";
            this.txtHz6.Text = "1000";
            // 
            // lbPCh6
            // 
            this.lbPCh6.Location = new System.Drawing.Point(7, 185);
            this.lbPCh6.Name = "lbPCh6";
            this.lbPCh6.Size = new System.Drawing.Size(42, 20);
            this.lbPCh6.Text = "CH:06";
            // 
            // txtHz5
            // 
            this.txtHz5.Location = new System.Drawing.Point(51, 158);
            this.txtHz5.Name = "txtHz5";
            this.txtHz5.Size = new System.Drawing.Size(55, 23);
            this.txtHz5.TabIndex = 538;
            this.txtHz5.Tag = "5";
            this.txtHz5.Text = "1000";
            // 
            // lbPCh5
            // 
            this.lbPCh5.Location = new System.Drawing.Point(7, 158);
            this.lbPCh5.Name = "lbPCh5";
            this.lbPCh5.Size = new System.Drawing.Size(42, 20);
            this.lbPCh5.Text = "CH:05";
            // 
            // txtHz4
            // 
            this.txtHz4.Location = new System.Drawing.Point(51, 130);
            this.txtHz4.Name = "txtHz4";
            this.txtHz4.Size = new System.Drawing.Size(55, 23);
            this.txtHz4.TabIndex = 537;
            this.txtHz4.Tag = "4";
            this.txtHz4.Text = "1000";
            // 
            // lbPCh4
            // 
            this.lbPCh4.Location = new System.Drawing.Point(7, 130);
            this.lbPCh4.Name = "lbPCh4";
            this.lbPCh4.Size = new System.Drawing.Size(42, 20);
            this.lbPCh4.Text = "CH:04";
            // 
            // txtHz3
            // 
            this.txtHz3.Location = new System.Drawing.Point(51, 103);
            this.txtHz3.Name = "txtHz3";
            this.txtHz3.Size = new System.Drawing.Size(55, 23);
            this.txtHz3.TabIndex = 536;
            this.txtHz3.Tag = "3";
            this.txtHz3.Text = "1000";
            // 
            // lbPCh3
            // 
            this.lbPCh3.Location = new System.Drawing.Point(7, 103);
            this.lbPCh3.Name = "lbPCh3";
            this.lbPCh3.Size = new System.Drawing.Size(42, 20);
            this.lbPCh3.Text = "CH:03";
            // 
            // txtHz2
            // 
            this.txtHz2.Location = new System.Drawing.Point(51, 76);
            this.txtHz2.Name = "txtHz2";
            this.txtHz2.Size = new System.Drawing.Size(55, 23);
            this.txtHz2.TabIndex = 535;
            this.txtHz2.Tag = "2";
            this.txtHz2.Text = "1000";
            // 
            // lbPCh2
            // 
            this.lbPCh2.Location = new System.Drawing.Point(7, 76);
            this.lbPCh2.Name = "lbPCh2";
            this.lbPCh2.Size = new System.Drawing.Size(42, 20);
            this.lbPCh2.Text = "CH:02";
            // 
            // txtHz1
            // 
            this.txtHz1.Location = new System.Drawing.Point(51, 48);
            this.txtHz1.Name = "txtHz1";
            this.txtHz1.Size = new System.Drawing.Size(55, 23);
            this.txtHz1.TabIndex = 534;
            this.txtHz1.Tag = "1";
            this.txtHz1.Text = "1000";
            // 
            // lbPCh1
            // 
            this.lbPCh1.Location = new System.Drawing.Point(7, 48);
            this.lbPCh1.Name = "lbPCh1";
            this.lbPCh1.Size = new System.Drawing.Size(42, 20);
            this.lbPCh1.Text = "CH:01";
            // 
            // txtHz0
            // 
            this.txtHz0.Location = new System.Drawing.Point(51, 22);
            this.txtHz0.Name = "txtHz0";
            this.txtHz0.Size = new System.Drawing.Size(55, 23);
            this.txtHz0.TabIndex = 533;
            this.txtHz0.Tag = "0";
            this.txtHz0.Text = "1000";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(152, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 18);
            this.label3.Text = "Pulse Mode";
            // 
            // lbPCh0
            // 
            this.lbPCh0.Location = new System.Drawing.Point(7, 22);
            this.lbPCh0.Name = "lbPCh0";
            this.lbPCh0.Size = new System.Drawing.Size(42, 20);
            this.lbPCh0.Text = "CH:00";
            // 
            // tbCntVal
            // 
            this.tbCntVal.Controls.Add(this.btnPresetMax7);
            this.tbCntVal.Controls.Add(this.btnPresetMax6);
            this.tbCntVal.Controls.Add(this.btnPresetMax5);
            this.tbCntVal.Controls.Add(this.btnPresetMax4);
            this.tbCntVal.Controls.Add(this.btnPresetMax3);
            this.tbCntVal.Controls.Add(this.btnPresetMax2);
            this.tbCntVal.Controls.Add(this.btnPresetMax1);
            this.tbCntVal.Controls.Add(this.btnPresetMax0);
            this.tbCntVal.Controls.Add(this.txtMax7);
            this.tbCntVal.Controls.Add(this.txtPreset7);
            this.tbCntVal.Controls.Add(this.txtMax6);
            this.tbCntVal.Controls.Add(this.txtPreset6);
            this.tbCntVal.Controls.Add(this.txtMax5);
            this.tbCntVal.Controls.Add(this.txtPreset5);
            this.tbCntVal.Controls.Add(this.txtMax4);
            this.tbCntVal.Controls.Add(this.txtPreset4);
            this.tbCntVal.Controls.Add(this.txtMax3);
            this.tbCntVal.Controls.Add(this.txtPreset3);
            this.tbCntVal.Controls.Add(this.txtMax2);
            this.tbCntVal.Controls.Add(this.txtPreset2);
            this.tbCntVal.Controls.Add(this.txtMax1);
            this.tbCntVal.Controls.Add(this.txtPreset1);
            this.tbCntVal.Controls.Add(this.txtMax0);
            this.tbCntVal.Controls.Add(this.txtPreset0);
            this.tbCntVal.Controls.Add(this.lbMax);
            this.tbCntVal.Controls.Add(this.lbPreset);
            this.tbCntVal.Controls.Add(this.btnClr7);
            this.tbCntVal.Controls.Add(this.txtVal7);
            this.tbCntVal.Controls.Add(this.ckCh7);
            this.tbCntVal.Controls.Add(this.btnClr6);
            this.tbCntVal.Controls.Add(this.txtVal6);
            this.tbCntVal.Controls.Add(this.ckCh6);
            this.tbCntVal.Controls.Add(this.btnClr5);
            this.tbCntVal.Controls.Add(this.txtVal5);
            this.tbCntVal.Controls.Add(this.ckCh5);
            this.tbCntVal.Controls.Add(this.btnClr4);
            this.tbCntVal.Controls.Add(this.txtVal4);
            this.tbCntVal.Controls.Add(this.ckCh4);
            this.tbCntVal.Controls.Add(this.btnClr3);
            this.tbCntVal.Controls.Add(this.txtVal3);
            this.tbCntVal.Controls.Add(this.ckCh3);
            this.tbCntVal.Controls.Add(this.btnClr2);
            this.tbCntVal.Controls.Add(this.txtVal2);
            this.tbCntVal.Controls.Add(this.ckCh2);
            this.tbCntVal.Controls.Add(this.lbValue);
            this.tbCntVal.Controls.Add(this.btnClr1);
            this.tbCntVal.Controls.Add(this.txtVal1);
            this.tbCntVal.Controls.Add(this.ckCh1);
            this.tbCntVal.Controls.Add(this.btnClr0);
            this.tbCntVal.Controls.Add(this.txtVal0);
            this.tbCntVal.Controls.Add(this.ckCh0);
            this.tbCntVal.Location = new System.Drawing.Point(4, 25);
            this.tbCntVal.Name = "tbCntVal";
            this.tbCntVal.Size = new System.Drawing.Size(667, 284);
            this.tbCntVal.Text = "Counter Value";
            // 
            // btnPresetMax7
            // 
            this.btnPresetMax7.Location = new System.Drawing.Point(252, 228);
            this.btnPresetMax7.Name = "btnPresetMax7";
            this.btnPresetMax7.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax7.TabIndex = 163;
            this.btnPresetMax7.Tag = "7";
            this.btnPresetMax7.Text = "Apply";
            this.btnPresetMax7.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax6
            // 
            this.btnPresetMax6.Location = new System.Drawing.Point(252, 199);
            this.btnPresetMax6.Name = "btnPresetMax6";
            this.btnPresetMax6.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax6.TabIndex = 162;
            this.btnPresetMax6.Tag = "6";
            this.btnPresetMax6.Text = "Apply";
            this.btnPresetMax6.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax5
            // 
            this.btnPresetMax5.Location = new System.Drawing.Point(251, 170);
            this.btnPresetMax5.Name = "btnPresetMax5";
            this.btnPresetMax5.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax5.TabIndex = 161;
            this.btnPresetMax5.Tag = "5";
            this.btnPresetMax5.Text = "Apply";
            this.btnPresetMax5.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax4
            // 
            this.btnPresetMax4.Location = new System.Drawing.Point(251, 141);
            this.btnPresetMax4.Name = "btnPresetMax4";
            this.btnPresetMax4.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax4.TabIndex = 160;
            this.btnPresetMax4.Tag = "4";
            this.btnPresetMax4.Text = "Apply";
            this.btnPresetMax4.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax3
            // 
            this.btnPresetMax3.Location = new System.Drawing.Point(251, 111);
            this.btnPresetMax3.Name = "btnPresetMax3";
            this.btnPresetMax3.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax3.TabIndex = 159;
            this.btnPresetMax3.Tag = "3";
            this.btnPresetMax3.Text = "Apply";
            this.btnPresetMax3.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax2
            // 
            this.btnPresetMax2.Location = new System.Drawing.Point(251, 83);
            this.btnPresetMax2.Name = "btnPresetMax2";
            this.btnPresetMax2.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax2.TabIndex = 158;
            this.btnPresetMax2.Tag = "2";
            this.btnPresetMax2.Text = "Apply";
            this.btnPresetMax2.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax1
            // 
            this.btnPresetMax1.Location = new System.Drawing.Point(251, 55);
            this.btnPresetMax1.Name = "btnPresetMax1";
            this.btnPresetMax1.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax1.TabIndex = 157;
            this.btnPresetMax1.Tag = "1";
            this.btnPresetMax1.Text = "Apply";
            this.btnPresetMax1.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // btnPresetMax0
            // 
            this.btnPresetMax0.Location = new System.Drawing.Point(251, 25);
            this.btnPresetMax0.Name = "btnPresetMax0";
            this.btnPresetMax0.Size = new System.Drawing.Size(70, 23);
            this.btnPresetMax0.TabIndex = 156;
            this.btnPresetMax0.Tag = "0";
            this.btnPresetMax0.Text = "Apply";
            this.btnPresetMax0.Click += new System.EventHandler(this.SetChPresetMax);
            // 
            // txtMax7
            // 
            this.txtMax7.Location = new System.Drawing.Point(167, 228);
            this.txtMax7.Name = "txtMax7";
            this.txtMax7.Size = new System.Drawing.Size(79, 23);
            this.txtMax7.TabIndex = 153;
            // 
            // txtPreset7
            // 
            this.txtPreset7.Location = new System.Drawing.Point(80, 228);
            this.txtPreset7.Name = "txtPreset7";
            this.txtPreset7.Size = new System.Drawing.Size(81, 23);
            this.txtPreset7.TabIndex = 152;
            // 
            // txtMax6
            // 
            this.txtMax6.Location = new System.Drawing.Point(167, 198);
            this.txtMax6.Name = "txtMax6";
            this.txtMax6.Size = new System.Drawing.Size(79, 23);
            this.txtMax6.TabIndex = 151;
            // 
            // txtPreset6
            // 
            this.txtPreset6.Location = new System.Drawing.Point(80, 198);
            this.txtPreset6.Name = "txtPreset6";
            this.txtPreset6.Size = new System.Drawing.Size(81, 23);
            this.txtPreset6.TabIndex = 150;
            // 
            // txtMax5
            // 
            this.txtMax5.Location = new System.Drawing.Point(167, 168);
            this.txtMax5.Name = "txtMax5";
            this.txtMax5.Size = new System.Drawing.Size(79, 23);
            this.txtMax5.TabIndex = 149;
            // 
            // txtPreset5
            // 
            this.txtPreset5.Location = new System.Drawing.Point(80, 168);
            this.txtPreset5.Name = "txtPreset5";
            this.txtPreset5.Size = new System.Drawing.Size(81, 23);
            this.txtPreset5.TabIndex = 148;
            // 
            // txtMax4
            // 
            this.txtMax4.Location = new System.Drawing.Point(167, 139);
            this.txtMax4.Name = "txtMax4";
            this.txtMax4.Size = new System.Drawing.Size(79, 23);
            this.txtMax4.TabIndex = 147;
            // 
            // txtPreset4
            // 
            this.txtPreset4.Location = new System.Drawing.Point(80, 139);
            this.txtPreset4.Name = "txtPreset4";
            this.txtPreset4.Size = new System.Drawing.Size(81, 23);
            this.txtPreset4.TabIndex = 146;
            // 
            // txtMax3
            // 
            this.txtMax3.Location = new System.Drawing.Point(167, 111);
            this.txtMax3.Name = "txtMax3";
            this.txtMax3.Size = new System.Drawing.Size(79, 23);
            this.txtMax3.TabIndex = 145;
            // 
            // txtPreset3
            // 
            this.txtPreset3.Location = new System.Drawing.Point(80, 111);
            this.txtPreset3.Name = "txtPreset3";
            this.txtPreset3.Size = new System.Drawing.Size(81, 23);
            this.txtPreset3.TabIndex = 144;
            // 
            // txtMax2
            // 
            this.txtMax2.Location = new System.Drawing.Point(167, 83);
            this.txtMax2.Name = "txtMax2";
            this.txtMax2.Size = new System.Drawing.Size(79, 23);
            this.txtMax2.TabIndex = 143;
            // 
            // txtPreset2
            // 
            this.txtPreset2.Location = new System.Drawing.Point(80, 83);
            this.txtPreset2.Name = "txtPreset2";
            this.txtPreset2.Size = new System.Drawing.Size(81, 23);
            this.txtPreset2.TabIndex = 142;
            // 
            // txtMax1
            // 
            this.txtMax1.Location = new System.Drawing.Point(167, 55);
            this.txtMax1.Name = "txtMax1";
            this.txtMax1.Size = new System.Drawing.Size(79, 23);
            this.txtMax1.TabIndex = 141;
            // 
            // txtPreset1
            // 
            this.txtPreset1.Location = new System.Drawing.Point(80, 55);
            this.txtPreset1.Name = "txtPreset1";
            this.txtPreset1.Size = new System.Drawing.Size(81, 23);
            this.txtPreset1.TabIndex = 140;
            // 
            // txtMax0
            // 
            this.txtMax0.Location = new System.Drawing.Point(167, 27);
            this.txtMax0.Name = "txtMax0";
            this.txtMax0.Size = new System.Drawing.Size(79, 23);
            this.txtMax0.TabIndex = 139;
            // 
            // txtPreset0
            // 
            this.txtPreset0.Location = new System.Drawing.Point(80, 27);
            this.txtPreset0.Name = "txtPreset0";
            this.txtPreset0.Size = new System.Drawing.Size(81, 23);
            this.txtPreset0.TabIndex = 138;
            // 
            // lbMax
            // 
            this.lbMax.Location = new System.Drawing.Point(167, 6);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(79, 19);
            this.lbMax.Text = "Max. Value";
            // 
            // lbPreset
            // 
            this.lbPreset.Location = new System.Drawing.Point(80, 5);
            this.lbPreset.Name = "lbPreset";
            this.lbPreset.Size = new System.Drawing.Size(81, 19);
            this.lbPreset.Text = "Preset Value";
            // 
            // btnClr7
            // 
            this.btnClr7.Location = new System.Drawing.Point(419, 228);
            this.btnClr7.Name = "btnClr7";
            this.btnClr7.Size = new System.Drawing.Size(50, 23);
            this.btnClr7.TabIndex = 62;
            this.btnClr7.Tag = "7";
            this.btnClr7.Text = "Clear";
            this.btnClr7.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal7
            // 
            this.txtVal7.Location = new System.Drawing.Point(328, 228);
            this.txtVal7.Name = "txtVal7";
            this.txtVal7.Size = new System.Drawing.Size(85, 23);
            this.txtVal7.TabIndex = 61;
            this.txtVal7.Tag = "7";
            this.txtVal7.Text = "0";
            // 
            // ckCh7
            // 
            this.ckCh7.Location = new System.Drawing.Point(3, 228);
            this.ckCh7.Name = "ckCh7";
            this.ckCh7.Size = new System.Drawing.Size(71, 23);
            this.ckCh7.TabIndex = 60;
            this.ckCh7.Tag = "7";
            this.ckCh7.Text = "CH:B3";
            this.ckCh7.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // btnClr6
            // 
            this.btnClr6.Location = new System.Drawing.Point(419, 198);
            this.btnClr6.Name = "btnClr6";
            this.btnClr6.Size = new System.Drawing.Size(50, 23);
            this.btnClr6.TabIndex = 54;
            this.btnClr6.Tag = "6";
            this.btnClr6.Text = "Clear";
            this.btnClr6.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal6
            // 
            this.txtVal6.Location = new System.Drawing.Point(328, 198);
            this.txtVal6.Name = "txtVal6";
            this.txtVal6.Size = new System.Drawing.Size(85, 23);
            this.txtVal6.TabIndex = 53;
            this.txtVal6.Text = "0";
            // 
            // ckCh6
            // 
            this.ckCh6.Location = new System.Drawing.Point(3, 197);
            this.ckCh6.Name = "ckCh6";
            this.ckCh6.Size = new System.Drawing.Size(71, 23);
            this.ckCh6.TabIndex = 52;
            this.ckCh6.Tag = "6";
            this.ckCh6.Text = "CH:A3";
            this.ckCh6.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // btnClr5
            // 
            this.btnClr5.Location = new System.Drawing.Point(418, 168);
            this.btnClr5.Name = "btnClr5";
            this.btnClr5.Size = new System.Drawing.Size(50, 23);
            this.btnClr5.TabIndex = 46;
            this.btnClr5.Tag = "5";
            this.btnClr5.Text = "Clear";
            this.btnClr5.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal5
            // 
            this.txtVal5.Location = new System.Drawing.Point(327, 168);
            this.txtVal5.Name = "txtVal5";
            this.txtVal5.Size = new System.Drawing.Size(85, 23);
            this.txtVal5.TabIndex = 45;
            this.txtVal5.Text = "0";
            // 
            // ckCh5
            // 
            this.ckCh5.Location = new System.Drawing.Point(2, 168);
            this.ckCh5.Name = "ckCh5";
            this.ckCh5.Size = new System.Drawing.Size(72, 21);
            this.ckCh5.TabIndex = 44;
            this.ckCh5.Tag = "5";
            this.ckCh5.Text = "CH:B2";
            this.ckCh5.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // btnClr4
            // 
            this.btnClr4.Location = new System.Drawing.Point(418, 139);
            this.btnClr4.Name = "btnClr4";
            this.btnClr4.Size = new System.Drawing.Size(50, 23);
            this.btnClr4.TabIndex = 38;
            this.btnClr4.Tag = "4";
            this.btnClr4.Text = "Clear";
            this.btnClr4.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal4
            // 
            this.txtVal4.Location = new System.Drawing.Point(327, 139);
            this.txtVal4.Name = "txtVal4";
            this.txtVal4.Size = new System.Drawing.Size(85, 23);
            this.txtVal4.TabIndex = 37;
            this.txtVal4.Text = "0";
            // 
            // ckCh4
            // 
            this.ckCh4.Location = new System.Drawing.Point(2, 139);
            this.ckCh4.Name = "ckCh4";
            this.ckCh4.Size = new System.Drawing.Size(72, 21);
            this.ckCh4.TabIndex = 36;
            this.ckCh4.Tag = "4";
            this.ckCh4.Text = "CH:A2";
            this.ckCh4.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // btnClr3
            // 
            this.btnClr3.Location = new System.Drawing.Point(418, 111);
            this.btnClr3.Name = "btnClr3";
            this.btnClr3.Size = new System.Drawing.Size(50, 23);
            this.btnClr3.TabIndex = 30;
            this.btnClr3.Tag = "3";
            this.btnClr3.Text = "Clear";
            this.btnClr3.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal3
            // 
            this.txtVal3.Location = new System.Drawing.Point(327, 111);
            this.txtVal3.Name = "txtVal3";
            this.txtVal3.Size = new System.Drawing.Size(85, 23);
            this.txtVal3.TabIndex = 29;
            this.txtVal3.Text = "0";
            // 
            // ckCh3
            // 
            this.ckCh3.Location = new System.Drawing.Point(2, 112);
            this.ckCh3.Name = "ckCh3";
            this.ckCh3.Size = new System.Drawing.Size(72, 17);
            this.ckCh3.TabIndex = 28;
            this.ckCh3.Tag = "3";
            this.ckCh3.Text = "CH:B1";
            this.ckCh3.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // btnClr2
            // 
            this.btnClr2.Location = new System.Drawing.Point(418, 83);
            this.btnClr2.Name = "btnClr2";
            this.btnClr2.Size = new System.Drawing.Size(50, 23);
            this.btnClr2.TabIndex = 22;
            this.btnClr2.Tag = "2";
            this.btnClr2.Text = "Clear";
            this.btnClr2.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal2
            // 
            this.txtVal2.Location = new System.Drawing.Point(327, 83);
            this.txtVal2.Name = "txtVal2";
            this.txtVal2.Size = new System.Drawing.Size(85, 23);
            this.txtVal2.TabIndex = 21;
            this.txtVal2.Text = "0";
            // 
            // ckCh2
            // 
            this.ckCh2.Location = new System.Drawing.Point(2, 81);
            this.ckCh2.Name = "ckCh2";
            this.ckCh2.Size = new System.Drawing.Size(72, 21);
            this.ckCh2.TabIndex = 20;
            this.ckCh2.Tag = "2";
            this.ckCh2.Text = "CH:A1";
            this.ckCh2.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // lbValue
            // 
            this.lbValue.Location = new System.Drawing.Point(342, 6);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(56, 13);
            this.lbValue.Text = " Value";
            // 
            // btnClr1
            // 
            this.btnClr1.Location = new System.Drawing.Point(418, 55);
            this.btnClr1.Name = "btnClr1";
            this.btnClr1.Size = new System.Drawing.Size(50, 23);
            this.btnClr1.TabIndex = 14;
            this.btnClr1.Tag = "1";
            this.btnClr1.Text = "Clear";
            this.btnClr1.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal1
            // 
            this.txtVal1.Location = new System.Drawing.Point(327, 55);
            this.txtVal1.Name = "txtVal1";
            this.txtVal1.Size = new System.Drawing.Size(85, 23);
            this.txtVal1.TabIndex = 13;
            this.txtVal1.Text = "0";
            // 
            // ckCh1
            // 
            this.ckCh1.Location = new System.Drawing.Point(2, 55);
            this.ckCh1.Name = "ckCh1";
            this.ckCh1.Size = new System.Drawing.Size(72, 23);
            this.ckCh1.TabIndex = 12;
            this.ckCh1.Tag = "1";
            this.ckCh1.Text = "CH:B0";
            this.ckCh1.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // btnClr0
            // 
            this.btnClr0.Location = new System.Drawing.Point(418, 27);
            this.btnClr0.Name = "btnClr0";
            this.btnClr0.Size = new System.Drawing.Size(50, 23);
            this.btnClr0.TabIndex = 7;
            this.btnClr0.Tag = "0";
            this.btnClr0.Text = "Clear";
            this.btnClr0.Click += new System.EventHandler(this.ClearCnt);
            // 
            // txtVal0
            // 
            this.txtVal0.Location = new System.Drawing.Point(327, 27);
            this.txtVal0.Name = "txtVal0";
            this.txtVal0.Size = new System.Drawing.Size(85, 23);
            this.txtVal0.TabIndex = 6;
            this.txtVal0.Text = "0";
            // 
            // ckCh0
            // 
            this.ckCh0.Location = new System.Drawing.Point(2, 27);
            this.ckCh0.Name = "ckCh0";
            this.ckCh0.Size = new System.Drawing.Size(72, 27);
            this.ckCh0.TabIndex = 4;
            this.ckCh0.Tag = "0";
            this.ckCh0.Text = "CH:A0";
            this.ckCh0.CheckStateChanged += new System.EventHandler(this.SetCntEnStatus);
            // 
            // tbWDT
            // 
            this.tbWDT.Location = new System.Drawing.Point(4, 25);
            this.tbWDT.Name = "tbWDT";
            this.tbWDT.Size = new System.Drawing.Size(667, 284);
            this.tbWDT.Text = "WDT";
            // 
            // tbEvent
            // 
            this.tbEvent.Controls.Add(this.ckLogOption);
            this.tbEvent.Controls.Add(this.btnSaveEvent);
            this.tbEvent.Controls.Add(this.lstEvent);
            this.tbEvent.Controls.Add(this.btnClear);
            this.tbEvent.Location = new System.Drawing.Point(4, 25);
            this.tbEvent.Name = "tbEvent";
            this.tbEvent.Size = new System.Drawing.Size(667, 284);
            this.tbEvent.Text = "Event Log";
            // 
            // ckLogOption
            // 
            this.ckLogOption.Location = new System.Drawing.Point(423, 266);
            this.ckLogOption.Name = "ckLogOption";
            this.ckLogOption.Size = new System.Drawing.Size(147, 15);
            this.ckLogOption.TabIndex = 126;
            this.ckLogOption.Text = "Log All Commands";
            // 
            // btnSaveEvent
            // 
            this.btnSaveEvent.Location = new System.Drawing.Point(2, 258);
            this.btnSaveEvent.Name = "btnSaveEvent";
            this.btnSaveEvent.Size = new System.Drawing.Size(177, 23);
            this.btnSaveEvent.TabIndex = 125;
            this.btnSaveEvent.Text = "Save to path" + "\\" + "log_report" + "\\";
            this.btnSaveEvent.Click += new System.EventHandler(this.btnSaveEvent_Click);
            // 
            // lstEvent
            // 
            this.lstEvent.Location = new System.Drawing.Point(3, 3);
            this.lstEvent.Name = "lstEvent";
            this.lstEvent.Size = new System.Drawing.Size(661, 242);
            this.lstEvent.TabIndex = 124;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(251, 258);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(102, 23);
            this.btnClear.TabIndex = 123;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tbAbout
            // 
            this.tbAbout.Controls.Add(this.lstAbout);
            this.tbAbout.Location = new System.Drawing.Point(4, 25);
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.Size = new System.Drawing.Size(667, 284);
            this.tbAbout.Text = "About";
            // 
            // lstAbout
            // 
            this.lstAbout.Location = new System.Drawing.Point(0, 0);
            this.lstAbout.Name = "lstAbout";
            this.lstAbout.Size = new System.Drawing.Size(664, 290);
            this.lstAbout.TabIndex = 1;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 426);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(685, 24);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(4, 396);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(126, 24);
            this.btnExit.TabIndex = 129;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(401, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 19);
            this.label6.Text = "CH:07";
            // 
            // lbDI7
            // 
            this.lbDI7.BackColor = System.Drawing.Color.Silver;
            this.lbDI7.Location = new System.Drawing.Point(408, 45);
            this.lbDI7.Name = "lbDI7";
            this.lbDI7.Size = new System.Drawing.Size(30, 15);
            this.lbDI7.Tag = "7";
            this.lbDI7.Text = "OFF";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(352, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 19);
            this.label21.Text = "CH:06";
            // 
            // lbDI1
            // 
            this.lbDI1.Location = new System.Drawing.Point(127, 45);
            this.lbDI1.Name = "lbDI1";
            this.lbDI1.Size = new System.Drawing.Size(30, 15);
            this.lbDI1.Tag = "1";
            this.lbDI1.Text = "OFF";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(304, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(42, 19);
            this.label22.Text = "CH:05";
            // 
            // lbDI6
            // 
            this.lbDI6.Location = new System.Drawing.Point(358, 45);
            this.lbDI6.Name = "lbDI6";
            this.lbDI6.Size = new System.Drawing.Size(30, 15);
            this.lbDI6.Tag = "6";
            this.lbDI6.Text = "OFF";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(258, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(42, 19);
            this.label23.Text = "CH:04";
            // 
            // pwm7
            // 
            this.pwm7.Location = new System.Drawing.Point(408, 27);
            this.pwm7.Name = "pwm7";
            this.pwm7.Size = new System.Drawing.Size(30, 15);
            this.pwm7.Tag = "7";
            this.pwm7.Text = "OFF";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(212, 9);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 19);
            this.label24.Text = "CH:03";
            // 
            // lbDI5
            // 
            this.lbDI5.Location = new System.Drawing.Point(312, 45);
            this.lbDI5.Name = "lbDI5";
            this.lbDI5.Size = new System.Drawing.Size(30, 15);
            this.lbDI5.Tag = "5";
            this.lbDI5.Text = "OFF";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(169, 9);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(42, 15);
            this.label25.Text = "CH:02";
            // 
            // pwm1
            // 
            this.pwm1.Location = new System.Drawing.Point(127, 27);
            this.pwm1.Name = "pwm1";
            this.pwm1.Size = new System.Drawing.Size(30, 15);
            this.pwm1.Tag = "1";
            this.pwm1.Text = "OFF";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(124, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(42, 16);
            this.label26.Text = "CH:01";
            // 
            // lbDI4
            // 
            this.lbDI4.Location = new System.Drawing.Point(259, 45);
            this.lbDI4.Name = "lbDI4";
            this.lbDI4.Size = new System.Drawing.Size(30, 15);
            this.lbDI4.Tag = "4";
            this.lbDI4.Text = "OFF";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(79, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(42, 16);
            this.label28.Text = "CH:00";
            // 
            // pwm6
            // 
            this.pwm6.Location = new System.Drawing.Point(359, 27);
            this.pwm6.Name = "pwm6";
            this.pwm6.Size = new System.Drawing.Size(30, 15);
            this.pwm6.Tag = "6";
            this.pwm6.Text = "OFF";
            // 
            // lbDI3
            // 
            this.lbDI3.Location = new System.Drawing.Point(211, 45);
            this.lbDI3.Name = "lbDI3";
            this.lbDI3.Size = new System.Drawing.Size(30, 15);
            this.lbDI3.Tag = "3";
            this.lbDI3.Text = "OFF";
            // 
            // lbDI2
            // 
            this.lbDI2.Location = new System.Drawing.Point(173, 45);
            this.lbDI2.Name = "lbDI2";
            this.lbDI2.Size = new System.Drawing.Size(30, 15);
            this.lbDI2.Tag = "2";
            this.lbDI2.Text = "OFF";
            // 
            // pwm5
            // 
            this.pwm5.Location = new System.Drawing.Point(312, 27);
            this.pwm5.Name = "pwm5";
            this.pwm5.Size = new System.Drawing.Size(30, 15);
            this.pwm5.Tag = "5";
            this.pwm5.Text = "OFF";
            // 
            // pwm4
            // 
            this.pwm4.Location = new System.Drawing.Point(259, 27);
            this.pwm4.Name = "pwm4";
            this.pwm4.Size = new System.Drawing.Size(30, 15);
            this.pwm4.Tag = "4";
            this.pwm4.Text = "OFF";
            // 
            // lbDI0
            // 
            this.lbDI0.Location = new System.Drawing.Point(86, 45);
            this.lbDI0.Name = "lbDI0";
            this.lbDI0.Size = new System.Drawing.Size(30, 15);
            this.lbDI0.Tag = "0";
            this.lbDI0.Text = "OFF";
            // 
            // pwm3
            // 
            this.pwm3.Location = new System.Drawing.Point(211, 27);
            this.pwm3.Name = "pwm3";
            this.pwm3.Size = new System.Drawing.Size(30, 15);
            this.pwm3.Tag = "3";
            this.pwm3.Text = "OFF";
            // 
            // pwm2
            // 
            this.pwm2.Location = new System.Drawing.Point(173, 27);
            this.pwm2.Name = "pwm2";
            this.pwm2.Size = new System.Drawing.Size(30, 15);
            this.pwm2.Tag = "2";
            this.pwm2.Text = "OFF";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(13, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 18);
            this.label20.Text = "PWM Status";
            // 
            // pwm0
            // 
            this.pwm0.Location = new System.Drawing.Point(86, 27);
            this.pwm0.Name = "pwm0";
            this.pwm0.Size = new System.Drawing.Size(30, 15);
            this.pwm0.Tag = "0";
            this.pwm0.Text = "OFF";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(13, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.Text = "DI Status";
            // 
            // cboDIReverse
            // 
            this.cboDIReverse.Items.Add("Normal 1;  Active 0(Default)");
            this.cboDIReverse.Items.Add("Normal 0;  Active 1");
            this.cboDIReverse.Location = new System.Drawing.Point(463, 29);
            this.cboDIReverse.Name = "cboDIReverse";
            this.cboDIReverse.Size = new System.Drawing.Size(171, 23);
            this.cboDIReverse.TabIndex = 130;
            this.cboDIReverse.SelectedIndexChanged += new System.EventHandler(this.cboDIReverse_SelectedIndexChanged);
            // 
            // lbDIReverse
            // 
            this.lbDIReverse.Location = new System.Drawing.Point(479, 6);
            this.lbDIReverse.Name = "lbDIReverse";
            this.lbDIReverse.Size = new System.Drawing.Size(102, 22);
            this.lbDIReverse.Text = "DI Reverse Flag";
            // 
            // PwmCounterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(685, 450);
            this.Controls.Add(this.lbDIReverse);
            this.Controls.Add(this.cboDIReverse);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbDI7);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lbDI1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.lbDI6);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.pwm7);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.lbDI5);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.pwm1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.lbDI4);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.pwm6);
            this.Controls.Add(this.lbDI3);
            this.Controls.Add(this.lbDI2);
            this.Controls.Add(this.pwm5);
            this.Controls.Add(this.pwm4);
            this.Controls.Add(this.lbDI0);
            this.Controls.Add(this.pwm3);
            this.Controls.Add(this.pwm2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.pwm0);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabPWM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PwmCounterForm";
            this.Text = "frmPWM";
            this.Load += new System.EventHandler(this.PwmCounterForm_Load);
            this.Activated += new System.EventHandler(this.PwmCounterForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PwmCounterForm_Closing);
            this.tabPWM.ResumeLayout(false);
            this.tbConfiguration.ResumeLayout(false);
            this.tbPWM.ResumeLayout(false);
            this.tbCntVal.ResumeLayout(false);
            this.tbEvent.ResumeLayout(false);
            this.tbAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
