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
