using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    /// <summary>
    /// Device jobs on the I2C adapter stand-in (stubs/ftci2c) with its default setting, one adapter
    /// with a CDCE949 at 0xD8: through the windows as a user starts them and their handlers, and
    /// through MemoryComunications for the failure paths.
    /// The stand-in stores its EEPROM image in the file CDCE_I2C_STUB_EEPROM names.
    /// </summary>
    public class DeviceTests
    {
        static MemoryComunications memory = DevSelectForm.memory;
        static List<string> captions = new List<string>();
        static MainForm window;

        // The program as it starts on the found chip, once for these tests.
        static MainForm Window()
        {
            if (window == null)
                window = Dialogs.StartProgram("CDCE949/CDCEL949 (1)");
            window.lifeUpdateCheckBox.Checked = false;
            return window;
        }

        // Runs a job and answers the message boxes it shows in turn, recording their captions.
        static void Answering(Action job, params DialogResult[] answers)
        {
            using (Dialogs dialogs = new Dialogs(answers))
            {
                job();
                captions = dialogs.Captions;
            }
        }

        static void Click(string button, params DialogResult[] answers)
        {
            MainForm main = Window();
            Answering(() => ((Button)main.Controls.Find(button, true)[0]).PerformClick(), answers);
        }

        static uint Chip(int registerNo)
        {
            uint value = 0;
            Assert.Equal(0u, memory.ReadRegisterFromEVM(registerNo, ref value, ref memory.ftHandle[memory.deviceIndex]));
            return value;
        }

        static void Write(int registerNo, uint value)
        {
            Assert.Equal(0u, memory.WriteRegisterToEVM(registerNo, value, ref memory.ftHandle[memory.deviceIndex]));
        }

        // Ctrl+U on the main window, answered Yes: MainForm.mainForm_Up.
        static void CtrlU()
        {
            MethodInfo keyUp = typeof(MainForm).GetMethod("mainForm_Up", BindingFlags.NonPublic | BindingFlags.Instance);
            MainForm main = Window();
            Answering(() => keyUp.Invoke(main, new object[] { main, new KeyEventArgs(Keys.Control | Keys.U) }), DialogResult.Yes);
        }

        static string EepromFile()
        {
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CDCE_I2C_STUB_EEPROM", file);
            return file;
        }

        [Fact]
        public void RefreshDevicesListsTheChipOnTheAdapter()
        {
            Click("refreshButton");
            Assert.Equal(new object[] { "(Local) CDCE913", "(Local) CDCE925", "(Local) CDCE937", "(Local) CDCE949",
                                        "CDCE949/CDCEL949 (1)", "CDCE937/CDCEL937 (1)" },
                         Window().selectDeviceComboBox.Items.Cast<object>().ToArray());
        }

        [Fact]
        public void ReadFromDeviceShowsTheChipsRegisters()
        {
            Window();
            Write(0, 0x92);
            memory.register[0] = 0;
            Click("readButton");
            Assert.Equal(0x92u, memory.register[0]);
            Assert.Equal("2", Window().vendorTextBox.Text);
            Assert.Equal("1", Window().revisionTextBox.Text);
        }

        [Fact]
        public void WriteToDeviceSendsTheWindowsValues()
        {
            Window().vendorTextBox.Text = "5";
            Click("writeButton");
            Assert.Equal(5u, Chip(0) & 0x0F);
        }

        [Fact]
        public void WriteToEepromStoresTheRegisters()
        {
            string file = EepromFile();
            Window().vendorTextBox.Text = "6";
            Click("eEPROmWriteButton", DialogResult.OK);
            Assert.Equal(6, File.ReadAllBytes(file)[0] & 0x0F);
            // Tools > Write to EEPROM does the same.
            Window().vendorTextBox.Text = "3";
            Answering(() => Window().writeToEEPROMToolStripMenuItem.PerformClick(), DialogResult.OK);
            Assert.Equal(3, File.ReadAllBytes(file)[0] & 0x0F);
            File.Delete(file);
        }

        [Fact]
        public void EepromLockAsksThenHolds()
        {
            string file = EepromFile();
            try
            {
                Window().eEPROMLockCheckBox.Checked = true;
                Click("eEPROmWriteButton", DialogResult.OK, DialogResult.OK);
                Assert.Contains("Confirm", captions);
                Assert.Equal(0x20, File.ReadAllBytes(file)[1] & 0x20);
                Assert.False(Window().eEPROMLockCheckBox.Enabled);

                // Locked: a later write to EEPROM does not reach it.
                Window().vendorTextBox.Text = "7";
                Click("eEPROmWriteButton", DialogResult.OK);
                Assert.NotEqual(7, File.ReadAllBytes(file)[0] & 0x0F);
            }
            finally
            {
                CtrlU();
                File.Delete(file);
            }
        }

        [Fact]
        public void CtrlUUnlocksTheEeprom()
        {
            string file = EepromFile();
            Window();
            // EELOCK set, then written to the EEPROM
            Write(1, (Chip(1) & 0xDF) + 0x20);
            Write(6, (Chip(6) & 0xFE) + 1);
            Write(6, Chip(6) & 0xFE);
            Assert.Equal(0x20, File.ReadAllBytes(file)[1] & 0x20);
            CtrlU();
            Assert.Equal(new byte[] { 0x2D, 0x00 }, new[] { File.ReadAllBytes(file)[0], (byte)(File.ReadAllBytes(file)[1] & 0x20) });
            Write(0, 0x81);
            File.Delete(file);
        }

        [Fact]
        public void NoChipAtAnAddressRefusesReadsAndWrites()
        {
            Window();
            uint value = 0;
            memory.slaveAddress[1] = 0xC8;
            memory.register[1] = 0x21;
            Assert.NotEqual(0u, memory.ReadRegisterFromEVM(1, ref value, ref memory.ftHandle[1]));
            // A refused read leaves memory as it was (else a later write of register 1 moves the chip).
            Assert.Equal(0x21u, memory.register[1]);
            Assert.Equal("No acknowledge from the I2C slave address", memory.GetError(memory.WriteRegisterToEVM(24, 0x5A, ref memory.ftHandle[1])));
            // The refused write still lands in memory.
            Assert.Equal(0x5Au, memory.register[24]);
            memory.slaveAddress[1] = 0xD8;
        }
    }
}
