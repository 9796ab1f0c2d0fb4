/*
 * Keeps an in-memory copy of a clock chip's register bytes and port bytes, and talks to chips
 * through the native ftci2c.dll over a USB-to-I2C dongle. RefreshDevices is the entry point for
 * discovery: it opens, initializes and tunes each dongle, then probes a fixed list of slave
 * addresses by reading register 1, and fills three combo boxes with the chips it finds. The
 * register read and write methods build a two-byte control sequence from slaveAddress[deviceIndex]
 * and the register number, so deviceIndex, slaveAddress, ftHandle, connection and
 * SPICONActiveInDevice must be set before they are called. Most code reaches the shared instance
 * through DevSelectForm.memory rather than this, so state written on one path is seen by all.
 * Several native calls are wrapped in try/catch and get fixed results when they throw, as when the
 * DLL is missing.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>
    /// This class allows communication with the USB_to_I2C Dongle and deals with all the data of the program. It also works as a memory
    /// for many aspects of the user-interface.
    /// </summary>
    public class MemoryComunications
    {
        /// <summary>
        /// Mirrors a native page-write descriptor that is passed by reference to I2C_Write; a C#
        /// struct is laid out in declaration order by default, so adding or reordering fields
        /// changes what the DLL reads.
        /// </summary>
        public struct FTC_PAGE_WRITE_DATA
        { 
          public uint NumPages;
          public uint NumBytesPerPage;
        };

        /// <summary>
        /// Size of the control buffer allocated for each register read and write; only the first
        /// two bytes (slave address, then register command) are filled and sent, because
        /// numControlBytesToWrite is 2.
        /// </summary>
        private const uint WRITE_CONTROL_BUFFER_SIZE = 256;
        /// <summary>
        /// The one divisor passed by the InitDevice, GetClock and SetClock wrappers and by the
        /// SetClock call in RefreshDevices, so changing it changes the value all of them hand to
        /// the DLL.
        /// </summary>
        private const uint DW_CLOCK_DIVISOR = 50;
        /// <summary>
        /// Status the native calls return on success; RefreshDevices compares each configuration
        /// step against it, while the probe code compares ReadRegisterFromEVM results with the
        /// literal 0.
        /// </summary>
        private const uint FTC_SUCCESS = 0;

        // Method to read the dll Version
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_GetDllVersion")]
        static extern UInt32 GetDllVersion(byte[] pDllVersion, uint buufferSize);

        // Methods to access the device(USB_to_I2C Dongle)
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_GetNumDevices")]
        static extern UInt32 I2C_GetNumDevices(ref uint NumDevices);

        /// <summary>
        /// The DLL is loaded from the relative path dll\ftci2c.dll on the first call; if it cannot
        /// be found or lacks the entry point, the call throws DllNotFoundException or
        /// EntryPointNotFoundException, which is why several callers wrap these calls in try/catch.
        /// </summary>
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_GetDeviceNameLocID")]
        static extern UInt32 I2C_GetDeviceNameLocID(uint deviceNameIndex, byte[] pDeviceName, uint deviceNameBufferSize, ref uint locationID);

        /// <summary>
        /// The device name is marshalled as an ANSI string by default; the handle comes back
        /// through the ref parameter and callers store it in a slot of ftHandle.
        /// </summary>
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_OpenEx")]
        static extern UInt32 I2C_OpenEx(string DeviceName, uint locationID, ref IntPtr pftHandle);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_Close")]
        static extern UInt32 I2C_Close(IntPtr ftHandle);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_InitDevice")]
        static extern UInt32 I2C_InitDevice(IntPtr ftHandle, uint clockDivisor);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_GetClock")]
        static extern UInt32 I2C_GetClock(uint clockDivisor, ref uint clockFrequencyHz);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_SetClock")]
        static extern UInt32 I2C_SetClock(IntPtr ftHandle, uint clockDivisor, ref uint clockFrequencyHz);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_GetDeviceLatencyTimer")]
        static extern UInt32 I2C_GetDeviceLatencyTimer(IntPtr ftHandle, ref byte lpTimerValue);
            
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_SetDeviceLatencyTimer")]
        static extern UInt32 I2C_SetDeviceLatencyTimer(IntPtr ftHandle, byte lpTimerValue);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_SetLoopback")]
        static extern UInt32 I2C_SetLoopback(IntPtr ftHandle, bool bLoopBackState);

        /// <summary>
        /// Fills pErrorMessage with a NUL-terminated ASCII message for statusCode; GetError cuts
        /// the text at the first NUL.
        /// </summary>
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_GetErrorCodeString")]
        static extern UInt32 I2C_GetErrorCodeString(string language, UInt32 statusCode, byte[] pErrorMessage, uint bufferSize);

        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_SetMode")]
        static extern UInt32 I2C_SetMode(IntPtr ftHandle, uint commsMode);

        /// <summary>
        /// Sends the control bytes (slave address, then register command) followed by the data
        /// bytes; the acknowledge flags, timeouts and page descriptor are all supplied by
        /// WriteRegisterToEVM.
        /// </summary>
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_Write")]
        static extern UInt32 I2C_Write(IntPtr ftHandle, byte[] WriteControlBuffer, uint numControlBytesToWrite, bool bControlAcknowledge, uint controlAckTimeoutmSecs, bool bStopCondition, uint dataWriteType, byte[] WriteDataBuffer, uint numDataBytesToWrite, bool bDataAcknowledge, uint dataAckTimeoutmSecs, ref FTC_PAGE_WRITE_DATA PageWriteData);
    
        /// <summary>
        /// Sends the control bytes and then reads numDataBytesToRead bytes into ReadDataBuffer, so
        /// that buffer must be at least that long because the DLL writes into it directly.
        /// </summary>
        [DllImport("dll\\ftci2c.dll", EntryPoint = "I2C_Read")]
        static extern UInt32 I2C_Read(IntPtr ftHandle, byte[] WriteControlBuffer, uint numControlBytesToWrite, bool bControlAcknowledge, uint controlAckTimeoutmSecs, uint dataReadType, byte[] ReadDataBuffer, uint numDataBytesToRead);

        # region Fields
        /// <summary>
        /// Four register counts at positions 0 to 3, the same range as the device-type constants
        /// CDCE913 to CDCE949; the register array below has 80 entries, the largest of these
        /// counts.
        /// </summary>
        public static int[] NUMBER_OF_REGISTERS = { 32, 48, 64, 80 };
        /// <summary>
        /// Indexed by portNo with no bounds check, so port numbers 0 to 3 are the only ones that do
        /// not throw.
        /// </summary>
        private uint[] port = new uint[4];                  // Virtual memory for the register's values of the CDCE949 Ports
        /// <summary>
        /// Each entry holds one byte, since WriteRegisterToMemory masks to 0xFF; the constructor
        /// zeroes all 80 entries, so a new instance starts all zero. ReadRegisterFromEVM overwrites
        /// an entry on every successful read, including the probes RefreshDevices makes on register
        /// 1.
        /// </summary>
        public uint[]  register = { 0x81, 0x00, 0xb4, 0x01, 0x02, 0x50, 0xa0, 0x00,
                                  0x00, 0x00, 0x00, 0x00,  0x00, 0x00, 0x00, 0x00,
                                  0x00, 0x00, 0x00, 0x00,  0xed, 0x02,  0x01, 0x01,
                                  0x00, 0x40, 0x02, 0x08,  0x00, 0x40,  0x02, 0x08,
                                  0x00, 0x00, 0x00, 0x00,  0xed,  0x02,  0x01, 0x01,
                                  0x00, 0x40, 0x02, 0x08,  0x00, 0x40,  0x02, 0x08,
                                  0x00, 0x00, 0x00, 0x00, 0xed,  0x02,  0x01, 0x01,
                                  0x00, 0x40, 0x02, 0x08,  0x00, 0x40,  0x02, 0x08,
                                  0x00, 0x00, 0x00, 0x00, 0xed,  0x02,  0x01, 0x01,
                                  0x00, 0x40, 0x02, 0x08,  0x00, 0x40,  0x02, 0x08 };   // Array with the values of the registers
        /// <summary>
        /// Filled through the ref in GetNumDevices during RefreshDevices and used as the inclusive
        /// upper bound of its 1-based device loop; set to 0 when the native call throws.
        /// </summary>
        public uint numOfDevices = 0;                       // Number of devices availables 
        /// <summary>
        /// Receives the latency read back from the dongle; after a full refresh of a dongle it
        /// holds the value read after setting 16.
        /// </summary>
        public byte timerValue = 0;                         // Used for reading the latency value of the USB_to_I2C board
        public byte[] szErrorMessage = new byte[100];       // Used for receiving an error from the USB_to_I2C board
        /// <summary>
        /// Indexed by deviceIndex, which RefreshDevices sets 1-based, so its loop does not fill
        /// slot 0; all ten slots are cleared at the start of every refresh.
        /// </summary>
        public IntPtr[] ftHandle = new IntPtr[10];          // Used for saving the device's handle
        /// <summary>
        /// Set by RefreshDevices to each probe address in turn, so it ends up at the address that
        /// answered or the last one tried; both EVM methods read it to form the first control byte.
        /// </summary>
        public uint[] slaveAddress = new uint[10];          // Used for saving the device's address
        /// <summary>
        /// Selects which ftHandle and slaveAddress slot the register read and write methods use;
        /// RefreshDevices leaves it at the last dongle index it handled.
        /// </summary>
        public uint deviceIndex = 0;                        // Used for saving the device's index
        public uint typeOfDevice = 0;                       // Used for saving the device's type
        /// <summary>
        /// While false, ReadRegisterFromEVM and WriteRegisterToEVM return 2 without touching the
        /// bus; RefreshDevices sets it true during discovery and false when it finishes.
        /// </summary>
        public bool connection = true;                      // Used for detecting the device connection state, True = is conected, False = is not connected
        /// <summary>
        /// When true, the read and write methods clear the low three bits of the slave address
        /// before sending; CheckSPICONBit sets it, and it keeps its value across devices until that
        /// method changes it.
        /// </summary>
        public bool SPICONActiveInDevice = false;           // Used for detecting if the device is being controlled in SPI or I2C 
        public bool firstTimeLoaded_EEPROMLock = true;      // Used for refreshing the Register_Window to see the EEPROM Value
        /// <summary>
        /// Static, so it is shared by all instances; true from the start of RefreshDevices until
        /// its final line.
        /// </summary>
        public static bool refreshingDevices = false;       // Used for checking if there is a refreshing thread running
        // Types of Devices
        public const int CDCE913 = 0;
        public const int CDCE925 = 1;
        public const int CDCE937 = 2;
        public const int CDCE949 = 3;

        # endregion

        //---------------------------------------------------------------------
        //-----------------------  Public Methods  ----------------------------
        //---------------------------------------------------------------------

        #region Public Methods
        // Constructor
        public MemoryComunications()
        {
            // Zeroes every register entry, replacing the initializer values, so a fresh instance
            // describes an all-zero register map.
            for (int i = 0; i < register.Length; i++)
            {
                register[i] = 0;// Restarts the memory to zero
            }
            for (int i = 0; i < port.Length; i++)
            {
                port[i] = 0;// Restarts the memory to zero
            }
        }

        // Gets a description of the error based on the parameter received
        public string GetError(UInt32 ftStatus0)
        {
            string error;
            try
            {
                // Writes into the buffer of the shared DevSelectForm.memory instance, not this
                // one, and passes sizeof(uint) * 25 = 4 * 25 = 100 bytes, the length of
                // szErrorMessage; the returned status replaces the parameter and is not checked.
                ftStatus0 = I2C_GetErrorCodeString("EN", ftStatus0, DevSelectForm.memory.szErrorMessage, sizeof(uint) * 25);
                error = Encoding.ASCII.GetString(DevSelectForm.memory.szErrorMessage);
                // Cuts the message at its first NUL; if there is none, IndexOf returns -1,
                // Substring throws, and the catch returns the fixed text instead.
                error = error.Substring(0, error.IndexOf("\0"));
            }
            catch
            {
                // Reached on any exception, from a missing DLL as well as from the string cut
                // above.
                error = "Working without DLL";// When there isn't dll

            }
            return error;
        }

        // Gets the number of devices available
        public UInt32 GetNumDevices(ref uint numDevices)
        {
            return I2C_GetNumDevices(ref numDevices);
        }

        // Gets the device name and the locationID based on the parameters received
        public UInt32 GetDeviceNameLocID(uint DeviceIndex, byte[] byteDeviceName, uint deviceNameBufferSize, ref uint locationID)
        {
            // Copies the device name into byteDeviceName, which must be at least
            // deviceNameBufferSize bytes, and returns the location ID through the ref;
            // RefreshDevices passes a 0-based index here.
            return I2C_GetDeviceNameLocID(DeviceIndex, byteDeviceName, deviceNameBufferSize, ref locationID);
        }

        // Gets the actual clock frequency
        public UInt32 GetClock(ref uint clockFrequencyHz)
        {
            // No handle is involved: it only asks the DLL which frequency DW_CLOCK_DIVISOR gives,
            // and the answer lands in clockFrequencyHz.
            return I2C_GetClock(DW_CLOCK_DIVISOR, ref clockFrequencyHz);
        }

        // Initialize the device 
        public UInt32 InitDevice(ref IntPtr ftHandle)
        {
            // The wrapper passes the handle's value on and never writes through the ref.
            return I2C_InitDevice(ftHandle, DW_CLOCK_DIVISOR);
        }

        // Sets the mode, 0=Normal, 1= High Speed , 2=High Drive
        public UInt32 SetMode(ref IntPtr ftHandle)
        {
            // Passes mode 1 for whatever handle it is given.
            return I2C_SetMode(ftHandle, 1);
        }

        // Open a device based on the name and locationID parameters
        public UInt32 Open(string DeviceName, uint locationID, ref IntPtr ftHandle)
        {
            // On success the DLL writes the new handle through ftHandle, which callers pass as a
            // slot of the ftHandle array.
            return I2C_OpenEx(DeviceName, locationID, ref ftHandle);
        }
        // Closes the device based on the parameter received
        public UInt32 Close(ref IntPtr ftHandle)
        {
            return I2C_Close(ftHandle);
        }

        // Sets the I2C Clock frequency based on the parameter received
        public UInt32 SetClock(IntPtr ftHandle, ref uint clockFrequencyHz)
        {
            // The frequency the DLL reports for DW_CLOCK_DIVISOR comes back through
            // clockFrequencyHz.
            return I2C_SetClock(ftHandle, DW_CLOCK_DIVISOR, ref clockFrequencyHz);
        }

        // Gets the latency value from the USB_to_I2C Board
        public UInt32 GetDeviceLatencyTimer(IntPtr pftHandle, ref byte lpTimerValue)
        {
            // Writes the dongle's current latency into lpTimerValue; RefreshDevices passes the
            // timerValue field so the result is kept on the shared instance.
            return I2C_GetDeviceLatencyTimer(pftHandle, ref lpTimerValue);
        }

        // Sets the latency value in the USB_to_I2C Board
        public UInt32 SetDeviceLatencyTimer(IntPtr pftHandle, byte lpTimerValue)
        {
            return I2C_SetDeviceLatencyTimer(pftHandle, lpTimerValue);
        }

        // Writes a register value in the virtual memory of the program
        public void WriteRegisterToMemory(int registerNo, uint registerValue)
        {
            // Keeps only the low byte, so 0x1234 is stored as 0x34; there is no bounds check, so a
            // registerNo outside 0 to 79 throws IndexOutOfRangeException.
            register[registerNo] = registerValue & 0xFF;
        }

        // Write a specific bit value in the virtual memory of the program
        public void WriteBitRegisterToMemory(int bitNo, int registerNo, bool bitValue)
        {
            // Each case ORs in the mask for bitNo to set the bit, or ANDs with its complement to
            // clear it, leaving the other bits unchanged; for bit 3 of 0x81, setting gives 0x89
            // and clearing leaves 0x81. A bitNo outside 0 to 7 matches no case and changes
            // nothing.
            switch (bitNo)
            {
                case 0:
                    if (bitValue) register[registerNo] |= 0x01;
                    else register[registerNo] &= 0xFFFFFFFE;
                break;
                case 1:
                    if (bitValue) register[registerNo] |= 0x02;
                    else register[registerNo] &= 0xFFFFFFFD;
                break;
                case 2:
                    if (bitValue) register[registerNo] |= 0x04;
                    else register[registerNo] &= 0xFFFFFFFB;
                break;
                case 3:
                    if (bitValue) register[registerNo] |= 0x08;
                    else register[registerNo] &= 0xFFFFFFF7;
                break;
                case 4:
                    if (bitValue) register[registerNo] |= 0x10;
                    else register[registerNo] &= 0xFFFFFFEF;
                break;
                case 5:
                    if (bitValue) register[registerNo] |= 0x20;
                    else register[registerNo] &= 0xFFFFFFDF;
                break;
                case 6:
                    if (bitValue) register[registerNo] |= 0x40;
                    else register[registerNo] &= 0xFFFFFFBF;
                break;
                case 7:
                    if (bitValue) register[registerNo] |= 0x80;
                    else register[registerNo] &= 0xFFFFFF7F;
                break;
            }
        }

        // Writes a register value into the device
        public UInt32 WriteRegisterToEVM(int registerNo, uint registerValue, ref IntPtr ftHandle)
        {
            UInt32 ftStatus = 0;
            // Memory is updated first, even when connection is false or the bus write fails, so
            // the memory copy holds the requested value rather than what the chip accepted.
            WriteRegisterToMemory(registerNo, registerValue);
            if (connection)
            {
                    byte[] WriteControlBuffer = new byte[WRITE_CONTROL_BUFFER_SIZE];
                    // With SPICON active, the low three address bits are cleared, for example 0xCE
                    // & 0xF8 = 0xC8; otherwise the stored address is sent as is.
                    if (SPICONActiveInDevice)
                        WriteControlBuffer[0] = (byte)(slaveAddress[deviceIndex] & 0xF8);
                    else
                        WriteControlBuffer[0] = (byte)slaveAddress[deviceIndex];
                    // The second control byte ORs 0x80 into the register number: register 5 gives
                    // 0x85 and register 0x12 gives 0x92.
                    WriteControlBuffer[1] = (byte)(0x80 | registerNo);
                    uint numControlBytesToWrite = 2;
                    bool bControlAcknowledge = true;
                    uint controlAckTimeoutmSecs = 100;
                    bool bStopCondition = true;
                    uint dataWriteType = 1;//write byte
                    byte[] WriteDataBuffer = new byte[1];
                    // Sends the masked value from memory rather than the raw argument, so bits
                    // above the low byte never reach the chip.
                    WriteDataBuffer[0] = (byte)register[registerNo];
                    uint numDataBytesToWrite = 1;
                    bool bDataAcknowledge = true;
                    uint dataAckTimeoutmSecs = 100;  
                    FTC_PAGE_WRITE_DATA PageWriteData;
                    // Both fields must be assigned before the struct can be passed by ref, because
                    // C# requires a fully assigned value for a ref argument.
                    PageWriteData.NumPages = 1;
                    PageWriteData.NumBytesPerPage = 11;

                    try
                    {
                        ftStatus = I2C_Write(ftHandle, WriteControlBuffer, numControlBytesToWrite,
                                                bControlAcknowledge, controlAckTimeoutmSecs, bStopCondition,
                                                dataWriteType, WriteDataBuffer, numDataBytesToWrite, bDataAcknowledge,
                                                dataAckTimeoutmSecs, ref PageWriteData);  //write register
                    }
                    catch
                    {// When there is something wrong in the USB Port
                    }
                    // Returns the native status, 0 on success; the 2 in the else branch means only
                    // that connection was false.
                    return ftStatus;
            }
            else return 2;// Not connected
        }

        // Reads a register value from the virtual memory
        public void ReadRegisterFromMemory(int registerNo, ref uint registerValue)
        {
            // No bounds check; a registerNo outside 0 to 79 throws IndexOutOfRangeException.
            registerValue = register[registerNo];
        }

        // Reads a specific bit from the virtual memory
        public void ReadBitRegister(int bitNo, int registerNo, ref bool bitValue)
        {
            // Tests the mask for bitNo and reports whether that bit is set; for 0x81, bits 0 and 7
            // give true and bit 1 gives false. Unlike the write version, any other bitNo sets
            // bitValue to false.
            switch (bitNo)
            { 
                case 0:
                    if ((register[registerNo] & 0x01) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 1:
                    if ((register[registerNo] & 0x02) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 2:
                    if ((register[registerNo] & 0x04) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 3:
                    if ((register[registerNo] & 0x08) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 4:
                    if ((register[registerNo] & 0x10) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 5:
                    if ((register[registerNo] & 0x20) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 6:
                    if ((register[registerNo] & 0x40) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                case 7:
                    if ((register[registerNo] & 0x80) == 0)
                        bitValue = false;
                    else bitValue = true;
                break;
                default:
                    bitValue = false;
                    break;

            }
        }

        // Reads a register from the device
        public UInt32 ReadRegisterFromEVM(int registerNo, ref uint registerValue,ref IntPtr ftHandle)
        {
            // When connection is false the method returns 2 without changing registerValue or the
            // memory copy.
            if (connection)
            {
                UInt32 ftStatus=0;
                // Same control sequence as WriteRegisterToEVM: slave address, masked with 0xF8
                // under SPICON, then 0x80 ORed with the register number.
                byte[] WriteControlBuffer = new byte[WRITE_CONTROL_BUFFER_SIZE];
                if (SPICONActiveInDevice)
                    WriteControlBuffer[0] = (byte)(slaveAddress[deviceIndex] & 0xF8);
                else
                    WriteControlBuffer[0] = (byte)slaveAddress[deviceIndex];
                WriteControlBuffer[1] = (byte)(0x80 | registerNo);
                uint numControlBytesToWrite = 2;
                bool bControlAcknowledge = true;
                // Waits at most 30 ms for the control acknowledge, shorter than the 100 ms used
                // for writes, which bounds how long each unanswered probe in RefreshDevices takes.
                uint controlAckTimeoutmSecs = 30;
                uint dataReadType = 1;//read byte
                byte[] ReadDataBuffer = new byte[1];
                uint numDataBytesToRead = 1;
                // An exception from the native call becomes status 1 with a zero data byte, so
                // callers see an ordinary nonzero failure code.
                try
                {
                    ftStatus = I2C_Read(ftHandle, WriteControlBuffer, numControlBytesToWrite,
                                                 bControlAcknowledge, controlAckTimeoutmSecs,
                                                 dataReadType, ReadDataBuffer, numDataBytesToRead);
                }
                catch
                {
                    ReadDataBuffer[0]= 0;
                    ftStatus = 1;
                }

                // registerValue is set on every path; after a failure it is whatever the buffer
                // holds, which is 0 unless the DLL wrote to it.
                registerValue = (uint)ReadDataBuffer[0];
                // This keeps the in-memory register copy equal to the last value read from the
                // chip; a failed read leaves it as it was.
                if (ftStatus == 0) register[registerNo] = registerValue;
                return ftStatus;
            }
            else return 2;// Not connected
        }

        // Writes the port value into memory
        public void writePortToMemory(int portNo, uint portValue)
        {
            // Stores the value as given, without masking to a byte; no bounds check on portNo.
            port[portNo] = portValue;
        }

        // Writes a specific bit into the port Memory
        public void writeBitPortT0Memory(int bitNo, int portNo, bool portValue)
        {
            // Clearing ANDs with a one-byte mask, so it also drops any bits above bit 7: clearing
            // bit 0 of 0x1FF gives 0xFE. A bitNo outside 0 to 7 changes nothing.
            switch (bitNo)
            {
                case 0:
                    if (portValue) port[portNo] |= 0x01;
                    else port[portNo] &= 0xFE;
                break;
                case 1:
                    if (portValue) port[portNo] |= 0x02;
                    else port[portNo] &= 0xFD;
                break;
                case 2:
                    if (portValue) port[portNo] |= 0x04;
                    else port[portNo] &= 0xFB;
                break;
                case 3:
                    if (portValue) port[portNo] |= 0x08;
                    else port[portNo] &= 0xF7;
                break;
                case 4:
                    if (portValue) port[portNo] |= 0x10;
                    else port[portNo] &= 0xEF;
                break;
                case 5:
                    if (portValue) port[portNo] |= 0x20;
                    else port[portNo] &= 0xDF;
                break;
                case 6:
                    if (portValue) port[portNo] |= 0x40;
                    else port[portNo] &= 0xBF;
                break;
                case 7:
                    if (portValue) port[portNo] |= 0x80;
                    else port[portNo] &= 0x7F;
                break;

            }
        }

        // Writes a port value into the device (NOT USED)
        public UInt32 writePortToEVM(int portNo, uint portValue, ref IntPtr ftHandle)
        {
           return 0;
        }

        // Reads a port from the virtual memory
        public UInt32 readPortFromMemory(int portNo)
        {
            return port[portNo];
        }

        // Reads a specific bit from the port virtual memory
        public bool readBitPortFromMemory(int bitNo,int portNo)
        {
            // Returns whether bit bitNo of the port is set; 0x40 with bitNo 6 gives true, and any
            // bitNo outside 0 to 7 gives false.
            switch (bitNo)
            {
                case 0:
                    if ((port[portNo] & 0x01) == 0)
                        return false;    
                    return true;
                case 1:
                    if ((port[portNo] & 0x02) == 0)
                        return false;
                    return true;
                case 2:
                    if ((port[portNo] & 0x04) == 0)
                        return false;
                    return true;
                case 3:
                    if ((port[portNo] & 0x08) == 0)
                        return false;
                    return true;
                case 4:
                    if ((port[portNo] & 0x10) == 0)
                        return false;
                    return true;
                case 5:
                    if ((port[portNo] & 0x20) == 0)
                        return false;
                    return true;
                case 6:
                    if ((port[portNo] & 0x40) == 0)
                        return false;
                    return true;
                case 7:
                    if ((port[portNo] & 0x80) == 0)
                        return false;
                    return true;
                default: 
                    return false;
            }
        }

        // Detects the devices connected, this method is called at the program's startup to detect the devices and in the "refreshButton"
        // to refresh the detected devices again
        public static void RefreshDevices()
        {
            // Works directly on the controls of Program.mainForm and keeps all state on the shared
            // DevSelectForm.memory instance. For each dongle reported by the DLL it opens,
            // initializes and configures it, then probes eight slave addresses in turn by reading
            // register 1, and lists the chip pair for the first address that answers.
            UInt32 ftStatus = 0;
            uint flag = 0;
            byte[] szDeviceNameBuffer = new byte[100];
            uint clockFrequency = 0;
            string szDeviceName = null;
            byte[] szDllVersion = new byte[10];
            uint registerValue = 0;
            // Stays true until the SPICON warning has been shown once; while true, each dongle's
            // handle slot is closed just before it is opened.
            bool firstTimeSPICONCheck = true;

            refreshingDevices = true;
            // Read the DLLVersion
            try
            {
                // Reads the version into a 10-byte buffer; if the DLL call throws, the catch fills
                // fixed bytes instead.
                ftStatus = MemoryComunications.GetDllVersion(szDllVersion, 10);
            }
            catch
            {
                // The fixed bytes end in zeros so the NUL search below finds a terminator, and
                // ftStatus is forced to 0.
                szDllVersion[0] = 0x32;
                szDllVersion[1] = 0x2E;
                szDllVersion[2] = 0x30;
                szDllVersion[3] = 0x00;
                szDllVersion[4] = 0x00;
                szDllVersion[5] = 0x00;
                szDllVersion[6] = 0x00;
                szDllVersion[7] = 0x00;
                szDllVersion[8] = 0x00;
                szDllVersion[9] = 0x00;
                ftStatus = 0;// Send a fake dll version
            }
            string szDLLVersion = Encoding.ASCII.GetString(szDllVersion);
            szDLLVersion = szDLLVersion.Substring(0, szDLLVersion.IndexOf("\0"));
            // DLL Version got it 
            Array.Clear(DevSelectForm.memory.ftHandle, 0, 10);// Reset the fthandles values
            // Clears all ten handle and address slots so values from an earlier refresh are not
            // reused by this one.
            Array.Clear(DevSelectForm.memory.slaveAddress, 0, 10);// Reset the slaveAddress values
            // Must be true before probing, because ReadRegisterFromEVM returns 2 without touching
            // the bus when it is false.
            DevSelectForm.memory.connection = true;
            Program.mainForm.showStatusText("Refreshing");
            // All three combo boxes are rebuilt with the same items in the same order, so an index
            // chosen in one refers to the same entry in the others.
            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Clear();// Clear the list of the DevSelect combobox
            Program.mainForm.selectDeviceComboBox.Items.Clear();// Clear the list of the select combobox
            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Clear();
            // Replace the devices (Local)
            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("(Local) CDCE913");
            // The four local entries come first, one per device type, so indexes 0 to 3 are the
            // offline choices after every refresh.
            Program.mainForm.selectDeviceComboBox.Items.Add("(Local) CDCE913");
            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("(Local) CDCE913");
            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("(Local) CDCE925");
            Program.mainForm.selectDeviceComboBox.Items.Add("(Local) CDCE925");
            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("(Local) CDCE925");
            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("(Local) CDCE937");
            Program.mainForm.selectDeviceComboBox.Items.Add("(Local) CDCE937");
            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("(Local) CDCE937");
            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("(Local) CDCE949");
            Program.mainForm.selectDeviceComboBox.Items.Add("(Local) CDCE949");
            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("(Local) CDCE949");
            Program.mainForm.showStatusText("Refreshing");
            // Get number of Devices available
            try
            {
                // The count is written straight into numOfDevices through the ref.
                ftStatus = DevSelectForm.memory.GetNumDevices(ref DevSelectForm.memory.numOfDevices);
            }
            catch
            {
                // A throwing call, such as from a missing DLL, is treated as zero devices with a
                // success status, so the loop below does not run.
                DevSelectForm.memory.numOfDevices = 0;
                ftStatus = 0;// Send a fake status: No connected devices
            }
            if (ftStatus == FTC_SUCCESS)
            {
                // cont runs from 1 to numOfDevices and is the 1-based index used for ftHandle,
                // slaveAddress and the list labels, while the DLL's device list is 0-based, hence
                // deviceIndex - 1 in the name query. The body can decrement cont to run the same
                // dongle once more.
                for (int cont = 1; cont <= DevSelectForm.memory.numOfDevices; cont++)
                {
                    DevSelectForm.memory.deviceIndex = (uint)cont;
                    // Get the device information
                    ftStatus = DevSelectForm.memory.GetDeviceNameLocID(DevSelectForm.memory.deviceIndex - 1, szDeviceNameBuffer, 100, ref flag);

                    Program.mainForm.showStatusText("Refreshing");
                    if (ftStatus == FTC_SUCCESS)
                    {     
                        // Decodes the NUL-terminated name from the 100-byte buffer; the location
                        // ID came back in flag and is passed on to Open.
                        szDeviceName = Encoding.ASCII.GetString(szDeviceNameBuffer);
                        szDeviceName = szDeviceName.Substring(0, szDeviceName.IndexOf("\0"));
                        // Open the device
                        if (firstTimeSPICONCheck)
                            ftStatus = DevSelectForm.memory.Close(ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                        // While firstTimeSPICONCheck is true, the slot is closed just before this
                        // open; on the retry after the SPICON warning the flag is false, so the
                        // slot is opened again without a close, and the new handle replaces the
                        // old value.
                        ftStatus = DevSelectForm.memory.Open(szDeviceName, flag, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                        Program.mainForm.showStatusText("Refreshing");
                        if (ftStatus == FTC_SUCCESS)
                        {
                            // Init Device
                            ftStatus = DevSelectForm.memory.InitDevice(ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            Program.mainForm.showStatusText("Refreshing");
                            // Each configuration step runs only if the one before returned
                            // success; a failure skips the remaining steps, but the address probes
                            // below still run on whatever handle the slot holds.
                            if (ftStatus == FTC_SUCCESS)
                            {
                                //Get/Set Latency value
                                ftStatus = DevSelectForm.memory.GetDeviceLatencyTimer(DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex], ref DevSelectForm.memory.timerValue);
                                Program.mainForm.showStatusText("Refreshing");
                                // The latency read is first written back unchanged; only if that
                                // succeeds is it read again, set to 16 and read back, and the
                                // status of the last call made is what decides whether the clock
                                // step runs.
                                if (ftStatus == FTC_SUCCESS)
                                {
                                    ftStatus = DevSelectForm.memory.SetDeviceLatencyTimer(DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex], DevSelectForm.memory.timerValue);
                                    Program.mainForm.showStatusText("Refreshing");
                                    if (ftStatus == FTC_SUCCESS)
                                    {
                                        // Read latencyTimer value from dongle
                                        ftStatus = DevSelectForm.memory.GetDeviceLatencyTimer(DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex], ref DevSelectForm.memory.timerValue);
                                        // Set latencyTimer value to a lower value (16 msecs)
                                        ftStatus = DevSelectForm.memory.SetDeviceLatencyTimer(DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex], 16);
                                        // Read the timer to see the change
                                        ftStatus = DevSelectForm.memory.GetDeviceLatencyTimer(DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex], ref DevSelectForm.memory.timerValue);
                                    }
                                }
                                // I2C_GetClock is called here with divisor 0, not
                                // DW_CLOCK_DIVISOR; its frequency is passed by ref to
                                // I2C_SetClock, which uses DW_CLOCK_DIVISOR and reports back
                                // through the same variable. A failing GetClock leaves its status
                                // in ftStatus, so SetClock and SetMode are both skipped.
                                if (ftStatus == FTC_SUCCESS)
                                {
                                    //Get/Set I2C Clock Frequency
                                    if ((ftStatus = MemoryComunications.I2C_GetClock(0, ref clockFrequency)) == FTC_SUCCESS)
                                    {
                                        ftStatus = MemoryComunications.I2C_SetClock(DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex], DW_CLOCK_DIVISOR, ref clockFrequency);
                                    }
                                        if (ftStatus == FTC_SUCCESS)
                                        {
                                            // Set Mode
                                            ftStatus = DevSelectForm.memory.SetMode(ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            Program.mainForm.showStatusText("Refreshing");
                                        }
                                }
                            }
                        }
                    }
                    // Detect CDCE913
                    uint[] ftStatus2 = new uint[8];
                    // Detect 913, 1
                    DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xCE;
                    // Probing order is 0xCE, 0xCC, 0xCA, 0xC8, 0xDE, 0xDC, 0xDA, 0xD8, each tried
                    // only if every earlier one failed. ReadRegisterFromEVM reads the address from
                    // slaveAddress[deviceIndex], so it must be stored before each call, and a
                    // successful probe also overwrites register[1] in memory.
                    Program.mainForm.showStatusText("Refreshing");
                    ftStatus2[0] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    // Status 0 means a chip acknowledged at this address; CheckSPICONBit then
                    // reads registers 1 and 2 from it to set SPICONActiveInDevice, which changes
                    // the address byte of every later read and write, including the probes of the
                    // next dongle.
                    if (ftStatus2[0] == 0)
                    {
                        DevSelectForm.memory.CheckSPICONBit();
                        // Each match adds two labels with the dongle number cont, the matched
                        // family first and its paired family second; one CDCE913 found on dongle 1
                        // gives six items per combo box: the four local entries, then the 913 and
                        // 925 labels marked (1).
                        Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                        Program.mainForm.selectDeviceComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                        Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                        Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                        Program.mainForm.selectDeviceComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                        Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                    }
                    else
                    {
                        // Detect 925, 1
                        DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xCC;
                        Program.mainForm.showStatusText("Refreshing");
                        ftStatus2[1] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                        if (ftStatus2[1] == 0)
                        {
                            DevSelectForm.memory.CheckSPICONBit();
                            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                            Program.mainForm.selectDeviceComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                            Program.mainForm.selectDeviceComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                        }
                        else
                        {
                            // Detect 913, 0
                            DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xCA;
                            Program.mainForm.showStatusText("Refreshing");
                            ftStatus2[2] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            if (ftStatus2[2] == 0)
                            {
                                DevSelectForm.memory.CheckSPICONBit();
                                Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                                Program.mainForm.selectDeviceComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                                Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                                Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                                Program.mainForm.selectDeviceComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                                Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                            }
                            else
                            {
                                // Detect 925, 0
                                DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xC8;
                                Program.mainForm.showStatusText("Refreshing");
                                ftStatus2[3] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                if (ftStatus2[3] == 0)
                                {
                                    DevSelectForm.memory.CheckSPICONBit();
                                    Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                                    Program.mainForm.selectDeviceComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                                    Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE925/CDCEL925 (" + cont.ToString() + ")");
                                    Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                                    Program.mainForm.selectDeviceComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                                    Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE913/CDCEL913 (" + cont.ToString() + ")");
                                }
                                else
                                {
                                    // Detect 949, 1
                                    DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xDE;
                                    Program.mainForm.showStatusText("Refreshing");
                                    ftStatus2[4] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    // The 0xD* addresses give the 949 and 937 labels instead of
                                    // the 913 and 925 pair used by the 0xC* addresses.
                                    if (ftStatus2[4] == 0)
                                    {
                                        DevSelectForm.memory.CheckSPICONBit();
                                        Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                        Program.mainForm.selectDeviceComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                        Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                        Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                        Program.mainForm.selectDeviceComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                        Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                    }
                                    else
                                    {
                                        // Detect 937, 1
                                        DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xDC;
                                        Program.mainForm.showStatusText("Refreshing");
                                        ftStatus2[5] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        if (ftStatus2[5] == 0)
                                        {
                                            DevSelectForm.memory.CheckSPICONBit();
                                            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                            Program.mainForm.selectDeviceComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                            Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                            Program.mainForm.selectDeviceComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                            Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                        }
                                        else
                                        {
                                            // Detect 937, 0
                                            DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xDA;
                                            Program.mainForm.showStatusText("Refreshing");
                                            ftStatus2[6] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            if (ftStatus2[6] == 0)
                                            {
                                                DevSelectForm.memory.CheckSPICONBit();
                                                Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                                Program.mainForm.selectDeviceComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                                Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                                Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                                Program.mainForm.selectDeviceComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                                Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                            }
                                            else
                                            {
                                                // Detect 949, 0
                                                DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = 0xD8;
                                                Program.mainForm.showStatusText("Refreshing");
                                                ftStatus2[7] = DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerValue, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                if (ftStatus2[7] == 0)
                                                {
                                                    DevSelectForm.memory.CheckSPICONBit();
                                                    Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                                    Program.mainForm.selectDeviceComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                                    Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE949/CDCEL949 (" + cont.ToString() + ")");
                                                    Program.mainForm.devSelectForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                                    Program.mainForm.selectDeviceComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                                    Program.mainForm.directRegisterForm.DevSelectComboBox.Items.Add("CDCE937/CDCEL937 (" + cont.ToString() + ")");
                                                }
                                                else
                                                {
                                                    // SPICON is active in the device
                                                    if (ftStatus2[0] == 39 && ftStatus2[1] == 39 && ftStatus2[2] == 39 && ftStatus2[3] == 39 && ftStatus2[4] == 39 && ftStatus2[5] == 39 && ftStatus2[6] == 39 && ftStatus2[7] == 39)
                                                    {
                                                        // Reached only when all eight probes failed; the
                                                        // warning is shown only when every probe returned
                                                        // status 39, and at most once per refresh.
                                                        if (firstTimeSPICONCheck)
                                                        {
                                                            MessageBox.Show("The SPICON Bit is set to 1 in the device, please be sure that the Vddout Pin is set to  GND. \nOtherwise you might have some communication problems in the future.");
                                                            // Decrementing cont makes the loop increment land on
                                                            // the same dongle again, so it is reopened,
                                                            // reconfigured and probed once more; clearing
                                                            // firstTimeSPICONCheck stops a second retry and
                                                            // skips the close before that open.
                                                            cont--;
                                                            firstTimeSPICONCheck = false;
                                                        }
                                                    }
                                                    // Don't detect nothing
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Kept true between dongles because the probes of the next iteration need it.
                    DevSelectForm.memory.connection = true;
                }
            }
            // Cleared once the loop ends, whether or not any chip answered, so later
            // ReadRegisterFromEVM and WriteRegisterToEVM calls return 2 until connection is set
            // true again.
            DevSelectForm.memory.connection = false;
            // Index 0 is the first local entry added above, so each combo box starts on the local
            // CDCE913 entry, which exists even with no dongle attached.
            Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = 0;
            Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
            Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedIndex = 0;
            Program.mainForm.statusLabel.Text = "Refreshing Complete";
            Program.mainForm.statusCounter = 0;
            refreshingDevices = false;
        }

        // This method checks if the "SPICON" is being used
        public void CheckSPICONBit()
        {
            // Reads through the handle and address of DevSelectForm.memory for its current
            // deviceIndex but writes SPICONActiveInDevice on this instance; RefreshDevices calls
            // it on that same shared instance. Both register reads must succeed, otherwise the
            // flag keeps its earlier value.
            uint value = 0;
            uint value2 = 0;
            if (DevSelectForm.memory.ReadRegisterFromEVM(0x01, ref value, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]) == 0 && DevSelectForm.memory.ReadRegisterFromEVM(0x02, ref value2, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]) == 0)
            {
                // Bits 1 and 2 of the address, shifted down, are compared with the low two bits of
                // register 1: for 0xCE, (0xCE & 0x06) >> 1 = 6 >> 1 = 3, so a register 1 value
                // whose low two bits are both 1 matches and the flag is cleared.
                if (((DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0x06) >> 1) == (value & 0x03)) 
                {// SPICON = 0 decoders the conbits are equal to the address bits
                    SPICONActiveInDevice = false;
                }
                else if (((DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0x06) >> 1) == 0)
                {// SPICON = 1 can be seen if the address bits are zero, but the conbits aren't
                    // The flag is set only when the address bits are zero, as for 0xC8 or 0xD8,
                    // and the register bits differ from them; any other mismatch leaves the flag
                    // unchanged.
                    SPICONActiveInDevice = true;
                }
            }
        }
        #endregion
    }
}
