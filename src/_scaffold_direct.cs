// TEMPORARY SCAFFOLD (signatures only) - replaced by the real code; must not remain.
using System;
using System.Windows.Forms;
namespace CDCE949Project
{
    public partial class CalculatorForm
    {
        public TextBox FinTextBox, nTextBox, mTextBox, pTextBox, qTextBox, rTextBox, fvcoTextBox, fvcoNewTextBox;
        public ComboBox fVCOComboBox;
        public int pllNumber;
    }
    public partial class DirectRegistersForm
    {
        private void InitializeComponent() { throw new NotImplementedException(); }
        private void pLL4N1TextBox_KeyPress(object sender, KeyPressEventArgs e) { }
        private void pLL4N1TextBox_Leave(object sender, EventArgs e) { }
        private void pLL4P0TextBox_KeyPress(object sender, KeyPressEventArgs e) { }
        private void pLL4P0TextBox_Leave(object sender, EventArgs e) { }
    }
}
