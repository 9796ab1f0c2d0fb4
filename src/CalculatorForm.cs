using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>
    /// The PLL arithmetic of the program: N and M for a wanted VCO frequency, the P, Q and R that the
    /// registers hold for a pair N/M, and the VCO frequency those registers give.
    /// </summary>
    public partial class CalculatorForm : Form
    {
        /// <summary>
        /// The PLL and register set the dialog was opened for: PLL * 10 + set (10, 11 ... 41).
        /// </summary>
        public int pllNumber;

        public CalculatorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// N and M for the wanted VCO frequency, then the P, Q and R the registers hold for them,
        /// the VCO frequency they give and its range.
        /// </summary>
        private void calculateButton_Click(object sender, EventArgs e)
        {
            uint n = 0, m = 0, p = 0, q = 0, r = 0;
            double fvco = 0;
            try
            {
                double fin = Convert.ToDouble(FinTextBox.Text);
                calculateNAndM(fin, Convert.ToDouble(fvcoTextBox.Text), ref n, ref m);
                calculateP_Q_RAndFvco(n, m, ref p, ref q, ref r);
                calculateFvco(fin, n, r, p, q, ref fvco);
                nTextBox.Text = Convert.ToString(n);
                mTextBox.Text = Convert.ToString(m);
                pTextBox.Text = Convert.ToString(p);
                qTextBox.Text = Convert.ToString(q);
                rTextBox.Text = Convert.ToString(r);
                fvcoNewTextBox.Text = Convert.ToString(Math.Round(fvco, 2));
                MainForm.FVCO_index_Validation(fvcoNewTextBox, fVCOComboBox);
            }
            catch { }
        }

        /// <summary>
        /// Puts N, P, Q, R and the VCO range into the set of the direct register view the dialog
        /// was opened for, writes them to the register memory and closes.
        /// </summary>
        private void btnWriteCalcRegistersEVM_Click(object sender, EventArgs e)
        {
            DirectRegistersForm form = Program.mainForm.directRegisterForm;
            switch (pllNumber)
            {
                case 10: WriteBack(form.pLL1N0TextBox, form.pLL1P0TextBox, form.pLL1Q0TextBox, form.pLL1R0TextBox, form.fVCO1_0ComboBox, ref form.lastN1_0, ref form.lastP1_0, ref form.lastQ1_0, ref form.lastR1_0); break;
                case 11: WriteBack(form.pLL1N1TextBox, form.pLL1P1TextBox, form.pLL1Q1TextBox, form.pLL1R1TextBox, form.fVCO1_1ComboBox, ref form.lastN1_1, ref form.lastP1_1, ref form.lastQ1_1, ref form.lastR1_1); break;
                case 20: WriteBack(form.pLL2N0TextBox, form.pLL2P0TextBox, form.pLL2Q0TextBox, form.pLL2R0TextBox, form.fVCO2_0ComboBox, ref form.lastN2_0, ref form.lastP2_0, ref form.lastQ2_0, ref form.lastR2_0); break;
                case 21: WriteBack(form.pLL2N1TextBox, form.pLL2P1TextBox, form.pLL2Q1TextBox, form.pLL2R1TextBox, form.fVCO2_1ComboBox, ref form.lastN2_1, ref form.lastP2_1, ref form.lastQ2_1, ref form.lastR2_1); break;
                case 30: WriteBack(form.pLL3N0TextBox, form.pLL3P0TextBox, form.pLL3Q0TextBox, form.pLL3R0TextBox, form.fVCO3_0ComboBox, ref form.lastN3_0, ref form.lastP3_0, ref form.lastQ3_0, ref form.lastR3_0); break;
                case 31: WriteBack(form.pLL3N1TextBox, form.pLL3P1TextBox, form.pLL3Q1TextBox, form.pLL3R1TextBox, form.fVCO3_1ComboBox, ref form.lastN3_1, ref form.lastP3_1, ref form.lastQ3_1, ref form.lastR3_1); break;
                case 40: WriteBack(form.pLL4N0TextBox, form.pLL4P0TextBox, form.pLL4Q0TextBox, form.pLL4R0TextBox, form.fVCO4_0ComboBox, ref form.lastN4_0, ref form.lastP4_0, ref form.lastQ4_0, ref form.lastR4_0); break;
                case 41: WriteBack(form.pLL4N1TextBox, form.pLL4P1TextBox, form.pLL4Q1TextBox, form.pLL4R1TextBox, form.fVCO4_1ComboBox, ref form.lastN4_1, ref form.lastP4_1, ref form.lastQ4_1, ref form.lastR4_1); break;
            }
            form.syncCalculatorData();
            Program.mainForm.bitViewerForm.RefreshAllBits();
            Program.mainForm.LoadRegistersInForm();
            Close();
        }

        private void WriteBack(TextBox n, TextBox p, TextBox q, TextBox r, ComboBox range, ref string lastN, ref string lastP, ref string lastQ, ref string lastR)
        {
            lastN = n.Text = nTextBox.Text;
            lastP = p.Text = pTextBox.Text;
            lastQ = q.Text = qTextBox.Text;
            lastR = r.Text = rTextBox.Text;
            range.SelectedIndex = fVCOComboBox.SelectedIndex;
        }

        /// <summary>
        /// Whole N (1 to 4095) and M (1 to 511) with fin * N / M as near fvco as possible. On equal
        /// error the smallest M wins.
        /// </summary>
        public static void calculateNAndM(double fin, double fvco, ref uint n, ref uint m)
        {
            double bestError = double.MaxValue;
            for (uint mTry = 1; mTry <= 511; mTry++)
            {
                double nExact = Math.Round(fvco * mTry / fin);
                uint nTry = (uint)Math.Min(4095, Math.Max(1, nExact));
                double error = Math.Abs(fin * nTry / mTry - fvco);
                if (error < bestError)
                {
                    bestError = error;
                    n = nTry;
                    m = mTry;
                }
            }
        }

        /// <summary>
        /// P = 4 - int(log2(N/M)), not below 0; N' = N * 2^P; Q = int(N'/M); R = N' - M * Q.
        /// </summary>
        public static void calculateP_Q_RAndFvco(double n, double m, ref uint p, ref uint q, ref uint r)
        {
            int pValue = 4 - (int)Math.Log(n / m, 2);
            p = (uint)Math.Max(0, pValue);
            double nPrime = n * Math.Pow(2, p);
            q = (uint)(nPrime / m);
            r = (uint)(nPrime - m * q);
        }

        /// <summary>
        /// M = (N * 2^P - R) / Q, made a whole number, and fvco = fin * N / M.
        /// </summary>
        public static void calculateFvco(double fin, double n, double r, double p, double q, ref double fvco)
        {
            double m = Math.Round((n * Math.Pow(2, p) - r) / q);
            fvco = fin * n / m;
        }
    }
}
