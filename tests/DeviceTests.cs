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
    /// Device jobs through MemoryComunications on the I2C adapter stand-in (stubs/ftci2c) with its
    /// default setting: one adapter with a CDCE949, which answers at 0xD8.
    /// </summary>
    [Collection("I2C stand-in")]
    public class DeviceTests
    {
        static MemoryComunications memory = DevSelectForm.memory;

        // Opens adapter 1 the way RefreshDevices does and selects its chip at 0xD8.
        static void Connect()
        {
            byte[] name = new byte[100];
            uint location = 0;
            Assert.Equal(0u, memory.GetNumDevices(ref memory.numOfDevices));
            Assert.Equal(1u, memory.numOfDevices);
            Assert.Equal(0u, memory.GetDeviceNameLocID(0, name, 100, ref location));
            string deviceName = System.Text.Encoding.ASCII.GetString(name);
            memory.deviceIndex = 1;
            Assert.Equal(0u, memory.Open(deviceName.Substring(0, deviceName.IndexOf("\0")), location, ref memory.ftHandle[1]));
            Assert.Equal(0u, memory.InitDevice(ref memory.ftHandle[1]));
            memory.connection = true;
            memory.SPICONActiveInDevice = false;
            memory.slaveAddress[1] = 0xD8;
        }

        static uint Read(int registerNo)
        {
            uint value = 0;
            Assert.Equal(0u, memory.ReadRegisterFromEVM(registerNo, ref value, ref memory.ftHandle[1]));
            return value;
        }

        static void Write(int registerNo, uint value)
        {
            Assert.Equal(0u, memory.WriteRegisterToEVM(registerNo, value, ref memory.ftHandle[1]));
        }

        // EEWRITE as the Write to EEPROM button and Ctrl+U set it: register 6 bit 0.
        static void EepromWrite()
        {
            Write(6, (Read(6) & 0xFE) + 1);
            Write(6, Read(6) & 0xFE);
        }

        static byte[] EepromImage(string file)
        {
            return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
        }

        [Fact]
        public void FindDevicesAnswersOnlyAtTheChipsAddress()
        {
            Connect();
            uint value = 0;
            foreach (uint address in new uint[] { 0xCE, 0xCC, 0xCA, 0xC8, 0xDE, 0xDC, 0xDA })
            {
                memory.slaveAddress[1] = address;
                Assert.NotEqual(0u, memory.ReadRegisterFromEVM(1, ref value, ref memory.ftHandle[1]));
            }
            memory.slaveAddress[1] = 0xD8;
            memory.SPICONActiveInDevice = true;
            memory.CheckSPICONBit();
            Assert.False(memory.SPICONActiveInDevice);
        }

        [Fact]
        public void ReadFromDeviceFillsTheRegisterMemory()
        {
            Connect();
            Array.Clear(memory.register, 0, 80);
            for (int i = 0; i < 80; i++)
                Read(i);
            Assert.Equal(0x81u, memory.register[0]);
            Assert.Equal(0xEDu, memory.register[68]);
            Assert.Equal(0x08u, memory.register[79]);
        }

        [Fact]
        public void WriteToDeviceStoresTheMaskedValueInMemoryAndChip()
        {
            Connect();
            Write(21, 0x1A5);
            Assert.Equal(0xA5u, memory.register[21]);
            memory.register[21] = 0;
            Assert.Equal(0xA5u, Read(21));
        }

        [Fact]
        public void WriteToEepromStoresTheRegisters()
        {
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CDCE_I2C_STUB_EEPROM", file);
            Connect();
            Write(22, 0x3C);
            EepromWrite();
            Assert.Equal(0x3C, EepromImage(file)[22]);
            File.Delete(file);
        }

        [Fact]
        public void EepromLockHoldsUntilCtrlUUnlocks()
        {
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CDCE_I2C_STUB_EEPROM", file);
            Connect();
            // Write to EEPROM with the lock confirmed: register 1 gets EELOCK, the write is stored.
            Write(1, (Read(1) & 0xDF) + 0x20);
            Write(23, 0x11);
            EepromWrite();
            Assert.Equal(0x11, EepromImage(file)[23]);
            // Locked: a later write to EEPROM is not stored.
            Write(23, 0x22);
            EepromWrite();
            Assert.Equal(0x11, EepromImage(file)[23]);
            // Ctrl+U: EELOCK cleared, register 0 set to 0x2D, EEWRITE.
            Write(1, Read(1) & 0xDF);
            Write(0, 0x2D);
            EepromWrite();
            Assert.Equal(new byte[] { 0x2D, 0x22 }, new[] { EepromImage(file)[0], EepromImage(file)[23] });
            Assert.Equal(0, EepromImage(file)[1] & 0x20);
            Write(0, 0x81);
            File.Delete(file);
        }

        [Fact]
        public void NoChipAtAnAddressRefusesReadsAndWrites()
        {
            Connect();
            uint value = 0;
            memory.slaveAddress[1] = 0xC8;
            Assert.NotEqual(0u, memory.ReadRegisterFromEVM(1, ref value, ref memory.ftHandle[1]));
            Assert.Equal("No acknowledge from the I2C slave address", memory.GetError(memory.WriteRegisterToEVM(24, 0x5A, ref memory.ftHandle[1])));
            // The refused write still lands in memory.
            Assert.Equal(0x5Au, memory.register[24]);
            // Register 1's address bits move the chip: the old address is then refused too.
            memory.slaveAddress[1] = 0xD8;
            Write(1, Read(1) | 0x03);
            Assert.NotEqual(0u, memory.WriteRegisterToEVM(24, 0x5A, ref memory.ftHandle[1]));
            memory.slaveAddress[1] = 0xDE;
            Write(1, Read(1) & 0xFC);
            memory.slaveAddress[1] = 0xD8;
        }
    }

    /// <summary>
    /// The same device jobs through the windows as a user starts them, on the stand-in's default
    /// CDCE949: the start dialog's device list and OK, then the main window's buttons and Ctrl+U.
    /// </summary>
    [Collection("I2C stand-in")]
    public class DeviceWindowTests
    {
        static MemoryComunications memory = DevSelectForm.memory;
        static List<string> captions = new List<string>();

        // Runs a job and answers the message boxes it shows, in turn, recording their captions.
        static void Answering(Action job, params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            captions.Clear();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType().Name == "MessageBoxForm")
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

        // Starts as Program.Main does, then picks the found chip in the start dialog and presses OK.
        static MainForm Window()
        {
            if (Program.mainForm == null)
                Answering(() =>
                {
                    Program.mainForm = new MainForm();
                    Program.mainForm.devSelectForm = new DevSelectForm();
                    MemoryComunications.RefreshDevices();
                    Program.mainForm.devSelectForm.Show();
                    Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = 4;
                    Program.mainForm.devSelectForm.DevSelectButton.PerformClick();
                });
            Program.mainForm.lifeUpdateCheckBox.Checked = false;
            return Program.mainForm;
        }

        static void Click(string button, params DialogResult[] answers)
        {
            Answering(() => ((Button)Window().Controls.Find(button, true)[0]).PerformClick(), answers);
        }

        static uint Chip(int registerNo)
        {
            uint value = 0;
            memory.ReadRegisterFromEVM(registerNo, ref value, ref memory.ftHandle[memory.deviceIndex]);
            return value;
        }

        [Fact]
        public void RefreshDevicesListsTheChipOnTheAdapter()
        {
            Click("refreshButton");
            Assert.Equal(new object[] { "(Local) CDCE913", "(Local) CDCE925", "(Local) CDCE937", "(Local) CDCE949",
                                        "CDCE949/CDCEL949 (1)", "CDCE937/CDCEL937 (1)" },
                         Window().selectDeviceComboBox.Items.Cast<object>().ToArray());
            Assert.Equal(0xD8u, memory.slaveAddress[1]);
        }

        [Fact]
        public void ReadFromDeviceShowsTheChipsRegisters()
        {
            Window();
            memory.WriteRegisterToEVM(0, 0x92, ref memory.ftHandle[memory.deviceIndex]);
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
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CDCE_I2C_STUB_EEPROM", file);
            Window().vendorTextBox.Text = "6";
            Click("eEPROmWriteButton", DialogResult.OK);
            Assert.Equal(6, File.ReadAllBytes(file)[0] & 0x0F);
            File.Delete(file);
        }

        [Fact]
        public void EepromLockAsksThenHoldsUntilCtrlU()
        {
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CDCE_I2C_STUB_EEPROM", file);
            Window().eEPROMLockCheckBox.Checked = true;
            Click("eEPROmWriteButton", DialogResult.OK, DialogResult.OK);
            Assert.Contains("Confirm", captions);
            Assert.Equal(0x20, File.ReadAllBytes(file)[1] & 0x20);
            Assert.False(Window().eEPROMLockCheckBox.Enabled);

            // Locked: a later write to EEPROM does not reach it.
            Window().vendorTextBox.Text = "7";
            Click("eEPROmWriteButton", DialogResult.OK);
            Assert.NotEqual(7, File.ReadAllBytes(file)[0] & 0x0F);

            // Ctrl+U unlocks the chip's EEPROM.
            Answering(() => typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Window(), new object[] { new KeyEventArgs(Keys.Control | Keys.U) }), DialogResult.Yes);
            Assert.Equal(0, File.ReadAllBytes(file)[1] & 0x20);
            Assert.True(Window().eEPROMLockCheckBox.Enabled);
            File.Delete(file);
        }
    }
}
