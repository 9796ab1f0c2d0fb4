/*
 * Handles this form's button clicks. One pair of buttons moves register values to and from the
 * device through the main form. Eight handlers fill in a shared calculator dialog. The write and
 * read handlers each run their work between CommunicationInProcess(false) and
 * CommunicationInProcess(true). The read handler runs only when DevSelectForm.memory.connection is
 * set; it then refreshes the map before reloading this form, the main form and the bit viewer.
 * Each calculator handler copies one PLL's P, Q, R and N fields, its VCO combo-box index and the
 * shared Fin text into calculatorForm, works out M and a new VCO frequency from them, and opens
 * the dialog modally.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Funcion dependiente de Button OnClick writeButton
        /// Deshabilita la comunicacion
        /// Escribe los registros al EVM
        /// Habilita la comunicacion de nuevo
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void writeButton_Click(object sender, EventArgs e)
        {
            // The write runs between the false and true calls, in that order. There is no
            // try/finally here, so an exception from WriteRegistersToEVM skips the closing
            // CommunicationInProcess(true) call.
            Program.mainForm.CommunicationInProcess(false);

            Program.mainForm.WriteRegistersToEVM();

            Program.mainForm.CommunicationInProcess(true);
        }

        /// <summary>
        /// Funcion dependiente del Button OnClick readButton
        /// Si la comunicacion esta habilitada disabilita la comunicacion
        /// Refresca el Mapa
        /// Carga los Registros en el formulario Registros Directos
        /// Carga los Registros en el formulario principal
        /// Refresca todos los bits con el nuevo valor
        /// Habilita la comunicacion de nuevo
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void readButton_Click(object sender, EventArgs e)
        {
            // When connection is false the handler does nothing, not even the
            // CommunicationInProcess calls, so the click has no visible effect.
            if (DevSelectForm.memory.connection)
            {
                Program.mainForm.CommunicationInProcess(false);

                // RefreshMap comes before the three reloads, so each reload runs on whatever state
                // the refresh leaves behind.
                DevSelectForm.RefreshMap();

                // This reload goes through Program.mainForm.directRegisterForm, not through this,
                // so it targets whichever instance the main form holds.
                Program.mainForm.directRegisterForm.LoadRegistersDirectForm();

                Program.mainForm.LoadRegistersInForm();

                // The bit viewer is refreshed last, after both register forms have been reloaded.
                Program.mainForm.bitViewerForm.RefreshAllBits();

                Program.mainForm.CommunicationInProcess(true);
            }
        }

        /// <summary>
        /// Funcion dependiente del Button pLL1Calculator0Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL1Calculator0Button_Click(object sender, System.EventArgs e)
        {
            // The value 10 pairs the 1 and 0 in this handler's name; the other handlers use 11,
            // 20, 21, 30, 31, 40 and 41 in the same way. calculatorForm is one shared instance, so
            // every field below is rewritten on each click.
            calculatorForm.pllNumber = 10;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO1_0ComboBox.SelectedIndex;
            calculatorForm.pTextBox.Text = pLL1P0TextBox.Text;
            calculatorForm.qTextBox.Text = pLL1Q0TextBox.Text;
            calculatorForm.rTextBox.Text = pLL1R0TextBox.Text;
            calculatorForm.nTextBox.Text = pLL1N0TextBox.Text;
            // Every handler takes Fin from this form's single FinTextBox, while P, Q, R and N come
            // from each PLL's own boxes.
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // M is (N * 2^P - R) / Q, computed in double because Math.Pow makes the numerator a
            // double. Here it is rounded to nearest, with ties to even, then cast to uint.
            // Example: N=100, P=1, R=0, Q=3 gives 200/3 = 66.67, so M=67. Convert.ToInt32 throws
            // FormatException on an empty or non-numeric box, which ends the handler before the
            // dialog opens.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Round((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            // The new VCO frequency is Fin * N / M, rounded to two decimals. Example: Fin=25,
            // N=100, M=67 gives 2500/67 = 37.3134..., shown as 37.31. Parsing uses the current
            // culture. A zero M gives a non-finite result rather than an exception, because the
            // division is done in double.
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            // Both VCO boxes start with the same value, the one just computed.
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            // ShowDialog blocks until the calculator is closed, so the handler returns only after
            // the user has finished with it.
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL1Calculator1Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL1Calculator1Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL1 P1/Q1/R1/N1 controls and fVCO1_1ComboBox; the remaining
            // steps follow the pllNumber 10 handler.
            calculatorForm.pllNumber = 11;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO1_1ComboBox.SelectedIndex;
            calculatorForm.pTextBox.Text = pLL1P1TextBox.Text;
            calculatorForm.qTextBox.Text = pLL1Q1TextBox.Text;
            calculatorForm.rTextBox.Text = pLL1R1TextBox.Text;
            calculatorForm.nTextBox.Text = pLL1N1TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // Unlike the first handler, M is truncated toward zero here. With N=100, P=1, R=0, Q=3
            // the quotient 66.67 becomes 66. With Fin=25, the next line then gives 2500/66 =
            // 37.878..., shown as 37.88.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL2Calculator0Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL2Calculator0Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL2 set-0 controls; as in every handler after the first, M is
            // truncated rather than rounded.
            calculatorForm.pllNumber = 20;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO2_0ComboBox.SelectedIndex;
            calculatorForm.pTextBox.Text = pLL2P0TextBox.Text;
            calculatorForm.qTextBox.Text = pLL2Q0TextBox.Text;
            calculatorForm.rTextBox.Text = pLL2R0TextBox.Text;
            calculatorForm.nTextBox.Text = pLL2N0TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // Example: N=50, P=2, R=8, Q=3 gives (200 - 8) / 3 = 64 exactly, so truncation makes
            // no difference; it matters only when Q does not divide the numerator.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL2Calculator1Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL2Calculator1Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL2 set-1 controls and fVCO2_1ComboBox.
            calculatorForm.pllNumber = 21;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO2_1ComboBox.SelectedIndex;
            calculatorForm.fvcoTextBox.Text = Program.mainForm.fVCO2TextBox.Text;
            calculatorForm.pTextBox.Text = pLL2P1TextBox.Text;
            calculatorForm.qTextBox.Text = pLL2Q1TextBox.Text;
            calculatorForm.rTextBox.Text = pLL2R1TextBox.Text;
            calculatorForm.nTextBox.Text = pLL2N1TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // The formula matches the other truncating handlers; a non-numeric P, Q, R or N throws
            // here, before fvcoNewTextBox or the dialog is touched.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL3Calculator0Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL3Calculator0Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL3 set-0 controls.
            calculatorForm.pllNumber = 30;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO3_0ComboBox.SelectedIndex;
            calculatorForm.fvcoTextBox.Text = Program.mainForm.fVCO3TextBox.Text;
            calculatorForm.pTextBox.Text = pLL3P0TextBox.Text;
            calculatorForm.qTextBox.Text = pLL3Q0TextBox.Text;
            calculatorForm.rTextBox.Text = pLL3R0TextBox.Text;
            calculatorForm.nTextBox.Text = pLL3N0TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // Example: N=30, P=3, R=5, Q=7 gives (240 - 5) / 7 = 33.57, which truncates to M=33.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            // Continuing that example with Fin=10 gives 300/33 = 9.0909..., shown as 9.09.
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL3Calculator1Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL3Calculator1Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL3 set-1 controls and fVCO3_1ComboBox.
            calculatorForm.pllNumber = 31;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO3_1ComboBox.SelectedIndex;
            calculatorForm.fvcoTextBox.Text = Program.mainForm.fVCO3TextBox.Text;
            calculatorForm.pTextBox.Text = pLL3P1TextBox.Text;
            calculatorForm.qTextBox.Text = pLL3Q1TextBox.Text;
            calculatorForm.rTextBox.Text = pLL3R1TextBox.Text;
            calculatorForm.nTextBox.Text = pLL3N1TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // The formula and truncation are the same as in the set-0 handler for this PLL; only
            // the source text boxes differ.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL4Calculator0Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL4Calculator0Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL4 set-0 controls and fVCO4_0ComboBox.
            calculatorForm.pllNumber = 40;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO4_0ComboBox.SelectedIndex;
            calculatorForm.fvcoTextBox.Text = Program.mainForm.fVCO4TextBox.Text;
            calculatorForm.pTextBox.Text = pLL4P0TextBox.Text;
            calculatorForm.qTextBox.Text = pLL4Q0TextBox.Text;
            calculatorForm.rTextBox.Text = pLL4R0TextBox.Text;
            calculatorForm.nTextBox.Text = pLL4N0TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // P is an exponent of two, so each step up in P doubles the N term: N=10 gives 40 at
            // P=2 and 80 at P=3, before R is subtracted.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            calculatorForm.ShowDialog();
        }

        /// <summary>
        /// Funcion dependiente del Button pLL4Calculator1Button
        /// </summary>
        /// <param name="sender">Objeto emisor</param>
        /// <param name="e">Evento de raton</param>
        private void pLL4Calculator1Button_Click(object sender, System.EventArgs e)
        {
            // This handler uses the PLL4 set-1 controls, the last of the eight pllNumber values.
            calculatorForm.pllNumber = 41;
            calculatorForm.fVCOComboBox.SelectedIndex = fVCO4_1ComboBox.SelectedIndex;
            calculatorForm.fvcoTextBox.Text = Program.mainForm.fVCO4TextBox.Text;
            calculatorForm.pTextBox.Text = pLL4P1TextBox.Text;
            calculatorForm.qTextBox.Text = pLL4Q1TextBox.Text;
            calculatorForm.rTextBox.Text = pLL4R1TextBox.Text;
            calculatorForm.nTextBox.Text = pLL4N1TextBox.Text;
            calculatorForm.FinTextBox.Text = FinTextBox.Text;
            // As in the other truncating handlers, the quotient is cast to uint after
            // Math.Truncate and then turned back into text for mTextBox.
            calculatorForm.mTextBox.Text = Convert.ToString((uint)Math.Truncate((Convert.ToInt32(calculatorForm.nTextBox.Text) * Math.Pow(2, Convert.ToInt32(calculatorForm.pTextBox.Text)) - Convert.ToInt32(calculatorForm.rTextBox.Text)) / Convert.ToInt32(calculatorForm.qTextBox.Text)));
            calculatorForm.fvcoNewTextBox.Text = Convert.ToString(Math.Round(Convert.ToDouble(calculatorForm.FinTextBox.Text) * Convert.ToDouble(calculatorForm.nTextBox.Text) / Convert.ToDouble(calculatorForm.mTextBox.Text), 2));
            calculatorForm.fvcoTextBox.Text = calculatorForm.fvcoNewTextBox.Text;
            // The dialog opens modally here too, showing the values just written into its fields.
            calculatorForm.ShowDialog();
        }
    }
}
