using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        private System.Windows.Forms.Label outputStateSelectionLabel;
        private System.Windows.Forms.Label gCRState000Label;
        private System.Windows.Forms.Label gCRState001Label;
        private System.Windows.Forms.Label gCRState010Label;
        private System.Windows.Forms.Label gCRState011Label;
        private System.Windows.Forms.Label gCRState100Label;
        private System.Windows.Forms.Label gCRState101Label;
        private System.Windows.Forms.Label gCRState110Label;
        private System.Windows.Forms.Label gCRState111Label;
        private System.Windows.Forms.Label pLL1State000Label;
        private System.Windows.Forms.Label pLL1State001Label;
        private System.Windows.Forms.Label pLL1State010Label;
        private System.Windows.Forms.Label pLL1State011Label;
        private System.Windows.Forms.Label pLL1State100Label;
        private System.Windows.Forms.Label pLL1State101Label;
        private System.Windows.Forms.Label pLL1State110Label;
        private System.Windows.Forms.Label pLL1State111Label;
        private System.Windows.Forms.Label pLL2State000Label;
        private System.Windows.Forms.Label pLL2State001Label;
        private System.Windows.Forms.Label pLL2State010Label;
        private System.Windows.Forms.Label pLL2State011Label;
        private System.Windows.Forms.Label pLL2State100Label;
        private System.Windows.Forms.Label pLL2State101Label;
        private System.Windows.Forms.Label pLL2State110Label;
        private System.Windows.Forms.Label pLL2State111Label;
        private System.Windows.Forms.Label pLL3State000Label;
        private System.Windows.Forms.Label pLL3State001Label;
        private System.Windows.Forms.Label pLL3State010Label;
        private System.Windows.Forms.Label pLL3State011Label;
        private System.Windows.Forms.Label pLL3State100Label;
        private System.Windows.Forms.Label pLL3State101Label;
        private System.Windows.Forms.Label pLL3State110Label;
        private System.Windows.Forms.Label pLL3State111Label;
        private System.Windows.Forms.Label pLL4State000Label;
        private System.Windows.Forms.Label pLL4State001Label;
        private System.Windows.Forms.Label pLL4State010Label;
        private System.Windows.Forms.Label pLL4State011Label;
        private System.Windows.Forms.Label pLL4State100Label;
        private System.Windows.Forms.Label pLL4State101Label;
        private System.Windows.Forms.Label pLL4State110Label;
        private System.Windows.Forms.Label pLL4State111Label;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importtxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporttxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHexIntelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveHexIntelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigurationCodeReleaseSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationCodeReleaseSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshListOfDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkSumCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pullingRangePlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DevSelectLabel = new System.Windows.Forms.Label();
            this.DevSelectComboBox = new System.Windows.Forms.ComboBox();
            this.DevSelectPictureBox = new System.Windows.Forms.PictureBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.writeButton = new System.Windows.Forms.Button();
            this.eEPROmWriteButton_dr = new System.Windows.Forms.Button();
            this.FinLabel = new System.Windows.Forms.Label();
            this.FinTextBox = new System.Windows.Forms.TextBox();
            this.ControlLinesLabel = new System.Windows.Forms.Label();
            this.ControlComboBox = new System.Windows.Forms.ComboBox();
            this.liveUpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.validationDRCheckBox = new System.Windows.Forms.CheckBox();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.gCRTabPage = new System.Windows.Forms.TabPage();
            this.LogicGroupBox = new System.Windows.Forms.GroupBox();
            this.VendorLabel = new System.Windows.Forms.Label();
            this.VendorTextBox = new System.Windows.Forms.TextBox();
            this.RevisonLabel = new System.Windows.Forms.Label();
            this.revisonTextBox = new System.Windows.Forms.TextBox();
            this.DieIdentLabel = new System.Windows.Forms.Label();
            this.DieIdentTextBox = new System.Windows.Forms.TextBox();
            this.SlaveAddressLabel = new System.Windows.Forms.Label();
            this.slaveAddressTextBox = new System.Windows.Forms.TextBox();
            this.iNCLKLabel = new System.Windows.Forms.Label();
            this.iNCLKComboBox = new System.Windows.Forms.ComboBox();
            this.xCSELLabel = new System.Windows.Forms.Label();
            this.xCSELComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sPICONComboBox = new System.Windows.Forms.ComboBox();
            this.bCOUNTLabel = new System.Windows.Forms.Label();
            this.bCOUNTTextBox = new System.Windows.Forms.TextBox();
            this.eEPROMLockCheckBox = new System.Windows.Forms.CheckBox();
            this.powerDownModeCheckBox = new System.Windows.Forms.CheckBox();
            this.noName0GroupBox = new System.Windows.Forms.GroupBox();
            this.pDiv1Label = new System.Windows.Forms.Label();
            this.pDiv1TextBox = new System.Windows.Forms.TextBox();
            this.m1Label = new System.Windows.Forms.Label();
            this.m1ComboBox = new System.Windows.Forms.ComboBox();
            this.y1ST0Label = new System.Windows.Forms.Label();
            this.y1ST0ComboBox = new System.Windows.Forms.ComboBox();
            this.y1ST1Label = new System.Windows.Forms.Label();
            this.y1ST1ComboBox = new System.Windows.Forms.ComboBox();
            this.outputStateSelectionLabel = new System.Windows.Forms.Label();
            this.gCRState000Label = new System.Windows.Forms.Label();
            this.outputStateSelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState001Label = new System.Windows.Forms.Label();
            this.outputStateSelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState010Label = new System.Windows.Forms.Label();
            this.outputStateSelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState011Label = new System.Windows.Forms.Label();
            this.outputStateSelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState100Label = new System.Windows.Forms.Label();
            this.outputStateSelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState101Label = new System.Windows.Forms.Label();
            this.outputStateSelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState110Label = new System.Windows.Forms.Label();
            this.outputStateSelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.gCRState111Label = new System.Windows.Forms.Label();
            this.outputStateSelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1TabPage = new System.Windows.Forms.TabPage();
            this.pLL1NoNameGroupBox = new System.Windows.Forms.GroupBox();
            this.mUX1Label = new System.Windows.Forms.Label();
            this.mUX1ComboBox = new System.Windows.Forms.ComboBox();
            this.pDiv2Label = new System.Windows.Forms.Label();
            this.pDiv2TextBox = new System.Windows.Forms.TextBox();
            this.pDiv3Label = new System.Windows.Forms.Label();
            this.pDiv3TextBox = new System.Windows.Forms.TextBox();
            this.m2Label = new System.Windows.Forms.Label();
            this.m2ComboBox = new System.Windows.Forms.ComboBox();
            this.m3Label = new System.Windows.Forms.Label();
            this.m3ComboBox = new System.Windows.Forms.ComboBox();
            this.y2Y3_ST0Label = new System.Windows.Forms.Label();
            this.y2Y3_ST0ComboBox = new System.Windows.Forms.ComboBox();
            this.y2Y3_ST1Label = new System.Windows.Forms.Label();
            this.y2Y3_ST1ComboBox = new System.Windows.Forms.ComboBox();
            this.sSC1DCLabel = new System.Windows.Forms.Label();
            this.sSC1DCcomboBox = new System.Windows.Forms.ComboBox();
            this.pLL1_0GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL1N0Label = new System.Windows.Forms.Label();
            this.pLL1N0TextBox = new System.Windows.Forms.TextBox();
            this.pLL1P0Label = new System.Windows.Forms.Label();
            this.pLL1P0TextBox = new System.Windows.Forms.TextBox();
            this.pLL1Q0Label = new System.Windows.Forms.Label();
            this.pLL1Q0TextBox = new System.Windows.Forms.TextBox();
            this.pLL1R0Label = new System.Windows.Forms.Label();
            this.pLL1R0TextBox = new System.Windows.Forms.TextBox();
            this.fVCO1_0Label = new System.Windows.Forms.Label();
            this.fVCO1_0ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1Calculator0Button = new System.Windows.Forms.Button();
            this.pLL1_1GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL1N1Label = new System.Windows.Forms.Label();
            this.pLL1N1TextBox = new System.Windows.Forms.TextBox();
            this.pLL1P1Label = new System.Windows.Forms.Label();
            this.pLL1P1TextBox = new System.Windows.Forms.TextBox();
            this.pLL1Q1Label = new System.Windows.Forms.Label();
            this.pLL1Q1TextBox = new System.Windows.Forms.TextBox();
            this.r1Label = new System.Windows.Forms.Label();
            this.pLL1R1TextBox = new System.Windows.Forms.TextBox();
            this.fVCO1_1Label = new System.Windows.Forms.Label();
            this.fVCO1_1ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1Calculator1Button = new System.Windows.Forms.Button();
            this.pLL1FrequencySelectionLabel = new System.Windows.Forms.Label();
            this.pLL1SSCSelectionLabel = new System.Windows.Forms.Label();
            this.pLL1OutputStateDefinitionLabel = new System.Windows.Forms.Label();
            this.pLL1State000Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State001Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State010Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State011Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State100Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State101Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State110Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1State111Label = new System.Windows.Forms.Label();
            this.pLL1FrequencySelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1SSCSelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL1OutputStateDefinition111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2TabPage = new System.Windows.Forms.TabPage();
            this.pLL2NoNameGroupBox = new System.Windows.Forms.GroupBox();
            this.mUX2Label = new System.Windows.Forms.Label();
            this.mUX2ComboBox = new System.Windows.Forms.ComboBox();
            this.pDiv4Label = new System.Windows.Forms.Label();
            this.pDiv4TextBox = new System.Windows.Forms.TextBox();
            this.pDiv5Label = new System.Windows.Forms.Label();
            this.pDiv5TextBox = new System.Windows.Forms.TextBox();
            this.m4Label = new System.Windows.Forms.Label();
            this.m4ComboBox = new System.Windows.Forms.ComboBox();
            this.m5Label = new System.Windows.Forms.Label();
            this.m5ComboBox = new System.Windows.Forms.ComboBox();
            this.y4Y5_ST0Label = new System.Windows.Forms.Label();
            this.y4Y5_ST0ComboBox = new System.Windows.Forms.ComboBox();
            this.y4Y5_ST1Label = new System.Windows.Forms.Label();
            this.y4Y5_ST1ComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sSC2DComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2_0GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL2N0Label = new System.Windows.Forms.Label();
            this.pLL2N0TextBox = new System.Windows.Forms.TextBox();
            this.pLL2P0Label = new System.Windows.Forms.Label();
            this.pLL2P0TextBox = new System.Windows.Forms.TextBox();
            this.pLL2Q0Label = new System.Windows.Forms.Label();
            this.pLL2Q0TextBox = new System.Windows.Forms.TextBox();
            this.pLL2R0Label = new System.Windows.Forms.Label();
            this.pLL2R0TextBox = new System.Windows.Forms.TextBox();
            this.fVCO2_0Label = new System.Windows.Forms.Label();
            this.fVCO2_0ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2Calculator0Button = new System.Windows.Forms.Button();
            this.pLL2_1GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL2N1Label = new System.Windows.Forms.Label();
            this.pLL2N1TextBox = new System.Windows.Forms.TextBox();
            this.pLL2P1Label = new System.Windows.Forms.Label();
            this.pLL2P1TextBox = new System.Windows.Forms.TextBox();
            this.pLL2Q1Label = new System.Windows.Forms.Label();
            this.pLL2Q1TextBox = new System.Windows.Forms.TextBox();
            this.pLL2R1Label = new System.Windows.Forms.Label();
            this.pLL2R1TextBox = new System.Windows.Forms.TextBox();
            this.fVCO2_1Label = new System.Windows.Forms.Label();
            this.fVCO2_1ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2Calculator1Button = new System.Windows.Forms.Button();
            this.pLL2FrequencySelectionLabel = new System.Windows.Forms.Label();
            this.pLL2SSCSelectionLabel = new System.Windows.Forms.Label();
            this.pLL2OutputStateDefinitionLabel = new System.Windows.Forms.Label();
            this.pLL2State000Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State001Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State010Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State011Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State100Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State101Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State110Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2State111Label = new System.Windows.Forms.Label();
            this.pLL2FrequencySelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2SSCSelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL2OutputStateDefinition111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3TabPage = new System.Windows.Forms.TabPage();
            this.pLL3NoNameGroupBox = new System.Windows.Forms.GroupBox();
            this.mUX3Label = new System.Windows.Forms.Label();
            this.mUX3ComboBox = new System.Windows.Forms.ComboBox();
            this.pDiv6Label = new System.Windows.Forms.Label();
            this.pDiv6TextBox = new System.Windows.Forms.TextBox();
            this.pDiv7Label = new System.Windows.Forms.Label();
            this.pDiv7TextBox = new System.Windows.Forms.TextBox();
            this.m6Label = new System.Windows.Forms.Label();
            this.m6ComboBox = new System.Windows.Forms.ComboBox();
            this.m7Label = new System.Windows.Forms.Label();
            this.m7ComboBox = new System.Windows.Forms.ComboBox();
            this.y6Y7_ST0Label = new System.Windows.Forms.Label();
            this.y6Y7_ST0ComboBox = new System.Windows.Forms.ComboBox();
            this.y6Y7_ST1Label = new System.Windows.Forms.Label();
            this.y6Y7_ST1ComboBox = new System.Windows.Forms.ComboBox();
            this.sSC3DCLabel = new System.Windows.Forms.Label();
            this.sSC3DComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3_0GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL3N0Label = new System.Windows.Forms.Label();
            this.pLL3N0TextBox = new System.Windows.Forms.TextBox();
            this.pLL3P0Label = new System.Windows.Forms.Label();
            this.pLL3P0TextBox = new System.Windows.Forms.TextBox();
            this.pLL3Q0Label = new System.Windows.Forms.Label();
            this.pLL3Q0TextBox = new System.Windows.Forms.TextBox();
            this.pLL3R0Label = new System.Windows.Forms.Label();
            this.pLL3R0TextBox = new System.Windows.Forms.TextBox();
            this.fVCO3_0Label = new System.Windows.Forms.Label();
            this.fVCO3_0ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3Calculator0Button = new System.Windows.Forms.Button();
            this.pLL3_1GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL3N1Label = new System.Windows.Forms.Label();
            this.pLL3N1TextBox = new System.Windows.Forms.TextBox();
            this.pLL3P1Label = new System.Windows.Forms.Label();
            this.pLL3P1TextBox = new System.Windows.Forms.TextBox();
            this.pLL3Q1Label = new System.Windows.Forms.Label();
            this.pLL3Q1TextBox = new System.Windows.Forms.TextBox();
            this.pLL3R1Label = new System.Windows.Forms.Label();
            this.pLL3R1TextBox = new System.Windows.Forms.TextBox();
            this.fVCO3_1Label = new System.Windows.Forms.Label();
            this.fVCO3_1ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3Calculator1Button = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.pLL3SSCSelectionLabel = new System.Windows.Forms.Label();
            this.pLL3OutputStateDefinitionLabel = new System.Windows.Forms.Label();
            this.pLL3State000Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State001Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State010Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State011Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State100Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State101Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State110Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3State111Label = new System.Windows.Forms.Label();
            this.pLL3FrequencySelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3SSCSelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL3OutputStateDefinition111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4TabPage = new System.Windows.Forms.TabPage();
            this.pLL4NoNameGroupBox = new System.Windows.Forms.GroupBox();
            this.mUX4Label = new System.Windows.Forms.Label();
            this.mUX4ComboBox = new System.Windows.Forms.ComboBox();
            this.pDiv8Label = new System.Windows.Forms.Label();
            this.pDiv8TextBox = new System.Windows.Forms.TextBox();
            this.pDiv9Label = new System.Windows.Forms.Label();
            this.pDiv9TextBox = new System.Windows.Forms.TextBox();
            this.m8Label = new System.Windows.Forms.Label();
            this.m8ComboBox = new System.Windows.Forms.ComboBox();
            this.m9Label = new System.Windows.Forms.Label();
            this.m9ComboBox = new System.Windows.Forms.ComboBox();
            this.y8Y9_ST0Label = new System.Windows.Forms.Label();
            this.y8Y9_ST0ComboBox = new System.Windows.Forms.ComboBox();
            this.y8Y9_ST1Label = new System.Windows.Forms.Label();
            this.y8Y9_ST1ComboBox = new System.Windows.Forms.ComboBox();
            this.sSC4DCLabel = new System.Windows.Forms.Label();
            this.sSC4DComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4_0GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL4N0Llabel = new System.Windows.Forms.Label();
            this.pLL4N0TextBox = new System.Windows.Forms.TextBox();
            this.pLL4P0Label = new System.Windows.Forms.Label();
            this.pLL4P0TextBox = new System.Windows.Forms.TextBox();
            this.pLL4Q0Label = new System.Windows.Forms.Label();
            this.pLL4Q0TextBox = new System.Windows.Forms.TextBox();
            this.pLL4R0Label = new System.Windows.Forms.Label();
            this.pLL4R0TextBox = new System.Windows.Forms.TextBox();
            this.fVCO4_0Label = new System.Windows.Forms.Label();
            this.fVCO4_0ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4Calculator0Button = new System.Windows.Forms.Button();
            this.pLL4_1GroupBox = new System.Windows.Forms.GroupBox();
            this.pLL4N1Label = new System.Windows.Forms.Label();
            this.pLL4N1TextBox = new System.Windows.Forms.TextBox();
            this.pLL4P1Label = new System.Windows.Forms.Label();
            this.pLL4P1TextBox = new System.Windows.Forms.TextBox();
            this.pLL4Q1Label = new System.Windows.Forms.Label();
            this.pLL4Q1TextBox = new System.Windows.Forms.TextBox();
            this.pLL4R1Label = new System.Windows.Forms.Label();
            this.pLL4R1TextBox = new System.Windows.Forms.TextBox();
            this.fVCO4_1Label = new System.Windows.Forms.Label();
            this.fVCO4_1ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4Calculator1Button = new System.Windows.Forms.Button();
            this.pLL4FrequencySelectionLabel = new System.Windows.Forms.Label();
            this.pLL4SSCSelectionLabel = new System.Windows.Forms.Label();
            this.pLL4OutputStateDefinitionLabel = new System.Windows.Forms.Label();
            this.pLL4State000Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition000ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State001Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition001ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State010Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition010ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State011Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition011ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State100Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition100ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State101Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition101ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State110Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition110ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4State111Label = new System.Windows.Forms.Label();
            this.pLL4FrequencySelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4SSCSelection111ComboBox = new System.Windows.Forms.ComboBox();
            this.pLL4OutputStateDefinition111ComboBox = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.gCRTabPage.SuspendLayout();
            this.LogicGroupBox.SuspendLayout();
            this.noName0GroupBox.SuspendLayout();
            this.pLL1TabPage.SuspendLayout();
            this.pLL1NoNameGroupBox.SuspendLayout();
            this.pLL1_0GroupBox.SuspendLayout();
            this.pLL1_1GroupBox.SuspendLayout();
            this.pLL2TabPage.SuspendLayout();
            this.pLL2NoNameGroupBox.SuspendLayout();
            this.pLL2_0GroupBox.SuspendLayout();
            this.pLL2_1GroupBox.SuspendLayout();
            this.pLL3TabPage.SuspendLayout();
            this.pLL3NoNameGroupBox.SuspendLayout();
            this.pLL3_0GroupBox.SuspendLayout();
            this.pLL3_1GroupBox.SuspendLayout();
            this.pLL4TabPage.SuspendLayout();
            this.pLL4NoNameGroupBox.SuspendLayout();
            this.pLL4_0GroupBox.SuspendLayout();
            this.pLL4_1GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(892, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSetupToolStripMenuItem,
            this.saveSetupToolStripMenuItem,
            this.importcsvToolStripMenuItem,
            this.exportcsvToolStripMenuItem,
            this.importtxtToolStripMenuItem,
            this.exporttxtToolStripMenuItem,
            this.openHexIntelFileToolStripMenuItem,
            this.saveHexIntelFileToolStripMenuItem,
            this.openConfigurationCodeReleaseSheetToolStripMenuItem,
            this.saveConfigurationCodeReleaseSheetToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadSetupToolStripMenuItem
            // 
            this.loadSetupToolStripMenuItem.Name = "loadSetupToolStripMenuItem";
            this.loadSetupToolStripMenuItem.Text = "&Load Setup";
            this.loadSetupToolStripMenuItem.Click += new System.EventHandler(this.loadSetupToolStripMenuItem_Click);
            // 
            // saveSetupToolStripMenuItem
            // 
            this.saveSetupToolStripMenuItem.Name = "saveSetupToolStripMenuItem";
            this.saveSetupToolStripMenuItem.Text = "&Save Setup";
            this.saveSetupToolStripMenuItem.Click += new System.EventHandler(this.saveSetupToolStripMenuItem_Click);
            // 
            // importcsvToolStripMenuItem
            // 
            this.importcsvToolStripMenuItem.Name = "importcsvToolStripMenuItem";
            this.importcsvToolStripMenuItem.Text = "Load CSV File";
            this.importcsvToolStripMenuItem.Click += new System.EventHandler(this.importcsvToolStripMenuItem_Click);
            // 
            // exportcsvToolStripMenuItem
            // 
            this.exportcsvToolStripMenuItem.Name = "exportcsvToolStripMenuItem";
            this.exportcsvToolStripMenuItem.Text = "Save CSV File";
            this.exportcsvToolStripMenuItem.Click += new System.EventHandler(this.exportcsvToolStripMenuItem_Click);
            // 
            // importtxtToolStripMenuItem
            // 
            this.importtxtToolStripMenuItem.Name = "importtxtToolStripMenuItem";
            this.importtxtToolStripMenuItem.Text = "Load TXT File";
            this.importtxtToolStripMenuItem.Click += new System.EventHandler(this.importtxtToolStripMenuItem_Click);
            // 
            // exporttxtToolStripMenuItem
            // 
            this.exporttxtToolStripMenuItem.Name = "exporttxtToolStripMenuItem";
            this.exporttxtToolStripMenuItem.Text = "Save TXT File";
            this.exporttxtToolStripMenuItem.Click += new System.EventHandler(this.exporttxtToolStripMenuItem_Click);
            // 
            // openHexIntelFileToolStripMenuItem
            // 
            this.openHexIntelFileToolStripMenuItem.Name = "openHexIntelFileToolStripMenuItem";
            this.openHexIntelFileToolStripMenuItem.Text = "Load Hex Intel File";
            this.openHexIntelFileToolStripMenuItem.Click += new System.EventHandler(this.openHexIntelFileToolStripMenuItem_Click);
            // 
            // saveHexIntelFileToolStripMenuItem
            // 
            this.saveHexIntelFileToolStripMenuItem.Name = "saveHexIntelFileToolStripMenuItem";
            this.saveHexIntelFileToolStripMenuItem.Text = "Save Hex Intel File";
            this.saveHexIntelFileToolStripMenuItem.Click += new System.EventHandler(this.saveHexIntelFileToolStripMenuItem_Click);
            // 
            // openConfigurationCodeReleaseSheetToolStripMenuItem
            // 
            this.openConfigurationCodeReleaseSheetToolStripMenuItem.Name = "openConfigurationCodeReleaseSheetToolStripMenuItem";
            this.openConfigurationCodeReleaseSheetToolStripMenuItem.Text = "Load Configuration Code Release Sheet";
            this.openConfigurationCodeReleaseSheetToolStripMenuItem.Click += new System.EventHandler(this.openConfigurationCodeReleaseSheetToolStripMenuItem_Click);
            // 
            // saveConfigurationCodeReleaseSheetToolStripMenuItem
            // 
            this.saveConfigurationCodeReleaseSheetToolStripMenuItem.Name = "saveConfigurationCodeReleaseSheetToolStripMenuItem";
            this.saveConfigurationCodeReleaseSheetToolStripMenuItem.Text = "Save Configuration Code Release Sheet";
            this.saveConfigurationCodeReleaseSheetToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationCodeReleaseSheetToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bitViewerToolStripMenuItem,
            this.refreshListOfDevicesToolStripMenuItem,
            this.goDefaultToolStripMenuItem,
            this.checkSumCalculatorToolStripMenuItem,
            this.pullingRangePlotToolStripMenuItem,
            this.writeToEEPROMToolStripMenuItem,
            this.wizardToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // bitViewerToolStripMenuItem
            // 
            this.bitViewerToolStripMenuItem.Name = "bitViewerToolStripMenuItem";
            this.bitViewerToolStripMenuItem.Text = "Bit Viewer";
            this.bitViewerToolStripMenuItem.Click += new System.EventHandler(this.bitViewerToolStripMenuItem_Click);
            // 
            // refreshListOfDevicesToolStripMenuItem
            // 
            this.refreshListOfDevicesToolStripMenuItem.Name = "refreshListOfDevicesToolStripMenuItem";
            this.refreshListOfDevicesToolStripMenuItem.Text = "Refresh List of Devices";
            this.refreshListOfDevicesToolStripMenuItem.Click += new System.EventHandler(this.refreshListOfDevicesToolStripMenuItem_Click);
            // 
            // goDefaultToolStripMenuItem
            // 
            this.goDefaultToolStripMenuItem.Name = "goDefaultToolStripMenuItem";
            this.goDefaultToolStripMenuItem.Text = "Go Default";
            this.goDefaultToolStripMenuItem.Click += new System.EventHandler(this.goDefaultToolStripMenuItem_Click);
            // 
            // checkSumCalculatorToolStripMenuItem
            // 
            this.checkSumCalculatorToolStripMenuItem.Name = "checkSumCalculatorToolStripMenuItem";
            this.checkSumCalculatorToolStripMenuItem.Text = "Check Sum Calculator";
            this.checkSumCalculatorToolStripMenuItem.Click += new System.EventHandler(this.checkSumCalculatorToolStripMenuItem_Click);
            // 
            // pullingRangePlotToolStripMenuItem
            // 
            this.pullingRangePlotToolStripMenuItem.Name = "pullingRangePlotToolStripMenuItem";
            this.pullingRangePlotToolStripMenuItem.Text = "Pulling Range Plot";
            this.pullingRangePlotToolStripMenuItem.Click += new System.EventHandler(this.pullingRangePlotToolStripMenuItem_Click);
            // 
            // writeToEEPROMToolStripMenuItem
            // 
            this.writeToEEPROMToolStripMenuItem.Name = "writeToEEPROMToolStripMenuItem";
            this.writeToEEPROMToolStripMenuItem.Text = "Write to EEPROM";
            this.writeToEEPROMToolStripMenuItem.Click += new System.EventHandler(this.writeToEEPROMToolStripMenuItem_Click);
            // 
            // wizardToolStripMenuItem
            // 
            this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
            this.wizardToolStripMenuItem.Text = "Wizard";
            this.wizardToolStripMenuItem.Click += new System.EventHandler(this.wizardToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // DevSelectLabel
            // 
            this.DevSelectLabel.AutoSize = true;
            this.DevSelectLabel.Location = new System.Drawing.Point(8, 35);
            this.DevSelectLabel.Name = "DevSelectLabel";
            this.DevSelectLabel.TabIndex = 1;
            this.DevSelectLabel.Text = "Device:";
            // 
            // DevSelectComboBox
            // 
            this.DevSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DevSelectComboBox.FormattingEnabled = true;
            this.DevSelectComboBox.Location = new System.Drawing.Point(60, 32);
            this.DevSelectComboBox.Name = "DevSelectComboBox";
            this.DevSelectComboBox.Size = new System.Drawing.Size(180, 21);
            this.DevSelectComboBox.TabIndex = 2;
            this.DevSelectComboBox.Click += new System.EventHandler(this.DevSelectComboBox_Click);
            this.DevSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.DevSelectComboBox_SelectedIndexChanged);
            // 
            // DevSelectPictureBox
            // 
            this.DevSelectPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.DevSelectPictureBox.Location = new System.Drawing.Point(246, 28);
            this.DevSelectPictureBox.Name = "DevSelectPictureBox";
            this.DevSelectPictureBox.Size = new System.Drawing.Size(28, 28);
            this.DevSelectPictureBox.TabIndex = 3;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(282, 30);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(100, 23);
            this.refreshButton.TabIndex = 4;
            this.refreshButton.Text = "Refresh Devices";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // readButton
            // 
            this.readButton.Location = new System.Drawing.Point(388, 30);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(110, 23);
            this.readButton.TabIndex = 5;
            this.readButton.Text = "Read from Device";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // writeButton
            // 
            this.writeButton.Location = new System.Drawing.Point(504, 30);
            this.writeButton.Name = "writeButton";
            this.writeButton.Size = new System.Drawing.Size(110, 23);
            this.writeButton.TabIndex = 6;
            this.writeButton.Text = "Write to Device";
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // eEPROmWriteButton_dr
            // 
            this.eEPROmWriteButton_dr.Location = new System.Drawing.Point(620, 30);
            this.eEPROmWriteButton_dr.Name = "eEPROmWriteButton_dr";
            this.eEPROmWriteButton_dr.Size = new System.Drawing.Size(110, 23);
            this.eEPROmWriteButton_dr.TabIndex = 7;
            this.eEPROmWriteButton_dr.Text = "Write to EEPROM";
            this.eEPROmWriteButton_dr.UseVisualStyleBackColor = true;
            this.eEPROmWriteButton_dr.Click += new System.EventHandler(this.button8_Click);
            // 
            // FinLabel
            // 
            this.FinLabel.AutoSize = true;
            this.FinLabel.Location = new System.Drawing.Point(8, 67);
            this.FinLabel.Name = "FinLabel";
            this.FinLabel.TabIndex = 8;
            this.FinLabel.Text = "Fin (MHz):";
            // 
            // FinTextBox
            // 
            this.FinTextBox.Location = new System.Drawing.Point(70, 64);
            this.FinTextBox.Name = "FinTextBox";
            this.FinTextBox.Size = new System.Drawing.Size(70, 20);
            this.FinTextBox.TabIndex = 9;
            this.FinTextBox.Text = "27.0";
            this.FinTextBox.TextChanged += new System.EventHandler(this.FinTextBox_TextChanged);
            // 
            // ControlLinesLabel
            // 
            this.ControlLinesLabel.AutoSize = true;
            this.ControlLinesLabel.Location = new System.Drawing.Point(160, 67);
            this.ControlLinesLabel.Name = "ControlLinesLabel";
            this.ControlLinesLabel.TabIndex = 10;
            this.ControlLinesLabel.Text = "Control lines:";
            // 
            // ControlComboBox
            // 
            this.ControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ControlComboBox.FormattingEnabled = true;
            this.ControlComboBox.Items.AddRange(new object[] {
            "S2 = 0, S1 = 0, S0 = 0",
            "S2 = 0, S1 = 0, S0 = 1",
            "S2 = 0, S1 = 1, S0 = 0 ",
            "S2 = 0, S1 = 1, S0 = 1 ",
            "S2 = 1, S1 = 0, S0 = 0 ",
            "S2 = 1, S1 = 0, S0 = 1 ",
            "S2 = 1, S1 = 1, S0 = 0 ",
            "S2 = 1, S1 = 1, S0 = 1 "});
            this.ControlComboBox.Location = new System.Drawing.Point(240, 64);
            this.ControlComboBox.Name = "ControlComboBox";
            this.ControlComboBox.Size = new System.Drawing.Size(160, 21);
            this.ControlComboBox.TabIndex = 11;
            this.ControlComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ControlComboBox_KeyPress);
            this.ControlComboBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlComboBox_MouseClick);
            this.ControlComboBox.SelectedIndexChanged += new System.EventHandler(this.ControlComboBox_SelectedIndexChanged);
            // 
            // liveUpdateCheckBox
            // 
            this.liveUpdateCheckBox.AutoSize = true;
            this.liveUpdateCheckBox.Location = new System.Drawing.Point(420, 66);
            this.liveUpdateCheckBox.Name = "liveUpdateCheckBox";
            this.liveUpdateCheckBox.TabIndex = 12;
            this.liveUpdateCheckBox.Text = "Live Update";
            this.liveUpdateCheckBox.UseVisualStyleBackColor = true;
            this.liveUpdateCheckBox.CheckedChanged += new System.EventHandler(this.liveUpdateCheckBox_CheckedChanged);
            // 
            // validationDRCheckBox
            // 
            this.validationDRCheckBox.AutoSize = true;
            this.validationDRCheckBox.Location = new System.Drawing.Point(520, 66);
            this.validationDRCheckBox.Name = "validationDRCheckBox";
            this.validationDRCheckBox.TabIndex = 13;
            this.validationDRCheckBox.Text = "Validation";
            this.validationDRCheckBox.UseVisualStyleBackColor = true;
            this.validationDRCheckBox.CheckedChanged += new System.EventHandler(this.validationDRCheckBox_CheckedChanged);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.gCRTabPage);
            this.mainTabControl.Controls.Add(this.pLL1TabPage);
            this.mainTabControl.Controls.Add(this.pLL2TabPage);
            this.mainTabControl.Controls.Add(this.pLL3TabPage);
            this.mainTabControl.Controls.Add(this.pLL4TabPage);
            this.mainTabControl.Location = new System.Drawing.Point(6, 94);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Size = new System.Drawing.Size(880, 520);
            this.mainTabControl.TabIndex = 14;
            // 
            // gCRTabPage
            // 
            this.gCRTabPage.Controls.Add(this.LogicGroupBox);
            this.gCRTabPage.Controls.Add(this.noName0GroupBox);
            this.gCRTabPage.Controls.Add(this.outputStateSelectionLabel);
            this.gCRTabPage.Controls.Add(this.gCRState000Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection000ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState001Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection001ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState010Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection010ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState011Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection011ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState100Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection100ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState101Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection101ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState110Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection110ComboBox);
            this.gCRTabPage.Controls.Add(this.gCRState111Label);
            this.gCRTabPage.Controls.Add(this.outputStateSelection111ComboBox);
            this.gCRTabPage.Location = new System.Drawing.Point(4, 22);
            this.gCRTabPage.Name = "gCRTabPage";
            this.gCRTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.gCRTabPage.Size = new System.Drawing.Size(872, 494);
            this.gCRTabPage.TabIndex = 0;
            this.gCRTabPage.Text = "Generic Registers";
            this.gCRTabPage.UseVisualStyleBackColor = true;
            // 
            // LogicGroupBox
            // 
            this.LogicGroupBox.Controls.Add(this.VendorLabel);
            this.LogicGroupBox.Controls.Add(this.VendorTextBox);
            this.LogicGroupBox.Controls.Add(this.RevisonLabel);
            this.LogicGroupBox.Controls.Add(this.revisonTextBox);
            this.LogicGroupBox.Controls.Add(this.DieIdentLabel);
            this.LogicGroupBox.Controls.Add(this.DieIdentTextBox);
            this.LogicGroupBox.Controls.Add(this.SlaveAddressLabel);
            this.LogicGroupBox.Controls.Add(this.slaveAddressTextBox);
            this.LogicGroupBox.Controls.Add(this.iNCLKLabel);
            this.LogicGroupBox.Controls.Add(this.iNCLKComboBox);
            this.LogicGroupBox.Controls.Add(this.xCSELLabel);
            this.LogicGroupBox.Controls.Add(this.xCSELComboBox);
            this.LogicGroupBox.Controls.Add(this.label1);
            this.LogicGroupBox.Controls.Add(this.sPICONComboBox);
            this.LogicGroupBox.Controls.Add(this.bCOUNTLabel);
            this.LogicGroupBox.Controls.Add(this.bCOUNTTextBox);
            this.LogicGroupBox.Controls.Add(this.eEPROMLockCheckBox);
            this.LogicGroupBox.Controls.Add(this.powerDownModeCheckBox);
            this.LogicGroupBox.Location = new System.Drawing.Point(6, 6);
            this.LogicGroupBox.Name = "LogicGroupBox";
            this.LogicGroupBox.Size = new System.Drawing.Size(330, 296);
            this.LogicGroupBox.TabIndex = 0;
            this.LogicGroupBox.TabStop = false;
            this.LogicGroupBox.Text = "Generic Configuration";
            // 
            // VendorLabel
            // 
            this.VendorLabel.AutoSize = true;
            this.VendorLabel.Location = new System.Drawing.Point(8, 23);
            this.VendorLabel.Name = "VendorLabel";
            this.VendorLabel.TabIndex = 0;
            this.VendorLabel.Text = "Vendor ID:";
            // 
            // VendorTextBox
            // 
            this.VendorTextBox.Location = new System.Drawing.Point(160, 20);
            this.VendorTextBox.Name = "VendorTextBox";
            this.VendorTextBox.Size = new System.Drawing.Size(150, 20);
            this.VendorTextBox.TabIndex = 1;
            // 
            // RevisonLabel
            // 
            this.RevisonLabel.AutoSize = true;
            this.RevisonLabel.Location = new System.Drawing.Point(8, 50);
            this.RevisonLabel.Name = "RevisonLabel";
            this.RevisonLabel.TabIndex = 2;
            this.RevisonLabel.Text = "Revision:";
            // 
            // revisonTextBox
            // 
            this.revisonTextBox.Location = new System.Drawing.Point(160, 47);
            this.revisonTextBox.Name = "revisonTextBox";
            this.revisonTextBox.Size = new System.Drawing.Size(150, 20);
            this.revisonTextBox.TabIndex = 3;
            // 
            // DieIdentLabel
            // 
            this.DieIdentLabel.AutoSize = true;
            this.DieIdentLabel.Location = new System.Drawing.Point(8, 77);
            this.DieIdentLabel.Name = "DieIdentLabel";
            this.DieIdentLabel.TabIndex = 4;
            this.DieIdentLabel.Text = "Die ident:";
            // 
            // DieIdentTextBox
            // 
            this.DieIdentTextBox.Location = new System.Drawing.Point(160, 74);
            this.DieIdentTextBox.Name = "DieIdentTextBox";
            this.DieIdentTextBox.Size = new System.Drawing.Size(150, 20);
            this.DieIdentTextBox.TabIndex = 5;
            // 
            // SlaveAddressLabel
            // 
            this.SlaveAddressLabel.AutoSize = true;
            this.SlaveAddressLabel.Location = new System.Drawing.Point(8, 104);
            this.SlaveAddressLabel.Name = "SlaveAddressLabel";
            this.SlaveAddressLabel.TabIndex = 6;
            this.SlaveAddressLabel.Text = "Slave address:";
            // 
            // slaveAddressTextBox
            // 
            this.slaveAddressTextBox.Location = new System.Drawing.Point(160, 101);
            this.slaveAddressTextBox.Name = "slaveAddressTextBox";
            this.slaveAddressTextBox.Size = new System.Drawing.Size(150, 20);
            this.slaveAddressTextBox.TabIndex = 7;
            this.slaveAddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.slaveAddressTextBox_KeyPress);
            this.slaveAddressTextBox.Leave += new System.EventHandler(this.slaveAddressTextBox_Leave);
            this.slaveAddressTextBox.TextChanged += new System.EventHandler(this.slaveAddressTextBox_TextChanged);
            // 
            // iNCLKLabel
            // 
            this.iNCLKLabel.AutoSize = true;
            this.iNCLKLabel.Location = new System.Drawing.Point(8, 131);
            this.iNCLKLabel.Name = "iNCLKLabel";
            this.iNCLKLabel.TabIndex = 8;
            this.iNCLKLabel.Text = "INCLK (input clock):";
            // 
            // iNCLKComboBox
            // 
            this.iNCLKComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iNCLKComboBox.FormattingEnabled = true;
            this.iNCLKComboBox.Items.AddRange(new object[] {
            "Crystal",
            "VCXO",
            "LVCMOS"});
            this.iNCLKComboBox.Location = new System.Drawing.Point(160, 128);
            this.iNCLKComboBox.Name = "iNCLKComboBox";
            this.iNCLKComboBox.Size = new System.Drawing.Size(150, 21);
            this.iNCLKComboBox.TabIndex = 9;
            this.iNCLKComboBox.SelectedIndexChanged += new System.EventHandler(this.iNCLKComboBox_SelectedIndexChanged);
            // 
            // xCSELLabel
            // 
            this.xCSELLabel.AutoSize = true;
            this.xCSELLabel.Location = new System.Drawing.Point(8, 158);
            this.xCSELLabel.Name = "xCSELLabel";
            this.xCSELLabel.TabIndex = 10;
            this.xCSELLabel.Text = "XCSEL (crystal load):";
            // 
            // xCSELComboBox
            // 
            this.xCSELComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xCSELComboBox.FormattingEnabled = true;
            this.xCSELComboBox.Items.AddRange(new object[] {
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
            this.xCSELComboBox.Location = new System.Drawing.Point(160, 155);
            this.xCSELComboBox.Name = "xCSELComboBox";
            this.xCSELComboBox.Size = new System.Drawing.Size(150, 21);
            this.xCSELComboBox.TabIndex = 11;
            this.xCSELComboBox.SelectedIndexChanged += new System.EventHandler(this.xCSELComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 185);
            this.label1.Name = "label1";
            this.label1.TabIndex = 12;
            this.label1.Text = "SPICON:";
            // 
            // sPICONComboBox
            // 
            this.sPICONComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sPICONComboBox.FormattingEnabled = true;
            this.sPICONComboBox.Items.AddRange(new object[] {
            "SDA/SCL Serial Interface",
            "Control Lines"});
            this.sPICONComboBox.Location = new System.Drawing.Point(160, 182);
            this.sPICONComboBox.Name = "sPICONComboBox";
            this.sPICONComboBox.Size = new System.Drawing.Size(150, 21);
            this.sPICONComboBox.TabIndex = 13;
            this.sPICONComboBox.SelectedIndexChanged += new System.EventHandler(this.sPICONComboBox_SelectedIndexChanged);
            // 
            // bCOUNTLabel
            // 
            this.bCOUNTLabel.AutoSize = true;
            this.bCOUNTLabel.Location = new System.Drawing.Point(8, 212);
            this.bCOUNTLabel.Name = "bCOUNTLabel";
            this.bCOUNTLabel.TabIndex = 14;
            this.bCOUNTLabel.Text = "BCOUNT (EEPROM bytes):";
            // 
            // bCOUNTTextBox
            // 
            this.bCOUNTTextBox.Location = new System.Drawing.Point(160, 209);
            this.bCOUNTTextBox.Name = "bCOUNTTextBox";
            this.bCOUNTTextBox.Size = new System.Drawing.Size(150, 20);
            this.bCOUNTTextBox.TabIndex = 15;
            this.bCOUNTTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bCOUNTTextBox_KeyPress);
            this.bCOUNTTextBox.Leave += new System.EventHandler(this.bCOUNTTextBox_Leave);
            this.bCOUNTTextBox.TextChanged += new System.EventHandler(this.bCOUNTTextBox_TextChanged);
            // 
            // eEPROMLockCheckBox
            // 
            this.eEPROMLockCheckBox.AutoSize = true;
            this.eEPROMLockCheckBox.Location = new System.Drawing.Point(8, 238);
            this.eEPROMLockCheckBox.Name = "eEPROMLockCheckBox";
            this.eEPROMLockCheckBox.TabIndex = 16;
            this.eEPROMLockCheckBox.Text = "EELOCK (EEPROM lock)";
            this.eEPROMLockCheckBox.UseVisualStyleBackColor = true;
            this.eEPROMLockCheckBox.CheckedChanged += new System.EventHandler(this.eEPROMLockCheckBox_CheckedChanged);
            // 
            // powerDownModeCheckBox
            // 
            this.powerDownModeCheckBox.AutoSize = true;
            this.powerDownModeCheckBox.Location = new System.Drawing.Point(8, 265);
            this.powerDownModeCheckBox.Name = "powerDownModeCheckBox";
            this.powerDownModeCheckBox.TabIndex = 17;
            this.powerDownModeCheckBox.Text = "Power down";
            this.powerDownModeCheckBox.UseVisualStyleBackColor = true;
            this.powerDownModeCheckBox.CheckedChanged += new System.EventHandler(this.powerDownModeCheckBox_CheckedChanged);
            // 
            // noName0GroupBox
            // 
            this.noName0GroupBox.Controls.Add(this.pDiv1Label);
            this.noName0GroupBox.Controls.Add(this.pDiv1TextBox);
            this.noName0GroupBox.Controls.Add(this.m1Label);
            this.noName0GroupBox.Controls.Add(this.m1ComboBox);
            this.noName0GroupBox.Controls.Add(this.y1ST0Label);
            this.noName0GroupBox.Controls.Add(this.y1ST0ComboBox);
            this.noName0GroupBox.Controls.Add(this.y1ST1Label);
            this.noName0GroupBox.Controls.Add(this.y1ST1ComboBox);
            this.noName0GroupBox.Location = new System.Drawing.Point(6, 308);
            this.noName0GroupBox.Name = "noName0GroupBox";
            this.noName0GroupBox.Size = new System.Drawing.Size(330, 134);
            this.noName0GroupBox.TabIndex = 1;
            this.noName0GroupBox.TabStop = false;
            this.noName0GroupBox.Text = "Output Y1";
            // 
            // pDiv1Label
            // 
            this.pDiv1Label.AutoSize = true;
            this.pDiv1Label.Location = new System.Drawing.Point(8, 23);
            this.pDiv1Label.Name = "pDiv1Label";
            this.pDiv1Label.TabIndex = 0;
            this.pDiv1Label.Text = "PDIV1:";
            // 
            // pDiv1TextBox
            // 
            this.pDiv1TextBox.Location = new System.Drawing.Point(160, 20);
            this.pDiv1TextBox.Name = "pDiv1TextBox";
            this.pDiv1TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv1TextBox.TabIndex = 1;
            this.pDiv1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv1TextBox_KeyPress);
            this.pDiv1TextBox.Leave += new System.EventHandler(this.pDiv1TextBox_Leave);
            this.pDiv1TextBox.TextChanged += new System.EventHandler(this.pDiv1TextBox_TextChanged);
            // 
            // m1Label
            // 
            this.m1Label.AutoSize = true;
            this.m1Label.Location = new System.Drawing.Point(8, 50);
            this.m1Label.Name = "m1Label";
            this.m1Label.TabIndex = 2;
            this.m1Label.Text = "M1 (Y1 source):";
            // 
            // m1ComboBox
            // 
            this.m1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m1ComboBox.FormattingEnabled = true;
            this.m1ComboBox.Items.AddRange(new object[] {
            "PLL1 clock",
            "Input clock"});
            this.m1ComboBox.Location = new System.Drawing.Point(160, 47);
            this.m1ComboBox.Name = "m1ComboBox";
            this.m1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m1ComboBox.TabIndex = 3;
            this.m1ComboBox.SelectedIndexChanged += new System.EventHandler(this.m1ComboBox_SelectedIndexChanged);
            // 
            // y1ST0Label
            // 
            this.y1ST0Label.AutoSize = true;
            this.y1ST0Label.Location = new System.Drawing.Point(8, 77);
            this.y1ST0Label.Name = "y1ST0Label";
            this.y1ST0Label.TabIndex = 4;
            this.y1ST0Label.Text = "Y1_ST0 (state 0):";
            // 
            // y1ST0ComboBox
            // 
            this.y1ST0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y1ST0ComboBox.FormattingEnabled = true;
            this.y1ST0ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y1ST0ComboBox.Location = new System.Drawing.Point(160, 74);
            this.y1ST0ComboBox.Name = "y1ST0ComboBox";
            this.y1ST0ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y1ST0ComboBox.TabIndex = 5;
            this.y1ST0ComboBox.SelectedIndexChanged += new System.EventHandler(this.y1ST0ComboBox_SelectedIndexChanged);
            // 
            // y1ST1Label
            // 
            this.y1ST1Label.AutoSize = true;
            this.y1ST1Label.Location = new System.Drawing.Point(8, 104);
            this.y1ST1Label.Name = "y1ST1Label";
            this.y1ST1Label.TabIndex = 6;
            this.y1ST1Label.Text = "Y1_ST1 (state 1):";
            // 
            // y1ST1ComboBox
            // 
            this.y1ST1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y1ST1ComboBox.FormattingEnabled = true;
            this.y1ST1ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y1ST1ComboBox.Location = new System.Drawing.Point(160, 101);
            this.y1ST1ComboBox.Name = "y1ST1ComboBox";
            this.y1ST1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y1ST1ComboBox.TabIndex = 7;
            this.y1ST1ComboBox.SelectedIndexChanged += new System.EventHandler(this.y1ST1ComboBox_SelectedIndexChanged);
            // 
            // outputStateSelectionLabel
            // 
            this.outputStateSelectionLabel.AutoSize = true;
            this.outputStateSelectionLabel.Location = new System.Drawing.Point(450, 12);
            this.outputStateSelectionLabel.Name = "outputStateSelectionLabel";
            this.outputStateSelectionLabel.TabIndex = 2;
            this.outputStateSelectionLabel.Text = "Y1 output state selection";
            // 
            // gCRState000Label
            // 
            this.gCRState000Label.AutoSize = true;
            this.gCRState000Label.Location = new System.Drawing.Point(350, 37);
            this.gCRState000Label.Name = "gCRState000Label";
            this.gCRState000Label.TabIndex = 3;
            this.gCRState000Label.Text = "S2 S1 S0 = 000";
            // 
            // outputStateSelection000ComboBox
            // 
            this.outputStateSelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection000ComboBox.FormattingEnabled = true;
            this.outputStateSelection000ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection000ComboBox.Location = new System.Drawing.Point(450, 34);
            this.outputStateSelection000ComboBox.Name = "outputStateSelection000ComboBox";
            this.outputStateSelection000ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection000ComboBox.TabIndex = 4;
            this.outputStateSelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection000ComboBox_SelectedIndexChanged);
            // 
            // gCRState001Label
            // 
            this.gCRState001Label.AutoSize = true;
            this.gCRState001Label.Location = new System.Drawing.Point(350, 65);
            this.gCRState001Label.Name = "gCRState001Label";
            this.gCRState001Label.TabIndex = 5;
            this.gCRState001Label.Text = "S2 S1 S0 = 001";
            // 
            // outputStateSelection001ComboBox
            // 
            this.outputStateSelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection001ComboBox.FormattingEnabled = true;
            this.outputStateSelection001ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection001ComboBox.Location = new System.Drawing.Point(450, 62);
            this.outputStateSelection001ComboBox.Name = "outputStateSelection001ComboBox";
            this.outputStateSelection001ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection001ComboBox.TabIndex = 6;
            this.outputStateSelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection001ComboBox_SelectedIndexChanged);
            // 
            // gCRState010Label
            // 
            this.gCRState010Label.AutoSize = true;
            this.gCRState010Label.Location = new System.Drawing.Point(350, 93);
            this.gCRState010Label.Name = "gCRState010Label";
            this.gCRState010Label.TabIndex = 7;
            this.gCRState010Label.Text = "S2 S1 S0 = 010";
            // 
            // outputStateSelection010ComboBox
            // 
            this.outputStateSelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection010ComboBox.FormattingEnabled = true;
            this.outputStateSelection010ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection010ComboBox.Location = new System.Drawing.Point(450, 90);
            this.outputStateSelection010ComboBox.Name = "outputStateSelection010ComboBox";
            this.outputStateSelection010ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection010ComboBox.TabIndex = 8;
            this.outputStateSelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection010ComboBox_SelectedIndexChanged);
            // 
            // gCRState011Label
            // 
            this.gCRState011Label.AutoSize = true;
            this.gCRState011Label.Location = new System.Drawing.Point(350, 121);
            this.gCRState011Label.Name = "gCRState011Label";
            this.gCRState011Label.TabIndex = 9;
            this.gCRState011Label.Text = "S2 S1 S0 = 011";
            // 
            // outputStateSelection011ComboBox
            // 
            this.outputStateSelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection011ComboBox.FormattingEnabled = true;
            this.outputStateSelection011ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection011ComboBox.Location = new System.Drawing.Point(450, 118);
            this.outputStateSelection011ComboBox.Name = "outputStateSelection011ComboBox";
            this.outputStateSelection011ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection011ComboBox.TabIndex = 10;
            this.outputStateSelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection011ComboBox_SelectedIndexChanged);
            // 
            // gCRState100Label
            // 
            this.gCRState100Label.AutoSize = true;
            this.gCRState100Label.Location = new System.Drawing.Point(350, 149);
            this.gCRState100Label.Name = "gCRState100Label";
            this.gCRState100Label.TabIndex = 11;
            this.gCRState100Label.Text = "S2 S1 S0 = 100";
            // 
            // outputStateSelection100ComboBox
            // 
            this.outputStateSelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection100ComboBox.FormattingEnabled = true;
            this.outputStateSelection100ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection100ComboBox.Location = new System.Drawing.Point(450, 146);
            this.outputStateSelection100ComboBox.Name = "outputStateSelection100ComboBox";
            this.outputStateSelection100ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection100ComboBox.TabIndex = 12;
            this.outputStateSelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection100ComboBox_SelectedIndexChanged);
            // 
            // gCRState101Label
            // 
            this.gCRState101Label.AutoSize = true;
            this.gCRState101Label.Location = new System.Drawing.Point(350, 177);
            this.gCRState101Label.Name = "gCRState101Label";
            this.gCRState101Label.TabIndex = 13;
            this.gCRState101Label.Text = "S2 S1 S0 = 101";
            // 
            // outputStateSelection101ComboBox
            // 
            this.outputStateSelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection101ComboBox.FormattingEnabled = true;
            this.outputStateSelection101ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection101ComboBox.Location = new System.Drawing.Point(450, 174);
            this.outputStateSelection101ComboBox.Name = "outputStateSelection101ComboBox";
            this.outputStateSelection101ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection101ComboBox.TabIndex = 14;
            this.outputStateSelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection101ComboBox_SelectedIndexChanged);
            // 
            // gCRState110Label
            // 
            this.gCRState110Label.AutoSize = true;
            this.gCRState110Label.Location = new System.Drawing.Point(350, 205);
            this.gCRState110Label.Name = "gCRState110Label";
            this.gCRState110Label.TabIndex = 15;
            this.gCRState110Label.Text = "S2 S1 S0 = 110";
            // 
            // outputStateSelection110ComboBox
            // 
            this.outputStateSelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection110ComboBox.FormattingEnabled = true;
            this.outputStateSelection110ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection110ComboBox.Location = new System.Drawing.Point(450, 202);
            this.outputStateSelection110ComboBox.Name = "outputStateSelection110ComboBox";
            this.outputStateSelection110ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection110ComboBox.TabIndex = 16;
            this.outputStateSelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection110ComboBox_SelectedIndexChanged);
            // 
            // gCRState111Label
            // 
            this.gCRState111Label.AutoSize = true;
            this.gCRState111Label.Location = new System.Drawing.Point(350, 233);
            this.gCRState111Label.Name = "gCRState111Label";
            this.gCRState111Label.TabIndex = 17;
            this.gCRState111Label.Text = "S2 S1 S0 = 111";
            // 
            // outputStateSelection111ComboBox
            // 
            this.outputStateSelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputStateSelection111ComboBox.FormattingEnabled = true;
            this.outputStateSelection111ComboBox.Items.AddRange(new object[] {
            "Y1_ST0",
            "Y1_ST1"});
            this.outputStateSelection111ComboBox.Location = new System.Drawing.Point(450, 230);
            this.outputStateSelection111ComboBox.Name = "outputStateSelection111ComboBox";
            this.outputStateSelection111ComboBox.Size = new System.Drawing.Size(150, 21);
            this.outputStateSelection111ComboBox.TabIndex = 18;
            this.outputStateSelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.outputStateSelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL1TabPage
            // 
            this.pLL1TabPage.Controls.Add(this.pLL1NoNameGroupBox);
            this.pLL1TabPage.Controls.Add(this.pLL1_0GroupBox);
            this.pLL1TabPage.Controls.Add(this.pLL1_1GroupBox);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelectionLabel);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelectionLabel);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinitionLabel);
            this.pLL1TabPage.Controls.Add(this.pLL1State000Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection000ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection000ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition000ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State001Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection001ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection001ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition001ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State010Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection010ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection010ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition010ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State011Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection011ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection011ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition011ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State100Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection100ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection100ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition100ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State101Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection101ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection101ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition101ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State110Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection110ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection110ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition110ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1State111Label);
            this.pLL1TabPage.Controls.Add(this.pLL1FrequencySelection111ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1SSCSelection111ComboBox);
            this.pLL1TabPage.Controls.Add(this.pLL1OutputStateDefinition111ComboBox);
            this.pLL1TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL1TabPage.Name = "pLL1TabPage";
            this.pLL1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL1TabPage.Size = new System.Drawing.Size(872, 494);
            this.pLL1TabPage.TabIndex = 1;
            this.pLL1TabPage.Text = "PLL1 Registers";
            this.pLL1TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL1NoNameGroupBox
            // 
            this.pLL1NoNameGroupBox.Controls.Add(this.mUX1Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.mUX1ComboBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.pDiv2Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.pDiv2TextBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.pDiv3Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.pDiv3TextBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.m2Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.m2ComboBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.m3Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.m3ComboBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.y2Y3_ST0Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.y2Y3_ST0ComboBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.y2Y3_ST1Label);
            this.pLL1NoNameGroupBox.Controls.Add(this.y2Y3_ST1ComboBox);
            this.pLL1NoNameGroupBox.Controls.Add(this.sSC1DCLabel);
            this.pLL1NoNameGroupBox.Controls.Add(this.sSC1DCcomboBox);
            this.pLL1NoNameGroupBox.Location = new System.Drawing.Point(6, 6);
            this.pLL1NoNameGroupBox.Name = "pLL1NoNameGroupBox";
            this.pLL1NoNameGroupBox.Size = new System.Drawing.Size(330, 236);
            this.pLL1NoNameGroupBox.TabIndex = 0;
            this.pLL1NoNameGroupBox.TabStop = false;
            this.pLL1NoNameGroupBox.Text = "PLL1 Outputs";
            // 
            // mUX1Label
            // 
            this.mUX1Label.AutoSize = true;
            this.mUX1Label.Location = new System.Drawing.Point(8, 23);
            this.mUX1Label.Name = "mUX1Label";
            this.mUX1Label.TabIndex = 0;
            this.mUX1Label.Text = "MUX1:";
            // 
            // mUX1ComboBox
            // 
            this.mUX1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mUX1ComboBox.FormattingEnabled = true;
            this.mUX1ComboBox.Items.AddRange(new object[] {
            "PLL1 bypass",
            "PLL1"});
            this.mUX1ComboBox.Location = new System.Drawing.Point(160, 20);
            this.mUX1ComboBox.Name = "mUX1ComboBox";
            this.mUX1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.mUX1ComboBox.TabIndex = 1;
            this.mUX1ComboBox.SelectedIndexChanged += new System.EventHandler(this.mUX1ComboBox_SelectedIndexChanged);
            // 
            // pDiv2Label
            // 
            this.pDiv2Label.AutoSize = true;
            this.pDiv2Label.Location = new System.Drawing.Point(8, 49);
            this.pDiv2Label.Name = "pDiv2Label";
            this.pDiv2Label.TabIndex = 2;
            this.pDiv2Label.Text = "PDIV2:";
            // 
            // pDiv2TextBox
            // 
            this.pDiv2TextBox.Location = new System.Drawing.Point(160, 46);
            this.pDiv2TextBox.Name = "pDiv2TextBox";
            this.pDiv2TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv2TextBox.TabIndex = 3;
            this.pDiv2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv2TextBox_KeyPress);
            this.pDiv2TextBox.Leave += new System.EventHandler(this.pDiv2TextBox_Leave);
            this.pDiv2TextBox.TextChanged += new System.EventHandler(this.pDiv2TextBox_TextChanged);
            // 
            // pDiv3Label
            // 
            this.pDiv3Label.AutoSize = true;
            this.pDiv3Label.Location = new System.Drawing.Point(8, 75);
            this.pDiv3Label.Name = "pDiv3Label";
            this.pDiv3Label.TabIndex = 4;
            this.pDiv3Label.Text = "PDIV3:";
            // 
            // pDiv3TextBox
            // 
            this.pDiv3TextBox.Location = new System.Drawing.Point(160, 72);
            this.pDiv3TextBox.Name = "pDiv3TextBox";
            this.pDiv3TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv3TextBox.TabIndex = 5;
            this.pDiv3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv3TextBox_KeyPress);
            this.pDiv3TextBox.Leave += new System.EventHandler(this.pDiv3TextBox_Leave);
            this.pDiv3TextBox.TextChanged += new System.EventHandler(this.pDiv3TextBox_TextChanged);
            // 
            // m2Label
            // 
            this.m2Label.AutoSize = true;
            this.m2Label.Location = new System.Drawing.Point(8, 101);
            this.m2Label.Name = "m2Label";
            this.m2Label.TabIndex = 6;
            this.m2Label.Text = "M2 (Y2 source):";
            // 
            // m2ComboBox
            // 
            this.m2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m2ComboBox.FormattingEnabled = true;
            this.m2ComboBox.Items.AddRange(new object[] {
            "PDIV2",
            "PDIV1"});
            this.m2ComboBox.Location = new System.Drawing.Point(160, 98);
            this.m2ComboBox.Name = "m2ComboBox";
            this.m2ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m2ComboBox.TabIndex = 7;
            this.m2ComboBox.SelectedIndexChanged += new System.EventHandler(this.m2ComboBox_SelectedIndexChanged);
            // 
            // m3Label
            // 
            this.m3Label.AutoSize = true;
            this.m3Label.Location = new System.Drawing.Point(8, 127);
            this.m3Label.Name = "m3Label";
            this.m3Label.TabIndex = 8;
            this.m3Label.Text = "M3 (Y3 source):";
            // 
            // m3ComboBox
            // 
            this.m3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m3ComboBox.FormattingEnabled = true;
            this.m3ComboBox.Items.AddRange(new object[] {
            "PDIV1",
            "PDIV2",
            "PDIV3"});
            this.m3ComboBox.Location = new System.Drawing.Point(160, 124);
            this.m3ComboBox.Name = "m3ComboBox";
            this.m3ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m3ComboBox.TabIndex = 9;
            this.m3ComboBox.SelectedIndexChanged += new System.EventHandler(this.m3ComboBox_SelectedIndexChanged);
            // 
            // y2Y3_ST0Label
            // 
            this.y2Y3_ST0Label.AutoSize = true;
            this.y2Y3_ST0Label.Location = new System.Drawing.Point(8, 153);
            this.y2Y3_ST0Label.Name = "y2Y3_ST0Label";
            this.y2Y3_ST0Label.TabIndex = 10;
            this.y2Y3_ST0Label.Text = "Y2Y3_ST0 (state 0):";
            // 
            // y2Y3_ST0ComboBox
            // 
            this.y2Y3_ST0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y2Y3_ST0ComboBox.FormattingEnabled = true;
            this.y2Y3_ST0ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y2Y3_ST0ComboBox.Location = new System.Drawing.Point(160, 150);
            this.y2Y3_ST0ComboBox.Name = "y2Y3_ST0ComboBox";
            this.y2Y3_ST0ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y2Y3_ST0ComboBox.TabIndex = 11;
            this.y2Y3_ST0ComboBox.SelectedIndexChanged += new System.EventHandler(this.y2Y3_ST0ComboBox_SelectedIndexChanged);
            // 
            // y2Y3_ST1Label
            // 
            this.y2Y3_ST1Label.AutoSize = true;
            this.y2Y3_ST1Label.Location = new System.Drawing.Point(8, 179);
            this.y2Y3_ST1Label.Name = "y2Y3_ST1Label";
            this.y2Y3_ST1Label.TabIndex = 12;
            this.y2Y3_ST1Label.Text = "Y2Y3_ST1 (state 1):";
            // 
            // y2Y3_ST1ComboBox
            // 
            this.y2Y3_ST1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y2Y3_ST1ComboBox.FormattingEnabled = true;
            this.y2Y3_ST1ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y2Y3_ST1ComboBox.Location = new System.Drawing.Point(160, 176);
            this.y2Y3_ST1ComboBox.Name = "y2Y3_ST1ComboBox";
            this.y2Y3_ST1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y2Y3_ST1ComboBox.TabIndex = 13;
            this.y2Y3_ST1ComboBox.SelectedIndexChanged += new System.EventHandler(this.y2Y3_ST1ComboBox_SelectedIndexChanged);
            // 
            // sSC1DCLabel
            // 
            this.sSC1DCLabel.AutoSize = true;
            this.sSC1DCLabel.Location = new System.Drawing.Point(8, 205);
            this.sSC1DCLabel.Name = "sSC1DCLabel";
            this.sSC1DCLabel.TabIndex = 14;
            this.sSC1DCLabel.Text = "SSC1 mode:";
            // 
            // sSC1DCcomboBox
            // 
            this.sSC1DCcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sSC1DCcomboBox.FormattingEnabled = true;
            this.sSC1DCcomboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            this.sSC1DCcomboBox.Location = new System.Drawing.Point(160, 202);
            this.sSC1DCcomboBox.Name = "sSC1DCcomboBox";
            this.sSC1DCcomboBox.Size = new System.Drawing.Size(150, 21);
            this.sSC1DCcomboBox.TabIndex = 15;
            this.sSC1DCcomboBox.SelectedIndexChanged += new System.EventHandler(this.sSC1DCcomboBox_SelectedIndexChanged);
            // 
            // pLL1_0GroupBox
            // 
            this.pLL1_0GroupBox.Controls.Add(this.pLL1N0Label);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1N0TextBox);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1P0Label);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1P0TextBox);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1Q0Label);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1Q0TextBox);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1R0Label);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1R0TextBox);
            this.pLL1_0GroupBox.Controls.Add(this.fVCO1_0Label);
            this.pLL1_0GroupBox.Controls.Add(this.fVCO1_0ComboBox);
            this.pLL1_0GroupBox.Controls.Add(this.pLL1Calculator0Button);
            this.pLL1_0GroupBox.Location = new System.Drawing.Point(6, 248);
            this.pLL1_0GroupBox.Name = "pLL1_0GroupBox";
            this.pLL1_0GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL1_0GroupBox.TabIndex = 1;
            this.pLL1_0GroupBox.TabStop = false;
            this.pLL1_0GroupBox.Text = "PLL1_0 (set 0)";
            // 
            // pLL1N0Label
            // 
            this.pLL1N0Label.AutoSize = true;
            this.pLL1N0Label.Location = new System.Drawing.Point(8, 23);
            this.pLL1N0Label.Name = "pLL1N0Label";
            this.pLL1N0Label.TabIndex = 0;
            this.pLL1N0Label.Text = "N:";
            // 
            // pLL1N0TextBox
            // 
            this.pLL1N0TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL1N0TextBox.Name = "pLL1N0TextBox";
            this.pLL1N0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1N0TextBox.TabIndex = 1;
            this.pLL1N0TextBox.Text = "4";
            this.pLL1N0TextBox.TextChanged += new System.EventHandler(this.pLL1N0TextBox_TextChanged);
            // 
            // pLL1P0Label
            // 
            this.pLL1P0Label.AutoSize = true;
            this.pLL1P0Label.Location = new System.Drawing.Point(88, 23);
            this.pLL1P0Label.Name = "pLL1P0Label";
            this.pLL1P0Label.TabIndex = 2;
            this.pLL1P0Label.Text = "P:";
            // 
            // pLL1P0TextBox
            // 
            this.pLL1P0TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL1P0TextBox.Name = "pLL1P0TextBox";
            this.pLL1P0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1P0TextBox.TabIndex = 3;
            this.pLL1P0TextBox.Text = "2";
            this.pLL1P0TextBox.TextChanged += new System.EventHandler(this.pLL1P0TextBox_TextChanged);
            // 
            // pLL1Q0Label
            // 
            this.pLL1Q0Label.AutoSize = true;
            this.pLL1Q0Label.Location = new System.Drawing.Point(168, 23);
            this.pLL1Q0Label.Name = "pLL1Q0Label";
            this.pLL1Q0Label.TabIndex = 4;
            this.pLL1Q0Label.Text = "Q:";
            // 
            // pLL1Q0TextBox
            // 
            this.pLL1Q0TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL1Q0TextBox.Name = "pLL1Q0TextBox";
            this.pLL1Q0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1Q0TextBox.TabIndex = 5;
            this.pLL1Q0TextBox.Text = "16";
            this.pLL1Q0TextBox.TextChanged += new System.EventHandler(this.pLL1Q0TextBox_TextChanged);
            // 
            // pLL1R0Label
            // 
            this.pLL1R0Label.AutoSize = true;
            this.pLL1R0Label.Location = new System.Drawing.Point(248, 23);
            this.pLL1R0Label.Name = "pLL1R0Label";
            this.pLL1R0Label.TabIndex = 6;
            this.pLL1R0Label.Text = "R:";
            // 
            // pLL1R0TextBox
            // 
            this.pLL1R0TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL1R0TextBox.Name = "pLL1R0TextBox";
            this.pLL1R0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1R0TextBox.TabIndex = 7;
            this.pLL1R0TextBox.Text = "0";
            this.pLL1R0TextBox.TextChanged += new System.EventHandler(this.pLL1R0TextBox_TextChanged);
            // 
            // fVCO1_0Label
            // 
            this.fVCO1_0Label.AutoSize = true;
            this.fVCO1_0Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO1_0Label.Name = "fVCO1_0Label";
            this.fVCO1_0Label.TabIndex = 8;
            this.fVCO1_0Label.Text = "VCO range:";
            // 
            // fVCO1_0ComboBox
            // 
            this.fVCO1_0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO1_0ComboBox.FormattingEnabled = true;
            this.fVCO1_0ComboBox.Items.AddRange(new object[] {
            "fvco1 < 125MHz",
            "125MHz <= fvco1 < 150MHz",
            "150MHz <= fvco1 < 175MHz",
            "175MHz <= fvco1"});
            this.fVCO1_0ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO1_0ComboBox.Name = "fVCO1_0ComboBox";
            this.fVCO1_0ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO1_0ComboBox.TabIndex = 9;
            this.fVCO1_0ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO1_0ComboBox_SelectedIndexChanged);
            // 
            // pLL1Calculator0Button
            // 
            this.pLL1Calculator0Button.Location = new System.Drawing.Point(8, 80);
            this.pLL1Calculator0Button.Name = "pLL1Calculator0Button";
            this.pLL1Calculator0Button.Size = new System.Drawing.Size(100, 23);
            this.pLL1Calculator0Button.TabIndex = 10;
            this.pLL1Calculator0Button.Text = "Calculator...";
            this.pLL1Calculator0Button.UseVisualStyleBackColor = true;
            this.pLL1Calculator0Button.Click += new System.EventHandler(this.pLL1Calculator0Button_Click);
            // 
            // pLL1_1GroupBox
            // 
            this.pLL1_1GroupBox.Controls.Add(this.pLL1N1Label);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1N1TextBox);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1P1Label);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1P1TextBox);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1Q1Label);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1Q1TextBox);
            this.pLL1_1GroupBox.Controls.Add(this.r1Label);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1R1TextBox);
            this.pLL1_1GroupBox.Controls.Add(this.fVCO1_1Label);
            this.pLL1_1GroupBox.Controls.Add(this.fVCO1_1ComboBox);
            this.pLL1_1GroupBox.Controls.Add(this.pLL1Calculator1Button);
            this.pLL1_1GroupBox.Location = new System.Drawing.Point(6, 368);
            this.pLL1_1GroupBox.Name = "pLL1_1GroupBox";
            this.pLL1_1GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL1_1GroupBox.TabIndex = 2;
            this.pLL1_1GroupBox.TabStop = false;
            this.pLL1_1GroupBox.Text = "PLL1_1 (set 1)";
            // 
            // pLL1N1Label
            // 
            this.pLL1N1Label.AutoSize = true;
            this.pLL1N1Label.Location = new System.Drawing.Point(8, 23);
            this.pLL1N1Label.Name = "pLL1N1Label";
            this.pLL1N1Label.TabIndex = 0;
            this.pLL1N1Label.Text = "N:";
            // 
            // pLL1N1TextBox
            // 
            this.pLL1N1TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL1N1TextBox.Name = "pLL1N1TextBox";
            this.pLL1N1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1N1TextBox.TabIndex = 1;
            this.pLL1N1TextBox.Text = "4";
            this.pLL1N1TextBox.TextChanged += new System.EventHandler(this.pLL1N1TextBox_TextChanged);
            // 
            // pLL1P1Label
            // 
            this.pLL1P1Label.AutoSize = true;
            this.pLL1P1Label.Location = new System.Drawing.Point(88, 23);
            this.pLL1P1Label.Name = "pLL1P1Label";
            this.pLL1P1Label.TabIndex = 2;
            this.pLL1P1Label.Text = "P:";
            // 
            // pLL1P1TextBox
            // 
            this.pLL1P1TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL1P1TextBox.Name = "pLL1P1TextBox";
            this.pLL1P1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1P1TextBox.TabIndex = 3;
            this.pLL1P1TextBox.Text = "2";
            this.pLL1P1TextBox.TextChanged += new System.EventHandler(this.pLL1P1TextBox_TextChanged);
            // 
            // pLL1Q1Label
            // 
            this.pLL1Q1Label.AutoSize = true;
            this.pLL1Q1Label.Location = new System.Drawing.Point(168, 23);
            this.pLL1Q1Label.Name = "pLL1Q1Label";
            this.pLL1Q1Label.TabIndex = 4;
            this.pLL1Q1Label.Text = "Q:";
            // 
            // pLL1Q1TextBox
            // 
            this.pLL1Q1TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL1Q1TextBox.Name = "pLL1Q1TextBox";
            this.pLL1Q1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1Q1TextBox.TabIndex = 5;
            this.pLL1Q1TextBox.Text = "16";
            this.pLL1Q1TextBox.TextChanged += new System.EventHandler(this.pLL1Q1TextBox_TextChanged);
            // 
            // r1Label
            // 
            this.r1Label.AutoSize = true;
            this.r1Label.Location = new System.Drawing.Point(248, 23);
            this.r1Label.Name = "r1Label";
            this.r1Label.TabIndex = 6;
            this.r1Label.Text = "R:";
            // 
            // pLL1R1TextBox
            // 
            this.pLL1R1TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL1R1TextBox.Name = "pLL1R1TextBox";
            this.pLL1R1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL1R1TextBox.TabIndex = 7;
            this.pLL1R1TextBox.Text = "0";
            this.pLL1R1TextBox.TextChanged += new System.EventHandler(this.pLL1R1TextBox_TextChanged);
            // 
            // fVCO1_1Label
            // 
            this.fVCO1_1Label.AutoSize = true;
            this.fVCO1_1Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO1_1Label.Name = "fVCO1_1Label";
            this.fVCO1_1Label.TabIndex = 8;
            this.fVCO1_1Label.Text = "VCO range:";
            // 
            // fVCO1_1ComboBox
            // 
            this.fVCO1_1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO1_1ComboBox.FormattingEnabled = true;
            this.fVCO1_1ComboBox.Items.AddRange(new object[] {
            "fvco1 < 125MHz",
            "125MHz <= fvco1 < 150MHz",
            "150MHz <= fvco1 < 175MHz",
            "175MHz <= fvco1"});
            this.fVCO1_1ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO1_1ComboBox.Name = "fVCO1_1ComboBox";
            this.fVCO1_1ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO1_1ComboBox.TabIndex = 9;
            this.fVCO1_1ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO1_1ComboBox_SelectedIndexChanged);
            // 
            // pLL1Calculator1Button
            // 
            this.pLL1Calculator1Button.Location = new System.Drawing.Point(8, 80);
            this.pLL1Calculator1Button.Name = "pLL1Calculator1Button";
            this.pLL1Calculator1Button.Size = new System.Drawing.Size(100, 23);
            this.pLL1Calculator1Button.TabIndex = 10;
            this.pLL1Calculator1Button.Text = "Calculator...";
            this.pLL1Calculator1Button.UseVisualStyleBackColor = true;
            this.pLL1Calculator1Button.Click += new System.EventHandler(this.pLL1Calculator1Button_Click);
            // 
            // pLL1FrequencySelectionLabel
            // 
            this.pLL1FrequencySelectionLabel.AutoSize = true;
            this.pLL1FrequencySelectionLabel.Location = new System.Drawing.Point(450, 12);
            this.pLL1FrequencySelectionLabel.Name = "pLL1FrequencySelectionLabel";
            this.pLL1FrequencySelectionLabel.TabIndex = 3;
            this.pLL1FrequencySelectionLabel.Text = "Frequency selection";
            // 
            // pLL1SSCSelectionLabel
            // 
            this.pLL1SSCSelectionLabel.AutoSize = true;
            this.pLL1SSCSelectionLabel.Location = new System.Drawing.Point(560, 12);
            this.pLL1SSCSelectionLabel.Name = "pLL1SSCSelectionLabel";
            this.pLL1SSCSelectionLabel.TabIndex = 4;
            this.pLL1SSCSelectionLabel.Text = "SSC selection";
            // 
            // pLL1OutputStateDefinitionLabel
            // 
            this.pLL1OutputStateDefinitionLabel.AutoSize = true;
            this.pLL1OutputStateDefinitionLabel.Location = new System.Drawing.Point(680, 12);
            this.pLL1OutputStateDefinitionLabel.Name = "pLL1OutputStateDefinitionLabel";
            this.pLL1OutputStateDefinitionLabel.TabIndex = 5;
            this.pLL1OutputStateDefinitionLabel.Text = "Output state definition";
            // 
            // pLL1State000Label
            // 
            this.pLL1State000Label.AutoSize = true;
            this.pLL1State000Label.Location = new System.Drawing.Point(350, 37);
            this.pLL1State000Label.Name = "pLL1State000Label";
            this.pLL1State000Label.TabIndex = 6;
            this.pLL1State000Label.Text = "S2 S1 S0 = 000";
            // 
            // pLL1FrequencySelection000ComboBox
            // 
            this.pLL1FrequencySelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection000ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection000ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection000ComboBox.Location = new System.Drawing.Point(450, 34);
            this.pLL1FrequencySelection000ComboBox.Name = "pLL1FrequencySelection000ComboBox";
            this.pLL1FrequencySelection000ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection000ComboBox.TabIndex = 7;
            this.pLL1FrequencySelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection000ComboBox
            // 
            this.pLL1SSCSelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection000ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection000ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection000ComboBox.Location = new System.Drawing.Point(560, 34);
            this.pLL1SSCSelection000ComboBox.Name = "pLL1SSCSelection000ComboBox";
            this.pLL1SSCSelection000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection000ComboBox.TabIndex = 8;
            this.pLL1SSCSelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition000ComboBox
            // 
            this.pLL1OutputStateDefinition000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition000ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition000ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition000ComboBox.Location = new System.Drawing.Point(680, 34);
            this.pLL1OutputStateDefinition000ComboBox.Name = "pLL1OutputStateDefinition000ComboBox";
            this.pLL1OutputStateDefinition000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition000ComboBox.TabIndex = 9;
            this.pLL1OutputStateDefinition000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition000ComboBox_SelectedIndexChanged);
            // 
            // pLL1State001Label
            // 
            this.pLL1State001Label.AutoSize = true;
            this.pLL1State001Label.Location = new System.Drawing.Point(350, 65);
            this.pLL1State001Label.Name = "pLL1State001Label";
            this.pLL1State001Label.TabIndex = 10;
            this.pLL1State001Label.Text = "S2 S1 S0 = 001";
            // 
            // pLL1FrequencySelection001ComboBox
            // 
            this.pLL1FrequencySelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection001ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection001ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection001ComboBox.Location = new System.Drawing.Point(450, 62);
            this.pLL1FrequencySelection001ComboBox.Name = "pLL1FrequencySelection001ComboBox";
            this.pLL1FrequencySelection001ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection001ComboBox.TabIndex = 11;
            this.pLL1FrequencySelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection001ComboBox
            // 
            this.pLL1SSCSelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection001ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection001ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection001ComboBox.Location = new System.Drawing.Point(560, 62);
            this.pLL1SSCSelection001ComboBox.Name = "pLL1SSCSelection001ComboBox";
            this.pLL1SSCSelection001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection001ComboBox.TabIndex = 12;
            this.pLL1SSCSelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition001ComboBox
            // 
            this.pLL1OutputStateDefinition001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition001ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition001ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition001ComboBox.Location = new System.Drawing.Point(680, 62);
            this.pLL1OutputStateDefinition001ComboBox.Name = "pLL1OutputStateDefinition001ComboBox";
            this.pLL1OutputStateDefinition001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition001ComboBox.TabIndex = 13;
            this.pLL1OutputStateDefinition001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition001ComboBox_SelectedIndexChanged);
            // 
            // pLL1State010Label
            // 
            this.pLL1State010Label.AutoSize = true;
            this.pLL1State010Label.Location = new System.Drawing.Point(350, 93);
            this.pLL1State010Label.Name = "pLL1State010Label";
            this.pLL1State010Label.TabIndex = 14;
            this.pLL1State010Label.Text = "S2 S1 S0 = 010";
            // 
            // pLL1FrequencySelection010ComboBox
            // 
            this.pLL1FrequencySelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection010ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection010ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection010ComboBox.Location = new System.Drawing.Point(450, 90);
            this.pLL1FrequencySelection010ComboBox.Name = "pLL1FrequencySelection010ComboBox";
            this.pLL1FrequencySelection010ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection010ComboBox.TabIndex = 15;
            this.pLL1FrequencySelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection010ComboBox
            // 
            this.pLL1SSCSelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection010ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection010ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection010ComboBox.Location = new System.Drawing.Point(560, 90);
            this.pLL1SSCSelection010ComboBox.Name = "pLL1SSCSelection010ComboBox";
            this.pLL1SSCSelection010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection010ComboBox.TabIndex = 16;
            this.pLL1SSCSelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition010ComboBox
            // 
            this.pLL1OutputStateDefinition010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition010ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition010ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition010ComboBox.Location = new System.Drawing.Point(680, 90);
            this.pLL1OutputStateDefinition010ComboBox.Name = "pLL1OutputStateDefinition010ComboBox";
            this.pLL1OutputStateDefinition010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition010ComboBox.TabIndex = 17;
            this.pLL1OutputStateDefinition010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition010ComboBox_SelectedIndexChanged);
            // 
            // pLL1State011Label
            // 
            this.pLL1State011Label.AutoSize = true;
            this.pLL1State011Label.Location = new System.Drawing.Point(350, 121);
            this.pLL1State011Label.Name = "pLL1State011Label";
            this.pLL1State011Label.TabIndex = 18;
            this.pLL1State011Label.Text = "S2 S1 S0 = 011";
            // 
            // pLL1FrequencySelection011ComboBox
            // 
            this.pLL1FrequencySelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection011ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection011ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection011ComboBox.Location = new System.Drawing.Point(450, 118);
            this.pLL1FrequencySelection011ComboBox.Name = "pLL1FrequencySelection011ComboBox";
            this.pLL1FrequencySelection011ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection011ComboBox.TabIndex = 19;
            this.pLL1FrequencySelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection011ComboBox
            // 
            this.pLL1SSCSelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection011ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection011ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection011ComboBox.Location = new System.Drawing.Point(560, 118);
            this.pLL1SSCSelection011ComboBox.Name = "pLL1SSCSelection011ComboBox";
            this.pLL1SSCSelection011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection011ComboBox.TabIndex = 20;
            this.pLL1SSCSelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition011ComboBox
            // 
            this.pLL1OutputStateDefinition011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition011ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition011ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition011ComboBox.Location = new System.Drawing.Point(680, 118);
            this.pLL1OutputStateDefinition011ComboBox.Name = "pLL1OutputStateDefinition011ComboBox";
            this.pLL1OutputStateDefinition011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition011ComboBox.TabIndex = 21;
            this.pLL1OutputStateDefinition011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition011ComboBox_SelectedIndexChanged);
            // 
            // pLL1State100Label
            // 
            this.pLL1State100Label.AutoSize = true;
            this.pLL1State100Label.Location = new System.Drawing.Point(350, 149);
            this.pLL1State100Label.Name = "pLL1State100Label";
            this.pLL1State100Label.TabIndex = 22;
            this.pLL1State100Label.Text = "S2 S1 S0 = 100";
            // 
            // pLL1FrequencySelection100ComboBox
            // 
            this.pLL1FrequencySelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection100ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection100ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection100ComboBox.Location = new System.Drawing.Point(450, 146);
            this.pLL1FrequencySelection100ComboBox.Name = "pLL1FrequencySelection100ComboBox";
            this.pLL1FrequencySelection100ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection100ComboBox.TabIndex = 23;
            this.pLL1FrequencySelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection100ComboBox
            // 
            this.pLL1SSCSelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection100ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection100ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection100ComboBox.Location = new System.Drawing.Point(560, 146);
            this.pLL1SSCSelection100ComboBox.Name = "pLL1SSCSelection100ComboBox";
            this.pLL1SSCSelection100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection100ComboBox.TabIndex = 24;
            this.pLL1SSCSelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition100ComboBox
            // 
            this.pLL1OutputStateDefinition100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition100ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition100ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition100ComboBox.Location = new System.Drawing.Point(680, 146);
            this.pLL1OutputStateDefinition100ComboBox.Name = "pLL1OutputStateDefinition100ComboBox";
            this.pLL1OutputStateDefinition100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition100ComboBox.TabIndex = 25;
            this.pLL1OutputStateDefinition100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition100ComboBox_SelectedIndexChanged);
            // 
            // pLL1State101Label
            // 
            this.pLL1State101Label.AutoSize = true;
            this.pLL1State101Label.Location = new System.Drawing.Point(350, 177);
            this.pLL1State101Label.Name = "pLL1State101Label";
            this.pLL1State101Label.TabIndex = 26;
            this.pLL1State101Label.Text = "S2 S1 S0 = 101";
            // 
            // pLL1FrequencySelection101ComboBox
            // 
            this.pLL1FrequencySelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection101ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection101ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection101ComboBox.Location = new System.Drawing.Point(450, 174);
            this.pLL1FrequencySelection101ComboBox.Name = "pLL1FrequencySelection101ComboBox";
            this.pLL1FrequencySelection101ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection101ComboBox.TabIndex = 27;
            this.pLL1FrequencySelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection101ComboBox
            // 
            this.pLL1SSCSelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection101ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection101ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection101ComboBox.Location = new System.Drawing.Point(560, 174);
            this.pLL1SSCSelection101ComboBox.Name = "pLL1SSCSelection101ComboBox";
            this.pLL1SSCSelection101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection101ComboBox.TabIndex = 28;
            this.pLL1SSCSelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition101ComboBox
            // 
            this.pLL1OutputStateDefinition101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition101ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition101ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition101ComboBox.Location = new System.Drawing.Point(680, 174);
            this.pLL1OutputStateDefinition101ComboBox.Name = "pLL1OutputStateDefinition101ComboBox";
            this.pLL1OutputStateDefinition101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition101ComboBox.TabIndex = 29;
            this.pLL1OutputStateDefinition101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition101ComboBox_SelectedIndexChanged);
            // 
            // pLL1State110Label
            // 
            this.pLL1State110Label.AutoSize = true;
            this.pLL1State110Label.Location = new System.Drawing.Point(350, 205);
            this.pLL1State110Label.Name = "pLL1State110Label";
            this.pLL1State110Label.TabIndex = 30;
            this.pLL1State110Label.Text = "S2 S1 S0 = 110";
            // 
            // pLL1FrequencySelection110ComboBox
            // 
            this.pLL1FrequencySelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection110ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection110ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection110ComboBox.Location = new System.Drawing.Point(450, 202);
            this.pLL1FrequencySelection110ComboBox.Name = "pLL1FrequencySelection110ComboBox";
            this.pLL1FrequencySelection110ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection110ComboBox.TabIndex = 31;
            this.pLL1FrequencySelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection110ComboBox
            // 
            this.pLL1SSCSelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection110ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection110ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection110ComboBox.Location = new System.Drawing.Point(560, 202);
            this.pLL1SSCSelection110ComboBox.Name = "pLL1SSCSelection110ComboBox";
            this.pLL1SSCSelection110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection110ComboBox.TabIndex = 32;
            this.pLL1SSCSelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition110ComboBox
            // 
            this.pLL1OutputStateDefinition110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition110ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition110ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition110ComboBox.Location = new System.Drawing.Point(680, 202);
            this.pLL1OutputStateDefinition110ComboBox.Name = "pLL1OutputStateDefinition110ComboBox";
            this.pLL1OutputStateDefinition110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition110ComboBox.TabIndex = 33;
            this.pLL1OutputStateDefinition110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition110ComboBox_SelectedIndexChanged);
            // 
            // pLL1State111Label
            // 
            this.pLL1State111Label.AutoSize = true;
            this.pLL1State111Label.Location = new System.Drawing.Point(350, 233);
            this.pLL1State111Label.Name = "pLL1State111Label";
            this.pLL1State111Label.TabIndex = 34;
            this.pLL1State111Label.Text = "S2 S1 S0 = 111";
            // 
            // pLL1FrequencySelection111ComboBox
            // 
            this.pLL1FrequencySelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1FrequencySelection111ComboBox.FormattingEnabled = true;
            this.pLL1FrequencySelection111ComboBox.Items.AddRange(new object[] {
            "PLL1_0",
            "PLL1_1"});
            this.pLL1FrequencySelection111ComboBox.Location = new System.Drawing.Point(450, 230);
            this.pLL1FrequencySelection111ComboBox.Name = "pLL1FrequencySelection111ComboBox";
            this.pLL1FrequencySelection111ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL1FrequencySelection111ComboBox.TabIndex = 35;
            this.pLL1FrequencySelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1FrequencySelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL1SSCSelection111ComboBox
            // 
            this.pLL1SSCSelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1SSCSelection111ComboBox.FormattingEnabled = true;
            this.pLL1SSCSelection111ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL1SSCSelection111ComboBox.Location = new System.Drawing.Point(560, 230);
            this.pLL1SSCSelection111ComboBox.Name = "pLL1SSCSelection111ComboBox";
            this.pLL1SSCSelection111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1SSCSelection111ComboBox.TabIndex = 36;
            this.pLL1SSCSelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1SSCSelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL1OutputStateDefinition111ComboBox
            // 
            this.pLL1OutputStateDefinition111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL1OutputStateDefinition111ComboBox.FormattingEnabled = true;
            this.pLL1OutputStateDefinition111ComboBox.Items.AddRange(new object[] {
            "Y2Y3_ST0",
            "Y2Y3_ST1"});
            this.pLL1OutputStateDefinition111ComboBox.Location = new System.Drawing.Point(680, 230);
            this.pLL1OutputStateDefinition111ComboBox.Name = "pLL1OutputStateDefinition111ComboBox";
            this.pLL1OutputStateDefinition111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL1OutputStateDefinition111ComboBox.TabIndex = 37;
            this.pLL1OutputStateDefinition111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL1OutputStateDefinition111ComboBox_SelectedIndexChanged);
            // 
            // pLL2TabPage
            // 
            this.pLL2TabPage.Controls.Add(this.pLL2NoNameGroupBox);
            this.pLL2TabPage.Controls.Add(this.pLL2_0GroupBox);
            this.pLL2TabPage.Controls.Add(this.pLL2_1GroupBox);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelectionLabel);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelectionLabel);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinitionLabel);
            this.pLL2TabPage.Controls.Add(this.pLL2State000Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection000ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection000ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition000ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State001Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection001ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection001ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition001ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State010Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection010ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection010ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition010ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State011Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection011ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection011ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition011ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State100Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection100ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection100ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition100ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State101Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection101ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection101ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition101ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State110Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection110ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection110ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition110ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2State111Label);
            this.pLL2TabPage.Controls.Add(this.pLL2FrequencySelection111ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2SSCSelection111ComboBox);
            this.pLL2TabPage.Controls.Add(this.pLL2OutputStateDefinition111ComboBox);
            this.pLL2TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL2TabPage.Name = "pLL2TabPage";
            this.pLL2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL2TabPage.Size = new System.Drawing.Size(872, 494);
            this.pLL2TabPage.TabIndex = 2;
            this.pLL2TabPage.Text = "PLL2 Registers";
            this.pLL2TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL2NoNameGroupBox
            // 
            this.pLL2NoNameGroupBox.Controls.Add(this.mUX2Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.mUX2ComboBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.pDiv4Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.pDiv4TextBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.pDiv5Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.pDiv5TextBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.m4Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.m4ComboBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.m5Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.m5ComboBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.y4Y5_ST0Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.y4Y5_ST0ComboBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.y4Y5_ST1Label);
            this.pLL2NoNameGroupBox.Controls.Add(this.y4Y5_ST1ComboBox);
            this.pLL2NoNameGroupBox.Controls.Add(this.label2);
            this.pLL2NoNameGroupBox.Controls.Add(this.sSC2DComboBox);
            this.pLL2NoNameGroupBox.Location = new System.Drawing.Point(6, 6);
            this.pLL2NoNameGroupBox.Name = "pLL2NoNameGroupBox";
            this.pLL2NoNameGroupBox.Size = new System.Drawing.Size(330, 236);
            this.pLL2NoNameGroupBox.TabIndex = 0;
            this.pLL2NoNameGroupBox.TabStop = false;
            this.pLL2NoNameGroupBox.Text = "PLL2 Outputs";
            // 
            // mUX2Label
            // 
            this.mUX2Label.AutoSize = true;
            this.mUX2Label.Location = new System.Drawing.Point(8, 23);
            this.mUX2Label.Name = "mUX2Label";
            this.mUX2Label.TabIndex = 0;
            this.mUX2Label.Text = "MUX2:";
            // 
            // mUX2ComboBox
            // 
            this.mUX2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mUX2ComboBox.FormattingEnabled = true;
            this.mUX2ComboBox.Items.AddRange(new object[] {
            "PLL2 bypass",
            "PLL2"});
            this.mUX2ComboBox.Location = new System.Drawing.Point(160, 20);
            this.mUX2ComboBox.Name = "mUX2ComboBox";
            this.mUX2ComboBox.Size = new System.Drawing.Size(150, 21);
            this.mUX2ComboBox.TabIndex = 1;
            this.mUX2ComboBox.SelectedIndexChanged += new System.EventHandler(this.mUX2ComboBox_SelectedIndexChanged);
            // 
            // pDiv4Label
            // 
            this.pDiv4Label.AutoSize = true;
            this.pDiv4Label.Location = new System.Drawing.Point(8, 49);
            this.pDiv4Label.Name = "pDiv4Label";
            this.pDiv4Label.TabIndex = 2;
            this.pDiv4Label.Text = "PDIV4:";
            // 
            // pDiv4TextBox
            // 
            this.pDiv4TextBox.Location = new System.Drawing.Point(160, 46);
            this.pDiv4TextBox.Name = "pDiv4TextBox";
            this.pDiv4TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv4TextBox.TabIndex = 3;
            this.pDiv4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv4TextBox_KeyPress);
            this.pDiv4TextBox.Leave += new System.EventHandler(this.pDiv4TextBox_Leave);
            this.pDiv4TextBox.TextChanged += new System.EventHandler(this.pDiv4TextBox_TextChanged);
            // 
            // pDiv5Label
            // 
            this.pDiv5Label.AutoSize = true;
            this.pDiv5Label.Location = new System.Drawing.Point(8, 75);
            this.pDiv5Label.Name = "pDiv5Label";
            this.pDiv5Label.TabIndex = 4;
            this.pDiv5Label.Text = "PDIV5:";
            // 
            // pDiv5TextBox
            // 
            this.pDiv5TextBox.Location = new System.Drawing.Point(160, 72);
            this.pDiv5TextBox.Name = "pDiv5TextBox";
            this.pDiv5TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv5TextBox.TabIndex = 5;
            this.pDiv5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv5TextBox_KeyPress);
            this.pDiv5TextBox.Leave += new System.EventHandler(this.pDiv5TextBox_Leave);
            this.pDiv5TextBox.TextChanged += new System.EventHandler(this.pDiv5TextBox_TextChanged);
            // 
            // m4Label
            // 
            this.m4Label.AutoSize = true;
            this.m4Label.Location = new System.Drawing.Point(8, 101);
            this.m4Label.Name = "m4Label";
            this.m4Label.TabIndex = 6;
            this.m4Label.Text = "M4 (Y4 source):";
            // 
            // m4ComboBox
            // 
            this.m4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m4ComboBox.FormattingEnabled = true;
            this.m4ComboBox.Items.AddRange(new object[] {
            "PDIV4",
            "PDIV2"});
            this.m4ComboBox.Location = new System.Drawing.Point(160, 98);
            this.m4ComboBox.Name = "m4ComboBox";
            this.m4ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m4ComboBox.TabIndex = 7;
            this.m4ComboBox.SelectedIndexChanged += new System.EventHandler(this.m4ComboBox_SelectedIndexChanged);
            // 
            // m5Label
            // 
            this.m5Label.AutoSize = true;
            this.m5Label.Location = new System.Drawing.Point(8, 127);
            this.m5Label.Name = "m5Label";
            this.m5Label.TabIndex = 8;
            this.m5Label.Text = "M5 (Y5 source):";
            // 
            // m5ComboBox
            // 
            this.m5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m5ComboBox.FormattingEnabled = true;
            this.m5ComboBox.Items.AddRange(new object[] {
            "PDIV2",
            "PDIV4",
            "PDIV5"});
            this.m5ComboBox.Location = new System.Drawing.Point(160, 124);
            this.m5ComboBox.Name = "m5ComboBox";
            this.m5ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m5ComboBox.TabIndex = 9;
            this.m5ComboBox.SelectedIndexChanged += new System.EventHandler(this.m5ComboBox_SelectedIndexChanged);
            // 
            // y4Y5_ST0Label
            // 
            this.y4Y5_ST0Label.AutoSize = true;
            this.y4Y5_ST0Label.Location = new System.Drawing.Point(8, 153);
            this.y4Y5_ST0Label.Name = "y4Y5_ST0Label";
            this.y4Y5_ST0Label.TabIndex = 10;
            this.y4Y5_ST0Label.Text = "Y4Y5_ST0 (state 0):";
            // 
            // y4Y5_ST0ComboBox
            // 
            this.y4Y5_ST0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y4Y5_ST0ComboBox.FormattingEnabled = true;
            this.y4Y5_ST0ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y4Y5_ST0ComboBox.Location = new System.Drawing.Point(160, 150);
            this.y4Y5_ST0ComboBox.Name = "y4Y5_ST0ComboBox";
            this.y4Y5_ST0ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y4Y5_ST0ComboBox.TabIndex = 11;
            this.y4Y5_ST0ComboBox.SelectedIndexChanged += new System.EventHandler(this.y4Y5_ST0ComboBox_SelectedIndexChanged);
            // 
            // y4Y5_ST1Label
            // 
            this.y4Y5_ST1Label.AutoSize = true;
            this.y4Y5_ST1Label.Location = new System.Drawing.Point(8, 179);
            this.y4Y5_ST1Label.Name = "y4Y5_ST1Label";
            this.y4Y5_ST1Label.TabIndex = 12;
            this.y4Y5_ST1Label.Text = "Y4Y5_ST1 (state 1):";
            // 
            // y4Y5_ST1ComboBox
            // 
            this.y4Y5_ST1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y4Y5_ST1ComboBox.FormattingEnabled = true;
            this.y4Y5_ST1ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y4Y5_ST1ComboBox.Location = new System.Drawing.Point(160, 176);
            this.y4Y5_ST1ComboBox.Name = "y4Y5_ST1ComboBox";
            this.y4Y5_ST1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y4Y5_ST1ComboBox.TabIndex = 13;
            this.y4Y5_ST1ComboBox.SelectedIndexChanged += new System.EventHandler(this.y4Y5_ST1ComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 205);
            this.label2.Name = "label2";
            this.label2.TabIndex = 14;
            this.label2.Text = "SSC2 mode:";
            // 
            // sSC2DComboBox
            // 
            this.sSC2DComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sSC2DComboBox.FormattingEnabled = true;
            this.sSC2DComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            this.sSC2DComboBox.Location = new System.Drawing.Point(160, 202);
            this.sSC2DComboBox.Name = "sSC2DComboBox";
            this.sSC2DComboBox.Size = new System.Drawing.Size(150, 21);
            this.sSC2DComboBox.TabIndex = 15;
            this.sSC2DComboBox.SelectedIndexChanged += new System.EventHandler(this.sSC2DComboBox_SelectedIndexChanged);
            // 
            // pLL2_0GroupBox
            // 
            this.pLL2_0GroupBox.Controls.Add(this.pLL2N0Label);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2N0TextBox);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2P0Label);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2P0TextBox);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2Q0Label);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2Q0TextBox);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2R0Label);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2R0TextBox);
            this.pLL2_0GroupBox.Controls.Add(this.fVCO2_0Label);
            this.pLL2_0GroupBox.Controls.Add(this.fVCO2_0ComboBox);
            this.pLL2_0GroupBox.Controls.Add(this.pLL2Calculator0Button);
            this.pLL2_0GroupBox.Location = new System.Drawing.Point(6, 248);
            this.pLL2_0GroupBox.Name = "pLL2_0GroupBox";
            this.pLL2_0GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL2_0GroupBox.TabIndex = 1;
            this.pLL2_0GroupBox.TabStop = false;
            this.pLL2_0GroupBox.Text = "PLL2_0 (set 0)";
            // 
            // pLL2N0Label
            // 
            this.pLL2N0Label.AutoSize = true;
            this.pLL2N0Label.Location = new System.Drawing.Point(8, 23);
            this.pLL2N0Label.Name = "pLL2N0Label";
            this.pLL2N0Label.TabIndex = 0;
            this.pLL2N0Label.Text = "N:";
            // 
            // pLL2N0TextBox
            // 
            this.pLL2N0TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL2N0TextBox.Name = "pLL2N0TextBox";
            this.pLL2N0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2N0TextBox.TabIndex = 1;
            this.pLL2N0TextBox.Text = "4";
            this.pLL2N0TextBox.TextChanged += new System.EventHandler(this.pLL2N0TextBox_TextChanged);
            // 
            // pLL2P0Label
            // 
            this.pLL2P0Label.AutoSize = true;
            this.pLL2P0Label.Location = new System.Drawing.Point(88, 23);
            this.pLL2P0Label.Name = "pLL2P0Label";
            this.pLL2P0Label.TabIndex = 2;
            this.pLL2P0Label.Text = "P:";
            // 
            // pLL2P0TextBox
            // 
            this.pLL2P0TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL2P0TextBox.Name = "pLL2P0TextBox";
            this.pLL2P0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2P0TextBox.TabIndex = 3;
            this.pLL2P0TextBox.Text = "2";
            this.pLL2P0TextBox.TextChanged += new System.EventHandler(this.pLL2P0TextBox_TextChanged);
            // 
            // pLL2Q0Label
            // 
            this.pLL2Q0Label.AutoSize = true;
            this.pLL2Q0Label.Location = new System.Drawing.Point(168, 23);
            this.pLL2Q0Label.Name = "pLL2Q0Label";
            this.pLL2Q0Label.TabIndex = 4;
            this.pLL2Q0Label.Text = "Q:";
            // 
            // pLL2Q0TextBox
            // 
            this.pLL2Q0TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL2Q0TextBox.Name = "pLL2Q0TextBox";
            this.pLL2Q0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2Q0TextBox.TabIndex = 5;
            this.pLL2Q0TextBox.Text = "16";
            this.pLL2Q0TextBox.TextChanged += new System.EventHandler(this.pLL2Q0TextBox_TextChanged);
            // 
            // pLL2R0Label
            // 
            this.pLL2R0Label.AutoSize = true;
            this.pLL2R0Label.Location = new System.Drawing.Point(248, 23);
            this.pLL2R0Label.Name = "pLL2R0Label";
            this.pLL2R0Label.TabIndex = 6;
            this.pLL2R0Label.Text = "R:";
            // 
            // pLL2R0TextBox
            // 
            this.pLL2R0TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL2R0TextBox.Name = "pLL2R0TextBox";
            this.pLL2R0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2R0TextBox.TabIndex = 7;
            this.pLL2R0TextBox.Text = "0";
            this.pLL2R0TextBox.TextChanged += new System.EventHandler(this.pLL2R0TextBox_TextChanged);
            // 
            // fVCO2_0Label
            // 
            this.fVCO2_0Label.AutoSize = true;
            this.fVCO2_0Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO2_0Label.Name = "fVCO2_0Label";
            this.fVCO2_0Label.TabIndex = 8;
            this.fVCO2_0Label.Text = "VCO range:";
            // 
            // fVCO2_0ComboBox
            // 
            this.fVCO2_0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO2_0ComboBox.FormattingEnabled = true;
            this.fVCO2_0ComboBox.Items.AddRange(new object[] {
            "fvco2 < 125MHz",
            "125MHz <= fvco2 < 150MHz",
            "150MHz <= fvco2 < 175MHz",
            "175MHz <= fvco2"});
            this.fVCO2_0ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO2_0ComboBox.Name = "fVCO2_0ComboBox";
            this.fVCO2_0ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO2_0ComboBox.TabIndex = 9;
            this.fVCO2_0ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO2_0ComboBox_SelectedIndexChanged);
            // 
            // pLL2Calculator0Button
            // 
            this.pLL2Calculator0Button.Location = new System.Drawing.Point(8, 80);
            this.pLL2Calculator0Button.Name = "pLL2Calculator0Button";
            this.pLL2Calculator0Button.Size = new System.Drawing.Size(100, 23);
            this.pLL2Calculator0Button.TabIndex = 10;
            this.pLL2Calculator0Button.Text = "Calculator...";
            this.pLL2Calculator0Button.UseVisualStyleBackColor = true;
            this.pLL2Calculator0Button.Click += new System.EventHandler(this.pLL2Calculator0Button_Click);
            // 
            // pLL2_1GroupBox
            // 
            this.pLL2_1GroupBox.Controls.Add(this.pLL2N1Label);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2N1TextBox);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2P1Label);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2P1TextBox);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2Q1Label);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2Q1TextBox);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2R1Label);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2R1TextBox);
            this.pLL2_1GroupBox.Controls.Add(this.fVCO2_1Label);
            this.pLL2_1GroupBox.Controls.Add(this.fVCO2_1ComboBox);
            this.pLL2_1GroupBox.Controls.Add(this.pLL2Calculator1Button);
            this.pLL2_1GroupBox.Location = new System.Drawing.Point(6, 368);
            this.pLL2_1GroupBox.Name = "pLL2_1GroupBox";
            this.pLL2_1GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL2_1GroupBox.TabIndex = 2;
            this.pLL2_1GroupBox.TabStop = false;
            this.pLL2_1GroupBox.Text = "PLL2_1 (set 1)";
            // 
            // pLL2N1Label
            // 
            this.pLL2N1Label.AutoSize = true;
            this.pLL2N1Label.Location = new System.Drawing.Point(8, 23);
            this.pLL2N1Label.Name = "pLL2N1Label";
            this.pLL2N1Label.TabIndex = 0;
            this.pLL2N1Label.Text = "N:";
            // 
            // pLL2N1TextBox
            // 
            this.pLL2N1TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL2N1TextBox.Name = "pLL2N1TextBox";
            this.pLL2N1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2N1TextBox.TabIndex = 1;
            this.pLL2N1TextBox.Text = "4";
            this.pLL2N1TextBox.TextChanged += new System.EventHandler(this.pLL2N1TextBox_TextChanged);
            // 
            // pLL2P1Label
            // 
            this.pLL2P1Label.AutoSize = true;
            this.pLL2P1Label.Location = new System.Drawing.Point(88, 23);
            this.pLL2P1Label.Name = "pLL2P1Label";
            this.pLL2P1Label.TabIndex = 2;
            this.pLL2P1Label.Text = "P:";
            // 
            // pLL2P1TextBox
            // 
            this.pLL2P1TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL2P1TextBox.Name = "pLL2P1TextBox";
            this.pLL2P1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2P1TextBox.TabIndex = 3;
            this.pLL2P1TextBox.Text = "2";
            this.pLL2P1TextBox.TextChanged += new System.EventHandler(this.pLL2P1TextBox_TextChanged);
            // 
            // pLL2Q1Label
            // 
            this.pLL2Q1Label.AutoSize = true;
            this.pLL2Q1Label.Location = new System.Drawing.Point(168, 23);
            this.pLL2Q1Label.Name = "pLL2Q1Label";
            this.pLL2Q1Label.TabIndex = 4;
            this.pLL2Q1Label.Text = "Q:";
            // 
            // pLL2Q1TextBox
            // 
            this.pLL2Q1TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL2Q1TextBox.Name = "pLL2Q1TextBox";
            this.pLL2Q1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2Q1TextBox.TabIndex = 5;
            this.pLL2Q1TextBox.Text = "16";
            this.pLL2Q1TextBox.TextChanged += new System.EventHandler(this.pLL2Q1TextBox_TextChanged);
            // 
            // pLL2R1Label
            // 
            this.pLL2R1Label.AutoSize = true;
            this.pLL2R1Label.Location = new System.Drawing.Point(248, 23);
            this.pLL2R1Label.Name = "pLL2R1Label";
            this.pLL2R1Label.TabIndex = 6;
            this.pLL2R1Label.Text = "R:";
            // 
            // pLL2R1TextBox
            // 
            this.pLL2R1TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL2R1TextBox.Name = "pLL2R1TextBox";
            this.pLL2R1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL2R1TextBox.TabIndex = 7;
            this.pLL2R1TextBox.Text = "0";
            this.pLL2R1TextBox.TextChanged += new System.EventHandler(this.pLL2R1TextBox_TextChanged);
            // 
            // fVCO2_1Label
            // 
            this.fVCO2_1Label.AutoSize = true;
            this.fVCO2_1Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO2_1Label.Name = "fVCO2_1Label";
            this.fVCO2_1Label.TabIndex = 8;
            this.fVCO2_1Label.Text = "VCO range:";
            // 
            // fVCO2_1ComboBox
            // 
            this.fVCO2_1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO2_1ComboBox.FormattingEnabled = true;
            this.fVCO2_1ComboBox.Items.AddRange(new object[] {
            "fvco2 < 125MHz",
            "125MHz <= fvco2 < 150MHz",
            "150MHz <= fvco2 < 175MHz",
            "175MHz <= fvco2"});
            this.fVCO2_1ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO2_1ComboBox.Name = "fVCO2_1ComboBox";
            this.fVCO2_1ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO2_1ComboBox.TabIndex = 9;
            this.fVCO2_1ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO2_1ComboBox_SelectedIndexChanged);
            // 
            // pLL2Calculator1Button
            // 
            this.pLL2Calculator1Button.Location = new System.Drawing.Point(8, 80);
            this.pLL2Calculator1Button.Name = "pLL2Calculator1Button";
            this.pLL2Calculator1Button.Size = new System.Drawing.Size(100, 23);
            this.pLL2Calculator1Button.TabIndex = 10;
            this.pLL2Calculator1Button.Text = "Calculator...";
            this.pLL2Calculator1Button.UseVisualStyleBackColor = true;
            this.pLL2Calculator1Button.Click += new System.EventHandler(this.pLL2Calculator1Button_Click);
            // 
            // pLL2FrequencySelectionLabel
            // 
            this.pLL2FrequencySelectionLabel.AutoSize = true;
            this.pLL2FrequencySelectionLabel.Location = new System.Drawing.Point(450, 12);
            this.pLL2FrequencySelectionLabel.Name = "pLL2FrequencySelectionLabel";
            this.pLL2FrequencySelectionLabel.TabIndex = 3;
            this.pLL2FrequencySelectionLabel.Text = "Frequency selection";
            // 
            // pLL2SSCSelectionLabel
            // 
            this.pLL2SSCSelectionLabel.AutoSize = true;
            this.pLL2SSCSelectionLabel.Location = new System.Drawing.Point(560, 12);
            this.pLL2SSCSelectionLabel.Name = "pLL2SSCSelectionLabel";
            this.pLL2SSCSelectionLabel.TabIndex = 4;
            this.pLL2SSCSelectionLabel.Text = "SSC selection";
            // 
            // pLL2OutputStateDefinitionLabel
            // 
            this.pLL2OutputStateDefinitionLabel.AutoSize = true;
            this.pLL2OutputStateDefinitionLabel.Location = new System.Drawing.Point(680, 12);
            this.pLL2OutputStateDefinitionLabel.Name = "pLL2OutputStateDefinitionLabel";
            this.pLL2OutputStateDefinitionLabel.TabIndex = 5;
            this.pLL2OutputStateDefinitionLabel.Text = "Output state definition";
            // 
            // pLL2State000Label
            // 
            this.pLL2State000Label.AutoSize = true;
            this.pLL2State000Label.Location = new System.Drawing.Point(350, 37);
            this.pLL2State000Label.Name = "pLL2State000Label";
            this.pLL2State000Label.TabIndex = 6;
            this.pLL2State000Label.Text = "S2 S1 S0 = 000";
            // 
            // pLL2FrequencySelection000ComboBox
            // 
            this.pLL2FrequencySelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection000ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection000ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection000ComboBox.Location = new System.Drawing.Point(450, 34);
            this.pLL2FrequencySelection000ComboBox.Name = "pLL2FrequencySelection000ComboBox";
            this.pLL2FrequencySelection000ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection000ComboBox.TabIndex = 7;
            this.pLL2FrequencySelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection000ComboBox
            // 
            this.pLL2SSCSelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection000ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection000ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection000ComboBox.Location = new System.Drawing.Point(560, 34);
            this.pLL2SSCSelection000ComboBox.Name = "pLL2SSCSelection000ComboBox";
            this.pLL2SSCSelection000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection000ComboBox.TabIndex = 8;
            this.pLL2SSCSelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition000ComboBox
            // 
            this.pLL2OutputStateDefinition000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition000ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition000ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition000ComboBox.Location = new System.Drawing.Point(680, 34);
            this.pLL2OutputStateDefinition000ComboBox.Name = "pLL2OutputStateDefinition000ComboBox";
            this.pLL2OutputStateDefinition000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition000ComboBox.TabIndex = 9;
            this.pLL2OutputStateDefinition000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition000ComboBox_SelectedIndexChanged);
            // 
            // pLL2State001Label
            // 
            this.pLL2State001Label.AutoSize = true;
            this.pLL2State001Label.Location = new System.Drawing.Point(350, 65);
            this.pLL2State001Label.Name = "pLL2State001Label";
            this.pLL2State001Label.TabIndex = 10;
            this.pLL2State001Label.Text = "S2 S1 S0 = 001";
            // 
            // pLL2FrequencySelection001ComboBox
            // 
            this.pLL2FrequencySelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection001ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection001ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection001ComboBox.Location = new System.Drawing.Point(450, 62);
            this.pLL2FrequencySelection001ComboBox.Name = "pLL2FrequencySelection001ComboBox";
            this.pLL2FrequencySelection001ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection001ComboBox.TabIndex = 11;
            this.pLL2FrequencySelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection001ComboBox
            // 
            this.pLL2SSCSelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection001ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection001ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection001ComboBox.Location = new System.Drawing.Point(560, 62);
            this.pLL2SSCSelection001ComboBox.Name = "pLL2SSCSelection001ComboBox";
            this.pLL2SSCSelection001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection001ComboBox.TabIndex = 12;
            this.pLL2SSCSelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition001ComboBox
            // 
            this.pLL2OutputStateDefinition001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition001ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition001ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition001ComboBox.Location = new System.Drawing.Point(680, 62);
            this.pLL2OutputStateDefinition001ComboBox.Name = "pLL2OutputStateDefinition001ComboBox";
            this.pLL2OutputStateDefinition001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition001ComboBox.TabIndex = 13;
            this.pLL2OutputStateDefinition001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition001ComboBox_SelectedIndexChanged);
            // 
            // pLL2State010Label
            // 
            this.pLL2State010Label.AutoSize = true;
            this.pLL2State010Label.Location = new System.Drawing.Point(350, 93);
            this.pLL2State010Label.Name = "pLL2State010Label";
            this.pLL2State010Label.TabIndex = 14;
            this.pLL2State010Label.Text = "S2 S1 S0 = 010";
            // 
            // pLL2FrequencySelection010ComboBox
            // 
            this.pLL2FrequencySelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection010ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection010ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection010ComboBox.Location = new System.Drawing.Point(450, 90);
            this.pLL2FrequencySelection010ComboBox.Name = "pLL2FrequencySelection010ComboBox";
            this.pLL2FrequencySelection010ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection010ComboBox.TabIndex = 15;
            this.pLL2FrequencySelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection010ComboBox
            // 
            this.pLL2SSCSelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection010ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection010ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection010ComboBox.Location = new System.Drawing.Point(560, 90);
            this.pLL2SSCSelection010ComboBox.Name = "pLL2SSCSelection010ComboBox";
            this.pLL2SSCSelection010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection010ComboBox.TabIndex = 16;
            this.pLL2SSCSelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition010ComboBox
            // 
            this.pLL2OutputStateDefinition010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition010ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition010ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition010ComboBox.Location = new System.Drawing.Point(680, 90);
            this.pLL2OutputStateDefinition010ComboBox.Name = "pLL2OutputStateDefinition010ComboBox";
            this.pLL2OutputStateDefinition010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition010ComboBox.TabIndex = 17;
            this.pLL2OutputStateDefinition010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition010ComboBox_SelectedIndexChanged);
            // 
            // pLL2State011Label
            // 
            this.pLL2State011Label.AutoSize = true;
            this.pLL2State011Label.Location = new System.Drawing.Point(350, 121);
            this.pLL2State011Label.Name = "pLL2State011Label";
            this.pLL2State011Label.TabIndex = 18;
            this.pLL2State011Label.Text = "S2 S1 S0 = 011";
            // 
            // pLL2FrequencySelection011ComboBox
            // 
            this.pLL2FrequencySelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection011ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection011ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection011ComboBox.Location = new System.Drawing.Point(450, 118);
            this.pLL2FrequencySelection011ComboBox.Name = "pLL2FrequencySelection011ComboBox";
            this.pLL2FrequencySelection011ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection011ComboBox.TabIndex = 19;
            this.pLL2FrequencySelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection011ComboBox
            // 
            this.pLL2SSCSelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection011ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection011ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection011ComboBox.Location = new System.Drawing.Point(560, 118);
            this.pLL2SSCSelection011ComboBox.Name = "pLL2SSCSelection011ComboBox";
            this.pLL2SSCSelection011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection011ComboBox.TabIndex = 20;
            this.pLL2SSCSelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition011ComboBox
            // 
            this.pLL2OutputStateDefinition011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition011ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition011ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition011ComboBox.Location = new System.Drawing.Point(680, 118);
            this.pLL2OutputStateDefinition011ComboBox.Name = "pLL2OutputStateDefinition011ComboBox";
            this.pLL2OutputStateDefinition011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition011ComboBox.TabIndex = 21;
            this.pLL2OutputStateDefinition011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition011ComboBox_SelectedIndexChanged);
            // 
            // pLL2State100Label
            // 
            this.pLL2State100Label.AutoSize = true;
            this.pLL2State100Label.Location = new System.Drawing.Point(350, 149);
            this.pLL2State100Label.Name = "pLL2State100Label";
            this.pLL2State100Label.TabIndex = 22;
            this.pLL2State100Label.Text = "S2 S1 S0 = 100";
            // 
            // pLL2FrequencySelection100ComboBox
            // 
            this.pLL2FrequencySelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection100ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection100ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection100ComboBox.Location = new System.Drawing.Point(450, 146);
            this.pLL2FrequencySelection100ComboBox.Name = "pLL2FrequencySelection100ComboBox";
            this.pLL2FrequencySelection100ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection100ComboBox.TabIndex = 23;
            this.pLL2FrequencySelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection100ComboBox
            // 
            this.pLL2SSCSelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection100ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection100ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection100ComboBox.Location = new System.Drawing.Point(560, 146);
            this.pLL2SSCSelection100ComboBox.Name = "pLL2SSCSelection100ComboBox";
            this.pLL2SSCSelection100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection100ComboBox.TabIndex = 24;
            this.pLL2SSCSelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition100ComboBox
            // 
            this.pLL2OutputStateDefinition100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition100ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition100ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition100ComboBox.Location = new System.Drawing.Point(680, 146);
            this.pLL2OutputStateDefinition100ComboBox.Name = "pLL2OutputStateDefinition100ComboBox";
            this.pLL2OutputStateDefinition100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition100ComboBox.TabIndex = 25;
            this.pLL2OutputStateDefinition100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition100ComboBox_SelectedIndexChanged);
            // 
            // pLL2State101Label
            // 
            this.pLL2State101Label.AutoSize = true;
            this.pLL2State101Label.Location = new System.Drawing.Point(350, 177);
            this.pLL2State101Label.Name = "pLL2State101Label";
            this.pLL2State101Label.TabIndex = 26;
            this.pLL2State101Label.Text = "S2 S1 S0 = 101";
            // 
            // pLL2FrequencySelection101ComboBox
            // 
            this.pLL2FrequencySelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection101ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection101ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection101ComboBox.Location = new System.Drawing.Point(450, 174);
            this.pLL2FrequencySelection101ComboBox.Name = "pLL2FrequencySelection101ComboBox";
            this.pLL2FrequencySelection101ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection101ComboBox.TabIndex = 27;
            this.pLL2FrequencySelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection101ComboBox
            // 
            this.pLL2SSCSelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection101ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection101ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection101ComboBox.Location = new System.Drawing.Point(560, 174);
            this.pLL2SSCSelection101ComboBox.Name = "pLL2SSCSelection101ComboBox";
            this.pLL2SSCSelection101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection101ComboBox.TabIndex = 28;
            this.pLL2SSCSelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition101ComboBox
            // 
            this.pLL2OutputStateDefinition101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition101ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition101ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition101ComboBox.Location = new System.Drawing.Point(680, 174);
            this.pLL2OutputStateDefinition101ComboBox.Name = "pLL2OutputStateDefinition101ComboBox";
            this.pLL2OutputStateDefinition101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition101ComboBox.TabIndex = 29;
            this.pLL2OutputStateDefinition101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition101ComboBox_SelectedIndexChanged);
            // 
            // pLL2State110Label
            // 
            this.pLL2State110Label.AutoSize = true;
            this.pLL2State110Label.Location = new System.Drawing.Point(350, 205);
            this.pLL2State110Label.Name = "pLL2State110Label";
            this.pLL2State110Label.TabIndex = 30;
            this.pLL2State110Label.Text = "S2 S1 S0 = 110";
            // 
            // pLL2FrequencySelection110ComboBox
            // 
            this.pLL2FrequencySelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection110ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection110ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection110ComboBox.Location = new System.Drawing.Point(450, 202);
            this.pLL2FrequencySelection110ComboBox.Name = "pLL2FrequencySelection110ComboBox";
            this.pLL2FrequencySelection110ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection110ComboBox.TabIndex = 31;
            this.pLL2FrequencySelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection110ComboBox
            // 
            this.pLL2SSCSelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection110ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection110ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection110ComboBox.Location = new System.Drawing.Point(560, 202);
            this.pLL2SSCSelection110ComboBox.Name = "pLL2SSCSelection110ComboBox";
            this.pLL2SSCSelection110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection110ComboBox.TabIndex = 32;
            this.pLL2SSCSelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition110ComboBox
            // 
            this.pLL2OutputStateDefinition110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition110ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition110ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition110ComboBox.Location = new System.Drawing.Point(680, 202);
            this.pLL2OutputStateDefinition110ComboBox.Name = "pLL2OutputStateDefinition110ComboBox";
            this.pLL2OutputStateDefinition110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition110ComboBox.TabIndex = 33;
            this.pLL2OutputStateDefinition110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition110ComboBox_SelectedIndexChanged);
            // 
            // pLL2State111Label
            // 
            this.pLL2State111Label.AutoSize = true;
            this.pLL2State111Label.Location = new System.Drawing.Point(350, 233);
            this.pLL2State111Label.Name = "pLL2State111Label";
            this.pLL2State111Label.TabIndex = 34;
            this.pLL2State111Label.Text = "S2 S1 S0 = 111";
            // 
            // pLL2FrequencySelection111ComboBox
            // 
            this.pLL2FrequencySelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2FrequencySelection111ComboBox.FormattingEnabled = true;
            this.pLL2FrequencySelection111ComboBox.Items.AddRange(new object[] {
            "PLL2_0",
            "PLL2_1"});
            this.pLL2FrequencySelection111ComboBox.Location = new System.Drawing.Point(450, 230);
            this.pLL2FrequencySelection111ComboBox.Name = "pLL2FrequencySelection111ComboBox";
            this.pLL2FrequencySelection111ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL2FrequencySelection111ComboBox.TabIndex = 35;
            this.pLL2FrequencySelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2FrequencySelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL2SSCSelection111ComboBox
            // 
            this.pLL2SSCSelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2SSCSelection111ComboBox.FormattingEnabled = true;
            this.pLL2SSCSelection111ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL2SSCSelection111ComboBox.Location = new System.Drawing.Point(560, 230);
            this.pLL2SSCSelection111ComboBox.Name = "pLL2SSCSelection111ComboBox";
            this.pLL2SSCSelection111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2SSCSelection111ComboBox.TabIndex = 36;
            this.pLL2SSCSelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2SSCSelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL2OutputStateDefinition111ComboBox
            // 
            this.pLL2OutputStateDefinition111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL2OutputStateDefinition111ComboBox.FormattingEnabled = true;
            this.pLL2OutputStateDefinition111ComboBox.Items.AddRange(new object[] {
            "Y4Y5_ST0",
            "Y4Y5_ST1"});
            this.pLL2OutputStateDefinition111ComboBox.Location = new System.Drawing.Point(680, 230);
            this.pLL2OutputStateDefinition111ComboBox.Name = "pLL2OutputStateDefinition111ComboBox";
            this.pLL2OutputStateDefinition111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL2OutputStateDefinition111ComboBox.TabIndex = 37;
            this.pLL2OutputStateDefinition111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL2OutputStateDefinition111ComboBox_SelectedIndexChanged);
            // 
            // pLL3TabPage
            // 
            this.pLL3TabPage.Controls.Add(this.pLL3NoNameGroupBox);
            this.pLL3TabPage.Controls.Add(this.pLL3_0GroupBox);
            this.pLL3TabPage.Controls.Add(this.pLL3_1GroupBox);
            this.pLL3TabPage.Controls.Add(this.label42);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelectionLabel);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinitionLabel);
            this.pLL3TabPage.Controls.Add(this.pLL3State000Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection000ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection000ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition000ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State001Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection001ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection001ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition001ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State010Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection010ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection010ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition010ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State011Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection011ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection011ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition011ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State100Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection100ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection100ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition100ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State101Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection101ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection101ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition101ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State110Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection110ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection110ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition110ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3State111Label);
            this.pLL3TabPage.Controls.Add(this.pLL3FrequencySelection111ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3SSCSelection111ComboBox);
            this.pLL3TabPage.Controls.Add(this.pLL3OutputStateDefinition111ComboBox);
            this.pLL3TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL3TabPage.Name = "pLL3TabPage";
            this.pLL3TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL3TabPage.Size = new System.Drawing.Size(872, 494);
            this.pLL3TabPage.TabIndex = 3;
            this.pLL3TabPage.Text = "PLL3 Registers";
            this.pLL3TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL3NoNameGroupBox
            // 
            this.pLL3NoNameGroupBox.Controls.Add(this.mUX3Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.mUX3ComboBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.pDiv6Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.pDiv6TextBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.pDiv7Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.pDiv7TextBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.m6Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.m6ComboBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.m7Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.m7ComboBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.y6Y7_ST0Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.y6Y7_ST0ComboBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.y6Y7_ST1Label);
            this.pLL3NoNameGroupBox.Controls.Add(this.y6Y7_ST1ComboBox);
            this.pLL3NoNameGroupBox.Controls.Add(this.sSC3DCLabel);
            this.pLL3NoNameGroupBox.Controls.Add(this.sSC3DComboBox);
            this.pLL3NoNameGroupBox.Location = new System.Drawing.Point(6, 6);
            this.pLL3NoNameGroupBox.Name = "pLL3NoNameGroupBox";
            this.pLL3NoNameGroupBox.Size = new System.Drawing.Size(330, 236);
            this.pLL3NoNameGroupBox.TabIndex = 0;
            this.pLL3NoNameGroupBox.TabStop = false;
            this.pLL3NoNameGroupBox.Text = "PLL3 Outputs";
            // 
            // mUX3Label
            // 
            this.mUX3Label.AutoSize = true;
            this.mUX3Label.Location = new System.Drawing.Point(8, 23);
            this.mUX3Label.Name = "mUX3Label";
            this.mUX3Label.TabIndex = 0;
            this.mUX3Label.Text = "MUX3:";
            // 
            // mUX3ComboBox
            // 
            this.mUX3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mUX3ComboBox.FormattingEnabled = true;
            this.mUX3ComboBox.Items.AddRange(new object[] {
            "PLL3 bypass",
            "PLL3"});
            this.mUX3ComboBox.Location = new System.Drawing.Point(160, 20);
            this.mUX3ComboBox.Name = "mUX3ComboBox";
            this.mUX3ComboBox.Size = new System.Drawing.Size(150, 21);
            this.mUX3ComboBox.TabIndex = 1;
            this.mUX3ComboBox.SelectedIndexChanged += new System.EventHandler(this.mUX3ComboBox_SelectedIndexChanged);
            // 
            // pDiv6Label
            // 
            this.pDiv6Label.AutoSize = true;
            this.pDiv6Label.Location = new System.Drawing.Point(8, 49);
            this.pDiv6Label.Name = "pDiv6Label";
            this.pDiv6Label.TabIndex = 2;
            this.pDiv6Label.Text = "PDIV6:";
            // 
            // pDiv6TextBox
            // 
            this.pDiv6TextBox.Location = new System.Drawing.Point(160, 46);
            this.pDiv6TextBox.Name = "pDiv6TextBox";
            this.pDiv6TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv6TextBox.TabIndex = 3;
            this.pDiv6TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv6TextBox_KeyPress);
            this.pDiv6TextBox.Leave += new System.EventHandler(this.pDiv6TextBox_Leave);
            this.pDiv6TextBox.TextChanged += new System.EventHandler(this.pDiv6TextBox_TextChanged);
            // 
            // pDiv7Label
            // 
            this.pDiv7Label.AutoSize = true;
            this.pDiv7Label.Location = new System.Drawing.Point(8, 75);
            this.pDiv7Label.Name = "pDiv7Label";
            this.pDiv7Label.TabIndex = 4;
            this.pDiv7Label.Text = "PDIV7:";
            // 
            // pDiv7TextBox
            // 
            this.pDiv7TextBox.Location = new System.Drawing.Point(160, 72);
            this.pDiv7TextBox.Name = "pDiv7TextBox";
            this.pDiv7TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv7TextBox.TabIndex = 5;
            this.pDiv7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv7TextBox_KeyPress);
            this.pDiv7TextBox.Leave += new System.EventHandler(this.pDiv7TextBox_Leave);
            this.pDiv7TextBox.TextChanged += new System.EventHandler(this.pDiv7TextBox_TextChanged);
            // 
            // m6Label
            // 
            this.m6Label.AutoSize = true;
            this.m6Label.Location = new System.Drawing.Point(8, 101);
            this.m6Label.Name = "m6Label";
            this.m6Label.TabIndex = 6;
            this.m6Label.Text = "M6 (Y6 source):";
            // 
            // m6ComboBox
            // 
            this.m6ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m6ComboBox.FormattingEnabled = true;
            this.m6ComboBox.Items.AddRange(new object[] {
            "PDIV6",
            "PDIV4"});
            this.m6ComboBox.Location = new System.Drawing.Point(160, 98);
            this.m6ComboBox.Name = "m6ComboBox";
            this.m6ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m6ComboBox.TabIndex = 7;
            this.m6ComboBox.SelectedIndexChanged += new System.EventHandler(this.m6ComboBox_SelectedIndexChanged);
            // 
            // m7Label
            // 
            this.m7Label.AutoSize = true;
            this.m7Label.Location = new System.Drawing.Point(8, 127);
            this.m7Label.Name = "m7Label";
            this.m7Label.TabIndex = 8;
            this.m7Label.Text = "M7 (Y7 source):";
            // 
            // m7ComboBox
            // 
            this.m7ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m7ComboBox.FormattingEnabled = true;
            this.m7ComboBox.Items.AddRange(new object[] {
            "PDIV4",
            "PDIV6",
            "PDIV7"});
            this.m7ComboBox.Location = new System.Drawing.Point(160, 124);
            this.m7ComboBox.Name = "m7ComboBox";
            this.m7ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m7ComboBox.TabIndex = 9;
            this.m7ComboBox.SelectedIndexChanged += new System.EventHandler(this.m7ComboBox_SelectedIndexChanged);
            // 
            // y6Y7_ST0Label
            // 
            this.y6Y7_ST0Label.AutoSize = true;
            this.y6Y7_ST0Label.Location = new System.Drawing.Point(8, 153);
            this.y6Y7_ST0Label.Name = "y6Y7_ST0Label";
            this.y6Y7_ST0Label.TabIndex = 10;
            this.y6Y7_ST0Label.Text = "Y6Y7_ST0 (state 0):";
            // 
            // y6Y7_ST0ComboBox
            // 
            this.y6Y7_ST0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y6Y7_ST0ComboBox.FormattingEnabled = true;
            this.y6Y7_ST0ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y6Y7_ST0ComboBox.Location = new System.Drawing.Point(160, 150);
            this.y6Y7_ST0ComboBox.Name = "y6Y7_ST0ComboBox";
            this.y6Y7_ST0ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y6Y7_ST0ComboBox.TabIndex = 11;
            this.y6Y7_ST0ComboBox.SelectedIndexChanged += new System.EventHandler(this.y6Y7_ST0ComboBox_SelectedIndexChanged);
            // 
            // y6Y7_ST1Label
            // 
            this.y6Y7_ST1Label.AutoSize = true;
            this.y6Y7_ST1Label.Location = new System.Drawing.Point(8, 179);
            this.y6Y7_ST1Label.Name = "y6Y7_ST1Label";
            this.y6Y7_ST1Label.TabIndex = 12;
            this.y6Y7_ST1Label.Text = "Y6Y7_ST1 (state 1):";
            // 
            // y6Y7_ST1ComboBox
            // 
            this.y6Y7_ST1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y6Y7_ST1ComboBox.FormattingEnabled = true;
            this.y6Y7_ST1ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y6Y7_ST1ComboBox.Location = new System.Drawing.Point(160, 176);
            this.y6Y7_ST1ComboBox.Name = "y6Y7_ST1ComboBox";
            this.y6Y7_ST1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y6Y7_ST1ComboBox.TabIndex = 13;
            this.y6Y7_ST1ComboBox.SelectedIndexChanged += new System.EventHandler(this.y6Y7_ST1ComboBox_SelectedIndexChanged);
            // 
            // sSC3DCLabel
            // 
            this.sSC3DCLabel.AutoSize = true;
            this.sSC3DCLabel.Location = new System.Drawing.Point(8, 205);
            this.sSC3DCLabel.Name = "sSC3DCLabel";
            this.sSC3DCLabel.TabIndex = 14;
            this.sSC3DCLabel.Text = "SSC3 mode:";
            // 
            // sSC3DComboBox
            // 
            this.sSC3DComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sSC3DComboBox.FormattingEnabled = true;
            this.sSC3DComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            this.sSC3DComboBox.Location = new System.Drawing.Point(160, 202);
            this.sSC3DComboBox.Name = "sSC3DComboBox";
            this.sSC3DComboBox.Size = new System.Drawing.Size(150, 21);
            this.sSC3DComboBox.TabIndex = 15;
            this.sSC3DComboBox.SelectedIndexChanged += new System.EventHandler(this.sSC3DComboBox_SelectedIndexChanged);
            // 
            // pLL3_0GroupBox
            // 
            this.pLL3_0GroupBox.Controls.Add(this.pLL3N0Label);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3N0TextBox);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3P0Label);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3P0TextBox);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3Q0Label);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3Q0TextBox);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3R0Label);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3R0TextBox);
            this.pLL3_0GroupBox.Controls.Add(this.fVCO3_0Label);
            this.pLL3_0GroupBox.Controls.Add(this.fVCO3_0ComboBox);
            this.pLL3_0GroupBox.Controls.Add(this.pLL3Calculator0Button);
            this.pLL3_0GroupBox.Location = new System.Drawing.Point(6, 248);
            this.pLL3_0GroupBox.Name = "pLL3_0GroupBox";
            this.pLL3_0GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL3_0GroupBox.TabIndex = 1;
            this.pLL3_0GroupBox.TabStop = false;
            this.pLL3_0GroupBox.Text = "PLL3_0 (set 0)";
            // 
            // pLL3N0Label
            // 
            this.pLL3N0Label.AutoSize = true;
            this.pLL3N0Label.Location = new System.Drawing.Point(8, 23);
            this.pLL3N0Label.Name = "pLL3N0Label";
            this.pLL3N0Label.TabIndex = 0;
            this.pLL3N0Label.Text = "N:";
            // 
            // pLL3N0TextBox
            // 
            this.pLL3N0TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL3N0TextBox.Name = "pLL3N0TextBox";
            this.pLL3N0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3N0TextBox.TabIndex = 1;
            this.pLL3N0TextBox.Text = "4";
            this.pLL3N0TextBox.TextChanged += new System.EventHandler(this.pLL3N0TextBox_TextChanged);
            // 
            // pLL3P0Label
            // 
            this.pLL3P0Label.AutoSize = true;
            this.pLL3P0Label.Location = new System.Drawing.Point(88, 23);
            this.pLL3P0Label.Name = "pLL3P0Label";
            this.pLL3P0Label.TabIndex = 2;
            this.pLL3P0Label.Text = "P:";
            // 
            // pLL3P0TextBox
            // 
            this.pLL3P0TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL3P0TextBox.Name = "pLL3P0TextBox";
            this.pLL3P0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3P0TextBox.TabIndex = 3;
            this.pLL3P0TextBox.Text = "2";
            this.pLL3P0TextBox.TextChanged += new System.EventHandler(this.pLL3P0TextBox_TextChanged);
            // 
            // pLL3Q0Label
            // 
            this.pLL3Q0Label.AutoSize = true;
            this.pLL3Q0Label.Location = new System.Drawing.Point(168, 23);
            this.pLL3Q0Label.Name = "pLL3Q0Label";
            this.pLL3Q0Label.TabIndex = 4;
            this.pLL3Q0Label.Text = "Q:";
            // 
            // pLL3Q0TextBox
            // 
            this.pLL3Q0TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL3Q0TextBox.Name = "pLL3Q0TextBox";
            this.pLL3Q0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3Q0TextBox.TabIndex = 5;
            this.pLL3Q0TextBox.Text = "16";
            this.pLL3Q0TextBox.TextChanged += new System.EventHandler(this.pLL3Q0TextBox_TextChanged);
            // 
            // pLL3R0Label
            // 
            this.pLL3R0Label.AutoSize = true;
            this.pLL3R0Label.Location = new System.Drawing.Point(248, 23);
            this.pLL3R0Label.Name = "pLL3R0Label";
            this.pLL3R0Label.TabIndex = 6;
            this.pLL3R0Label.Text = "R:";
            // 
            // pLL3R0TextBox
            // 
            this.pLL3R0TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL3R0TextBox.Name = "pLL3R0TextBox";
            this.pLL3R0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3R0TextBox.TabIndex = 7;
            this.pLL3R0TextBox.Text = "0";
            this.pLL3R0TextBox.TextChanged += new System.EventHandler(this.pLL3R0TextBox_TextChanged);
            // 
            // fVCO3_0Label
            // 
            this.fVCO3_0Label.AutoSize = true;
            this.fVCO3_0Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO3_0Label.Name = "fVCO3_0Label";
            this.fVCO3_0Label.TabIndex = 8;
            this.fVCO3_0Label.Text = "VCO range:";
            // 
            // fVCO3_0ComboBox
            // 
            this.fVCO3_0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO3_0ComboBox.FormattingEnabled = true;
            this.fVCO3_0ComboBox.Items.AddRange(new object[] {
            "fvco3 < 125MHz",
            "125MHz <= fvco3 < 150MHz",
            "150MHz <= fvco3 < 175MHz",
            "175MHz <= fvco3"});
            this.fVCO3_0ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO3_0ComboBox.Name = "fVCO3_0ComboBox";
            this.fVCO3_0ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO3_0ComboBox.TabIndex = 9;
            this.fVCO3_0ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO3_0ComboBox_SelectedIndexChanged);
            // 
            // pLL3Calculator0Button
            // 
            this.pLL3Calculator0Button.Location = new System.Drawing.Point(8, 80);
            this.pLL3Calculator0Button.Name = "pLL3Calculator0Button";
            this.pLL3Calculator0Button.Size = new System.Drawing.Size(100, 23);
            this.pLL3Calculator0Button.TabIndex = 10;
            this.pLL3Calculator0Button.Text = "Calculator...";
            this.pLL3Calculator0Button.UseVisualStyleBackColor = true;
            this.pLL3Calculator0Button.Click += new System.EventHandler(this.pLL3Calculator0Button_Click);
            // 
            // pLL3_1GroupBox
            // 
            this.pLL3_1GroupBox.Controls.Add(this.pLL3N1Label);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3N1TextBox);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3P1Label);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3P1TextBox);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3Q1Label);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3Q1TextBox);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3R1Label);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3R1TextBox);
            this.pLL3_1GroupBox.Controls.Add(this.fVCO3_1Label);
            this.pLL3_1GroupBox.Controls.Add(this.fVCO3_1ComboBox);
            this.pLL3_1GroupBox.Controls.Add(this.pLL3Calculator1Button);
            this.pLL3_1GroupBox.Location = new System.Drawing.Point(6, 368);
            this.pLL3_1GroupBox.Name = "pLL3_1GroupBox";
            this.pLL3_1GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL3_1GroupBox.TabIndex = 2;
            this.pLL3_1GroupBox.TabStop = false;
            this.pLL3_1GroupBox.Text = "PLL3_1 (set 1)";
            // 
            // pLL3N1Label
            // 
            this.pLL3N1Label.AutoSize = true;
            this.pLL3N1Label.Location = new System.Drawing.Point(8, 23);
            this.pLL3N1Label.Name = "pLL3N1Label";
            this.pLL3N1Label.TabIndex = 0;
            this.pLL3N1Label.Text = "N:";
            // 
            // pLL3N1TextBox
            // 
            this.pLL3N1TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL3N1TextBox.Name = "pLL3N1TextBox";
            this.pLL3N1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3N1TextBox.TabIndex = 1;
            this.pLL3N1TextBox.Text = "4";
            this.pLL3N1TextBox.TextChanged += new System.EventHandler(this.pLL3N1TextBox_TextChanged);
            // 
            // pLL3P1Label
            // 
            this.pLL3P1Label.AutoSize = true;
            this.pLL3P1Label.Location = new System.Drawing.Point(88, 23);
            this.pLL3P1Label.Name = "pLL3P1Label";
            this.pLL3P1Label.TabIndex = 2;
            this.pLL3P1Label.Text = "P:";
            // 
            // pLL3P1TextBox
            // 
            this.pLL3P1TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL3P1TextBox.Name = "pLL3P1TextBox";
            this.pLL3P1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3P1TextBox.TabIndex = 3;
            this.pLL3P1TextBox.Text = "2";
            this.pLL3P1TextBox.TextChanged += new System.EventHandler(this.pLL3P1TextBox_TextChanged);
            // 
            // pLL3Q1Label
            // 
            this.pLL3Q1Label.AutoSize = true;
            this.pLL3Q1Label.Location = new System.Drawing.Point(168, 23);
            this.pLL3Q1Label.Name = "pLL3Q1Label";
            this.pLL3Q1Label.TabIndex = 4;
            this.pLL3Q1Label.Text = "Q:";
            // 
            // pLL3Q1TextBox
            // 
            this.pLL3Q1TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL3Q1TextBox.Name = "pLL3Q1TextBox";
            this.pLL3Q1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3Q1TextBox.TabIndex = 5;
            this.pLL3Q1TextBox.Text = "16";
            this.pLL3Q1TextBox.TextChanged += new System.EventHandler(this.pLL3Q1TextBox_TextChanged);
            // 
            // pLL3R1Label
            // 
            this.pLL3R1Label.AutoSize = true;
            this.pLL3R1Label.Location = new System.Drawing.Point(248, 23);
            this.pLL3R1Label.Name = "pLL3R1Label";
            this.pLL3R1Label.TabIndex = 6;
            this.pLL3R1Label.Text = "R:";
            // 
            // pLL3R1TextBox
            // 
            this.pLL3R1TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL3R1TextBox.Name = "pLL3R1TextBox";
            this.pLL3R1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL3R1TextBox.TabIndex = 7;
            this.pLL3R1TextBox.Text = "0";
            this.pLL3R1TextBox.TextChanged += new System.EventHandler(this.pLL3R1TextBox_TextChanged);
            // 
            // fVCO3_1Label
            // 
            this.fVCO3_1Label.AutoSize = true;
            this.fVCO3_1Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO3_1Label.Name = "fVCO3_1Label";
            this.fVCO3_1Label.TabIndex = 8;
            this.fVCO3_1Label.Text = "VCO range:";
            // 
            // fVCO3_1ComboBox
            // 
            this.fVCO3_1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO3_1ComboBox.FormattingEnabled = true;
            this.fVCO3_1ComboBox.Items.AddRange(new object[] {
            "fvco3 < 125MHz",
            "125MHz <= fvco3 < 150MHz",
            "150MHz <= fvco3 < 175MHz",
            "175MHz <= fvco3"});
            this.fVCO3_1ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO3_1ComboBox.Name = "fVCO3_1ComboBox";
            this.fVCO3_1ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO3_1ComboBox.TabIndex = 9;
            this.fVCO3_1ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO3_1ComboBox_SelectedIndexChanged);
            // 
            // pLL3Calculator1Button
            // 
            this.pLL3Calculator1Button.Location = new System.Drawing.Point(8, 80);
            this.pLL3Calculator1Button.Name = "pLL3Calculator1Button";
            this.pLL3Calculator1Button.Size = new System.Drawing.Size(100, 23);
            this.pLL3Calculator1Button.TabIndex = 10;
            this.pLL3Calculator1Button.Text = "Calculator...";
            this.pLL3Calculator1Button.UseVisualStyleBackColor = true;
            this.pLL3Calculator1Button.Click += new System.EventHandler(this.pLL3Calculator1Button_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(450, 12);
            this.label42.Name = "label42";
            this.label42.TabIndex = 3;
            this.label42.Text = "Frequency selection";
            // 
            // pLL3SSCSelectionLabel
            // 
            this.pLL3SSCSelectionLabel.AutoSize = true;
            this.pLL3SSCSelectionLabel.Location = new System.Drawing.Point(560, 12);
            this.pLL3SSCSelectionLabel.Name = "pLL3SSCSelectionLabel";
            this.pLL3SSCSelectionLabel.TabIndex = 4;
            this.pLL3SSCSelectionLabel.Text = "SSC selection";
            // 
            // pLL3OutputStateDefinitionLabel
            // 
            this.pLL3OutputStateDefinitionLabel.AutoSize = true;
            this.pLL3OutputStateDefinitionLabel.Location = new System.Drawing.Point(680, 12);
            this.pLL3OutputStateDefinitionLabel.Name = "pLL3OutputStateDefinitionLabel";
            this.pLL3OutputStateDefinitionLabel.TabIndex = 5;
            this.pLL3OutputStateDefinitionLabel.Text = "Output state definition";
            // 
            // pLL3State000Label
            // 
            this.pLL3State000Label.AutoSize = true;
            this.pLL3State000Label.Location = new System.Drawing.Point(350, 37);
            this.pLL3State000Label.Name = "pLL3State000Label";
            this.pLL3State000Label.TabIndex = 6;
            this.pLL3State000Label.Text = "S2 S1 S0 = 000";
            // 
            // pLL3FrequencySelection000ComboBox
            // 
            this.pLL3FrequencySelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection000ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection000ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection000ComboBox.Location = new System.Drawing.Point(450, 34);
            this.pLL3FrequencySelection000ComboBox.Name = "pLL3FrequencySelection000ComboBox";
            this.pLL3FrequencySelection000ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection000ComboBox.TabIndex = 7;
            this.pLL3FrequencySelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection000ComboBox
            // 
            this.pLL3SSCSelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection000ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection000ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection000ComboBox.Location = new System.Drawing.Point(560, 34);
            this.pLL3SSCSelection000ComboBox.Name = "pLL3SSCSelection000ComboBox";
            this.pLL3SSCSelection000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection000ComboBox.TabIndex = 8;
            this.pLL3SSCSelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition000ComboBox
            // 
            this.pLL3OutputStateDefinition000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition000ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition000ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition000ComboBox.Location = new System.Drawing.Point(680, 34);
            this.pLL3OutputStateDefinition000ComboBox.Name = "pLL3OutputStateDefinition000ComboBox";
            this.pLL3OutputStateDefinition000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition000ComboBox.TabIndex = 9;
            this.pLL3OutputStateDefinition000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition000ComboBox_SelectedIndexChanged);
            // 
            // pLL3State001Label
            // 
            this.pLL3State001Label.AutoSize = true;
            this.pLL3State001Label.Location = new System.Drawing.Point(350, 65);
            this.pLL3State001Label.Name = "pLL3State001Label";
            this.pLL3State001Label.TabIndex = 10;
            this.pLL3State001Label.Text = "S2 S1 S0 = 001";
            // 
            // pLL3FrequencySelection001ComboBox
            // 
            this.pLL3FrequencySelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection001ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection001ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection001ComboBox.Location = new System.Drawing.Point(450, 62);
            this.pLL3FrequencySelection001ComboBox.Name = "pLL3FrequencySelection001ComboBox";
            this.pLL3FrequencySelection001ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection001ComboBox.TabIndex = 11;
            this.pLL3FrequencySelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection001ComboBox
            // 
            this.pLL3SSCSelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection001ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection001ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection001ComboBox.Location = new System.Drawing.Point(560, 62);
            this.pLL3SSCSelection001ComboBox.Name = "pLL3SSCSelection001ComboBox";
            this.pLL3SSCSelection001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection001ComboBox.TabIndex = 12;
            this.pLL3SSCSelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition001ComboBox
            // 
            this.pLL3OutputStateDefinition001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition001ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition001ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition001ComboBox.Location = new System.Drawing.Point(680, 62);
            this.pLL3OutputStateDefinition001ComboBox.Name = "pLL3OutputStateDefinition001ComboBox";
            this.pLL3OutputStateDefinition001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition001ComboBox.TabIndex = 13;
            this.pLL3OutputStateDefinition001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition001ComboBox_SelectedIndexChanged);
            // 
            // pLL3State010Label
            // 
            this.pLL3State010Label.AutoSize = true;
            this.pLL3State010Label.Location = new System.Drawing.Point(350, 93);
            this.pLL3State010Label.Name = "pLL3State010Label";
            this.pLL3State010Label.TabIndex = 14;
            this.pLL3State010Label.Text = "S2 S1 S0 = 010";
            // 
            // pLL3FrequencySelection010ComboBox
            // 
            this.pLL3FrequencySelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection010ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection010ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection010ComboBox.Location = new System.Drawing.Point(450, 90);
            this.pLL3FrequencySelection010ComboBox.Name = "pLL3FrequencySelection010ComboBox";
            this.pLL3FrequencySelection010ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection010ComboBox.TabIndex = 15;
            this.pLL3FrequencySelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection010ComboBox
            // 
            this.pLL3SSCSelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection010ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection010ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection010ComboBox.Location = new System.Drawing.Point(560, 90);
            this.pLL3SSCSelection010ComboBox.Name = "pLL3SSCSelection010ComboBox";
            this.pLL3SSCSelection010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection010ComboBox.TabIndex = 16;
            this.pLL3SSCSelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition010ComboBox
            // 
            this.pLL3OutputStateDefinition010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition010ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition010ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition010ComboBox.Location = new System.Drawing.Point(680, 90);
            this.pLL3OutputStateDefinition010ComboBox.Name = "pLL3OutputStateDefinition010ComboBox";
            this.pLL3OutputStateDefinition010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition010ComboBox.TabIndex = 17;
            this.pLL3OutputStateDefinition010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition010ComboBox_SelectedIndexChanged);
            // 
            // pLL3State011Label
            // 
            this.pLL3State011Label.AutoSize = true;
            this.pLL3State011Label.Location = new System.Drawing.Point(350, 121);
            this.pLL3State011Label.Name = "pLL3State011Label";
            this.pLL3State011Label.TabIndex = 18;
            this.pLL3State011Label.Text = "S2 S1 S0 = 011";
            // 
            // pLL3FrequencySelection011ComboBox
            // 
            this.pLL3FrequencySelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection011ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection011ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection011ComboBox.Location = new System.Drawing.Point(450, 118);
            this.pLL3FrequencySelection011ComboBox.Name = "pLL3FrequencySelection011ComboBox";
            this.pLL3FrequencySelection011ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection011ComboBox.TabIndex = 19;
            this.pLL3FrequencySelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection011ComboBox
            // 
            this.pLL3SSCSelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection011ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection011ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection011ComboBox.Location = new System.Drawing.Point(560, 118);
            this.pLL3SSCSelection011ComboBox.Name = "pLL3SSCSelection011ComboBox";
            this.pLL3SSCSelection011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection011ComboBox.TabIndex = 20;
            this.pLL3SSCSelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition011ComboBox
            // 
            this.pLL3OutputStateDefinition011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition011ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition011ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition011ComboBox.Location = new System.Drawing.Point(680, 118);
            this.pLL3OutputStateDefinition011ComboBox.Name = "pLL3OutputStateDefinition011ComboBox";
            this.pLL3OutputStateDefinition011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition011ComboBox.TabIndex = 21;
            this.pLL3OutputStateDefinition011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition011ComboBox_SelectedIndexChanged);
            // 
            // pLL3State100Label
            // 
            this.pLL3State100Label.AutoSize = true;
            this.pLL3State100Label.Location = new System.Drawing.Point(350, 149);
            this.pLL3State100Label.Name = "pLL3State100Label";
            this.pLL3State100Label.TabIndex = 22;
            this.pLL3State100Label.Text = "S2 S1 S0 = 100";
            // 
            // pLL3FrequencySelection100ComboBox
            // 
            this.pLL3FrequencySelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection100ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection100ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection100ComboBox.Location = new System.Drawing.Point(450, 146);
            this.pLL3FrequencySelection100ComboBox.Name = "pLL3FrequencySelection100ComboBox";
            this.pLL3FrequencySelection100ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection100ComboBox.TabIndex = 23;
            this.pLL3FrequencySelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection100ComboBox
            // 
            this.pLL3SSCSelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection100ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection100ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection100ComboBox.Location = new System.Drawing.Point(560, 146);
            this.pLL3SSCSelection100ComboBox.Name = "pLL3SSCSelection100ComboBox";
            this.pLL3SSCSelection100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection100ComboBox.TabIndex = 24;
            this.pLL3SSCSelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition100ComboBox
            // 
            this.pLL3OutputStateDefinition100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition100ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition100ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition100ComboBox.Location = new System.Drawing.Point(680, 146);
            this.pLL3OutputStateDefinition100ComboBox.Name = "pLL3OutputStateDefinition100ComboBox";
            this.pLL3OutputStateDefinition100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition100ComboBox.TabIndex = 25;
            this.pLL3OutputStateDefinition100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition100ComboBox_SelectedIndexChanged);
            // 
            // pLL3State101Label
            // 
            this.pLL3State101Label.AutoSize = true;
            this.pLL3State101Label.Location = new System.Drawing.Point(350, 177);
            this.pLL3State101Label.Name = "pLL3State101Label";
            this.pLL3State101Label.TabIndex = 26;
            this.pLL3State101Label.Text = "S2 S1 S0 = 101";
            // 
            // pLL3FrequencySelection101ComboBox
            // 
            this.pLL3FrequencySelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection101ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection101ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection101ComboBox.Location = new System.Drawing.Point(450, 174);
            this.pLL3FrequencySelection101ComboBox.Name = "pLL3FrequencySelection101ComboBox";
            this.pLL3FrequencySelection101ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection101ComboBox.TabIndex = 27;
            this.pLL3FrequencySelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection101ComboBox
            // 
            this.pLL3SSCSelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection101ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection101ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection101ComboBox.Location = new System.Drawing.Point(560, 174);
            this.pLL3SSCSelection101ComboBox.Name = "pLL3SSCSelection101ComboBox";
            this.pLL3SSCSelection101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection101ComboBox.TabIndex = 28;
            this.pLL3SSCSelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition101ComboBox
            // 
            this.pLL3OutputStateDefinition101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition101ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition101ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition101ComboBox.Location = new System.Drawing.Point(680, 174);
            this.pLL3OutputStateDefinition101ComboBox.Name = "pLL3OutputStateDefinition101ComboBox";
            this.pLL3OutputStateDefinition101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition101ComboBox.TabIndex = 29;
            this.pLL3OutputStateDefinition101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition101ComboBox_SelectedIndexChanged);
            // 
            // pLL3State110Label
            // 
            this.pLL3State110Label.AutoSize = true;
            this.pLL3State110Label.Location = new System.Drawing.Point(350, 205);
            this.pLL3State110Label.Name = "pLL3State110Label";
            this.pLL3State110Label.TabIndex = 30;
            this.pLL3State110Label.Text = "S2 S1 S0 = 110";
            // 
            // pLL3FrequencySelection110ComboBox
            // 
            this.pLL3FrequencySelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection110ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection110ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection110ComboBox.Location = new System.Drawing.Point(450, 202);
            this.pLL3FrequencySelection110ComboBox.Name = "pLL3FrequencySelection110ComboBox";
            this.pLL3FrequencySelection110ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection110ComboBox.TabIndex = 31;
            this.pLL3FrequencySelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection110ComboBox
            // 
            this.pLL3SSCSelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection110ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection110ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection110ComboBox.Location = new System.Drawing.Point(560, 202);
            this.pLL3SSCSelection110ComboBox.Name = "pLL3SSCSelection110ComboBox";
            this.pLL3SSCSelection110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection110ComboBox.TabIndex = 32;
            this.pLL3SSCSelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition110ComboBox
            // 
            this.pLL3OutputStateDefinition110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition110ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition110ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition110ComboBox.Location = new System.Drawing.Point(680, 202);
            this.pLL3OutputStateDefinition110ComboBox.Name = "pLL3OutputStateDefinition110ComboBox";
            this.pLL3OutputStateDefinition110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition110ComboBox.TabIndex = 33;
            this.pLL3OutputStateDefinition110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition110ComboBox_SelectedIndexChanged);
            // 
            // pLL3State111Label
            // 
            this.pLL3State111Label.AutoSize = true;
            this.pLL3State111Label.Location = new System.Drawing.Point(350, 233);
            this.pLL3State111Label.Name = "pLL3State111Label";
            this.pLL3State111Label.TabIndex = 34;
            this.pLL3State111Label.Text = "S2 S1 S0 = 111";
            // 
            // pLL3FrequencySelection111ComboBox
            // 
            this.pLL3FrequencySelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3FrequencySelection111ComboBox.FormattingEnabled = true;
            this.pLL3FrequencySelection111ComboBox.Items.AddRange(new object[] {
            "PLL3_0",
            "PLL3_1"});
            this.pLL3FrequencySelection111ComboBox.Location = new System.Drawing.Point(450, 230);
            this.pLL3FrequencySelection111ComboBox.Name = "pLL3FrequencySelection111ComboBox";
            this.pLL3FrequencySelection111ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL3FrequencySelection111ComboBox.TabIndex = 35;
            this.pLL3FrequencySelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3FrequencySelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL3SSCSelection111ComboBox
            // 
            this.pLL3SSCSelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3SSCSelection111ComboBox.FormattingEnabled = true;
            this.pLL3SSCSelection111ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL3SSCSelection111ComboBox.Location = new System.Drawing.Point(560, 230);
            this.pLL3SSCSelection111ComboBox.Name = "pLL3SSCSelection111ComboBox";
            this.pLL3SSCSelection111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3SSCSelection111ComboBox.TabIndex = 36;
            this.pLL3SSCSelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3SSCSelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL3OutputStateDefinition111ComboBox
            // 
            this.pLL3OutputStateDefinition111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL3OutputStateDefinition111ComboBox.FormattingEnabled = true;
            this.pLL3OutputStateDefinition111ComboBox.Items.AddRange(new object[] {
            "Y6Y7_ST0",
            "Y6Y7_ST1"});
            this.pLL3OutputStateDefinition111ComboBox.Location = new System.Drawing.Point(680, 230);
            this.pLL3OutputStateDefinition111ComboBox.Name = "pLL3OutputStateDefinition111ComboBox";
            this.pLL3OutputStateDefinition111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL3OutputStateDefinition111ComboBox.TabIndex = 37;
            this.pLL3OutputStateDefinition111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL3OutputStateDefinition111ComboBox_SelectedIndexChanged);
            // 
            // pLL4TabPage
            // 
            this.pLL4TabPage.Controls.Add(this.pLL4NoNameGroupBox);
            this.pLL4TabPage.Controls.Add(this.pLL4_0GroupBox);
            this.pLL4TabPage.Controls.Add(this.pLL4_1GroupBox);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelectionLabel);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelectionLabel);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinitionLabel);
            this.pLL4TabPage.Controls.Add(this.pLL4State000Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection000ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection000ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition000ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State001Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection001ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection001ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition001ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State010Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection010ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection010ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition010ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State011Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection011ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection011ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition011ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State100Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection100ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection100ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition100ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State101Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection101ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection101ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition101ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State110Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection110ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection110ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition110ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4State111Label);
            this.pLL4TabPage.Controls.Add(this.pLL4FrequencySelection111ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4SSCSelection111ComboBox);
            this.pLL4TabPage.Controls.Add(this.pLL4OutputStateDefinition111ComboBox);
            this.pLL4TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL4TabPage.Name = "pLL4TabPage";
            this.pLL4TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL4TabPage.Size = new System.Drawing.Size(872, 494);
            this.pLL4TabPage.TabIndex = 4;
            this.pLL4TabPage.Text = "PLL4 Registers";
            this.pLL4TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL4NoNameGroupBox
            // 
            this.pLL4NoNameGroupBox.Controls.Add(this.mUX4Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.mUX4ComboBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.pDiv8Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.pDiv8TextBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.pDiv9Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.pDiv9TextBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.m8Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.m8ComboBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.m9Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.m9ComboBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.y8Y9_ST0Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.y8Y9_ST0ComboBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.y8Y9_ST1Label);
            this.pLL4NoNameGroupBox.Controls.Add(this.y8Y9_ST1ComboBox);
            this.pLL4NoNameGroupBox.Controls.Add(this.sSC4DCLabel);
            this.pLL4NoNameGroupBox.Controls.Add(this.sSC4DComboBox);
            this.pLL4NoNameGroupBox.Location = new System.Drawing.Point(6, 6);
            this.pLL4NoNameGroupBox.Name = "pLL4NoNameGroupBox";
            this.pLL4NoNameGroupBox.Size = new System.Drawing.Size(330, 236);
            this.pLL4NoNameGroupBox.TabIndex = 0;
            this.pLL4NoNameGroupBox.TabStop = false;
            this.pLL4NoNameGroupBox.Text = "PLL4 Outputs";
            // 
            // mUX4Label
            // 
            this.mUX4Label.AutoSize = true;
            this.mUX4Label.Location = new System.Drawing.Point(8, 23);
            this.mUX4Label.Name = "mUX4Label";
            this.mUX4Label.TabIndex = 0;
            this.mUX4Label.Text = "MUX4:";
            // 
            // mUX4ComboBox
            // 
            this.mUX4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mUX4ComboBox.FormattingEnabled = true;
            this.mUX4ComboBox.Items.AddRange(new object[] {
            "PLL4 bypass",
            "PLL4"});
            this.mUX4ComboBox.Location = new System.Drawing.Point(160, 20);
            this.mUX4ComboBox.Name = "mUX4ComboBox";
            this.mUX4ComboBox.Size = new System.Drawing.Size(150, 21);
            this.mUX4ComboBox.TabIndex = 1;
            this.mUX4ComboBox.SelectedIndexChanged += new System.EventHandler(this.mUX4ComboBox_SelectedIndexChanged);
            // 
            // pDiv8Label
            // 
            this.pDiv8Label.AutoSize = true;
            this.pDiv8Label.Location = new System.Drawing.Point(8, 49);
            this.pDiv8Label.Name = "pDiv8Label";
            this.pDiv8Label.TabIndex = 2;
            this.pDiv8Label.Text = "PDIV8:";
            // 
            // pDiv8TextBox
            // 
            this.pDiv8TextBox.Location = new System.Drawing.Point(160, 46);
            this.pDiv8TextBox.Name = "pDiv8TextBox";
            this.pDiv8TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv8TextBox.TabIndex = 3;
            this.pDiv8TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv8TextBox_KeyPress);
            this.pDiv8TextBox.Leave += new System.EventHandler(this.pDiv8TextBox_Leave);
            this.pDiv8TextBox.TextChanged += new System.EventHandler(this.pDiv8TextBox_TextChanged);
            // 
            // pDiv9Label
            // 
            this.pDiv9Label.AutoSize = true;
            this.pDiv9Label.Location = new System.Drawing.Point(8, 75);
            this.pDiv9Label.Name = "pDiv9Label";
            this.pDiv9Label.TabIndex = 4;
            this.pDiv9Label.Text = "PDIV9:";
            // 
            // pDiv9TextBox
            // 
            this.pDiv9TextBox.Location = new System.Drawing.Point(160, 72);
            this.pDiv9TextBox.Name = "pDiv9TextBox";
            this.pDiv9TextBox.Size = new System.Drawing.Size(150, 20);
            this.pDiv9TextBox.TabIndex = 5;
            this.pDiv9TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pDiv9TextBox_KeyPress);
            this.pDiv9TextBox.Leave += new System.EventHandler(this.pDiv9TextBox_Leave);
            this.pDiv9TextBox.TextChanged += new System.EventHandler(this.pDiv9TextBox_TextChanged);
            // 
            // m8Label
            // 
            this.m8Label.AutoSize = true;
            this.m8Label.Location = new System.Drawing.Point(8, 101);
            this.m8Label.Name = "m8Label";
            this.m8Label.TabIndex = 6;
            this.m8Label.Text = "M8 (Y8 source):";
            // 
            // m8ComboBox
            // 
            this.m8ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m8ComboBox.FormattingEnabled = true;
            this.m8ComboBox.Items.AddRange(new object[] {
            "PDIV8",
            "PDIV6"});
            this.m8ComboBox.Location = new System.Drawing.Point(160, 98);
            this.m8ComboBox.Name = "m8ComboBox";
            this.m8ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m8ComboBox.TabIndex = 7;
            this.m8ComboBox.SelectedIndexChanged += new System.EventHandler(this.m8ComboBox_SelectedIndexChanged);
            // 
            // m9Label
            // 
            this.m9Label.AutoSize = true;
            this.m9Label.Location = new System.Drawing.Point(8, 127);
            this.m9Label.Name = "m9Label";
            this.m9Label.TabIndex = 8;
            this.m9Label.Text = "M9 (Y9 source):";
            // 
            // m9ComboBox
            // 
            this.m9ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m9ComboBox.FormattingEnabled = true;
            this.m9ComboBox.Items.AddRange(new object[] {
            "PDIV6",
            "PDIV8",
            "PDIV9"});
            this.m9ComboBox.Location = new System.Drawing.Point(160, 124);
            this.m9ComboBox.Name = "m9ComboBox";
            this.m9ComboBox.Size = new System.Drawing.Size(150, 21);
            this.m9ComboBox.TabIndex = 9;
            this.m9ComboBox.SelectedIndexChanged += new System.EventHandler(this.m9ComboBox_SelectedIndexChanged);
            // 
            // y8Y9_ST0Label
            // 
            this.y8Y9_ST0Label.AutoSize = true;
            this.y8Y9_ST0Label.Location = new System.Drawing.Point(8, 153);
            this.y8Y9_ST0Label.Name = "y8Y9_ST0Label";
            this.y8Y9_ST0Label.TabIndex = 10;
            this.y8Y9_ST0Label.Text = "Y8Y9_ST0 (state 0):";
            // 
            // y8Y9_ST0ComboBox
            // 
            this.y8Y9_ST0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y8Y9_ST0ComboBox.FormattingEnabled = true;
            this.y8Y9_ST0ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y8Y9_ST0ComboBox.Location = new System.Drawing.Point(160, 150);
            this.y8Y9_ST0ComboBox.Name = "y8Y9_ST0ComboBox";
            this.y8Y9_ST0ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y8Y9_ST0ComboBox.TabIndex = 11;
            this.y8Y9_ST0ComboBox.SelectedIndexChanged += new System.EventHandler(this.y8Y9_ST0ComboBox_SelectedIndexChanged);
            // 
            // y8Y9_ST1Label
            // 
            this.y8Y9_ST1Label.AutoSize = true;
            this.y8Y9_ST1Label.Location = new System.Drawing.Point(8, 179);
            this.y8Y9_ST1Label.Name = "y8Y9_ST1Label";
            this.y8Y9_ST1Label.TabIndex = 12;
            this.y8Y9_ST1Label.Text = "Y8Y9_ST1 (state 1):";
            // 
            // y8Y9_ST1ComboBox
            // 
            this.y8Y9_ST1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.y8Y9_ST1ComboBox.FormattingEnabled = true;
            this.y8Y9_ST1ComboBox.Items.AddRange(new object[] {
            "Power down",
            "3-state",
            "Low",
            "Enabled"});
            this.y8Y9_ST1ComboBox.Location = new System.Drawing.Point(160, 176);
            this.y8Y9_ST1ComboBox.Name = "y8Y9_ST1ComboBox";
            this.y8Y9_ST1ComboBox.Size = new System.Drawing.Size(150, 21);
            this.y8Y9_ST1ComboBox.TabIndex = 13;
            this.y8Y9_ST1ComboBox.SelectedIndexChanged += new System.EventHandler(this.y8Y9_ST1ComboBox_SelectedIndexChanged);
            // 
            // sSC4DCLabel
            // 
            this.sSC4DCLabel.AutoSize = true;
            this.sSC4DCLabel.Location = new System.Drawing.Point(8, 205);
            this.sSC4DCLabel.Name = "sSC4DCLabel";
            this.sSC4DCLabel.TabIndex = 14;
            this.sSC4DCLabel.Text = "SSC4 mode:";
            // 
            // sSC4DComboBox
            // 
            this.sSC4DComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sSC4DComboBox.FormattingEnabled = true;
            this.sSC4DComboBox.Items.AddRange(new object[] {
            "Down",
            "Center"});
            this.sSC4DComboBox.Location = new System.Drawing.Point(160, 202);
            this.sSC4DComboBox.Name = "sSC4DComboBox";
            this.sSC4DComboBox.Size = new System.Drawing.Size(150, 21);
            this.sSC4DComboBox.TabIndex = 15;
            this.sSC4DComboBox.SelectedIndexChanged += new System.EventHandler(this.sSC4DComboBox_SelectedIndexChanged);
            // 
            // pLL4_0GroupBox
            // 
            this.pLL4_0GroupBox.Controls.Add(this.pLL4N0Llabel);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4N0TextBox);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4P0Label);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4P0TextBox);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4Q0Label);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4Q0TextBox);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4R0Label);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4R0TextBox);
            this.pLL4_0GroupBox.Controls.Add(this.fVCO4_0Label);
            this.pLL4_0GroupBox.Controls.Add(this.fVCO4_0ComboBox);
            this.pLL4_0GroupBox.Controls.Add(this.pLL4Calculator0Button);
            this.pLL4_0GroupBox.Location = new System.Drawing.Point(6, 248);
            this.pLL4_0GroupBox.Name = "pLL4_0GroupBox";
            this.pLL4_0GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL4_0GroupBox.TabIndex = 1;
            this.pLL4_0GroupBox.TabStop = false;
            this.pLL4_0GroupBox.Text = "PLL4_0 (set 0)";
            // 
            // pLL4N0Llabel
            // 
            this.pLL4N0Llabel.AutoSize = true;
            this.pLL4N0Llabel.Location = new System.Drawing.Point(8, 23);
            this.pLL4N0Llabel.Name = "pLL4N0Llabel";
            this.pLL4N0Llabel.TabIndex = 0;
            this.pLL4N0Llabel.Text = "N:";
            // 
            // pLL4N0TextBox
            // 
            this.pLL4N0TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL4N0TextBox.Name = "pLL4N0TextBox";
            this.pLL4N0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4N0TextBox.TabIndex = 1;
            this.pLL4N0TextBox.Text = "4";
            this.pLL4N0TextBox.TextChanged += new System.EventHandler(this.pLL4N0TextBox_TextChanged);
            // 
            // pLL4P0Label
            // 
            this.pLL4P0Label.AutoSize = true;
            this.pLL4P0Label.Location = new System.Drawing.Point(88, 23);
            this.pLL4P0Label.Name = "pLL4P0Label";
            this.pLL4P0Label.TabIndex = 2;
            this.pLL4P0Label.Text = "P:";
            // 
            // pLL4P0TextBox
            // 
            this.pLL4P0TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL4P0TextBox.Name = "pLL4P0TextBox";
            this.pLL4P0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4P0TextBox.TabIndex = 3;
            this.pLL4P0TextBox.Text = "2";
            this.pLL4P0TextBox.TextChanged += new System.EventHandler(this.pLL4P0TextBox_TextChanged);
            // 
            // pLL4Q0Label
            // 
            this.pLL4Q0Label.AutoSize = true;
            this.pLL4Q0Label.Location = new System.Drawing.Point(168, 23);
            this.pLL4Q0Label.Name = "pLL4Q0Label";
            this.pLL4Q0Label.TabIndex = 4;
            this.pLL4Q0Label.Text = "Q:";
            // 
            // pLL4Q0TextBox
            // 
            this.pLL4Q0TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL4Q0TextBox.Name = "pLL4Q0TextBox";
            this.pLL4Q0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4Q0TextBox.TabIndex = 5;
            this.pLL4Q0TextBox.Text = "16";
            this.pLL4Q0TextBox.TextChanged += new System.EventHandler(this.pLL4Q0TextBox_TextChanged);
            // 
            // pLL4R0Label
            // 
            this.pLL4R0Label.AutoSize = true;
            this.pLL4R0Label.Location = new System.Drawing.Point(248, 23);
            this.pLL4R0Label.Name = "pLL4R0Label";
            this.pLL4R0Label.TabIndex = 6;
            this.pLL4R0Label.Text = "R:";
            // 
            // pLL4R0TextBox
            // 
            this.pLL4R0TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL4R0TextBox.Name = "pLL4R0TextBox";
            this.pLL4R0TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4R0TextBox.TabIndex = 7;
            this.pLL4R0TextBox.Text = "0";
            this.pLL4R0TextBox.TextChanged += new System.EventHandler(this.pLL4R0TextBox_TextChanged);
            // 
            // fVCO4_0Label
            // 
            this.fVCO4_0Label.AutoSize = true;
            this.fVCO4_0Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO4_0Label.Name = "fVCO4_0Label";
            this.fVCO4_0Label.TabIndex = 8;
            this.fVCO4_0Label.Text = "VCO range:";
            // 
            // fVCO4_0ComboBox
            // 
            this.fVCO4_0ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO4_0ComboBox.FormattingEnabled = true;
            this.fVCO4_0ComboBox.Items.AddRange(new object[] {
            "fvco4 < 125MHz",
            "125MHz <= fvco4 < 150MHz",
            "150MHz <= fvco4 < 175MHz",
            "175MHz <= fvco4"});
            this.fVCO4_0ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO4_0ComboBox.Name = "fVCO4_0ComboBox";
            this.fVCO4_0ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO4_0ComboBox.TabIndex = 9;
            this.fVCO4_0ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO4_0ComboBox_SelectedIndexChanged);
            // 
            // pLL4Calculator0Button
            // 
            this.pLL4Calculator0Button.Location = new System.Drawing.Point(8, 80);
            this.pLL4Calculator0Button.Name = "pLL4Calculator0Button";
            this.pLL4Calculator0Button.Size = new System.Drawing.Size(100, 23);
            this.pLL4Calculator0Button.TabIndex = 10;
            this.pLL4Calculator0Button.Text = "Calculator...";
            this.pLL4Calculator0Button.UseVisualStyleBackColor = true;
            this.pLL4Calculator0Button.Click += new System.EventHandler(this.pLL4Calculator0Button_Click);
            // 
            // pLL4_1GroupBox
            // 
            this.pLL4_1GroupBox.Controls.Add(this.pLL4N1Label);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4N1TextBox);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4P1Label);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4P1TextBox);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4Q1Label);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4Q1TextBox);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4R1Label);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4R1TextBox);
            this.pLL4_1GroupBox.Controls.Add(this.fVCO4_1Label);
            this.pLL4_1GroupBox.Controls.Add(this.fVCO4_1ComboBox);
            this.pLL4_1GroupBox.Controls.Add(this.pLL4Calculator1Button);
            this.pLL4_1GroupBox.Location = new System.Drawing.Point(6, 368);
            this.pLL4_1GroupBox.Name = "pLL4_1GroupBox";
            this.pLL4_1GroupBox.Size = new System.Drawing.Size(330, 112);
            this.pLL4_1GroupBox.TabIndex = 2;
            this.pLL4_1GroupBox.TabStop = false;
            this.pLL4_1GroupBox.Text = "PLL4_1 (set 1)";
            // 
            // pLL4N1Label
            // 
            this.pLL4N1Label.AutoSize = true;
            this.pLL4N1Label.Location = new System.Drawing.Point(8, 23);
            this.pLL4N1Label.Name = "pLL4N1Label";
            this.pLL4N1Label.TabIndex = 0;
            this.pLL4N1Label.Text = "N:";
            // 
            // pLL4N1TextBox
            // 
            this.pLL4N1TextBox.Location = new System.Drawing.Point(28, 20);
            this.pLL4N1TextBox.Name = "pLL4N1TextBox";
            this.pLL4N1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4N1TextBox.TabIndex = 1;
            this.pLL4N1TextBox.Text = "4";
            this.pLL4N1TextBox.TextChanged += new System.EventHandler(this.pLL4N1TextBox_TextChanged);
            // 
            // pLL4P1Label
            // 
            this.pLL4P1Label.AutoSize = true;
            this.pLL4P1Label.Location = new System.Drawing.Point(88, 23);
            this.pLL4P1Label.Name = "pLL4P1Label";
            this.pLL4P1Label.TabIndex = 2;
            this.pLL4P1Label.Text = "P:";
            // 
            // pLL4P1TextBox
            // 
            this.pLL4P1TextBox.Location = new System.Drawing.Point(108, 20);
            this.pLL4P1TextBox.Name = "pLL4P1TextBox";
            this.pLL4P1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4P1TextBox.TabIndex = 3;
            this.pLL4P1TextBox.Text = "2";
            this.pLL4P1TextBox.TextChanged += new System.EventHandler(this.pLL4P1TextBox_TextChanged);
            // 
            // pLL4Q1Label
            // 
            this.pLL4Q1Label.AutoSize = true;
            this.pLL4Q1Label.Location = new System.Drawing.Point(168, 23);
            this.pLL4Q1Label.Name = "pLL4Q1Label";
            this.pLL4Q1Label.TabIndex = 4;
            this.pLL4Q1Label.Text = "Q:";
            // 
            // pLL4Q1TextBox
            // 
            this.pLL4Q1TextBox.Location = new System.Drawing.Point(188, 20);
            this.pLL4Q1TextBox.Name = "pLL4Q1TextBox";
            this.pLL4Q1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4Q1TextBox.TabIndex = 5;
            this.pLL4Q1TextBox.Text = "16";
            this.pLL4Q1TextBox.TextChanged += new System.EventHandler(this.pLL4Q1TextBox_TextChanged);
            // 
            // pLL4R1Label
            // 
            this.pLL4R1Label.AutoSize = true;
            this.pLL4R1Label.Location = new System.Drawing.Point(248, 23);
            this.pLL4R1Label.Name = "pLL4R1Label";
            this.pLL4R1Label.TabIndex = 6;
            this.pLL4R1Label.Text = "R:";
            // 
            // pLL4R1TextBox
            // 
            this.pLL4R1TextBox.Location = new System.Drawing.Point(268, 20);
            this.pLL4R1TextBox.Name = "pLL4R1TextBox";
            this.pLL4R1TextBox.Size = new System.Drawing.Size(50, 20);
            this.pLL4R1TextBox.TabIndex = 7;
            this.pLL4R1TextBox.Text = "0";
            // 
            // fVCO4_1Label
            // 
            this.fVCO4_1Label.AutoSize = true;
            this.fVCO4_1Label.Location = new System.Drawing.Point(8, 53);
            this.fVCO4_1Label.Name = "fVCO4_1Label";
            this.fVCO4_1Label.TabIndex = 8;
            this.fVCO4_1Label.Text = "VCO range:";
            // 
            // fVCO4_1ComboBox
            // 
            this.fVCO4_1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fVCO4_1ComboBox.FormattingEnabled = true;
            this.fVCO4_1ComboBox.Items.AddRange(new object[] {
            "fvco4 < 125MHz",
            "125MHz <= fvco4 < 150MHz",
            "150MHz <= fvco4 < 175MHz",
            "175MHz <= fvco4"});
            this.fVCO4_1ComboBox.Location = new System.Drawing.Point(80, 50);
            this.fVCO4_1ComboBox.Name = "fVCO4_1ComboBox";
            this.fVCO4_1ComboBox.Size = new System.Drawing.Size(230, 21);
            this.fVCO4_1ComboBox.TabIndex = 9;
            this.fVCO4_1ComboBox.SelectedIndexChanged += new System.EventHandler(this.fVCO4_1ComboBox_SelectedIndexChanged);
            // 
            // pLL4Calculator1Button
            // 
            this.pLL4Calculator1Button.Location = new System.Drawing.Point(8, 80);
            this.pLL4Calculator1Button.Name = "pLL4Calculator1Button";
            this.pLL4Calculator1Button.Size = new System.Drawing.Size(100, 23);
            this.pLL4Calculator1Button.TabIndex = 10;
            this.pLL4Calculator1Button.Text = "Calculator...";
            this.pLL4Calculator1Button.UseVisualStyleBackColor = true;
            this.pLL4Calculator1Button.Click += new System.EventHandler(this.pLL4Calculator1Button_Click);
            // 
            // pLL4FrequencySelectionLabel
            // 
            this.pLL4FrequencySelectionLabel.AutoSize = true;
            this.pLL4FrequencySelectionLabel.Location = new System.Drawing.Point(450, 12);
            this.pLL4FrequencySelectionLabel.Name = "pLL4FrequencySelectionLabel";
            this.pLL4FrequencySelectionLabel.TabIndex = 3;
            this.pLL4FrequencySelectionLabel.Text = "Frequency selection";
            // 
            // pLL4SSCSelectionLabel
            // 
            this.pLL4SSCSelectionLabel.AutoSize = true;
            this.pLL4SSCSelectionLabel.Location = new System.Drawing.Point(560, 12);
            this.pLL4SSCSelectionLabel.Name = "pLL4SSCSelectionLabel";
            this.pLL4SSCSelectionLabel.TabIndex = 4;
            this.pLL4SSCSelectionLabel.Text = "SSC selection";
            // 
            // pLL4OutputStateDefinitionLabel
            // 
            this.pLL4OutputStateDefinitionLabel.AutoSize = true;
            this.pLL4OutputStateDefinitionLabel.Location = new System.Drawing.Point(680, 12);
            this.pLL4OutputStateDefinitionLabel.Name = "pLL4OutputStateDefinitionLabel";
            this.pLL4OutputStateDefinitionLabel.TabIndex = 5;
            this.pLL4OutputStateDefinitionLabel.Text = "Output state definition";
            // 
            // pLL4State000Label
            // 
            this.pLL4State000Label.AutoSize = true;
            this.pLL4State000Label.Location = new System.Drawing.Point(350, 37);
            this.pLL4State000Label.Name = "pLL4State000Label";
            this.pLL4State000Label.TabIndex = 6;
            this.pLL4State000Label.Text = "S2 S1 S0 = 000";
            // 
            // pLL4FrequencySelection000ComboBox
            // 
            this.pLL4FrequencySelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection000ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection000ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection000ComboBox.Location = new System.Drawing.Point(450, 34);
            this.pLL4FrequencySelection000ComboBox.Name = "pLL4FrequencySelection000ComboBox";
            this.pLL4FrequencySelection000ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection000ComboBox.TabIndex = 7;
            this.pLL4FrequencySelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection000ComboBox
            // 
            this.pLL4SSCSelection000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection000ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection000ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection000ComboBox.Location = new System.Drawing.Point(560, 34);
            this.pLL4SSCSelection000ComboBox.Name = "pLL4SSCSelection000ComboBox";
            this.pLL4SSCSelection000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection000ComboBox.TabIndex = 8;
            this.pLL4SSCSelection000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection000ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition000ComboBox
            // 
            this.pLL4OutputStateDefinition000ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition000ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition000ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition000ComboBox.Location = new System.Drawing.Point(680, 34);
            this.pLL4OutputStateDefinition000ComboBox.Name = "pLL4OutputStateDefinition000ComboBox";
            this.pLL4OutputStateDefinition000ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition000ComboBox.TabIndex = 9;
            this.pLL4OutputStateDefinition000ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition000ComboBox_SelectedIndexChanged);
            // 
            // pLL4State001Label
            // 
            this.pLL4State001Label.AutoSize = true;
            this.pLL4State001Label.Location = new System.Drawing.Point(350, 65);
            this.pLL4State001Label.Name = "pLL4State001Label";
            this.pLL4State001Label.TabIndex = 10;
            this.pLL4State001Label.Text = "S2 S1 S0 = 001";
            // 
            // pLL4FrequencySelection001ComboBox
            // 
            this.pLL4FrequencySelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection001ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection001ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection001ComboBox.Location = new System.Drawing.Point(450, 62);
            this.pLL4FrequencySelection001ComboBox.Name = "pLL4FrequencySelection001ComboBox";
            this.pLL4FrequencySelection001ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection001ComboBox.TabIndex = 11;
            this.pLL4FrequencySelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection001ComboBox
            // 
            this.pLL4SSCSelection001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection001ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection001ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection001ComboBox.Location = new System.Drawing.Point(560, 62);
            this.pLL4SSCSelection001ComboBox.Name = "pLL4SSCSelection001ComboBox";
            this.pLL4SSCSelection001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection001ComboBox.TabIndex = 12;
            this.pLL4SSCSelection001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection001ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition001ComboBox
            // 
            this.pLL4OutputStateDefinition001ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition001ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition001ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition001ComboBox.Location = new System.Drawing.Point(680, 62);
            this.pLL4OutputStateDefinition001ComboBox.Name = "pLL4OutputStateDefinition001ComboBox";
            this.pLL4OutputStateDefinition001ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition001ComboBox.TabIndex = 13;
            this.pLL4OutputStateDefinition001ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition001ComboBox_SelectedIndexChanged);
            // 
            // pLL4State010Label
            // 
            this.pLL4State010Label.AutoSize = true;
            this.pLL4State010Label.Location = new System.Drawing.Point(350, 93);
            this.pLL4State010Label.Name = "pLL4State010Label";
            this.pLL4State010Label.TabIndex = 14;
            this.pLL4State010Label.Text = "S2 S1 S0 = 010";
            // 
            // pLL4FrequencySelection010ComboBox
            // 
            this.pLL4FrequencySelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection010ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection010ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection010ComboBox.Location = new System.Drawing.Point(450, 90);
            this.pLL4FrequencySelection010ComboBox.Name = "pLL4FrequencySelection010ComboBox";
            this.pLL4FrequencySelection010ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection010ComboBox.TabIndex = 15;
            this.pLL4FrequencySelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection010ComboBox
            // 
            this.pLL4SSCSelection010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection010ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection010ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection010ComboBox.Location = new System.Drawing.Point(560, 90);
            this.pLL4SSCSelection010ComboBox.Name = "pLL4SSCSelection010ComboBox";
            this.pLL4SSCSelection010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection010ComboBox.TabIndex = 16;
            this.pLL4SSCSelection010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection010ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition010ComboBox
            // 
            this.pLL4OutputStateDefinition010ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition010ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition010ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition010ComboBox.Location = new System.Drawing.Point(680, 90);
            this.pLL4OutputStateDefinition010ComboBox.Name = "pLL4OutputStateDefinition010ComboBox";
            this.pLL4OutputStateDefinition010ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition010ComboBox.TabIndex = 17;
            this.pLL4OutputStateDefinition010ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition010ComboBox_SelectedIndexChanged);
            // 
            // pLL4State011Label
            // 
            this.pLL4State011Label.AutoSize = true;
            this.pLL4State011Label.Location = new System.Drawing.Point(350, 121);
            this.pLL4State011Label.Name = "pLL4State011Label";
            this.pLL4State011Label.TabIndex = 18;
            this.pLL4State011Label.Text = "S2 S1 S0 = 011";
            // 
            // pLL4FrequencySelection011ComboBox
            // 
            this.pLL4FrequencySelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection011ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection011ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection011ComboBox.Location = new System.Drawing.Point(450, 118);
            this.pLL4FrequencySelection011ComboBox.Name = "pLL4FrequencySelection011ComboBox";
            this.pLL4FrequencySelection011ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection011ComboBox.TabIndex = 19;
            this.pLL4FrequencySelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection011ComboBox
            // 
            this.pLL4SSCSelection011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection011ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection011ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection011ComboBox.Location = new System.Drawing.Point(560, 118);
            this.pLL4SSCSelection011ComboBox.Name = "pLL4SSCSelection011ComboBox";
            this.pLL4SSCSelection011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection011ComboBox.TabIndex = 20;
            this.pLL4SSCSelection011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection011ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition011ComboBox
            // 
            this.pLL4OutputStateDefinition011ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition011ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition011ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition011ComboBox.Location = new System.Drawing.Point(680, 118);
            this.pLL4OutputStateDefinition011ComboBox.Name = "pLL4OutputStateDefinition011ComboBox";
            this.pLL4OutputStateDefinition011ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition011ComboBox.TabIndex = 21;
            this.pLL4OutputStateDefinition011ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition011ComboBox_SelectedIndexChanged);
            // 
            // pLL4State100Label
            // 
            this.pLL4State100Label.AutoSize = true;
            this.pLL4State100Label.Location = new System.Drawing.Point(350, 149);
            this.pLL4State100Label.Name = "pLL4State100Label";
            this.pLL4State100Label.TabIndex = 22;
            this.pLL4State100Label.Text = "S2 S1 S0 = 100";
            // 
            // pLL4FrequencySelection100ComboBox
            // 
            this.pLL4FrequencySelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection100ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection100ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection100ComboBox.Location = new System.Drawing.Point(450, 146);
            this.pLL4FrequencySelection100ComboBox.Name = "pLL4FrequencySelection100ComboBox";
            this.pLL4FrequencySelection100ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection100ComboBox.TabIndex = 23;
            this.pLL4FrequencySelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection100ComboBox
            // 
            this.pLL4SSCSelection100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection100ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection100ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection100ComboBox.Location = new System.Drawing.Point(560, 146);
            this.pLL4SSCSelection100ComboBox.Name = "pLL4SSCSelection100ComboBox";
            this.pLL4SSCSelection100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection100ComboBox.TabIndex = 24;
            this.pLL4SSCSelection100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection100ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition100ComboBox
            // 
            this.pLL4OutputStateDefinition100ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition100ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition100ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition100ComboBox.Location = new System.Drawing.Point(680, 146);
            this.pLL4OutputStateDefinition100ComboBox.Name = "pLL4OutputStateDefinition100ComboBox";
            this.pLL4OutputStateDefinition100ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition100ComboBox.TabIndex = 25;
            this.pLL4OutputStateDefinition100ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition100ComboBox_SelectedIndexChanged);
            // 
            // pLL4State101Label
            // 
            this.pLL4State101Label.AutoSize = true;
            this.pLL4State101Label.Location = new System.Drawing.Point(350, 177);
            this.pLL4State101Label.Name = "pLL4State101Label";
            this.pLL4State101Label.TabIndex = 26;
            this.pLL4State101Label.Text = "S2 S1 S0 = 101";
            // 
            // pLL4FrequencySelection101ComboBox
            // 
            this.pLL4FrequencySelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection101ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection101ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection101ComboBox.Location = new System.Drawing.Point(450, 174);
            this.pLL4FrequencySelection101ComboBox.Name = "pLL4FrequencySelection101ComboBox";
            this.pLL4FrequencySelection101ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection101ComboBox.TabIndex = 27;
            this.pLL4FrequencySelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection101ComboBox
            // 
            this.pLL4SSCSelection101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection101ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection101ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection101ComboBox.Location = new System.Drawing.Point(560, 174);
            this.pLL4SSCSelection101ComboBox.Name = "pLL4SSCSelection101ComboBox";
            this.pLL4SSCSelection101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection101ComboBox.TabIndex = 28;
            this.pLL4SSCSelection101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection101ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition101ComboBox
            // 
            this.pLL4OutputStateDefinition101ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition101ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition101ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition101ComboBox.Location = new System.Drawing.Point(680, 174);
            this.pLL4OutputStateDefinition101ComboBox.Name = "pLL4OutputStateDefinition101ComboBox";
            this.pLL4OutputStateDefinition101ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition101ComboBox.TabIndex = 29;
            this.pLL4OutputStateDefinition101ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition101ComboBox_SelectedIndexChanged);
            // 
            // pLL4State110Label
            // 
            this.pLL4State110Label.AutoSize = true;
            this.pLL4State110Label.Location = new System.Drawing.Point(350, 205);
            this.pLL4State110Label.Name = "pLL4State110Label";
            this.pLL4State110Label.TabIndex = 30;
            this.pLL4State110Label.Text = "S2 S1 S0 = 110";
            // 
            // pLL4FrequencySelection110ComboBox
            // 
            this.pLL4FrequencySelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection110ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection110ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection110ComboBox.Location = new System.Drawing.Point(450, 202);
            this.pLL4FrequencySelection110ComboBox.Name = "pLL4FrequencySelection110ComboBox";
            this.pLL4FrequencySelection110ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection110ComboBox.TabIndex = 31;
            this.pLL4FrequencySelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection110ComboBox
            // 
            this.pLL4SSCSelection110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection110ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection110ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection110ComboBox.Location = new System.Drawing.Point(560, 202);
            this.pLL4SSCSelection110ComboBox.Name = "pLL4SSCSelection110ComboBox";
            this.pLL4SSCSelection110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection110ComboBox.TabIndex = 32;
            this.pLL4SSCSelection110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection110ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition110ComboBox
            // 
            this.pLL4OutputStateDefinition110ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition110ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition110ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition110ComboBox.Location = new System.Drawing.Point(680, 202);
            this.pLL4OutputStateDefinition110ComboBox.Name = "pLL4OutputStateDefinition110ComboBox";
            this.pLL4OutputStateDefinition110ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition110ComboBox.TabIndex = 33;
            this.pLL4OutputStateDefinition110ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition110ComboBox_SelectedIndexChanged);
            // 
            // pLL4State111Label
            // 
            this.pLL4State111Label.AutoSize = true;
            this.pLL4State111Label.Location = new System.Drawing.Point(350, 233);
            this.pLL4State111Label.Name = "pLL4State111Label";
            this.pLL4State111Label.TabIndex = 34;
            this.pLL4State111Label.Text = "S2 S1 S0 = 111";
            // 
            // pLL4FrequencySelection111ComboBox
            // 
            this.pLL4FrequencySelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4FrequencySelection111ComboBox.FormattingEnabled = true;
            this.pLL4FrequencySelection111ComboBox.Items.AddRange(new object[] {
            "PLL4_0",
            "PLL4_1"});
            this.pLL4FrequencySelection111ComboBox.Location = new System.Drawing.Point(450, 230);
            this.pLL4FrequencySelection111ComboBox.Name = "pLL4FrequencySelection111ComboBox";
            this.pLL4FrequencySelection111ComboBox.Size = new System.Drawing.Size(100, 21);
            this.pLL4FrequencySelection111ComboBox.TabIndex = 35;
            this.pLL4FrequencySelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4FrequencySelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL4SSCSelection111ComboBox
            // 
            this.pLL4SSCSelection111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4SSCSelection111ComboBox.FormattingEnabled = true;
            this.pLL4SSCSelection111ComboBox.Items.AddRange(new object[] {
            "SSC: Off",
            "SSC: 0.25%",
            "SSC: 0.50%",
            "SSC: 0.75%",
            "SSC: 1.00%",
            "SSC: 1.25%",
            "SSC: 1.50%",
            "SSC: 2.00%"});
            this.pLL4SSCSelection111ComboBox.Location = new System.Drawing.Point(560, 230);
            this.pLL4SSCSelection111ComboBox.Name = "pLL4SSCSelection111ComboBox";
            this.pLL4SSCSelection111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4SSCSelection111ComboBox.TabIndex = 36;
            this.pLL4SSCSelection111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4SSCSelection111ComboBox_SelectedIndexChanged);
            // 
            // pLL4OutputStateDefinition111ComboBox
            // 
            this.pLL4OutputStateDefinition111ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pLL4OutputStateDefinition111ComboBox.FormattingEnabled = true;
            this.pLL4OutputStateDefinition111ComboBox.Items.AddRange(new object[] {
            "Y8Y9_ST0",
            "Y8Y9_ST1"});
            this.pLL4OutputStateDefinition111ComboBox.Location = new System.Drawing.Point(680, 230);
            this.pLL4OutputStateDefinition111ComboBox.Name = "pLL4OutputStateDefinition111ComboBox";
            this.pLL4OutputStateDefinition111ComboBox.Size = new System.Drawing.Size(110, 21);
            this.pLL4OutputStateDefinition111ComboBox.TabIndex = 37;
            this.pLL4OutputStateDefinition111ComboBox.SelectedIndexChanged += new System.EventHandler(this.pLL4OutputStateDefinition111ComboBox_SelectedIndexChanged);
            // 
            // DirectRegistersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 620);
            this.Controls.Add(this.DevSelectLabel);
            this.Controls.Add(this.DevSelectComboBox);
            this.Controls.Add(this.DevSelectPictureBox);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.writeButton);
            this.Controls.Add(this.eEPROmWriteButton_dr);
            this.Controls.Add(this.FinLabel);
            this.Controls.Add(this.FinTextBox);
            this.Controls.Add(this.ControlLinesLabel);
            this.Controls.Add(this.ControlComboBox);
            this.Controls.Add(this.liveUpdateCheckBox);
            this.Controls.Add(this.validationDRCheckBox);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "DirectRegistersForm";
            this.Text = "Direct Register View";
            this.VisibleChanged += new System.EventHandler(this.DirectRegistersForm_VisibleChanged);
            this.pLL4_1GroupBox.ResumeLayout(false);
            this.pLL4_1GroupBox.PerformLayout();
            this.pLL4_0GroupBox.ResumeLayout(false);
            this.pLL4_0GroupBox.PerformLayout();
            this.pLL4NoNameGroupBox.ResumeLayout(false);
            this.pLL4NoNameGroupBox.PerformLayout();
            this.pLL4TabPage.ResumeLayout(false);
            this.pLL4TabPage.PerformLayout();
            this.pLL3_1GroupBox.ResumeLayout(false);
            this.pLL3_1GroupBox.PerformLayout();
            this.pLL3_0GroupBox.ResumeLayout(false);
            this.pLL3_0GroupBox.PerformLayout();
            this.pLL3NoNameGroupBox.ResumeLayout(false);
            this.pLL3NoNameGroupBox.PerformLayout();
            this.pLL3TabPage.ResumeLayout(false);
            this.pLL3TabPage.PerformLayout();
            this.pLL2_1GroupBox.ResumeLayout(false);
            this.pLL2_1GroupBox.PerformLayout();
            this.pLL2_0GroupBox.ResumeLayout(false);
            this.pLL2_0GroupBox.PerformLayout();
            this.pLL2NoNameGroupBox.ResumeLayout(false);
            this.pLL2NoNameGroupBox.PerformLayout();
            this.pLL2TabPage.ResumeLayout(false);
            this.pLL2TabPage.PerformLayout();
            this.pLL1_1GroupBox.ResumeLayout(false);
            this.pLL1_1GroupBox.PerformLayout();
            this.pLL1_0GroupBox.ResumeLayout(false);
            this.pLL1_0GroupBox.PerformLayout();
            this.pLL1NoNameGroupBox.ResumeLayout(false);
            this.pLL1NoNameGroupBox.PerformLayout();
            this.pLL1TabPage.ResumeLayout(false);
            this.pLL1TabPage.PerformLayout();
            this.noName0GroupBox.ResumeLayout(false);
            this.noName0GroupBox.PerformLayout();
            this.LogicGroupBox.ResumeLayout(false);
            this.LogicGroupBox.PerformLayout();
            this.gCRTabPage.ResumeLayout(false);
            this.gCRTabPage.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
