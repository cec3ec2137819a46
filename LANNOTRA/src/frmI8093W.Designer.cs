namespace LANNOTRA
{
    partial class frmI8093W
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LANNOTRA.frmI8093W));
        	this.tabControl1 = new System.Windows.Forms.TabControl();
        	this.tabPage1 = new System.Windows.Forms.TabPage();
        	this.txtFirmware = new System.Windows.Forms.TextBox();
        	this.label2 = new System.Windows.Forms.Label();
        	this.txtLibVer = new System.Windows.Forms.TextBox();
        	this.label4 = new System.Windows.Forms.Label();
        	this.tabPage2 = new System.Windows.Forms.TabPage();
        	this.label9 = new System.Windows.Forms.Label();
        	this.lbEnLatch = new System.Windows.Forms.Label();
        	this.txtZ2 = new System.Windows.Forms.TextBox();
        	this.Config0 = new System.Windows.Forms.Button();
        	this.txtZ1 = new System.Windows.Forms.TextBox();
        	this.ckLatch2 = new System.Windows.Forms.CheckBox();
        	this.txtZ0 = new System.Windows.Forms.TextBox();
        	this.ckLatch1 = new System.Windows.Forms.CheckBox();
        	this.label5 = new System.Windows.Forms.Label();
        	this.txtCH02 = new System.Windows.Forms.TextBox();
        	this.ckLatch0 = new System.Windows.Forms.CheckBox();
        	this.txtCH01 = new System.Windows.Forms.TextBox();
        	this.txtCH00 = new System.Windows.Forms.TextBox();
        	this.txtEn2 = new System.Windows.Forms.TextBox();
        	this.txtFreq2 = new System.Windows.Forms.TextBox();
        	this.txtFreq0 = new System.Windows.Forms.TextBox();
        	this.label18 = new System.Windows.Forms.Label();
        	this.txtFreq1 = new System.Windows.Forms.TextBox();
        	this.txtEn1 = new System.Windows.Forms.TextBox();
        	this.lbFreq = new System.Windows.Forms.Label();
        	this.cboMode2 = new System.Windows.Forms.ComboBox();
        	this.txtEn0 = new System.Windows.Forms.TextBox();
        	this.cboMode1 = new System.Windows.Forms.ComboBox();
        	this.lbLatchZ = new System.Windows.Forms.Label();
        	this.cboMode0 = new System.Windows.Forms.ComboBox();
        	this.txtL2 = new System.Windows.Forms.TextBox();
        	this.label3 = new System.Windows.Forms.Label();
        	this.txtL1 = new System.Windows.Forms.TextBox();
        	this.txtL0 = new System.Windows.Forms.TextBox();
        	this.cboFilter2 = new System.Windows.Forms.ComboBox();
        	this.cboFilter1 = new System.Windows.Forms.ComboBox();
        	this.lbLPF = new System.Windows.Forms.Label();
        	this.cboFilter0 = new System.Windows.Forms.ComboBox();
        	this.label15 = new System.Windows.Forms.Label();
        	this.label16 = new System.Windows.Forms.Label();
        	this.label17 = new System.Windows.Forms.Label();
        	this.txtPreset2 = new System.Windows.Forms.TextBox();
        	this.txtPreset1 = new System.Windows.Forms.TextBox();
        	this.txtPreset0 = new System.Windows.Forms.TextBox();
        	this.label13 = new System.Windows.Forms.Label();
        	this.ckXOR2 = new System.Windows.Forms.CheckBox();
        	this.ckXOR1 = new System.Windows.Forms.CheckBox();
        	this.ckXOR0 = new System.Windows.Forms.CheckBox();
        	this.btnReset = new System.Windows.Forms.Button();
        	this.btnExit = new System.Windows.Forms.Button();
        	this.label12 = new System.Windows.Forms.Label();
        	this.label11 = new System.Windows.Forms.Label();
        	this.label10 = new System.Windows.Forms.Label();
        	this.txtSlot = new System.Windows.Forms.TextBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.tabControl1.SuspendLayout();
        	this.tabPage1.SuspendLayout();
        	this.tabPage2.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// tabControl1
        	// 
        	this.tabControl1.Controls.Add(this.tabPage1);
        	this.tabControl1.Controls.Add(this.tabPage2);
        	this.tabControl1.Location = new System.Drawing.Point(3, 35);
        	this.tabControl1.Name = "tabControl1";
        	this.tabControl1.SelectedIndex = 0;
        	this.tabControl1.Size = new System.Drawing.Size(646, 344);
        	this.tabControl1.TabIndex = 263;
        	// 
        	// tabPage1
        	// 
        	this.tabPage1.Controls.Add(this.txtFirmware);
        	this.tabPage1.Controls.Add(this.label2);
        	this.tabPage1.Controls.Add(this.txtLibVer);
        	this.tabPage1.Controls.Add(this.label4);
        	this.tabPage1.Location = new System.Drawing.Point(4, 25);
        	this.tabPage1.Name = "tabPage1";
        	this.tabPage1.Size = new System.Drawing.Size(638, 315);
        	this.tabPage1.Text = "Basic Information";
        	// 
        	// txtFirmware
        	// 
        	this.txtFirmware.Location = new System.Drawing.Point(164, 56);
        	this.txtFirmware.Name = "txtFirmware";
        	this.txtFirmware.ReadOnly = true;
        	this.txtFirmware.Size = new System.Drawing.Size(75, 23);
        	this.txtFirmware.TabIndex = 223;
        	// 
        	// label2
        	// 
        	this.label2.Location = new System.Drawing.Point(34, 56);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(117, 24);
        	this.label2.Text = "Firmware Version";
        	// 
        	// txtLibVer
        	// 
        	this.txtLibVer.Location = new System.Drawing.Point(164, 20);
        	this.txtLibVer.Name = "txtLibVer";
        	this.txtLibVer.ReadOnly = true;
        	this.txtLibVer.Size = new System.Drawing.Size(75, 23);
        	this.txtLibVer.TabIndex = 222;
        	// 
        	// label4
        	// 
        	this.label4.Location = new System.Drawing.Point(34, 20);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(95, 24);
        	this.label4.Text = "Library Version";
        	// 
        	// tabPage2
        	// 
        	this.tabPage2.Controls.Add(this.label9);
        	this.tabPage2.Controls.Add(this.lbEnLatch);
        	this.tabPage2.Controls.Add(this.txtZ2);
        	this.tabPage2.Controls.Add(this.Config0);
        	this.tabPage2.Controls.Add(this.txtZ1);
        	this.tabPage2.Controls.Add(this.ckLatch2);
        	this.tabPage2.Controls.Add(this.txtZ0);
        	this.tabPage2.Controls.Add(this.ckLatch1);
        	this.tabPage2.Controls.Add(this.label5);
        	this.tabPage2.Controls.Add(this.txtCH02);
        	this.tabPage2.Controls.Add(this.ckLatch0);
        	this.tabPage2.Controls.Add(this.txtCH01);
        	this.tabPage2.Controls.Add(this.txtCH00);
        	this.tabPage2.Controls.Add(this.txtEn2);
        	this.tabPage2.Controls.Add(this.txtFreq2);
        	this.tabPage2.Controls.Add(this.txtFreq0);
        	this.tabPage2.Controls.Add(this.label18);
        	this.tabPage2.Controls.Add(this.txtFreq1);
        	this.tabPage2.Controls.Add(this.txtEn1);
        	this.tabPage2.Controls.Add(this.lbFreq);
        	this.tabPage2.Controls.Add(this.cboMode2);
        	this.tabPage2.Controls.Add(this.txtEn0);
        	this.tabPage2.Controls.Add(this.cboMode1);
        	this.tabPage2.Controls.Add(this.lbLatchZ);
        	this.tabPage2.Controls.Add(this.cboMode0);
        	this.tabPage2.Controls.Add(this.txtL2);
        	this.tabPage2.Controls.Add(this.label3);
        	this.tabPage2.Controls.Add(this.txtL1);
        	this.tabPage2.Controls.Add(this.txtL0);
        	this.tabPage2.Controls.Add(this.cboFilter2);
        	this.tabPage2.Controls.Add(this.cboFilter1);
        	this.tabPage2.Controls.Add(this.lbLPF);
        	this.tabPage2.Controls.Add(this.cboFilter0);
        	this.tabPage2.Controls.Add(this.label15);
        	this.tabPage2.Controls.Add(this.label16);
        	this.tabPage2.Controls.Add(this.label17);
        	this.tabPage2.Controls.Add(this.txtPreset2);
        	this.tabPage2.Controls.Add(this.txtPreset1);
        	this.tabPage2.Controls.Add(this.txtPreset0);
        	this.tabPage2.Controls.Add(this.label13);
        	this.tabPage2.Controls.Add(this.ckXOR2);
        	this.tabPage2.Controls.Add(this.ckXOR1);
        	this.tabPage2.Controls.Add(this.ckXOR0);
        	this.tabPage2.Controls.Add(this.btnReset);
        	this.tabPage2.Controls.Add(this.btnExit);
        	this.tabPage2.Controls.Add(this.label12);
        	this.tabPage2.Controls.Add(this.label11);
        	this.tabPage2.Controls.Add(this.label10);
        	this.tabPage2.Location = new System.Drawing.Point(4, 25);
        	this.tabPage2.Name = "tabPage2";
        	this.tabPage2.Size = new System.Drawing.Size(638, 315);
        	this.tabPage2.Text = "Encoder";
        	// 
        	// label9
        	// 
        	this.label9.Location = new System.Drawing.Point(181, 124);
        	this.label9.Name = "label9";
        	this.label9.Size = new System.Drawing.Size(59, 21);
        	this.label9.Text = "Z_Index";
        	// 
        	// lbEnLatch
        	// 
        	this.lbEnLatch.Location = new System.Drawing.Point(408, 121);
        	this.lbEnLatch.Name = "lbEnLatch";
        	this.lbEnLatch.Size = new System.Drawing.Size(129, 18);
        	this.lbEnLatch.Text = "Latch Enable Status";
        	// 
        	// txtZ2
        	// 
        	this.txtZ2.Location = new System.Drawing.Point(200, 206);
        	this.txtZ2.Name = "txtZ2";
        	this.txtZ2.Size = new System.Drawing.Size(27, 23);
        	this.txtZ2.TabIndex = 270;
        	// 
        	// Config0
        	// 
        	this.Config0.Location = new System.Drawing.Point(497, 83);
        	this.Config0.Name = "Config0";
        	this.Config0.Size = new System.Drawing.Size(78, 24);
        	this.Config0.TabIndex = 337;
        	this.Config0.Tag = "0";
        	this.Config0.Text = "Set ";
        	this.Config0.Click += new System.EventHandler(this.Config0_Click);
        	// 
        	// txtZ1
        	// 
        	this.txtZ1.Location = new System.Drawing.Point(200, 177);
        	this.txtZ1.Name = "txtZ1";
        	this.txtZ1.Size = new System.Drawing.Size(27, 23);
        	this.txtZ1.TabIndex = 269;
        	// 
        	// ckLatch2
        	// 
        	this.ckLatch2.Location = new System.Drawing.Point(477, 204);
        	this.ckLatch2.Name = "ckLatch2";
        	this.ckLatch2.Size = new System.Drawing.Size(146, 24);
        	this.ckLatch2.TabIndex = 288;
        	this.ckLatch2.Tag = "2";
        	this.ckLatch2.Text = "Enable Latch Index";
        	// 
        	// txtZ0
        	// 
        	this.txtZ0.Location = new System.Drawing.Point(200, 148);
        	this.txtZ0.Name = "txtZ0";
        	this.txtZ0.Size = new System.Drawing.Size(27, 23);
        	this.txtZ0.TabIndex = 268;
        	// 
        	// ckLatch1
        	// 
        	this.ckLatch1.Location = new System.Drawing.Point(476, 175);
        	this.ckLatch1.Name = "ckLatch1";
        	this.ckLatch1.Size = new System.Drawing.Size(146, 22);
        	this.ckLatch1.TabIndex = 287;
        	this.ckLatch1.Tag = "1";
        	this.ckLatch1.Text = "Enable Latch Index";
        	// 
        	// label5
        	// 
        	this.label5.Location = new System.Drawing.Point(59, 123);
        	this.label5.Name = "label5";
        	this.label5.Size = new System.Drawing.Size(100, 20);
        	this.label5.Text = "Encoder Value";
        	// 
        	// txtCH02
        	// 
        	this.txtCH02.Location = new System.Drawing.Point(51, 204);
        	this.txtCH02.Name = "txtCH02";
        	this.txtCH02.Size = new System.Drawing.Size(133, 23);
        	this.txtCH02.TabIndex = 261;
        	// 
        	// ckLatch0
        	// 
        	this.ckLatch0.Location = new System.Drawing.Point(477, 147);
        	this.ckLatch0.Name = "ckLatch0";
        	this.ckLatch0.Size = new System.Drawing.Size(146, 22);
        	this.ckLatch0.TabIndex = 286;
        	this.ckLatch0.Tag = "0";
        	this.ckLatch0.Text = "Enable Latch Index";
        	// 
        	// txtCH01
        	// 
        	this.txtCH01.Location = new System.Drawing.Point(51, 175);
        	this.txtCH01.Name = "txtCH01";
        	this.txtCH01.Size = new System.Drawing.Size(133, 23);
        	this.txtCH01.TabIndex = 260;
        	// 
        	// txtCH00
        	// 
        	this.txtCH00.Location = new System.Drawing.Point(51, 146);
        	this.txtCH00.Name = "txtCH00";
        	this.txtCH00.Size = new System.Drawing.Size(133, 23);
        	this.txtCH00.TabIndex = 259;
        	// 
        	// txtEn2
        	// 
        	this.txtEn2.Location = new System.Drawing.Point(432, 202);
        	this.txtEn2.Name = "txtEn2";
        	this.txtEn2.Size = new System.Drawing.Size(26, 23);
        	this.txtEn2.TabIndex = 285;
        	// 
        	// txtFreq2
        	// 
        	this.txtFreq2.Location = new System.Drawing.Point(242, 206);
        	this.txtFreq2.Name = "txtFreq2";
        	this.txtFreq2.Size = new System.Drawing.Size(93, 23);
        	this.txtFreq2.TabIndex = 279;
        	// 
        	// txtFreq0
        	// 
        	this.txtFreq0.Location = new System.Drawing.Point(242, 149);
        	this.txtFreq0.Name = "txtFreq0";
        	this.txtFreq0.Size = new System.Drawing.Size(93, 23);
        	this.txtFreq0.TabIndex = 277;
        	// 
        	// label18
        	// 
        	this.label18.Location = new System.Drawing.Point(287, 6);
        	this.label18.Name = "label18";
        	this.label18.Size = new System.Drawing.Size(37, 16);
        	this.label18.Text = "XOR";
        	// 
        	// txtFreq1
        	// 
        	this.txtFreq1.Location = new System.Drawing.Point(242, 177);
        	this.txtFreq1.Name = "txtFreq1";
        	this.txtFreq1.Size = new System.Drawing.Size(93, 23);
        	this.txtFreq1.TabIndex = 278;
        	// 
        	// txtEn1
        	// 
        	this.txtEn1.Location = new System.Drawing.Point(432, 173);
        	this.txtEn1.Name = "txtEn1";
        	this.txtEn1.Size = new System.Drawing.Size(26, 23);
        	this.txtEn1.TabIndex = 284;
        	// 
        	// lbFreq
        	// 
        	this.lbFreq.Location = new System.Drawing.Point(253, 123);
        	this.lbFreq.Name = "lbFreq";
        	this.lbFreq.Size = new System.Drawing.Size(77, 20);
        	this.lbFreq.Text = "Frequency";
        	// 
        	// cboMode2
        	// 
        	this.cboMode2.Items.Add("Stop");
        	this.cboMode2.Items.Add("CW/CCW");
        	this.cboMode2.Items.Add("Dir/Pulse");
        	this.cboMode2.Items.Add("A/B Phase");
        	this.cboMode2.Location = new System.Drawing.Point(56, 81);
        	this.cboMode2.Name = "cboMode2";
        	this.cboMode2.Size = new System.Drawing.Size(105, 23);
        	this.cboMode2.TabIndex = 324;
        	// 
        	// txtEn0
        	// 
        	this.txtEn0.Location = new System.Drawing.Point(432, 144);
        	this.txtEn0.Name = "txtEn0";
        	this.txtEn0.Size = new System.Drawing.Size(26, 23);
        	this.txtEn0.TabIndex = 283;
        	// 
        	// cboMode1
        	// 
        	this.cboMode1.Items.Add("Stop");
        	this.cboMode1.Items.Add("CW/CCW");
        	this.cboMode1.Items.Add("Dir/Pulse");
        	this.cboMode1.Items.Add("A/B Phase");
        	this.cboMode1.Location = new System.Drawing.Point(56, 52);
        	this.cboMode1.Name = "cboMode1";
        	this.cboMode1.Size = new System.Drawing.Size(105, 23);
        	this.cboMode1.TabIndex = 323;
        	// 
        	// lbLatchZ
        	// 
        	this.lbLatchZ.Location = new System.Drawing.Point(339, 123);
        	this.lbLatchZ.Name = "lbLatchZ";
        	this.lbLatchZ.Size = new System.Drawing.Size(69, 18);
        	this.lbLatchZ.Text = "Latched_Z";
        	// 
        	// cboMode0
        	// 
        	this.cboMode0.Items.Add("Stop");
        	this.cboMode0.Items.Add("CW/CCW");
        	this.cboMode0.Items.Add("Dir/Pulse");
        	this.cboMode0.Items.Add("A/B Phase");
        	this.cboMode0.Location = new System.Drawing.Point(56, 26);
        	this.cboMode0.Name = "cboMode0";
        	this.cboMode0.Size = new System.Drawing.Size(105, 23);
        	this.cboMode0.TabIndex = 322;
        	// 
        	// txtL2
        	// 
        	this.txtL2.Location = new System.Drawing.Point(355, 204);
        	this.txtL2.Name = "txtL2";
        	this.txtL2.Size = new System.Drawing.Size(26, 23);
        	this.txtL2.TabIndex = 267;
        	// 
        	// label3
        	// 
        	this.label3.Location = new System.Drawing.Point(64, 1);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(96, 22);
        	this.label3.Text = "Channel Mode";
        	// 
        	// txtL1
        	// 
        	this.txtL1.Location = new System.Drawing.Point(355, 175);
        	this.txtL1.Name = "txtL1";
        	this.txtL1.Size = new System.Drawing.Size(26, 23);
        	this.txtL1.TabIndex = 266;
        	// 
        	// txtL0
        	// 
        	this.txtL0.Location = new System.Drawing.Point(355, 146);
        	this.txtL0.Name = "txtL0";
        	this.txtL0.Size = new System.Drawing.Size(26, 23);
        	this.txtL0.TabIndex = 265;
        	// 
        	// cboFilter2
        	// 
        	this.cboFilter2.Items.Add("4MHz (No low pass filter)");
        	this.cboFilter2.Items.Add("4MHz");
        	this.cboFilter2.Items.Add("2MHz");
        	this.cboFilter2.Items.Add("1MHz");
        	this.cboFilter2.Items.Add("640KHz");
        	this.cboFilter2.Items.Add("320KHz");
        	this.cboFilter2.Items.Add("160KHz");
        	this.cboFilter2.Items.Add("80KHz");
        	this.cboFilter2.Items.Add("40KHz");
        	this.cboFilter2.Location = new System.Drawing.Point(330, 83);
        	this.cboFilter2.Name = "cboFilter2";
        	this.cboFilter2.Size = new System.Drawing.Size(147, 23);
        	this.cboFilter2.TabIndex = 318;
        	this.cboFilter2.Tag = "2";
        	// 
        	// cboFilter1
        	// 
        	this.cboFilter1.Items.Add("4MHz (No low pass filter)");
        	this.cboFilter1.Items.Add("4MHz");
        	this.cboFilter1.Items.Add("2MHz");
        	this.cboFilter1.Items.Add("1MHz");
        	this.cboFilter1.Items.Add("640KHz");
        	this.cboFilter1.Items.Add("320KHz");
        	this.cboFilter1.Items.Add("160KHz");
        	this.cboFilter1.Items.Add("80KHz");
        	this.cboFilter1.Items.Add("40KHz");
        	this.cboFilter1.Location = new System.Drawing.Point(330, 53);
        	this.cboFilter1.Name = "cboFilter1";
        	this.cboFilter1.Size = new System.Drawing.Size(147, 23);
        	this.cboFilter1.TabIndex = 317;
        	this.cboFilter1.Tag = "1";
        	// 
        	// lbLPF
        	// 
        	this.lbLPF.Location = new System.Drawing.Point(330, 6);
        	this.lbLPF.Name = "lbLPF";
        	this.lbLPF.Size = new System.Drawing.Size(120, 18);
        	this.lbLPF.Text = "Low Pass Filter";
        	// 
        	// cboFilter0
        	// 
        	this.cboFilter0.Items.Add("4MHz (No low pass filter)");
        	this.cboFilter0.Items.Add("4MHz");
        	this.cboFilter0.Items.Add("2MHz");
        	this.cboFilter0.Items.Add("1MHz");
        	this.cboFilter0.Items.Add("640KHz");
        	this.cboFilter0.Items.Add("320KHz");
        	this.cboFilter0.Items.Add("160KHz");
        	this.cboFilter0.Items.Add("80KHz");
        	this.cboFilter0.Items.Add("40KHz");
        	this.cboFilter0.Location = new System.Drawing.Point(330, 24);
        	this.cboFilter0.Name = "cboFilter0";
        	this.cboFilter0.Size = new System.Drawing.Size(147, 23);
        	this.cboFilter0.TabIndex = 316;
        	this.cboFilter0.Tag = "0";
        	// 
        	// label15
        	// 
        	this.label15.Location = new System.Drawing.Point(3, 205);
        	this.label15.Name = "label15";
        	this.label15.Size = new System.Drawing.Size(42, 22);
        	this.label15.Text = "CH:02";
        	// 
        	// label16
        	// 
        	this.label16.Location = new System.Drawing.Point(3, 176);
        	this.label16.Name = "label16";
        	this.label16.Size = new System.Drawing.Size(42, 23);
        	this.label16.Text = "CH:01";
        	// 
        	// label17
        	// 
        	this.label17.Location = new System.Drawing.Point(3, 147);
        	this.label17.Name = "label17";
        	this.label17.Size = new System.Drawing.Size(42, 22);
        	this.label17.Text = "CH:00";
        	// 
        	// txtPreset2
        	// 
        	this.txtPreset2.Location = new System.Drawing.Point(167, 82);
        	this.txtPreset2.Name = "txtPreset2";
        	this.txtPreset2.Size = new System.Drawing.Size(108, 23);
        	this.txtPreset2.TabIndex = 276;
        	this.txtPreset2.Text = "0";
        	// 
        	// txtPreset1
        	// 
        	this.txtPreset1.Location = new System.Drawing.Point(167, 53);
        	this.txtPreset1.Name = "txtPreset1";
        	this.txtPreset1.Size = new System.Drawing.Size(108, 23);
        	this.txtPreset1.TabIndex = 275;
        	this.txtPreset1.Text = "0";
        	// 
        	// txtPreset0
        	// 
        	this.txtPreset0.Location = new System.Drawing.Point(167, 26);
        	this.txtPreset0.Name = "txtPreset0";
        	this.txtPreset0.Size = new System.Drawing.Size(108, 23);
        	this.txtPreset0.TabIndex = 274;
        	this.txtPreset0.Text = "0";
        	// 
        	// label13
        	// 
        	this.label13.Location = new System.Drawing.Point(161, 4);
        	this.label13.Name = "label13";
        	this.label13.Size = new System.Drawing.Size(123, 18);
        	this.label13.Text = "Preset Value (Hex)";
        	// 
        	// ckXOR2
        	// 
        	this.ckXOR2.Location = new System.Drawing.Point(293, 83);
        	this.ckXOR2.Name = "ckXOR2";
        	this.ckXOR2.Size = new System.Drawing.Size(28, 22);
        	this.ckXOR2.TabIndex = 273;
        	this.ckXOR2.Tag = "2";
        	this.ckXOR2.CheckStateChanged += new System.EventHandler(this.SetXor);
        	// 
        	// ckXOR1
        	// 
        	this.ckXOR1.Location = new System.Drawing.Point(293, 55);
        	this.ckXOR1.Name = "ckXOR1";
        	this.ckXOR1.Size = new System.Drawing.Size(28, 22);
        	this.ckXOR1.TabIndex = 272;
        	this.ckXOR1.Tag = "1";
        	this.ckXOR1.CheckStateChanged += new System.EventHandler(this.SetXor);
        	// 
        	// ckXOR0
        	// 
        	this.ckXOR0.Location = new System.Drawing.Point(293, 27);
        	this.ckXOR0.Name = "ckXOR0";
        	this.ckXOR0.Size = new System.Drawing.Size(28, 21);
        	this.ckXOR0.TabIndex = 271;
        	this.ckXOR0.Tag = "0";
        	this.ckXOR0.CheckStateChanged += new System.EventHandler(this.SetXor);
        	// 
        	// btnReset
        	// 
        	this.btnReset.Location = new System.Drawing.Point(200, 269);
        	this.btnReset.Name = "btnReset";
        	this.btnReset.Size = new System.Drawing.Size(129, 28);
        	this.btnReset.TabIndex = 264;
        	this.btnReset.Text = "Reset Encoder";
        	this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
        	// 
        	// btnExit
        	// 
        	this.btnExit.Location = new System.Drawing.Point(31, 269);
        	this.btnExit.Name = "btnExit";
        	this.btnExit.Size = new System.Drawing.Size(129, 28);
        	this.btnExit.TabIndex = 263;
        	this.btnExit.Text = "Exit";
        	this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
        	// 
        	// label12
        	// 
        	this.label12.Location = new System.Drawing.Point(3, 85);
        	this.label12.Name = "label12";
        	this.label12.Size = new System.Drawing.Size(42, 21);
        	this.label12.Text = "CH:02";
        	// 
        	// label11
        	// 
        	this.label11.Location = new System.Drawing.Point(3, 56);
        	this.label11.Name = "label11";
        	this.label11.Size = new System.Drawing.Size(42, 28);
        	this.label11.Text = "CH:01";
        	// 
        	// label10
        	// 
        	this.label10.Location = new System.Drawing.Point(3, 27);
        	this.label10.Name = "label10";
        	this.label10.Size = new System.Drawing.Size(42, 28);
        	this.label10.Text = "CH:00";
        	// 
        	// txtSlot
        	// 
        	this.txtSlot.Location = new System.Drawing.Point(94, 3);
        	this.txtSlot.Name = "txtSlot";
        	this.txtSlot.Size = new System.Drawing.Size(74, 23);
        	this.txtSlot.TabIndex = 265;
        	// 
        	// label1
        	// 
        	this.label1.Location = new System.Drawing.Point(5, 7);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(80, 18);
        	this.label1.Text = "Slot Index";
        	// 
        	// frmI8093W
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        	this.AutoScroll = true;
        	this.ClientSize = new System.Drawing.Size(652, 395);
        	this.Controls.Add(this.txtSlot);
        	this.Controls.Add(this.label1);
        	this.Controls.Add(this.tabControl1);
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "frmI8093W";
        	this.Text = "frmI8093W";
        	this.Load += new System.EventHandler(this.frmI8093W_Load);
        	this.Activated += new System.EventHandler(this.frmI8093W_Activated);
        	this.Closing += new System.ComponentModel.CancelEventHandler(this.frmI8093W_Closing);
        	this.tabControl1.ResumeLayout(false);
        	this.tabPage1.ResumeLayout(false);
        	this.tabPage2.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtFirmware;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLibVer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lbEnLatch;
        private System.Windows.Forms.CheckBox ckLatch2;
        private System.Windows.Forms.CheckBox ckLatch1;
        private System.Windows.Forms.CheckBox ckLatch0;
        private System.Windows.Forms.TextBox txtEn2;
        private System.Windows.Forms.TextBox txtEn1;
        private System.Windows.Forms.TextBox txtEn0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbFreq;
        private System.Windows.Forms.TextBox txtFreq2;
        private System.Windows.Forms.TextBox txtFreq1;
        private System.Windows.Forms.TextBox txtFreq0;
        private System.Windows.Forms.TextBox txtPreset2;
        private System.Windows.Forms.TextBox txtPreset1;
        private System.Windows.Forms.TextBox txtPreset0;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox ckXOR2;
        private System.Windows.Forms.CheckBox ckXOR1;
        private System.Windows.Forms.CheckBox ckXOR0;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtZ2;
        private System.Windows.Forms.TextBox txtZ1;
        private System.Windows.Forms.TextBox txtZ0;
        private System.Windows.Forms.Label lbLatchZ;
        private System.Windows.Forms.TextBox txtL2;
        private System.Windows.Forms.TextBox txtL1;
        private System.Windows.Forms.TextBox txtL0;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtCH02;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCH01;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCH00;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSlot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboFilter2;
        private System.Windows.Forms.ComboBox cboFilter1;
        private System.Windows.Forms.Label lbLPF;
        private System.Windows.Forms.ComboBox cboFilter0;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboMode2;
        private System.Windows.Forms.ComboBox cboMode1;
        private System.Windows.Forms.ComboBox cboMode0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Config0;
        #endregion
    }
}
