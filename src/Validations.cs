using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public static class Validations
    {
        /// <summary>
        /// Checks an input frequency against the range of the signal source (index 0 Crystal and
        /// 1 VCXO: 8..32 MHz; 2 LVCMOS: 8..160 MHz with any PLL active, 0..160 MHz with none).
        /// Returns true when fin is accepted or limit validation is off; lastValidFin is then left
        /// as it is. On refusal the range is reported and lastValidFin is brought into the range
        /// (capped at 32, or raised to 8) so the caller can restore it.
        /// </summary>
        public static bool InputFrequency(double fin, int signalSourceIndex, bool[] pllActive, bool limitValidation, ref string lastValidFin)
        {
            if (!limitValidation) return true;

            bool anyPLLActive = pllActive[0] || pllActive[1] || pllActive[2] || pllActive[3];

            if (signalSourceIndex == 0 || signalSourceIndex == 1)
            {
                if (fin < 8 || fin > 32)
                {
                    // The message is shown only when the wizard exists and is not generating.
                    if (Program.wizardForm != null && Program.wizardForm.generateButtonFlag == false)
                        MessageBox.Show("FIn value out of range (8 MHz - 32 MHz)");
                    if (Convert.ToDouble(lastValidFin) > 32) lastValidFin = "32";
                    return false;
                }
            }
            else if (signalSourceIndex == 2 && anyPLLActive)
            {
                if (fin < 8 || fin > 160)
                {
                    MessageBox.Show("FIn value out of range (8 MHz - 160 MHz)");
                    if (Convert.ToDouble(lastValidFin) < 8) lastValidFin = "8";
                    return false;
                }
            }
            else if (signalSourceIndex == 2)
            {
                // With all PLLs disabled the lower limit drops to 0 MHz.
                if (fin < 0 || fin > 160)
                {
                    MessageBox.Show("FIn value out of range (0 MHz - 160 MHz)");
                    return false;
                }
            }
            return true;
        }
    }
}
