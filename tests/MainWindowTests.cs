/*
 * Drives the running program's main window as a user would: User sets a box's text and raises its
 * protected OnKeyPress with Enter, or raises OnClick, by reflection, so the window's own handlers
 * run. The three whole-program tests each start the program on the local CDCE949 through
 * Dialogs.StartProgram. They keep a Dialogs open so that message boxes from the handlers are
 * answered with Cancel and recorded. They then check the direct register window's divider boxes
 * and, through Register, the chip's registers. The last test calls Validations.InputFrequency
 * directly, its ref argument carrying the last value from call to call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;
using ZedGraph;

namespace CDCE949Project.Tests
{
    /// <summary>The user's gestures: typing with Enter, clicks on buttons and pictures.</summary>
    static class User
    {
        /// <summary>
        /// Text is set before Enter is raised, so a handler that acts on Enter reads the new value,
        /// as after real typing.
        /// </summary>
        public static void Type(TextBox box, string text)
        {
            box.Text = text;
            Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        public static void Click(Control control) { Raise(control, "OnClick", EventArgs.Empty); }

        /// <summary>
        /// The protected handler is found by name on the control's runtime type with the exact
        /// argument type (KeyPressEventArgs or EventArgs), so a same-named overload with other
        /// arguments is not picked; if none matches, GetMethod gives null and the Invoke throws.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }
    }

    /// <summary>
    /// Sharing a collection with WizardTests keeps xUnit from running the two classes at the same
    /// time over the program's static windows.
    /// </summary>
    [Collection("Main window")]
    public class MainWindowTests
    {
        /// <summary>
        /// The value goes through the memory object's read rather than its array; it starts at 0,
        /// so a read that leaves it untouched yields 0.
        /// </summary>
        static uint Register(int registerNo)
        {
            uint value = 0;
            DevSelectForm.memory.ReadRegisterFromMemory(registerNo, ref value);
            return value;
        }

        // Needs the whole program: DirectRegistersForm and WizardForm as their helpers finish them.
        [Fact]
        public void EditingTheMainWindowSetsDividersOutputsAndRegisters()
        {
            // StartProgram builds new windows into Program's static fields, so main is this run's
            // window and not one left by another test.
            MainForm main = Dialogs.StartProgram("(Local) CDCE949");
            using (Dialogs dialogs = new Dialogs())
            {
                DirectRegistersForm direct = main.directRegisterForm;
                while (main.pLL1MuxButton.status != MuxButton.UP) User.Click(main.pLL1MuxButton);   // PLL1 on
                User.Type(main.FinTextBox, "27");
                // Fin is typed first, so the N/M fit for 200 MHz works from 27 MHz.
                User.Type(main.fVCO1TextBox, "200");

                // 27 * 200 / 27 = 200; P = 4 - int(log2(200/27)) = 2, N' = 800, Q = 29, R = 17.
                Assert.Equal(new[] { "200", "27" }, new[] { main.n1TextBox.Text, main.m1TextBox.Text });
                // The set in use is the one whose group box is drawn RoyalBlue, so the check reads
                // whichever set that is.
                bool set0 = direct.pLL1_0GroupBox.ForeColor == Color.RoyalBlue;
                Assert.Equal(new[] { "2", "29", "17" }, set0
                    ? new[] { direct.pLL1P0TextBox.Text, direct.pLL1Q0TextBox.Text, direct.pLL1R0TextBox.Text }
                    : new[] { direct.pLL1P1TextBox.Text, direct.pLL1Q1TextBox.Text, direct.pLL1R1TextBox.Text });
                // Set 0's four registers begin at 24, set 1's at 28.
                int pll1 = set0 ? 24 : 28;
                // N 200 = 0x0C8 gives 0x0C and the 8 atop the next register (R 17 has zero in bits
                // 8..5); R's low five bits 10001 and Q 29's bits 5..3 (011) give 0x8B; Q's bits
                // 2..0 (101) and P 2 (010) give 0xA8. Masking with 0xFC leaves out the two low
                // bits, checked instead through fvco11ComboBox.
                Assert.Equal(new uint[] { 0x0C, 0x80, 0x8B, 0xA0 | 2 << 2 },
                    new[] { Register(pll1), Register(pll1 + 1), Register(pll1 + 2), Register(pll1 + 3) & 0xFC });
                // Index 3 is the range from 175 MHz up, as the calculator's range check shows, and
                // 200 MHz falls in it.
                Assert.Equal(3, main.fvco11ComboBox.SelectedIndex);

                // Register 22's low seven bits must hold the P of 4 typed into divider 2.
                User.Type(main.pDiv2TextBox, "4");
                Assert.Equal(4u, Register(22) & 0x7F);
                while (main.divider2MuxButton.status != MuxButton.DOWN) User.Click(main.divider2MuxButton);
                // The main window's mux position is mirrored in the direct register window's M2
                // box: DOWN shows as index 0, UP as 1.
                Assert.Equal(0, direct.m2ComboBox.SelectedIndex);
                // 50 is PLL1's 200 MHz over the divider of 4.
                Assert.Equal("50", main.y2TextBox.Text);
                User.Click(main.divider2MuxButton);
                // A single click takes divider 2's mux from DOWN to UP.
                Assert.Equal(MuxButton.UP, main.divider2MuxButton.status);
                Assert.Equal(1, direct.m2ComboBox.SelectedIndex);
                // Divider 3's mux has a middle position: three clicks pass all three, each shown on M3.
                uint[] seen = Enumerable.Range(0, 3).Select(i =>
                {
                    User.Click(main.divider3MuxButton);
                    // Each time, M3's index equals the numeric status, so the status values serve
                    // as the combo box indexes.
                    Assert.Equal((int)main.divider3MuxButton.status, direct.m3ComboBox.SelectedIndex);
                    return main.divider3MuxButton.status;
                }).ToArray();
                // Sorting makes the check independent of where the mux started: the three clicks
                // must visit three different statuses, which sort numerically as DOWN, UP, MIDDLE.
                Assert.Equal(new[] { MuxButton.DOWN, MuxButton.UP, MuxButton.MIDDLE }, seen.OrderBy(s => s));

                User.Click(main.output2Button);
                // A powered-down output shows 0 in its frequency box.
                Assert.Equal(OutputButton.PD, main.output2Button.status);
                Assert.Equal("0", main.y2TextBox.Text);

                // A crystal takes 8 to 32 MHz: 40 is refused and 27 comes back.
                main.SignalSourceComboBox.SelectedIndex = 0;
                // Signal source index 0 is the crystal; 40 MHz is above its 32 MHz top, so the
                // entry is refused with a message and the box gets back its last accepted value.
                User.Type(main.FinTextBox, "40");
                Assert.Contains("FIn value out of range (8 MHz - 32 MHz)", dialogs.Messages);
                Assert.Equal("27", main.FinTextBox.Text);

                // A paste with two characters that are not digits keeps the digits, in order.
                main.n1TextBox.Text = "1a2b3";
                Assert.Equal("123", main.n1TextBox.Text);
            }
        }

        // Needs the whole program, as above.
        [Fact]
        public void WithLimitedRangesModeOffAnyNIsSplitAndTurningItOnNeedsReadableBoxes()
        {
            MainForm main = Dialogs.StartProgram("(Local) CDCE949");
            using (Dialogs dialogs = new Dialogs())
            {
                DirectRegistersForm direct = main.directRegisterForm;
                // With Limited Ranges Mode off, N 40 over M 1 is accepted although its P would
                // fall below 0.
                main.validationCheckBox.Checked = false;
                while (main.pLL3MuxButton.status != MuxButton.UP) User.Click(main.pLL3MuxButton);
                // N / M = 40 / 1: 4 - int(log2(40)) is below 0, so P = 0, Q = 40, R = 0.
                User.Type(main.m3TextBox, "1");
                // M is typed before N, so the split of N 40 uses M 1.
                User.Type(main.n3TextBox, "40");
                Assert.Equal(new[] { "0", "40", "0" }, direct.pLL3_0GroupBox.ForeColor == Color.RoyalBlue
                    ? new[] { direct.pLL3P0TextBox.Text, direct.pLL3Q0TextBox.Text, direct.pLL3R0TextBox.Text }
                    : new[] { direct.pLL3P1TextBox.Text, direct.pLL3Q1TextBox.Text, direct.pLL3R1TextBox.Text });

                // A divider box that cannot be read: the error is shown and the mode stays off.
                direct.pLL4N1TextBox.Text = "";
                // Turning the mode on reads the direct register window's divider boxes; the
                // emptied PLL4 N box fails, and the handler unchecks the box again after a message
                // captioned Fvco Error.
                main.validationCheckBox.Checked = true;
                Assert.Equal("Fvco Error", dialogs.Captions.Last());
                Assert.False(main.validationCheckBox.Checked);
            }
        }

        // Needs the whole program, as above.
        [Fact]
        public void PullingRangePlotDrawsThePpmTheMainWindowComputed()
        {
            MainForm main = Dialogs.StartProgram("(Local) CDCE949");
            using (Dialogs dialogs = new Dialogs())
            {
                while (main.pLL1MuxButton.status != MuxButton.UP) User.Click(main.pLL1MuxButton);
                User.Type(main.FinTextBox, "27");
                User.Type(main.fVCO1TextBox, "200");
                // Resetting the ppm reference at 200 MHz makes the later 200.1 MHz show as a
                // nonzero ppm, which the plot must carry.
                User.Click((Button)main.Controls.Find("resetPPMButton", true)[0]);
                User.Type(main.fVCO1TextBox, "200.1");

                double[] plotted = null;
                // The plot opens as a modal window; the Dialogs timer hands it to Look, which
                // copies the Y values of its first curve before the timer closes it.
                dialogs.Look = form =>
                {
                    IPointList points = form.Controls.OfType<ZedGraphControl>().Single().GraphPane.CurveList[0].Points;
                    plotted = Enumerable.Range(0, points.Count).Select(i => points[i].Y).ToArray();
                };
                main.pullingRangePlotToolStripMenuItem.PerformClick();

                TextBox[] ppm = { main.pPM1TextBox, main.pPM2TextBox, main.pPM3TextBox, main.pPM4TextBox, main.pPM5TextBox,
                    main.pPM6TextBox, main.pPM7TextBox, main.pPM8TextBox, main.pPM9TextBox };
                // The boxes read like "12.5 ppm."; with the suffix stripped and parsed in the
                // en-US culture StartProgram sets, they must equal the plotted values one for one,
                // in the order of the nine outputs.
                Assert.Equal(ppm.Select(t => double.Parse(t.Text.Replace(" ppm.", ""))), plotted);
                Assert.Contains(plotted, y => y > 0);
            }
        }

        /// <summary>
        /// The validation is called without the window; Dialogs still catches the message boxes it
        /// shows. On a refusal, last is changed only when it lies outside the source's range, and
        /// then it is clamped to the nearer bound; an accepted value leaves last alone.
        /// </summary>
        [Fact]
        public void InputFrequencyRangeDependsOnTheSignalSource()
        {
            // pllOn has only PLL1 on; pllsOff has all four off, which lowers the LVCMOS bottom to
            // 0 MHz.
            bool[] pllOn = { true, false, false, false }, pllsOff = new bool[4];
            using (Dialogs dialogs = new Dialogs())
            {
                string last = "27";
                // Sources 0 and 1 share the 8 to 32 MHz range, and 7.9 MHz is refused even with
                // every PLL off.
                foreach (int crystalOrVcxo in new[] { 0, 1 })
                {
                    Assert.True(Validations.InputFrequency(8, crystalOrVcxo, pllOn, true, ref last));
                    Assert.True(Validations.InputFrequency(32, crystalOrVcxo, pllOn, true, ref last));
                    Assert.False(Validations.InputFrequency(32.1, crystalOrVcxo, pllOn, true, ref last));
                    Assert.False(Validations.InputFrequency(7.9, crystalOrVcxo, pllsOff, true, ref last));
                }
                // 27 lies inside every range tried, so none of the refusals above moved it.
                Assert.Equal("27", last);
                // A last value taken from the wider LVCMOS range is capped to what a crystal takes.
                last = "100";
                Assert.False(Validations.InputFrequency(40, 0, pllOn, true, ref last));
                // 100 is above the crystal's 32 MHz top, so it is clamped to 32.
                Assert.Equal("32", last);

                last = "100";
                // Source 2, the LVCMOS input by its message, takes up to 160 MHz, so a last of 100
                // stays.
                Assert.True(Validations.InputFrequency(160, 2, pllOn, true, ref last));
                Assert.False(Validations.InputFrequency(160.1, 2, pllOn, true, ref last));
                Assert.Equal("100", last);
                last = "2";
                Assert.False(Validations.InputFrequency(7.9, 2, pllOn, true, ref last));
                // 2 is below the 8 MHz bottom with a PLL on, so it is raised to 8.
                Assert.Equal("8", last);
                Assert.Equal("FIn value out of range (8 MHz - 160 MHz)", dialogs.Messages.Last());

                // With every PLL off LVCMOS goes down to 0 MHz.
                Assert.True(Validations.InputFrequency(0, 2, pllsOff, true, ref last));
                // With every PLL off, the refusal message names 0 MHz as the bottom.
                Assert.False(Validations.InputFrequency(160.1, 2, pllsOff, true, ref last));
                Assert.Equal("FIn value out of range (0 MHz - 160 MHz)", dialogs.Messages.Last());

                // Limited Ranges Mode off lets everything through.
                Assert.True(Validations.InputFrequency(500, 0, pllOn, false, ref last));
            }
        }
    }
}
