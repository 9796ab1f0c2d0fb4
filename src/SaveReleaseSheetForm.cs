/*
 * Builds a release sheet for a clock device and writes it as a UTF-8 text file. One of the two
 * refresh methods fills the device-type list and the lock box, and rebuilds dataListBox as
 * checksum lines followed by one Intel-hex-style record per register. refreshReleaseSheetForm
 * takes its data from Program.mainForm and DevSelectForm.memory, and PE_refreshReleaseSheetForm
 * from a register array and Program.programmingEVM. saveButton_Click then writes the contact
 * fields and copies the list items to fileName. A one-second timer keeps the read-only date and
 * time fields current, and closing the window only hides it, so the one instance can be refreshed
 * and shown again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace CDCE949Project
{
    public partial class SaveReleaseSheetForm : Form
    {
        /// <summary>
        /// The input controls are public so code outside the form can preset or read them; the
        /// labels stay private.
        /// </summary>
        public TextBox companyNameTextBox;
        private Label companyNameLabel;
        public ComboBox masterDeviceComboBox;
        public CheckBox eEPROMLockCheckBox;
        public TextBox contactPersonTextBox;
        private Label contactPersonLabel;
        public TextBox phoneTextBox;
        private Label phoneLabel;
        public TextBox eMailTextBox;
        private Label eMailLabel;
        public TextBox streetNumberTextBox;
        private Label streetNumberLabel;
        public TextBox zipCodeTextBox;
        private Label zipCodeLabel;
        public TextBox stateTextBox;
        private Label stateLabel;
        public TextBox cityTextBox;
        public TextBox countryTextBox;
        private Label cityLabel;
        private Label countryLabel;
        public TextBox faxTextBox;
        private Label faxLabel;
        public TextBox projectNameTextBox;
        private Label projectNameLabel;
        private Label masterDeviceLabel;
        public TextBox timeTextBox;
        private Label timeLabel;
        public TextBox dateTextBox;
        private Label dateLabel;
        public TextBox sMBusInterfaceTextBox;
        private Label sMBusInterfaceLabel;
        public Button saveButton;
        public Button cancelButton;
        public ListBox dataListBox;
        private Label dataLabel;
        /// <summary>
        /// The designer enables this timer at 1000 ms, so timer1_Tick runs once a second for the
        /// life of the form, whether or not it is shown.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// The caller must set this before saving; with the default empty string the FileStream
        /// constructor throws, and the catch in saveButton_Click reports the error.
        /// </summary>
        public string fileName = "";
        public SaveReleaseSheetForm()
        {
            InitializeComponent();
            // Refreshing here needs Program.mainForm, its directRegisterForm and its
            // checkSumCalculatorForm to exist, each with a selection, before this form is
            // constructed.
            refreshReleaseSheetForm();
           
        }

        /// <summary>
        /// Saves the release sheet to fileName. The checksum lines and the register records are
        /// copied from dataListBox, so one of the refresh methods must have run first. The form
        /// hides after the attempt; a failed write is shown in a message box first.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            StreamWriter myStreamWriter=null;
    
            try
            {
                
                // FileMode.CreateNew throws if the file exists, so any old file is deleted first
                // to make saving overwrite it.
                if (File.Exists(fileName)) File.Delete(fileName);
                FileStream mystream=new FileStream(fileName,FileMode.CreateNew,FileAccess.Write);
                myStreamWriter=new StreamWriter(mystream,Encoding.UTF8);

                //Write Data 

                myStreamWriter.WriteLine("Configuration Code Release Sheet");
                myStreamWriter.WriteLine("Company Name:" + companyNameTextBox.Text);
                myStreamWriter.WriteLine("Contact Person:" + contactPersonTextBox.Text);
                myStreamWriter.WriteLine("Phone:" + phoneTextBox.Text);
                myStreamWriter.WriteLine("Fax:" + faxTextBox.Text);
                myStreamWriter.WriteLine("Email:" + eMailTextBox.Text);
                myStreamWriter.WriteLine("Street/Number:" + streetNumberTextBox.Text);
                myStreamWriter.WriteLine("City:" + cityTextBox.Text);
                myStreamWriter.WriteLine("Zip Code:" + zipCodeTextBox.Text);
                myStreamWriter.WriteLine("Country:" + countryTextBox.Text);
                myStreamWriter.WriteLine("State:" + stateTextBox.Text);
                myStreamWriter.WriteLine("Company Project Name:" + projectNameTextBox.Text);
                // SelectedItem is not null here because both refresh methods set SelectedIndex to
                // 0.
                myStreamWriter.WriteLine("Zentrix Device Type:" + masterDeviceComboBox.SelectedItem.ToString());
                myStreamWriter.WriteLine("Zentrix Device Code:");
                myStreamWriter.Write("EEPROM Lock:");
                if (eEPROMLockCheckBox.Checked) myStreamWriter.WriteLine("yes");
                else                   myStreamWriter.WriteLine("no");
                myStreamWriter.WriteLine("SW-Version: 1.0.0");
                myStreamWriter.WriteLine("Date:" + dateTextBox.Text);
                myStreamWriter.WriteLine("Time:" + timeTextBox.Text);
                myStreamWriter.WriteLine("Data Format: Intel Hex Object File Format");

                // Items[1] is the "CHKSUM , polynomial, order, Seed" line, and Items[3] below is
                // the checksum value line.
                myStreamWriter.WriteLine("CHECKSUM_FORMAT: " + dataListBox.Items[1].ToString());



                myStreamWriter.WriteLine("CHECKSUM_DATA:" + dataListBox.Items[3].ToString());

                myStreamWriter.WriteLine("DATA_BEGIN");
                // The list box's first five items are the header lines added by refresh (format
                // label, format line, data label, checksum data line, DATA BEGIN) and its last two
                // the end record and DATA_END, so register i is at Items[i+5]. Adding or removing
                // a header line in refresh shifts every record written here.
                for (int i = 0; i < dataListBox.Items.Count - 7; i++)
                {
                    myStreamWriter.WriteLine(dataListBox.Items[i+5].ToString());
                }
                // The end-of-file record is written literally, not copied from the list box's
                // second-to-last item.
                myStreamWriter.WriteLine(":00000001FF");
                myStreamWriter.WriteLine("DATA_END");

                myStreamWriter.Close();
                // The writer is cleared once closed, so the catch closes it again only when a
                // write failed part way through.
                myStreamWriter = null;
                
            }
            catch (Exception ex)
            {
                if (myStreamWriter != null) myStreamWriter.Close();
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // DialogResult ends ShowDialog: under Mono, only hiding a modal form leaves the windows
            // behind it disabled.
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel only hides the form, as closing from the title bar does (see WndProc): the
            // one form is shown again for the next save.
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // "/" in a custom format is the current culture's date separator, and "T" is that
            // culture's long time pattern, so the saved text depends on regional settings.
            dateTextBox.Text = DateTime.Now.ToString("dd/MM/yyyy");
            timeTextBox.Text = DateTime.Now.ToString("T");    
        }

        /// <summary>
        /// Rebuilds the sheet from the live device state in the list order saveButton_Click relies
        /// on: format label, format line, data label, checksum line, "DATA BEGIN", records, end
        /// record, "DATA_END".
        /// </summary>
        public void refreshReleaseSheetForm()
        {
            uint data=0;
            int checkSumInt = 0;
            string myString = "";
            string tempString="";
            // The lock box is disabled on this form, so its state only ever comes from the main
            // form or from the register data.
            eEPROMLockCheckBox.Checked = Program.mainForm.eEPROMLockCheckBox.Checked;
            dataListBox.Items.Clear();
            dataListBox.Items.Add("CHECKSUM FORMAT:");

            masterDeviceComboBox.Items.Clear();
            // The three characters after "CDCE" are cut from the selected device entry: at
            // position 12 for entries starting "(Local)", otherwise at position 4.
            if (Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedItem.ToString().Substring(0, 7) == "(Local)")
            {
                tempString = Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedItem.ToString().Substring(12, 3);
            }
            else tempString = Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedItem.ToString().Substring(4, 3);
            // Both variants share those three characters, and the first, without "L", is
            // preselected.
            masterDeviceComboBox.Items.Add("CDCE"+tempString+"PW");
            masterDeviceComboBox.Items.Add("CDCEL" + tempString + "PW");
            masterDeviceComboBox.SelectedIndex=0;

            dataListBox.Items.Add("CHKSUM , " + Program.mainForm.checkSumCalculatorForm.polynomialComboBox.SelectedItem + ", " + Program.mainForm.checkSumCalculatorForm.msbLsbComboBox.SelectedItem + ", Seed");
            dataListBox.Items.Add("CHECKSUM DATA:");

            // The checksum is taken of the registers as they are now, not as they were when the
            // calculator last ran.
            Program.mainForm.checkSumCalculatorForm.CalculateCrc();

            tempString=Program.mainForm.checkSumCalculatorForm.checkSumTextBox.Text;

            // This line shows the order as its index, while the format line above shows the same
            // combo box's item text.
            dataListBox.Items.Add(Program.mainForm.checkSumCalculatorForm.checkSumTextBox.Text + " , " + 
                                  Program.mainForm.checkSumCalculatorForm.noTextBox.Text + ", " + 
                                  Program.mainForm.checkSumCalculatorForm.msbLsbComboBox.SelectedIndex +", "+
                                  Program.mainForm.checkSumCalculatorForm.seedNumericUpDown.Value);
            dataListBox.Items.Add("DATA BEGIN");
            // The record count comes from the register table entry for the current device type.
            for (int i = 0; i < MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice]; i++)
            {
                myString = "";
                 checkSumInt = 0;
                 // A record is ":01" (one byte), address "00" plus the two-digit register index,
                 // type "00", the data byte and a checksum; e.g. register 0x1A holding 0x3C gives
                 // ":01001A003CA9".
                 myString += ":0100";                           //etc :0100 : 00 :00 :4FF
                 checkSumInt++;
                 DevSelectForm.memory.ReadRegisterFromMemory(i, ref data);
                 if (i < 16) myString +="0";
                 myString += i.ToString("X");
                 checkSumInt += i;
                 myString += "00";
                 if (data < 16) myString +="0";
                 myString += data.ToString("X");
                 checkSumInt += (int)data;
                 // The checksum is the two's complement of the low byte of the sum 1 + index +
                 // data; for index 26 and data 60 the sum is 87, and -87 & 0xFF = 169 = 0xA9.
                 checkSumInt = -checkSumInt & 0xFF;
                 if (checkSumInt < 16) myString += "0";
                 myString += checkSumInt.ToString("X");
                 dataListBox.Items.Add(myString);
                
            }
            dataListBox.Items.Add(":00000001FF");
            dataListBox.Items.Add("DATA_END");
        }

        /// <summary>
        /// Builds the same list layout as refreshReleaseSheetForm, but from a caller-supplied
        /// register array instead of device memory.
        /// </summary>
        public void PE_refreshReleaseSheetForm(uint[] registers)
        {
            uint data = 0;
            int checkSumInt = 0;
            string myString = "";
            
            dataListBox.Items.Clear();
            dataListBox.Items.Add("CHECKSUM FORMAT:");

            masterDeviceComboBox.Items.Clear();
            // The array length selects the part family; for the 27-register part the lock is bit 7
            // of register 0x19, otherwise bit 5 of register 1.
            switch (registers.Length)
            {
                case 27://CDCE906
                    // On the 27-register part the EEPROM lock is bit 7 of register 0x19. On the
                    // other parts it is bit 5 of register 1.
                    eEPROMLockCheckBox.Checked = ((registers[0x19] & 0x80)==0x80);
                    masterDeviceComboBox.Items.Add("CDCE906PW");
                    masterDeviceComboBox.Items.Add("CDCE706PW");
                    break;
                case 32://CDCE913
                    eEPROMLockCheckBox.Checked = ((registers[0x1] & 0x20)== 0x20);
                    masterDeviceComboBox.Items.Add("CDCE913PW");
                    masterDeviceComboBox.Items.Add("CDCEL913PW");
                    break;
                case 48://CDCE925
                    eEPROMLockCheckBox.Checked = ((registers[0x1] & 0x20) == 0x20);
                    masterDeviceComboBox.Items.Add("CDCE925PW");
                    masterDeviceComboBox.Items.Add("CDCEL925PW");
                    break;
                case 64://CDCE937
                    eEPROMLockCheckBox.Checked = ((registers[0x1] & 0x20) == 0x20);
                    masterDeviceComboBox.Items.Add("CDCE937PW");
                    masterDeviceComboBox.Items.Add("CDCEL937PW");
                    break;
                case 80://CDCE949
                    eEPROMLockCheckBox.Checked = ((registers[0x1] & 0x20) == 0x20);
                    masterDeviceComboBox.Items.Add("CDCE949PW");
                    masterDeviceComboBox.Items.Add("CDCEL949PW");
                    break;
            }

            // If the length matched no case, the combo box is empty and this assignment throws, so
            // registers must hold 27, 32, 48, 64 or 80 values.
            masterDeviceComboBox.SelectedIndex = 0;

            dataListBox.Items.Add("CHKSUM , " + 
                                  Program.programmingEVM.programmingEVMChecksum.polynomialComboBox.SelectedItem + ", " + 
                                  Program.programmingEVM.programmingEVMChecksum.msbLsbComboBox.SelectedItem + ", Seed");

            dataListBox.Items.Add("CHECKSUM DATA:");

            myString = Program.programmingEVM.programmingEVMChecksum.CalculateChecksum(Program.programmingEVM.registersFromFile);

            // The checksum is calculated from Program.programmingEVM.registersFromFile, while the
            // records below are built from the registers argument.
            dataListBox.Items.Add(Program.programmingEVM.programmingEVMChecksum.CalculateChecksum(Program.programmingEVM.registersFromFile) + " , " +
                                  Program.programmingEVM.programmingEVMChecksum.noTextBox.Text + ", " +
                                  Program.programmingEVM.programmingEVMChecksum.msbLsbComboBox.SelectedIndex + ", "+
                                  Program.programmingEVM.programmingEVMChecksum.seedNumericUpDown.Value);
            dataListBox.Items.Add("DATA BEGIN");
            // The records use the same format and checksum as in refreshReleaseSheetForm, one per
            // array element.
            for (int i = 0; i < registers.Length; i++)
            {
                myString = "";
                checkSumInt = 0;
                myString += ":0100";                           //etc :0100 : 00 :00 :4FF
                checkSumInt++;
                data = registers[i];
                if (i < 16) myString += "0";
                myString += i.ToString("X");
                checkSumInt += i;
                myString += "00";
                if (data < 16) myString += "0";
                myString += data.ToString("X");
                checkSumInt += (int)data;
                checkSumInt = -checkSumInt & 0xFF;
                if (checkSumInt < 16) myString += "0";
                myString += checkSumInt.ToString("X");
                dataListBox.Items.Add(myString);
                
            }
            dataListBox.Items.Add(":00000001FF");
            dataListBox.Items.Add("DATA_END");
        }

        protected override void WndProc(ref Message m)
        {
            // Message 0x0010 is WM_CLOSE; it is kept from the base handler so the form is hidden
            // rather than closed and disposed, and every other message is handled normally.
            if (m.Msg != 0x0010) base.WndProc(ref m);
            else
            {
                this.Hide();
            }
        }
        
    }
}
