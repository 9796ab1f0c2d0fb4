using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Called by the Solution Selection window after a wizard setup is applied: the same Fvco
        /// range check and Fin search as after loading a setup.
        /// </summary>
        public void fVCO_wizard_Validation(object sender, System.EventArgs e)
        {
            fVCO_load_Validation(sender, e);
        }
    }
}
