/*
 * Collects checksum settings in a dialog and computes either an 8-bit CRC or a plain byte sum over
 * register data, returning hex text prefixed with "0x". The selection combo box picks the method.
 * The polynomial list writes a fixed hex value into noTextBox, or lets the user type one for
 * "Other...", and the seed and bit-order controls feed CalculateCrc. CalculateCrc expands the
 * bytes into an array of 0/1 ints with DecToBin, runs a bitwise long division through
 * xorPolynomial, and turns the 8-bit remainder back into a number with BinToDec. When
 * changeWhenOkPressed is set, pressing OK writes the checksum of the programming form's file
 * registers into that form's checksum text box before the dialog hides.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace CDCE949Project
{
    #region Programming EVM Checksum Class
    
    public class ProgrammingEVMChecksum : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When true, okButton_Click recomputes the checksum and pushes it to
        /// Program.programmingEVM; when false, OK only closes the dialog.
        /// </summary>
        public bool changeWhenOkPressed = false;

        public ProgrammingEVMChecksum()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Setting SelectedIndex from its initial -1 raises SelectedIndexChanged. For
            // polynomialComboBox that handler is what first fills noTextBox with "07";
            // chkSumSelectionComboBox's handler does nothing here because the form is not yet
            // visible.
            chkSumSelectionComboBox.SelectedIndex = 0;
            polynomialComboBox.SelectedIndex = 0;
            msbLsbComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgrammingEVMChecksum));
            this.chkSumParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.noTextBox = new System.Windows.Forms.TextBox();
            this.msbLsbComboBox = new System.Windows.Forms.ComboBox();
            this.seedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SeedLabel = new System.Windows.Forms.Label();
            this.polynomialComboBox = new System.Windows.Forms.ComboBox();
            this.PolynomialLabel = new System.Windows.Forms.Label();
            this.chkSumSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.chkSumSelectionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.chkSumParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seedNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSumParametersGroupBox
            // 
            this.chkSumParametersGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.chkSumParametersGroupBox.Controls.Add(this.noTextBox);
            this.chkSumParametersGroupBox.Controls.Add(this.msbLsbComboBox);
            this.chkSumParametersGroupBox.Controls.Add(this.seedNumericUpDown);
            this.chkSumParametersGroupBox.Controls.Add(this.SeedLabel);
            this.chkSumParametersGroupBox.Controls.Add(this.polynomialComboBox);
            this.chkSumParametersGroupBox.Controls.Add(this.PolynomialLabel);
            this.chkSumParametersGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkSumParametersGroupBox.Location = new System.Drawing.Point(9, 33);
            this.chkSumParametersGroupBox.Name = "chkSumParametersGroupBox";
            this.chkSumParametersGroupBox.Size = new System.Drawing.Size(256, 117);
            this.chkSumParametersGroupBox.TabIndex = 6;
            this.chkSumParametersGroupBox.TabStop = false;
            this.chkSumParametersGroupBox.Text = "CRC Check Sum Parameters";
            // 
            // noTextBox
            // 
            this.noTextBox.Enabled = false;
            this.noTextBox.Location = new System.Drawing.Point(223, 38);
            this.noTextBox.Name = "noTextBox";
            this.noTextBox.Size = new System.Drawing.Size(27, 20);
            this.noTextBox.TabIndex = 5;
            // 
            // msbLsbComboBox
            // 
            this.msbLsbComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.msbLsbComboBox.FormattingEnabled = true;
            this.msbLsbComboBox.Items.AddRange(new object[] {
            "MSB First",
            "LSB First"});
            this.msbLsbComboBox.Location = new System.Drawing.Point(58, 82);
            this.msbLsbComboBox.Name = "msbLsbComboBox";
            this.msbLsbComboBox.Size = new System.Drawing.Size(192, 21);
            this.msbLsbComboBox.TabIndex = 4;
            // 
            // seedNumericUpDown
            // 
            this.seedNumericUpDown.Location = new System.Drawing.Point(7, 82);
            this.seedNumericUpDown.Name = "seedNumericUpDown";
            this.seedNumericUpDown.Size = new System.Drawing.Size(45, 20);
            this.seedNumericUpDown.TabIndex = 3;
            // 
            // SeedLabel
            // 
            this.SeedLabel.AutoSize = true;
            this.SeedLabel.Location = new System.Drawing.Point(7, 65);
            this.SeedLabel.Name = "SeedLabel";
            this.SeedLabel.Size = new System.Drawing.Size(35, 13);
            this.SeedLabel.TabIndex = 2;
            this.SeedLabel.Text = "Seed:";
            // 
            // polynomialComboBox
            // 
            this.polynomialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.polynomialComboBox.FormattingEnabled = true;
            this.polynomialComboBox.Items.AddRange(new object[] {
            "CRC - 8 - ATM",
            "CRC - 8 - CCITT",
            "CRC - 8 - Dallas/Maxim",
            "CRC - 8",
            "CRC - 8 SAE J1850",
            "CRC - 8 - ATM (Reverse)",
            "CRC - 8 - CCITT (Reverse)",
            "CRC - 8 - Dallas/Maxim (Reverse)",
            "CRC - 8 (Reverse)",
            "CRC - 8 SAE J1850 (Reverse)",
            "Other..."});
            this.polynomialComboBox.Location = new System.Drawing.Point(7, 37);
            this.polynomialComboBox.Name = "polynomialComboBox";
            this.polynomialComboBox.Size = new System.Drawing.Size(210, 21);
            this.polynomialComboBox.TabIndex = 1;
            this.polynomialComboBox.SelectedIndexChanged += new System.EventHandler(this.polynomialComboBox_SelectedIndexChanged);
            // 
            // PolynomialLabel
            // 
            this.PolynomialLabel.AutoSize = true;
            this.PolynomialLabel.Location = new System.Drawing.Point(7, 20);
            this.PolynomialLabel.Name = "PolynomialLabel";
            this.PolynomialLabel.Size = new System.Drawing.Size(60, 13);
            this.PolynomialLabel.TabIndex = 0;
            this.PolynomialLabel.Text = "Polynomial:";
            // 
            // chkSumSelectionComboBox
            // 
            this.chkSumSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chkSumSelectionComboBox.FormattingEnabled = true;
            this.chkSumSelectionComboBox.Items.AddRange(new object[] {
            "CRC Check Sum",
            "Simple Check Sum"});
            this.chkSumSelectionComboBox.Location = new System.Drawing.Point(124, 6);
            this.chkSumSelectionComboBox.Name = "chkSumSelectionComboBox";
            this.chkSumSelectionComboBox.Size = new System.Drawing.Size(141, 21);
            this.chkSumSelectionComboBox.TabIndex = 5;
            this.chkSumSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.chkSumSelectionComboBox_SelectedIndexChanged);
            // 
            // chkSumSelectionLabel
            // 
            this.chkSumSelectionLabel.AutoSize = true;
            this.chkSumSelectionLabel.Location = new System.Drawing.Point(6, 9);
            this.chkSumSelectionLabel.Name = "chkSumSelectionLabel";
            this.chkSumSelectionLabel.Size = new System.Drawing.Size(112, 13);
            this.chkSumSelectionLabel.TabIndex = 4;
            this.chkSumSelectionLabel.Text = "Check Sum Selection:";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(190, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ProgrammingEVMChecksum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 185);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.chkSumParametersGroupBox);
            this.Controls.Add(this.chkSumSelectionComboBox);
            this.Controls.Add(this.chkSumSelectionLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProgrammingEVMChecksum";
            this.Text = "Checksum Settings";
            this.chkSumParametersGroupBox.ResumeLayout(false);
            this.chkSumParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seedNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Controls
        private System.Windows.Forms.GroupBox chkSumParametersGroupBox;
        /// <summary>
        /// The settings controls are public, and CalculateCrc reads noTextBox, msbLsbComboBox and
        /// seedNumericUpDown at call time, so results follow whatever state they hold when called.
        /// </summary>
        public System.Windows.Forms.TextBox noTextBox;
        public System.Windows.Forms.ComboBox msbLsbComboBox;
        public System.Windows.Forms.NumericUpDown seedNumericUpDown;
        private System.Windows.Forms.Label SeedLabel;
        public System.Windows.Forms.ComboBox polynomialComboBox;
        private System.Windows.Forms.Label PolynomialLabel;
        public System.Windows.Forms.ComboBox chkSumSelectionComboBox;
        private System.Windows.Forms.Label chkSumSelectionLabel;
        private System.Windows.Forms.Button okButton;
        #endregion

        #region Event Stuff
        private void polynomialComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            noTextBox.Enabled = false;
            // Indexes 0 to 9 map, in list order, to a fixed hex polynomial that the user cannot
            // edit. Index 10 ("Other...") keeps the current text but enables and selects it for
            // typing.
            switch (polynomialComboBox.SelectedIndex)
            {
                case 0: noTextBox.Text = "07"; break;
                case 1: noTextBox.Text = "8D"; break;
                case 2: noTextBox.Text = "31"; break;
                case 3: noTextBox.Text = "D5"; break;
                case 4: noTextBox.Text = "1D"; break;
                
                case 5: noTextBox.Text = "E0"; break;
                case 6: noTextBox.Text = "B1"; break;
                case 7: noTextBox.Text = "8C"; break;
                case 8: noTextBox.Text = "AB"; break;
                case 9: noTextBox.Text = "B8"; break;
                case 10: noTextBox.Enabled = true; noTextBox.Select(); noTextBox.SelectAll();  break;
            }
        }

        private void chkSumSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while hidden, which includes the constructor's initial SelectedIndex
            // assignment.
            if (this.Visible)
            {
                if (chkSumSelectionComboBox.SelectedIndex == 0)
                {
                    chkSumParametersGroupBox.Enabled = true;
                }
                else if (chkSumSelectionComboBox.SelectedIndex == 1)
                {
                    chkSumParametersGroupBox.Enabled = false;
                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (changeWhenOkPressed)
            {
                // The overload of CalculateChecksum (byte[] or uint[]) is chosen by the declared
                // type of registersFromFile.
                Program.programmingEVM.checksumTextBox.Text = CalculateChecksum(Program.programmingEVM.registersFromFile);
            }

            // DialogResult ends ShowDialog: under Mono, only hiding a modal form leaves the windows
            // behind it disabled.
            this.DialogResult = DialogResult.OK;
            this.Hide();
            this.Visible = false;
        }
        #endregion

        public string CalculateChecksum(byte[] register)
        {
            long temp = 0;

            // Index 0 gives the CRC and index 1 the byte sum; any other index, such as -1 with
            // nothing selected, also falls back to the CRC.
            if (chkSumSelectionComboBox.SelectedIndex == 0)
            {
                return "0x" + CalculateCrc(register);
            }
            else if (chkSumSelectionComboBox.SelectedIndex == 1)
            {
                for (int i = 0; i < register.Length; ++i)
                {
                    // The sum is kept in a long and is not truncated to 8 bits, e.g. {0xFF, 0x02}
                    // gives 0x101 and returns "0x101".
                    temp += register[i];
                }

                return "0x" + temp.ToString("X");
            }
            else
            {
                return "0x" + CalculateCrc(register);
            }
        }

        public string CalculateChecksum(uint[] register)
        {
            byte[] tempByte = new byte[register.Length];

            // Only the low byte of each uint goes into the CRC input, while the sum below adds the
            // full uint values.
            for (int i = 0; i < tempByte.Length; ++i)
                tempByte[i] = (byte)register[i];

            long temp = 0;

            if (chkSumSelectionComboBox.SelectedIndex == 0)
            {
                return "0x" + CalculateCrc(tempByte);
            }
            else if (chkSumSelectionComboBox.SelectedIndex == 1)
            {
                for (int i = 0; i < register.Length; ++i)
                {
                    temp += register[i];
                }

                return "0x" + temp.ToString("X");
            }
            else
            {
                return "0x" + CalculateCrc(tempByte);
            }
        }

        public string CalculateCrc(byte[] register)
        {
            int iSeed = (int)seedNumericUpDown.Value;
            // Convert.ToInt32 with base 16 throws FormatException on non-hex text. Polynomial and
            // seed must fit in 8 bits, because DecToBin writes into an 8-element array.
            int iPolynom = Convert.ToInt32(noTextBox.Text, 16);
            int iMsbLsbFirst = msbLsbComboBox.SelectedIndex;
            int iLastOneIndex, i, j, k, n, l;
            int[] polynomBinArray = new int[8], tempByteArray = new int[8], seedArray, checkSumArray;
            int[,] checkSumArrayFromFile = new int[300, 8];
            int[] dataFromFileToCalculateCKsumArray, cKsumArrayLoopCounter, tempKsumArrayLoopCounter, nextCkSumLoopCounter, checkSumTempLoopCounter;
            int lenghtOfDataFromFileToCalculateCKsumArray;
            bool lastOneFound;

            polynomBinArray = new int[8];
            polynomBinArray = DecToBin(iPolynom); //get polynom

            int dataFromCalcCKsumArrayLenght = (int)register.Length; //get lenght of the data from file to be used to calculate CKsum
            int dataFromFileResultInBinaryLenght = (int)dataFromCalcCKsumArrayLenght;

            checkSumArrayFromFile = new int[dataFromCalcCKsumArrayLenght, 8];

            dataFromFileToCalculateCKsumArray = new int[dataFromFileResultInBinaryLenght * 8]; //get CKsumArray, all values 0 or 1
            k = 0;

            cKsumArrayLoopCounter = new int[(int)(dataFromFileResultInBinaryLenght * 8)];

            tempByteArray = new int[8];

            // The bits of byte j go into positions 8j to 8j+7, with bit 0 (the least significant)
            // first, as DecToBin returns them.
            for (j = 0; j < dataFromCalcCKsumArrayLenght; j++) //for every byte
            {
                if (j == 6)
                    tempByteArray = DecToBin(register[j] & 0xFE); //lowest bit of 7th byte is ignored
                else
                    tempByteArray = DecToBin(register[j]);

                for (i = 0; i < 8; i++) //for every bit in byte
                {
                    checkSumArrayFromFile[j, i] = tempByteArray[i];
                    dataFromFileToCalculateCKsumArray[(8 * j) + i] = checkSumArrayFromFile[j, i];
                }
            }

            lenghtOfDataFromFileToCalculateCKsumArray = dataFromFileToCalculateCKsumArray.Length;

            // Index 1 reverses the whole bit stream rather than each byte, so division then starts
            // from the first byte's bit 0 instead of the last byte's bit 7.
            if (iMsbLsbFirst == 1)
            {
                for (j = 0; j < lenghtOfDataFromFileToCalculateCKsumArray; j++)
                {
                    cKsumArrayLoopCounter[j] = dataFromFileToCalculateCKsumArray[lenghtOfDataFromFileToCalculateCKsumArray - j - 1];
                }
                dataFromFileToCalculateCKsumArray = cKsumArrayLoopCounter;
            }

            // The layout is 8 zero bits at the low end, then the data bits, then the 8 seed bits
            // at the top. Division consumes bits from the highest index down, so the seed is
            // processed first and the trailing zeros flush the remainder out.
            checkSumArray = new int[dataFromFileToCalculateCKsumArray.Length + 16]; //arrays for data used in crc calulation CKsum
            l = 0;

            for (j = 0; j < 8; j++)
            {
                checkSumArray[l] = 0;
                l++;
            }

            for (j = 0; j < dataFromFileToCalculateCKsumArray.Length; j++)
            {
                checkSumArray[l] = dataFromFileToCalculateCKsumArray[j];
                l++;
            }

            seedArray = new int[8];
            seedArray = DecToBin(iSeed);

            for (j = 0; j < 8; j++)
            {
                checkSumArray[l] = seedArray[j];
                l++;
            }

            k = (int)checkSumArray.Length;

            j = k - 1;
            lastOneFound = false;

            // The scan stops at index 8, so leading zero bits are skipped. If every bit from 8
            // upward is zero, j ends at 7, the window below loads the eight zeros, the division
            // loop never runs and the result is "0".
            while (((j >= 8) && !lastOneFound))
            {
                if (checkSumArray[j] == 1)
                    lastOneFound = true;
                else
                    j--;
            }

            iLastOneIndex = j;

            tempKsumArrayLoopCounter = new int[8];
            nextCkSumLoopCounter = new int[8];

            for (j = 0; j < 8; j++)
                tempKsumArrayLoopCounter[j] = checkSumArray[iLastOneIndex - 7 + j]; //load into temp the 8 bits ending at the last set bit

            k = (int)(iLastOneIndex - 8);

            // Each step shifts the next lower bit into position 0 and moves the window up one
            // place; bit 7 is dropped. If the dropped bit was 1, the polynomial (whose top x^8
            // term is implicit) is XORed in. Example: data {0x01}, seed 0, poly 07: the last 1 is
            // at index 8, the window is [0,0,0,0,0,0,0,1], one step shifts in a 0 and XORs with
            // 07, and the result is "7", so CalculateChecksum returns "0x7".
            for (n = 0; n <= k; n++)
            {

                nextCkSumLoopCounter[0] = checkSumArray[iLastOneIndex - 8 - n];

                for (j = 1; j < 8; j++)
                    nextCkSumLoopCounter[j] = tempKsumArrayLoopCounter[j - 1];

                if (tempKsumArrayLoopCounter[7] == 1)
                {
                    checkSumTempLoopCounter = xorPolynomial(nextCkSumLoopCounter, polynomBinArray);

                    for (j = 0; j < 8; j++)
                        tempKsumArrayLoopCounter[j] = checkSumTempLoopCounter[j];
                }
                else
                {
                    for (j = 0; j < 8; j++)
                        tempKsumArrayLoopCounter[j] = nextCkSumLoopCounter[j];
                }
            }

            // ToString("X") does not pad, so a remainder of 7 comes out as "7", not "07".
            return (BinToDec(tempKsumArrayLoopCounter).ToString("X"));

        }

        /// <summary>
        /// Returns 8 ints with index 0 as the least significant bit. It works by repeatedly taking
        /// the integer log2 of what remains, setting that bit and subtracting its power of two. For
        /// example, 0xD5 (213) sets bits 7, 6, 4, 2 and 0, giving [1,0,1,0,1,0,1,1]. Zero and
        /// negative input give all zeros.
        /// </summary>
        public static int[] DecToBin(int DecNum)
        {
            // Convert a decimal to binary number
            int i, intLenght;
            int[] binArray = new int[8];

            intLenght = 7;

            if (DecNum > 0)
            {
                i = DecNum;
                while (i > 0)
                {
                    intLenght = (int)(Math.Log((double)i) / Math.Log(2));
                    int tempInt = (int)(Math.Round(Math.Log((double)i) / Math.Log(2)));
                    double tempDbl = (double)(Math.Log((double)i) / Math.Log(2));

                    // correct the truncated exponent when the logarithm lands just below an exact power of two
                    double tempDif = Math.Abs(tempInt - tempDbl);
                    if (((tempInt - intLenght == 1) && (tempDif == 0)))
                        intLenght = (int)(Math.Round(Math.Log((double)i) / Math.Log(2)));

                    // A value of 256 or more yields an index of 8 or above and throws
                    // IndexOutOfRangeException.
                    binArray[intLenght] = 1;
                    i = i - (int)(Math.Pow(2, (int)intLenght));
                }
            }
            else
            {
                binArray = new int[8];
                for (int j = 0; j < 8; j++)
                    binArray[j] = 0;
            }

            return binArray;
        }

        /// <summary>
        /// Only the first 8 entries of each array are compared, so both arrays need at least 8
        /// elements.
        /// </summary>
        public static int[] xorPolynomial(int[] array1, int[] array2)
        {
            // compare two arrays and return xor - array1[j] XOR array2[j] row by row
            int j;
            int[] tempArray = new int[8];

            for (j = 0; j < 8; j++)
            {
                if (array1[j] == array2[j])
                    tempArray[j] = 0;
                else
                    tempArray[j] = 1;
            }
            return tempArray;
        }

        /// <summary>
        /// This is the inverse of DecToBin: entry j is weighted by 2^j, so index 0 is the least
        /// significant bit.
        /// </summary>
        public static long BinToDec(int[] BinNumArray)
        {
            //convert binary to decimal number
            int decNum = 0;

            for (int j = 0; j < BinNumArray.Length; j++)
                decNum = decNum + (int)(BinNumArray[j] * Math.Pow(2, j));

            return decNum;
        }
        
        protected override void WndProc(ref Message m)
        {
            // For message 0x10 the base handler is skipped and the form is only hidden, not handed
            // to default processing. The main form is first re-enabled if it is visible but
            // disabled.
            if (m.Msg == 0x10)
            {
                if (Program.mainForm.Visible)
                {
                    if (!Program.mainForm.Enabled)
                        Program.mainForm.Enabled = true;
                    this.Hide();
                }
                else
                    this.Hide();
            }
            else
                base.WndProc(ref m);
        }
    }
    #endregion 
}
