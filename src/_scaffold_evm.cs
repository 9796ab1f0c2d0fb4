// TEMPORARY SCAFFOLD (signatures only) - replaced by the real class; must not remain.
using System;
using System.Windows.Forms;
namespace CDCE949Project
{
    public class ProgrammingEVMDevice : Form
    {
        public byte[] registerValues;
        public string portName;
        public int deviceType;
        public bool deviceLocked;
        public TextBox checksumTextBox;
        public string deviceName;
        public static void adjustRegistersReadOnly(int deviceType, ref byte[] regs) { throw new NotImplementedException(); }
        public static void CheckSerialPorts(ref string[] ports) { throw new NotImplementedException(); }
        public bool openPort(string port) { throw new NotImplementedException(); }
        public bool PowerUp() { throw new NotImplementedException(); }
        public bool CheckTypeOfDevice(int type) { throw new NotImplementedException(); }
        public bool CheckSlaveAddress(int address) { throw new NotImplementedException(); }
        public bool readDevice(bool block, ref ProgressBar bar) { throw new NotImplementedException(); }
        public bool writeDevice(bool block, ref byte[] regs, ref ProgressBar bar) { throw new NotImplementedException(); }
        public void ShutDown(bool showLeds) { throw new NotImplementedException(); }
        public void changeLedStatus(bool on, string led) { throw new NotImplementedException(); }
        public void changeAllLedsStatus(bool on) { throw new NotImplementedException(); }
        public void checksum_Adjustments(byte[] fileRegs) { throw new NotImplementedException(); }
        public void initWindow(int index) { throw new NotImplementedException(); }
        public void changeEepromLock(bool locked) { throw new NotImplementedException(); }
    }
}
