/*
 * Shows one checkbox per digital output channel of the module in gIO, laid out in rows of eight,
 * and sends output changes to the device through DIOProtocol. The constructor builds the layout
 * with InitDO, and after that an outside caller runs UpdateDO to refresh the checkboxes. Depending
 * on the selected radio button, that refresh shows live outputs, power-on values or safe values.
 * The doBit array is shared state: clicks and successful reads fill it, and the power-on,
 * safe-value and enable handlers pack it into a bit mask. The activated flag stops device writes
 * while code, rather than the user, changes the power-on checkbox or the PWM combo boxes.
 */
namespace LANNOTRA
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Reflection;

  using System.Windows.Forms;

  public partial class DOCtrl : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The constructor fills assemName and assemVer from the executing assembly; protoVer stays
    /// empty here.
    /// </summary>
    public string assemName = string.Empty;
    public string assemVer = string.Empty;
    public string protoVer = string.Empty;

    private CIO gIO;
    private CheckBox[] btnDO;  //继电器DO            
    private Label[] lbChWiring; //继电器接线状态
    /// <summary>
    /// When true, UpdateDO shows OffLineDO instead of reading the device, and InitDO seeds
    /// OffLineDO from the device's power-on mask.
    /// </summary>
    private bool OffLineFlag = false;
    /// <summary>
    /// One byte per channel, 0 or 1. A successful read in UpdateDO replaces the whole array with
    /// the array that was read.
    /// </summary>
    private byte[] doBit;
    private bool hasSafeValue = true;
    /// <summary>
    /// False during construction and while code sets the power-on checkbox or the PWM combos, so
    /// their change handlers send no command.
    /// </summary>
    private bool activated = false;
    /// <summary>
    /// Last known output mask, where bit i is channel i.
    /// </summary>
    private uint OffLineDO = 0;
    private bool lockOutput = false; //Enable Lock 之后，操作输出时要转到Normal状态。
    private Color offColor, onColor, offForeColor, onForeColor;

    /// <summary>
    /// InitializeComponent must run before InitDO, because InitDO moves the designer controls. gIO
    /// must be set before DOCh is read, because DOCh comes from gIO.module.
    /// </summary>
    public DOCtrl(CIO io, bool ifOffline)
    {
      Assembly asm = Assembly.GetExecutingAssembly();
      AssemblyName asmName = asm.GetName();
      assemName = asmName.Name;
      assemVer = asmName.Version.ToString();
      InitializeComponent();
      onColor = Color.Red; onForeColor = Color.DimGray;
      offColor = Color.FromArgb(64, 0, 0);
      offForeColor = Color.LightGray;
      gIO = io;
      OffLineFlag = ifOffline;
      btnDO = new CheckBox[DOCh];
      doBit = new byte[DOCh];
      InitDO();
      activated = true;
    }

    void InitDO()
    {
      try
      {
        // Column pitch is 45 plus 15, which is 60. For example, channel 10 sits in column 2 of row
        // 1, so x = 20 + 2*60 = 140.
        int XStart = 20;
        int wChk = 45;
        int wInt = 15;
        int h = 22;
        if (gIO.module.ID == "7046")
        {
          lbPWMMode.Visible = true;
          cboGroup0.Visible = true;
          cboGroup1.Visible = true;
          lbChWiring = new Label[DOCh];
        }

        btnDO = new System.Windows.Forms.CheckBox[DOCh];
        for (int i = 0; i < DOCh; i++)
        {
          btnDO[i] = new System.Windows.Forms.CheckBox();
          btnDO[i].Width = wChk;
          btnDO[i].Height = h;
          btnDO[i].Name = "DO" + i.ToString();
          btnDO[i].Text = i.ToString();
          btnDO[i].Tag = i;
          btnDO[i].ForeColor = Color.Black;
          // On a 7046, rows are 80 apart so each row has room for a wiring label below it; other
          // modules use 30. For example, channel 9 on a 7046 is placed at lbDOStatus.Top + 110.
          if (gIO.module.ID == "7046")
            btnDO[i].Location = new System.Drawing.Point(XStart + ((i % 8) * (btnDO[i].Width + wInt)), lbDOStatus.Top + 30 + (i / 8) * 80);
          else
            btnDO[i].Location = new System.Drawing.Point(XStart + ((i % 8) * (btnDO[i].Width + wInt)), lbDOStatus.Top + 30 + ((i / 8) * 30));

          btnDO[i].Click += new EventHandler(DOButtonHandler);
          this.Controls.Add(btnDO[i]);

          if (gIO.module.ID == "7046")
          {
            lbChWiring[i] = new Label();
            lbChWiring[i].Width = wChk;
            lbChWiring[i].Height = h;
            lbChWiring[i].Name = "DO" + i.ToString();
            lbChWiring[i].Text = "Open";
            lbChWiring[i].Tag = i;
            lbChWiring[i].ForeColor = Color.Black;
            // Each wiring label sits 30 below its own checkbox.
            lbChWiring[i].Location = new System.Drawing.Point(XStart + ((i % 8) * (btnDO[i].Width + wInt)), 30 + btnDO[i].Top);
            this.Controls.Add(lbChWiring[i]);
          }
        }

        if (gIO.module.ID == "7046")
        {
          // The PWM label goes right of the last channel. The group 0 combo lines up with the last
          // channel of the first half and group 1 with the last channel. For example, with 16
          // channels these are the rows of channels 7 and 15.
          lbPWMMode.Location = new System.Drawing.Point(btnDO[gIO.module.doCh - 1].Left + 50, lbDOStatus.Top);
          cboGroup0.Location = new System.Drawing.Point(lbPWMMode.Left, btnDO[gIO.module.doCh / 2 - 1].Top);
          cboGroup1.Location = new System.Drawing.Point(lbPWMMode.Left, btnDO[gIO.module.doCh - 1].Top);
          GetPWMMode();
        }

        // Remote 8K modules with outputs get the enable-power-on checkbox, loaded from the device,
        // and the buttons stack below it.
        if (gIO.module.remote8K && gIO.module.doCh > 0)
        {
          ckEnablePowerON.Visible = true;
          Get8KDOPowerONStatus();
          ckEnablePowerON.Location = new System.Drawing.Point(btnDO[0].Left, btnDO[DOCh - 1].Top + 60);
          btnPowerOn.Location = new System.Drawing.Point(btnDO[0].Left, ckEnablePowerON.Top + 40);
        }
        else
        {
          if (gIO.module.ID == "7046")
            btnPowerOn.Location = new System.Drawing.Point(btnDO[0].Left, lbChWiring[DOCh - 1].Top + 40);
          else
            btnPowerOn.Location = new System.Drawing.Point(btnDO[0].Left, btnDO[DOCh - 1].Top + 60);
        }

        // PIR130 hides every write control and disables channel 0.
        if (gIO.module.ID == "PIR130")
        {
          btnSafeValue.Visible = false;
          rdo_DO.Visible = false;
          rdo_PO.Visible = false;
          rdo_SA.Visible = false;
          btnPowerOn.Visible = false;
          btnDO[0].Enabled = false;
          lbDOStatus.Text = "Relay Status";
        }
        else
        {
          btnSafeValue.Location = new System.Drawing.Point(btnDO[0].Left, btnPowerOn.Top + 40);
          rdo_DO.Location = new System.Drawing.Point(btnPowerOn.Left + btnPowerOn.Width + 5, btnPowerOn.Top);
          rdo_PO.Location = new System.Drawing.Point(rdo_DO.Left, btnPowerOn.Top + 25);
          rdo_SA.Location = new System.Drawing.Point(rdo_DO.Left, btnPowerOn.Top + 50);
        }

        if (gIO.module.ID == "LC101")
        {
          btnSafeValue.Visible = false;
          rdo_SA.Visible = false;
        }

        // Height is taken from rdo_SA's bottom even when rdo_SA is hidden.
        this.Height = rdo_SA.Top + rdo_SA.Height + 10;
        this.Width = btnDO[DOCh - 1].Left + btnDO[DOCh - 1].Width + 10;
        if (gIO.module.ID == "7046")
          this.Width = cboGroup0.Right + 10;

        // Offline, the display starts from the device's power-on mask.
        if (OffLineFlag)
        {
          uint PO = 0;
          byte[] DOBit = new byte[DOCh];
          CmdDebug cmd = new CmdDebug("GetDOPowerON");
          DIOProtocol.GetDOPowerON(gIO, ref cmd, ref PO, DOBit);
          OffLineDO = PO;
        }

        // For an auto-configured module that is online, the power-on and safe-value buttons are
        // disabled.
        if (gIO.module.autoConfig && gIO.isOffline == false)
        {
          btnPowerOn.Enabled = false;
          btnSafeValue.Enabled = false;
        }

        // An ID shorter than two characters makes Substring throw, and control goes to the catch
        // below.
        if (gIO.module.ID.Substring(0, 2) == "XV")
        {
          btnSafeValue.Visible = false;
          rdo_SA.Visible = false;
        }

      }
      catch (Exception ee)
      {
        // Any exception stops the rest of the layout and is reported through EventCenter.
        EventCenter.Raise(ee.Message, "Init DO failed ");
      }

    }

    /// <summary>
    /// Clears activated while setting Checked, so ckEnablePowerON_CheckStateChanged does not write
    /// back. The power-on button is enabled only when the device reports 1.
    /// </summary>
    void Get8KDOPowerONStatus()
    {
      activated = false;
      if (gIO.module.remote8K && gIO.module.doCh > 0)
      {
        CmdDebug cmd = new CmdDebug("GetPowerONStatus");
        short isEnable = 0;
        DIOProtocol.GetPowerONStatus(gIO, ref cmd, ref isEnable);
        if (isEnable == 1)
        {
          btnPowerOn.Enabled = true;
          ckEnablePowerON.Checked = true;
        }
        else
        {
          btnPowerOn.Enabled = false;
          ckEnablePowerON.Checked = false;
        }
      }
      activated = true;
    }

    /// <summary>
    /// Acts only in Read DO mode. With useProtocol above 0, only the clicked bit is written.
    /// Otherwise all channels are packed into one mask, for example doBit {1,0,1} gives 5. That
    /// mask is written when online and always kept in OffLineDO, so the offline display follows the
    /// click.
    /// </summary>
    private void DOButtonHandler(object sender, System.EventArgs e)
    {
      short j = 0;
      CmdDebug cmd = new CmdDebug("DO_");
      uint DO = 0;

      if (rdo_DO.Checked)
      {
        j = short.Parse(((CheckBox)sender).Tag.ToString());
        if (btnDO[j].Checked) doBit[j] = 1; else doBit[j] = 0;
        if (gIO.useProtocol > 0)
          DIOProtocol.WriteDOBit(gIO, ref cmd, j, doBit[j]);
        else
        {
          for (int i = 0; i < DOCh; i++)
          {
            DO += (uint)(doBit[i] << i);

          }
          if (gIO.isOffline == false)
            DIOProtocol.WriteDO(gIO, ref cmd, DO);
          OffLineDO = DO;
        }
      }
    }

    /// <summary>
    /// lockBit needs at least doCh entries. Any locked channel sets lockOutput, which makes
    /// UpdateDO disable the power-on and safe-value buttons.
    /// </summary>
    public void EnableAlarmLock(byte[] lockBit)
    {
      lockOutput = false;
      for (int i = 0; i < gIO.module.doCh; i++)
      {
        if (lockBit[i] == 1)
        {
          lockOutput = true;
          btnDO[i].Enabled = false;
        }
        else
        {
          btnDO[i].Enabled = true;
        }
      }
    }

    /// <summary>
    /// In DO mode, first sets the button enable states and then reads the outputs. In power-on or
    /// safe-value mode, shows the stored values with both buttons disabled. Wiring status on a 7046
    /// is read on every call, whatever the mode.
    /// </summary>
    public void UpdateDO()
    {
      short iRet = 0;
      uint PO = 0, SF = 0;
      CmdDebug cmd = new CmdDebug("GetPower_Safe_AI");
      byte[] SBit = new byte[DOCh];//Safe Value
      byte[] chStatus = new byte[DOCh];
      if (rdo_DO.Checked) //Update Digital Output
      {
        // Auto-configured modules that are online never allow power-on or safe-value writes.
        if ((gIO.module.autoConfig == true && OffLineFlag == false) && gIO.isOffline == false)
        {
          btnPowerOn.Enabled = false;
          btnSafeValue.Enabled = false;
        }
        else
        {
          // On remote 8K modules the enable-power-on checkbox alone decides whether the power-on
          // button is enabled.
          if (gIO.module.remote8K && gIO.module.doCh > 0)
          {
            if (ckEnablePowerON.Checked)
              btnPowerOn.Enabled = true;
            else
              btnPowerOn.Enabled = false;
          }
          else
          {
            if (lockOutput)
              btnPowerOn.Enabled = false;
            else
            {
              if (gIO.module.ID != "PIR130")
              {
                btnPowerOn.Enabled = true;
              }
            }
          }

          if (lockOutput)
            btnSafeValue.Enabled = false;
          else
          {
            if (gIO.module.ID != "PIR130")
            {
              btnSafeValue.Enabled = true;
            }
          }
        }

        uint DO32 = 0;

        byte[] DObit = new byte[gIO.module.doCh];
        cmd = new CmdDebug("ReadDO");
        if (OffLineFlag)
        {
          // Offline, OffLineDO is unpacked into one byte per channel instead of being read from
          // the device.
          DO32 = OffLineDO;
          Protocol.toBinary(DO32, DOCh, DObit); iRet = 0;
        }
        else
          iRet = DIOProtocol.ReadDO(gIO, ref cmd, ref DO32, DObit);

        if (iRet == 0)
        {
          // doBit is updated only on a successful read, so later masks start from the device's
          // state.
          doBit = DObit;
          for (int i = 0; i < DOCh; i++)
            if (DObit[i] == 1) btnDO[i].Checked = true; else btnDO[i].Checked = false;
        }

      }
      // The three radio buttons share this control, so only one mode is checked. These modes leave
      // doBit unchanged, and the buttons are disabled so the shown values cannot be written back
      // as outputs.
      if (rdo_PO.Checked)
      {
        btnPowerOn.Enabled = false;
        btnSafeValue.Enabled = false;
        UpdatePO();
      }
      else if (rdo_SA.Checked)
      {
        btnSafeValue.Enabled = false;
        btnPowerOn.Enabled = false;
        cmd = new CmdDebug("GetDOSafeValue");
        iRet = DIOProtocol.GetDOSafeValue(gIO, ref cmd, ref SF, SBit);
        if (iRet == 0)
        {
          for (short i = 0; i < DOCh; i++)
            if (SBit[i] == 1) btnDO[i].Checked = true; else btnDO[i].Checked = false;
        }

      }
      //继电器接线状态读取
      if (gIO.module.ID == "7046")
      {
        cmd = new CmdDebug("GetChWiringStatus");
        iRet = AOProtocol.GetChWiringStatus(gIO, ref cmd, ref PO, chStatus);
        if (iRet == 0)
        {
          for (short i = 0; i < DOCh; i++)
          {
            // Status 1 shows Open on red; any other value shows Close on white.
            if (chStatus[i] == 1)
            {
              lbChWiring[i].Text = "Open";
              lbChWiring[i].BackColor = Color.Red;
            }
            else
            {
              lbChWiring[i].Text = "Close";
              lbChWiring[i].BackColor = Color.White;
            }
          }
        }
      }

    }

    /// <summary>
    /// Only the checkboxes change; doBit keeps the live output bits.
    /// </summary>
    private void UpdatePO()
    {
      short iRet = 0;
      uint PO = 0;
      byte[] POBit = new byte[DOCh];//Enable Read FF62
      CmdDebug cmd = new CmdDebug("GetDOPowerON");
      iRet = DIOProtocol.GetDOPowerON(gIO, ref cmd, ref PO, POBit);
      if (iRet == 0)
      {
        for (short i = 0; i < DOCh; i++)
          if (POBit[i] == 1) btnDO[i].Checked = true; else btnDO[i].Checked = false;
      }
    }

    /// <summary>
    /// Read live from the module on each access.
    /// </summary>
    short DOCh
    {
      get { return gIO.module.doCh; }
    }

    /// <summary>
    /// Sends the current doBit mask as the power-on value. For example, doBit {0,1,1} gives 6.
    /// </summary>
    private void btnPowerOn_Click(object sender, EventArgs e)
    {

      int i;
      CmdDebug cmd = new CmdDebug("SetDO_PowerON");
      uint DO = 0;
      for (i = 0; i < DOCh; i++)
      {
        DO += (uint)doBit[i] << i;
      }
      DIOProtocol.SetDOPowerON(gIO, ref cmd, DO);
    }

    /// <summary>
    /// Packs doBit the same way as the power-on button and sends it as the safe value.
    /// </summary>
    private void btnSafeValue_Click(object sender, EventArgs e)
    {
      int i;
      CmdDebug cmd = new CmdDebug("SetDO_SafeValue");
      uint DO = 0;
      for (i = 0; i < DOCh; i++)
      {
        DO += (uint)doBit[i] << i;
      }
      DIOProtocol.SetSafeValue(gIO, ref cmd, DO);
    }

    /// <summary>
    /// Unchecking disables the power-on value on the device. Checking sends the current doBit mask
    /// as the power-on value. The status is then read back, so the checkbox and button match the
    /// device, and that read clears activated so this handler does not run again.
    /// </summary>
    private void ckEnablePowerON_CheckStateChanged(object sender, EventArgs e)
    {
      if (activated)
      {
        if (ckEnablePowerON.Checked == false)
        {
          CmdDebug cmd = new CmdDebug("DisablePowerOnValue");
          DIOProtocol.DisablePowerOnValue(gIO, ref cmd);
        }
        else
        {
          CmdDebug cmd = new CmdDebug("SetPowerOnValue");
          uint DO = 0;
          for (int i = 0; i < gIO.module.doCh; i++)
          {
            DO |= (uint)(doBit[i] << i);
          }
          DIOProtocol.SetDOPowerON(gIO, ref cmd, DO);
        }
        Get8KDOPowerONStatus();
      }
    }

    /// <summary>
    /// Both combos share this handler, and each change sends both group indexes. With no selection,
    /// SelectedIndex is -1, which the unchecked cast turns into 255.
    /// </summary>
    private void SetPWMMode(object sender, EventArgs e)
    {
      if (activated)
      {
        byte group0 = (byte)cboGroup0.SelectedIndex;
        byte group1 = (byte)cboGroup1.SelectedIndex;
        CmdDebug cmd = new CmdDebug("Set DO PWM Mode");
        short iRet = DIOProtocol.SetDOPWMMode(gIO, ref cmd, group0, group1);
        if (iRet == 0)
          GetPWMMode();
      }
    }

    /// <summary>
    /// activated is cleared while setting SelectedIndex, so SetPWMMode does not write back. On a
    /// failed read, the combos keep their current selection.
    /// </summary>
    private void GetPWMMode()
    {
      byte group0 = 0, group1 = 0;
      CmdDebug cmd = new CmdDebug("Get DO PWM Mode");
      short iRet = DIOProtocol.GetDOPWMMode(gIO, ref cmd, ref group0, ref group1);
      if (iRet == 0)
      {
        activated = false;
        cboGroup0.SelectedIndex = group0;
        cboGroup1.SelectedIndex = group1;
        activated = true;
      }

    }


    #region Component Designer generated code

    /// <summary>
    /// Builds the fixed controls; InitDO later moves most of them, so these locations are only
    /// starting points.
    /// </summary>
    private void InitializeComponent()
    {
      this.lbDOStatus = new System.Windows.Forms.Label();
      this.rdo_SA = new System.Windows.Forms.RadioButton();
      this.rdo_PO = new System.Windows.Forms.RadioButton();
      this.rdo_DO = new System.Windows.Forms.RadioButton();
      this.btnSafeValue = new System.Windows.Forms.Button();
      this.btnPowerOn = new System.Windows.Forms.Button();
      this.ckEnablePowerON = new System.Windows.Forms.CheckBox();
      this.lbPWMMode = new System.Windows.Forms.Label();
      this.cboGroup0 = new System.Windows.Forms.ComboBox();
      this.cboGroup1 = new System.Windows.Forms.ComboBox();
      this.lbWiring = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lbDOStatus
      // 
      this.lbDOStatus.Font = new System.Drawing.Font("Tahoma", 11F);
      this.lbDOStatus.Location = new System.Drawing.Point(15, 17);
      this.lbDOStatus.Name = "lbDOStatus";
      this.lbDOStatus.Size = new System.Drawing.Size(83, 23);
      this.lbDOStatus.Text = "DO Status";
      // 
      // rdo_SA
      // 
      this.rdo_SA.Location = new System.Drawing.Point(118, 263);
      this.rdo_SA.Name = "rdo_SA";
      this.rdo_SA.Size = new System.Drawing.Size(165, 23);
      this.rdo_SA.TabIndex = 80;
      this.rdo_SA.Text = "Read Safe Value";
      // 
      // rdo_PO
      // 
      this.rdo_PO.Location = new System.Drawing.Point(120, 245);
      this.rdo_PO.Name = "rdo_PO";
      this.rdo_PO.Size = new System.Drawing.Size(165, 19);
      this.rdo_PO.TabIndex = 79;
      this.rdo_PO.Text = "Read Power ON Value";
      // 
      // rdo_DO
      // 
      this.rdo_DO.Checked = true;
      this.rdo_DO.Location = new System.Drawing.Point(120, 224);
      this.rdo_DO.Name = "rdo_DO";
      this.rdo_DO.Size = new System.Drawing.Size(84, 20);
      this.rdo_DO.TabIndex = 78;
      this.rdo_DO.Text = "Read DO";
      // 
      // btnSafeValue
      // 
      this.btnSafeValue.Location = new System.Drawing.Point(3, 260);
      this.btnSafeValue.Name = "btnSafeValue";
      this.btnSafeValue.Size = new System.Drawing.Size(102, 26);
      this.btnSafeValue.TabIndex = 77;
      this.btnSafeValue.Text = "Set Safe Value";
      this.btnSafeValue.Click += new System.EventHandler(this.btnSafeValue_Click);
      // 
      // btnPowerOn
      // 
      this.btnPowerOn.Location = new System.Drawing.Point(3, 224);
      this.btnPowerOn.Name = "btnPowerOn";
      this.btnPowerOn.Size = new System.Drawing.Size(103, 26);
      this.btnPowerOn.TabIndex = 76;
      this.btnPowerOn.Text = "Set Power On";
      this.btnPowerOn.Click += new System.EventHandler(this.btnPowerOn_Click);
      // 
      // ckEnablePowerON
      // 
      this.ckEnablePowerON.Location = new System.Drawing.Point(3, 195);
      this.ckEnablePowerON.Name = "ckEnablePowerON";
      this.ckEnablePowerON.Size = new System.Drawing.Size(173, 23);
      this.ckEnablePowerON.TabIndex = 81;
      this.ckEnablePowerON.Text = "Enable Power On Value";
      this.ckEnablePowerON.Visible = false;
      this.ckEnablePowerON.CheckStateChanged += new System.EventHandler(this.ckEnablePowerON_CheckStateChanged);
      // 
      // lbPWMMode
      // 
      this.lbPWMMode.Font = new System.Drawing.Font("Tahoma", 11F);
      this.lbPWMMode.Location = new System.Drawing.Point(439, 17);
      this.lbPWMMode.Name = "lbPWMMode";
      this.lbPWMMode.Size = new System.Drawing.Size(110, 23);
      this.lbPWMMode.Text = "PWM/Duty%";
      this.lbPWMMode.Visible = false;
      // 
      // cboGroup0
      // 
      this.cboGroup0.Items.Add("[0]:Normal");
      this.cboGroup0.Items.Add("[1]12.5KHz/12.5%");
      this.cboGroup0.Items.Add("[2]25KHz/25%");
      this.cboGroup0.Items.Add("[3]50KHz/37.5%");
      this.cboGroup0.Items.Add("[4]50KHz/50%");
      this.cboGroup0.Items.Add("[5]50KHz/62.5%");
      this.cboGroup0.Items.Add("[6]50KHz/75%");
      this.cboGroup0.Items.Add("[7]50KHz/87.5%");
      this.cboGroup0.Location = new System.Drawing.Point(428, 43);
      this.cboGroup0.Name = "cboGroup0";
      this.cboGroup0.Size = new System.Drawing.Size(121, 23);
      this.cboGroup0.TabIndex = 85;
      this.cboGroup0.Tag = "0";
      this.cboGroup0.Visible = false;
      this.cboGroup0.SelectedIndexChanged += new System.EventHandler(this.SetPWMMode);
      // 
      // cboGroup1
      // 
      this.cboGroup1.Items.Add("[0]:Normal");
      this.cboGroup1.Items.Add("[1]12.5KHz/12.5%");
      this.cboGroup1.Items.Add("[2]25KHz/25%");
      this.cboGroup1.Items.Add("[3]50KHz/37.5%");
      this.cboGroup1.Items.Add("[4]50KHz/50%");
      this.cboGroup1.Items.Add("[5]50KHz/62.5%");
      this.cboGroup1.Items.Add("[6]50KHz/75%");
      this.cboGroup1.Items.Add("[7]50KHz/87.5%");
      this.cboGroup1.Location = new System.Drawing.Point(428, 91);
      this.cboGroup1.Name = "cboGroup1";
      this.cboGroup1.Size = new System.Drawing.Size(121, 23);
      this.cboGroup1.TabIndex = 86;
      this.cboGroup1.Tag = "1";
      this.cboGroup1.Visible = false;
      this.cboGroup1.SelectedIndexChanged += new System.EventHandler(this.SetPWMMode);
      // 
      // lbWiring
      // 
      this.lbWiring.Font = new System.Drawing.Font("Tahoma", 11F);
      this.lbWiring.Location = new System.Drawing.Point(15, 103);
      this.lbWiring.Name = "lbWiring";
      this.lbWiring.Size = new System.Drawing.Size(102, 23);
      this.lbWiring.Text = "Wiring Status";
      this.lbWiring.Visible = false;
      // 
      // DOCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.lbWiring);
      this.Controls.Add(this.cboGroup1);
      this.Controls.Add(this.cboGroup0);
      this.Controls.Add(this.lbPWMMode);
      this.Controls.Add(this.ckEnablePowerON);
      this.Controls.Add(this.lbDOStatus);
      this.Controls.Add(this.rdo_SA);
      this.Controls.Add(this.rdo_PO);
      this.Controls.Add(this.rdo_DO);
      this.Controls.Add(this.btnSafeValue);
      this.Controls.Add(this.btnPowerOn);
      this.Name = "DOCtrl";
      this.Size = new System.Drawing.Size(552, 289);
      this.ResumeLayout(false);

    }
    #endregion
    private System.Windows.Forms.Label lbDOStatus;
    private System.Windows.Forms.RadioButton rdo_SA;
    private System.Windows.Forms.RadioButton rdo_PO;
    private System.Windows.Forms.RadioButton rdo_DO;
    private System.Windows.Forms.Button btnSafeValue;
    private System.Windows.Forms.Button btnPowerOn;
    private System.Windows.Forms.CheckBox ckEnablePowerON;
    private System.Windows.Forms.Label lbPWMMode;
    private System.Windows.Forms.ComboBox cboGroup0;
    private System.Windows.Forms.ComboBox cboGroup1;
    private System.Windows.Forms.Label lbWiring;

  }
}
