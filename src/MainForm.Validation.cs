using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets the VCO range combo from the fVCO in the box: index 0 below 125 MHz, 1 from 125 to
        /// 150, 2 from 150 to 175 and 3 from 175 up.
        /// </summary>
        public static void FVCO_index_Validation(TextBox fvco, ComboBox range)
        {
            double fVCO = Convert.ToDouble(fvco.Text);
            if (fVCO < 125)
                range.SelectedIndex = 0;
            else if (fVCO >= 125 && fVCO < 150)
                range.SelectedIndex = 1;
            else if (fVCO >= 150 && fVCO < 175)
                range.SelectedIndex = 2;
            else if (fVCO >= 175)
                range.SelectedIndex = 3;
        }
    }
}
