/*
 * Tests the EVM programming window against a board that stubs/evmboard/board.py runs, and checks
 * how adjustRegistersReadOnly masks register images per device type. Board starts or stops that
 * script and returns what it prints, which after "start" is the port the test then looks for in
 * the form's device list. Get and Click reach the form's private fields and click handlers by
 * reflection, calling each handler with a null sender. The programming test swaps its own form
 * into Program.programmingEVM and, in finally, restores the old one, disposes the Dialogs timer
 * and stops the board.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    public class ProgrammingEVMTests
    {
        // Mono 6.8 cannot set DTR/RTS on the stand-in's pseudo-terminal: this process maps that call
        // to a harmless one, as stubs/evmboard/board.py does through ~/.mono/config for new processes.
        [DllImport("__Internal")]
        static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        static string Board(string args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one parent folder per loop from the build directory until one holds the
            // script, so the test finds it from any output depth.
            while (!File.Exists(Path.Combine(dir, "stubs/evmboard/board.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Process p = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/evmboard/board.py") + " " + args)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading all output before WaitForExit keeps the child from blocking on a full output
            // pipe.
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }

        static T Get<T>(ProgrammingEVMForm form, string field) =>
            (T)typeof(ProgrammingEVMForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static void Click(ProgrammingEVMForm form, string handler) =>
            typeof(ProgrammingEVMForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        [Fact]
        public void FindProgramAndVerifyOnTheStandInBoard()
        {
            mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", "libMonoPosixHelper.so", "getpid");
            string port = Board("start CDCE949");
            // the failed counter's error box is noted and closed so that the test fails, not hangs
            Dialogs dialogs = new Dialogs();
            // The shared form is kept so finally can put it back, while code that reaches the form
            // through Program sees the test's own form meanwhile.
            ProgrammingEVMForm programmingEVM = Program.programmingEVM;
            try
            {
                ProgrammingEVMForm form = new ProgrammingEVMForm();
                Program.programmingEVM = form;
                CheckedListBox list = form.devicesCheckedListBox;

                // CDCE913 selected: the CDCE949 board is refused
                Click(form, "findBoardsButton_Click");
                Assert.DoesNotContain(list.Items.Cast<object>(), item => item.ToString().EndsWith("[" + port + "]"));

                // With index 3 chosen, the same search must list the board as "CDCE949 [port]";
                // otherwise IndexOf gives -1 and devices[row] throws.
                form.devicesComboBox.SelectedIndex = 3;
                Click(form, "findBoardsButton_Click");
                int row = list.Items.IndexOf("CDCE949 [" + port + "]");
                ProgrammingEVMDevice board = form.devices[row];
                // boards of other runs on this machine are left out
                for (int i = 0; i < list.Items.Count; i++)
                    if (i != row)
                    {
                        list.SelectedIndex = i;
                        list.SetItemChecked(i, false);
                    }
                // The found board has been read in full: 80 registers, with 0x81 in register 0.
                Assert.Equal(0x81, board.registerValues[0]);
                Assert.Equal(80, board.registerValues.Length);

                for (int pass = 0; pass < 2; pass++)
                {
                    // pass 0 in blocks, pass 1 byte by byte with the EEPROM lock set (register 1 bit 5);
                    // register 0 is the chip's ID, 7-15 reserved
                    byte[] file = Enumerable.Range(0, 80).Select(i => (byte)(i + 0x10 * pass | (i == 1 ? 0x20 * pass : 0))).ToArray();
                    ProgrammingEVMDevice.adjustRegistersReadOnly(4, ref file);
                    form.registersFromFile = file;
                    if (pass == 1)
                        Click(form, "byteToolStripMenuItem_Click");
                    Click(form, "program_Click");
                    Click(form, "check_Click");

                    Assert.Empty(dialogs.Captions);
                    // The success counter shows three digits and grows by one per
                    // program-and-check pass: "001", then "002".
                    Assert.Equal((pass + 1).ToString("000"), Get<Label>(form, "succeedLabel").Text);
                    Assert.Equal(0x81, board.registerValues[0]);
                    // Only registers 16 up are compared, because the masked file has 0 in register
                    // 0 while the board keeps 0x81.
                    Assert.Equal(file.Skip(16), board.registerValues.Skip(16));
                    Assert.Equal(form.programmingEVMChecksum.CalculateChecksum(file), board.checksumTextBox.Text);
                    // The board reports locked only after pass 1 wrote bit 5 of register 1.
                    Assert.Equal(pass == 1, board.deviceLocked);
                }
                form.restartWindow();
            }
            finally
            {
                dialogs.Dispose();
                Program.programmingEVM = programmingEVM;
                Board("stop " + port);
            }
        }

        [Fact]
        public void AdjustRegistersReadOnlyClearsTheBitsTheChipSetsPerDeviceType()
        {
            byte[] regs = Enumerable.Repeat((byte)0xff, 80).ToArray();
            ProgrammingEVMDevice.adjustRegistersReadOnly(4, ref regs);
            // For type 4: register 0 is cleared, register 1 loses bit 6 (0xff to 0xbf), 2 to 6
            // stay, 7 to 15 are zeroed.
            Assert.Equal(new byte[] { 0x00, 0xbf, 0xff, 0xff, 0xff, 0xff, 0xff }, regs.Take(7));
            Assert.All(regs.Skip(7).Take(9), r => Assert.Equal(0, r));
            Assert.All(regs.Skip(16), r => Assert.Equal(0xff, r));

            regs = Enumerable.Repeat((byte)0xff, 27).ToArray();
            ProgrammingEVMDevice.adjustRegistersReadOnly(5, ref regs);
            // For type 5 on 27 bytes only register 0 (to 0) and register 24 (bit 7, to 0x7f)
            // change.
            Assert.Equal(Enumerable.Repeat((byte)0xff, 27).Select((r, i) => (byte)(i == 0 ? 0 : i == 24 ? 0x7f : r)), regs);
        }
    }
}
