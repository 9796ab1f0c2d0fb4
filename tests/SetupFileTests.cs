/*
 * Saves the program's register memory in each file format SaveLoad offers, clears it, loads the
 * file back and compares, calling SaveLoad's methods by name through reflection. Every step works
 * on the static DevSelectForm.memory: SetMemory fills it, the saves and loads read and write it,
 * and Memory reads it back, so each test sets it before relying on it. Setup builds a pattern in
 * which every register differs, and Loaded gives what a load returns from it. ProgramFixture
 * starts the program once for the class, since the tests reach Program.mainForm and its forms, and
 * Dialogs answers the sheet forms and message boxes the saves open. Crc8 and Defaults compute the
 * checksum and the chip defaults on their own for comparison.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    /// <summary>The program as it starts on the adapter stand-in's CDCE949, once for these tests: a
    /// load with a local device selected beside a found board asks whether to switch to it. The
    /// code opens the default setups with backslashes in the path: run the tests with
    /// MONO_IOMAP=all.</summary>
    public class ProgramFixture
    {
        /// <summary>
        /// IClassFixture makes xUnit build this once and share it across the class's tests, so the
        /// program starts once.
        /// </summary>
        public ProgramFixture()
        {
            Dialogs.StartProgram("CDCE949/CDCEL949 (1)");
        }
    }

    /// <summary>
    /// Not in the Main window collection; the register memory and the program's forms are still
    /// shared statics.
    /// </summary>
    public class SetupFileTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// Files go under the temp directory; RoundTrip creates the folder, and
        /// ASaveThatFailsSaysWhy points into a subfolder that nothing creates, so its writes fail.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "SetupFileTests");

        // SaveLoad is internal to the program: its methods are called by name.
        static readonly Type SaveLoadType = typeof(Program).Assembly.GetType("CDCE949Project.SaveLoad");
        /// <summary>
        /// GetField with no binding flags finds only public members, so saveReleaseSheetForm is
        /// read as a public static field; the instance is null because it is static.
        /// </summary>
        static SaveReleaseSheetForm Sheet => (SaveReleaseSheetForm)SaveLoadType.GetField("saveReleaseSheetForm").GetValue(null);
        /// <summary>
        /// Each wrapper calls a public static SaveLoad method taking one path; Load's version casts
        /// the result to bool for the round trip to assert on.
        /// </summary>
        static Action<string> Save(string method)
        {
            return file => SaveLoadType.GetMethod(method).Invoke(null, new object[] { file });
        }
        static Func<string, bool> Load(string method)
        {
            return file => (bool)SaveLoadType.GetMethod(method).Invoke(null, new object[] { file });
        }

        // A CDCE949 setup with the lock bit clear; register 6 bit 0 and registers 7-15 are set so
        // that the load's masking of them shows, and the last register is set so that a load that
        // stops short shows.
        static uint[] Setup()
        {
            // Eighty registers, the CDCE949 size every test here works with.
            uint[] regs = new uint[80];
            // 37 is odd, so i * 37 + 11 is different for every i modulo 256, and all 80 registers
            // get distinct values: register 0 gets 11, register 7 gets 270 & 0xFF = 14.
            for (int i = 0; i < 80; i++) regs[i] = (uint)((i * 37 + 11) & 0xFF);
            regs[1] = 0x04;
            // Bit 0 is set so that Loaded's clearing of it shows.
            regs[6] = 0xA1;
            return regs;
        }

        // What every load gives back: register 6 without bit 0, registers 7-15 as zero.
        static uint[] Loaded(uint[] regs)
        {
            // Cloned so that the array passed in keeps the values as saved.
            uint[] expected = (uint[])regs.Clone();
            // 0xA1 & 0xFE gives 0xA0.
            expected[6] &= 0xFE;
            for (int i = 7; i < 16; i++) expected[i] = 0;
            return expected;
        }

        static void SetMemory(uint[] regs)
        {
            // The device type is set back to CDCE949 on each fill, since the checksum test leaves
            // it at CDCE913.
            DevSelectForm.memory.typeOfDevice = MemoryComunications.CDCE949;
            // Copies into the memory's own array instead of replacing it, so anything holding that
            // array sees the values; only regs.Length entries change.
            Array.Copy(regs, DevSelectForm.memory.register, regs.Length);
        }

        static uint[] Memory(int count)
        {
            return DevSelectForm.memory.register.Take(count).ToArray();
        }

        /// <summary>
        /// The save writes the Setup pattern, then memory is zeroed so that only the load can bring
        /// values back; the load must return true, and the path is returned for callers that read
        /// or alter the file.
        /// </summary>
        static string RoundTrip(string extension, Action<string> save, Func<string, bool> load)
        {
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, "setup" + extension);
            SetMemory(Setup());
            save(file);
            SetMemory(new uint[80]);
            Assert.True(load(file));
            return file;
        }

        /// <summary>
        /// One save/load pair per extension; each must give back all 80 registers as
        /// Loaded(Setup()) predicts.
        /// </summary>
        [Theory]
        [InlineData(".isf")]
        [InlineData(".csv")]
        [InlineData(".txt")]
        [InlineData(".hex")]
        public void EachFormatLoadsBackWhatWasSaved(string extension)
        {
            switch (extension)
            {
                case ".isf": RoundTrip(extension, Save("SaveSetup"), Load("OpenSetup")); break;
                case ".csv": RoundTrip(extension, Save("ExportCsv"), Load("ImportCsv")); break;
                case ".txt": RoundTrip(extension, Save("ExportTxt"), Load("ImportTxt")); break;
                case ".hex": RoundTrip(extension, Save("SaveHexIntel"), Load("OpenHexIntel")); break;
            }
            Assert.Equal(Loaded(Setup()), Memory(80));
        }

        [Fact]
        public void ReleaseSheetLoadsBackWhatWasSavedAndCancelKeepsTheFormForTheNextSave()
        {
            // The calculator is set to the CRC with polynomial index 0, MSB first and seed 0,
            // which Crc8 with 0x07 and seed 0 reproduces for the sheet's checksum line.
            CheckSumCalculatorForm calculator = Program.mainForm.checkSumCalculatorForm;
            calculator.chkSumSelectionComboBox.SelectedIndex = 0;
            calculator.polynomialComboBox.SelectedIndex = 0;
            calculator.msbLsbComboBox.SelectedIndex = 0;
            calculator.seedNumericUpDown.Value = 0;
            string file;
            using (Dialogs dialogs = new Dialogs())
            {
                // Look presses Cancel on the modal sheet; the cancelled.txt path is never checked
                // afterwards.
                dialogs.Look = f => ((SaveReleaseSheetForm)f).cancelButton.PerformClick();
                Save("SaveReleaseSheet")(Path.Combine(Dir, "cancelled.txt"));

                dialogs.Look = f => ((SaveReleaseSheetForm)f).saveButton.PerformClick();
                // The same sheet form is then saved through its Save button and the result loaded
                // back.
                file = RoundTrip(".txt", Save("SaveReleaseSheet"), Load("OpenReleaseSheet"));
            }
            // Crc8(Setup(), 80, 0x07, 0) folds in the seed first, then registers 79 down to 0,
            // with register 6's bit 0 left out.
            Assert.Equal(Loaded(Setup()), Memory(80));
            // The sheet carries the checksum of the registers saved, with the calculator's settings.
            Assert.Contains("CHECKSUM_DATA:0x" + Crc8(Setup(), 80, 0x07, 0).ToString("X") + " , 07, 0, 0", File.ReadAllLines(file));
        }

        [Fact]
        public void CancelledLoadsLeaveThePllButtonsWorking()
        {
            MainForm main = Program.mainForm;
            using (new Dialogs())   // the open dialogs are closed: Cancel
            {
                // Opening a HEX file and saving a configuration both end cancelled.
                main.openHexIntelFileToolStripMenuItem.PerformClick();
                main.saveConfigurationToolStripMenuItem.PerformClick();
                User.Click(main.pLL1MuxButton);
            }
            // After both cancelled operations a PLL1 mux click must still reach the direct
            // register window, whose MUX1 index must equal the button's status.
            Assert.Equal((int)main.pLL1MuxButton.status, main.directRegisterForm.mUX1ComboBox.SelectedIndex);
        }

        [Fact]
        public void ReleaseSheetOfAFileTakesTheEepromLockFromBit5()
        {
            SaveReleaseSheetForm sheet = Sheet;
            uint[] regs = new uint[32];
            // Thirty-two zero bytes give the sheet board data to show; only register 1 of regs
            // changes between the two calls.
            Program.programmingEVM.registersFromFile = new byte[32];

            // 0x20 sets bit 5, so the lock box is checked.
            regs[1] = 0x20;
            sheet.PE_refreshReleaseSheetForm(regs);
            Assert.True(sheet.eEPROMLockCheckBox.Checked);

            // 0x10 leaves bit 5 clear, so the box is unchecked.
            regs[1] = 0x10; // power-down
            sheet.PE_refreshReleaseSheetForm(regs);
            Assert.False(sheet.eEPROMLockCheckBox.Checked);
        }

        [Fact]
        public void ReleaseSheetOfABoardSavesTheChecksumAndRecordsItShows()
        {
            SaveReleaseSheetForm sheet = Sheet;
            // Bytes i * 7, from 0 up to 217 for register 31; they serve both as the sheet's board
            // data and as the registers PE_SaveCRS saves.
            byte[] regs = Enumerable.Range(0, 32).Select(i => (byte)(i * 7)).ToArray();
            Program.programmingEVM.registersFromFile = regs;
            SetMemory(Setup()); // the main window's chip: 80 registers, another checksum
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, "board.txt");
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Look = f => ((SaveReleaseSheetForm)f).saveButton.PerformClick();
                // PE_SaveCRS opens the sheet modally, and Look presses Save.
                SaveLoadType.GetMethod("PE_SaveCRS").Invoke(null, new object[] { file, regs });
            }
            string[] lines = File.ReadAllLines(file);
            // The checksum shown as the list's fourth entry must be the one written after
            // CHECKSUM_DATA:.
            Assert.Contains("CHECKSUM_DATA:" + sheet.dataListBox.Items[3], lines);
            // The list entries from the sixth on must equal, in order, every line after DATA_BEGIN
            // to the end of the file.
            Assert.Equal(sheet.dataListBox.Items.Cast<object>().Skip(5).Select(o => o.ToString()), lines.SkipWhile(l => l != "DATA_BEGIN").Skip(1));
        }

        [Fact]
        public void ASaveThatFailsSaysWhy()
        {
            // The folder named missing is never created, so each write here fails.
            string file = Path.Combine(Dir, "missing", "setup");
            SaveReleaseSheetForm sheet = Sheet;
            using (Dialogs dialogs = new Dialogs())
            {
                // Four saves and the sheet's own Save button must each show a message naming the
                // file, five in all.
                foreach (string method in new[] { "SaveSetup", "ExportCsv", "ExportTxt", "SaveHexIntel" })
                    Save(method)(file);
                sheet.fileName = file;
                User.Click(sheet.saveButton);
                Assert.Equal(5, dialogs.Messages.Count(m => m.Contains(file)));
            }
        }

        [Fact]
        public void HexWithAWrongRecordChecksumIsReportedCorruptedAndLoadingStopsThere()
        {
            // A good round trip first, so the file is an Intel HEX the program wrote itself.
            string file = RoundTrip(".hex", Save("SaveHexIntel"), Load("OpenHexIntel"));
            string[] lines = File.ReadAllLines(file);
            // Register 20's record: its checksum byte is changed.
            lines[20] = lines[20].Substring(0, 11) + (lines[20].EndsWith("00") ? "01" : "00");
            // The edit keeps the line's first 11 characters (start code, length, address, type and
            // one data byte) and puts 01 after them if the line ended in 00, otherwise 00, so the
            // record's checksum byte always changes.
            File.WriteAllLines(file, lines);
            // Zeroed again, so every value in memory afterwards comes from this load.
            SetMemory(new uint[80]);

            using (Dialogs dialogs = new Dialogs())
            {
                // The load returns true although it stops at the bad record, and only that one
                // message shows.
                Assert.True(Load("OpenHexIntel")(file));
                Assert.Equal(new[] { "The HEX intel file was corrupted. Check Sum failed" }, dialogs.Messages);
            }
            // The records before the bad one are loaded over the chip's defaults, loaded first.
            Assert.Equal(Loaded(Setup()).Take(20).Concat(Defaults(80).Skip(20)), Memory(80));
        }

        [Fact]
        public void GoDefaultLoadsTheChipsDefaultSetupShippedBesideTheProgram()
        {
            SetMemory(Setup());
            // Memory holds the Setup pattern first, so a register the default load fails to
            // overwrite stands out.
            Program.mainForm.goDefaultToolStripMenuItem.PerformClick();
            Assert.Equal(Defaults(80), Memory(80));
        }

        // The chip's default registers: MemoryComunications.register's initializer.
        static uint[] Defaults(int count)
        {
            // Registers 16 and up repeat this 16-entry block: register 16 gets pll[0] and register
            // 79 gets pll[79 % 16] = pll[15].
            uint[] pll = { 0x00, 0x00, 0x00, 0x00, 0xED, 0x02, 0x01, 0x01, 0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08 };
            uint[] regs = new uint[count];
            // The first seven registers get their own values, and 7 to 15 stay zero.
            new uint[] { 0x81, 0x00, 0xB4, 0x01, 0x02, 0x50, 0xA0 }.CopyTo(regs, 0);
            for (int i = 16; i < count; i++) regs[i] = pll[i % 16];
            return regs;
        }

        [Fact]
        public void CheckSumOfTheChipRegistersByCrcAndBySum()
        {
            CheckSumCalculatorForm calculator = Program.mainForm.checkSumCalculatorForm;
            uint[] regs = new uint[80];
            // Register 79's 0x08 lies beyond the 32 registers the CDCE913 setting covers, so it
            // shows whether the calculator stops there.
            regs[0] = 0x81; regs[2] = 0xB4; regs[6] = 0xA1; regs[79] = 0x08;
            SetMemory(regs);
            DevSelectForm.memory.typeOfDevice = MemoryComunications.CDCE913;

            // Index 1 is the plain sum of the first 32 registers: 0x81 + 0xB4 + 0xA1 = 0x1D6,
            // register 6's bit 0 kept and register 79 left out.
            calculator.chkSumSelectionComboBox.SelectedIndex = 1;
            Assert.Equal("0x" + (0x81 + 0xB4 + 0xA1).ToString("X"), calculator.checkSumTextBox.Text);

            // Index 0 is the CRC over 32 registers: the seed, then registers 31 down to 0.
            calculator.chkSumSelectionComboBox.SelectedIndex = 0;
            Assert.Equal("0x" + Crc8(regs, 32, 0x07, 0).ToString("X"), calculator.checkSumTextBox.Text);
            calculator.seedNumericUpDown.Value = 5;
            Assert.Equal("0x" + Crc8(regs, 32, 0x07, 5).ToString("X"), calculator.checkSumTextBox.Text);
            // The shared calculator is left at seed 0 for whatever uses it next.
            calculator.seedNumericUpDown.Value = 0;
        }

        // The calculator's CRC ("MSB First") is the plain CRC-8 (start value 0, no final XOR) of
        // the seed followed by the registers from the last one down to register 0, bit 0 of
        // register 6 left out.
        static int Crc8(uint[] regs, int count, int polynomial, int seed)
        {
            int crc = 0;
            // j starts at count, one past the last register, where the seed goes in instead of a
            // register value; then count - 1 down to 0.
            for (int j = count; j >= 0; j--)
            {
                crc ^= j == count ? seed : (int)(j == 6 ? regs[j] & 0xFE : regs[j]);
                // Each byte takes eight steps: shift left, XOR the polynomial when the top bit was
                // set, keep eight bits; a lone byte 0x01 reaches 0x80 after seven steps, and the
                // eighth gives (0x100 ^ 0x07) & 0xFF = 0x07.
                for (int k = 0; k < 8; k++)
                    crc = ((crc & 0x80) != 0 ? (crc << 1) ^ polynomial : crc << 1) & 0xFF;
            }
            return crc;
        }
    }
}
