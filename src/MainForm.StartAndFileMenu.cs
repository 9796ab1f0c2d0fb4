using System;
using System.Windows.Forms;
using ZedGraph;
using System.Diagnostics;
using System.Management;

namespace CDCE949Project
{
	partial class MainForm
	{

		public bool powerDownActive = false;
		
		int flagfVco = 0;
		int flagNandM = 0;
		
		int flagValidationPLL1 = 0;
		int flagValidationPLL2 = 0;		
		int flagValidationPLL3 = 0;
		int flagValidationPLL4 = 0;
		int flagValidationPLL5 = 0;
		
		/// <summary>
		/// ppm reference frequencies for Y1..Y9 by index 0..8, in the same units as the outputs.
		/// They are overwritten from the computed outputs only when resetPPMFlag is set outside the
		/// wizard.
		/// </summary>
		public double[] ppmStrings = new double[9];
		
		public string statusText = "";
		public int statusCounter = 0;
		
		public int flagValidationFin = 0;
		
		int actualsTxIndex = 0;
		int actualsTx1Index = 0;
		int actualsTx2Index = 0;
		int actualsTx3Index = 0;
		int actualsTx4Index = 0;
		int actualPLL1Index = 0;
		int actualPLL2Index = 0;
		int actualPLL3Index = 0;
		int actualPLL4Index = 0;
		int actualSSC1Index = 0;
		int actualSSC2Index = 0;
		int actualSSC3Index = 0;
		int actualSSC4Index = 0;

		public int deviceBeforeRefresh = 0;
		
		public bool frequencySelectionFlag = false;
        public bool controlLineSelectionFlag = true;
        public bool dontCalculatePQR_Flag = false;
        public bool fileOpenFlag = false;
		public bool resetPPMFlag = false;
		public bool wizardSelectFlag = false;
		public bool eepromNoMessage = false;
		public bool eepromNoMessageOpening_lock = false;
		public bool eepromNoMessageOpening_unlock = false;
        

		public bool hexDefaultLoad = false;

		public bool humanClick = false; //  added to block events in CheckBox and RadioButtons
        public bool humanFvcoClick = false;  
		
		
		// Number of form to be called
		
		public int DevSelect_WichForm = 0;
		public int MainForm_selected = 1;
		public int DirectForm_selected = 2;
		public int DevSelect_selected = 3;
		
		
		public bool refreshingDevices = false;

        public bool ActiveFvcoListeners = false;

        /// <summary>
        /// Only bit 5 (0x20) of this value is tested after a setup is loaded.
        /// </summary>
        public UInt32 eepromlockbitread = 0;        // added to fix errors when using setups saved with software with bit EELOCK = 16

        public DialogResult keepValues = DialogResult.No;

		//////////////////////////////////////////////////////////////////////////
		public MainForm()
		{
			// On any exception the message is shown and the constructor still returns. Members
			// assigned after the failing step keep their defaults, including the child forms.
			try            
    		{
			InitializeComponent();


            FinTextBox.Leave += new System.EventHandler(this.FinTextBox_Leave);           
            FinTextBox.KeyPress += new KeyPressEventHandler(FinTextBox_KeyPress);

			fVCO4TextBox.Leave += new System.EventHandler(this.fVCO4TextBox_Leave);
			fVCO4TextBox.KeyPress += new KeyPressEventHandler(fVCO4TextBox_KeyPress);

			n4TextBox.Leave += new System.EventHandler(this.n4TextBox_Leave);
			n4TextBox.KeyPress += new KeyPressEventHandler(n4TextBox_KeyPress);

			m4TextBox.Leave += new System.EventHandler(this.m4TextBox_Leave);
			m4TextBox.KeyPress += new KeyPressEventHandler(m4TextBox_KeyPress);
			
			fVCO3TextBox.Leave += new System.EventHandler(this.fVCO3TextBox_Leave);
			fVCO3TextBox.KeyPress += new KeyPressEventHandler(fVCO3TextBox_KeyPress);

			n3TextBox.Leave += new System.EventHandler(this.n3TextBox_Leave);
			n3TextBox.KeyPress += new KeyPressEventHandler(n3TextBox_KeyPress);

			m3TextBox.Leave += new System.EventHandler(this.m3TextBox_Leave);
			m3TextBox.KeyPress += new KeyPressEventHandler(m3TextBox_KeyPress);
            
            fVCO2TextBox.Leave += new System.EventHandler(this.fVCO2TextBox_Leave);
            fVCO2TextBox.KeyPress += new KeyPressEventHandler(fVCO2TextBox_KeyPress);

            n2TextBox.Leave += new System.EventHandler(this.n2TextBox_Leave);
            n2TextBox.KeyPress += new KeyPressEventHandler(n2TextBox_KeyPress);

            m2TextBox.Leave += new System.EventHandler(this.m2TextBox_Leave);
            m2TextBox.KeyPress += new KeyPressEventHandler(m2TextBox_KeyPress);

            fVCO1TextBox.Leave += new System.EventHandler(this.fVCO1TextBox_Leave);
            fVCO1TextBox.KeyPress += new KeyPressEventHandler(fVCO1TextBox_KeyPress);

            n1TextBox.Leave += new System.EventHandler(this.n1TextBox_Leave);
            n1TextBox.KeyPress += new KeyPressEventHandler(n1TextBox_KeyPress);

            m1TextBox.Leave += new System.EventHandler(this.m1TextBox_Leave);
            m1TextBox.KeyPress += new KeyPressEventHandler(m1TextBox_KeyPress);
			
			// The PLL buttons reuse numbers 1 to 4, and the divider and output buttons are
			// numbered 1 to 9 in step with their Y outputs.
			pLL1MuxButton = new MuxButton(1);
            pLL2MuxButton = new MuxButton(2);
            pLL3MuxButton = new MuxButton(3);
            pLL4MuxButton = new MuxButton(4);
            divider1MuxButton = new MuxButton(1);
            divider2MuxButton = new MuxButton(2);
            divider3MuxButton = new MuxButton(3);
            divider4MuxButton = new MuxButton(4);
            divider5MuxButton = new MuxButton(5);
            divider6MuxButton = new MuxButton(6);
            divider7MuxButton = new MuxButton(7);
            divider8MuxButton = new MuxButton(8);
            divider9MuxButton = new MuxButton(9);

            output1Button = new OutputButton(1);
            output2Button = new OutputButton(2);
            output3Button = new OutputButton(3);
            output4Button = new OutputButton(4);
            output5Button = new OutputButton(5);
            output6Button = new OutputButton(6);
            output7Button = new OutputButton(7);
            output8Button = new OutputButton(8);
            output9Button = new OutputButton(9);

            // Locations are relative to the parent control added below. This is why all four PLL
            // buttons can share one point, since each sits in a different panel.
            pLL1MuxButton.Location = new System.Drawing.Point(280, 35);            
            pLL1MuxButton.Click += new EventHandler(this.pLL1MuxButton_Click);

            pLL2MuxButton.Location = new System.Drawing.Point(280, 35);          
            pLL2MuxButton.Click += new EventHandler(this.pLL2MuxButton_Click);

            pLL3MuxButton.Location = new System.Drawing.Point(280, 35);           
            pLL3MuxButton.Click += new EventHandler(this.pLL3MuxButton_Click);

            pLL4MuxButton.Location = new System.Drawing.Point(280, 35);      
            pLL4MuxButton.Click += new EventHandler(this.pLL4MuxButton_Click);

            // Divider 1 and output 1 sit on the background picture, not in a PLL panel.
            divider1MuxButton.Location = new System.Drawing.Point(621, 26);            
            divider1MuxButton.Click += new EventHandler(this.divider1MuxButton_Click);

            divider2MuxButton.Location = new System.Drawing.Point(462, 4);          
            divider2MuxButton.Click += new EventHandler(this.divider2MuxButton_Click);

            divider3MuxButton.Location = new System.Drawing.Point(462, 64);            
            divider3MuxButton.Click += new EventHandler(this.divider3MuxButton_Click);
            // Only dividers 3, 5, 7 and 9 get three mux options. The others keep the MuxButton
            // default.
            divider3MuxButton.muxOptions = 3;

            divider4MuxButton.Location = new System.Drawing.Point(462, 4);            
            divider4MuxButton.Click += new EventHandler(this.divider4MuxButton_Click);

            divider5MuxButton.Location = new System.Drawing.Point(462, 64);      
            divider5MuxButton.Click += new EventHandler(this.divider5MuxButton_Click);
            divider5MuxButton.muxOptions = 3;

            divider6MuxButton.Location = new System.Drawing.Point(462, 4);       
            divider6MuxButton.Click += new EventHandler(this.divider6MuxButton_Click);

            divider7MuxButton.Location = new System.Drawing.Point(462, 64);     
            divider7MuxButton.Click += new EventHandler(this.divider7MuxButton_Click);
            divider7MuxButton.muxOptions = 3;

            divider8MuxButton.Location = new System.Drawing.Point(462, 4);       
            divider8MuxButton.Click += new EventHandler(this.divider8MuxButton_Click);

            divider9MuxButton.Location = new System.Drawing.Point(462, 64);         
            divider9MuxButton.Click += new EventHandler(this.divider9MuxButton_Click);
            divider9MuxButton.muxOptions = 3;

            output1Button.Location = new System.Drawing.Point(818, 32);       
            output1Button.Click += new EventHandler(this.output1Button_Click);

            output2Button.Location = new System.Drawing.Point(536, 10);
            output2Button.Click += new EventHandler(this.output2Button_Click);

            output3Button.Location = new System.Drawing.Point(536, 70);          
            output3Button.Click += new EventHandler(this.output3Button_Click);

            output4Button.Location = new System.Drawing.Point(536, 10);          
            output4Button.Click += new EventHandler(this.output4Button_Click);

            output5Button.Location = new System.Drawing.Point(536, 70);          
            output5Button.Click += new EventHandler(this.output5Button_Click);

            output6Button.Location = new System.Drawing.Point(536, 8);         
            output6Button.Click += new EventHandler(this.output6Button_Click);

            output7Button.Location = new System.Drawing.Point(536, 68);     
            output7Button.Click += new EventHandler(this.output7Button_Click);

            output8Button.Location = new System.Drawing.Point(536, 8);           
            output8Button.Click += new EventHandler(this.output8Button_Click);

            output9Button.Location = new System.Drawing.Point(536, 68);      
            output9Button.Click += new EventHandler(this.output9Button_Click);

            // Each PLL panel holds its own mux button plus the two divider and two output buttons
            // that follow it in numbering.
            pLL1Panel.Controls.Add(pLL1MuxButton);      
            pLL2Panel.Controls.Add(pLL2MuxButton);
            pLL3Panel.Controls.Add(pLL3MuxButton);
            pLL4Panel.Controls.Add(pLL4MuxButton);
            backGroundPictureBox.Controls.Add(divider1MuxButton);
            pLL1Panel.Controls.Add(divider2MuxButton);
            pLL1Panel.Controls.Add(divider3MuxButton);
            pLL2Panel.Controls.Add(divider4MuxButton);
            pLL2Panel.Controls.Add(divider5MuxButton);
            pLL3Panel.Controls.Add(divider6MuxButton);
            pLL3Panel.Controls.Add(divider7MuxButton);
            pLL4Panel.Controls.Add(divider8MuxButton);
            pLL4Panel.Controls.Add(divider9MuxButton);

            backGroundPictureBox.Controls.Add(output1Button);
            pLL1Panel.Controls.Add(output2Button);
            pLL1Panel.Controls.Add(output3Button);
            pLL2Panel.Controls.Add(output4Button);
            pLL2Panel.Controls.Add(output5Button);
            pLL3Panel.Controls.Add(output6Button);
            pLL3Panel.Controls.Add(output7Button);
            pLL4Panel.Controls.Add(output8Button);
            pLL4Panel.Controls.Add(output9Button);

            // The start values are consistent with each other: 27.0 × 4 / 1 gives the 108 used for
            // every fVCO.
            lastFVCO1 = "108";
            lastFVCO2 = "108";
            lastFVCO3 = "108";
            lastFVCO4 = "108";

            lastN1 = "4";
            lastN2 = "4";
            lastN3 = "4";
            lastN4 = "4";

            lastM1 = "1";
            lastM2 = "1";
            lastM3 = "1";
            lastM4 = "1";

            lastFin = "27.0";

            lastPdiv1 = "1";
            lastPdiv2 = "1";
            lastPdiv3 = "1";
            lastPdiv4 = "1";
            lastPdiv5 = "1";
            lastPdiv6 = "1";
            lastPdiv7 = "1";
            lastPdiv8 = "1";
            lastPdiv9 = "1";

            // Captured right after the buttons are created, so these hold their initial status.
            backupstatus2 = output2Button.status;
            backupstatus4 = output4Button.status;
            backupstatus6 = output6Button.status;
            backupstatus8 = output8Button.status;

            justOnceFlag = true;

			bitViewerForm = new BitsViewerForm();
			checkSumCalculatorForm = new CheckSumCalculatorForm();
			directRegisterForm = new DirectRegistersForm();
			pullingRangePlotForm = new PullingRangePlotForm();
            aboutForm = new AboutForm();


            this.Hide();

    		}
    		catch
    		{
    			MessageBox.Show("ClockPro GUI - Main Form Contructor FAILED");
    		}
		}
        //////////////////////////////////////////////////////////////////////////
	

        
        //////////////////////////////////////////////////////////////////////////
		// Saving
		
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// saveFileDialog1 is shared by all save and export commands, so each handler sets its
			// own filter. FileName is used only after OK.
			saveFileDialog1.Filter = "*.isf|*.ISF";
			
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				SaveLoad.SaveSetup(saveFileDialog1.FileName);
			}
		}
		
		private void exportcsvToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "Comma Separated Values Files (*.csv)|*.CSV";
			
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				SaveLoad.ExportCsv(saveFileDialog1.FileName);
			}
		}
		
		private void exporttxtToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "Text Files (*.txt)|*.TXT";
			
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				SaveLoad.ExportTxt(saveFileDialog1.FileName);
			}
		}
		
		
		private void saveHexIntelFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "*.hex|*.HEX";
			
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				SaveLoad.SaveHexIntel(saveFileDialog1.FileName);
			}
		}
		
		private void saveConfigurationCodeRealiseSheetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "Text Files (*.txt)|*.TXT";
			
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				SaveLoad.SaveReleaseSheet(saveFileDialog1.FileName);
			}
		}
		//////////////////////////////////////////////////////////////////////////
		
		

		//////////////////////////////////////////////////////////////////////////
		// Opening
		
		void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// openFileDialog1 is shared by all load commands, so the filter is set on each call.
			openFileDialog1.Filter = "*.isf|*.ISF";
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (SaveLoad.OpenSetup(openFileDialog1.FileName))
                {
                    // fileOpenFlag is true from before the registers reach the forms until after
                    // the optional live write. On a failed load it is never set.
                    fileOpenFlag = true;
                    Program.mainForm.keepValues = DialogResult.Yes;
                    ControlComboBox.SelectedIndex = 1;
                    directRegisterForm.LoadRegistersDirectForm();
                    LoadRegistersInForm();
                    bitViewerForm.RefreshAllBits();

                    fVCO_load_Validation(FinTextBox.Text, e);
                    // Held false only while outputs refresh and the four fVCO combo boxes are
                    // matched to the loaded text. It must be restored to true, since nothing else
                    // here resets it.
                    controlLineSelectionFlag = false;
                    RefreshOutputs();
                    FVCO_index_Validation(fVCO1TextBox, fvco11ComboBox);
                    FVCO_index_Validation(fVCO2TextBox, fvco12ComboBox);
                    FVCO_index_Validation(fVCO3TextBox, fvco13ComboBox);
                    FVCO_index_Validation(fVCO4TextBox, fvco14ComboBox);
                    controlLineSelectionFlag = true;

                    if (lifeUpdateCheckBox.Checked) WriteRegistersToEVM();
                    fileOpenFlag = false;

                    // Back up first, then write. The flag is cleared so the wizard's request
                    // applies to a single load.
                    if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
                    {
                        Program.mainForm.backUpSetup();
                        Program.mainForm.WriteRegistersToEVM();
                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                    }
                    
                    // Mask 0x20 is bit 5, the same bit goDefault sets in register 1. This runs
                    // after every EVM write in this handler and only touches an enabled check box.
                    if (Program.mainForm.eEPROMLockCheckBox.Enabled == true && (Program.mainForm.eepromlockbitread & 0x20) == 0x20) Program.mainForm.eEPROMLockCheckBox.Checked = true; // if eeprom is already locked, it is locked after opening the setup. corrects bug of failed opening when lock=true
                    // Both message-suppression flags are cleared after every successful load, so
                    // they cover one opening only.
                    Program.mainForm.eepromNoMessageOpening_lock = false;
                    Program.mainForm.eepromNoMessageOpening_unlock = false;

                    // Runs last, so the stored values reflect the loaded setup after all
                    // refreshes.
                    SaveLastValues();
                }
			}
		}
		
		private void importcsvToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "Comma Separated Values Files (*.csv)|*.CSV";
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (SaveLoad.ImportCsv(openFileDialog1.FileName))
				{
					fileOpenFlag = true;
					Program.mainForm.keepValues = DialogResult.Yes;
					ControlComboBox.SelectedIndex = 1;
                    directRegisterForm.LoadRegistersDirectForm();
					LoadRegistersInForm();
					bitViewerForm.RefreshAllBits();
					
					fVCO_load_Validation(FinTextBox.Text, e);
                    controlLineSelectionFlag = false;
					RefreshOutputs();
                    FVCO_index_Validation(fVCO1TextBox, fvco11ComboBox);
                    FVCO_index_Validation(fVCO2TextBox, fvco12ComboBox);
                    FVCO_index_Validation(fVCO3TextBox, fvco13ComboBox);
                    FVCO_index_Validation(fVCO4TextBox, fvco14ComboBox);
                    controlLineSelectionFlag = true;

					if (lifeUpdateCheckBox.Checked) WriteRegistersToEVM();
					fileOpenFlag = false;
					
					if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
					{
						Program.mainForm.backUpSetup();
						Program.mainForm.WriteRegistersToEVM();
						WizardForm.setupSelectionForm.writeSolutionToEVM = false;
					}
                    
                    if (Program.mainForm.eEPROMLockCheckBox.Enabled == true && (Program.mainForm.eepromlockbitread & 0x20) == 0x20) Program.mainForm.eEPROMLockCheckBox.Checked = true; // if eeprom is already locked, it is locked after opening the setup. corrects bug of failed opening when lock=true
                    Program.mainForm.eepromNoMessageOpening_lock = false;
                    Program.mainForm.eepromNoMessageOpening_unlock = false;

					SaveLastValues();
				}
			}
		}
		
		
		private void importtxtToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "Text Files (*.txt)|*.TXT";
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (SaveLoad.ImportTxt(openFileDialog1.FileName))
				{
					fileOpenFlag = true;
					ControlComboBox.SelectedIndex = 1;
					LoadRegistersInForm();
					directRegisterForm.LoadRegistersDirectForm();
					bitViewerForm.RefreshAllBits();
					
					fVCO_load_Validation(FinTextBox.Text, e);
					RefreshOutputs();
					if (lifeUpdateCheckBox.Checked) WriteRegistersToEVM();
					fileOpenFlag = false;
					
					if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
					{
						Program.mainForm.backUpSetup();
						Program.mainForm.WriteRegistersToEVM();
						WizardForm.setupSelectionForm.writeSolutionToEVM = false;
					}

                    if (Program.mainForm.eEPROMLockCheckBox.Enabled == true && (Program.mainForm.eepromlockbitread & 0x20) == 0x20) Program.mainForm.eEPROMLockCheckBox.Checked = true; // if eeprom is already locked, it is locked after opening the setup. corrects bug of failed opening when lock=true
                    Program.mainForm.eepromNoMessageOpening_lock = false;
                    Program.mainForm.eepromNoMessageOpening_unlock = false;

					SaveLastValues();
				}
			}
		}
		
	
        void openHexIntelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Set before the dialog and cleared again at the end, so the flag is false even when
			// the dialog is cancelled or the load fails.
			fileOpenFlag = true;
			
			openFileDialog1.Filter = "*.hex|*.HEX";
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (SaveLoad.OpenHexIntel(openFileDialog1.FileName))
				{
					ControlComboBox.SelectedIndex = 1;
					directRegisterForm.LoadRegistersDirectForm();
					LoadRegistersInForm();
					bitViewerForm.RefreshAllBits();
					
					fVCO_load_Validation(FinTextBox.Text, e);
					RefreshOutputs();					
					if (lifeUpdateCheckBox.Checked) WriteRegistersToEVM();
					fileOpenFlag = false;
					
					if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
					{
						Program.mainForm.backUpSetup();
						Program.mainForm.WriteRegistersToEVM();
						WizardForm.setupSelectionForm.writeSolutionToEVM = false;
					}

                    if (Program.mainForm.eEPROMLockCheckBox.Enabled == true && (Program.mainForm.eepromlockbitread & 0x20) == 0x20) Program.mainForm.eEPROMLockCheckBox.Checked = true; // if eeprom is already locked, it is locked after opening the setup. corrects bug of failed opening when lock=true
                    Program.mainForm.eepromNoMessageOpening_lock = false;
                    Program.mainForm.eepromNoMessageOpening_unlock = false;

					SaveLastValues();
				}
			}
			// Covers the cancel and failed-load paths. On success the flag was already cleared
			// after the live write.
			fileOpenFlag = false;
        }
        
        
        void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Same pattern as the hex loader: set before the dialog and cleared on every exit
			// path.
			fileOpenFlag = true;
			
			openFileDialog1.Filter = "Text Files (*.txt)|*.TXT";
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (SaveLoad.OpenReleaseSheet(openFileDialog1.FileName))
				{
					ControlComboBox.SelectedIndex = 1;
					directRegisterForm.LoadRegistersDirectForm();
					LoadRegistersInForm();
					bitViewerForm.RefreshAllBits();
					
					fVCO_load_Validation(FinTextBox.Text, e);
					RefreshOutputs();					
					if (lifeUpdateCheckBox.Checked) WriteRegistersToEVM();
					fileOpenFlag = false;
					
					if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
					{
						Program.mainForm.backUpSetup();
						Program.mainForm.WriteRegistersToEVM();
						WizardForm.setupSelectionForm.writeSolutionToEVM = false;
					}

                    if (Program.mainForm.eEPROMLockCheckBox.Enabled == true && (Program.mainForm.eepromlockbitread & 0x20) == 0x20) Program.mainForm.eEPROMLockCheckBox.Checked = true; // if eeprom is already locked, it is locked after opening the setup. corrects bug of failed opening when lock=true
                    Program.mainForm.eepromNoMessageOpening_lock = false;
                    Program.mainForm.eepromNoMessageOpening_unlock = false;

					SaveLastValues();
				}
			}
			fileOpenFlag = false;
        }
        //////////////////////////////////////////////////////////////////////////
        
        
        //////////////////////////////////////////////////////////////////////////
        // Exit
        
        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        //////////////////////////////////////////////////////////////////////////
        
        
        //////////////////////////////////////////////////////////////////////////
        // Tools
        
        void programmingEVMToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	Program.programmingEVM.Show();
        }
        
        
        void bitViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Raised only for the sync call and lowered before the bit view is refreshed.
			dontCalculatePQR_Flag = true;
			SyncMainWithRegisters(ref DevSelectForm.memory.register);
			dontCalculatePQR_Flag = false;
        	bitViewerForm.RefreshAllBits();
        	bitViewerForm.Show();
        }
        
        
        void pullingRangePlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	pullingRangePlotForm.ShowDialog();
        }
        
        
        void checkSumCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	// Selecting 1 and then 0 makes the change to index 0 raise SelectedIndexChanged even
        	// when 0 was already selected. The combo box needs at least two items.
        	checkSumCalculatorForm.chkSumSelectionComboBox.SelectedIndex = 1;
        	checkSumCalculatorForm.chkSumSelectionComboBox.SelectedIndex = 0;
            Program.mainForm.checkSumCalculatorForm.CalculateCrc();
        	checkSumCalculatorForm.ShowDialog();
        }
        
        
        void goDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// goDefaultFlag stays true across both passes and is cleared before the optional live
			// write.
			Program.mainForm.directRegisterForm.goDefaultFlag = true;
			
			// hexDefaultLoad is raised only around the OpenHexIntel call and lowered right after
			// it.
			Program.mainForm.hexDefaultLoad = true;
			
			// Only typeOfDevice 0 to 3 load a default file. Any other value loads nothing, and the
			// form is refreshed from whatever memory already holds. The return value of
			// OpenHexIntel is not checked.
			switch (DevSelectForm.memory.typeOfDevice)
			{
				case (0): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE913_Default.hex");
				break;
				
				case (1): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE925_Default.hex");
				break;
				
				case (2): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE937_Default.hex");
				break;
				
				case (3): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE949_Default.hex");
				break;
			}
			
			Program.mainForm.hexDefaultLoad = false;

            uint value = 0;
            // The lock bit is written straight to the device only while the lock check box is
            // disabled. An enabled box leaves the device register untouched.
            if (eEPROMLockCheckBox.Enabled == false)
            {
                DevSelectForm.memory.ReadRegisterFromEVM(1, ref value, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                // Clears bit 5 and then adds 0x20, so bit 5 of register 1 ends up set and no carry
                // reaches other bits. Example: 0x15 becomes 0x35, and 0x3F stays 0x3F. This is the
                // bit that LoadMainAndDirectRegisters reads as the EEPROM lock.
                value =(uint)((value & 0xDF) + 0x20);
                DevSelectForm.memory.WriteRegisterToEVM(1, value, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                eEPROMLockCheckBox.Checked = true;
            }

			// Same input frequency as the constructor default for lastFin, set in all three forms
			// so they agree before the registers are reloaded.
			FinTextBox.Text = "27.0";
			directRegisterForm.FinTextBox.Text = "27.0";
			directRegisterForm.calculatorForm.FinTextBox.Text = "27.0";
			Program.mainForm.ControlComboBox.SelectedIndex = 1 ;
			directRegisterForm.LoadRegistersDirectForm();
			LoadRegistersInForm();
			RefreshOutputs();
			
			
			
			// Second pass of the same load-and-refresh sequence, still under goDefaultFlag. Any
			// change to the steps above must be mirrored here.
			Program.mainForm.hexDefaultLoad = true;

            switch (DevSelectForm.memory.typeOfDevice)
			{
				case (0): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE913_Default.hex");
				break;
				
				case (1): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE925_Default.hex");
				break;
				
				case (2): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE937_Default.hex");
				break;
				
				case (3): SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE949_Default.hex");
				break;
			}
			
			Program.mainForm.hexDefaultLoad = false;

            if (eEPROMLockCheckBox.Enabled == false)
            {
                DevSelectForm.memory.ReadRegisterFromEVM(1, ref value, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                value = (uint)((value & 0xDF) + 0x20);
                DevSelectForm.memory.WriteRegisterToEVM(1, value, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                eEPROMLockCheckBox.Checked = true;
            }

			FinTextBox.Text = "27.0";
			directRegisterForm.FinTextBox.Text = "27.0";
			directRegisterForm.calculatorForm.FinTextBox.Text = "27.0";
			Program.mainForm.ControlComboBox.SelectedIndex = 1 ;
			directRegisterForm.LoadRegistersDirectForm();
			LoadRegistersInForm();
			RefreshOutputs();
			
			Program.mainForm.directRegisterForm.goDefaultFlag = false;
			
			
			// Runs after goDefaultFlag is cleared and only when live update is checked.
			if (lifeUpdateCheckBox.Checked) WriteRegistersToEVM();
			
			Program.mainForm.updateLastValues(5,0);
        }
        //////////////////////////////////////////////////////////////////////////
        

        
      	//////////////////////////////////////////////////////////////////////////
        // Windows
        
        void directRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// An open window is only brought forward and keeps its current values. A resync
			// happens only when the window is being shown.
			if (directRegisterForm.Visible)
			{
				directRegisterForm.BringToFront();
			}
			else
			{
				dontCalculatePQR_Flag = true;
				SyncMainWithRegisters(ref DevSelectForm.memory.register);
				dontCalculatePQR_Flag = false;
				directRegisterForm.LoadRegistersDirectForm();
				directRegisterForm.Show();
			}
        }
        
                
        void wizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	// In both branches the main form is disabled and hidden. Something outside this
        	// handler must enable it again.
        	if (Program.wizardForm.Visible)
        	{
        		if (Program.mainForm.directRegisterForm.Visible)
        		{
				Program.mainForm.directRegisterForm.Hide();
        		}
        		this.Enabled = false;
        		this.Hide();
        		Program.wizardForm.BringToFront();
        	}
        	else
        	{
        		if (Program.mainForm.directRegisterForm.Visible)
        		{
				Program.mainForm.directRegisterForm.Hide();
        		}
        		this.Enabled = false;
        		this.Hide();
        		
        		// The PLL tool labels are hidden only when the wizard is newly shown, not when it
        		// is already visible.
        		Program.mainForm.PLL1ToolLabel.Visible = false;
				Program.mainForm.PLL2ToolLabel.Visible = false;
				Program.mainForm.PLL3ToolLabel.Visible = false;
				Program.mainForm.PLL4ToolLabel.Visible = false;
        		
        		Program.wizardForm.Show();
        	}
        }
        //////////////////////////////////////////////////////////////////////////
        
        
        //////////////////////////////////////////////////////////////////////////
        // Documents
        
        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	if (aboutForm.Visible) aboutForm.BringToFront(); else aboutForm.Show();
        }
        
        
         void documentationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(Program.ProjectPath + "\\DefaultSetups\\UsersGuide.pdf");
		}
		
        //////////////////////////////////////////////////////////////////////////
        

        //////////////////////////////////////////////////////////////////////////
        // Load Main and Direct Register Forms
        
        public void LoadMainAndDirectRegisters()  // needs a connected device to get the vendor and device informations
        {
			// Vendor
        	DevSelectForm.memory.ReadRegisterFromMemory(0,ref registerValue0);
        	
        	// Register 0 is decoded from the memory copy, not read from the device. Bits 3-0 give
        	// vendor, bits 6-4 revision and bit 7 die ident. Example: 0xA1 gives vendor 1,
        	// revision 2 and die ident 1.
        	vendorTextBox.Text = Convert.ToString(registerValue0 & 0xF);
			directRegisterForm.VendorTextBox.Text = Convert.ToString(registerValue0 & 0xF);
			
            revisionTextBox.Text = Convert.ToString((registerValue0 & 0x70) >> 4);   // revision
			directRegisterForm.revisonTextBox.Text = Convert.ToString((registerValue0 & 0x70) >> 4);
			
			dieIdentTextBox.Text = Convert.ToString((registerValue0 & 0x80) >> 7); // die ident
			directRegisterForm.DieIdentTextBox.Text = Convert.ToString((registerValue0 & 0x80) >> 7);
			
			// Others
			DevSelectForm.memory.ReadRegisterFromMemory(1,ref registerValue0);
			
			// Register 1: bits 1-0 give the slave address and bits 3-2 the signal source index.
			// Example: 0x2D gives address 1 and source 3.
			slaveAddressTextBox.Text = Convert.ToString((registerValue0 & 0x03));   // slave address
			directRegisterForm.slaveAddressTextBox.Text = Convert.ToString((registerValue0 & 0x03));
			
			// The index ranges from 0 to 3, so the combo box needs four items.
			SignalSourceComboBox.SelectedIndex = (int)(registerValue0 & 0x0C) >> 2;   // signal source
			
			// Bit 4 of register 1 is power down and bit 5 is the EEPROM lock. The lock is the same
			// bit that goDefault sets with 0x20.
			DevSelectForm.memory.ReadBitRegister(4,1,ref bitValue); // power down

            powerDownModeCheckBox.Checked = bitValue;


			DevSelectForm.memory.ReadBitRegister(5,1,ref bitValue); // eeprom lock

            eEPROMLockCheckBox.Checked = bitValue;

			DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
	
			// Register 2, bit 6, gives SPICON index 0 or 1.
			sPICONComboBox.SelectedIndex = ((int)registerValue0 & 0x40) >> 6; // SPICON

            // Bit 7 maps inversely: a set bit selects index 0 and a clear bit selects index 1.
            if (((int)registerValue0 & 0x80) >> 7 == 1)
                directRegisterForm.m1ComboBox.SelectedIndex = 0;
            else
                directRegisterForm.m1ComboBox.SelectedIndex = 1; // M1
			// Each two-bit field gives an index from 0 to 3. Example: 0xB4 gives m1 index 0,
			// SPICON 0, Y1ST1 3 and Y1ST0 1.
			directRegisterForm.y1ST1ComboBox.SelectedIndex = ((int)registerValue0 & 0x30) >> 4; // Y1ST - read bits 5-4
			directRegisterForm.y1ST0ComboBox.SelectedIndex = ((int)registerValue0 & 0x0C) >> 2; // Y1ST - read bits 3-2

			// Y1 & Y2
			DevSelectForm.memory.ReadRegisterFromMemory(3,ref registerValue1);
        }
        
	} // end of class MainForm
} // end of namespace CDCE949Project
