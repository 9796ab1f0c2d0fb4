/*
 * Lets the user pick a device entry from a drop-down list, probe it, and set up the main form, the
 * direct-register form and the bit viewer for the chosen part. A change of selection runs
 * DevSelectComboBox_SelectedIndexChanged, which copies the index to the other forms' lists and
 * calls CheckConnection to read register 0 and set the connection icons. chooseConfiguration then
 * shows the PLL panels and tabs for the part, and either loads a default hex setup or reads the
 * chip through RefreshMap. State is shared through static fields (memory, registerValue,
 * backupRegisters) and through public members of Program.mainForm such as keepValues,
 * DevSelect_WichForm and refreshingDevices. The OK button hides this form and shows the main form,
 * and the window's close button hides the form or exits the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DevSelectForm : Form
    {
        #region Constructor
        /// <summary>
        /// The constructor re-enumerates devices only if Program.mainForm.devSelectForm is already
        /// non-null when it runs; otherwise it only builds the controls.
        /// </summary>
        public DevSelectForm()
        {
            InitializeComponent();

            if (Program.mainForm.devSelectForm != null)
                MemoryComunications.RefreshDevices();

        }
        #endregion

        #region Functions and Events

        public bool firstTime = true;

        /// <summary>
        /// Shared target for register reads in CheckConnection and chooseConfiguration. This file
        /// only tests whether those reads return status 0 and never uses the value read.
        /// </summary>
        public static uint registerValue = 0x00000000;
        /// <summary>
        /// A single static communications object shared by every instance and by the static
        /// methods. It holds the device index, slave addresses, handles, the register cache and the
        /// connection flag that the methods below read and set.
        /// </summary>
        public static MemoryComunications memory = new MemoryComunications();

        /// <summary>
        /// Starts empty, so a restore loop over its Length copies nothing until a local-device
        /// snapshot has filled it. chooseConfiguration sizes it to 31, 47, 63 or 79 entries,
        /// depending on the part.
        /// </summary>
        public static uint[] backupRegisters = new uint[0];

        byte[] byteDeviceName = new byte[100];

        /// <summary>
        /// Gates the block at the end of DevSelectButton_Click, so that block runs on the first OK
        /// click only and is cleared there.
        /// </summary>
        private bool doItOnceEEPROMIssue = true;
        
        /// <summary>
        /// Selection handler. It runs the full device switch only when this form holds the
        /// DevSelect_WichForm claim. If another form has already set a different non-zero value, it
        /// only copies the index to the other lists.
        /// </summary>
        private void DevSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string deviceName = "", index = "";

            // A value of 0 means no form has claimed the current change, so this form claims it by
            // copying DevSelect_selected, which makes the test at the if below pass.
            if (Program.mainForm.DevSelect_WichForm == 0)
                Program.mainForm.DevSelect_WichForm = Program.mainForm.DevSelect_selected;

            // Setting SelectedIndex on the other lists can raise their own change handlers, and
            // those run while DevSelect_WichForm already holds this form's claim.
            Program.mainForm.selectDeviceComboBox.SelectedIndex = DevSelectComboBox.SelectedIndex;
            Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedIndex = DevSelectComboBox.SelectedIndex;

            // The Yes/No prompt below is skipped while the main form is hidden, while this form is
            // visible, or during the recovery in RefreshMap, which sets refreshingDevices. In
            // those cases keepValues keeps its previous answer.
            if (Program.mainForm.DevSelect_WichForm == Program.mainForm.DevSelect_selected) //Normal Operation
            {
                                //Confirm Box
                if(Program.mainForm.Visible && !Program.mainForm.devSelectForm.Visible && !Program.mainForm.refreshingDevices)
                    Program.mainForm.keepValues = MessageBox.Show("What would you like to do? \n\n     Yes - Keep currently displayed values. \n     No - Load device values." ,"Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question); 

                //Save current link to current device
                memory.deviceIndex = (uint)DevSelectComboBox.SelectedIndex;

                // The first 7 characters name the entry's kind. "(Local)" is exactly 7 characters,
                // so a local entry compares equal. Text shorter than 7 characters, or an empty
                // selection, makes this line throw.
                deviceName = (DevSelectComboBox.SelectedItem.ToString().Substring(0, 7));

                // For other entries the index is the single character at offset 18, so only
                // indices 0 to 9 can be expressed. For example, a "3" at that offset makes
                // CheckConnection set memory.deviceIndex to 3.
                if (deviceName != "(Local)")  //Local Device index is always 0.
                    index = (DevSelectComboBox.SelectedItem.ToString().Substring(18, 1));
                else
                    index = "0";

                // CheckConnection overwrites the deviceIndex stored just above with the parsed
                // index, and sets memory.connection, which the snapshot below tests.
                CheckConnection(deviceName, index);
                // The configuration switch happens here only while the main form is shown. Before
                // that, the OK click in DevSelectButton_Click runs it.
                if (Program.mainForm.Visible)
                {
                    String name = "";

                    name = (DevSelectComboBox.SelectedItem.ToString().Substring(0, 7));

                    Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedIndex = DevSelectComboBox.SelectedIndex;

                    // chooseConfiguration reads keepValues to decide between reading the chip and
                    // reapplying default and backup registers.
                    chooseConfiguration(name);

                    // On a live link, copies the fVCO, N, M and Fin texts into the main form's
                    // last* fields. These texts are taken after chooseConfiguration has reloaded
                    // the form.
                    if (memory.connection)
                    {
                        Program.mainForm.lastFVCO1 = Program.mainForm.fVCO1TextBox.Text;
                        Program.mainForm.lastFVCO2 = Program.mainForm.fVCO2TextBox.Text;
                        Program.mainForm.lastFVCO3 = Program.mainForm.fVCO3TextBox.Text;
                        Program.mainForm.lastFVCO4 = Program.mainForm.fVCO4TextBox.Text;

                        Program.mainForm.lastN1 = Program.mainForm.n1Label.Text;
                        Program.mainForm.lastN2 = Program.mainForm.n2Label.Text;
                        Program.mainForm.lastN3 = Program.mainForm.n3Label.Text;
                        Program.mainForm.lastN4 = Program.mainForm.n4Label.Text;

                        Program.mainForm.lastM1 = Program.mainForm.m1Label.Text;
                        Program.mainForm.lastM2 = Program.mainForm.m2Label.Text;
                        Program.mainForm.lastM3 = Program.mainForm.m3Label.Text;
                        Program.mainForm.lastM4 = Program.mainForm.m4Label.Text;

                        Program.mainForm.lastFin = Program.mainForm.FinTextBox.Text;
                    }
                }
                // While the direct-register form is visible, a simulated OK click runs the button
                // path as well, so chooseConfiguration runs a second time for the same entry.
                if (Program.mainForm.directRegisterForm.Visible)
                    DevSelectButton.PerformClick();

                // resetPPMFlag is raised only for this one RefreshOutputs call and is lowered
                // right after it.
                Program.mainForm.resetPPMFlag = true;
                Program.mainForm.RefreshOutputs();
                Program.mainForm.resetPPMFlag = false;

                // Releases the claim, so the next selection change from any form can take it.
                Program.mainForm.DevSelect_WichForm = 0;

                // Writes the displayed registers to the newly selected board only when live update
                // is on and the user chose to keep the displayed values.
                if(Program.mainForm.lifeUpdateCheckBox.Checked)
                    if (Program.mainForm.keepValues == DialogResult.Yes)
                        Program.mainForm.WriteRegistersToEVM();
            }
        }

        /// <summary>
        /// OK button. It applies the selected part's configuration, hides this form, then sizes and
        /// shows or raises the main form. fileOpenFlag stays true from here until just before the
        /// RefreshOutputs call.
        /// </summary>
        private void DevSelectButton_Click(object sender, EventArgs e)
        {
            string deviceName = "";

            Program.mainForm.fileOpenFlag = true; 

            // Reads the same 7-character kind prefix as the selection handler, with the same
            // length requirement.
            deviceName = (DevSelectComboBox.SelectedItem.ToString().Substring(0, 7));

            Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedIndex = DevSelectComboBox.SelectedIndex;
            
            // Gives the control list a default entry, index 1, when nothing has been chosen yet.
            if (Program.mainForm.ControlComboBox.SelectedIndex == -1)
                Program.mainForm.ControlComboBox.SelectedIndex = 1;

            chooseConfiguration(deviceName);

            // Same snapshot of the displayed fVCO, N, M and Fin texts as in the selection handler.
            if (memory.connection)
            {
                Program.mainForm.lastFVCO1 = Program.mainForm.fVCO1TextBox.Text;
                Program.mainForm.lastFVCO2 = Program.mainForm.fVCO2TextBox.Text;
                Program.mainForm.lastFVCO3 = Program.mainForm.fVCO3TextBox.Text;
                Program.mainForm.lastFVCO4 = Program.mainForm.fVCO4TextBox.Text;

                Program.mainForm.lastN1 = Program.mainForm.n1Label.Text;
                Program.mainForm.lastN2 = Program.mainForm.n2Label.Text;
                Program.mainForm.lastN3 = Program.mainForm.n3Label.Text;
                Program.mainForm.lastN4 = Program.mainForm.n4Label.Text;

                Program.mainForm.lastM1 = Program.mainForm.m1Label.Text;
                Program.mainForm.lastM2 = Program.mainForm.m2Label.Text;
                Program.mainForm.lastM3 = Program.mainForm.m3Label.Text;
                Program.mainForm.lastM4 = Program.mainForm.m4Label.Text;

                Program.mainForm.lastFin = Program.mainForm.FinTextBox.Text;
            }
            
            this.Hide();

            // The main form is re-enabled here. WndProc does the same when this window is closed.
            Program.mainForm.Enabled = true;
            // Sizes the main form to the background image plus the menu strip height, then lets
            // AutoSize grow it further.
            Program.mainForm.Size = new System.Drawing.Size(Program.mainForm.backGroundPictureBox.Size.Width, Program.mainForm.backGroundPictureBox.Size.Height + Program.mainForm.menuStrip1.Size.Height);
            Program.mainForm.AutoSize = true;
            // If the form is taller or wider than the primary screen, it is clamped to the screen
            // size and scrolling is turned on with a minimum scroll area of 950 by 650.
            if (Screen.PrimaryScreen.Bounds.Size.Height < Program.mainForm.Size.Height || Screen.PrimaryScreen.Bounds.Size.Width < Program.mainForm.Bounds.Size.Width)
            {
                Program.mainForm.Size = Screen.PrimaryScreen.Bounds.Size;
                Program.mainForm.AutoScroll = true;
                Program.mainForm.AutoScrollMinSize = new Size(950, 650);
            }

            // Shows the main form the first time, and brings it to the front on later clicks.
            if (!Program.mainForm.Visible)
                Program.mainForm.Show();
            else
                Program.mainForm.BringToFront();

            Program.mainForm.fileOpenFlag = false;

            // Same one-call raise and lower of resetPPMFlag as in the selection handler.
            Program.mainForm.resetPPMFlag = true;
            Program.mainForm.RefreshOutputs();
            Program.mainForm.resetPPMFlag = false;

            // On the first click, when linked, re-reads every register, reloads all three views
            // and recalculates outputs. Live update is switched on whether or not a link exists,
            // which lets the selection handler write kept values from then on.
            if (doItOnceEEPROMIssue)        //This is a fix for an EEPROM issue.
            {
                if (memory.connection)
                {
                    RefreshMap();
                    Program.mainForm.directRegisterForm.LoadRegistersDirectForm();
                    Program.mainForm.LoadRegistersInForm();
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    Program.mainForm.RefreshOutputs();
                }

                Program.mainForm.lifeUpdateCheckBox.Checked = true;
                doItOnceEEPROMIssue = false;
            }
            
        }
       
        /// <summary>
        /// Refresh button. It closes open handles, re-enumerates devices and reselects an entry.
        /// The button is disabled for the whole rescan.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            uint ftStatus = 0;
            refreshButton.Enabled = false;

            // Re-applies the current index first. If the assignment throws, it falls back to the
            // first entry.
            int selectedIndex = DevSelectComboBox.SelectedIndex;
            try
            {
                DevSelectComboBox.SelectedIndex = selectedIndex;
            }
            catch
            {
                DevSelectComboBox.SelectedIndex = 0;
            }

            // Closes handles 1 through numOfDevices. Slot 0 of ftHandle is not closed by this
            // loop.
            for (int i = 1; i <= memory.numOfDevices; i++)  //Reset Communications
            {
                ftStatus = memory.Close(ref memory.ftHandle[i]);
            }
               
            MemoryComunications.RefreshDevices();

            // Tries index 4 first. A list with fewer than five entries makes the setter throw, so
            // the saved index and then 0 are tried. Each successful assignment can raise the
            // selection handler and probe the device.
            try
            {
                DevSelectComboBox.SelectedIndex = 4;
            }
            catch
            {
                try
                {
                    DevSelectComboBox.SelectedIndex = selectedIndex;
                }
                catch
                {
                    DevSelectComboBox.SelectedIndex = 0;
                }
            }
            
            refreshButton.Enabled = true;
        }

        /// <summary>
        /// Parses index with Convert.ToUInt32, which throws on text that is not a number. It reads
        /// register 0 through that index's handle, and a status of 0 counts as connected.
        /// </summary>
        public void CheckConnection(string deviceName, string index)
        {
            memory.deviceIndex = Convert.ToUInt32(index);

            // Connection is set true before the probe and is only left true if the read returns 0.
            memory.connection = true;
            // A local entry always gets slave address 0 in the slot for its index.
            if (deviceName == "(Local)")
                memory.slaveAddress[memory.deviceIndex] = 0x00;
            
            // A successful read lights the icons on this form, the main form and the
            // direct-register form. A failed read dims all three and clears memory.connection.
            if (memory.ReadRegisterFromEVM(0x0, ref registerValue, ref memory.ftHandle[memory.deviceIndex]) == 0)
            {
                DevSelectPictureBox.Image = Properties.Resources.BlueOn64;

                Program.mainForm.conexionPictureBox.Image = Properties.Resources.BlueOn64;
                Program.mainForm.directRegisterForm.DevSelectPictureBox.Image = Properties.Resources.BlueOn64;

                memory.connection = true;
            }
            else
            {
                DevSelectPictureBox.Image = Properties.Resources.BlueOff64;
                Program.mainForm.conexionPictureBox.Image = Properties.Resources.BlueOff64;
                Program.mainForm.directRegisterForm.DevSelectPictureBox.Image = Properties.Resources.BlueOff64;

                memory.connection = false;
            }  
        }

        /// <summary>
        /// Runs in three phases. First, for "(Local)" entries only, it backs up the registers and
        /// loads defaults. Then it shows the panels, tabs and background for the part. Last, it
        /// either reads the chip or reloads defaults and backups, re-probes the link and refreshes
        /// every view and the CRC.
        /// </summary>
        public static void chooseConfiguration(string deviceName)
        {
            int i;

            //If local device revert default values
            if (deviceName == "(Local)")
            {
                // A local entry takes its part number from the 7 characters at offset 8. For
                // example, "(Local) CDCE925…" yields "CDCE925", and the later switches then use
                // that part's layout.
                deviceName = Program.mainForm.devSelectForm.DevSelectComboBox.SelectedItem.ToString().Substring(8, 7);

                Program.mainForm.hexDefaultLoad = true;


                switch (Program.mainForm.devSelectForm.DevSelectComboBox.SelectedItem.ToString().Substring(8, 7))
                {
                    case "CDCE913":

                        // Copies register[1] to register[31] into backupRegisters[0] to
                        // backupRegisters[30]. register[0] is never saved, and the other parts
                        // work the same way with 47, 63 or 79 entries.
                        backupRegisters = new uint[31];

                        for (i = 1; i <= backupRegisters.Length; i++)
                            backupRegisters[i - 1] = memory.register[i];

                        break;

                    case "CDCE925":

                        backupRegisters = new uint[47];

                        for (i = 1; i <= backupRegisters.Length; i++)
                            backupRegisters[i - 1] = memory.register[i];

                        break;

                    case "CDCE937":

                        backupRegisters = new uint[63];

                        for (i = 1; i <= backupRegisters.Length; i++)
                            backupRegisters[i - 1] = memory.register[i];

                        break;

                    case "CDCE949":

                        backupRegisters = new uint[79];

                        for (i = 1; i <= backupRegisters.Length; i++)
                            backupRegisters[i - 1] = memory.register[i];

                        break;

                    // An unrecognised part text leaves the previous backup untouched.
                    default:
                        break;
                }

                // Sets typeOfDevice to 0, 1, 2 or 3 for the four part texts and loads that part's
                // default hex file while hexDefaultLoad is true.
                switch (deviceName)
                {
                    case "CDCE913":

                        memory.typeOfDevice = 0x00000000;
                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE913_Default.hex");
                        break;

                    case "CDCE925":

                        memory.typeOfDevice = 0x00000001;
                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE925_Default.hex");
                        break;

                    case "CDCE937":

                        memory.typeOfDevice = 0x00000002;
                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE937_Default.hex");
                        break;

                    case "CDCE949":

                        memory.typeOfDevice = 0x00000003;
                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE949_Default.hex");
                        break;

                    default:
                        break;
                }
                Program.mainForm.hexDefaultLoad = false;

                // Keeping values lays the backup over the defaults just loaded. register[0] and
                // any address past the backup's length keep the values from the default file.
                if (Program.mainForm.keepValues == DialogResult.Yes)
                {

                    for (i = 1; i <= backupRegisters.Length; i++)
                        memory.register[i] = backupRegisters[i - 1];

                }

                Program.mainForm.LoadRegistersInForm();
            }

            // The four part texts show one, two, three or four PLL panels and enable the matching
            // tabs on the direct-register and bit-viewer forms. Disabled tabs get empty titles,
            // and each case sets its own background image.
            switch (deviceName)
            {
                case "CDCE913":

                    memory.typeOfDevice = 0x00000000;

                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = false;
                    Program.mainForm.pLL3Panel.Visible = false;
                    Program.mainForm.pLL4Panel.Visible = false;

                    Program.mainForm.PLL2ToolLabel.Visible = false;
                    Program.mainForm.PLL3ToolLabel.Visible = false;
                    Program.mainForm.PLL4ToolLabel.Visible = false;

                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = false;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = false;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "";

                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "";

                    Program.mainForm.backGroundPictureBox.Image = Properties.Resources.Background4;
                    break;

                case "CDCE925":

                    memory.typeOfDevice = 0x00000001;

                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = false;
                    Program.mainForm.pLL4Panel.Visible = false;

                    Program.mainForm.PLL3ToolLabel.Visible = false;
                    Program.mainForm.PLL4ToolLabel.Visible = false;

                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "";

                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "";

                    Program.mainForm.backGroundPictureBox.Image = Properties.Resources.Background3;
                    break;

                case "CDCE937":

                    memory.typeOfDevice = 0x00000002;

                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = true;
                    Program.mainForm.pLL4Panel.Visible = false;

                    Program.mainForm.PLL4ToolLabel.Visible = false;

                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "";

                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "";

                    Program.mainForm.backGroundPictureBox.Image = Properties.Resources.Background2;

                    break;

                case "CDCE949":

                    memory.typeOfDevice = 0x00000003;

                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = true;
                    Program.mainForm.pLL4Panel.Visible = true;

                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = true;

                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = true;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "PLL4 Registers";

                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "PLL4 Registers";

                    Program.mainForm.backGroundPictureBox.Image = Properties.Resources.Background1;

                    break;
                    
                // Any other text gets the four-PLL layout and typeOfDevice 3, but no default file
                // is loaded for it in the switches below.
                default:

                    memory.typeOfDevice = 0x00000003;

                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = true;
                    Program.mainForm.pLL4Panel.Visible = true;

                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = true;

                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = true;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "PLL4 Registers";

                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "PLL4 Registers";

                    Program.mainForm.backGroundPictureBox.Image = Properties.Resources.Background1;

                    break;
            }

            //if keepvalues = "yes" than don't reset everything.
            if (!(Program.mainForm.keepValues == DialogResult.Yes))
                RefreshMap();
            else
            {

                // In the keep-values path the chip is not read. Defaults for the part are loaded
                // and then the backup is reapplied. For a non-local entry, backupRegisters still
                // holds the last local snapshot, or is empty, in which case nothing is copied.
                Program.mainForm.hexDefaultLoad = true;

                //Default Load
                switch (deviceName)
                {
                    case "CDCE913":

                        memory.typeOfDevice = 0x00000000;

                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE913_Default.hex");

                        break;

                    case "CDCE925":

                        memory.typeOfDevice = 0x00000001;

                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE925_Default.hex");

                        break;

                    case "CDCE937":

                        memory.typeOfDevice = 0x00000002;

                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE937_Default.hex");

                        break;

                    case "CDCE949":

                        memory.typeOfDevice = 0x00000003;

                        SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE949_Default.hex");

                        break;

                    default:
                        break;
                }
                Program.mainForm.hexDefaultLoad = false;
                
                if (Program.mainForm.keepValues == DialogResult.Yes)
                {
                    for (i = 1; i <= backupRegisters.Length; i++)
                        memory.register[i] = backupRegisters[i - 1];
                }
            }

            // Probes register 0 again, this time only to set the main form's connection icon.
            if (memory.ReadRegisterFromEVM(0x0, ref registerValue, ref memory.ftHandle[memory.deviceIndex]) == 0)
            {
                Program.mainForm.conexionPictureBox.Image = Properties.Resources.BlueOn64;
            }
            else
                Program.mainForm.conexionPictureBox.Image = Properties.Resources.BlueOff64;

            // Reloads the main form, the direct-register form and the bit viewer from the register
            // cache, then recalculates the CRC.
            Program.mainForm.LoadRegistersInForm();
            Program.mainForm.directRegisterForm.LoadRegistersDirectForm();
            Program.mainForm.bitViewerForm.RefreshAllBits();

            Program.mainForm.checkSumCalculatorForm.CalculateCrc();
        }

        /// <summary>
        /// Reads addresses 0 to 79 in order, moving the progress bar to each address. regValue is a
        /// local scratch value that this method does not use.
        /// </summary>
        public static void RefreshMap()
        {
            uint ftStatus = 0;
            uint regValue = 0;
            bool flag = false;

            for (int i = 0; i < 80; i++)
            {

                Program.mainForm.progressBar1.Value = i;
                Program.mainForm.showStatusText("Reading");

                // flag is only set just before the break below, so this test always passes while
                // the loop is still running.
                if (!flag)
                {
                    ftStatus = memory.ReadRegisterFromEVM(i, ref regValue, ref memory.ftHandle[memory.deviceIndex]);
                    
                    // Only a failure while memory.connection is true starts recovery. With
                    // connection false, failed reads pass silently and all 80 addresses are tried.
                    if (ftStatus != 0 && memory.connection)
                    {  
                        flag = true;
                        
                        MessageBox.Show("Communication is not possible. Check board connection or if SPICON is active, then to re-start the communication set Vddout to GND (i.e. JP45 connected)");
                        
                        ftStatus = 0;
                        
                        //Consequential Stuff
                        Program.mainForm.CommunicationInProcess(false);
                        // refreshingDevices stays true while recovery changes the selection, so
                        // the selection handler skips its keep-values prompt.
                        Program.mainForm.refreshingDevices = true;

                        // Saves the current index, then tries index 4. If that throws, it falls
                        // back to the saved index when it is below 4, and otherwise to 0.
                        Program.mainForm.deviceBeforeRefresh = Program.mainForm.selectDeviceComboBox.SelectedIndex;

                        try
                        {
                            Program.mainForm.selectDeviceComboBox.SelectedIndex = 4;
                        }
                        catch
                        {
                            if (Program.mainForm.deviceBeforeRefresh < 4)
                                Program.mainForm.selectDeviceComboBox.SelectedIndex = Program.mainForm.deviceBeforeRefresh;
                            else
                                Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                        }

                        // Same handle reset as the Refresh button: slots 1 through numOfDevices
                        // are closed.
                        for (int l = 1; l <= memory.numOfDevices; l++)  //Reset Communications
                        {
                            ftStatus = memory.Close(ref memory.ftHandle[l]);
                        }

                        // The Fin text boxes on the main form, the direct-register form and its
                        // calculator are all set to the same text.
                        Program.mainForm.FinTextBox.Text = "27"; 
                        Program.mainForm.directRegisterForm.FinTextBox.Text = "27"; 
                        Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = "27"; 

                        MemoryComunications.RefreshDevices();

                        try
                        {
                            Program.mainForm.selectDeviceComboBox.SelectedIndex = 4;
                        }
                        catch
                        {
                            if (Program.mainForm.deviceBeforeRefresh < 4)
                                Program.mainForm.selectDeviceComboBox.SelectedIndex = Program.mainForm.deviceBeforeRefresh;
                            else
                                Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                        }

                        // Communication is marked as in process again and refreshingDevices is
                        // cleared once the list has been rebuilt and reselected.
                        Program.mainForm.CommunicationInProcess(true);
                        Program.mainForm.refreshingDevices = false;

                        // Recovery counts as a success only when the list ended on index 4. Any
                        // other index reports a lost connection.
                        if (Program.mainForm.selectDeviceComboBox.SelectedIndex == 4)
                            Program.mainForm.statusLabel.Text = "Refresh Complete";
                        else
                            Program.mainForm.statusLabel.Text = "Connection Lost";

                        // Leaves the loop, so no further addresses are read after recovery.
                        break;
                    }  
                }
            }

            // The progress bar always resets. "Reading Complete" is shown only when no recovery
            // ran, and the status counter is set to 0.
            Program.mainForm.progressBar1.Value = 0;

            if (!flag)
                Program.mainForm.statusLabel.Text = "Reading Complete";

            Program.mainForm.statusCounter = 0;
        }

        /// <summary>
        /// WM_CLOSE never reaches the base class, so the close button never disposes this form.
        /// While the main form is visible it re-enables it and hides this form. Otherwise the whole
        /// application exits. All other messages go to the default handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (Int32)Msg.WM_CLOSE:

                    if (Program.mainForm.Visible)
                    {
                        if (!Program.mainForm.Enabled)
                            Program.mainForm.Enabled = true;

                        this.Hide();
                    }
                    else
                        Application.Exit();
            
                    break;

                default:

                    base.WndProc(ref m);
                    break;
            }
        }
        #endregion
    }

    /// <summary>Window messages that DevSelectForm.WndProc handles.</summary>
    public enum Msg
    {
        /// <summary>
        /// Same value as the Win32 WM_CLOSE message. WndProc casts it to Int32 to compare it with
        /// Message.Msg.
        /// </summary>
        WM_CLOSE = 0x0010
    }
}
