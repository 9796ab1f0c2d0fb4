/*
 * Builds the main window by creating its controls and menus, filling their lists and wiring their
 * event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ZedGraph;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout stays suspended while controls are added, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            CrystalLoadLabel = new System.Windows.Forms.Label();
            SignalSourceComboBox = new System.Windows.Forms.ComboBox();
            LogicGroupBox = new System.Windows.Forms.GroupBox();
            sPICONComboBox = new System.Windows.Forms.ComboBox();
            sPICONLabel = new System.Windows.Forms.Label();
            powerDownModeCheckBox = new System.Windows.Forms.CheckBox();
            eEPROMLockCheckBox = new System.Windows.Forms.CheckBox();
            VendorLabel = new System.Windows.Forms.Label();
            vendorTextBox = new System.Windows.Forms.TextBox();
            DieIdentLabel = new System.Windows.Forms.Label();
            dieIdentTextBox = new System.Windows.Forms.TextBox();
            slaveAddressLabel = new System.Windows.Forms.Label();
            RevisonLabel = new System.Windows.Forms.Label();
            slaveAddressTextBox = new System.Windows.Forms.TextBox();
            revisionTextBox = new System.Windows.Forms.TextBox();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            importcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            importtxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exporttxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            openHexIntelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveHexIntelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveConfigurationCodeRealiseSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bitViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            directRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            refreshListOfDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            goDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            checkSumCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pullingRangePlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            writeToEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            programmingEVMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FinLabel = new System.Windows.Forms.Label();
            FinTextBox = new System.Windows.Forms.TextBox();
            ControlLinesLabel = new System.Windows.Forms.Label();
            InputPllGroupBox = new System.Windows.Forms.GroupBox();
            signalSourceLabel = new System.Windows.Forms.Label();
            crystalLoadComboBox = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            ControlComboBox = new System.Windows.Forms.ComboBox();
            conexionLabel = new System.Windows.Forms.Label();
            writeButton = new System.Windows.Forms.Button();
            eEPROmWriteButton = new System.Windows.Forms.Button();
            readButton = new System.Windows.Forms.Button();
            pDiv1TextBox = new System.Windows.Forms.TextBox();
            selectDeviceLabel = new System.Windows.Forms.Label();
            selectDeviceComboBox = new System.Windows.Forms.ComboBox();
            sTxComboBox = new System.Windows.Forms.ComboBox();
            lifeUpdateCheckBox = new System.Windows.Forms.CheckBox();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            y1TextBox = new System.Windows.Forms.TextBox();
            y1Label = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            refreshButton = new System.Windows.Forms.Button();
            selectSetupDevComboBox = new System.Windows.Forms.ComboBox();
            selectSetupDevLabel = new System.Windows.Forms.Label();
            devicesListBox = new System.Windows.Forms.ListBox();
            goButton = new System.Windows.Forms.Button();
            toolTip = new System.Windows.Forms.ToolTip(components);
            bitViewerButton = new System.Windows.Forms.Button();
            DirectButton = new System.Windows.Forms.Button();
            wizardButton = new System.Windows.Forms.Button();
            checksumButton = new System.Windows.Forms.Button();
            GoDefaultButton = new System.Windows.Forms.Button();
            pPM9ValueTextBox = new System.Windows.Forms.TextBox();
            pPM8ValueTextBox = new System.Windows.Forms.TextBox();
            pPM9TextBox = new System.Windows.Forms.TextBox();
            pPM8TextBox = new System.Windows.Forms.TextBox();
            y9TextBox = new System.Windows.Forms.TextBox();
            y8TextBox = new System.Windows.Forms.TextBox();
            pPM7ValueTextBox = new System.Windows.Forms.TextBox();
            pPM6ValueTextBox = new System.Windows.Forms.TextBox();
            pPM7TextBox = new System.Windows.Forms.TextBox();
            pPM6TextBox = new System.Windows.Forms.TextBox();
            y7TextBox = new System.Windows.Forms.TextBox();
            y6TextBox = new System.Windows.Forms.TextBox();
            pPM5ValueTextBox = new System.Windows.Forms.TextBox();
            pPM4ValueTextBox = new System.Windows.Forms.TextBox();
            pPM5TextBox = new System.Windows.Forms.TextBox();
            pPM4TextBox = new System.Windows.Forms.TextBox();
            y5TextBox = new System.Windows.Forms.TextBox();
            y4TextBox = new System.Windows.Forms.TextBox();
            pPM3ValueTextBox = new System.Windows.Forms.TextBox();
            pPM2ValueTextBox = new System.Windows.Forms.TextBox();
            pPM3TextBox = new System.Windows.Forms.TextBox();
            pPM2TextBox = new System.Windows.Forms.TextBox();
            y3TextBox = new System.Windows.Forms.TextBox();
            y2TextBox = new System.Windows.Forms.TextBox();
            resetPPMButton = new System.Windows.Forms.Button();
            pPM1TextBox = new System.Windows.Forms.TextBox();
            pPM1ValueTextBox = new System.Windows.Forms.TextBox();
            backGroundPictureBox = new System.Windows.Forms.PictureBox();
            pLL4Panel = new System.Windows.Forms.Panel();
            label38 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            y9ResultLabel = new System.Windows.Forms.Label();
            y8ResultLabel = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            y9Label = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            pLL4GroupBox = new System.Windows.Forms.GroupBox();
            fVCO4TextBox = new System.Windows.Forms.TextBox();
            n4Label = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            m4Label = new System.Windows.Forms.Label();
            n4TextBox = new System.Windows.Forms.TextBox();
            m4TextBox = new System.Windows.Forms.TextBox();
            fvco14ComboBox = new System.Windows.Forms.ComboBox();
            sSC4ComboBox = new System.Windows.Forms.ComboBox();
            sSC4_1DCComboBox = new System.Windows.Forms.ComboBox();
            pLL4ComboBox = new System.Windows.Forms.ComboBox();
            pDiv9TextBox = new System.Windows.Forms.TextBox();
            pDiv8TextBox = new System.Windows.Forms.TextBox();
            sTx4ComboBox = new System.Windows.Forms.ComboBox();
            pLL3Panel = new System.Windows.Forms.Panel();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            y6ResultLabel = new System.Windows.Forms.Label();
            y7ResultLabel = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            pLL3GroupBox = new System.Windows.Forms.GroupBox();
            fVCO3TextBox = new System.Windows.Forms.TextBox();
            n3Label = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            m3Label = new System.Windows.Forms.Label();
            n3TextBox = new System.Windows.Forms.TextBox();
            m3TextBox = new System.Windows.Forms.TextBox();
            fvco13ComboBox = new System.Windows.Forms.ComboBox();
            sSC3ComboBox = new System.Windows.Forms.ComboBox();
            sSC3_1DCComboBox = new System.Windows.Forms.ComboBox();
            pLL3ComboBox = new System.Windows.Forms.ComboBox();
            pDiv7TextBox = new System.Windows.Forms.TextBox();
            pDiv6TextBox = new System.Windows.Forms.TextBox();
            sTx3ComboBox = new System.Windows.Forms.ComboBox();
            pLL2Panel = new System.Windows.Forms.Panel();
            label31 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            y5ResultLabel = new System.Windows.Forms.Label();
            y4ResultLabel = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            pDiv5TextBox = new System.Windows.Forms.TextBox();
            pDiv4TextBox = new System.Windows.Forms.TextBox();
            pLL2GroupBox = new System.Windows.Forms.GroupBox();
            fVCO2TextBox = new System.Windows.Forms.TextBox();
            n2Label = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            m2Label = new System.Windows.Forms.Label();
            n2TextBox = new System.Windows.Forms.TextBox();
            m2TextBox = new System.Windows.Forms.TextBox();
            fvco12ComboBox = new System.Windows.Forms.ComboBox();
            sSC2ComboBox = new System.Windows.Forms.ComboBox();
            sSC2_1DCComboBox = new System.Windows.Forms.ComboBox();
            pLL2ComboBox = new System.Windows.Forms.ComboBox();
            sTx2ComboBox = new System.Windows.Forms.ComboBox();
            pLL1Panel = new System.Windows.Forms.Panel();
            label33 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            y3ResultLabel = new System.Windows.Forms.Label();
            y2ResultLabel = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            pDiv3TextBox = new System.Windows.Forms.TextBox();
            pDiv2TextBox = new System.Windows.Forms.TextBox();
            textBox4 = new System.Windows.Forms.TextBox();
            pLL1GroupBox = new System.Windows.Forms.GroupBox();
            fVCO1TextBox = new System.Windows.Forms.TextBox();
            n1Label = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            m1Label = new System.Windows.Forms.Label();
            n1TextBox = new System.Windows.Forms.TextBox();
            m1TextBox = new System.Windows.Forms.TextBox();
            fvco11ComboBox = new System.Windows.Forms.ComboBox();
            sSC1ComboBox = new System.Windows.Forms.ComboBox();
            sSC1_1DCComboBox = new System.Windows.Forms.ComboBox();
            pLL1ComboBox = new System.Windows.Forms.ComboBox();
            textBox3 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            sTx1ComboBox = new System.Windows.Forms.ComboBox();
            conexionPictureBox = new System.Windows.Forms.PictureBox();
            viewsLabel = new System.Windows.Forms.Label();
            toolsLabel = new System.Windows.Forms.Label();
            statusLabel = new System.Windows.Forms.Label();
            PLL1ToolLabel = new System.Windows.Forms.Label();
            PLL2ToolLabel = new System.Windows.Forms.Label();
            PLL3ToolLabel = new System.Windows.Forms.Label();
            PLL4ToolLabel = new System.Windows.Forms.Label();
            y1ResultLabel = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            validationCheckBox = new System.Windows.Forms.CheckBox();
            LogicGroupBox.SuspendLayout();
            menuStrip1.SuspendLayout();
            InputPllGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(backGroundPictureBox)).BeginInit();
            backGroundPictureBox.SuspendLayout();
            pLL4Panel.SuspendLayout();
            pLL4GroupBox.SuspendLayout();
            pLL3Panel.SuspendLayout();
            pLL3GroupBox.SuspendLayout();
            pLL2Panel.SuspendLayout();
            pLL2GroupBox.SuspendLayout();
            pLL1Panel.SuspendLayout();
            pLL1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(conexionPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CrystalLoadLabel
            // 
            CrystalLoadLabel.AutoSize = true;
            CrystalLoadLabel.Location = new System.Drawing.Point(84, 18);
            CrystalLoadLabel.Name = "CrystalLoadLabel";
            CrystalLoadLabel.Size = new System.Drawing.Size(65, 13);
            CrystalLoadLabel.TabIndex = 0;
            CrystalLoadLabel.Text = "Crystal Load";
            // 
            // SignalSourceComboBox
            // 
            SignalSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            SignalSourceComboBox.FormattingEnabled = true;
            SignalSourceComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            SignalSourceComboBox.Items.AddRange(new object[] {
            "Crystal",
            "VCXO",
            "LVCMOS"});
            SignalSourceComboBox.Location = new System.Drawing.Point(9, 73);
            SignalSourceComboBox.Name = "SignalSourceComboBox";
            SignalSourceComboBox.Size = new System.Drawing.Size(138, 21);
            SignalSourceComboBox.TabIndex = 1;
            SignalSourceComboBox.SelectedIndexChanged += new System.EventHandler(SignalSourceComboBox_SelectedIndexChanged);
            // 
            // LogicGroupBox
            // 
            LogicGroupBox.Controls.Add(sPICONComboBox);
            LogicGroupBox.Controls.Add(sPICONLabel);
            LogicGroupBox.Controls.Add(powerDownModeCheckBox);
            LogicGroupBox.Controls.Add(eEPROMLockCheckBox);
            LogicGroupBox.Controls.Add(VendorLabel);
            LogicGroupBox.Controls.Add(vendorTextBox);
            LogicGroupBox.Controls.Add(DieIdentLabel);
            LogicGroupBox.Controls.Add(dieIdentTextBox);
            LogicGroupBox.Controls.Add(slaveAddressLabel);
            LogicGroupBox.Controls.Add(RevisonLabel);
            LogicGroupBox.Controls.Add(slaveAddressTextBox);
            LogicGroupBox.Controls.Add(revisionTextBox);
            LogicGroupBox.Location = new System.Drawing.Point(101, 244);
            LogicGroupBox.Name = "LogicGroupBox";
            LogicGroupBox.Size = new System.Drawing.Size(164, 171);
            LogicGroupBox.TabIndex = 2;
            LogicGroupBox.TabStop = false;
            LogicGroupBox.Text = "Logic";
            // 
            // sPICONComboBox
            // 
            sPICONComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sPICONComboBox.FormattingEnabled = true;
            sPICONComboBox.Items.AddRange(new object[] {
            "SDA/SCL Serial Interface",
            "Control Lines"});
            sPICONComboBox.Location = new System.Drawing.Point(9, 32);
            sPICONComboBox.Name = "sPICONComboBox";
            sPICONComboBox.Size = new System.Drawing.Size(138, 21);
            sPICONComboBox.TabIndex = 6;
            sPICONComboBox.SelectedIndexChanged += new System.EventHandler(sPICONComboBox_SelectedIndexChanged);
            // 
            // sPICONLabel
            // 
            sPICONLabel.AutoSize = true;
            sPICONLabel.Location = new System.Drawing.Point(6, 16);
            sPICONLabel.Name = "sPICONLabel";
            sPICONLabel.Size = new System.Drawing.Size(50, 13);
            sPICONLabel.TabIndex = 5;
            sPICONLabel.Text = "SPICON:";
            // 
            // powerDownModeCheckBox
            // 
            powerDownModeCheckBox.AutoSize = true;
            powerDownModeCheckBox.Location = new System.Drawing.Point(9, 125);
            powerDownModeCheckBox.Name = "powerDownModeCheckBox";
            powerDownModeCheckBox.Size = new System.Drawing.Size(111, 17);
            powerDownModeCheckBox.TabIndex = 4;
            powerDownModeCheckBox.Text = "PowerDownMode";
            powerDownModeCheckBox.UseVisualStyleBackColor = true;
            powerDownModeCheckBox.CheckedChanged += new System.EventHandler(powerDownModeCheckBox_CheckedChanged);
            // 
            // eEPROMLockCheckBox
            // 
            eEPROMLockCheckBox.AutoSize = true;
            eEPROMLockCheckBox.Location = new System.Drawing.Point(9, 148);
            eEPROMLockCheckBox.Name = "eEPROMLockCheckBox";
            eEPROMLockCheckBox.Size = new System.Drawing.Size(99, 17);
            eEPROMLockCheckBox.TabIndex = 3;
            eEPROMLockCheckBox.Text = "EEPROM Lock";
            eEPROMLockCheckBox.UseVisualStyleBackColor = true;
            eEPROMLockCheckBox.CheckedChanged += new System.EventHandler(eEPROMLockCheckBox_CheckedChanged);
            // 
            // VendorLabel
            // 
            VendorLabel.AutoSize = true;
            VendorLabel.Location = new System.Drawing.Point(110, 58);
            VendorLabel.Name = "VendorLabel";
            VendorLabel.Size = new System.Drawing.Size(44, 13);
            VendorLabel.TabIndex = 1;
            VendorLabel.Text = "Vendor:";
            // 
            // vendorTextBox
            // 
            vendorTextBox.Enabled = false;
            vendorTextBox.Location = new System.Drawing.Point(113, 74);
            vendorTextBox.Name = "vendorTextBox";
            vendorTextBox.Size = new System.Drawing.Size(39, 20);
            vendorTextBox.TabIndex = 0;
            // 
            // DieIdentLabel
            // 
            DieIdentLabel.AutoSize = true;
            DieIdentLabel.Location = new System.Drawing.Point(58, 58);
            DieIdentLabel.Name = "DieIdentLabel";
            DieIdentLabel.Size = new System.Drawing.Size(50, 13);
            DieIdentLabel.TabIndex = 1;
            DieIdentLabel.Text = "DieIdent:";
            // 
            // dieIdentTextBox
            // 
            dieIdentTextBox.Enabled = false;
            dieIdentTextBox.Location = new System.Drawing.Point(61, 74);
            dieIdentTextBox.Name = "dieIdentTextBox";
            dieIdentTextBox.Size = new System.Drawing.Size(39, 20);
            dieIdentTextBox.TabIndex = 0;
            // 
            // slaveAddressLabel
            // 
            slaveAddressLabel.AutoSize = true;
            slaveAddressLabel.Location = new System.Drawing.Point(6, 103);
            slaveAddressLabel.Name = "slaveAddressLabel";
            slaveAddressLabel.Size = new System.Drawing.Size(75, 13);
            slaveAddressLabel.TabIndex = 1;
            slaveAddressLabel.Text = "SlaveAddress:";
            // 
            // RevisonLabel
            // 
            RevisonLabel.AutoSize = true;
            RevisonLabel.Location = new System.Drawing.Point(6, 58);
            RevisonLabel.Name = "RevisonLabel";
            RevisonLabel.Size = new System.Drawing.Size(49, 13);
            RevisonLabel.TabIndex = 1;
            RevisonLabel.Text = "Revison:";
            // 
            // slaveAddressTextBox
            // 
            slaveAddressTextBox.Location = new System.Drawing.Point(112, 100);
            slaveAddressTextBox.MaxLength = 1;
            slaveAddressTextBox.Name = "slaveAddressTextBox";
            slaveAddressTextBox.Size = new System.Drawing.Size(39, 20);
            slaveAddressTextBox.TabIndex = 0;
            slaveAddressTextBox.Text = "0";
            slaveAddressTextBox.TextChanged += new System.EventHandler(slaveAddressTextBox_TextChanged);
            slaveAddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(slaveAddressTextBox_KeyPress);
            slaveAddressTextBox.Leave += new System.EventHandler(slaveAddressTextBox_Leave);
            // 
            // revisionTextBox
            // 
            revisionTextBox.Enabled = false;
            revisionTextBox.Location = new System.Drawing.Point(9, 74);
            revisionTextBox.Name = "revisionTextBox";
            revisionTextBox.Size = new System.Drawing.Size(39, 20);
            revisionTextBox.TabIndex = 0;
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileToolStripMenuItem,
            toolsToolStripMenuItem,
            helpToolStripMenuItem});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1139, 24);
            menuStrip1.TabIndex = 3;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            openToolStripMenuItem,
            saveToolStripMenuItem,
            toolStripSeparator1,
            importcsvToolStripMenuItem,
            exportcsvToolStripMenuItem,
            toolStripSeparator2,
            importtxtToolStripMenuItem,
            exporttxtToolStripMenuItem,
            toolStripSeparator3,
            openHexIntelFileToolStripMenuItem,
            saveHexIntelFileToolStripMenuItem,
            toolStripSeparator4,
            saveConfigurationToolStripMenuItem,
            saveConfigurationCodeRealiseSheetToolStripMenuItem,
            toolStripSeparator6,
            exitToolStripMenuItem});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            fileToolStripMenuItem.Click += new System.EventHandler(fileToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            openToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            openToolStripMenuItem.Text = "&Load Setup";
            openToolStripMenuItem.Click += new System.EventHandler(openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            saveToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            saveToolStripMenuItem.Text = "&Save Setup";
            saveToolStripMenuItem.Click += new System.EventHandler(saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(279, 6);
            // 
            // importcsvToolStripMenuItem
            // 
            importcsvToolStripMenuItem.Name = "importcsvToolStripMenuItem";
            importcsvToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            importcsvToolStripMenuItem.Text = "Load CSV File";
            importcsvToolStripMenuItem.Click += new System.EventHandler(importcsvToolStripMenuItem_Click);
            // 
            // exportcsvToolStripMenuItem
            // 
            exportcsvToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            exportcsvToolStripMenuItem.Name = "exportcsvToolStripMenuItem";
            exportcsvToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            exportcsvToolStripMenuItem.Text = "Save CSV File";
            exportcsvToolStripMenuItem.Click += new System.EventHandler(exportcsvToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(279, 6);
            // 
            // importtxtToolStripMenuItem
            // 
            importtxtToolStripMenuItem.Name = "importtxtToolStripMenuItem";
            importtxtToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            importtxtToolStripMenuItem.Text = "Load TXT File";
            importtxtToolStripMenuItem.Click += new System.EventHandler(importtxtToolStripMenuItem_Click);
            // 
            // exporttxtToolStripMenuItem
            // 
            exporttxtToolStripMenuItem.Name = "exporttxtToolStripMenuItem";
            exporttxtToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            exporttxtToolStripMenuItem.Text = "Save TXT File";
            exporttxtToolStripMenuItem.Click += new System.EventHandler(exporttxtToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(279, 6);
            // 
            // openHexIntelFileToolStripMenuItem
            // 
            openHexIntelFileToolStripMenuItem.Name = "openHexIntelFileToolStripMenuItem";
            openHexIntelFileToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            openHexIntelFileToolStripMenuItem.Text = "Load Hex Intel File";
            openHexIntelFileToolStripMenuItem.Click += new System.EventHandler(openHexIntelFileToolStripMenuItem_Click);
            // 
            // saveHexIntelFileToolStripMenuItem
            // 
            saveHexIntelFileToolStripMenuItem.Name = "saveHexIntelFileToolStripMenuItem";
            saveHexIntelFileToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            saveHexIntelFileToolStripMenuItem.Text = "Save Hex Intel File";
            saveHexIntelFileToolStripMenuItem.Click += new System.EventHandler(saveHexIntelFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(279, 6);
            // 
            // saveConfigurationToolStripMenuItem
            // 
            saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            saveConfigurationToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            saveConfigurationToolStripMenuItem.Text = "Load Configuration Code Release Sheet";
            saveConfigurationToolStripMenuItem.Click += new System.EventHandler(saveConfigurationToolStripMenuItem_Click);
            // 
            // saveConfigurationCodeRealiseSheetToolStripMenuItem
            // 
            saveConfigurationCodeRealiseSheetToolStripMenuItem.Name = "saveConfigurationCodeRealiseSheetToolStripMenuItem";
            saveConfigurationCodeRealiseSheetToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            saveConfigurationCodeRealiseSheetToolStripMenuItem.Text = "Save Configuration Code Release Sheet";
            saveConfigurationCodeRealiseSheetToolStripMenuItem.Click += new System.EventHandler(saveConfigurationCodeRealiseSheetToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(279, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            bitViewerToolStripMenuItem,
            directRegisterToolStripMenuItem,
            toolStripSeparator7,
            refreshListOfDevicesToolStripMenuItem,
            goDefaultToolStripMenuItem,
            toolStripSeparator8,
            checkSumCalculatorToolStripMenuItem,
            pullingRangePlotToolStripMenuItem,
            writeToEEPROMToolStripMenuItem,
            wizardToolStripMenuItem,
            toolStripSeparator9,
            programmingEVMToolStripMenuItem});
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            toolsToolStripMenuItem.Text = "&Tools";
            // 
            // bitViewerToolStripMenuItem
            // 
            bitViewerToolStripMenuItem.Name = "bitViewerToolStripMenuItem";
            bitViewerToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            bitViewerToolStripMenuItem.Text = "Bit Viewer";
            bitViewerToolStripMenuItem.Click += new System.EventHandler(bitViewerToolStripMenuItem_Click);
            // 
            // directRegisterToolStripMenuItem
            // 
            directRegisterToolStripMenuItem.Name = "directRegisterToolStripMenuItem";
            directRegisterToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            directRegisterToolStripMenuItem.Text = "Direct Register View";
            directRegisterToolStripMenuItem.Click += new System.EventHandler(directRegisterToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(188, 6);
            // 
            // refreshListOfDevicesToolStripMenuItem
            // 
            refreshListOfDevicesToolStripMenuItem.Name = "refreshListOfDevicesToolStripMenuItem";
            refreshListOfDevicesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            refreshListOfDevicesToolStripMenuItem.Text = "Refresh List of Devices";
            refreshListOfDevicesToolStripMenuItem.Click += new System.EventHandler(refreshButton_Click);
            // 
            // goDefaultToolStripMenuItem
            // 
            goDefaultToolStripMenuItem.Name = "goDefaultToolStripMenuItem";
            goDefaultToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            goDefaultToolStripMenuItem.Text = "Go Default";
            goDefaultToolStripMenuItem.Click += new System.EventHandler(goDefaultToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(188, 6);
            // 
            // checkSumCalculatorToolStripMenuItem
            // 
            checkSumCalculatorToolStripMenuItem.Name = "checkSumCalculatorToolStripMenuItem";
            checkSumCalculatorToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            checkSumCalculatorToolStripMenuItem.Text = "Check Sum Calculator";
            checkSumCalculatorToolStripMenuItem.Click += new System.EventHandler(checkSumCalculatorToolStripMenuItem_Click);
            // 
            // pullingRangePlotToolStripMenuItem
            // 
            pullingRangePlotToolStripMenuItem.Name = "pullingRangePlotToolStripMenuItem";
            pullingRangePlotToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            pullingRangePlotToolStripMenuItem.Text = "Pulling Range Plot";
            pullingRangePlotToolStripMenuItem.Click += new System.EventHandler(pullingRangePlotToolStripMenuItem_Click);
            // 
            // writeToEEPROMToolStripMenuItem
            // 
            writeToEEPROMToolStripMenuItem.Name = "writeToEEPROMToolStripMenuItem";
            writeToEEPROMToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            writeToEEPROMToolStripMenuItem.Text = "Write to EEPROM";
            writeToEEPROMToolStripMenuItem.Click += new System.EventHandler(eEPROmWriteButton_Click);
            // 
            // wizardToolStripMenuItem
            // 
            wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
            wizardToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            wizardToolStripMenuItem.Text = "Wizard";
            wizardToolStripMenuItem.Click += new System.EventHandler(wizardToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(188, 6);
            // 
            // programmingEVMToolStripMenuItem
            // 
            programmingEVMToolStripMenuItem.Name = "programmingEVMToolStripMenuItem";
            programmingEVMToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            programmingEVMToolStripMenuItem.Text = "Programming EVM";
            programmingEVMToolStripMenuItem.Click += new System.EventHandler(programmingEVMToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            aboutToolStripMenuItem,
            toolStripSeparator5,
            documentationToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            aboutToolStripMenuItem.Text = "&About...";
            aboutToolStripMenuItem.Click += new System.EventHandler(aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
            // 
            // documentationToolStripMenuItem
            // 
            documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            documentationToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            documentationToolStripMenuItem.Text = "Documentation...";
            documentationToolStripMenuItem.Click += new System.EventHandler(documentationToolStripMenuItem_Click);
            // 
            // FinLabel
            // 
            FinLabel.AutoSize = true;
            FinLabel.Location = new System.Drawing.Point(6, 18);
            FinLabel.Name = "FinLabel";
            FinLabel.Size = new System.Drawing.Size(49, 13);
            FinLabel.TabIndex = 4;
            FinLabel.Text = "fin [MHz]";
            // 
            // FinTextBox
            // 
            FinTextBox.Location = new System.Drawing.Point(9, 35);
            FinTextBox.MaxLength = 6;
            FinTextBox.Name = "FinTextBox";
            FinTextBox.Size = new System.Drawing.Size(61, 20);
            FinTextBox.TabIndex = 5;
            FinTextBox.Text = "27.0";
            FinTextBox.TextChanged += new System.EventHandler(FinTextBox_TextChanged);
            // 
            // ControlLinesLabel
            // 
            ControlLinesLabel.AutoSize = true;
            ControlLinesLabel.Location = new System.Drawing.Point(101, 422);
            ControlLinesLabel.Name = "ControlLinesLabel";
            ControlLinesLabel.Size = new System.Drawing.Size(113, 13);
            ControlLinesLabel.TabIndex = 7;
            ControlLinesLabel.Text = "Control Line Selection:";
            // 
            // InputPllGroupBox
            // 
            InputPllGroupBox.Controls.Add(signalSourceLabel);
            InputPllGroupBox.Controls.Add(SignalSourceComboBox);
            InputPllGroupBox.Controls.Add(FinLabel);
            InputPllGroupBox.Controls.Add(FinTextBox);
            InputPllGroupBox.Controls.Add(CrystalLoadLabel);
            InputPllGroupBox.Controls.Add(crystalLoadComboBox);
            InputPllGroupBox.Location = new System.Drawing.Point(101, 126);
            InputPllGroupBox.Name = "InputPllGroupBox";
            InputPllGroupBox.Size = new System.Drawing.Size(164, 112);
            InputPllGroupBox.TabIndex = 8;
            InputPllGroupBox.TabStop = false;
            InputPllGroupBox.Text = "Input";
            // 
            // signalSourceLabel
            // 
            signalSourceLabel.AutoSize = true;
            signalSourceLabel.Location = new System.Drawing.Point(6, 58);
            signalSourceLabel.Name = "signalSourceLabel";
            signalSourceLabel.Size = new System.Drawing.Size(76, 13);
            signalSourceLabel.TabIndex = 1;
            signalSourceLabel.Text = "Signal Source:";
            // 
            // crystalLoadComboBox
            // 
            crystalLoadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            crystalLoadComboBox.Items.AddRange(new object[] {
            "0 pF",
            "1 pF",
            "2 pF",
            "3 pF",
            "4 pF",
            "5 pF",
            "6 pF",
            "7 pF",
            "8 pF",
            "9 pF",
            "10 pF",
            "11 pF",
            "12 pF",
            "13 pF",
            "14 pF",
            "15 pF",
            "16 pF",
            "17 pF",
            "18 pF",
            "19 pF",
            "20 pF"});
            crystalLoadComboBox.Location = new System.Drawing.Point(87, 35);
            crystalLoadComboBox.Name = "crystalLoadComboBox";
            crystalLoadComboBox.Size = new System.Drawing.Size(62, 21);
            crystalLoadComboBox.TabIndex = 9;
            crystalLoadComboBox.SelectedIndexChanged += new System.EventHandler(crystalLoadComboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(694, 69);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(39, 13);
            label9.TabIndex = 7;
            label9.Text = "PDiv1:";
            // 
            // ControlComboBox
            // 
            ControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ControlComboBox.FormattingEnabled = true;
            ControlComboBox.Items.AddRange(new object[] {
            "S2 = 0, S1 = 0, S0 = 0",
            "S2 = 0, S1 = 0, S0 = 1",
            "S2 = 0, S1 = 1, S0 = 0 ",
            "S2 = 0, S1 = 1, S0 = 1 ",
            "S2 = 1, S1 = 0, S0 = 0 ",
            "S2 = 1, S1 = 0, S0 = 1 ",
            "S2 = 1, S1 = 1, S0 = 0 ",
            "S2 = 1, S1 = 1, S0 = 1 "});
            ControlComboBox.Location = new System.Drawing.Point(101, 437);
            ControlComboBox.Name = "ControlComboBox";
            ControlComboBox.Size = new System.Drawing.Size(138, 21);
            ControlComboBox.TabIndex = 11;
            ControlComboBox.SelectedIndexChanged += new System.EventHandler(ControlComboBox_SelectedIndexChanged);
            ControlComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ControlComboBox_KeyPress);
            ControlComboBox.MouseClick += new System.Windows.Forms.MouseEventHandler(ControlComboBox_MouseClick);
            // 
            // conexionLabel
            // 
            conexionLabel.AutoSize = true;
            conexionLabel.Location = new System.Drawing.Point(20, 31);
            conexionLabel.Name = "conexionLabel";
            conexionLabel.Size = new System.Drawing.Size(61, 13);
            conexionLabel.TabIndex = 24;
            conexionLabel.Text = "Connection";
            // 
            // writeButton
            // 
            writeButton.Location = new System.Drawing.Point(121, 34);
            writeButton.Name = "writeButton";
            writeButton.Size = new System.Drawing.Size(106, 23);
            writeButton.TabIndex = 23;
            writeButton.Text = "Write to Device";
            writeButton.UseVisualStyleBackColor = true;
            writeButton.Click += new System.EventHandler(writeButton_Click);
            // 
            // eEPROmWriteButton
            // 
            eEPROmWriteButton.Location = new System.Drawing.Point(121, 92);
            eEPROmWriteButton.Name = "eEPROmWriteButton";
            eEPROmWriteButton.Size = new System.Drawing.Size(106, 23);
            eEPROmWriteButton.TabIndex = 22;
            eEPROmWriteButton.Text = "Write to EEPROM";
            eEPROmWriteButton.UseVisualStyleBackColor = true;
            eEPROmWriteButton.Click += new System.EventHandler(eEPROmWriteButton_Click);
            // 
            // readButton
            // 
            readButton.Location = new System.Drawing.Point(121, 63);
            readButton.Name = "readButton";
            readButton.Size = new System.Drawing.Size(106, 23);
            readButton.TabIndex = 21;
            readButton.Text = "Read from Device";
            readButton.UseVisualStyleBackColor = true;
            readButton.Click += new System.EventHandler(readButton_Click);
            // 
            // pDiv1TextBox
            // 
            pDiv1TextBox.Location = new System.Drawing.Point(733, 66);
            pDiv1TextBox.MaxLength = 4;
            pDiv1TextBox.Name = "pDiv1TextBox";
            pDiv1TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv1TextBox.TabIndex = 5;
            pDiv1TextBox.Text = "0";
            pDiv1TextBox.TextChanged += new System.EventHandler(pDiv1TextBox_TextChanged);
            pDiv1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv1TextBox_KeyPress);
            pDiv1TextBox.Leave += new System.EventHandler(pDiv1TextBox_Leave);
            // 
            // selectDeviceLabel
            // 
            selectDeviceLabel.AutoSize = true;
            selectDeviceLabel.Location = new System.Drawing.Point(101, 469);
            selectDeviceLabel.Name = "selectDeviceLabel";
            selectDeviceLabel.Size = new System.Drawing.Size(77, 13);
            selectDeviceLabel.TabIndex = 7;
            selectDeviceLabel.Text = "Select Device:";
            // 
            // selectDeviceComboBox
            // 
            selectDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            selectDeviceComboBox.FormattingEnabled = true;
            selectDeviceComboBox.Location = new System.Drawing.Point(101, 484);
            selectDeviceComboBox.Name = "selectDeviceComboBox";
            selectDeviceComboBox.Size = new System.Drawing.Size(138, 21);
            selectDeviceComboBox.TabIndex = 11;
            selectDeviceComboBox.SelectedIndexChanged += new System.EventHandler(selectDeviceComboBox_SelectedIndexChanged);
            selectDeviceComboBox.Click += new System.EventHandler(selectDeviceComboBox_Click);
            // 
            // sTxComboBox
            // 
            sTxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sTxComboBox.FormattingEnabled = true;
            sTxComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            sTxComboBox.Location = new System.Drawing.Point(813, 103);
            sTxComboBox.Name = "sTxComboBox";
            sTxComboBox.Size = new System.Drawing.Size(78, 21);
            sTxComboBox.TabIndex = 0;
            sTxComboBox.SelectedIndexChanged += new System.EventHandler(sTxComboBox_SelectedIndexChanged);
            // 
            // lifeUpdateCheckBox
            // 
            lifeUpdateCheckBox.AutoSize = true;
            lifeUpdateCheckBox.Location = new System.Drawing.Point(274, 34);
            lifeUpdateCheckBox.Name = "lifeUpdateCheckBox";
            lifeUpdateCheckBox.Size = new System.Drawing.Size(84, 17);
            lifeUpdateCheckBox.TabIndex = 30;
            lifeUpdateCheckBox.Text = "Live Update";
            lifeUpdateCheckBox.UseVisualStyleBackColor = true;
            lifeUpdateCheckBox.CheckedChanged += new System.EventHandler(lifeUpdateCheckBox_CheckedChanged);
            // 
            // y1TextBox
            // 
            y1TextBox.Location = new System.Drawing.Point(899, 65);
            y1TextBox.Name = "y1TextBox";
            y1TextBox.ReadOnly = true;
            y1TextBox.Size = new System.Drawing.Size(97, 20);
            y1TextBox.TabIndex = 11;
            y1TextBox.Tag = "";
            toolTip.SetToolTip(y1TextBox, "Generated Frequency 1");
            // 
            // y1Label
            // 
            y1Label.AutoSize = true;
            y1Label.Location = new System.Drawing.Point(876, 69);
            y1Label.Name = "y1Label";
            y1Label.Size = new System.Drawing.Size(23, 13);
            y1Label.TabIndex = 11;
            y1Label.Text = "Y1:";
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(981, 0);
            progressBar1.Maximum = 80;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(128, 23);
            progressBar1.TabIndex = 31;
            // 
            // refreshButton
            // 
            refreshButton.Location = new System.Drawing.Point(101, 511);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new System.Drawing.Size(138, 26);
            refreshButton.TabIndex = 32;
            refreshButton.Text = "Refresh Devices";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += new System.EventHandler(refreshButton_Click);
            // 
            // selectSetupDevComboBox
            // 
            selectSetupDevComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            selectSetupDevComboBox.FormattingEnabled = true;
            selectSetupDevComboBox.Location = new System.Drawing.Point(101, 578);
            selectSetupDevComboBox.Name = "selectSetupDevComboBox";
            selectSetupDevComboBox.Size = new System.Drawing.Size(138, 21);
            selectSetupDevComboBox.TabIndex = 34;
            selectSetupDevComboBox.SelectedIndexChanged += new System.EventHandler(selectSetupDevComboBox_SelectedIndexChanged);
            // 
            // selectSetupDevLabel
            // 
            selectSetupDevLabel.AutoSize = true;
            selectSetupDevLabel.Location = new System.Drawing.Point(101, 563);
            selectSetupDevLabel.Name = "selectSetupDevLabel";
            selectSetupDevLabel.Size = new System.Drawing.Size(95, 13);
            selectSetupDevLabel.TabIndex = 35;
            selectSetupDevLabel.Text = "Solution Selection:";
            // 
            // devicesListBox
            // 
            devicesListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            devicesListBox.FormattingEnabled = true;
            devicesListBox.Location = new System.Drawing.Point(101, 608);
            devicesListBox.Name = "devicesListBox";
            devicesListBox.Size = new System.Drawing.Size(138, 69);
            devicesListBox.TabIndex = 36;
            devicesListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(devicesListBox_DrawItem);
            devicesListBox.MouseLeave += new System.EventHandler(devicesListBox_MouseLeave);
            // 
            // goButton
            // 
            goButton.Location = new System.Drawing.Point(164, 681);
            goButton.Name = "goButton";
            goButton.Size = new System.Drawing.Size(75, 23);
            goButton.TabIndex = 37;
            goButton.Text = "Select";
            goButton.UseVisualStyleBackColor = true;
            goButton.Click += new System.EventHandler(goButton_Click);
            // 
            // bitViewerButton
            // 
            bitViewerButton.Location = new System.Drawing.Point(9, 141);
            bitViewerButton.Name = "bitViewerButton";
            bitViewerButton.Size = new System.Drawing.Size(84, 22);
            bitViewerButton.TabIndex = 40;
            bitViewerButton.Tag = "";
            bitViewerButton.Text = "Bit Viewer";
            toolTip.SetToolTip(bitViewerButton, "Bit Viewer Window");
            bitViewerButton.UseVisualStyleBackColor = true;
            bitViewerButton.Click += new System.EventHandler(bitViewerButton_Click);
            // 
            // DirectButton
            // 
            DirectButton.Location = new System.Drawing.Point(9, 166);
            DirectButton.Name = "DirectButton";
            DirectButton.Size = new System.Drawing.Size(84, 23);
            DirectButton.TabIndex = 41;
            DirectButton.Tag = "";
            DirectButton.Text = "Direct Reg.";
            toolTip.SetToolTip(DirectButton, "Direct Register Window");
            DirectButton.UseVisualStyleBackColor = true;
            DirectButton.Click += new System.EventHandler(DirectButton_Click);
            // 
            // wizardButton
            // 
            wizardButton.Location = new System.Drawing.Point(9, 204);
            wizardButton.Name = "wizardButton";
            wizardButton.Size = new System.Drawing.Size(84, 23);
            wizardButton.TabIndex = 42;
            wizardButton.Text = "Wizard";
            toolTip.SetToolTip(wizardButton, "Wizard Window");
            wizardButton.UseVisualStyleBackColor = true;
            wizardButton.Click += new System.EventHandler(wizardButton_Click);
            // 
            // checksumButton
            // 
            checksumButton.Location = new System.Drawing.Point(9, 256);
            checksumButton.Name = "checksumButton";
            checksumButton.Size = new System.Drawing.Size(84, 23);
            checksumButton.TabIndex = 45;
            checksumButton.Text = "Checksum";
            toolTip.SetToolTip(checksumButton, "Checksum Window");
            checksumButton.UseVisualStyleBackColor = true;
            checksumButton.Click += new System.EventHandler(checksumButton_Click);
            // 
            // GoDefaultButton
            // 
            GoDefaultButton.Location = new System.Drawing.Point(9, 230);
            GoDefaultButton.Name = "GoDefaultButton";
            GoDefaultButton.Size = new System.Drawing.Size(84, 23);
            GoDefaultButton.TabIndex = 46;
            GoDefaultButton.Text = "Go  Default";
            toolTip.SetToolTip(GoDefaultButton, "Load the default register values");
            GoDefaultButton.UseVisualStyleBackColor = true;
            GoDefaultButton.Click += new System.EventHandler(GoDefaultButton_Click);
            // 
            // pPM9ValueTextBox
            // 
            pPM9ValueTextBox.Location = new System.Drawing.Point(721, 103);
            pPM9ValueTextBox.Name = "pPM9ValueTextBox";
            pPM9ValueTextBox.ReadOnly = true;
            pPM9ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM9ValueTextBox.TabIndex = 60;
            pPM9ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM9ValueTextBox, "Real Frequency 9");
            // 
            // pPM8ValueTextBox
            // 
            pPM8ValueTextBox.Location = new System.Drawing.Point(721, 44);
            pPM8ValueTextBox.Name = "pPM8ValueTextBox";
            pPM8ValueTextBox.ReadOnly = true;
            pPM8ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM8ValueTextBox.TabIndex = 58;
            pPM8ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM8ValueTextBox, "Real Frequency 8");
            // 
            // pPM9TextBox
            // 
            pPM9TextBox.Location = new System.Drawing.Point(614, 103);
            pPM9TextBox.Name = "pPM9TextBox";
            pPM9TextBox.ReadOnly = true;
            pPM9TextBox.Size = new System.Drawing.Size(97, 20);
            pPM9TextBox.TabIndex = 13;
            pPM9TextBox.Tag = "";
            toolTip.SetToolTip(pPM9TextBox, "PPM Error 9");
            // 
            // pPM8TextBox
            // 
            pPM8TextBox.Location = new System.Drawing.Point(614, 44);
            pPM8TextBox.Name = "pPM8TextBox";
            pPM8TextBox.ReadOnly = true;
            pPM8TextBox.Size = new System.Drawing.Size(97, 20);
            pPM8TextBox.TabIndex = 12;
            pPM8TextBox.Tag = "";
            toolTip.SetToolTip(pPM8TextBox, "PPM Error 8");
            // 
            // y9TextBox
            // 
            y9TextBox.Location = new System.Drawing.Point(614, 80);
            y9TextBox.Name = "y9TextBox";
            y9TextBox.ReadOnly = true;
            y9TextBox.Size = new System.Drawing.Size(97, 20);
            y9TextBox.TabIndex = 11;
            y9TextBox.Tag = "";
            toolTip.SetToolTip(y9TextBox, "Generated Frequency 9");
            // 
            // y8TextBox
            // 
            y8TextBox.Location = new System.Drawing.Point(614, 21);
            y8TextBox.Name = "y8TextBox";
            y8TextBox.ReadOnly = true;
            y8TextBox.Size = new System.Drawing.Size(97, 20);
            y8TextBox.TabIndex = 11;
            y8TextBox.Tag = "";
            toolTip.SetToolTip(y8TextBox, "Generated Frequency 8");
            // 
            // pPM7ValueTextBox
            // 
            pPM7ValueTextBox.Location = new System.Drawing.Point(720, 103);
            pPM7ValueTextBox.Name = "pPM7ValueTextBox";
            pPM7ValueTextBox.ReadOnly = true;
            pPM7ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM7ValueTextBox.TabIndex = 59;
            pPM7ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM7ValueTextBox, "Real Frequency 7");
            // 
            // pPM6ValueTextBox
            // 
            pPM6ValueTextBox.Location = new System.Drawing.Point(720, 44);
            pPM6ValueTextBox.Name = "pPM6ValueTextBox";
            pPM6ValueTextBox.ReadOnly = true;
            pPM6ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM6ValueTextBox.TabIndex = 58;
            pPM6ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM6ValueTextBox, "Real Frequency 6");
            // 
            // pPM7TextBox
            // 
            pPM7TextBox.Location = new System.Drawing.Point(613, 103);
            pPM7TextBox.Name = "pPM7TextBox";
            pPM7TextBox.ReadOnly = true;
            pPM7TextBox.Size = new System.Drawing.Size(97, 20);
            pPM7TextBox.TabIndex = 13;
            pPM7TextBox.Tag = "";
            toolTip.SetToolTip(pPM7TextBox, "PPM Error 7");
            // 
            // pPM6TextBox
            // 
            pPM6TextBox.Location = new System.Drawing.Point(613, 44);
            pPM6TextBox.Name = "pPM6TextBox";
            pPM6TextBox.ReadOnly = true;
            pPM6TextBox.Size = new System.Drawing.Size(97, 20);
            pPM6TextBox.TabIndex = 12;
            pPM6TextBox.Tag = "";
            toolTip.SetToolTip(pPM6TextBox, "PPM Error 6");
            // 
            // y7TextBox
            // 
            y7TextBox.Location = new System.Drawing.Point(613, 80);
            y7TextBox.Name = "y7TextBox";
            y7TextBox.ReadOnly = true;
            y7TextBox.Size = new System.Drawing.Size(97, 20);
            y7TextBox.TabIndex = 11;
            y7TextBox.Tag = "";
            toolTip.SetToolTip(y7TextBox, "Generated Frequency 7");
            // 
            // y6TextBox
            // 
            y6TextBox.Location = new System.Drawing.Point(613, 21);
            y6TextBox.Name = "y6TextBox";
            y6TextBox.ReadOnly = true;
            y6TextBox.Size = new System.Drawing.Size(97, 20);
            y6TextBox.TabIndex = 11;
            y6TextBox.Tag = "";
            toolTip.SetToolTip(y6TextBox, "Generated Frequency 6");
            // 
            // pPM5ValueTextBox
            // 
            pPM5ValueTextBox.Location = new System.Drawing.Point(720, 103);
            pPM5ValueTextBox.Name = "pPM5ValueTextBox";
            pPM5ValueTextBox.ReadOnly = true;
            pPM5ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM5ValueTextBox.TabIndex = 57;
            pPM5ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM5ValueTextBox, "Real Frequency 5");
            // 
            // pPM4ValueTextBox
            // 
            pPM4ValueTextBox.Location = new System.Drawing.Point(720, 44);
            pPM4ValueTextBox.Name = "pPM4ValueTextBox";
            pPM4ValueTextBox.ReadOnly = true;
            pPM4ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM4ValueTextBox.TabIndex = 56;
            pPM4ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM4ValueTextBox, "Real Frequency 4");
            // 
            // pPM5TextBox
            // 
            pPM5TextBox.Location = new System.Drawing.Point(613, 103);
            pPM5TextBox.Name = "pPM5TextBox";
            pPM5TextBox.ReadOnly = true;
            pPM5TextBox.Size = new System.Drawing.Size(97, 20);
            pPM5TextBox.TabIndex = 13;
            pPM5TextBox.Tag = "";
            toolTip.SetToolTip(pPM5TextBox, "PPM Error 5");
            // 
            // pPM4TextBox
            // 
            pPM4TextBox.Location = new System.Drawing.Point(613, 44);
            pPM4TextBox.Name = "pPM4TextBox";
            pPM4TextBox.ReadOnly = true;
            pPM4TextBox.Size = new System.Drawing.Size(97, 20);
            pPM4TextBox.TabIndex = 12;
            pPM4TextBox.Tag = "";
            toolTip.SetToolTip(pPM4TextBox, "PPM Error 4");
            // 
            // y5TextBox
            // 
            y5TextBox.Location = new System.Drawing.Point(613, 80);
            y5TextBox.Name = "y5TextBox";
            y5TextBox.ReadOnly = true;
            y5TextBox.Size = new System.Drawing.Size(97, 20);
            y5TextBox.TabIndex = 11;
            y5TextBox.Tag = "";
            toolTip.SetToolTip(y5TextBox, "Generated Frequency 5");
            // 
            // y4TextBox
            // 
            y4TextBox.Location = new System.Drawing.Point(613, 21);
            y4TextBox.Name = "y4TextBox";
            y4TextBox.ReadOnly = true;
            y4TextBox.Size = new System.Drawing.Size(97, 20);
            y4TextBox.TabIndex = 11;
            y4TextBox.Tag = "";
            toolTip.SetToolTip(y4TextBox, "Generated Frequency 4");
            // 
            // pPM3ValueTextBox
            // 
            pPM3ValueTextBox.Location = new System.Drawing.Point(720, 103);
            pPM3ValueTextBox.Name = "pPM3ValueTextBox";
            pPM3ValueTextBox.ReadOnly = true;
            pPM3ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM3ValueTextBox.TabIndex = 55;
            pPM3ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM3ValueTextBox, "Real Frequency 3");
            // 
            // pPM2ValueTextBox
            // 
            pPM2ValueTextBox.Location = new System.Drawing.Point(720, 45);
            pPM2ValueTextBox.Name = "pPM2ValueTextBox";
            pPM2ValueTextBox.ReadOnly = true;
            pPM2ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM2ValueTextBox.TabIndex = 54;
            pPM2ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM2ValueTextBox, "Real Frequency 2");
            // 
            // pPM3TextBox
            // 
            pPM3TextBox.Location = new System.Drawing.Point(613, 103);
            pPM3TextBox.Name = "pPM3TextBox";
            pPM3TextBox.ReadOnly = true;
            pPM3TextBox.Size = new System.Drawing.Size(97, 20);
            pPM3TextBox.TabIndex = 12;
            pPM3TextBox.Tag = "";
            toolTip.SetToolTip(pPM3TextBox, "PPM Error 3");
            // 
            // pPM2TextBox
            // 
            pPM2TextBox.Location = new System.Drawing.Point(613, 45);
            pPM2TextBox.Name = "pPM2TextBox";
            pPM2TextBox.ReadOnly = true;
            pPM2TextBox.Size = new System.Drawing.Size(97, 20);
            pPM2TextBox.TabIndex = 12;
            pPM2TextBox.Tag = "";
            toolTip.SetToolTip(pPM2TextBox, "PPM Error 2");
            // 
            // y3TextBox
            // 
            y3TextBox.Location = new System.Drawing.Point(613, 80);
            y3TextBox.Name = "y3TextBox";
            y3TextBox.ReadOnly = true;
            y3TextBox.Size = new System.Drawing.Size(97, 20);
            y3TextBox.TabIndex = 11;
            y3TextBox.Tag = "";
            toolTip.SetToolTip(y3TextBox, "Generated Frequency 3");
            // 
            // y2TextBox
            // 
            y2TextBox.Location = new System.Drawing.Point(613, 22);
            y2TextBox.Name = "y2TextBox";
            y2TextBox.ReadOnly = true;
            y2TextBox.Size = new System.Drawing.Size(97, 20);
            y2TextBox.TabIndex = 11;
            y2TextBox.Tag = "";
            toolTip.SetToolTip(y2TextBox, "Generated Frequency 2");
            // 
            // resetPPMButton
            // 
            resetPPMButton.Location = new System.Drawing.Point(899, 34);
            resetPPMButton.Name = "resetPPMButton";
            resetPPMButton.Size = new System.Drawing.Size(210, 23);
            resetPPMButton.TabIndex = 38;
            resetPPMButton.Tag = "";
            resetPPMButton.Text = "Reset PPM Reference";
            toolTip.SetToolTip(resetPPMButton, "Set the actual generated frequency values as the \nreal frequency values to generate the PPM error.");
            resetPPMButton.UseVisualStyleBackColor = true;
            resetPPMButton.Click += new System.EventHandler(resetPPMButton_Click);
            // 
            // pPM1TextBox
            // 
            pPM1TextBox.Location = new System.Drawing.Point(899, 88);
            pPM1TextBox.Name = "pPM1TextBox";
            pPM1TextBox.ReadOnly = true;
            pPM1TextBox.Size = new System.Drawing.Size(97, 20);
            pPM1TextBox.TabIndex = 39;
            pPM1TextBox.Tag = "";
            toolTip.SetToolTip(pPM1TextBox, "PPM Error 1");
            // 
            // pPM1ValueTextBox
            // 
            pPM1ValueTextBox.Location = new System.Drawing.Point(1006, 88);
            pPM1ValueTextBox.Name = "pPM1ValueTextBox";
            pPM1ValueTextBox.ReadOnly = true;
            pPM1ValueTextBox.Size = new System.Drawing.Size(105, 20);
            pPM1ValueTextBox.TabIndex = 53;
            pPM1ValueTextBox.Tag = "";
            toolTip.SetToolTip(pPM1ValueTextBox, "Real Frequency 1");
            // 
            // backGroundPictureBox
            // 
            backGroundPictureBox.BackColor = System.Drawing.Color.Transparent;
            backGroundPictureBox.Controls.Add(pLL4Panel);
            backGroundPictureBox.Controls.Add(pLL3Panel);
            backGroundPictureBox.Controls.Add(pLL2Panel);
            backGroundPictureBox.Controls.Add(pLL1Panel);
            backGroundPictureBox.Image = global::CDCE949Project.Properties.Resources.Background1;
            backGroundPictureBox.Location = new System.Drawing.Point(0, 23);
            backGroundPictureBox.Name = "backGroundPictureBox";
            backGroundPictureBox.Size = new System.Drawing.Size(1121, 696);
            backGroundPictureBox.TabIndex = 29;
            backGroundPictureBox.TabStop = false;
            // 
            // pLL4Panel
            // 
            pLL4Panel.Controls.Add(label38);
            pLL4Panel.Controls.Add(label37);
            pLL4Panel.Controls.Add(label27);
            pLL4Panel.Controls.Add(label26);
            pLL4Panel.Controls.Add(pPM9ValueTextBox);
            pLL4Panel.Controls.Add(pPM8ValueTextBox);
            pLL4Panel.Controls.Add(y9ResultLabel);
            pLL4Panel.Controls.Add(y8ResultLabel);
            pLL4Panel.Controls.Add(pPM9TextBox);
            pLL4Panel.Controls.Add(pPM8TextBox);
            pLL4Panel.Controls.Add(label20);
            pLL4Panel.Controls.Add(y9Label);
            pLL4Panel.Controls.Add(label21);
            pLL4Panel.Controls.Add(label8);
            pLL4Panel.Controls.Add(label6);
            pLL4Panel.Controls.Add(pLL4GroupBox);
            pLL4Panel.Controls.Add(pDiv9TextBox);
            pLL4Panel.Controls.Add(pDiv8TextBox);
            pLL4Panel.Controls.Add(y9TextBox);
            pLL4Panel.Controls.Add(y8TextBox);
            pLL4Panel.Controls.Add(sTx4ComboBox);
            pLL4Panel.Location = new System.Drawing.Point(285, 553);
            pLL4Panel.Name = "pLL4Panel";
            pLL4Panel.Size = new System.Drawing.Size(836, 146);
            pLL4Panel.TabIndex = 28;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(827, 106);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(10, 13);
            label38.TabIndex = 72;
            label38.Text = "]";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(827, 47);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(10, 13);
            label37.TabIndex = 71;
            label37.Text = "]";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(711, 106);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(10, 13);
            label27.TabIndex = 62;
            label27.Text = "[";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(711, 47);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(10, 13);
            label26.TabIndex = 61;
            label26.Text = "[";
            // 
            // y9ResultLabel
            // 
            y9ResultLabel.AutoSize = true;
            y9ResultLabel.Location = new System.Drawing.Point(711, 83);
            y9ResultLabel.Name = "y9ResultLabel";
            y9ResultLabel.Size = new System.Drawing.Size(53, 13);
            y9ResultLabel.TabIndex = 59;
            y9ResultLabel.Text = "Y9 Result";
            // 
            // y8ResultLabel
            // 
            y8ResultLabel.AutoSize = true;
            y8ResultLabel.Location = new System.Drawing.Point(711, 24);
            y8ResultLabel.Name = "y8ResultLabel";
            y8ResultLabel.Size = new System.Drawing.Size(53, 13);
            y8ResultLabel.TabIndex = 58;
            y8ResultLabel.Text = "Y8 Result";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(590, -69);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(23, 13);
            label20.TabIndex = 11;
            label20.Text = "Y7:";
            // 
            // y9Label
            // 
            y9Label.AutoSize = true;
            y9Label.Location = new System.Drawing.Point(591, 84);
            y9Label.Name = "y9Label";
            y9Label.Size = new System.Drawing.Size(23, 13);
            y9Label.TabIndex = 11;
            y9Label.Text = "Y9:";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(591, 24);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(23, 13);
            label21.TabIndex = 11;
            label21.Text = "Y8:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(328, 78);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(39, 13);
            label8.TabIndex = 7;
            label8.Text = "PDiv9:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(328, 26);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(39, 13);
            label6.TabIndex = 7;
            label6.Text = "PDiv8:";
            // 
            // pLL4GroupBox
            // 
            pLL4GroupBox.BackColor = System.Drawing.SystemColors.Control;
            pLL4GroupBox.Controls.Add(fVCO4TextBox);
            pLL4GroupBox.Controls.Add(n4Label);
            pLL4GroupBox.Controls.Add(label13);
            pLL4GroupBox.Controls.Add(m4Label);
            pLL4GroupBox.Controls.Add(n4TextBox);
            pLL4GroupBox.Controls.Add(m4TextBox);
            pLL4GroupBox.Controls.Add(fvco14ComboBox);
            pLL4GroupBox.Controls.Add(sSC4ComboBox);
            pLL4GroupBox.Controls.Add(sSC4_1DCComboBox);
            pLL4GroupBox.Controls.Add(pLL4ComboBox);
            pLL4GroupBox.Location = new System.Drawing.Point(7, 3);
            pLL4GroupBox.Name = "pLL4GroupBox";
            pLL4GroupBox.Size = new System.Drawing.Size(229, 106);
            pLL4GroupBox.TabIndex = 10;
            pLL4GroupBox.TabStop = false;
            pLL4GroupBox.Text = "PLL 4";
            pLL4GroupBox.EnabledChanged += new System.EventHandler(pLL4GroupBox_EnabledChanged);
            pLL4GroupBox.VisibleChanged += new System.EventHandler(pLL4GroupBox_VisibleChanged);
            // 
            // fVCO4TextBox
            // 
            fVCO4TextBox.Location = new System.Drawing.Point(66, 16);
            fVCO4TextBox.MaxLength = 11;
            fVCO4TextBox.Name = "fVCO4TextBox";
            fVCO4TextBox.Size = new System.Drawing.Size(77, 20);
            fVCO4TextBox.TabIndex = 8;
            fVCO4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            fVCO4TextBox.TextChanged += new System.EventHandler(fVCO4TextBox_TextChanged);
            // 
            // n4Label
            // 
            n4Label.AutoSize = true;
            n4Label.Location = new System.Drawing.Point(172, 46);
            n4Label.Name = "n4Label";
            n4Label.Size = new System.Drawing.Size(18, 13);
            n4Label.TabIndex = 7;
            n4Label.Text = "N:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(142, 19);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(29, 13);
            label13.TabIndex = 4;
            label13.Text = "MHz";
            // 
            // m4Label
            // 
            m4Label.AutoSize = true;
            m4Label.Location = new System.Drawing.Point(171, 19);
            m4Label.Name = "m4Label";
            m4Label.Size = new System.Drawing.Size(19, 13);
            m4Label.TabIndex = 7;
            m4Label.Text = "M:";
            // 
            // n4TextBox
            // 
            n4TextBox.Location = new System.Drawing.Point(190, 43);
            n4TextBox.MaxLength = 4;
            n4TextBox.Name = "n4TextBox";
            n4TextBox.Size = new System.Drawing.Size(37, 20);
            n4TextBox.TabIndex = 5;
            n4TextBox.Text = "0";
            n4TextBox.TextChanged += new System.EventHandler(n4TextBox_TextChanged);
            // 
            // m4TextBox
            // 
            m4TextBox.Location = new System.Drawing.Point(190, 16);
            m4TextBox.MaxLength = 6;
            m4TextBox.Name = "m4TextBox";
            m4TextBox.Size = new System.Drawing.Size(37, 20);
            m4TextBox.TabIndex = 5;
            m4TextBox.Text = "0";
            m4TextBox.TextChanged += new System.EventHandler(m4TextBox_TextChanged);
            // 
            // fvco14ComboBox
            // 
            fvco14ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            fvco14ComboBox.FormattingEnabled = true;
            fvco14ComboBox.Items.AddRange(new object[] {
            "fvco1 < 125MHz",
            "125MHz <= fvco1 < 150MHz",
            "150MHz <= fvco1 < 175MHz",
            "175MHz <= fvco1"});
            fvco14ComboBox.Location = new System.Drawing.Point(2, 70);
            fvco14ComboBox.Name = "fvco14ComboBox";
            fvco14ComboBox.Size = new System.Drawing.Size(225, 21);
            fvco14ComboBox.TabIndex = 3;
            fvco14ComboBox.SelectedIndexChanged += new System.EventHandler(fvco14ComboBox_SelectedIndexChanged);
            // 
            // sSC4ComboBox
            // 
            sSC4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC4ComboBox.FormattingEnabled = true;
            sSC4ComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            sSC4ComboBox.Location = new System.Drawing.Point(2, 43);
            sSC4ComboBox.Name = "sSC4ComboBox";
            sSC4ComboBox.Size = new System.Drawing.Size(61, 21);
            sSC4ComboBox.TabIndex = 2;
            sSC4ComboBox.SelectedIndexChanged += new System.EventHandler(sSC4ComboBox_SelectedIndexChanged);
            // 
            // sSC4_1DCComboBox
            // 
            sSC4_1DCComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC4_1DCComboBox.FormattingEnabled = true;
            sSC4_1DCComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            sSC4_1DCComboBox.Location = new System.Drawing.Point(67, 43);
            sSC4_1DCComboBox.Name = "sSC4_1DCComboBox";
            sSC4_1DCComboBox.Size = new System.Drawing.Size(99, 21);
            sSC4_1DCComboBox.TabIndex = 1;
            sSC4_1DCComboBox.SelectedIndexChanged += new System.EventHandler(sSC4_1DCComboBox_SelectedIndexChanged);
            // 
            // pLL4ComboBox
            // 
            pLL4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            pLL4ComboBox.FormattingEnabled = true;
            pLL4ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            pLL4ComboBox.Location = new System.Drawing.Point(2, 16);
            pLL4ComboBox.Name = "pLL4ComboBox";
            pLL4ComboBox.Size = new System.Drawing.Size(61, 21);
            pLL4ComboBox.TabIndex = 0;
            pLL4ComboBox.SelectedIndexChanged += new System.EventHandler(pLL4ComboBox_SelectedIndexChanged);
            // 
            // pDiv9TextBox
            // 
            pDiv9TextBox.Location = new System.Drawing.Point(367, 75);
            pDiv9TextBox.MaxLength = 3;
            pDiv9TextBox.Name = "pDiv9TextBox";
            pDiv9TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv9TextBox.TabIndex = 5;
            pDiv9TextBox.Text = "0";
            pDiv9TextBox.TextChanged += new System.EventHandler(pDiv9TextBox_TextChanged);
            pDiv9TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv9TextBox_KeyPress);
            pDiv9TextBox.Leave += new System.EventHandler(pDiv9TextBox_Leave);
            // 
            // pDiv8TextBox
            // 
            pDiv8TextBox.Location = new System.Drawing.Point(367, 23);
            pDiv8TextBox.MaxLength = 3;
            pDiv8TextBox.Name = "pDiv8TextBox";
            pDiv8TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv8TextBox.TabIndex = 5;
            pDiv8TextBox.Text = "0";
            pDiv8TextBox.TextChanged += new System.EventHandler(pDiv8TextBox_TextChanged);
            pDiv8TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv8TextBox_KeyPress);
            pDiv8TextBox.Leave += new System.EventHandler(pDiv8TextBox_Leave);
            // 
            // sTx4ComboBox
            // 
            sTx4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sTx4ComboBox.FormattingEnabled = true;
            sTx4ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            sTx4ComboBox.Location = new System.Drawing.Point(472, 122);
            sTx4ComboBox.Name = "sTx4ComboBox";
            sTx4ComboBox.Size = new System.Drawing.Size(78, 21);
            sTx4ComboBox.TabIndex = 0;
            sTx4ComboBox.SelectedIndexChanged += new System.EventHandler(sTx4ComboBox_SelectedIndexChanged);
            // 
            // pLL3Panel
            // 
            pLL3Panel.Controls.Add(label35);
            pLL3Panel.Controls.Add(label36);
            pLL3Panel.Controls.Add(label25);
            pLL3Panel.Controls.Add(label24);
            pLL3Panel.Controls.Add(pPM7ValueTextBox);
            pLL3Panel.Controls.Add(pPM6ValueTextBox);
            pLL3Panel.Controls.Add(y6ResultLabel);
            pLL3Panel.Controls.Add(y7ResultLabel);
            pLL3Panel.Controls.Add(pPM7TextBox);
            pLL3Panel.Controls.Add(pPM6TextBox);
            pLL3Panel.Controls.Add(label19);
            pLL3Panel.Controls.Add(label18);
            pLL3Panel.Controls.Add(label7);
            pLL3Panel.Controls.Add(label5);
            pLL3Panel.Controls.Add(pLL3GroupBox);
            pLL3Panel.Controls.Add(pDiv7TextBox);
            pLL3Panel.Controls.Add(pDiv6TextBox);
            pLL3Panel.Controls.Add(y7TextBox);
            pLL3Panel.Controls.Add(y6TextBox);
            pLL3Panel.Controls.Add(sTx3ComboBox);
            pLL3Panel.Location = new System.Drawing.Point(286, 401);
            pLL3Panel.Name = "pLL3Panel";
            pLL3Panel.Size = new System.Drawing.Size(835, 146);
            pLL3Panel.TabIndex = 27;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(826, 45);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(10, 13);
            label35.TabIndex = 71;
            label35.Text = "]";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(826, 106);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(10, 13);
            label36.TabIndex = 70;
            label36.Text = "]";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(710, 106);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(10, 13);
            label25.TabIndex = 60;
            label25.Text = "[";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(710, 47);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(10, 13);
            label24.TabIndex = 58;
            label24.Text = "[";
            // 
            // y6ResultLabel
            // 
            y6ResultLabel.AutoSize = true;
            y6ResultLabel.Location = new System.Drawing.Point(710, 26);
            y6ResultLabel.Name = "y6ResultLabel";
            y6ResultLabel.Size = new System.Drawing.Size(53, 13);
            y6ResultLabel.TabIndex = 56;
            y6ResultLabel.Text = "Y6 Result";
            // 
            // y7ResultLabel
            // 
            y7ResultLabel.AutoSize = true;
            y7ResultLabel.Location = new System.Drawing.Point(710, 83);
            y7ResultLabel.Name = "y7ResultLabel";
            y7ResultLabel.Size = new System.Drawing.Size(53, 13);
            y7ResultLabel.TabIndex = 57;
            y7ResultLabel.Text = "Y7 Result";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(590, 83);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(23, 13);
            label19.TabIndex = 11;
            label19.Text = "Y7:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(590, 26);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(23, 13);
            label18.TabIndex = 11;
            label18.Text = "Y6:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(328, 78);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(39, 13);
            label7.TabIndex = 7;
            label7.Text = "PDiv7:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(328, 26);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(39, 13);
            label5.TabIndex = 7;
            label5.Text = "PDiv6:";
            // 
            // pLL3GroupBox
            // 
            pLL3GroupBox.BackColor = System.Drawing.SystemColors.Control;
            pLL3GroupBox.Controls.Add(fVCO3TextBox);
            pLL3GroupBox.Controls.Add(n3Label);
            pLL3GroupBox.Controls.Add(label12);
            pLL3GroupBox.Controls.Add(m3Label);
            pLL3GroupBox.Controls.Add(n3TextBox);
            pLL3GroupBox.Controls.Add(m3TextBox);
            pLL3GroupBox.Controls.Add(fvco13ComboBox);
            pLL3GroupBox.Controls.Add(sSC3ComboBox);
            pLL3GroupBox.Controls.Add(sSC3_1DCComboBox);
            pLL3GroupBox.Controls.Add(pLL3ComboBox);
            pLL3GroupBox.Location = new System.Drawing.Point(6, 8);
            pLL3GroupBox.Name = "pLL3GroupBox";
            pLL3GroupBox.Size = new System.Drawing.Size(229, 106);
            pLL3GroupBox.TabIndex = 10;
            pLL3GroupBox.TabStop = false;
            pLL3GroupBox.Text = "PLL 3";
            pLL3GroupBox.EnabledChanged += new System.EventHandler(pLL3GroupBox_EnabledChanged);
            pLL3GroupBox.VisibleChanged += new System.EventHandler(pLL3GroupBox_VisibleChanged);
            // 
            // fVCO3TextBox
            // 
            fVCO3TextBox.Location = new System.Drawing.Point(67, 16);
            fVCO3TextBox.MaxLength = 11;
            fVCO3TextBox.Name = "fVCO3TextBox";
            fVCO3TextBox.Size = new System.Drawing.Size(76, 20);
            fVCO3TextBox.TabIndex = 8;
            fVCO3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            fVCO3TextBox.TextChanged += new System.EventHandler(fVCO3TextBox_TextChanged);
            // 
            // n3Label
            // 
            n3Label.AutoSize = true;
            n3Label.Location = new System.Drawing.Point(172, 45);
            n3Label.Name = "n3Label";
            n3Label.Size = new System.Drawing.Size(18, 13);
            n3Label.TabIndex = 7;
            n3Label.Text = "N:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(142, 19);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(29, 13);
            label12.TabIndex = 4;
            label12.Text = "MHz";
            // 
            // m3Label
            // 
            m3Label.AutoSize = true;
            m3Label.Location = new System.Drawing.Point(171, 19);
            m3Label.Name = "m3Label";
            m3Label.Size = new System.Drawing.Size(19, 13);
            m3Label.TabIndex = 7;
            m3Label.Text = "M:";
            // 
            // n3TextBox
            // 
            n3TextBox.Location = new System.Drawing.Point(190, 42);
            n3TextBox.MaxLength = 4;
            n3TextBox.Name = "n3TextBox";
            n3TextBox.Size = new System.Drawing.Size(37, 20);
            n3TextBox.TabIndex = 5;
            n3TextBox.Text = "0";
            n3TextBox.TextChanged += new System.EventHandler(n3TextBox_TextChanged);
            // 
            // m3TextBox
            // 
            m3TextBox.Location = new System.Drawing.Point(190, 16);
            m3TextBox.MaxLength = 6;
            m3TextBox.Name = "m3TextBox";
            m3TextBox.Size = new System.Drawing.Size(37, 20);
            m3TextBox.TabIndex = 5;
            m3TextBox.Text = "0";
            m3TextBox.TextChanged += new System.EventHandler(m3TextBox_TextChanged);
            // 
            // fvco13ComboBox
            // 
            fvco13ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            fvco13ComboBox.FormattingEnabled = true;
            fvco13ComboBox.Items.AddRange(new object[] {
            "fvco1 < 125MHz",
            "125MHz <= fvco1 < 150MHz",
            "150MHz <= fvco1 < 175MHz",
            "175MHz <= fvco1"});
            fvco13ComboBox.Location = new System.Drawing.Point(2, 69);
            fvco13ComboBox.Name = "fvco13ComboBox";
            fvco13ComboBox.Size = new System.Drawing.Size(225, 21);
            fvco13ComboBox.TabIndex = 3;
            fvco13ComboBox.SelectedIndexChanged += new System.EventHandler(fvco13ComboBox_SelectedIndexChanged);
            // 
            // sSC3ComboBox
            // 
            sSC3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC3ComboBox.FormattingEnabled = true;
            sSC3ComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            sSC3ComboBox.Location = new System.Drawing.Point(2, 42);
            sSC3ComboBox.Name = "sSC3ComboBox";
            sSC3ComboBox.Size = new System.Drawing.Size(61, 21);
            sSC3ComboBox.TabIndex = 2;
            sSC3ComboBox.SelectedIndexChanged += new System.EventHandler(sSC3ComboBox_SelectedIndexChanged);
            // 
            // sSC3_1DCComboBox
            // 
            sSC3_1DCComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC3_1DCComboBox.FormattingEnabled = true;
            sSC3_1DCComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            sSC3_1DCComboBox.Location = new System.Drawing.Point(67, 42);
            sSC3_1DCComboBox.Name = "sSC3_1DCComboBox";
            sSC3_1DCComboBox.Size = new System.Drawing.Size(99, 21);
            sSC3_1DCComboBox.TabIndex = 1;
            sSC3_1DCComboBox.SelectedIndexChanged += new System.EventHandler(sSC3_1DCComboBox_SelectedIndexChanged);
            // 
            // pLL3ComboBox
            // 
            pLL3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            pLL3ComboBox.FormattingEnabled = true;
            pLL3ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            pLL3ComboBox.Location = new System.Drawing.Point(2, 15);
            pLL3ComboBox.Name = "pLL3ComboBox";
            pLL3ComboBox.Size = new System.Drawing.Size(61, 21);
            pLL3ComboBox.TabIndex = 0;
            pLL3ComboBox.SelectedIndexChanged += new System.EventHandler(pLL3ComboBox_SelectedIndexChanged);
            // 
            // pDiv7TextBox
            // 
            pDiv7TextBox.Location = new System.Drawing.Point(367, 75);
            pDiv7TextBox.MaxLength = 3;
            pDiv7TextBox.Name = "pDiv7TextBox";
            pDiv7TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv7TextBox.TabIndex = 5;
            pDiv7TextBox.Text = "0";
            pDiv7TextBox.TextChanged += new System.EventHandler(pDiv7TextBox_TextChanged);
            pDiv7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv7TextBox_KeyPress);
            pDiv7TextBox.Leave += new System.EventHandler(pDiv7TextBox_Leave);
            // 
            // pDiv6TextBox
            // 
            pDiv6TextBox.Location = new System.Drawing.Point(367, 23);
            pDiv6TextBox.MaxLength = 3;
            pDiv6TextBox.Name = "pDiv6TextBox";
            pDiv6TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv6TextBox.TabIndex = 5;
            pDiv6TextBox.Text = "0";
            pDiv6TextBox.TextChanged += new System.EventHandler(pDiv6TextBox_TextChanged);
            pDiv6TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv6TextBox_KeyPress);
            pDiv6TextBox.Leave += new System.EventHandler(pDiv6TextBox_Leave);
            // 
            // sTx3ComboBox
            // 
            sTx3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sTx3ComboBox.FormattingEnabled = true;
            sTx3ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            sTx3ComboBox.Location = new System.Drawing.Point(472, 122);
            sTx3ComboBox.Name = "sTx3ComboBox";
            sTx3ComboBox.Size = new System.Drawing.Size(78, 21);
            sTx3ComboBox.TabIndex = 0;
            sTx3ComboBox.SelectedIndexChanged += new System.EventHandler(sTx3ComboBox_SelectedIndexChanged);
            // 
            // pLL2Panel
            // 
            pLL2Panel.Controls.Add(label31);
            pLL2Panel.Controls.Add(label30);
            pLL2Panel.Controls.Add(label29);
            pLL2Panel.Controls.Add(label23);
            pLL2Panel.Controls.Add(pPM5ValueTextBox);
            pLL2Panel.Controls.Add(pPM4ValueTextBox);
            pLL2Panel.Controls.Add(y5ResultLabel);
            pLL2Panel.Controls.Add(y4ResultLabel);
            pLL2Panel.Controls.Add(pPM5TextBox);
            pLL2Panel.Controls.Add(pPM4TextBox);
            pLL2Panel.Controls.Add(label17);
            pLL2Panel.Controls.Add(label4);
            pLL2Panel.Controls.Add(label16);
            pLL2Panel.Controls.Add(label3);
            pLL2Panel.Controls.Add(pDiv5TextBox);
            pLL2Panel.Controls.Add(pDiv4TextBox);
            pLL2Panel.Controls.Add(pLL2GroupBox);
            pLL2Panel.Controls.Add(y5TextBox);
            pLL2Panel.Controls.Add(y4TextBox);
            pLL2Panel.Controls.Add(sTx2ComboBox);
            pLL2Panel.Location = new System.Drawing.Point(286, 249);
            pLL2Panel.Name = "pLL2Panel";
            pLL2Panel.Size = new System.Drawing.Size(835, 146);
            pLL2Panel.TabIndex = 26;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(826, 47);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(10, 13);
            label31.TabIndex = 65;
            label31.Text = "]";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(826, 106);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(10, 13);
            label30.TabIndex = 64;
            label30.Text = "]";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(710, 106);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(10, 13);
            label29.TabIndex = 63;
            label29.Text = "[";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(710, 47);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(10, 13);
            label23.TabIndex = 56;
            label23.Text = "[";
            // 
            // y5ResultLabel
            // 
            y5ResultLabel.AutoSize = true;
            y5ResultLabel.Location = new System.Drawing.Point(710, 84);
            y5ResultLabel.Name = "y5ResultLabel";
            y5ResultLabel.Size = new System.Drawing.Size(53, 13);
            y5ResultLabel.TabIndex = 55;
            y5ResultLabel.Text = "Y5 Result";
            // 
            // y4ResultLabel
            // 
            y4ResultLabel.AutoSize = true;
            y4ResultLabel.Location = new System.Drawing.Point(710, 23);
            y4ResultLabel.Name = "y4ResultLabel";
            y4ResultLabel.Size = new System.Drawing.Size(53, 13);
            y4ResultLabel.TabIndex = 54;
            y4ResultLabel.Text = "Y4 Result";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(590, 84);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(23, 13);
            label17.TabIndex = 11;
            label17.Text = "Y5:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(328, 78);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(39, 13);
            label4.TabIndex = 7;
            label4.Text = "PDiv5:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(590, 25);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(23, 13);
            label16.TabIndex = 11;
            label16.Text = "Y4:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(328, 26);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(39, 13);
            label3.TabIndex = 7;
            label3.Text = "PDiv4:";
            // 
            // pDiv5TextBox
            // 
            pDiv5TextBox.Location = new System.Drawing.Point(367, 75);
            pDiv5TextBox.MaxLength = 3;
            pDiv5TextBox.Name = "pDiv5TextBox";
            pDiv5TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv5TextBox.TabIndex = 5;
            pDiv5TextBox.Text = "0";
            pDiv5TextBox.TextChanged += new System.EventHandler(pDiv5TextBox_TextChanged);
            pDiv5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv5TextBox_KeyPress);
            pDiv5TextBox.Leave += new System.EventHandler(pDiv5TextBox_Leave);
            // 
            // pDiv4TextBox
            // 
            pDiv4TextBox.Location = new System.Drawing.Point(367, 23);
            pDiv4TextBox.MaxLength = 3;
            pDiv4TextBox.Name = "pDiv4TextBox";
            pDiv4TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv4TextBox.TabIndex = 5;
            pDiv4TextBox.Text = "0";
            pDiv4TextBox.TextChanged += new System.EventHandler(pDiv4TextBox_TextChanged);
            pDiv4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv4TextBox_KeyPress);
            pDiv4TextBox.Leave += new System.EventHandler(pDiv4TextBox_Leave);
            // 
            // pLL2GroupBox
            // 
            pLL2GroupBox.BackColor = System.Drawing.SystemColors.Control;
            pLL2GroupBox.Controls.Add(fVCO2TextBox);
            pLL2GroupBox.Controls.Add(n2Label);
            pLL2GroupBox.Controls.Add(label11);
            pLL2GroupBox.Controls.Add(m2Label);
            pLL2GroupBox.Controls.Add(n2TextBox);
            pLL2GroupBox.Controls.Add(m2TextBox);
            pLL2GroupBox.Controls.Add(fvco12ComboBox);
            pLL2GroupBox.Controls.Add(sSC2ComboBox);
            pLL2GroupBox.Controls.Add(sSC2_1DCComboBox);
            pLL2GroupBox.Controls.Add(pLL2ComboBox);
            pLL2GroupBox.Location = new System.Drawing.Point(6, 6);
            pLL2GroupBox.Name = "pLL2GroupBox";
            pLL2GroupBox.Size = new System.Drawing.Size(229, 106);
            pLL2GroupBox.TabIndex = 10;
            pLL2GroupBox.TabStop = false;
            pLL2GroupBox.Text = "PLL 2";
            pLL2GroupBox.EnabledChanged += new System.EventHandler(pLL2GroupBox_EnabledChanged);
            pLL2GroupBox.VisibleChanged += new System.EventHandler(pLL2GroupBox_VisibleChanged);
            // 
            // fVCO2TextBox
            // 
            fVCO2TextBox.Location = new System.Drawing.Point(66, 14);
            fVCO2TextBox.MaxLength = 11;
            fVCO2TextBox.Name = "fVCO2TextBox";
            fVCO2TextBox.Size = new System.Drawing.Size(77, 20);
            fVCO2TextBox.TabIndex = 8;
            fVCO2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            fVCO2TextBox.TextChanged += new System.EventHandler(fVCO2TextBox_TextChanged);
            // 
            // n2Label
            // 
            n2Label.AutoSize = true;
            n2Label.Location = new System.Drawing.Point(172, 44);
            n2Label.Name = "n2Label";
            n2Label.Size = new System.Drawing.Size(18, 13);
            n2Label.TabIndex = 7;
            n2Label.Text = "N:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(142, 19);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(29, 13);
            label11.TabIndex = 4;
            label11.Text = "MHz";
            // 
            // m2Label
            // 
            m2Label.AutoSize = true;
            m2Label.Location = new System.Drawing.Point(171, 18);
            m2Label.Name = "m2Label";
            m2Label.Size = new System.Drawing.Size(19, 13);
            m2Label.TabIndex = 7;
            m2Label.Text = "M:";
            // 
            // n2TextBox
            // 
            n2TextBox.Location = new System.Drawing.Point(190, 41);
            n2TextBox.MaxLength = 4;
            n2TextBox.Name = "n2TextBox";
            n2TextBox.Size = new System.Drawing.Size(37, 20);
            n2TextBox.TabIndex = 5;
            n2TextBox.Text = "0";
            n2TextBox.TextChanged += new System.EventHandler(n2TextBox_TextChanged);
            // 
            // m2TextBox
            // 
            m2TextBox.Location = new System.Drawing.Point(190, 15);
            m2TextBox.MaxLength = 6;
            m2TextBox.Name = "m2TextBox";
            m2TextBox.Size = new System.Drawing.Size(37, 20);
            m2TextBox.TabIndex = 5;
            m2TextBox.Text = "0";
            m2TextBox.TextChanged += new System.EventHandler(m2TextBox_TextChanged);
            // 
            // fvco12ComboBox
            // 
            fvco12ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            fvco12ComboBox.FormattingEnabled = true;
            fvco12ComboBox.Items.AddRange(new object[] {
            "fvco1 < 125MHz",
            "125MHz <= fvco1 < 150MHz",
            "150MHz <= fvco1 < 175MHz",
            "175MHz <= fvco1"});
            fvco12ComboBox.Location = new System.Drawing.Point(2, 68);
            fvco12ComboBox.Name = "fvco12ComboBox";
            fvco12ComboBox.Size = new System.Drawing.Size(225, 21);
            fvco12ComboBox.TabIndex = 3;
            fvco12ComboBox.SelectedIndexChanged += new System.EventHandler(fvco12ComboBox_SelectedIndexChanged);
            // 
            // sSC2ComboBox
            // 
            sSC2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC2ComboBox.FormattingEnabled = true;
            sSC2ComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            sSC2ComboBox.Location = new System.Drawing.Point(2, 41);
            sSC2ComboBox.Name = "sSC2ComboBox";
            sSC2ComboBox.Size = new System.Drawing.Size(61, 21);
            sSC2ComboBox.TabIndex = 2;
            sSC2ComboBox.SelectedIndexChanged += new System.EventHandler(sSC2ComboBox_SelectedIndexChanged);
            // 
            // sSC2_1DCComboBox
            // 
            sSC2_1DCComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC2_1DCComboBox.FormattingEnabled = true;
            sSC2_1DCComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            sSC2_1DCComboBox.Location = new System.Drawing.Point(67, 41);
            sSC2_1DCComboBox.Name = "sSC2_1DCComboBox";
            sSC2_1DCComboBox.Size = new System.Drawing.Size(99, 21);
            sSC2_1DCComboBox.TabIndex = 1;
            sSC2_1DCComboBox.SelectedIndexChanged += new System.EventHandler(sSC2_1DCComboBox_SelectedIndexChanged);
            // 
            // pLL2ComboBox
            // 
            pLL2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            pLL2ComboBox.FormattingEnabled = true;
            pLL2ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            pLL2ComboBox.Location = new System.Drawing.Point(2, 14);
            pLL2ComboBox.Name = "pLL2ComboBox";
            pLL2ComboBox.Size = new System.Drawing.Size(61, 21);
            pLL2ComboBox.TabIndex = 0;
            pLL2ComboBox.SelectedIndexChanged += new System.EventHandler(pLL2ComboBox_SelectedIndexChanged);
            // 
            // sTx2ComboBox
            // 
            sTx2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sTx2ComboBox.FormattingEnabled = true;
            sTx2ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            sTx2ComboBox.Location = new System.Drawing.Point(472, 122);
            sTx2ComboBox.Name = "sTx2ComboBox";
            sTx2ComboBox.Size = new System.Drawing.Size(78, 21);
            sTx2ComboBox.TabIndex = 0;
            sTx2ComboBox.SelectedIndexChanged += new System.EventHandler(sTx2ComboBox_SelectedIndexChanged);
            // 
            // pLL1Panel
            // 
            pLL1Panel.BackColor = System.Drawing.Color.Transparent;
            pLL1Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pLL1Panel.Controls.Add(label33);
            pLL1Panel.Controls.Add(label39);
            pLL1Panel.Controls.Add(label32);
            pLL1Panel.Controls.Add(label22);
            pLL1Panel.Controls.Add(pPM3ValueTextBox);
            pLL1Panel.Controls.Add(pPM2ValueTextBox);
            pLL1Panel.Controls.Add(y3ResultLabel);
            pLL1Panel.Controls.Add(y2ResultLabel);
            pLL1Panel.Controls.Add(pPM3TextBox);
            pLL1Panel.Controls.Add(pPM2TextBox);
            pLL1Panel.Controls.Add(label15);
            pLL1Panel.Controls.Add(label14);
            pLL1Panel.Controls.Add(label2);
            pLL1Panel.Controls.Add(label1);
            pLL1Panel.Controls.Add(pDiv3TextBox);
            pLL1Panel.Controls.Add(pDiv2TextBox);
            pLL1Panel.Controls.Add(textBox4);
            pLL1Panel.Controls.Add(pLL1GroupBox);
            pLL1Panel.Controls.Add(textBox3);
            pLL1Panel.Controls.Add(textBox2);
            pLL1Panel.Controls.Add(textBox1);
            pLL1Panel.Controls.Add(y3TextBox);
            pLL1Panel.Controls.Add(y2TextBox);
            pLL1Panel.Controls.Add(sTx1ComboBox);
            pLL1Panel.Location = new System.Drawing.Point(286, 97);
            pLL1Panel.Name = "pLL1Panel";
            pLL1Panel.Size = new System.Drawing.Size(835, 146);
            pLL1Panel.TabIndex = 25;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(826, 48);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(10, 13);
            label33.TabIndex = 68;
            label33.Text = "]";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(710, 106);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(10, 13);
            label39.TabIndex = 67;
            label39.Text = "[";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(826, 106);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(10, 13);
            label32.TabIndex = 66;
            label32.Text = "]";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(710, 48);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(10, 13);
            label22.TabIndex = 54;
            label22.Text = "[";
            // 
            // y3ResultLabel
            // 
            y3ResultLabel.AutoSize = true;
            y3ResultLabel.Location = new System.Drawing.Point(710, 82);
            y3ResultLabel.Name = "y3ResultLabel";
            y3ResultLabel.Size = new System.Drawing.Size(53, 13);
            y3ResultLabel.TabIndex = 53;
            y3ResultLabel.Text = "Y3 Result";
            // 
            // y2ResultLabel
            // 
            y2ResultLabel.AutoSize = true;
            y2ResultLabel.Location = new System.Drawing.Point(710, 25);
            y2ResultLabel.Name = "y2ResultLabel";
            y2ResultLabel.Size = new System.Drawing.Size(53, 13);
            y2ResultLabel.TabIndex = 53;
            y2ResultLabel.Text = "Y2 Result";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(590, 84);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(23, 13);
            label15.TabIndex = 11;
            label15.Text = "Y3:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(590, 25);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(23, 13);
            label14.TabIndex = 11;
            label14.Text = "Y2:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(328, 78);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(39, 13);
            label2.TabIndex = 7;
            label2.Text = "PDiv3:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(328, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(39, 13);
            label1.TabIndex = 7;
            label1.Text = "PDiv2:";
            // 
            // pDiv3TextBox
            // 
            pDiv3TextBox.Location = new System.Drawing.Point(367, 75);
            pDiv3TextBox.MaxLength = 3;
            pDiv3TextBox.Name = "pDiv3TextBox";
            pDiv3TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv3TextBox.TabIndex = 5;
            pDiv3TextBox.Text = "0";
            pDiv3TextBox.TextChanged += new System.EventHandler(pDiv3TextBox_TextChanged);
            pDiv3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv3TextBox_KeyPress);
            pDiv3TextBox.Leave += new System.EventHandler(pDiv3TextBox_Leave);
            // 
            // pDiv2TextBox
            // 
            pDiv2TextBox.Location = new System.Drawing.Point(367, 23);
            pDiv2TextBox.MaxLength = 3;
            pDiv2TextBox.Name = "pDiv2TextBox";
            pDiv2TextBox.Size = new System.Drawing.Size(40, 20);
            pDiv2TextBox.TabIndex = 5;
            pDiv2TextBox.Text = "0";
            pDiv2TextBox.TextChanged += new System.EventHandler(pDiv2TextBox_TextChanged);
            pDiv2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(pDiv2TextBox_KeyPress);
            pDiv2TextBox.Leave += new System.EventHandler(pDiv2TextBox_Leave);
            // 
            // textBox4
            // 
            textBox4.Location = new System.Drawing.Point(598, 536);
            textBox4.Name = "textBox4";
            textBox4.ReadOnly = true;
            textBox4.Size = new System.Drawing.Size(186, 20);
            textBox4.TabIndex = 11;
            // 
            // pLL1GroupBox
            // 
            pLL1GroupBox.BackColor = System.Drawing.SystemColors.Control;
            pLL1GroupBox.Controls.Add(fVCO1TextBox);
            pLL1GroupBox.Controls.Add(n1Label);
            pLL1GroupBox.Controls.Add(label10);
            pLL1GroupBox.Controls.Add(m1Label);
            pLL1GroupBox.Controls.Add(n1TextBox);
            pLL1GroupBox.Controls.Add(m1TextBox);
            pLL1GroupBox.Controls.Add(fvco11ComboBox);
            pLL1GroupBox.Controls.Add(sSC1ComboBox);
            pLL1GroupBox.Controls.Add(sSC1_1DCComboBox);
            pLL1GroupBox.Controls.Add(pLL1ComboBox);
            pLL1GroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            pLL1GroupBox.Location = new System.Drawing.Point(6, 6);
            pLL1GroupBox.Name = "pLL1GroupBox";
            pLL1GroupBox.Size = new System.Drawing.Size(229, 106);
            pLL1GroupBox.TabIndex = 10;
            pLL1GroupBox.TabStop = false;
            pLL1GroupBox.Text = "PLL 1";
            pLL1GroupBox.EnabledChanged += new System.EventHandler(pLL1GroupBox_EnabledChanged);
            pLL1GroupBox.VisibleChanged += new System.EventHandler(pLL1GroupBox_VisibleChanged);
            // 
            // fVCO1TextBox
            // 
            fVCO1TextBox.Location = new System.Drawing.Point(67, 16);
            fVCO1TextBox.MaxLength = 11;
            fVCO1TextBox.Name = "fVCO1TextBox";
            fVCO1TextBox.Size = new System.Drawing.Size(76, 20);
            fVCO1TextBox.TabIndex = 8;
            fVCO1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            fVCO1TextBox.TextChanged += new System.EventHandler(fVCO1TextBox_TextChanged);
            // 
            // n1Label
            // 
            n1Label.AutoSize = true;
            n1Label.Location = new System.Drawing.Point(172, 46);
            n1Label.Name = "n1Label";
            n1Label.Size = new System.Drawing.Size(18, 13);
            n1Label.TabIndex = 7;
            n1Label.Text = "N:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(142, 19);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(29, 13);
            label10.TabIndex = 4;
            label10.Text = "MHz";
            // 
            // m1Label
            // 
            m1Label.AutoSize = true;
            m1Label.Location = new System.Drawing.Point(171, 19);
            m1Label.Name = "m1Label";
            m1Label.Size = new System.Drawing.Size(19, 13);
            m1Label.TabIndex = 7;
            m1Label.Text = "M:";
            // 
            // n1TextBox
            // 
            n1TextBox.Location = new System.Drawing.Point(190, 43);
            n1TextBox.MaxLength = 4;
            n1TextBox.Name = "n1TextBox";
            n1TextBox.Size = new System.Drawing.Size(37, 20);
            n1TextBox.TabIndex = 5;
            n1TextBox.Text = "0";
            n1TextBox.TextChanged += new System.EventHandler(n1TextBox_TextChanged);
            // 
            // m1TextBox
            // 
            m1TextBox.Location = new System.Drawing.Point(190, 16);
            m1TextBox.MaxLength = 6;
            m1TextBox.Name = "m1TextBox";
            m1TextBox.Size = new System.Drawing.Size(37, 20);
            m1TextBox.TabIndex = 5;
            m1TextBox.Text = "0";
            m1TextBox.TextChanged += new System.EventHandler(m1TextBox_TextChanged);
            // 
            // fvco11ComboBox
            // 
            fvco11ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            fvco11ComboBox.FormattingEnabled = true;
            fvco11ComboBox.Items.AddRange(new object[] {
            "fvco1 < 125MHz",
            "125MHz <= fvco1 < 150MHz",
            "150MHz <= fvco1 < 175MHz",
            "175MHz <= fvco1"});
            fvco11ComboBox.Location = new System.Drawing.Point(2, 73);
            fvco11ComboBox.Name = "fvco11ComboBox";
            fvco11ComboBox.Size = new System.Drawing.Size(225, 21);
            fvco11ComboBox.TabIndex = 3;
            fvco11ComboBox.SelectedIndexChanged += new System.EventHandler(fvco11ComboBox_SelectedIndexChanged);
            // 
            // sSC1ComboBox
            // 
            sSC1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC1ComboBox.FormattingEnabled = true;
            sSC1ComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            sSC1ComboBox.Location = new System.Drawing.Point(2, 42);
            sSC1ComboBox.Name = "sSC1ComboBox";
            sSC1ComboBox.Size = new System.Drawing.Size(61, 21);
            sSC1ComboBox.TabIndex = 2;
            sSC1ComboBox.SelectedIndexChanged += new System.EventHandler(sSC1ComboBox_SelectedIndexChanged);
            // 
            // sSC1_1DCComboBox
            // 
            sSC1_1DCComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sSC1_1DCComboBox.FormattingEnabled = true;
            sSC1_1DCComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            sSC1_1DCComboBox.Location = new System.Drawing.Point(67, 43);
            sSC1_1DCComboBox.Name = "sSC1_1DCComboBox";
            sSC1_1DCComboBox.Size = new System.Drawing.Size(99, 21);
            sSC1_1DCComboBox.TabIndex = 1;
            sSC1_1DCComboBox.SelectedIndexChanged += new System.EventHandler(sSC1_1DCComboBox_SelectedIndexChanged);
            // 
            // pLL1ComboBox
            // 
            pLL1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            pLL1ComboBox.FormattingEnabled = true;
            pLL1ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            pLL1ComboBox.Location = new System.Drawing.Point(2, 15);
            pLL1ComboBox.Name = "pLL1ComboBox";
            pLL1ComboBox.Size = new System.Drawing.Size(61, 21);
            pLL1ComboBox.TabIndex = 0;
            pLL1ComboBox.SelectedIndexChanged += new System.EventHandler(pLL1ComboBox_SelectedIndexChanged);
            // 
            // textBox3
            // 
            textBox3.Location = new System.Drawing.Point(598, 477);
            textBox3.Name = "textBox3";
            textBox3.ReadOnly = true;
            textBox3.Size = new System.Drawing.Size(186, 20);
            textBox3.TabIndex = 11;
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(600, 536);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new System.Drawing.Size(186, 20);
            textBox2.TabIndex = 11;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(600, 477);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new System.Drawing.Size(186, 20);
            textBox1.TabIndex = 11;
            // 
            // sTx1ComboBox
            // 
            sTx1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sTx1ComboBox.FormattingEnabled = true;
            sTx1ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            sTx1ComboBox.Location = new System.Drawing.Point(472, 122);
            sTx1ComboBox.Name = "sTx1ComboBox";
            sTx1ComboBox.Size = new System.Drawing.Size(78, 21);
            sTx1ComboBox.TabIndex = 0;
            sTx1ComboBox.SelectedIndexChanged += new System.EventHandler(sTx1ComboBox_SelectedIndexChanged);
            // 
            // conexionPictureBox
            // 
            conexionPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            conexionPictureBox.Image = CDCE949Project.Properties.Resources.BlueOff64;
            conexionPictureBox.Location = new System.Drawing.Point(18, 48);
            conexionPictureBox.Name = "conexionPictureBox";
            conexionPictureBox.Size = new System.Drawing.Size(64, 64);
            conexionPictureBox.TabIndex = 20;
            conexionPictureBox.TabStop = false;
            // 
            // viewsLabel
            // 
            viewsLabel.AutoSize = true;
            viewsLabel.ForeColor = System.Drawing.Color.Blue;
            viewsLabel.Location = new System.Drawing.Point(9, 127);
            viewsLabel.Name = "viewsLabel";
            viewsLabel.Size = new System.Drawing.Size(35, 13);
            viewsLabel.TabIndex = 43;
            viewsLabel.Text = "Views";
            // 
            // toolsLabel
            // 
            toolsLabel.AutoSize = true;
            toolsLabel.ForeColor = System.Drawing.Color.Blue;
            toolsLabel.Location = new System.Drawing.Point(9, 190);
            toolsLabel.Name = "toolsLabel";
            toolsLabel.Size = new System.Drawing.Size(33, 13);
            toolsLabel.TabIndex = 44;
            toolsLabel.Text = "Tools";
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.BackColor = System.Drawing.SystemColors.Control;
            statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            statusLabel.Location = new System.Drawing.Point(818, 3);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new System.Drawing.Size(131, 17);
            statusLabel.TabIndex = 47;
            statusLabel.Text = "Writing Complete";
            // 
            // PLL1ToolLabel
            // 
            PLL1ToolLabel.AutoSize = true;
            PLL1ToolLabel.ForeColor = System.Drawing.Color.Black;
            PLL1ToolLabel.Location = new System.Drawing.Point(294, 110);
            PLL1ToolLabel.Name = "PLL1ToolLabel";
            PLL1ToolLabel.Size = new System.Drawing.Size(195, 13);
            PLL1ToolLabel.TabIndex = 48;
            PLL1ToolLabel.Text = "To activate PLL1 press the Mux Button.";
            PLL1ToolLabel.Visible = false;
            // 
            // PLL2ToolLabel
            // 
            PLL2ToolLabel.AutoSize = true;
            PLL2ToolLabel.ForeColor = System.Drawing.Color.Black;
            PLL2ToolLabel.Location = new System.Drawing.Point(294, 260);
            PLL2ToolLabel.Name = "PLL2ToolLabel";
            PLL2ToolLabel.Size = new System.Drawing.Size(195, 13);
            PLL2ToolLabel.TabIndex = 49;
            PLL2ToolLabel.Text = "To activate PLL2 press the Mux Button.";
            PLL2ToolLabel.Visible = false;
            // 
            // PLL3ToolLabel
            // 
            PLL3ToolLabel.AutoSize = true;
            PLL3ToolLabel.ForeColor = System.Drawing.Color.Black;
            PLL3ToolLabel.Location = new System.Drawing.Point(294, 416);
            PLL3ToolLabel.Name = "PLL3ToolLabel";
            PLL3ToolLabel.Size = new System.Drawing.Size(195, 13);
            PLL3ToolLabel.TabIndex = 50;
            PLL3ToolLabel.Text = "To activate PLL3 press the Mux Button.";
            PLL3ToolLabel.Visible = false;
            // 
            // PLL4ToolLabel
            // 
            PLL4ToolLabel.AutoSize = true;
            PLL4ToolLabel.ForeColor = System.Drawing.Color.Black;
            PLL4ToolLabel.Location = new System.Drawing.Point(294, 563);
            PLL4ToolLabel.Name = "PLL4ToolLabel";
            PLL4ToolLabel.Size = new System.Drawing.Size(195, 13);
            PLL4ToolLabel.TabIndex = 51;
            PLL4ToolLabel.Text = "To activate PLL4 press the Mux Button.";
            PLL4ToolLabel.Visible = false;
            // 
            // y1ResultLabel
            // 
            y1ResultLabel.AutoSize = true;
            y1ResultLabel.Location = new System.Drawing.Point(996, 68);
            y1ResultLabel.Name = "y1ResultLabel";
            y1ResultLabel.Size = new System.Drawing.Size(53, 13);
            y1ResultLabel.TabIndex = 52;
            y1ResultLabel.Text = "Y1 Result";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(996, 91);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(10, 13);
            label28.TabIndex = 56;
            label28.Text = "[";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(1112, 91);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(10, 13);
            label34.TabIndex = 68;
            label34.Text = "]";
            // 
            // validationCheckBox
            // 
            validationCheckBox.AutoSize = true;
            validationCheckBox.Checked = true;
            validationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            validationCheckBox.Location = new System.Drawing.Point(364, 34);
            validationCheckBox.Name = "validationCheckBox";
            validationCheckBox.Size = new System.Drawing.Size(129, 17);
            validationCheckBox.TabIndex = 69;
            validationCheckBox.Text = "Limited Ranges Mode";
            validationCheckBox.UseVisualStyleBackColor = true;
            validationCheckBox.CheckedChanged += new System.EventHandler(validationCheckBox_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1139, 730);
            this.Controls.Add(validationCheckBox);
            this.Controls.Add(label34);
            this.Controls.Add(label28);
            this.Controls.Add(pPM1ValueTextBox);
            this.Controls.Add(y1ResultLabel);
            this.Controls.Add(PLL4ToolLabel);
            this.Controls.Add(PLL3ToolLabel);
            this.Controls.Add(PLL2ToolLabel);
            this.Controls.Add(PLL1ToolLabel);
            this.Controls.Add(statusLabel);
            this.Controls.Add(GoDefaultButton);
            this.Controls.Add(checksumButton);
            this.Controls.Add(toolsLabel);
            this.Controls.Add(viewsLabel);
            this.Controls.Add(wizardButton);
            this.Controls.Add(DirectButton);
            this.Controls.Add(bitViewerButton);
            this.Controls.Add(pPM1TextBox);
            this.Controls.Add(resetPPMButton);
            this.Controls.Add(goButton);
            this.Controls.Add(devicesListBox);
            this.Controls.Add(selectSetupDevLabel);
            this.Controls.Add(selectSetupDevComboBox);
            this.Controls.Add(refreshButton);
            this.Controls.Add(progressBar1);
            this.Controls.Add(lifeUpdateCheckBox);
            this.Controls.Add(y1Label);
            this.Controls.Add(conexionLabel);
            this.Controls.Add(writeButton);
            this.Controls.Add(eEPROmWriteButton);
            this.Controls.Add(readButton);
            this.Controls.Add(conexionPictureBox);
            this.Controls.Add(sTxComboBox);
            this.Controls.Add(selectDeviceComboBox);
            this.Controls.Add(y1TextBox);
            this.Controls.Add(ControlComboBox);
            this.Controls.Add(label9);
            this.Controls.Add(pDiv1TextBox);
            this.Controls.Add(selectDeviceLabel);
            this.Controls.Add(InputPllGroupBox);
            this.Controls.Add(ControlLinesLabel);
            this.Controls.Add(LogicGroupBox);
            this.Controls.Add(menuStrip1);
            this.Controls.Add(backGroundPictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = menuStrip1;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Contoso Clock Pro 1.2.1";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            LogicGroupBox.ResumeLayout(false);
            LogicGroupBox.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            InputPllGroupBox.ResumeLayout(false);
            InputPllGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(backGroundPictureBox)).EndInit();
            backGroundPictureBox.ResumeLayout(false);
            pLL4Panel.ResumeLayout(false);
            pLL4Panel.PerformLayout();
            pLL4GroupBox.ResumeLayout(false);
            pLL4GroupBox.PerformLayout();
            pLL3Panel.ResumeLayout(false);
            pLL3Panel.PerformLayout();
            pLL3GroupBox.ResumeLayout(false);
            pLL3GroupBox.PerformLayout();
            pLL2Panel.ResumeLayout(false);
            pLL2Panel.PerformLayout();
            pLL2GroupBox.ResumeLayout(false);
            pLL2GroupBox.PerformLayout();
            pLL1Panel.ResumeLayout(false);
            pLL1Panel.PerformLayout();
            pLL1GroupBox.ResumeLayout(false);
            pLL1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(conexionPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
