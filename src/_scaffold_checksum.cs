// TEMPORARY SCAFFOLD (signatures only) - replaced by the real class; must not remain.
using System;
using System.Windows.Forms;
namespace CDCE949Project
{
    public class CheckSumCalculatorForm : Form
    {
        public ComboBox msbLsbComboBox = new ComboBox(), polynomialComboBox = new ComboBox(), chkSumSelectionComboBox = new ComboBox();
        public TextBox checkSumTextBox = new TextBox(), noTextBox = new TextBox();
        public NumericUpDown seedNumericUpDown = new NumericUpDown();
        public void CalculateCrc() { throw new NotImplementedException(); }
    }
}
