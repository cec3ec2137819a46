/*
 * Configures and monitors a strain-gauge analog-input module through the shared CIO object. The
 * constructor subscribes to EventCenter events and calls ConfigID. ConfigID picks options for the
 * module ID, builds the child controls (AI, linear map, alarms, DI, WDT, config) and places them
 * on tab pages. Load copies the module's current settings into the combo boxes and the excitation
 * box. The first Activated event then runs RunMonitor, a polling loop on the UI thread that pumps
 * messages through Application.DoEvents until runFlag is cleared by Exit, Closing, a failed write
 * or a grade-2 config event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;

namespace LANNOTRA
{
    public class frmStrain_Gauge : Form
    {
        private WDTCtrl wdt;
        private ConfigCtrl ioConfig;
        private AICtrl ai;
        private aiAlarmCtrl aiAlm;
        private DOAlarmCtrl doAlm;
        private DICtrl di;
        private DICntCtrl diCnt;
        private LEDCtrl led;
        private LinearCtrl linCtrl;
        private iniComment iniCtrl;
        public string assemName = string.Empty;
        public string assemVer = string.Empty;
        /// <summary>
        /// Set once by the first Activated event and cleared on Closing. Together with activated,
        /// it keeps combo handlers from writing while Load selects items in code.
        /// </summary>
        private bool frmActivated = false;
        /// <summary>
        /// Cleared while GetBridgeStatus selects the bridge combos, so OnBridgeChanged does not
        /// write the values it just read. It also gates OnExceptionMessage.
        /// </summary>
        private bool activated = false;
        /// <summary>
        /// Loop condition of RunMonitor. Clearing it is the only way the loop, and the Activated
        /// handler that called it, returns.
        /// </summary>
        private bool runFlag = false;
        private bool OfflineFlag = false;
        /// <summary>
        /// Created only in the branch of ConfigID that hides the type-code combo. Otherwise it
        /// stays null, which GetBridgeStatus checks.
        /// </summary>
        private ComboBox[] cboBridge;
        /// <summary>
        /// One entry per bridge channel, used as the combo index: 0 selects "Full Bridge" and 1
        /// selects "Half Bridge".
        /// </summary>
        private byte[] bridgeBit = new byte[2];
        /// <summary>
        /// Replaced by the array ai.UpdateAI returns on each poll. Element 0 is also set from the
        /// type-code selection.
        /// </summary>
        private byte[] useChannelTypeCode = new byte[256];
        /// <summary>
        /// Handed to the child controls when they are built, so they see whichever array exists
        /// then. The single-type branch replaces it with a 7-entry array; the other branches fill
        /// the leading slots of this one.
        /// </summary>
        private byte[] supportChannelTypeCode = new byte[256];
        private byte[] enableChBit;
     
        private static CIO gIO;
        /// <summary>
        /// True when one type code covers all channels; the type-code combo is then hidden and
        /// btnSetting sends TT 0.
        /// </summary>
        private bool multiTypeCode = false;
        private short chMode = 0;
        private short useDataFormat = 0;
        private short[] useChTypeCode = new short[2];
        private bool pressed = false;
        private bool enableLinearMap = false;
        private float[, ] rangeL = new float[2, 10];
        private float[, ] rangeH = new float[2, 10];
        private bool supportParity = false;
        private bool supportDelay = false;
        private bool supportModbusEngineer = false;
        private bool supportModuleTypeCode=false;
        /// <summary>
        /// Filled by ioConfig.GetConfig during Load; useTT is later overwritten by type-code
        /// selections.
        /// </summary>
        private byte useTT = 0;
        private byte useFF = 0;

        private System.ComponentModel.IContainer components = null;
        private TabControl tabAI;
        private TabPage tbConfiguration;
        private TabPage tbAI;
        private TabPage tbLinear;
        private TabPage tbAlarm;
        private TabPage tbEvent;
        private TabPage tbAbout;
        private Label lbDataFormat;
        private ComboBox cboDataFormat;
        private Label lbFilter;
        private ComboBox cboInputFilter;
        private Label lbTypeCode;
        private ComboBox cboTypeCode;
        private TabPage tbExcitation;
        private Button btnAOPowerOn;
        private TextBox txtVO;
        private Label lbExcitation;
        private TabPage tbWDT;
        private Label lbUnit;
        private CheckBox ckLogOption;
        private Button btnSaveEvent;
        private ListBox lstEvent;
        private Button btnClear;
        private ListBox lstAbout;
        private StatusBar statusBar;
        private Button btnExit;
        private Button btnWriteAO;
        private Button btnSetting;
        
    
        /// <summary>
        /// InitializeComponent must run before ConfigID, since ConfigID moves, hides and fills its
        /// controls. gIO is static, so a new instance replaces the CIO that every instance reads.
        /// </summary>
        public frmStrain_Gauge(CIO io,bool ifOffline)
        {
            Assembly a=System.Reflection.Assembly.GetExecutingAssembly();
            AssemblyName an=a.GetName();
            assemName=an.Name;
            assemVer=an.Version.ToString();

            gIO=io;
            activated=false;
            frmActivated=false;

            InitializeComponent();
           
            // These handlers stay subscribed until RunMonitor returns inside the Activated
            // handler, which then removes them.
            EventCenter.doConfigEvent += new EventCenter.ConfigEventHandler(OnConfigEvent);
            EventCenter.ExceptionEvent += new EventCenter.ExceptionHandler(OnExceptionMessage);
            EventCenter.ProtocolChangedEvent += new EventCenter.ProtocolChangedHandler(OnProtocolChanged);

            // A failure in ConfigID is reported through EventCenter instead of thrown, so the form
            // is still built, possibly without its child controls.
            try
            {
                OfflineFlag=ifOffline;
                ConfigID();
            }
            catch (Exception ex)
            {
                EventCenter.Raise(ex.Message,"Init UI failed ");
            }

        }


        /// <summary>
        /// Acts only for remote modules. Protocol 2 is stored as remoteProtocol 3; other values are
        /// stored unchanged.
        /// </summary>
        private void OnProtocolChanged(int protocol)
        {
            int i;
            if (gIO.isRemote)
            {
                if (protocol==2)
                    gIO.remoteProtocol=3;
                else
                    gIO.remoteProtocol=(short) protocol;
                cboDataFormat.Items.Clear();

                // The two-item list is ordered formatString[2] then formatString[0]. This matches
                // the index mapping in cboDataFormat_SelectedIndexChanged (index 0 to format 2,
                // index 1 to format 0).
                if(protocol>=1)
                {
                    supportModbusEngineer=true;
                    cboDataFormat.Items.Add(Var.formatString[2]);
                    cboDataFormat.Items.Add(Var.formatString[0]);
                }
                else
                {
                    for(i=0;i<4;i++)
                    {
                        cboDataFormat.Items.Add(Var.formatString[i]);
                    }
                }

            }
        }
      

        /// <summary>
        /// Chooses module-specific options by ID and firmware, then builds the child controls.
        /// Several tabs are addressed by index, so every index-based addition must come before the
        /// tab removals near the end.
        /// </summary>
        private void ConfigID()
        {
      
            int i;
    
            try
            {
                cboDataFormat.Items.Clear();
                // With protocol 1 or higher only two entries exist, in reverse code order.
                // Otherwise three entries are indexed directly by format code 0 to 2, which
                // LoadConfig relies on.
                if(gIO.useProtocol>=1)
                {
                    supportModbusEngineer=true;
                    cboDataFormat.Items.Add(Var.formatString[2]);
                    cboDataFormat.Items.Add(Var.formatString[0]);
                }
                else
                {
                    supportModbusEngineer=false;
                    for(i=0;i<3;i++)
                    {
                        cboDataFormat.Items.Add(Var.formatString[i]);
                    }
                }
                // For this ID one type code serves all channels. The type-code row is hidden and
                // the other two rows move up. The filter row copies the data-format position
                // before the data-format row takes the type-code position, so the order of these
                // assignments matters.
                if (gIO.module.ID.IndexOf("87016") >= 0)
                {
                    //for all ch use one type
                    multiTypeCode = true;
                    supportModuleTypeCode=false;

                    lbFilter.Location = lbDataFormat.Location;
                    cboInputFilter.Location = cboDataFormat.Location;

                    lbDataFormat.Location = lbTypeCode.Location;
                    cboDataFormat.Location = cboTypeCode.Location;

                    lbTypeCode.Visible = false;
                    cboTypeCode.Visible = false;
                    supportParity = true;
                    supportDelay = true;


              
                    //AI bridges
                    enableChBit = new byte[2];
                    // Two bridge combos; the loop that fills them is bounded by AICh.
                    cboBridge = new ComboBox[2];

                    for (i = 0; i < AICh; i++)
                    {
                        cboBridge[i] = new ComboBox();
                        // OnBridgeChanged parses the channel index back out of this name with
                        // Substring(2), e.g. "CH1" gives 1.
                        cboBridge[i].Name="CH"+i.ToString();
                        cboBridge[i].Items.Add("Full Bridge");
                        cboBridge[i].Items.Add("Half Bridge");
    
                        //support 100 mV to 6.4 Volt
                        supportChannelTypeCode = new byte[7];
                        // The array is rebuilt on each pass with codes 0 to 6; the one from the
                        // last pass is kept.
                        for (int j = 0; j <= 6;j++ )
                        {
                            supportChannelTypeCode[j] = (byte)j;
                        }
                        cboBridge[i].SelectedIndexChanged += new System.EventHandler(OnBridgeChanged);
                        tbAI.Controls.Add(cboBridge[i]);
                    }

                    // Placed at fixed positions on the AI tab; the AI control is widened by 250
                    // further down.
                    cboBridge[0].Left = 340; cboBridge[0].Top = 50;
                    cboBridge[0].Width = 140;
                    cboBridge[1].Left = 340; cboBridge[1].Top = 80;
                    cboBridge[1].Width = 140;
     
                }
                else
                {
                    //for each ch use each type                    
                    if (ID.Substring(0, 4) == "7016")
                    {
                        // Each item reads "[hh] name". btnSetting, LoadConfig and
                        // cboTypeCode_SelectedIndexChanged parse Substring(1,2) as hex, so "[0A]
                        // ..." gives type code 10.
                        multiTypeCode = false;
                        supportModuleTypeCode=true;


                        //support 100 mV to 6.4 Volt
                        for (int j = 0; j <= 6; j++)
                        {
                            supportChannelTypeCode[j] = (byte)j;
                            cboTypeCode.Items.Add("[" + Utility.Hex(j, 2) + "] " + Var.gsRangeCode[j]);
                        }
                        // The firmware thresholds are compared with the converted value from the
                        // Firmware property.
                        if (Firmware >= 45319)
                            supportDelay = true;
                        else
                            supportDelay = false;

                        if (Firmware >= 45318)
                            supportParity = true;
                        else
                            supportParity = false;
                    }
                    else if (ID.Substring(0, 4) == "7014")
                    {
                        multiTypeCode = false;
                        supportModuleTypeCode=true;


                        // Codes 8 to 13 go into slots 0 to 5, so code j sits at slot j-8; for
                        // example, code 10 is at slot 2.
                        for (int j = 8; j <= 13; j++)
                        {
                            supportChannelTypeCode[j-8] = (byte)j;
                            cboTypeCode.Items.Add("[" + Utility.Hex(j, 2) + "] " + Var.gsRangeCode[j]);
                        }
                        supportDelay = false;
                        supportParity = false;
                    }
                }
   
                ai = new AICtrl(gIO, OfflineFlag, multiTypeCode, supportChannelTypeCode, useChannelTypeCode);
                tbAI.Controls.Add(ai);

                linCtrl = new LinearCtrl(gIO, OfflineFlag, supportChannelTypeCode);
                // Index 3 is still the Linear Mapping tab here, because the Excitation and Event
                // Log tabs are removed only later.
                tabAI.TabPages[3].Controls.Add(linCtrl);

                ai.Width += 250;

                //Module Configuration
                ioConfig = new ConfigCtrl(gIO, OfflineFlag,supportParity,supportDelay,supportModbusEngineer,supportModuleTypeCode);

                // The comment control exists only for remote or slot-located modules without
                // ru87K. It sits above btnSetting, whose width and label are changed to match it.
                if(gIO.isRemote || gIO.slotLocate>=0)
                {
                    if(!gIO.module.ru87K)
                    {
                        iniCtrl = new iniComment(gIO);
                        tabAI.TabPages[0].Controls.Add(iniCtrl);
                        iniCtrl.Location = new Point(btnSetting.Left,btnSetting.Top-btnSetting.Height-10);
                        btnSetting.Width=iniCtrl.Width; 
                        btnSetting.Text = "Write Configurations to I/O Module";
                    }
                }

                //Alarm
                aiAlm = new aiAlarmCtrl(gIO, OfflineFlag,supportChannelTypeCode);
                tbAlarm.Controls.Add(aiAlm);

                // The alarm-tab controls are stacked: each one's Top is set to the bottom of the
                // control before it.
                doAlm = new DOAlarmCtrl(gIO, OfflineFlag, 2);
                tbAlarm.Controls.Add(doAlm);
                doAlm.Top =aiAlm.Top + aiAlm.Height;


                di = new DICtrl(gIO, OfflineFlag);
                tbAlarm.Controls.Add(di);
                di.Top = doAlm.Top + doAlm.Height;

                diCnt = new DICntCtrl(gIO, OfflineFlag, false);
                tbAlarm.Controls.Add(diCnt);
                diCnt.Top = di.Top + di.Height;

                //DO
                if (ID.IndexOf("D") >= 0)
                {
     
                    // Built only when the ID contains "D". LoadVer uses the same test before
                    // reading led, so the two conditions must stay alike or led is null there.
                    led = new LEDCtrl(gIO, OfflineFlag);
                    tabAI.TabPages[1].Controls.Add(led);
                    led.Location = new Point(ai.Left,ai.Top+ai.Height+20);
                }
                //Module Configuration
                tabAI.TabPages[0].Controls.Add(ioConfig);
       

                //WDT
                wdt = new WDTCtrl(gIO, OfflineFlag);
                // Index 5 is the WDT tab while no tab has been removed yet.
                tabAI.TabPages[5].Controls.Add(wdt);

                //Hide Excitation
                if (ID.Substring(0, 4) == "7014")
                {
                    // Removes the Excitation tab. Every later tab shifts down by one index, which
                    // is why the Event Log tab is then looked up by name.
                    tabAI.TabPages.RemoveAt(2);
                }

                //If not debug, hide Event Log;
                if (gIO.ifDebug == 0)
                {
                    // Scans for tbEvent by name, because its index is 6 or 5 depending on whether
                    // Excitation was removed.
                    i = 0;
                    foreach(TabPage tp in tabAI.TabPages)
                    {
                        if(tp.Name=="tbEvent")
                            break;
                        i++;
                    }
                    tabAI.TabPages.RemoveAt(i);
                }
                // When the module configures itself and is online, editing and writing its
                // configuration are disabled.
                if(gIO.module.autoConfig && !gIO.isOffline)
                {
	      			cboDataFormat.Enabled = false;
                    cboTypeCode.Enabled = false;
                    btnSetting.Enabled=false;       
                    btnAOPowerOn.Enabled= false;
                }
            }
            catch (Exception ex)
            {
                EventCenter.Raise(ex.Message,"ConfigID failed ");
            }
        }
        /// <summary>
        /// Order matters here. LoadVer reads the child controls built by ConfigID, and GetConfig
        /// fills useTT and useFF before LoadConfig sets the combos. All of this runs while
        /// frmActivated is false, so the selection handlers do not write back. If ConfigID failed,
        /// the null controls throw here and the error is reported.
        /// </summary>
        private void frmStrain_Gauge_Load(object sender, EventArgs e)
        {

            try
            {
                activated = false;

                LoadVer();

                ioConfig.GetConfig(ref useTT, ref useFF);

                LoadConfig(gIO);

                showExcitation();

                GetBridgeStatus();
      
                lbUnit.Text="0 ~ 10 V";

                Thread.Sleep(100);
            

            }
            catch (Exception ex)
            {
                    EventCenter.Raise(ex.Message,"Exception at FormLoad");
            }
            // Firmware is shown as four hex digits. Remote modules also get the
            // offline-configuration suffix.
            if (gIO.isRemote)
                this.Text = ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "] [Offline Configuration]";
            else
            {
                if (gIO.isOffline && !gIO.isRemote)
                    this.Text = ID + " [Offline Configuration]";
                else
                    this.Text = ID + " Firmware[" + string.Format("{0:X4}",Firmware) + "]";
            }
            tabAI.SelectedIndex = 0;
            EventCenter.ActivatedEvent(ID, this.Handle);

        }
        /// <summary>
        /// Runs on the UI thread and returns only when runFlag is false. Each pass updates the
        /// counter, reads AI, updates the DI and DO alarms, the linear map, the WDT and the alarm
        /// type codes. currentStep records the last stage reached, so a reported exception names
        /// it; the loop then carries on.
        /// </summary>
        private void RunMonitor()
        {
            short currentStep = 0;
            // Sized by the module's DO count and handed to the DO alarm control on every pass.
            short[] OutData = new short[gIO.module.doCh];
       
            while (runFlag )
            {
                try
                {
                    diCnt.UpdateCnt();

                    // Both branches call the same methods in the same order; only their
                    // currentStep numbers differ.
                    if (ID.IndexOf("87016") >= 0)
                    {
                        //ai

                        currentStep = 2;
                        // The returned array replaces the field and is later passed to the linear
                        // map and the alarm control.
                        useChannelTypeCode = ai.UpdateAI();
                  
                        currentStep = 3;
                        short alarmStatus = 0;
                        short alarm_High = 0;
                        short alarm_Low = 0;
                        // The alarm values are returned through locals that are not used
                        // afterwards.
                        di.UpdateAlarmDIO(ref alarmStatus, ref alarm_High, ref alarm_Low);
 
                        //DO
                        currentStep = 4;
                        doAlm.UpdateAlarmDO(OutData);

                        currentStep = 5;
                    }
                    else
                    {
                        //AI
                        currentStep = 2;
                        useChannelTypeCode=ai.UpdateAI();

                        currentStep = 3;

                        short alarmStatus = 0;
                        short alarm_High = 0;
                        short alarm_Low = 0;

                        
                        currentStep = 4;
                        di.UpdateAlarmDIO(ref alarmStatus, ref alarm_High, ref alarm_Low);

                        currentStep = 5;

                       

                        //DO
                        doAlm.UpdateAlarmDO(OutData);

                        currentStep = 6;
                    }
                  


                    //LinearAreaAI
                    currentStep = 7;
                    linCtrl.UpdateLinearMap(useChannelTypeCode);

                    currentStep = 8;

                    //WDT
                    currentStep = 0;
                    wdt.UpdateWDT();
                    currentStep = 1;

                    System.Threading.Thread.Sleep(2);
                    aiAlm.UpdateUseTypeCode(useChannelTypeCode);

                    currentStep = 10;

                }
                catch (Exception ex)
                {
                    EventCenter.Raise("Error at step  " + currentStep.ToString(), ex.Message);
                }
                // DoEvents lets clicks, Closing and EventCenter messages run between passes; this
                // is how runFlag gets cleared.
                System.Threading.Thread.Sleep(3);
                Application.DoEvents();

                
            }

        }
      

        /// <summary>
        /// Clears activated so that setting SelectedIndex does not trigger OnBridgeChanged. It
        /// restores activated at the end whether or not the read succeeded, which also enables the
        /// handlers after Load. The status is split into two entries of bridgeBit.
        /// </summary>
        private void GetBridgeStatus()
        {
            short ret = 0;
            CmdDebug cmd = new CmdDebug("SetBridge");
            short Status = 0;
            activated = false;
            ret=AIProtocol.GetAI_Bridge(gIO, ref cmd, ref Status);
            if (ret == 0 && cboBridge != null)
            {
                Protocol.toBinary((ushort)Status, 2, bridgeBit);
                cboBridge[0].SelectedIndex = bridgeBit[0];
                cboBridge[1].SelectedIndex = bridgeBit[1];
            }
            activated = true;

        }
        private void OnBridgeChanged(object sender, EventArgs e)
        {

            // The channel index comes from the "CHn" name given in ConfigID.
            Int16 iCh = Convert.ToInt16(((ComboBox)sender).Name.Substring(2));

            short ret = 0;

            if (activated)
            {
                byte bridgeMask = 0;

                bridgeBit[iCh] =(byte) cboBridge[iCh].SelectedIndex;
                // Channel 0 is bit 0 and channel 1 is bit 1. Half on channel 0 with Full on
                // channel 1 gives 1 + 0*2 = 1; Half on both gives 3.
                bridgeMask = (byte)(bridgeBit[0] + bridgeBit[1] * 2);
                CmdDebug cmd = new CmdDebug("SetBridge_"+iCh.ToString());
                ret = AIProtocol.SetAI_Bridge(gIO, ref cmd, bridgeMask);
                // After a successful write, the status is read back so both combos show what the
                // module reports.
                if (ret == 0)
                    GetBridgeStatus();
            }


        }



        /// <summary>
        /// Turns the selected index into a format code and stores it in FF bits 0 and 1, so those
        /// bits equal the code: format 2 sets bit 0 to 0 and bit 1 to 1, giving 2. The remote and
        /// local branches differ only in which protocol field picks the index mapping.
        /// </summary>
        private void cboDataFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmActivated == true && activated == true)
            {

                byte format = 0;
                if (gIO.isRemote)
                {
                    // Remote protocols use the reversed two-item list, so index 0 means format 2
                    // and index 1 means format 0.
                    if (gIO.remoteProtocol > 0)
                    {
                        switch (cboDataFormat.SelectedIndex)
                        {
                            case 0: format = 2; break;
                            case 1: format = 0; break;
                        }
                    }
                    else
                        format = (byte)cboDataFormat.SelectedIndex;

                    switch (format)
                    {
                        case 0:
                        case 1:
                            ioConfig.SetFFBit(0, format);
                            ioConfig.SetFFBit(1, 0);
                            break;
                        case 2:
                            ioConfig.SetFFBit(0, 0);
                            ioConfig.SetFFBit(1, 1);
                            break;


                    }
                }
                else
                {
                    if (gIO.useProtocol > 0)
                    {
                        switch (cboDataFormat.SelectedIndex)
                        {
                            case 0: format = 2; break;
                            case 1: format = 0; break;
                        }
                    }
                    else
                        format = (byte)cboDataFormat.SelectedIndex;

                    switch (format)
                    {
                        case 0:
                        case 1:
                            ioConfig.SetFFBit(0, format);
                            ioConfig.SetFFBit(1, 0);
                            break;
                        case 2:
                            ioConfig.SetFFBit(0, 0);
                            ioConfig.SetFFBit(1, 1);
                            break;


                    }
                }

            }
        }

        /// <summary>
        /// The index goes into FF bit 7 (0 for 60Hz, 1 for 50Hz); LoadConfig reads it back with (FF
        /// &amp; 0x80) &gt;&gt; 7.
        /// </summary>
        private void cboInputFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmActivated == true && activated == true)
            {
                byte filter = (byte)cboInputFilter.SelectedIndex;
                ioConfig.SetFFBit(7, filter);
            }


        }

        /// <summary>
        /// Locally, this only records the index in useTT while the form is active. For remote
        /// modules it also rewrites the type-code field of the stored MODULE_CONFIG command,
        /// whether or not the form is active.
        /// </summary>
        private void cboTypeCode_SelectedIndexChanged(object sender, EventArgs e)
        {


            byte typeCode = 0;
            int n;
            string sRange, cmd, stmp, tmpCmd;

            if (ID != "87016")
            {
                if (frmActivated == true && activated == true)
                {
                    typeCode = (byte)cboTypeCode.SelectedIndex;
                    useTT = typeCode;
                }

                //refresh all settings, but not save to file
                n = -1;
                sRange = string.Empty;
                cmd = string.Empty;

                if (gIO.isRemote)
                {
                    //Read from file
                    stmp = (string)cboTypeCode.Items[cboTypeCode.SelectedIndex];
                    // The type code is parsed from the item text, not taken from the index,
                    // because the codes do not have to start at 0.
                    typeCode = Convert.ToByte(stmp.Substring(1, 2), 16);

                    sRange = OffLineIO.GetCmd(gIO.slotLocate, "MODULE_CONFIG", ref n);
                    // n stays -1 when no MODULE_CONFIG command is stored, and then nothing is
                    // rewritten.
                    if (n != -1)
                    {
                        tmpCmd = sRange.Substring(2, 8);
                        // Keeps the 8 characters after the first 2 and replaces characters 2 and 3
                        // with the new code as two hex digits. For example, "AABBCCDD" with code
                        // 0x0B becomes "AA0BCCDD".
                        tmpCmd = tmpCmd.Substring(0, 2) + typeCode.ToString("X2") + tmpCmd.Substring(4, 4);

                        cmd = OffLineIO.SetCmd(gIO, gIO.netAddress, gIO.slotLocate, ref n, "25", "MODULE_CONFIG", tmpCmd);
       
                    }

                }
            }


        }
        private void btnAOPowerOn_Click(object sender, EventArgs e)
        {
            short ret = 0;
            CmdDebug cmd = new CmdDebug("SetExcitationAOAsPowerOn");
            
            short Status=0;

         
            // The text box value is sent unchanged as the power-on value of AO channel 0.
            float vo = Utility. Str2Float(txtVO.Text);
    
            ret = AOProtocol.SetPowerOn_AO(gIO, ref cmd, -1, 0, Status, vo);
        



        }
        /// <summary>
        /// The text box is updated only when the read succeeds. With protocol above 0 the value is
        /// divided by 1000 first, so a reading of 5000 is formatted as 5.
        /// </summary>
        private void showExcitation()
        {
            int itemp=0;
            float vo=0.0F;
            short ret=0;
            CmdDebug cmd=new CmdDebug("Read Excitation AO");
            ret=AOProtocol.Read_AO(gIO, ref cmd, -1, 0, ref vo,ref itemp);
            if(ret==0)
            {
                if(gIO.useProtocol>0)
                    txtVO.Text = Utility.Float2Str(vo/1000,2,3);
                else
                    txtVO.Text = Utility.Float2Str(vo,2,3);
            }



        }
        private void btnWriteAO_Click(object sender, EventArgs e)
        {



            float vo =Utility.Str2Float(txtVO.Text);
            short ret = 0;
            CmdDebug cmd = new CmdDebug("Write Excitation AO");
            // Mirrors showExcitation's scaling: under protocol above 0, a typed 2.5 is written as
            // 2500. The value is then read back for display.
            if(gIO.useProtocol>0)
                ret=AOProtocol.Write_AO(gIO, ref cmd, -1, 0, vo*1000,0);
            else
                ret=AOProtocol.Write_AO(gIO, ref cmd, -1, 0, vo,0);

            showExcitation();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lstEvent.Items.Clear();
        }

        private void btnSaveEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // Each list line is written separately through Document.TLog, tagged with the
                // module ID.
                for (int i = 0; i < lstEvent.Items.Count; i++)
                {
                    Document.TLog(this.ID, lstEvent.Items[i].ToString());
                }
            }
            catch (Exception ex)
            {
                EventCenter.Raise(ex.Message, "Exception at SaveEventMessage");
            }

        }

        /// <summary>
        /// A non-zero result from UpdateModuleConfig clears runFlag and closes the form, which also
        /// ends RunMonitor. Success reloads the controls from gIO, and remote modules with a
        /// comment control are then pushed to the remote side.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
          
            byte TT = 0;
            short ret = 0;

            if (multiTypeCode == false)
            {
                // Uses the hex code from the item text, e.g. "[0D] ..." gives 13, and records it
                // as channel 0's type code.
                string s = (string)cboTypeCode.Items[cboTypeCode.SelectedIndex];
                TT = Convert.ToByte(s.Substring(1, 2), 16);
                useChannelTypeCode[0] = TT;       
            }

            ret =ioConfig.UpdateModuleConfig(TT);
   
            if (ret != 0 )
            {
               
                  runFlag = false;
                  Close();
                  return;
            }
          else
                 LoadConfig(gIO);

             if(gIO.isRemote && iniCtrl != null)
                iniCtrl.ToRemote();
        


        }
        /// <summary>
        /// Copies the module configuration in gIO into the combos. It picks remoteProtocol or
        /// useProtocol to choose the index mapping. For example, FF = 0x82 gives filter index 1 and
        /// format bits 2, which select index 2 when the protocol is 0 or less and index 0
        /// otherwise.
        /// </summary>
        private void LoadConfig(CIO io)
        {


            bool hasTC = false;
            gIO = io;

            int iType=0;
            if(gIO.isRemote)
                iType=gIO.remoteProtocol;
            else
                iType=gIO.useProtocol;


            if (iType<=0)
            {
              
                cboDataFormat.SelectedIndex = gIO.FF & (0x03);
            }
            else
            {
                // Inverse of the reversed two-item list: format bits 0 select index 1, and any
                // other value selects index 0.
                if ((gIO.FF & 0x03) == 0)
                    cboDataFormat.SelectedIndex = 1;
                else
                    cboDataFormat.SelectedIndex = 0;

            }
            useDataFormat = (byte)(gIO.FF & 0x03);

            cboInputFilter.SelectedIndex = (gIO.FF & 0x80)>>7;

   
            if (multiTypeCode == false)
            {

                // Selects the item whose parsed hex code equals gIO.TT; if no item matches, an
                // error box is shown.
                for (int i = 0; i < cboTypeCode.Items.Count; i++)
                {
                    string s = (string)cboTypeCode.Items[i];
                    if (Convert.ToByte(s.Substring(1, 2), 16) == gIO.TT)
                    {
                        useChannelTypeCode[0]=gIO.TT;
                        cboTypeCode.SelectedIndex =i;
                        hasTC = true;
                    }
                }
                if (hasTC == false)
                    MessageBox.Show(gIO.module.ID + "has not type " + string.Format("{0:X2}h", gIO.TT), "Error");
            }
            

            
        }
#region Properties
        /// <summary>
        /// Converted by Utility.ToFirmware. It is compared with the thresholds in ConfigID and
        /// printed as four hex digits in the title and the log file name.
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
        /// DOCh, DICh and AICh pass the module's channel counts through; AICh bounds the
        /// bridge-combo loop.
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
#endregion

        /// <summary>
        /// Clearing the flags lets RunMonitor leave its loop on the next check and stops the gated
        /// handlers. When protocol logging is on, commands are saved as ID_firmware.csv under the
        /// log path.
        /// </summary>
        private void frmStrain_Gauge_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            runFlag = false;
            activated = false;
            frmActivated = false;

            //save Command by user
            if (Utility.LogProtocol)
            {
                gIO.SaveServiceCmd(Document.logPath, ID + "_" + Firmware.ToString("X4") + ".csv", ID);
                ModTable.UpdateModbusRegisterSupportModuleList();
            }

        }
        /// <summary>
        /// Activated fires on every focus gain, and frmActivated lets only the first one start the
        /// loop. RunMonitor blocks here until runFlag is cleared. Only then are the EventCenter
        /// handlers removed; a new delegate removes the old one because delegates with the same
        /// target and method are equal.
        /// </summary>
        private void frmStrain_Gauge_Activated(object sender, EventArgs e)
        {
            if(!frmActivated)
            {
                frmActivated = true;
                runFlag=true;
                activated=true;
                try
                {
                    RunMonitor();
                    EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(OnConfigEvent);
                    EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(OnExceptionMessage);
                    EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler(OnProtocolChanged);
                }
                catch (Exception)
                {
                    runFlag=false;
                }


            }

            
            

        }

        /// <summary>
        /// Shown only while activated, with the source as the text and msg as the caption.
        /// </summary>
        private void OnExceptionMessage(string exceptionSource, string msg)
        {
            if (activated )
            {

                MessageBox.Show(exceptionSource, msg);
            }
        }

        /// <summary>
        /// Grades 0 and 4 set the status bar, and only grade 0 is logged, when the checkbox is
        /// ticked. Grade 1 shows and logs the message. Grade 2 logs it if ticked, shows it, stops
        /// polling and closes. Grade 3 logs it and shows an error. Grade 5 shows init info and logs
        /// it. Other grades only pump messages.
        /// </summary>
        private void OnConfigEvent(int grade, string title, string message)
        {

            if (frmActivated)
            {
                switch (grade)
                {

                    case 0:
                    case 4:
                        if (ckLogOption.Checked)
                        {
                            if (grade == 0)
                                lstEvent.Items.Add(title + "==>" + message);

                        }
                        statusBar.Text = title + "==>" + message;
                        break;
                    case 1:
                        MessageBox.Show(message, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;
                    case 2:
    
                        if (ckLogOption.Checked)
                            lstEvent.Items.Add(title + "==>" + message);

                        MessageBox.Show(Var.communicationConfigInfo, message);
                        runFlag = false;
                        Close();
                       
                        break;
                    case 3:
                        lstEvent.Items.Add(title + "==>" + message);
                        MessageBox.Show(Var.communicationConfigError, message);
                        break;
                    case 5:
                        MessageBox.Show(Var.possibleInitConfigInfo, title);
                        lstEvent.Items.Add(title + "==>" + message);
                        break;



                }

                Application.DoEvents();

            }

        }
        /// <summary>
        /// Reads every child control, so it must run after ConfigID. led and iniCtrl are listed
        /// under the same conditions that created them.
        /// </summary>
        private void LoadVer()
        {
            lstAbout.Items.Add(assemName + ".dll Version :" + assemVer);
            lstAbout.Items.Add(IOModule.assemName + ".dll Version :" + IOModule.assemVer);
            lstAbout.Items.Add(Utility.assemName + ".dll Version :" + Utility.assemVer);
            lstAbout.Items.Add(Protocol.assemName + ".dll Version :" + Protocol.assemVer);

            lstAbout.Items.Add(ioConfig.assemName + ".dll Version :" + ioConfig.assemVer);
            lstAbout.Items.Add(ai.assemName + ".dll Version :" + ai.assemVer);
            lstAbout.Items.Add(aiAlm.assemName + ".dll Version :" + aiAlm.assemVer);
            lstAbout.Items.Add(di.assemName + ".dll Version :" + di.assemVer);
            lstAbout.Items.Add(doAlm.assemName + ".dll Version :" + doAlm.assemVer);
            lstAbout.Items.Add(diCnt.assemName + ".dll Version :" + diCnt.assemVer);



            if (gIO.module.ID.IndexOf("D") >= 0)
                lstAbout.Items.Add(led.assemName + ".dll Version :" + led.assemVer);
            if(gIO.isRemote && iniCtrl != null)
                lstAbout.Items.Add(iniCtrl.assemName + ".dll Version :" + iniCtrl.assemVer);

        }

        /// <summary>
        /// The flags are cleared before Close so that RunMonitor ends once the current DoEvents
        /// call returns.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            runFlag = false;
            activated = false;

            Close();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab order fixes the indexes that ConfigID uses: 0 Configuration, 1 AI, 2 Excitation,
        /// 3 Linear, 4 Alarm, 5 WDT, 6 Event, 7 About. The three data-format items set here are
        /// replaced in ConfigID.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabAI = new TabControl();
            this.tbConfiguration = new TabPage();
            this.btnSetting = new Button();
            this.lbDataFormat = new Label();
            this.cboDataFormat = new ComboBox();
            this.lbFilter = new Label();
            this.cboInputFilter = new ComboBox();
            this.lbTypeCode = new Label();
            this.cboTypeCode = new ComboBox();
            this.tbAI = new TabPage();
            this.tbExcitation = new TabPage();
            this.btnWriteAO = new Button();
            this.lbUnit = new Label();
            this.btnAOPowerOn = new Button();
            this.txtVO = new TextBox();
            this.lbExcitation = new Label();
            this.tbLinear = new TabPage();
            this.tbAlarm = new TabPage();
            this.tbWDT = new TabPage();
            this.tbEvent = new TabPage();
            this.ckLogOption = new CheckBox();
            this.btnSaveEvent = new Button();
            this.lstEvent = new ListBox();
            this.btnClear = new Button();
            this.tbAbout = new TabPage();
            this.lstAbout = new ListBox();
            this.statusBar = new StatusBar();
            this.btnExit = new Button();
            this.tabAI.SuspendLayout();
            this.tbConfiguration.SuspendLayout();
            this.tbExcitation.SuspendLayout();
            this.tbEvent.SuspendLayout();
            this.tbAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAI
            // 
            this.tabAI.Controls.Add(this.tbConfiguration);
            this.tabAI.Controls.Add(this.tbAI);
            this.tabAI.Controls.Add(this.tbExcitation);
            this.tabAI.Controls.Add(this.tbLinear);
            this.tabAI.Controls.Add(this.tbAlarm);
            this.tabAI.Controls.Add(this.tbWDT);
            this.tabAI.Controls.Add(this.tbEvent);
            this.tabAI.Controls.Add(this.tbAbout);
            this.tabAI.Location = new Point(3, 3);
            this.tabAI.Name = "tabAI";
            this.tabAI.SelectedIndex = 0;
            this.tabAI.Size = new Size(616, 313);
            this.tabAI.TabIndex = 0;
            // 
            // tbConfiguration
            // 
            this.tbConfiguration.Controls.Add(this.btnSetting);
            this.tbConfiguration.Controls.Add(this.lbDataFormat);
            this.tbConfiguration.Controls.Add(this.cboDataFormat);
            this.tbConfiguration.Controls.Add(this.lbFilter);
            this.tbConfiguration.Controls.Add(this.cboInputFilter);
            this.tbConfiguration.Controls.Add(this.lbTypeCode);
            this.tbConfiguration.Controls.Add(this.cboTypeCode);
            this.tbConfiguration.Location = new Point(4, 25);
            this.tbConfiguration.Name = "tbConfiguration";
            this.tbConfiguration.Size = new Size(608, 284);
            this.tbConfiguration.Text = "Configuration";
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.btnSetting.Location = new Point(288, 197);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new Size(207, 33);
            this.btnSetting.TabIndex = 120;
            this.btnSetting.Text = "Set Module Configurations";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lbDataFormat
            // 
            this.lbDataFormat.Location = new Point(11, 169);
            this.lbDataFormat.Name = "lbDataFormat";
            this.lbDataFormat.Size = new Size(111, 18);
            this.lbDataFormat.Text = "Analog Format";
            // 
            // cboDataFormat
            // 
            this.cboDataFormat.Items.Add("Engineering");
            this.cboDataFormat.Items.Add("Percent");
            this.cboDataFormat.Items.Add("2's Complement");
            this.cboDataFormat.Location = new Point(128, 164);
            this.cboDataFormat.Name = "cboDataFormat";
            this.cboDataFormat.Size = new Size(124, 23);
            this.cboDataFormat.TabIndex = 84;
            this.cboDataFormat.SelectedIndexChanged += new System.EventHandler(this.cboDataFormat_SelectedIndexChanged);
            // 
            // lbFilter
            // 
            this.lbFilter.Location = new Point(13, 197);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new Size(101, 18);
            this.lbFilter.Text = "Filter (60/50Hz)";
            // 
            // cboInputFilter
            // 
            this.cboInputFilter.Items.Add("60Hz");
            this.cboInputFilter.Items.Add("50Hz");
            this.cboInputFilter.Location = new Point(128, 192);
            this.cboInputFilter.Name = "cboInputFilter";
            this.cboInputFilter.Size = new Size(124, 23);
            this.cboInputFilter.TabIndex = 83;
            this.cboInputFilter.SelectedIndexChanged += new System.EventHandler(this.cboInputFilter_SelectedIndexChanged);
            // 
            // lbTypeCode
            // 
            this.lbTypeCode.Location = new Point(11, 141);
            this.lbTypeCode.Name = "lbTypeCode";
            this.lbTypeCode.Size = new Size(76, 16);
            this.lbTypeCode.Text = "Type Code";
            // 
            // cboTypeCode
            // 
            this.cboTypeCode.Location = new Point(128, 136);
            this.cboTypeCode.Name = "cboTypeCode";
            this.cboTypeCode.Size = new Size(124, 23);
            this.cboTypeCode.TabIndex = 82;
            this.cboTypeCode.SelectedIndexChanged += new System.EventHandler(this.cboTypeCode_SelectedIndexChanged);
            // 
            // tbAI
            // 
            this.tbAI.Location = new Point(4, 25);
            this.tbAI.Name = "tbAI";
            this.tbAI.Size = new Size(608, 284);
            this.tbAI.Text = "AI";
            // 
            // tbExcitation
            // 
            this.tbExcitation.Controls.Add(this.btnWriteAO);
            this.tbExcitation.Controls.Add(this.lbUnit);
            this.tbExcitation.Controls.Add(this.btnAOPowerOn);
            this.tbExcitation.Controls.Add(this.txtVO);
            this.tbExcitation.Controls.Add(this.lbExcitation);
            this.tbExcitation.Location = new Point(4, 25);
            this.tbExcitation.Name = "tbExcitation";
            this.tbExcitation.Size = new Size(608, 284);
            this.tbExcitation.Text = "Excitation";
            // 
            // btnWriteAO
            // 
            this.btnWriteAO.Location = new Point(408, 36);
            this.btnWriteAO.Name = "btnWriteAO";
            this.btnWriteAO.Size = new Size(122, 22);
            this.btnWriteAO.TabIndex = 5;
            this.btnWriteAO.Text = "Write AO";
            this.btnWriteAO.Click += new System.EventHandler(this.btnWriteAO_Click);
            // 
            // lbUnit
            // 
            this.lbUnit.Location = new Point(319, 36);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new Size(65, 19);
            this.lbUnit.Text = "0 ~ 10 V";
            // 
            // btnAOPowerOn
            // 
            this.btnAOPowerOn.Location = new Point(31, 85);
            this.btnAOPowerOn.Name = "btnAOPowerOn";
            this.btnAOPowerOn.Size = new Size(156, 26);
            this.btnAOPowerOn.TabIndex = 3;
            this.btnAOPowerOn.Text = "Set As Power On Value";
            this.btnAOPowerOn.Click += new System.EventHandler(this.btnAOPowerOn_Click);
            // 
            // txtVO
            // 
            this.txtVO.Location = new Point(196, 32);
            this.txtVO.Name = "txtVO";
            this.txtVO.Size = new Size(117, 23);
            this.txtVO.TabIndex = 2;
            // 
            // lbExcitation
            // 
            this.lbExcitation.Location = new Point(31, 32);
            this.lbExcitation.Name = "lbExcitation";
            this.lbExcitation.Size = new Size(159, 23);
            this.lbExcitation.Text = "Excitation Voltage Output";
            // 
            // tbLinear
            // 
            this.tbLinear.Location = new Point(4, 25);
            this.tbLinear.Name = "tbLinear";
            this.tbLinear.Size = new Size(608, 284);
            this.tbLinear.Text = "Linear Mapping";
            // 
            // tbAlarm
            // 
            this.tbAlarm.Location = new Point(4, 25);
            this.tbAlarm.Name = "tbAlarm";
            this.tbAlarm.Size = new Size(608, 284);
            this.tbAlarm.Text = "DI0/Alarm";
            // 
            // tbWDT
            // 
            this.tbWDT.Location = new Point(4, 25);
            this.tbWDT.Name = "tbWDT";
            this.tbWDT.Size = new Size(608, 284);
            this.tbWDT.Text = "WDT";
            // 
            // tbEvent
            // 
            this.tbEvent.Controls.Add(this.ckLogOption);
            this.tbEvent.Controls.Add(this.btnSaveEvent);
            this.tbEvent.Controls.Add(this.lstEvent);
            this.tbEvent.Controls.Add(this.btnClear);
            this.tbEvent.Location = new Point(4, 25);
            this.tbEvent.Name = "tbEvent";
            this.tbEvent.Size = new Size(608, 284);
            this.tbEvent.Text = "Event Log";
            // 
            // ckLogOption
            // 
            this.ckLogOption.Location = new Point(385, 219);
            this.ckLogOption.Name = "ckLogOption";
            this.ckLogOption.Size = new Size(147, 15);
            this.ckLogOption.TabIndex = 126;
            this.ckLogOption.Text = "Log All Commands";
            // 
            // btnSaveEvent
            // 
            this.btnSaveEvent.Location = new Point(3, 218);
            this.btnSaveEvent.Name = "btnSaveEvent";
            this.btnSaveEvent.Size = new Size(177, 23);
            this.btnSaveEvent.TabIndex = 125;
            this.btnSaveEvent.Text = "Save to path\\log_report\\";
            this.btnSaveEvent.Click += new System.EventHandler(this.btnSaveEvent_Click);
            // 
            // lstEvent
            // 
            this.lstEvent.Location = new Point(3, 3);
            this.lstEvent.Name = "lstEvent";
            this.lstEvent.Size = new Size(602, 210);
            this.lstEvent.TabIndex = 124;
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(264, 219);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(102, 23);
            this.btnClear.TabIndex = 123;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tbAbout
            // 
            this.tbAbout.Controls.Add(this.lstAbout);
            this.tbAbout.Location = new Point(4, 25);
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.Size = new Size(608, 284);
            this.tbAbout.Text = "About";
            // 
            // lstAbout
            // 
            this.lstAbout.Location = new Point(0, 0);
            this.lstAbout.Name = "lstAbout";
            this.lstAbout.Size = new Size(605, 242);
            this.lstAbout.TabIndex = 1;
            // 
            // statusBar
            // 
            this.statusBar.Location = new Point(0, 352);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(622, 24);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(7, 322);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(126, 24);
            this.btnExit.TabIndex = 129;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmStrain_Gauge
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(622, 376);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabAI);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStrain_Gauge";
            this.Text = "frmStrain_Gauge";
            this.Load += new System.EventHandler(this.frmStrain_Gauge_Load);
            this.Activated += new System.EventHandler(this.frmStrain_Gauge_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStrain_Gauge_Closing);
            this.tabAI.ResumeLayout(false);
            this.tbConfiguration.ResumeLayout(false);
            this.tbExcitation.ResumeLayout(false);
            this.tbEvent.ResumeLayout(false);
            this.tbAbout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
