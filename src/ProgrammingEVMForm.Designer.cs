namespace CDCE949Project
{
    partial class ProgrammingEVMForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgrammingEVMForm));
            this.portSettingsgroupBox = new System.Windows.Forms.GroupBox();
            this.devicesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.findBoardsButton = new System.Windows.Forms.Button();
            this.devicesComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ProgramButton = new System.Windows.Forms.Button();
            this.CheckButton = new System.Windows.Forms.Button();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSFFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tXTFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hEXIntelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationCodeReleaseSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOriginalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSFFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tXTFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hEXIntelFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.configuratitonCodeReleaseSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checksumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.commToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.programmingEVMProgressBar = new System.Windows.Forms.ProgressBar();
            this.fileGroupBox = new System.Windows.Forms.GroupBox();
            this.eEPROMLockFileCheckBox = new System.Windows.Forms.CheckBox();
            this.typeOfFileDeviceTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.checksumTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.counterGroupBox = new System.Windows.Forms.GroupBox();
            this.resetCountButton = new System.Windows.Forms.Button();
            this.failedLabel = new System.Windows.Forms.Label();
            this.succeedLabel = new System.Windows.Forms.Label();
            this.programmedLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkSumGroupBox = new System.Windows.Forms.GroupBox();
            this.compareLabel = new System.Windows.Forms.Label();
            this.compareLabel_Device = new System.Windows.Forms.Label();
            this.CompareLabel_File = new System.Windows.Forms.Label();
            this.adjustChecksumTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.portSettingsgroupBox.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.fileGroupBox.SuspendLayout();
            this.counterGroupBox.SuspendLayout();
            this.checkSumGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // portSettingsgroupBox
            // 
            this.portSettingsgroupBox.Controls.Add(this.devicesCheckedListBox);
            this.portSettingsgroupBox.Controls.Add(this.label1);
            this.portSettingsgroupBox.Controls.Add(this.findBoardsButton);
            this.portSettingsgroupBox.Controls.Add(this.devicesComboBox);
            this.portSettingsgroupBox.Controls.Add(this.label5);
            this.portSettingsgroupBox.Controls.Add(this.ProgramButton);
            this.portSettingsgroupBox.Controls.Add(this.CheckButton);
            this.portSettingsgroupBox.Location = new System.Drawing.Point(7, 27);
            this.portSettingsgroupBox.Name = "portSettingsgroupBox";
            this.portSettingsgroupBox.Size = new System.Drawing.Size(521, 169);
            this.portSettingsgroupBox.TabIndex = 4;
            this.portSettingsgroupBox.TabStop = false;
            this.portSettingsgroupBox.Text = "Device Selection";
            // 
            // devicesCheckedListBox
            // 
            this.devicesCheckedListBox.Enabled = false;
            this.devicesCheckedListBox.FormattingEnabled = true;
            this.devicesCheckedListBox.Location = new System.Drawing.Point(90, 51);
            this.devicesCheckedListBox.Name = "devicesCheckedListBox";
            this.devicesCheckedListBox.Size = new System.Drawing.Size(323, 109);
            this.devicesCheckedListBox.TabIndex = 13;
            this.devicesCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.devicesCheckedListBox_ItemCheck);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Select Boards:";
            // 
            // findBoardsButton
            // 
            this.findBoardsButton.Location = new System.Drawing.Point(419, 13);
            this.findBoardsButton.Name = "findBoardsButton";
            this.findBoardsButton.Size = new System.Drawing.Size(96, 23);
            this.findBoardsButton.TabIndex = 10;
            this.findBoardsButton.Text = "Find Boards";
            this.findBoardsButton.UseVisualStyleBackColor = true;
            this.findBoardsButton.Click += new System.EventHandler(this.findBoardsButton_Click);
            // 
            // devicesComboBox
            // 
            this.devicesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devicesComboBox.FormattingEnabled = true;
            this.devicesComboBox.Items.AddRange(new object[] {
            "CDCE913 / CDCEL913",
            "CDCE925 / CDCEL925",
            "CDCE937 / CDCEL937",
            "CDCE949 / CDCEL949",
            "CDCE706 / CDCE906"});
            this.devicesComboBox.Location = new System.Drawing.Point(90, 14);
            this.devicesComboBox.Name = "devicesComboBox";
            this.devicesComboBox.Size = new System.Drawing.Size(323, 21);
            this.devicesComboBox.TabIndex = 9;
            this.devicesComboBox.SelectedIndexChanged += new System.EventHandler(this.devicesComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Select Device:";
            // 
            // ProgramButton
            // 
            this.ProgramButton.Enabled = false;
            this.ProgramButton.Location = new System.Drawing.Point(419, 48);
            this.ProgramButton.Name = "ProgramButton";
            this.ProgramButton.Size = new System.Drawing.Size(96, 23);
            this.ProgramButton.TabIndex = 0;
            this.ProgramButton.Text = "Program Devices";
            this.ProgramButton.UseVisualStyleBackColor = true;
            this.ProgramButton.Click += new System.EventHandler(this.program_Click);
            // 
            // CheckButton
            // 
            this.CheckButton.Enabled = false;
            this.CheckButton.Location = new System.Drawing.Point(419, 75);
            this.CheckButton.Name = "CheckButton";
            this.CheckButton.Size = new System.Drawing.Size(96, 23);
            this.CheckButton.TabIndex = 24;
            this.CheckButton.Text = "EEPROM = File?";
            this.CheckButton.UseVisualStyleBackColor = true;
            this.CheckButton.Click += new System.EventHandler(this.check_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(534, 24);
            this.menuStrip.TabIndex = 20;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem,
            this.saveOriginalFileToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iSFFileToolStripMenuItem,
            this.cSVFileToolStripMenuItem,
            this.tXTFileToolStripMenuItem,
            this.hEXIntelFileToolStripMenuItem,
            this.configurationCodeReleaseSheetToolStripMenuItem});
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.loadFileToolStripMenuItem.Text = "Load File";
            // 
            // iSFFileToolStripMenuItem
            // 
            this.iSFFileToolStripMenuItem.Enabled = false;
            this.iSFFileToolStripMenuItem.Name = "iSFFileToolStripMenuItem";
            this.iSFFileToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.iSFFileToolStripMenuItem.Text = "ISF File";
            this.iSFFileToolStripMenuItem.Click += new System.EventHandler(this.iSFFileToolStripMenuItem_Click);
            // 
            // cSVFileToolStripMenuItem
            // 
            this.cSVFileToolStripMenuItem.Enabled = false;
            this.cSVFileToolStripMenuItem.Name = "cSVFileToolStripMenuItem";
            this.cSVFileToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.cSVFileToolStripMenuItem.Text = "CSV File";
            this.cSVFileToolStripMenuItem.Click += new System.EventHandler(this.cSVFileToolStripMenuItem_Click);
            // 
            // tXTFileToolStripMenuItem
            // 
            this.tXTFileToolStripMenuItem.Enabled = false;
            this.tXTFileToolStripMenuItem.Name = "tXTFileToolStripMenuItem";
            this.tXTFileToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.tXTFileToolStripMenuItem.Text = "TXT File";
            this.tXTFileToolStripMenuItem.Click += new System.EventHandler(this.tXTFileToolStripMenuItem_Click);
            // 
            // hEXIntelFileToolStripMenuItem
            // 
            this.hEXIntelFileToolStripMenuItem.Enabled = false;
            this.hEXIntelFileToolStripMenuItem.Name = "hEXIntelFileToolStripMenuItem";
            this.hEXIntelFileToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.hEXIntelFileToolStripMenuItem.Text = "HEX Intel File";
            this.hEXIntelFileToolStripMenuItem.Click += new System.EventHandler(this.hEXIntelFileToolStripMenuItem_Click);
            // 
            // configurationCodeReleaseSheetToolStripMenuItem
            // 
            this.configurationCodeReleaseSheetToolStripMenuItem.Enabled = false;
            this.configurationCodeReleaseSheetToolStripMenuItem.Name = "configurationCodeReleaseSheetToolStripMenuItem";
            this.configurationCodeReleaseSheetToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.configurationCodeReleaseSheetToolStripMenuItem.Text = "Configuration Code Release Sheet";
            this.configurationCodeReleaseSheetToolStripMenuItem.Click += new System.EventHandler(this.configurationCodeReleaseSheetToolStripMenuItem_Click);
            // 
            // saveOriginalFileToolStripMenuItem
            // 
            this.saveOriginalFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iSFFileToolStripMenuItem1,
            this.cSVFileToolStripMenuItem1,
            this.tXTFileToolStripMenuItem1,
            this.hEXIntelFileToolStripMenuItem1,
            this.configuratitonCodeReleaseSheetToolStripMenuItem});
            this.saveOriginalFileToolStripMenuItem.Name = "saveOriginalFileToolStripMenuItem";
            this.saveOriginalFileToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.saveOriginalFileToolStripMenuItem.Text = "Save Original File";
            // 
            // iSFFileToolStripMenuItem1
            // 
            this.iSFFileToolStripMenuItem1.Enabled = false;
            this.iSFFileToolStripMenuItem1.Name = "iSFFileToolStripMenuItem1";
            this.iSFFileToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            this.iSFFileToolStripMenuItem1.Text = "ISF File";
            this.iSFFileToolStripMenuItem1.Click += new System.EventHandler(this.iSFFileToolStripMenuItem1_Click);
            // 
            // cSVFileToolStripMenuItem1
            // 
            this.cSVFileToolStripMenuItem1.Enabled = false;
            this.cSVFileToolStripMenuItem1.Name = "cSVFileToolStripMenuItem1";
            this.cSVFileToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            this.cSVFileToolStripMenuItem1.Text = "CSV File";
            this.cSVFileToolStripMenuItem1.Click += new System.EventHandler(this.cSVFileToolStripMenuItem1_Click);
            // 
            // tXTFileToolStripMenuItem1
            // 
            this.tXTFileToolStripMenuItem1.Enabled = false;
            this.tXTFileToolStripMenuItem1.Name = "tXTFileToolStripMenuItem1";
            this.tXTFileToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            this.tXTFileToolStripMenuItem1.Text = "TXT File";
            this.tXTFileToolStripMenuItem1.Click += new System.EventHandler(this.tXTFileToolStripMenuItem1_Click);
            // 
            // hEXIntelFileToolStripMenuItem1
            // 
            this.hEXIntelFileToolStripMenuItem1.Enabled = false;
            this.hEXIntelFileToolStripMenuItem1.Name = "hEXIntelFileToolStripMenuItem1";
            this.hEXIntelFileToolStripMenuItem1.Size = new System.Drawing.Size(253, 22);
            this.hEXIntelFileToolStripMenuItem1.Text = "HEX Intel File";
            this.hEXIntelFileToolStripMenuItem1.Click += new System.EventHandler(this.hEXIntelFileToolStripMenuItem1_Click);
            // 
            // configuratitonCodeReleaseSheetToolStripMenuItem
            // 
            this.configuratitonCodeReleaseSheetToolStripMenuItem.Enabled = false;
            this.configuratitonCodeReleaseSheetToolStripMenuItem.Name = "configuratitonCodeReleaseSheetToolStripMenuItem";
            this.configuratitonCodeReleaseSheetToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.configuratitonCodeReleaseSheetToolStripMenuItem.Text = "Configuration Code Release Sheet";
            this.configuratitonCodeReleaseSheetToolStripMenuItem.Click += new System.EventHandler(this.configuratitonCodeReleaseSheetToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checksumToolStripMenuItem,
            this.toolStripSeparator1,
            this.commToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // checksumToolStripMenuItem
            // 
            this.checksumToolStripMenuItem.Name = "checksumToolStripMenuItem";
            this.checksumToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.checksumToolStripMenuItem.Text = "Checksum";
            this.checksumToolStripMenuItem.Click += new System.EventHandler(this.checksumToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // commToolStripMenuItem
            // 
            this.commToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.byteToolStripMenuItem,
            this.blockToolStripMenuItem});
            this.commToolStripMenuItem.Name = "commToolStripMenuItem";
            this.commToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.commToolStripMenuItem.Text = "Communication Type";
            // 
            // byteToolStripMenuItem
            // 
            this.byteToolStripMenuItem.Name = "byteToolStripMenuItem";
            this.byteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.byteToolStripMenuItem.Text = "Byte";
            this.byteToolStripMenuItem.Click += new System.EventHandler(this.byteToolStripMenuItem_Click);
            // 
            // blockToolStripMenuItem
            // 
            this.blockToolStripMenuItem.Checked = true;
            this.blockToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.blockToolStripMenuItem.Name = "blockToolStripMenuItem";
            this.blockToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.blockToolStripMenuItem.Text = "Block";
            this.blockToolStripMenuItem.Click += new System.EventHandler(this.blockToolStripMenuItem_Click);
            // 
            // programmingEVMProgressBar
            // 
            this.programmingEVMProgressBar.Location = new System.Drawing.Point(7, 377);
            this.programmingEVMProgressBar.Name = "programmingEVMProgressBar";
            this.programmingEVMProgressBar.Size = new System.Drawing.Size(521, 17);
            this.programmingEVMProgressBar.TabIndex = 22;
            // 
            // fileGroupBox
            // 
            this.fileGroupBox.Controls.Add(this.eEPROMLockFileCheckBox);
            this.fileGroupBox.Controls.Add(this.typeOfFileDeviceTextBox);
            this.fileGroupBox.Controls.Add(this.label3);
            this.fileGroupBox.Controls.Add(this.label2);
            this.fileGroupBox.Controls.Add(this.fileTextBox);
            this.fileGroupBox.Location = new System.Drawing.Point(7, 200);
            this.fileGroupBox.Name = "fileGroupBox";
            this.fileGroupBox.Size = new System.Drawing.Size(521, 65);
            this.fileGroupBox.TabIndex = 23;
            this.fileGroupBox.TabStop = false;
            this.fileGroupBox.Text = "File Options";
            // 
            // eEPROMLockFileCheckBox
            // 
            this.eEPROMLockFileCheckBox.AutoSize = true;
            this.eEPROMLockFileCheckBox.Enabled = false;
            this.eEPROMLockFileCheckBox.Location = new System.Drawing.Point(376, 41);
            this.eEPROMLockFileCheckBox.Name = "eEPROMLockFileCheckBox";
            this.eEPROMLockFileCheckBox.Size = new System.Drawing.Size(138, 17);
            this.eEPROMLockFileCheckBox.TabIndex = 32;
            this.eEPROMLockFileCheckBox.Text = "EEPROM Locked in file";
            this.eEPROMLockFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // typeOfFileDeviceTextBox
            // 
            this.typeOfFileDeviceTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.typeOfFileDeviceTextBox.Location = new System.Drawing.Point(41, 39);
            this.typeOfFileDeviceTextBox.Name = "typeOfFileDeviceTextBox";
            this.typeOfFileDeviceTextBox.ReadOnly = true;
            this.typeOfFileDeviceTextBox.Size = new System.Drawing.Size(118, 20);
            this.typeOfFileDeviceTextBox.TabIndex = 3;
            this.typeOfFileDeviceTextBox.Text = "(None)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Path:";
            // 
            // fileTextBox
            // 
            this.fileTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.fileTextBox.Location = new System.Drawing.Point(41, 15);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.ReadOnly = true;
            this.fileTextBox.Size = new System.Drawing.Size(473, 20);
            this.fileTextBox.TabIndex = 0;
            this.fileTextBox.Text = "(No File Selected)";
            // 
            // checksumTextBox
            // 
            this.checksumTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.checksumTextBox.Location = new System.Drawing.Point(84, 19);
            this.checksumTextBox.Name = "checksumTextBox";
            this.checksumTextBox.ReadOnly = true;
            this.checksumTextBox.Size = new System.Drawing.Size(65, 20);
            this.checksumTextBox.TabIndex = 34;
            this.checksumTextBox.Text = "(None)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "File Checksum:";
            // 
            // counterGroupBox
            // 
            this.counterGroupBox.Controls.Add(this.resetCountButton);
            this.counterGroupBox.Controls.Add(this.failedLabel);
            this.counterGroupBox.Controls.Add(this.succeedLabel);
            this.counterGroupBox.Controls.Add(this.programmedLabel);
            this.counterGroupBox.Controls.Add(this.label7);
            this.counterGroupBox.Controls.Add(this.label6);
            this.counterGroupBox.Controls.Add(this.label4);
            this.counterGroupBox.Location = new System.Drawing.Point(7, 327);
            this.counterGroupBox.Name = "counterGroupBox";
            this.counterGroupBox.Size = new System.Drawing.Size(521, 44);
            this.counterGroupBox.TabIndex = 24;
            this.counterGroupBox.TabStop = false;
            this.counterGroupBox.Text = "Device Counter";
            // 
            // resetCountButton
            // 
            this.resetCountButton.Location = new System.Drawing.Point(419, 14);
            this.resetCountButton.Name = "resetCountButton";
            this.resetCountButton.Size = new System.Drawing.Size(95, 23);
            this.resetCountButton.TabIndex = 15;
            this.resetCountButton.Text = "Reset Count";
            this.resetCountButton.UseVisualStyleBackColor = true;
            this.resetCountButton.Click += new System.EventHandler(this.resetCountButton_Click);
            // 
            // failedLabel
            // 
            this.failedLabel.AutoSize = true;
            this.failedLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.failedLabel.Location = new System.Drawing.Point(354, 19);
            this.failedLabel.Name = "failedLabel";
            this.failedLabel.Size = new System.Drawing.Size(25, 13);
            this.failedLabel.TabIndex = 14;
            this.failedLabel.Text = "000";
            // 
            // succeedLabel
            // 
            this.succeedLabel.AutoSize = true;
            this.succeedLabel.ForeColor = System.Drawing.Color.LimeGreen;
            this.succeedLabel.Location = new System.Drawing.Point(232, 19);
            this.succeedLabel.Name = "succeedLabel";
            this.succeedLabel.Size = new System.Drawing.Size(25, 13);
            this.succeedLabel.TabIndex = 13;
            this.succeedLabel.Text = "000";
            // 
            // programmedLabel
            // 
            this.programmedLabel.AutoSize = true;
            this.programmedLabel.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.programmedLabel.Location = new System.Drawing.Point(103, 19);
            this.programmedLabel.Name = "programmedLabel";
            this.programmedLabel.Size = new System.Drawing.Size(25, 13);
            this.programmedLabel.TabIndex = 12;
            this.programmedLabel.Text = "000";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(292, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Total Failed:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(155, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Total Succeed:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Total Programmed:";
            // 
            // checkSumGroupBox
            // 
            this.checkSumGroupBox.Controls.Add(this.compareLabel);
            this.checkSumGroupBox.Controls.Add(this.compareLabel_Device);
            this.checkSumGroupBox.Controls.Add(this.CompareLabel_File);
            this.checkSumGroupBox.Controls.Add(this.adjustChecksumTextBox);
            this.checkSumGroupBox.Controls.Add(this.label9);
            this.checkSumGroupBox.Controls.Add(this.checksumTextBox);
            this.checkSumGroupBox.Controls.Add(this.label8);
            this.checkSumGroupBox.Location = new System.Drawing.Point(7, 271);
            this.checkSumGroupBox.Name = "checkSumGroupBox";
            this.checkSumGroupBox.Size = new System.Drawing.Size(521, 49);
            this.checkSumGroupBox.TabIndex = 25;
            this.checkSumGroupBox.TabStop = false;
            this.checkSumGroupBox.Text = "Check Sum Information";
            // 
            // compareLabel
            // 
            this.compareLabel.AutoSize = true;
            this.compareLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.compareLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.compareLabel.Location = new System.Drawing.Point(453, 16);
            this.compareLabel.Name = "compareLabel";
            this.compareLabel.Size = new System.Drawing.Size(24, 25);
            this.compareLabel.TabIndex = 39;
            this.compareLabel.Text = ">";
            this.compareLabel.Visible = false;
            // 
            // compareLabel_Device
            // 
            this.compareLabel_Device.AutoSize = true;
            this.compareLabel_Device.Location = new System.Drawing.Point(473, 22);
            this.compareLabel_Device.Name = "compareLabel_Device";
            this.compareLabel_Device.Size = new System.Drawing.Size(41, 13);
            this.compareLabel_Device.TabIndex = 38;
            this.compareLabel_Device.Text = "Device";
            this.compareLabel_Device.Visible = false;
            // 
            // CompareLabel_File
            // 
            this.CompareLabel_File.AutoSize = true;
            this.CompareLabel_File.Location = new System.Drawing.Point(430, 22);
            this.CompareLabel_File.Name = "CompareLabel_File";
            this.CompareLabel_File.Size = new System.Drawing.Size(23, 13);
            this.CompareLabel_File.TabIndex = 37;
            this.CompareLabel_File.Text = "File";
            this.CompareLabel_File.Visible = false;
            // 
            // adjustChecksumTextBox
            // 
            this.adjustChecksumTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.adjustChecksumTextBox.Location = new System.Drawing.Point(296, 19);
            this.adjustChecksumTextBox.Name = "adjustChecksumTextBox";
            this.adjustChecksumTextBox.ReadOnly = true;
            this.adjustChecksumTextBox.Size = new System.Drawing.Size(65, 20);
            this.adjustChecksumTextBox.TabIndex = 36;
            this.adjustChecksumTextBox.Text = "(None)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(167, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(129, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Device Adjust Checksum:";
            // 
            // ProgrammingEVMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(534, 402);
            this.Controls.Add(this.checkSumGroupBox);
            this.Controls.Add(this.counterGroupBox);
            this.Controls.Add(this.fileGroupBox);
            this.Controls.Add(this.programmingEVMProgressBar);
            this.Controls.Add(this.portSettingsgroupBox);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 440);
            this.MinimumSize = new System.Drawing.Size(550, 440);
            this.Name = "ProgrammingEVMForm";
            this.Text = "Northwind ClockPro Programmer";
            this.Load += new System.EventHandler(this.ProgrammingEVMForm_Load);
            this.portSettingsgroupBox.ResumeLayout(false);
            this.portSettingsgroupBox.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.fileGroupBox.ResumeLayout(false);
            this.fileGroupBox.PerformLayout();
            this.counterGroupBox.ResumeLayout(false);
            this.counterGroupBox.PerformLayout();
            this.checkSumGroupBox.ResumeLayout(false);
            this.checkSumGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private System.Windows.Forms.GroupBox portSettingsgroupBox;
        private System.Windows.Forms.Label label5;        
        private System.Windows.Forms.Button findBoardsButton;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iSFFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tXTFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hEXIntelFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationCodeReleaseSheetToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button ProgramButton;
        private System.Windows.Forms.Button CheckButton;
        private System.Windows.Forms.ProgressBar programmingEVMProgressBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox fileGroupBox;
        private System.Windows.Forms.TextBox fileTextBox;
        private System.Windows.Forms.TextBox typeOfFileDeviceTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox eEPROMLockFileCheckBox;
        private System.Windows.Forms.GroupBox counterGroupBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label failedLabel;
        private System.Windows.Forms.Label succeedLabel;
        private System.Windows.Forms.Label programmedLabel;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checksumToolStripMenuItem;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox checksumTextBox;
        private System.Windows.Forms.ToolStripMenuItem saveOriginalFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iSFFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cSVFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tXTFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hEXIntelFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem configuratitonCodeReleaseSheetToolStripMenuItem;
        private System.Windows.Forms.Button resetCountButton;
        public System.Windows.Forms.CheckedListBox devicesCheckedListBox;
        public System.Windows.Forms.ComboBox devicesComboBox;
        private System.Windows.Forms.GroupBox checkSumGroupBox;
        public System.Windows.Forms.TextBox adjustChecksumTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label compareLabel_Device;
        private System.Windows.Forms.Label CompareLabel_File;
        private System.Windows.Forms.Label compareLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem commToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem byteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blockToolStripMenuItem;
    }
}
