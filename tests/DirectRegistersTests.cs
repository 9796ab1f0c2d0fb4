using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    /// <summary>
    /// The direct register view and its PLL calculator, on the program as Program.Main starts it.
    /// In the stand-in's collection, because the program's windows are shared by those tests too.
    /// </summary>
    [Collection("I2C stand-in")]
    public class DirectRegistersTests
    {
        static uint[] register = DevSelectForm.memory.register;
        static int messageBoxes;
        static MainForm window;

        // Runs a job, answering the message boxes it shows (counted) and handing a
        // calculator dialog to the given step.
        static void Running(Action job, Action<CalculatorForm> calculatorStep = null)
        {
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Look = form => calculatorStep?.Invoke((CalculatorForm)form);
                job();
                messageBoxes = dialogs.Messages.Count;
            }
        }

        // The program as it starts on the found chip (once for these tests), with Tools > Direct
        // Register View open.
        static DirectRegistersForm View()
        {
            if (window == null)
                window = Dialogs.StartProgram("CDCE949/CDCEL949 (1)");
            DirectRegistersForm view = window.directRegisterForm;
            if (!view.Visible)
                Running(() => window.directRegisterToolStripMenuItem.PerformClick());
            view.liveUpdateCheckBox.Checked = false;
            return view;
        }

        // Types a value into a box and presses Enter, as a user does.
        static void Enter(TextBox box, string value)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Running(() =>
            {
                box.Focus();
                box.Text = value;
                onKeyPress.Invoke(box, new object[] { new KeyPressEventArgs('\r') });
            });
        }

        static void Set(DirectRegistersForm view, string n, string p, string q, string r)
        {
            view.pLL4N1TextBox.Text = view.lastN4_1 = n;
            view.pLL4P1TextBox.Text = view.lastP4_1 = p;
            view.pLL4Q1TextBox.Text = view.lastQ4_1 = q;
            view.pLL4R1TextBox.Text = view.lastR4_1 = r;
            view.FinTextBox.Text = "27";
        }

        [Fact]
        public void NewNInABoxRefitsPQRAndPacksTheSetsRegisters()
        {
            DirectRegistersForm view = View();
            Set(view, "4", "2", "16", "0");
            Enter(view.pLL4N1TextBox, "8");
            // M stays (4 * 2^2 - 0) / 16 = 1, so fVCO = 27 * 8 = 216 MHz: P = 1, Q = 16, R = 0.
            Assert.Equal(new[] { "1", "16", "0" }, new[] { view.pLL4P1TextBox.Text, view.pLL4Q1TextBox.Text, view.pLL4R1TextBox.Text });
            // 76: N 11..4; 77: N 3..0, R 8..5; 78: R 4..0, Q 5..3; 79: Q 2..0, P, range 3 (175 MHz up).
            Assert.Equal(new uint[] { 0x00, 0x80, 0x02, 0x07 }, new[] { register[76], register[77], register[78], register[79] });
            // A new Q goes into the same set's registers: Q 20 = 010 100b, in 78 bits 2..0 and 79
            // bits 7..5 (M stays round(8 * 2 / 20) = 1).
            Enter(view.pLL4Q1TextBox, "20");
            Assert.Equal(new uint[] { 2, 4 }, new[] { register[78] & 7, register[79] >> 5 });

            // N / M from 1 to 2 gives P = 4, all three bits of it in bits 4..2 of the set's last
            // register: PLL2's first set, M = (4 * 2^2 - 0) / 16 = 1, N 1 at Fin 100 is 100 MHz.
            view.pLL2N0TextBox.Text = view.lastN2_0 = "4";
            view.pLL2P0TextBox.Text = view.lastP2_0 = "2";
            view.pLL2Q0TextBox.Text = view.lastQ2_0 = "16";
            view.pLL2R0TextBox.Text = view.lastR2_0 = "0";
            view.FinTextBox.Text = "100";
            Enter(view.pLL2N0TextBox, "1");
            Assert.Equal("4", view.pLL2P0TextBox.Text);
            Assert.Equal(4u << 2, register[43] & 0x1C);
        }

        [Fact]
        public void NOutOfRangeIsRefusedAndTheRegistersStay()
        {
            DirectRegistersForm view = View();
            Set(view, "4", "2", "16", "0");
            Enter(view.pLL4N1TextBox, "8");
            Enter(view.pLL4N1TextBox, "5000");
            Assert.True(messageBoxes > 0);
            Assert.Equal("8", view.pLL4N1TextBox.Text);
            Assert.Equal(new uint[] { 0x00, 0x80 }, new[] { register[76], register[77] });
        }

        [Fact]
        public void CalculatorWritesItsDividersBackIntoThePllsSet()
        {
            DirectRegistersForm view = View();
            view.FinTextBox.Text = "27";
            view.pLL4N0TextBox.Text = "4";
            view.pLL4P0TextBox.Text = "2";
            view.pLL4Q0TextBox.Text = "16";
            view.pLL4R0TextBox.Text = "0";
            view.mainTabControl.SelectedTab = view.pLL4TabPage;
            Running(() => ((Button)view.Controls.Find("pLL4Calculator0Button", true)[0]).PerformClick(), calculator =>
            {
                calculator.fvcoTextBox.Text = "200";
                ((Button)calculator.Controls.Find("calculateButton", true)[0]).PerformClick();
                ((Button)calculator.Controls.Find("btnWriteCalcRegistersEVM", true)[0]).PerformClick();
            });
            // N = 200, M = 27: P = 2, Q = 29, R = 17 (800 = 27 * 29 + 17), fVCO 200 MHz: range 3.
            Assert.Equal(new[] { "200", "2", "29", "17" }, new[] { view.pLL4N0TextBox.Text, view.pLL4P0TextBox.Text, view.pLL4Q0TextBox.Text, view.pLL4R0TextBox.Text });
            Assert.Equal(new uint[] { 0x0C, 0x80, 0x8B, 0xAB }, new[] { register[72], register[73], register[74], register[75] });
            Assert.Equal("200", view.lastN4_0);
        }

        [Fact]
        public void VcoRangeIndexChangesAt125150And175MHz()
        {
            CalculatorForm calculator = new CalculatorForm();
            calculator.Show();
            Button calculate = (Button)calculator.Controls.Find("calculateButton", true)[0];
            calculator.FinTextBox.Text = "25";
            var ranges = new List<int>();
            foreach (string fvco in new[] { "124.9", "125", "149.9", "150", "174.9", "175" })
            {
                calculator.fvcoTextBox.Text = fvco;
                calculate.PerformClick();
                Assert.Equal(fvco, calculator.fvcoNewTextBox.Text);
                ranges.Add(calculator.fVCOComboBox.SelectedIndex);
            }
            calculator.Dispose();
            Assert.Equal(new[] { 0, 1, 1, 2, 2, 3 }, ranges);
        }
    }
}
