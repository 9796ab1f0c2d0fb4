/*
 * Checks CalculatorForm's static PLL helpers, which return results through ref arguments, at
 * ordinary values and at the edges of their ranges. It also checks calculateFvco against 27 × 200
 * / 50 = 108.
 */
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    public class CalculatorFormTests
    {
        [Fact]
        public void PllFormulasAgreeAtTheirLimits()
        {
            uint n = 0, m = 0, p = 0, q = 0, r = 0;
            CalculatorForm.calculateNAndM(27, 200, ref n, ref m);
            Assert.Equal(200.0, 27.0 * n / m, 6);
            Assert.InRange(n, 1u, 4095u);
            Assert.InRange(m, 1u, 511u);

            // 0.02 × 4095 / 1 = 81.9 is still short of 100, so N stops at its top and M at its
            // floor.
            CalculatorForm.calculateNAndM(0.02, 100, ref n, ref m);
            Assert.Equal(4095u, n);
            Assert.Equal(1u, m);

            CalculatorForm.calculateP_Q_RAndFvco(200, 50, ref p, ref q, ref r);
            Assert.Equal(new uint[] { 2, 16, 0 }, new[] { p, q, r });
            CalculatorForm.calculateP_Q_RAndFvco(4095, 1, ref p, ref q, ref r);
            Assert.Equal(0u, p);

            double fvco = 0;
            CalculatorForm.calculateFvco(27, 200, 0, 2, 16, ref fvco);
            Assert.Equal(27.0 * 200 / 50, fvco, 9);
        }
    }
}
