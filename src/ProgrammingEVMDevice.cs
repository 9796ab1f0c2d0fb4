using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>
    /// One Programming EVM board: a small window with the board's checksum and LEDs, and the
    /// board's link over a serial port. The board is the I2C master of the chip in its socket.
    ///
    /// Line protocol (ASCII lines ending in "\n", values in hex; every command gets one answer
    /// line, "ER" when the board refuses it):
    ///   P1 / P0              power the socket on / off                        OK
    ///   I                    chip type and EEPROM lock, e.g. "4 1": type 1-4 = CDCE913/925/
    ///                        937/949, 5 = CDCE706/906, 0 = no chip; lock 1 = locked
    ///   R aa                 read register aa                                 vv
    ///   R aa nn              read nn registers from aa (block)                vv vv ...
    ///   W aa vv [vv ...]     write one register, or a block from aa           OK
    ///   L 0 / L 1            clear / set the EEPROM lock                      OK
    /// Only P works while the socket is off. The lock guards the EEPROM: a chip that powered up
    /// locked, or was locked by L 1, refuses W; a lock bit written by W holds from the next P1.
    /// </summary>
    public class ProgrammingEVMDevice : Form
    {
        private System.ComponentModel.IContainer components = null;
        public byte[] registerValues = new byte[0];
        public string portName;
        /// <summary>
        /// 1-4 = CDCE913/925/937/949 (32/48/64/80 registers), 5 = CDCE706/906 (27 registers).
        /// </summary>
        public int deviceType;
        public bool deviceLocked;
        public string deviceName;

        public ProgrammingEVMDevice()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.checksumLabel = new System.Windows.Forms.Label();
            this.checksumTextBox = new System.Windows.Forms.TextBox();
            this.powerLed = new System.Windows.Forms.Panel();
            this.powerLabel = new System.Windows.Forms.Label();
            this.lockLed = new System.Windows.Forms.Panel();
            this.lockLabel = new System.Windows.Forms.Label();
            this.checkLed = new System.Windows.Forms.Panel();
            this.checkLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.NewLine = "\n";
            this.serialPort.ReadTimeout = 500;
            this.serialPort.WriteTimeout = 500;
            // 
            // checksumLabel
            // 
            this.checksumLabel.AutoSize = true;
            this.checksumLabel.Location = new System.Drawing.Point(5, 9);
            this.checksumLabel.Name = "checksumLabel";
            this.checksumLabel.Text = "Checksum:";
            // 
            // checksumTextBox
            // 
            this.checksumTextBox.Location = new System.Drawing.Point(70, 6);
            this.checksumTextBox.Name = "checksumTextBox";
            this.checksumTextBox.ReadOnly = true;
            this.checksumTextBox.Size = new System.Drawing.Size(125, 20);
            // 
            // powerLed
            // 
            this.powerLed.BackColor = System.Drawing.Color.DarkGreen;
            this.powerLed.Location = new System.Drawing.Point(8, 37);
            this.powerLed.Name = "powerLed";
            this.powerLed.Size = new System.Drawing.Size(12, 12);
            // 
            // powerLabel
            // 
            this.powerLabel.AutoSize = true;
            this.powerLabel.Location = new System.Drawing.Point(22, 36);
            this.powerLabel.Name = "powerLabel";
            this.powerLabel.Text = "Power";
            // 
            // lockLed
            // 
            this.lockLed.BackColor = System.Drawing.Color.DarkGreen;
            this.lockLed.Location = new System.Drawing.Point(72, 37);
            this.lockLed.Name = "lockLed";
            this.lockLed.Size = new System.Drawing.Size(12, 12);
            // 
            // lockLabel
            // 
            this.lockLabel.AutoSize = true;
            this.lockLabel.Location = new System.Drawing.Point(86, 36);
            this.lockLabel.Name = "lockLabel";
            this.lockLabel.Text = "Locked";
            // 
            // checkLed
            // 
            this.checkLed.BackColor = System.Drawing.Color.DarkGreen;
            this.checkLed.Location = new System.Drawing.Point(138, 37);
            this.checkLed.Name = "checkLed";
            this.checkLed.Size = new System.Drawing.Size(12, 12);
            // 
            // checkLabel
            // 
            this.checkLabel.AutoSize = true;
            this.checkLabel.Location = new System.Drawing.Point(152, 36);
            this.checkLabel.Name = "checkLabel";
            this.checkLabel.Text = "= File";
            // 
            // ProgrammingEVMDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 56);
            this.ControlBox = false;
            this.Controls.Add(this.checksumLabel);
            this.Controls.Add(this.checksumTextBox);
            this.Controls.Add(this.powerLed);
            this.Controls.Add(this.powerLabel);
            this.Controls.Add(this.lockLed);
            this.Controls.Add(this.lockLabel);
            this.Controls.Add(this.checkLed);
            this.Controls.Add(this.checkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(216, 84);
            this.Name = "ProgrammingEVMDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Controls
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Label checksumLabel;
        public System.Windows.Forms.TextBox checksumTextBox;
        private System.Windows.Forms.Panel powerLed;
        private System.Windows.Forms.Label powerLabel;
        private System.Windows.Forms.Panel lockLed;
        private System.Windows.Forms.Label lockLabel;
        private System.Windows.Forms.Panel checkLed;
        private System.Windows.Forms.Label checkLabel;
        #endregion

        public static void CheckSerialPorts(ref string[] ports)
        {
            ports = SerialPort.GetPortNames();
        }

        public bool openPort(string port)
        {
            portName = port;
            try
            {
                serialPort.PortName = port;
                serialPort.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one command line and returns the board's answer, "" when it does not answer.
        /// </summary>
        private string command(string line)
        {
            try
            {
                serialPort.DiscardInBuffer();
                serialPort.WriteLine(line);
                return serialPort.ReadLine().Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public bool PowerUp()
        {
            bool powered = command("P1") == "OK";
            changeLedStatus(powered, "powerLed");
            return powered;
        }

        /// <summary>
        /// Takes the board as holding the given type: name, register count and lock.
        /// </summary>
        public bool CheckTypeOfDevice(int type)
        {
            if (!CheckSlaveAddress(type))
                return false;
            deviceType = type;
            deviceName = new string[] { "CDCE913", "CDCE925", "CDCE937", "CDCE949", "CDCE906" }[type - 1];
            registerValues = new byte[type < 5 ? 16 * type + 16 : 27];
            return true;
        }

        /// <summary>
        /// True when the chip in the socket is of the given type (answers at that type's
        /// address); also refreshes deviceLocked.
        /// </summary>
        public bool CheckSlaveAddress(int type)
        {
            string answer = command("I");
            deviceLocked = answer.EndsWith(" 1");
            return answer.Length == 3 && answer[0] - '0' == type;
        }

        public bool readDevice(bool block, ref ProgressBar bar)
        {
            byte[] values = new byte[registerValues.Length];
            try
            {
                if (block)
                {
                    string[] answer = command("R 00 " + values.Length.ToString("X2")).Split(' ');
                    if (answer.Length != values.Length)
                        return false;
                    for (int i = 0; i < values.Length; i++)
                        values[i] = Convert.ToByte(answer[i], 16);
                    bar.Increment(values.Length);
                }
                else
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = Convert.ToByte(command("R " + i.ToString("X2")), 16);
                        bar.Increment(1);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            registerValues = values;
            return true;
        }

        public bool writeDevice(bool block, ref byte[] regs, ref ProgressBar bar)
        {
            if (block)
            {
                string line = "W 00";
                for (int i = 0; i < regs.Length; i++)
                    line += " " + regs[i].ToString("X2");
                if (command(line) != "OK")
                    return false;
                bar.Increment(regs.Length);
            }
            else
            {
                for (int i = 0; i < regs.Length; i++)
                {
                    if (command("W " + i.ToString("X2") + " " + regs[i].ToString("X2")) != "OK")
                        return false;
                    bar.Increment(1);
                }
            }
            return true;
        }

        /// <summary>
        /// Powers the socket off and closes the port; showLeds puts the power and lock state on
        /// the LEDs.
        /// </summary>
        public void ShutDown(bool showLeds)
        {
            command("P0");
            serialPort.Close();
            if (showLeds)
            {
                changeLedStatus(false, "powerLed");
                changeLedStatus(deviceLocked, "lockLed");
            }
        }

        public void changeLedStatus(bool on, string led)
        {
            Controls[led].BackColor = on ? Color.Lime : Color.DarkGreen;
        }

        public void changeAllLedsStatus(bool on)
        {
            changeLedStatus(on, "powerLed");
            changeLedStatus(on, "lockLed");
            changeLedStatus(on, "checkLed");
        }

        /// <summary>
        /// Shows the checksum of the board's registers as far as the file reaches, read-only bits
        /// cleared as in the file, so a board that equals the file shows the file's checksum.
        /// </summary>
        public void checksum_Adjustments(byte[] fileRegs)
        {
            byte[] tempRegisters = new byte[Math.Min(fileRegs.Length, registerValues.Length)];
            Array.Copy(registerValues, tempRegisters, tempRegisters.Length);
            adjustRegistersReadOnly(deviceType, ref tempRegisters);
            checksumTextBox.Text = Program.programmingEVM.programmingEVMChecksum.CalculateChecksum(tempRegisters);
        }

        /// <summary>
        /// Places the window of the board in list row index beside the programmer.
        /// </summary>
        public void initWindow(int index)
        {
            Text = deviceName + " [" + portName + "]";
            Location = new Point(Program.programmingEVM.Right, Program.programmingEVM.Top + index * Height);
        }

        /// <summary>
        /// true clears the EEPROM lock, false sets it.
        /// </summary>
        public void changeEepromLock(bool unlock)
        {
            if (command(unlock ? "L 0" : "L 1") == "OK")
                deviceLocked = !unlock;
        }

        /// <summary>
        /// Clears the bits the chip sets by itself (compareRegisterValues skips them): register 0
        /// (ID), and EEPIP in register 1 bit 6 plus the reserved registers 7-15 (types 1-4) or
        /// EEPIP in register 24 bit 7 (type 5).
        /// </summary>
        public static void adjustRegistersReadOnly(int deviceType, ref byte[] regs)
        {
            regs[0] = 0;
            if (deviceType == 5)
            {
                regs[24] &= 0x7f;
            }
            else
            {
                regs[1] &= 0xbf;
                for (int i = 7; i < 16; i++)
                    regs[i] = 0;
            }
        }
    }
}
