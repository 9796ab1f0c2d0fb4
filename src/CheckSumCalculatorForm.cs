using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    #region Check Sum Calculator Class

    /// <summary>
    /// The main form's checksum window. It is the Programming EVM checksum settings window with a
    /// result box, so both windows compute the checksum with the same code; here it is taken over
    /// the registers of the current chip in memory.
    /// </summary>
    public class CheckSumCalculatorForm : ProgrammingEVMChecksum
    {
        public CheckSumCalculatorForm()
        {
            this.checkSumLabel = new System.Windows.Forms.Label();
            this.checkSumTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // checkSumLabel
            // 
            this.checkSumLabel.AutoSize = true;
            this.checkSumLabel.Location = new System.Drawing.Point(6, 161);
            this.checkSumLabel.Name = "checkSumLabel";
            this.checkSumLabel.Size = new System.Drawing.Size(63, 13);
            this.checkSumLabel.TabIndex = 8;
            this.checkSumLabel.Text = "Check Sum:";
            // 
            // checkSumTextBox
            // 
            this.checkSumTextBox.Location = new System.Drawing.Point(75, 158);
            this.checkSumTextBox.Name = "checkSumTextBox";
            this.checkSumTextBox.ReadOnly = true;
            this.checkSumTextBox.Size = new System.Drawing.Size(100, 20);
            this.checkSumTextBox.TabIndex = 9;
            // 
            // CheckSumCalculatorForm
            // 
            this.Controls.Add(this.checkSumLabel);
            this.Controls.Add(this.checkSumTextBox);
            this.Name = "CheckSumCalculatorForm";
            this.Text = "Check Sum Calculator";
            this.ResumeLayout(false);
            this.PerformLayout();

            // Every change of a setting shows the new checksum at once. A polynomial typed under
            // "Other..." is taken when the box is left.
            chkSumSelectionComboBox.SelectedIndexChanged += new EventHandler(settings_Changed);
            polynomialComboBox.SelectedIndexChanged += new EventHandler(settings_Changed);
            msbLsbComboBox.SelectedIndexChanged += new EventHandler(settings_Changed);
            seedNumericUpDown.ValueChanged += new EventHandler(settings_Changed);
            noTextBox.Leave += new EventHandler(settings_Changed);
        }

        #region Controls
        private System.Windows.Forms.Label checkSumLabel;
        public System.Windows.Forms.TextBox checkSumTextBox;
        #endregion

        private void settings_Changed(object sender, EventArgs e)
        {
            CalculateCrc();
        }

        /// <summary>
        /// Writes the checksum (CRC or simple sum, as selected) of the current chip's registers,
        /// 32/48/64/80 of them by device type, to checkSumTextBox.
        /// </summary>
        public void CalculateCrc()
        {
            uint[] registers = new uint[MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice]];

            Array.Copy(DevSelectForm.memory.register, registers, registers.Length);
            checkSumTextBox.Text = CalculateChecksum(registers);
        }
    }
    #endregion
}
