using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    /// <summary>
    /// Device jobs on the I2C adapter stand-in (stubs/ftci2c) with its default setting, one adapter
    /// with a CDCE949 at 0xD8: through the windows as a user starts them, and through
    /// MemoryComunications for Ctrl+U (its key handler cannot run under Mono) and the failure paths.
    /// The stand-in stores its EEPROM image in the file CDCE_I2C_STUB_EEPROM names.
    /// </summary>
    public class DeviceTests
    {
        static MemoryComunications memory = DevSelectForm.memory;
        static List<string> captions = new List<string>();
        static bool started;

        // Runs a job and answers the message boxes it shows, in turn, recording their captions;
        // the start-up wizard, modal from its constructor, is skipped.
        static void Answering(Action job, params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            captions.Clear();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is WizardForm && form.Modal)
                    {
                        ((Button)form.Controls.Find("skipButton", true)[0]).PerformClick();
                        return;
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        captions.Add(form.Text);
                        form.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                        return;
                    }
            };
            timer.Start();
            try { job(); }
            finally { timer.Dispose(); }
        }

        // Starts as Program.Main does (the main window hides itself when first shown), skips the
        // wizard, then presses OK in the start dialog on the found chip it offers.
        static MainForm Window()
        {
            if (!started)
                Answering(() =>
                {
                    started = true;
                    Program.mainForm = new MainForm();
                    Program.mainForm.devSelectForm = new DevSelectForm();
                    MemoryComunications.RefreshDevices();
                    Program.wizardForm = new WizardForm();
                    Program.mainForm.Show();
                    Application.DoEvents();
                    Assert.Equal("CDCE949/CDCEL949 (1)", Program.mainForm.devSelectForm.DevSelectComboBox.Text);
                    Program.mainForm.devSelectForm.DevSelectButton.PerformClick();
                });
            Program.mainForm.lifeUpdateCheckBox.Checked = false;
            return Program.mainForm;
        }

        static void Click(string button, params DialogResult[] answers)
        {
            Answering(() => ((Button)Window().Controls.Find(button, true)[0]).PerformClick(), answers);
        }

        // Opens adapter 1 the way RefreshDevices does and selects its chip at 0xD8.
        static void Connect()
        {
            byte[] name = new byte[100];
            uint location = 0;
            Assert.Equal(0u, memory.GetNumDevices(ref memory.numOfDevices));
            Assert.Equal(0u, memory.GetDeviceNameLocID(0, name, 100, ref location));
            memory.deviceIndex = 1;
            Assert.Equal(0u, memory.Open(System.Text.Encoding.ASCII.GetString(name).TrimEnd('\0'), location, ref memory.ftHandle[1]));
            memory.connection = true;
            memory.SPICONActiveInDevice = false;
            memory.slaveAddress[1] = 0xD8;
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

        // Ctrl+U's steps (MainForm.mainForm_Up): EELOCK cleared, register 0 set to 0x2D, EEWRITE.
        static void CtrlU()
        {
            Write(1, Chip(1) & 0xDF);
            Write(0, 0x2D);
            Write(6, (Chip(6) & 0xFE) + 1);
            Write(6, Chip(6) & 0xFE);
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
                Window().eEPROMLockCheckBox.Checked = false;
                Window().eEPROMLockCheckBox.Enabled = true;
                Window().directRegisterForm.eEPROMLockCheckBox.Enabled = true;
                CtrlU();
                File.Delete(file);
            }
        }

        [Fact]
        public void CtrlUUnlocksTheEeprom()
        {
            string file = EepromFile();
            Connect();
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
            Connect();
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
