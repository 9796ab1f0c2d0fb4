using System;
using System.IO;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    /// <summary>
    /// Device jobs through MemoryComunications on the I2C adapter stand-in (stubs/ftci2c) with its
    /// default setting: one adapter with a CDCE949, which answers at 0xD8.
    /// </summary>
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
        }
    }
}
