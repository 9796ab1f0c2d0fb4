/*
 * Checks WizardForm's search for a clock setup, both through the main window's Wizard button and
 * by calling its public static methods directly. Field reads instance fields by name, public or
 * not, to drive the wizard's controls. Generated turns a placement (yx, giving the output placed
 * in each of the nine slots, -1 for none) into the frequency each wanted output receives, and the
 * tests require that within 1 ppm of the request. The later tests call the search's parts one by
 * one with small inputs whose results are worked by hand: the VCO generators,
 * ReverseCalculationMain through reflection, and helpers that search, dedupe and sort matrices in
 * MATLAB's column order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    [Collection("Main window")]
    public class WizardTests
    {
        /// <summary>
        /// A wrong name gives a null FieldInfo, and GetValue on it throws, so a renamed field fails
        /// loudly.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// The frequency each wanted output gets from the slot yx gives it: the VCO of the slot's
        /// PLL row (slots 0-2 row 0, 3-4 row 1, ...) over the slot's own divider.
        /// </summary>
        static double[] Generated(double[] fOut, int[] yx, Func<int, double> pdiv, Func<int, int, double> muxPLL)
        {
            double[] generated = new double[fOut.Length];
            for (int o = 0; o < fOut.Length; o++)
            {
                // yx maps slot to output, so output o's slot is where o appears; IndexOf gives the
                // first such slot, or -1.
                int slot = Array.IndexOf(yx, o);
                Assert.True(slot >= 0, "output " + fOut[o] + " has no place");
                // In integer division, (slot + 1) / 2 - 1 gives -1 for slot 0 (clamped to 0), 0
                // for slots 1 and 2, 1 for 3 and 4, 2 for 5 and 6, and 3 for 7 and 8; column 1 of
                // that row is read as the PLL's VCO.
                generated[o] = muxPLL(Math.Max(0, (slot + 1) / 2 - 1), 1) / pdiv(slot);
            }
            return generated;
        }

        // From the main window's Wizard button, twice in one run of the program: Generate lists
        // the solutions in a usable Solution Selection once its calculating window is gone, and
        // View Setup shows the wanted frequencies on the main window's outputs.
        [Fact]
        public void GenerateAndViewSetupFromTheMainWindow()
        {
            double[] wanted = { 100, 50, 33.333 };
            MainForm main = Dialogs.StartProgram("(Local) CDCE949");
            using (Dialogs dialogs = new Dialogs())
                for (int run = 0; run < 2; run++)
                {
                    // Two runs, so the second goes through a wizard and forms that have already
                    // generated once.
                    Field<Button>(main, "wizardButton").PerformClick();
                    WizardForm wizard = Program.wizardForm;
                    Field<TextBox>(wizard, "finTextBox").Text = "27";
                    Field<NumericUpDown>(wizard, "noOutputsNumericUpDown").Value = wanted.Length;
                    for (int i = 0; i < wanted.Length; i++) Field<TextBox[]>(wizard, "outputTextBox")[i].Text = wanted[i].ToString();
                    Field<Button>(wizard, "generateButton").PerformClick();
                    // Join returns false after two seconds without failing; pumping messages
                    // afterwards lets a closing window finish before the visibility checks.
                    Program.SplashThread.Join(2000);
                    Application.DoEvents();
                    Assert.False(WizardForm.calculatingForm != null && WizardForm.calculatingForm.Visible);
                    Assert.True(WizardForm.setupSelectionForm.Visible && WizardForm.setupSelectionForm.Enabled);

                    Assert.Equal(0, wizard.total_noGenerated.GetLength(1));
                    Assert.Equal(new object[] { 2 }, WizardForm.deviceList[0]);   // one CDCE925: 100 and 50 on PLL1, 33.333 on PLL2
                    Assert.Single(WizardForm.setupSelectionForm.setupSelectionComboBox.Items);
                    Assert.Equal("CDCE925", WizardForm.setupSelectionForm.devicesListBox.Items[0].ToString());
                    // The nine slot entries of the first solution, at [0, 0, slot].
                    int[] yx = Enumerable.Range(0, 9).Select(i => WizardForm.total_yx[0, 0, i]).ToArray();
                    double[] placed = Generated(wanted, yx, s => WizardForm.total_pdiv[0, 0, s], (r, c) => WizardForm.total_muxPLL[0, 0, r, c]);
                    // The error in ppm must lie within ±1; for 33.333 MHz that is about ±33 Hz.
                    for (int o = 0; o < wanted.Length; o++) Assert.InRange((placed[o] - wanted[o]) / wanted[o] * 1e6, -1, 1);

                    Field<Button>(WizardForm.setupSelectionForm, "viewSetupButton").PerformClick();
                    Assert.True(main.Visible && main.Enabled);
                    // A Y box that does not parse counts as 0 and matches no wanted value; the
                    // invariant culture parse agrees with the en-US culture StartProgram sets.
                    double[] shown = Enumerable.Range(1, 9).Select(i => Field<TextBox>(main, "y" + i + "TextBox").Text)
                        .Select(t => double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0).ToArray();
                    // Each wanted value must appear on some output within 1 ppm; which Y carries
                    // it is left open.
                    foreach (double w in wanted) Assert.Contains(shown, v => Math.Abs(v - w) / w < 1e-6);
                    // Both N/P/Q/R sets of PLL1 get the same Q.
                    Assert.Equal(main.directRegisterForm.pLL1Q0TextBox.Text, main.directRegisterForm.pLL1Q1TextBox.Text);
                    // Neither run may show a message box.
                    Assert.Empty(dialogs.Messages);
                }
        }

        [Fact]
        public void WizardMainPlacesEveryOutputWithItsSsc()
        {
            // Four outputs, the third with SSC values 2 and 1; each output's PLL row must carry
            // that output's own pair.
            Place(new double[] { 100, 50, 33.333, 25 }, new[] { 0, 0, 2, 0 }, new[] { 0, 0, 1, 0 });
            Place(new double[] { 0.5, 100, 50 }, new int[3], new int[3]);    // 0.5 MHz: Y1's divider on a PLL, fin gives none
            Place(new double[] { 0.63, 100, 50 }, new int[3], new int[3]);   // 0.63 MHz: a divider of exactly 127
        }

        /// <summary>
        /// WizardMain fills the ref arrays starting from empty ones; pdiv's row 0 gives each slot's
        /// divider, and in a muxPLL row column 1 is the VCO and columns 2 and 3 the SSC pair, as
        /// read here.
        /// </summary>
        static void Place(double[] fOut, int[] sscPer, int[] sscOff)
        {
            double[,] pdiv = new double[0, 0];
            int[] yx = new int[0];
            int[,] muxYx = new int[0, 0];
            double[,] muxPLL = new double[0, 0];
            double[] notUsed = new double[0], notGeneratable = new double[0], used = new double[0];
            WizardForm.WizardMain(fOut, 27, sscPer, sscOff, ref pdiv, ref yx, ref muxYx, ref muxPLL, ref notUsed, ref notGeneratable, ref used);

            double[] generated = Generated(fOut, yx, s => pdiv[0, s], (r, c) => muxPLL[r, c]);
            for (int o = 0; o < fOut.Length; o++)
            {
                Assert.InRange((generated[o] - fOut[o]) / fOut[o] * 1e6, -1, 1);
                // The same slot-to-row rule as in Generated.
                int row = Math.Max(0, (Array.IndexOf(yx, o) + 1) / 2 - 1);
                Assert.Equal(new double[] { sscPer[o], sscOff[o] }, new[] { muxPLL[row, 2], muxPLL[row, 3] });
            }
            // With every output found in some slot and exactly 9 - n slots at -1, no output holds
            // two slots.
            Assert.Equal(9 - fOut.Length, yx.Count(v => v == -1));
        }

        // A later output keeping fewer dividers than the first, in the first (0.2, 0.1) and the
        // second filtering pass (0.20188, 0.1465 from 16.384 MHz); an output FvcoGenerator leaves out
        // (0.02 MHz) ahead of one it handles.
        [Fact]
        public void VcoSearchesKeepEachRowOnItsOwnOutput()
        {
            // All start null: each generator allocates them, and the second call is handed the
            // arrays the first filled.
            double[] fvco = null; int[,] pDiv = null; double[,] ppm = null; int[] used = null, notGen = null;
            WizardForm.fvcoGeneratorPdiv1(new[] { 0.2, 0.1 }, 27, ref fvco, ref pDiv, ref ppm, ref used, ref notGen);
            // One divider column for each VCO found.
            Assert.Equal(fvco.Length, pDiv.GetLength(1));
            WizardForm.fvcoGeneratorPdiv1(new[] { 0.20188, 0.1465 }, 16.384, ref fvco, ref pDiv, ref ppm, ref used, ref notGen);
            Assert.Equal(fvco.Length, pDiv.GetLength(1));
            uint[,] div = null;
            WizardForm.FvcoGenerator(new[] { 0.02, 100 }, 27, ref fvco, ref div, ref ppm);
            // Row 0 of div holds the 100 MHz output's dividers: each VCO over 100, rounded, though
            // 0.02 MHz comes first in the list.
            Assert.Equal(fvco.Select(v => (uint)Math.Round(v / 100)), Enumerable.Range(0, fvco.Length).Select(j => div[0, j]));
        }

        [Fact]
        public void ReverseCalculationMovesANewFrequencyOntoAnOutput()
        {
            // The type is looked up by name and only its public static ReverseCalculationMain is
            // called; reflection writes ref and out results back into the argument array.
            MethodInfo reverse = typeof(WizardForm).Assembly.GetType("CDCE949Project.ReverseCalculationSetup").GetMethod("ReverseCalculationMain");
            // Setups with one PLL running, the others on fin.
            Func<double[], double[], int[], int[], int, double, int, double, object[]> run = (fout, pdiv0, yx0, mux0, pll, vco, yxC, foutC) =>
            {
                // One row per PLL: column 0 is 1 for a PLL passing fin through and 0 for one
                // running, column 1 its VCO.
                double[,] pll0 = { { 1, 0, 0, 0 }, { 1, 0, 0, 0 }, { 1, 0, 0, 0 }, { 1, 0, 0, 0 } };
                pll0[pll - 1, 0] = 0;
                pll0[pll - 1, 1] = vco;
                // The results read below: index 12 the new dividers, 13 the new slot map, 15 the
                // new PLL table, 16 the new output list.
                object[] args = { fout, 27.0, new int[fout.Length], new int[fout.Length], pdiv0, yx0, mux0, pll0, yxC, foutC, new int[1], new int[1],
                                  null, null, null, null, null };
                reverse.Invoke(null, args);
                return args;
            };
            // Y1 gives 100 MHz: PLL1 at 200 MHz over a divider of 2.
            Func<int, double, object[]> change = (yxC, foutC) => run(new double[] { 100 }, new double[] { 2, 0, 0, 0, 0, 0, 0, 0, 0 },
                new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0 }, new int[9], 1, 200, yxC, foutC);

            // 200 / 50 = 4 on the same PLL: Y2's divider becomes 4 and slot 1 holds output 2.
            object[] same = change(2, 50);      // Y2 = 50 MHz fits PLL1's 200 MHz
            Assert.Equal(new[] { 1, 2, 0, 0, 0, 0, 0, 0, 0 }, (int[])same[13]);
            Assert.Equal(4.0, ((double[])same[12])[1]);
            Assert.Equal(new double[] { 100, 50 }, (double[])same[16]);

            // 200 / 6 = 33.3333 is 10 ppm off 33.333, so PLL2 is tuned for it while PLL1 keeps 200
            // MHz.
            object[] other = change(4, 33.333); // Y4 = 33.333 MHz needs PLL2
            double[] pdiv = (double[])other[12];
            double[,] muxPLL = (double[,])other[15];
            Assert.Equal(2, ((int[])other[13])[3]);
            Assert.Equal(200.0, muxPLL[0, 1]);
            Assert.InRange((muxPLL[1, 1] / pdiv[3] - 33.333) / 33.333 * 1e6, -1, 1);

            // Y1 itself changes, so PLL1 is retuned and column 0 of its row becomes 0.
            object[] own = change(1, 33.333);   // Y1 = 33.333 MHz gets a VCO of its own, and reads it (not fin)
            Assert.Equal(0.0, ((double[,])own[15])[0, 0]);

            // That PLL's VCO over an output's divider.
            Func<object[], int, int, double> at = (r, pll, y) => ((double[,])r[15])[pll - 1, 1] / ((double[])r[12])[y - 1];
            double[] one = { 25 }, seven = Enumerable.Repeat(25.0, 7).ToArray();

            // Y4 = 85 MHz: Y6 (25 MHz, the last fout entry, by mux 0 from Y4's divider) moves to PLL3.
            object[] moved = run(one, new double[] { 0, 0, 0, 9, 0, 0, 0, 0, 0 }, new[] { 0, 0, 0, 0, 0, 1, 0, 0, 0 }, new[] { 1, 1, 2, 1, 2, 0, 2, 1, 2 }, 2, 225, 4, 85);
            // Both must come out exact: 85 from PLL2 on Y4 and 25 from PLL3 on Y6.
            Assert.Equal(new[] { 85.0, 25 }, new[] { at(moved, 2, 4), at(moved, 3, 6) });
            // Y8 = 50 MHz retunes PLL4 together with Y9 (25 MHz on its own divider).
            object[] pll4 = run(one, new double[] { 0, 0, 0, 0, 0, 0, 0, 0, 9 }, new[] { 0, 0, 0, 0, 0, 0, 0, 0, 1 }, new[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 }, 4, 225, 8, 50);
            // Equal to six decimal places.
            Assert.Equal(25.0, at(pll4, 4, 9), 6);
            // Y6 = 50 MHz on PLL2 would leave Y9 (mux 0 from Y6's divider) without a divider: PLL3 takes it, Y9 goes to PLL4.
            object[] y9 = run(one, new double[] { 0, 0, 0, 0, 0, 8, 0, 0, 0 }, new[] { 0, 0, 0, 0, 0, 0, 0, 0, 1 }, new[] { 1, 0, 2, 1, 2, 1, 2, 1, 0 }, 3, 200, 6, 50);
            Assert.Equal(25.0, at(y9, 4, 9), 6);
            // The same for Y7 (mux 1 from Y6's divider), however long fout is, and though unused Y5's divider gives 25 MHz there.
            foreach (double[] fout in new[] { one, seven })
                Assert.Equal(25.0, at(run(fout, new double[] { 0, 0, 0, 0, 8, 8, 9, 0, 0 }, new[] { 0, 0, 0, 0, 0, 0, 1, 0, 0 }, new[] { 1, 0, 2, 1, 2, 1, 1, 1, 2 }, 3, 200, 6, 50), 3, 7), 6);
        }

        [Fact]
        public void MatrixSearchesGoColumnByColumnAsInMatlab()
        {
            int[,] a = { { 5, -1, 5 }, { -1, 5, -1 } };
            // In column order a 2x3 matrix's linear indexes are 0 and 1 in column 0, 2 and 3 in
            // column 1, 4 and 5 in column 2; the 5s at (0,0), (1,1) and (0,2) give 0, 3 and 4.
            Assert.Equal(new[] { 0, 3, 4 }, WizardForm.findIndexWhere(a, 5));
            int[] rows = null, cols = null;
            // The entries other than -1, in the same column order: (0,0), (1,1), (0,2).
            WizardForm.findIndexWhereNot(a, -1, ref rows, ref cols);
            Assert.Equal(new[] { 0, 1, 0 }, rows);
            Assert.Equal(new[] { 0, 1, 2 }, cols);
            int[] column = null, row = null;
            // With two rows, linear 0, 3 and 4 give 1-based rows 1, 2, 1 and 1-based columns 1, 2,
            // 3; the ref named column receives the rows and row the columns.
            WizardForm.translateUniqueIndexFirst(WizardForm.findIndexWhere(a, 5), 2, ref column, ref row);
            Assert.Equal(new[] { 1, 2, 1 }, column);   // 1-based row, as sscAtYx reads it
            Assert.Equal(new[] { 1, 2, 3 }, row);

            double[,] err = { { 0, 3 }, { 2, 0 }, { 0, 0 } };
            // Column 0 of err is 0, 2, 0, with zeros at rows 0 and 2; column 1 is 3, 0, 0, with
            // zeros at 1 and 2; each result is padded with -1 to the row count.
            Assert.Equal(new[] { 0, 2, -1 }, WizardForm.findIndexWhere(err, 0, 0.0));
            Assert.Equal(new[] { 1, 2, -1 }, WizardForm.findIndexWhere(err, 1, 0.0));

            int max = 0, idx = 0;
            // On a tie the first maximum is kept: 4 at index 1, not 2.
            WizardForm.GetMax(new int[,] { { 1, 4, 4 } }, ref max, ref idx);
            Assert.Equal(new[] { 4, 1 }, new[] { max, idx });
            // Two entries differ from 0: 3 and -1.
            Assert.Equal(2, WizardForm.NNZ(new int[,] { { 0, 3, -1 } }, 0));
            // Column sums: 1 + 2 and 2 + 3.
            Assert.Equal(new double[] { 3, 5 }, WizardForm.sum(new double[,] { { 1, 2 }, { 2, 3 } }));
            // The NaN entries are dropped.
            Assert.Equal(new double[] { 1, 2 }, WizardForm.NonVoidElements(new double[,] { { 1, double.NaN }, { double.NaN, 2 } }));
        }

        [Fact]
        public void UniqueAndSortKeepTheIndexesTheSearchReads()
        {
            int[] vals = null, idx = null;
            // idx gives each unique value's last position: 1 at 1, 2 at 3, and 3 at 2 rather than
            // 0.
            WizardForm.unique(new[] { 3, 1, 3, 2 }, ref vals, ref idx);
            Assert.Equal(new[] { 1, 2, 3 }, vals);
            Assert.Equal(new[] { 1, 3, 2 }, idx);
            double[] dVals = null;
            // With "first", the first position instead: 1 at 1, 3 at 0.
            WizardForm.unique(new double[] { 3, 1, 3 }, "first", ref dVals, ref idx);
            Assert.Equal(new[] { 1, 0 }, idx);
            int[,] rows = null;
            // Rows are sorted and duplicates dropped, positions again the last: {0, -1} at 1, and
            // {1, 0} at 2 rather than 0.
            WizardForm.unique(new[,] { { 1, 0 }, { 0, -1 }, { 1, 0 } }, "rows", ref rows, ref idx);
            Assert.Equal(new[,] { { 0, -1 }, { 1, 0 } }, rows);
            Assert.Equal(new[] { 1, 2 }, idx);

            double[] d = { 1, 3, 2 };
            // The double overload sorts the array in place and returns the old positions in the
            // new order: 3 from 1, 2 from 2, 1 from 0.
            Assert.Equal(new[] { 1, 2, 0 }, WizardForm.bubbleSortIndex(d, "descend"));
            Assert.Equal(new double[] { 3, 2, 1 }, d);
            int[] n = { 1, 3, 2 };
            // The int overload leaves its array as it was and returns the positions of 1, 2, 3: 0,
            // 2, 1.
            Assert.Equal(new[] { 0, 2, 1 }, WizardForm.bubbleSortIndex(n, "ascend"));
            Assert.Equal(new[] { 1, 3, 2 }, n);
            // The matrix's values are flattened, the repeated 2 dropped, and the rest sorted
            // ascending.
            Assert.Equal(new[] { 0m, 1.5m, 2m }, WizardForm.RemoveDuplicatesAndSort(new[,] { { 2m, 1.5m }, { 0m, 2m } }, true, false));
        }

        [Fact]
        public void NewlyPlacedOutputsAreMappedBackToTheWantedOnes()
        {
            int[] before = { 0, -1, -1, -1, -1, -1, -1, -1, -1 };
            int[] after = { 0, -1, -1, -1, 0, -1, -1, -1, -1 };    // slot 4: the first of this PLL's outputs
            // Only slot 4 differs between the two arrays, and only it is marked.
            Assert.Equal(new[] { 0, 0, 0, 0, 1, 0, 0, 0, 0 }, WizardForm.matlabXor(after, before));
            double[] wanted = { 100, 33.333, 33.333 };
            WizardForm.recoverOriginalArrayValues(ref after, before, new[] { 33.333 }, wanted, new[] { 1, 0 }, new[] { 0, 0, 1 }, new[] { 0, 0, 0 });
            Assert.Equal(2, after[4]);   // the 33.333 MHz whose SSC matches this PLL
        }

        [Fact]
        public void OutputsShareAPllOnlyOnTheirBestVco()
        {
            // VCOs 200, 199.998, 150: 100 and 50 are exact on 200; 33.333 is best on 199.998.
            double[] fvco = { 200, 199.998, 150 };
            // One row per output and one column per VCO: 100 and 50 are 0 on VCO 0, 50 also 0 on
            // VCO 2, and 33.333's smallest magnitude is 0.2 on VCO 1.
            double[,] errorPPM = { { 0, 10, 1e5 }, { 0, 10, 0 }, { -10, 0.2, 4 } };
            int[,] pllConfig = null, fvcoPerPLL = null;
            double[,,] ppm = null;
            WizardForm.OutputsPerPLLz(fvco, errorPPM, ref pllConfig, ref fvcoPerPLL, ref ppm);
            // PLL rows: outputs 0 and 1 on VCO 0, output 2 on VCO 1, and output 1 again on its own
            // on VCO 2, where its error is also 0; -1 fills unused places.
            Assert.Equal(new[,] { { 0, 1, -1 }, { 2, -1, -1 }, { 1, -1, -1 } }, pllConfig);
            Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 3).Select(k => fvcoPerPLL[k, 0]));

            int[,] muxYx = null;
            double[,] muxPll = null;
            double[,,] table = null;
            int[] rowSel = null, diffNo = null, noOutputs = null;
            int[,] twoVcos = { { 0, 2 } };   // 100 and 50 on 200 (dividers 2, 4) or 100 (1, 2)
            WizardForm.MuxGeneration(27, new[,] { { 0, 1 } }, twoVcos, new double[] { 200, 199.998, 100 }, new double[] { 100, 50 },
                                     ref muxYx, ref muxPll, ref table, ref rowSel, ref diffNo, ref noOutputs);
            // Row 0 of the candidates is chosen, dividing 200 MHz by 2 and 4.
            Assert.Equal(new[] { 0 }, rowSel);
            Assert.Equal(new double[] { 2, 4 }, new[] { table[0, 0, 0], table[0, 1, 0] });
            WizardForm.MuxGeneration(27, new[,] { { 0, 1 } }, twoVcos, new double[] { 200, 199.998, 100 }, new double[] { 100, 100 },
                                     ref muxYx, ref muxPll, ref table, ref rowSel, ref diffNo, ref noOutputs);
            // Both outputs at 100 MHz make one distinct frequency shared by two outputs.
            Assert.Equal(new[] { 1 }, diffNo);
            Assert.Equal(new[] { 2 }, noOutputs);
        }
    }
}
