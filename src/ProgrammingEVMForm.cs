/*
 * Drives a batch programmer for boards reached over serial ports. Find Boards opens each port and
 * keeps up to seven boards that answer to the chosen type, listing each one checked. A register
 * image loaded from a file is then written to, or compared with, every checked board. The devices
 * array, registersFromFile, registerLenght, fileOpened and readBlock are shared by all handlers:
 * the combo box sets registerLenght, the load handlers fill registersFromFile and fileOpened, and
 * Program and Check read them. The expected order is choose a type, Find Boards, load a file, then
 * Program or Check. restartWindow wipes boards and file whenever a scan starts, the type changes,
 * a failure is counted or the window is closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class ProgrammingEVMForm : Form
    {
        /// <summary>
        /// One slot per board kept, at most seven. Find Boards fills slots from 0 with no gaps, so
        /// a slot index equals the item's index in devicesCheckedListBox; every handler relies on
        /// this when it maps CheckedIndices or list positions back to devices.
        /// </summary>
        public ProgrammingEVMDevice[] devices = new ProgrammingEVMDevice[7];
        /// <summary>
        /// Register image from the last accepted file. It is empty until a load succeeds and is
        /// reset to empty by restartWindow; Program and Check compare boards against it.
        /// </summary>
        public byte[] registersFromFile = new byte[0];
        /// <summary>
        /// Bytes expected for the selected type: 32, 48, 64 or 80 for the first four combo entries
        /// and 27 for the fifth, set in devicesComboBox_SelectedIndexChanged. It sizes the progress
        /// bar ranges and every temporary register buffer.
        /// </summary>
        int registerLenght = 32;
        /// <summary>
        /// Single checksum window kept for the form's life. It computes the checksums shown here,
        /// and its changeWhenOkPressed flag follows fileOpened.
        /// </summary>
        public ProgrammingEVMChecksum programmingEVMChecksum = new ProgrammingEVMChecksum();
        /// <summary>
        /// True only after checkFileRegisters accepted a file; together with a checked board it
        /// gates the Program and Check buttons.
        /// </summary>
        bool fileOpened = false;
        /// <summary>
        /// Communication mode passed to every readDevice and writeDevice call: true for Block and
        /// false for Byte, switched from the Settings menu.
        /// </summary>
        bool readBlock = true;

        public ProgrammingEVMForm()
        {
            // InitializeComponent must run before the combo box is touched. Setting SelectedIndex
            // afterwards raises SelectedIndexChanged, which runs restartWindow and sets
            // registerLenght to 32 for the first entry.
            InitializeComponent();
            //default device type
            devicesComboBox.SelectedIndex = 0;
        }

        private void ProgrammingEVMForm_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see key presses before the focused control, so the Ctrl+U
            // handler fires wherever focus is.
            KeyPreview = true;
            this.KeyUp += new KeyEventHandler(programmingEVM_Up);
        }

        /// <summary>
        /// Scans every serial port and keeps a board only if its port opens, it powers up, it
        /// matches the selected type (combo index plus one) and it can be read. Each kept board is
        /// listed and checked. A port that fails any step leaves Ndevices unchanged, so its slot is
        /// overwritten by the next port's device object. The scan stops once seven boards are kept,
        /// and if none are kept the window is reset again.
        /// </summary>
        private void findBoardsButton_Click(object sender, EventArgs e)
        {
            string[] COMPorts = new string[0];
            bool deviceFoundOk = false;
            int Ndevices = 0;
            //REINICIAR VENTANA
            restartWindow();

            //NO PERMITIR EL REFRESH
            communicating(true);

            //OBTENCION DE LOS PUERTOS MANEJA LA RUTINA DE POLLDEVICES
            ProgrammingEVMDevice.CheckSerialPorts(ref COMPorts);
            //COLOCAR EL PROGRESS BAR EN UN LARGO CONOCIDO Y CONTAR LOS PUERTOS PARA DAR EL PORCENTAJE
            startProgressBar(0, registerLenght, 0);
            // The bar was sized for one read of registerLenght bytes and is handed to readDevice
            // by reference. It is zeroed after each port that opened, so each board starts from an
            // empty bar.
            for (int i = 0; i < COMPorts.Length; i++)
            {
                //LOGICA RECUENTO FALSO PARA EL FIND BOARD
                deviceFoundOk = false; 

                
                // Stop at seven kept boards, the size of devices; with more matching ports the
                // rest are not tried.
                if (Ndevices == 7)
                {
                    break;                    
                }
                //CREATE DEVICE 
                devices[Ndevices] = new ProgrammingEVMDevice();

                //START COMUNI
                if (devices[Ndevices].openPort(COMPorts[i]))
                {
                    //DEVICE POWER UP
                    if (devices[Ndevices].PowerUp())
                    {
                        //CONTROLAR SI EL TIPO SELECCIONADO COINCIDE CON EL DEVICE CONECTADO
                        //2 FORMAS IF DEVICE.SELECTEDROW = INDEX RETURN 
                        //IF DEVICE.REGISTERS.LENGHT == INDEX.REGISTERS.LENGHT RETURN
                        if (devices[Ndevices].CheckTypeOfDevice(devicesComboBox.SelectedIndex+1))
                        {
                            //READ DEVICE REGISTERS
                            if (devices[Ndevices].readDevice(readBlock, ref programmingEVMProgressBar))
                            {
                                //ADD DEVICE INFO TO THE LIST AND SELECT IT
                                devicesCheckedListBox.Items.Add(devices[Ndevices].deviceName + " [" + COMPorts[i] + "]", CheckState.Unchecked);
                                // The new item is selected before it is checked because the
                                // ItemCheck handler shows or hides devices[SelectedIndex]; this
                                // makes it act on the board just added.
                                devicesCheckedListBox.SelectedIndex = Ndevices;
                                //ASEGURARSE QUE TODOS LOS DEVICES ESTENTODOS CHEQUEADOS
                                devicesCheckedListBox.SetItemCheckState(Ndevices, CheckState.Checked);

                                // The window gets the slot index, and the checksum is taken over
                                // the registers just read.
                                devices[Ndevices].initWindow(Ndevices);
                                devices[Ndevices].checksumTextBox.Text = programmingEVMChecksum.CalculateChecksum(devices[Ndevices].registerValues);
                                deviceFoundOk = true; 
                           }
                        }
                    }
                    //DESCONECTAR DEVICE
                    //TRUE MUESTRA LOS LEDS DE FUNCIONAMIENTO
                    //FALSE NO MUESTRA LOS LEDS 
                    devices[Ndevices].ShutDown(true);
                    // Only reached when the port opened; it resets the bar before the next port is
                    // tried.
                    programmingEVMProgressBar.Value = 0;
                }

                //INCREMENTAR CANTIDAD DEVICES

                if (deviceFoundOk)
                {
                    // Only a board that passed every step claims its slot; otherwise the next port
                    // reuses the same index.
                    Ndevices = Ndevices + 1;
                }
            }
            //HABILITAR LA CAJA DE LAS PLACAS EN CASO QUE ENCONTRARA DEVICES
            if (devicesCheckedListBox.Items.Count != 0)
                devicesCheckedListBox.Enabled = true;
            else
                restartWindow();

            //PERMITIR EL REFRESH DUEVO
            communicating(false);
        }

        /// <summary>
        /// Writes the file image to each checked board, reads it back and compares. The loop stops
        /// at the first failure. incrementCounter for failedLabel shows an error and calls
        /// restartWindow, which clears the list and devices, so boards after the failing one are
        /// not processed. A board whose deviceLocked is set counts as a failure without being
        /// written.
        /// </summary>
        private void program_Click(object sender, EventArgs e)
        {
            int tempIndex = 0;
            // Buffer sized for the selected type. It starts as the board's current registers, so
            // bytes the file does not cover keep the board's values.
            byte[] tempRegisters = new byte[registerLenght];
            
            // Blocks the device group and the menu for the whole batch, so the type or the file
            // cannot change mid-run.
            communicating(true); 
            //COLOCAR EL PROGRESS BAR EN UN LARGO CONOCIDO Y CONTAR LOS PUERTOS PARA DAR EL PORCENTAJE
            startProgressBar(0, devicesCheckedListBox.CheckedItems.Count * registerLenght * 2, 0);
            // The bar range covers one write and one read of registerLenght bytes per checked
            // board, hence the factor 2: three checked 32-byte boards give a maximum of 192.
            for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
            {
                //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                tempIndex = devicesCheckedListBox.CheckedIndices[i];
                //CHANGE ALL TO FALSE
                devices[tempIndex].changeAllLedsStatus(false);

                // The port name stored at scan time is reopened for each operation, and each step
                // below must succeed before the next one runs.
                if (devices[tempIndex].openPort(devices[tempIndex].portName))
                {
                    //DEVICE POWER UP
                    if (devices[tempIndex].PowerUp())
                    {
                        //CHECK FOR THE ADDRESSES
                        if (devices[tempIndex].CheckSlaveAddress(devicesComboBox.SelectedIndex + 1))
                        {
                            //SAVE TEMPORARLY THE VALUE OF THE DEVICES REGISTERS IN CONFIGURATION
                            for (int w = 0; w < tempRegisters.Length; w++)
                                tempRegisters[w] = devices[tempIndex].registerValues[w];
                            //IF FILE REGISTER LESS THAT DEVICE REGISTERS IN CONFIGURATION THEN PERFORMS FROM [0] TO  [LENGHT]
                            if (registersFromFile.Length < tempRegisters.Length)
                            {
                                // A file shorter than the buffer overlays only its own bytes. With
                                // registerLenght 32 and a 27-byte file, bytes 0 to 26 come from
                                // the file and bytes 27 to 31 keep the board's values.
                                for (int w = 0; w < registersFromFile.Length; w++)
                                    tempRegisters[w] = registersFromFile[w];
                            }
                            //IF FILE REGISTER GREATER EQUALS THAT DEVICE REGISTERS IN CONFIGURATION THEN PERFORMS THE CHECK  
                            if (!(registersFromFile.Length < tempRegisters.Length))
                            {
                                // A file at least as long replaces the whole buffer with its first
                                // registerLenght bytes and the extra bytes are ignored; an 80-byte
                                // file on a 32-byte type writes bytes 0 to 31. This condition is
                                // the exact opposite of the one above, so exactly one overlay
                                // runs.
                                for (int w = 0; w < tempRegisters.Length; w++)
                                    tempRegisters[w] = registersFromFile[w];
                            }
                            
                            //CHECK IF DEVICE IT IS NOT LOCKED
                            if (!devices[tempIndex].deviceLocked)
                            {
                                //WRITE THE DEVICE
                                if (devices[tempIndex].writeDevice(readBlock, ref tempRegisters, ref programmingEVMProgressBar))
                                {
                                    //AFTER WRITE, READ THE DEVICE
                                    if (devices[tempIndex].readDevice(readBlock, ref programmingEVMProgressBar))
                                    {

                                        //COMPARE THE REGISTERS
                                        if (compareRegisterValues(registersFromFile, devices[tempIndex].registerValues, devices[tempIndex].deviceType))
                                        {
                                            //              
                                            //PROGRAM SUCCEED
                                            //
                                            //CHANGE USB LED STATUS
                                            devices[tempIndex].changeLedStatus(true, "checkLed");
                                            //ADD TO THE TOTAL PROGRAMMED DEVICES
                                            succeedLabel.Text = incrementCounter(succeedLabel);
                                            //CALCULA THE CHECKSUM FOR THE PROGRAMMED DEVICE
                                            devices[tempIndex].checksumTextBox.Text = programmingEVMChecksum.CalculateChecksum(devices[tempIndex].registerValues);
                                            //CALCULATE THE ADJUSTED CHECKSUM FOR THE PROGRAMMED DEVICE
                                            devices[tempIndex].checksum_Adjustments(registersFromFile);
                                            //ADD ONE MORE DEVICE TO TOTAL PROGRAMMED DEVICES
                                            programmedLabel.Text = incrementCounter(programmedLabel);
                                        }
                                        else 
                                        {
                                            // A mismatch after read-back counts once and ends the
                                            // batch. incrementCounter has already reset the window
                                            // by the time break runs.
                                            failedLabel.Text = incrementCounter(failedLabel);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        failedLabel.Text = incrementCounter(failedLabel);
                                        break;
                                    }
                                }
                                else
                                {
                                    failedLabel.Text = incrementCounter(failedLabel);
                                    break;
                                }
                            }
                            else
                            {
                                // A locked board is refused and counted as a failure before any
                                // write is attempted.
                                failedLabel.Text = incrementCounter(failedLabel);
                                break;
                            }
                        }
                        else
                        {
                            failedLabel.Text = incrementCounter(failedLabel);
                            break;
                        }
                    }
                    else
                    {
                        failedLabel.Text = incrementCounter(failedLabel);
                        break;
                    }
                    //SHUTDOWN DEVICE
                    devices[tempIndex].ShutDown(true);
                }
                else 
                {
                    failedLabel.Text = incrementCounter(failedLabel);
                    break;
                }

            }
            //BAR PROGRESS TO ZERO
            programmingEVMProgressBar.Value = 0;
            // Every exit from the loop, including break, reaches this point, so the controls are
            // always re-enabled.
            communicating(false); 
        }

        /// <summary>
        /// Follows the same step chain as program_Click but only reads: each checked board is read
        /// and compared with the file image. A match lights checkLed and updates the adjusted
        /// checksum. The counters change only on failure, and the first failure ends the run and
        /// resets the window.
        /// </summary>
        private void check_Click(object sender, EventArgs e)
        {
            int tempIndex = 0;
            communicating(true);
            //COLOCAR EL PROGRESS BAR EN UN LARGO CONOCIDO Y CONTAR LOS PUERTOS PARA DAR EL PORCENTAJE
            startProgressBar(0, devicesCheckedListBox.CheckedItems.Count * registerLenght * 1, 0);
            // One read per board, so the bar range is the number of checked boards times
            // registerLenght.
            for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
            {
                //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                tempIndex = devicesCheckedListBox.CheckedIndices[i];
                
                //CHANGE ALL TO FALSE
                devices[tempIndex].changeAllLedsStatus(false);

                if (devices[tempIndex].openPort(devices[tempIndex].portName))
                {
                    //DEVICE POWER UP
                    if (devices[tempIndex].PowerUp())
                    {
                        //CHECK FOR THE ADDRESSES
                        if (devices[tempIndex].CheckSlaveAddress(devicesComboBox.SelectedIndex + 1))
                        {
                            //READ THE DEVICE
                            if (devices[tempIndex].readDevice(readBlock, ref programmingEVMProgressBar))
                            {
                                
                                //COMPARE THE REGISTERS
                                if (compareRegisterValues(registersFromFile, devices[tempIndex].registerValues, devices[tempIndex].deviceType))
                                {
                                    // Unlike programming, a successful check leaves the succeed
                                    // and programmed counters unchanged.
                                    devices[tempIndex].changeLedStatus(true, "checkLed");
                                    devices[tempIndex].checksum_Adjustments(registersFromFile);
                                }
                                else
                                {
                                    failedLabel.Text = incrementCounter(failedLabel);
                                    break;
                                }
                            }
                            else
                            {
                                failedLabel.Text = incrementCounter(failedLabel);
                                break;
                            }
                        }
                        else
                        {
                            failedLabel.Text = incrementCounter(failedLabel);
                            break;
                        }
                    }
                    else
                    {
                        failedLabel.Text = incrementCounter(failedLabel);
                        break;
                    }
                    //SHUTDOWN DEVICE
                    devices[tempIndex].ShutDown(true);
                }
                else
                {
                    failedLabel.Text = incrementCounter(failedLabel);
                    break;
                }

            }
            //BAR PROGRESS TO ZERO
            programmingEVMProgressBar.Value = 0;
            communicating(false); 
        }

        /// <summary>
        /// After confirmation, Ctrl+U opens every listed board, checked or not. Once the slave
        /// address check passes, it calls changeEepromLock(true) on boards whose deviceLocked flag
        /// is set. The first board that fails to open, power up or answer is counted as a failure
        /// and stops the loop.
        /// </summary>
        private void programmingEVM_Up(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+U does not match.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.U)
            {
                if (MessageBox.Show("Hotkey Ctrl+U pressed, this will cause to unlock all the locked devices. Proceed?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Walks list positions and uses them directly as devices indices, relying on
                    // the two staying aligned.
                    for (int i = 0; i < devicesCheckedListBox.Items.Count; i++)
                    {
                        if (devices[i].openPort(devices[i].portName))
                        {
                            //DEVICE POWER UP
                            if (devices[i].PowerUp())
                            {
                                //Se tomo la decision de dejar el doble llamado porque le daba la posibilidad a
                                //los devices a reconfigurarse al modo en caso de que no lo estuvieran antes del
                                //llamado 

                                //ONLY UNLOCK EEPROM IF IT IS LOCKED
                                if (devices[i].CheckSlaveAddress(devicesComboBox.SelectedIndex + 1))
                                {
                                    // Boards that are not locked are left unchanged but are still
                                    // shut down below.
                                    if (devices[i].deviceLocked)
                                    {
                                        //UNLOCK DEVICE
                                        devices[i].changeEepromLock(true);
                                    }
                                }
                                else
                                {
                                    // A failure here also resets the window, so later boards in
                                    // the list are not unlocked in this pass.
                                    failedLabel.Text = incrementCounter(failedLabel);
                                    break;
                                }
                            }
                            else
                            {
                                failedLabel.Text = incrementCounter(failedLabel);
                                break;
                            }
                            //SHUTDOWN
                            devices[i].ShutDown(true);
                        }
                        else
                        {
                            failedLabel.Text = incrementCounter(failedLabel);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ItemCheck runs before the checked state changes, so CheckedItems still reflects the old
        /// state. The handler shows or hides the selected board's window, then sets the Program and
        /// Check buttons.
        /// </summary>
        private void devicesCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                // Checking shows the board window and unchecking hides it; the window stays alive
                // either way.
                devices[devicesCheckedListBox.SelectedIndex].Show();
            }
            else
            {

                devices[devicesCheckedListBox.SelectedIndex].Hide();
            }
            // Both buttons need a loaded file and at least one board that stays checked.
            if (fileOpened)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    CheckButton.Enabled = true;
                    ProgramButton.Enabled = true;

                }
                else
                {
                    // A count of 1 here means the item being unchecked is the last checked one,
                    // because the change is not yet applied. After it no board would be checked,
                    // so both buttons go off.
                    if (devicesCheckedListBox.CheckedItems.Count == 1)
                    {
                        CheckButton.Enabled = false;
                        ProgramButton.Enabled = false;
                    }


                }
            }
            else
            {
                // Without an accepted file the buttons stay off whatever is checked.
                CheckButton.Enabled = false;
                ProgramButton.Enabled = false;
            }

        }

        /// <summary>
        /// Resets only the display; the counts exist solely as label text, which incrementCounter
        /// parses.
        /// </summary>
        private void resetCountButton_Click(object sender, EventArgs e)
        {
            programmedLabel.Text = "000";
            succeedLabel.Text = "000";
            failedLabel.Text = "000";
        }

        /// <summary>
        /// Changing the type discards boards and file, since both were matched against the old
        /// type, then resizes registerLenght. Indexes 0 to 3 give 16*(index+1)+16: index 0 is 32, 1
        /// is 48, 2 is 64 and 3 is 80. Index 4 gives 27.
        /// </summary>
        private void devicesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ANY CHANGE IN THE CBOX SHOULD RESTART THE WHOLE SYSTEM
            restartWindow();
            //CHANGE THE SIZE OF THE REGISTER IN ORDER TO DO THE FIND BOARD MEASURE
            if (devicesComboBox.SelectedIndex < 4)
                registerLenght = ((16 * (devicesComboBox.SelectedIndex + 1)) + 16);
            else
                registerLenght = 27; 
        }

        /// <summary>
        /// Sets Minimum, Maximum and Value in that order. ProgressBar throws if Value lies outside
        /// the range, and every caller here passes 0 for both minimum and value.
        /// </summary>
        public void startProgressBar(int minimum, int maximum, int value)
        {
            programmingEVMProgressBar.Minimum = minimum;
            programmingEVMProgressBar.Maximum = maximum;
            programmingEVMProgressBar.Value = value;
        }

        /// <summary>
        /// Returns the form to its pre-scan state. It closes any board windows, replaces devices
        /// with seven empty slots, clears the list, file fields, checksum comparison and lock box,
        /// drops the file image and turns both action buttons off.
        /// </summary>
        public void restartWindow() 
        {

            //KILL ALL WINDOWS
            for (int i = 0; i < devices.Length; i++)
            {
                // Slots past the last kept board are null.
                if (devices[i] != null)
                {
                    // Each board has its own window, which is closed before the array is replaced;
                    // otherwise it would stay open with no slot referring to it.
                    devices[i].Close(); 
                }
            }

            //RESET DEVICES
            devices = new ProgrammingEVMDevice[7];
            
            //BAR PROGRESS TO ZERO
            programmingEVMProgressBar.Value = 0;
            //CHANGE THE MODE OF USAGE
            programmingEVMChecksum.changeWhenOkPressed = false;

            //RESET OPTIONS TO CHOOSE
            CheckButton.Enabled = false; 
            ProgramButton.Enabled = false;
            // The list is re-enabled although empty; findBoardsButton_Click fills it again.
            devicesCheckedListBox.Enabled = true;

            //EMPTY LIST BOX DEVICES
            devicesCheckedListBox.Items.Clear();

            //CLEAN FILE GROUP BOX
            fileTextBox.Text = "(No File Selected)"; 
            typeOfFileDeviceTextBox.Text = "(None)";
            checksumTextBox.Text = "(None)";
            adjustChecksumTextBox.Text = "(None)";

            CompareLabel_File.Visible = false;
            compareLabel_Device.Visible = false;
            compareLabel.Visible = false;
            // The tilde is the neutral symbol; checkFileRegisters later sets =, > or <.
            compareLabel.Text = "~";

            eEPROMLockFileCheckBox.Checked = false;
            
            // Clearing the flag and the image means a new file must be loaded after every reset
            // before Program or Check can be enabled again.
            fileOpened = false;

            registersFromFile = new byte[0]; 
        }

        /// <summary>
        /// Disables the device group and the menu while serial work runs, so no scan, program,
        /// check, type change or file load can start from this form. The counter group stays
        /// usable.
        /// </summary>
        public void communicating(bool isCommunicating)
        {
            if (isCommunicating)
            {
                portSettingsgroupBox.Enabled = false;
                menuStrip.Enabled = false; 
            }
            else
            {
                portSettingsgroupBox.Enabled = true;
                menuStrip.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the label's value plus one as three digits, wrapping 999 to 000: "007" becomes
        /// "008" and "099" becomes "100". For failedLabel it first shows a serial error and resets
        /// the whole window, so each counted failure drops the boards and the file.
        /// </summary>
        private string incrementCounter(Label counterLabel)
        {
            if (counterLabel.Name == "failedLabel")
            {
                MessageBox.Show("Error writing to the Programming EVM device. Please try again."
                        , "Serial Communication Error", MessageBoxButtons.OK
                        , MessageBoxIcon.Error);
                //reset when error ocurred
                restartWindow(); 
            }
            
            // The label text is the only storage for the count. It is written only by the
            // designer, this method or the reset button, always as three digits, so the parse
            // succeeds.
            int tempIntCounter = Convert.ToInt32(counterLabel.Text);
            if (tempIntCounter == 999)
                tempIntCounter = 0; 
            else
                tempIntCounter++;
            // Pads to three digits: 5 gives "005" and 42 gives "042"; 999 wraps to 0 above and
            // gives "000".
            if (tempIntCounter < 10)
                return "00" + tempIntCounter;
            else if (tempIntCounter < 100)
                return "0" + tempIntCounter;
            else
                return tempIntCounter.ToString();
        }

        //REQUIERE LA COMPARACION DE LOS 16 DE PRIMEROS Y MASCARA DE BITS DE SER NECESARIO LOS ULTIMOS 8
        //LA CANTIDAD DE BITS VA A COINCIDIR CON LA CANTIDAD DE REGISTROS PROPIOS DE CADA DEVICE
        //SIN EMBARGO POR EL HECHO DE QUE EL FILE CENTRALIZA E IDENTIFICA LA CANTIDAD DE BITS EN LOS ULTIMOS 8
        //SE NECESITARIA OBTENER ESA MISMO VALOR EN EL DEVICE CON UNA MASCARA 
        private bool compareRegisterValues(byte[] registerA, byte[] registersB, int deviceType)
        {
            // Compares file image A with device image B over the shorter length, starting at index
            // 1, so byte 0 is never compared. Type 5 compares every later byte, with byte 24
            // compared only in its low seven bits. Other types compare bytes 1 to 6 and 16 onward,
            // skipping 7 to 15, and byte 1 ignores bit 6.
            int length = 0;
            if (registerA.Length > registersB.Length)
                length = registersB.Length;
            else
                length = registerA.Length;

            for (int i = 1; i < length; i++)
            {
                //COMPARE AS DIFFERENT
                if (deviceType == 5)
                {
                    if (!(registersB[i] == registerA[i]))
                    {
                        if (i == 24)
                        {
                            // Mask 0x7f drops bit 7: 0x85 against 0x05 counts as equal, while 0x85
                            // against 0x06 does not.
                            if ((registersB[i] & 0x7f) != (registerA[i] & 0x7f))
                            {
                                return false;
                            }
                        }
                        else 
                        {
                            return false; 
                        }
                       
                    }
                }
                else
                {
                    // For these types indexes 7 to 15 are never compared, so differences there
                    // pass.
                    if (i < 7 || i > 15)
                    {
                        if (!(registersB[i] == registerA[i]))
                        {
                            if (i == 1)
                            {
                                // Mask 0xbf drops bit 6: 0x41 against 0x01 counts as equal.
                                if ((registersB[i] & 0xbf) != (registerA[i] & 0xbf))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }

                        }
                    }
                }
            }
            // All compared bytes matched. An empty array on either side also ends here and returns
            // true.
            return true;
        }

//FILE FUNCTIONS 
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Load and save items are enabled only when boards are listed, so a file is loaded
            // only after a scan has filled devices[0], which checkFileRegisters reads.
            if (devicesCheckedListBox.Items.Count > 0)
            {
                iSFFileToolStripMenuItem1.Enabled = true;
                iSFFileToolStripMenuItem.Enabled = true;
                cSVFileToolStripMenuItem1.Enabled = true;
                cSVFileToolStripMenuItem.Enabled = true;
                tXTFileToolStripMenuItem1.Enabled = true;
                tXTFileToolStripMenuItem.Enabled = true;
                hEXIntelFileToolStripMenuItem1.Enabled = true;
                hEXIntelFileToolStripMenuItem.Enabled = true;
                configuratitonCodeReleaseSheetToolStripMenuItem.Enabled = true;
                configurationCodeReleaseSheetToolStripMenuItem.Enabled = true;
            }
            else
            {
                iSFFileToolStripMenuItem1.Enabled = false;
                iSFFileToolStripMenuItem.Enabled = false;
                cSVFileToolStripMenuItem1.Enabled = false;
                cSVFileToolStripMenuItem.Enabled = false;
                tXTFileToolStripMenuItem1.Enabled = false;
                tXTFileToolStripMenuItem.Enabled = false;
                hEXIntelFileToolStripMenuItem1.Enabled = false;
                hEXIntelFileToolStripMenuItem.Enabled = false;
                configuratitonCodeReleaseSheetToolStripMenuItem.Enabled = false;
                configurationCodeReleaseSheetToolStripMenuItem.Enabled = false;
            }
        }

        private void iSFFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each load handler follows the same path: pick a file, parse it with the matching
            // SaveLoad reader, validate and possibly edit it in checkFileRegisters, then refresh
            // the buttons. Cancelling the dialog keeps the previous image and fileOpened.
            openFileDialog.Filter = "*.isf|*.ISF";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // registersFromFile is passed by ref, so edits made in checkFileRegisters, such as
                // clearing the lock bit, reach the image later written to boards.
                registersFromFile = SaveLoad.PE_OpenISF(openFileDialog.FileName);
                fileOpened = checkFileRegisters(ref registersFromFile, registerLenght);
            }

            checkIfReadyToWrite();
        }

        private void cSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Comma Separated Values Files (*.csv)|*.CSV";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                registersFromFile = SaveLoad.PE_OpenCSV(openFileDialog.FileName);
                fileOpened = checkFileRegisters(ref registersFromFile, registerLenght);
            }

            checkIfReadyToWrite();
        }

        private void tXTFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Text Files (*.txt)|*.TXT";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                registersFromFile = SaveLoad.PE_OpenTXT(openFileDialog.FileName);
                fileOpened = checkFileRegisters(ref registersFromFile, registerLenght);
            }

            checkIfReadyToWrite();
        }

        private void hEXIntelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "*.hex|*.HEX";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                registersFromFile = SaveLoad.PE_OpenHEX(openFileDialog.FileName);
                fileOpened = checkFileRegisters(ref registersFromFile, registerLenght);
            }

            checkIfReadyToWrite();
        }

        private void configurationCodeReleaseSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Text Files (*.txt)|*.TXT";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Uses the same text filter as the TXT loader but parses with the release-sheet
                // reader.
                registersFromFile = SaveLoad.PE_OpenCRS(openFileDialog.FileName);
                fileOpened = checkFileRegisters(ref registersFromFile, registerLenght);
            }

            checkIfReadyToWrite();
        }

        private void checksumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checksum window is one instance; a visible one is brought forward rather than
            // shown again.
            if (programmingEVMChecksum.Visible)
                programmingEVMChecksum.BringToFront();
            else
                programmingEVMChecksum.Show();
        }

        /// <summary>
        /// Saves each checked board's last-read registers to its own file, with one save dialog per
        /// board. The read-only adjustment is applied to a copy that is copied back, so the board's
        /// stored registerValues change in place and later Program runs start from the adjusted
        /// values.
        /// </summary>
        private void iSFFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Both CopyTo calls need the board's array to be exactly registerLenght long: the
            // first throws if it is longer, and the second if it is shorter.
            byte[] tempRegisters = new byte[registerLenght];
            int tempIndex = 0; 
            if (devicesCheckedListBox.CheckedItems.Count > 0)
            {
                for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
                {
                    //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                    tempIndex = devicesCheckedListBox.CheckedIndices[i];

                    //COPY REGISTERS(REMoVE READ ONLY)
                    devices[tempIndex].registerValues.CopyTo(tempRegisters,0);
                    ProgrammingEVMDevice.adjustRegistersReadOnly(devices[tempIndex].deviceType, ref tempRegisters); 
                    tempRegisters.CopyTo(devices[tempIndex].registerValues, 0);

                    saveFileDialog.Filter = "*.isf|*.ISF";
                    // The suggested name is the first seven characters of the list text, an
                    // underscore and the port name. A list entry starting with ABCDEFG on port
                    // COM3 gives ABCDEFG_COM3.
                    saveFileDialog.FileName = (string)devicesCheckedListBox.Items[tempIndex].ToString().Substring(0, 7) + "_" + devices[tempIndex].portName;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        SaveLoad.PE_SaveISF(saveFileDialog.FileName, devices[tempIndex].registerValues);
                    }
                }
            }
            else
                MessageBox.Show("You must select at least one Device in the list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same flow as the ISF save, writing CSV through SaveLoad.PE_SaveCSV.
        /// </summary>
        private void cSVFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            byte[] tempRegisters = new byte[registerLenght];
            int tempIndex = 0; 
            if (devicesCheckedListBox.CheckedItems.Count > 0)
            {
                for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
                {
                    //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                    tempIndex = devicesCheckedListBox.CheckedIndices[i];

                    //COPY REGISTERS(REMoVE READ ONLY)
                    devices[tempIndex].registerValues.CopyTo(tempRegisters, 0);
                    ProgrammingEVMDevice.adjustRegistersReadOnly(devices[tempIndex].deviceType, ref tempRegisters); 
                    tempRegisters.CopyTo(devices[tempIndex].registerValues, 0);

                    saveFileDialog.Filter = "Comma Separated Values Files (*.csv)|*.CSV";
                    saveFileDialog.FileName = (string)devicesCheckedListBox.Items[tempIndex].ToString().Substring(0, 7) + "_" + devices[tempIndex].portName;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        SaveLoad.PE_SaveCSV(saveFileDialog.FileName, devices[tempIndex].registerValues);
                    }
                }
            }
            else
                MessageBox.Show("You must select at least one Device in the list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same flow as the ISF save, writing plain text.
        /// </summary>
        private void tXTFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            byte[] tempRegisters = new byte[registerLenght];
            int tempIndex = 0; 
            if (devicesCheckedListBox.CheckedItems.Count > 0)
            {
                for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
                {
                    //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                    tempIndex = devicesCheckedListBox.CheckedIndices[i];

                    //COPY REGISTERS(REMoVE READ ONLY)
                    devices[tempIndex].registerValues.CopyTo(tempRegisters, 0);
                    ProgrammingEVMDevice.adjustRegistersReadOnly(devices[tempIndex].deviceType, ref tempRegisters); 
                    tempRegisters.CopyTo(devices[tempIndex].registerValues, 0);

                    saveFileDialog.Filter = "Text Files (*.txt)|*.TXT";
                    saveFileDialog.FileName = (string)devicesCheckedListBox.Items[tempIndex].ToString().Substring(0, 7) + "_" + devices[tempIndex].portName;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        SaveLoad.PE_SaveTXT(saveFileDialog.FileName, devices[tempIndex].registerValues);
                    }
                }
            }
            else
                MessageBox.Show("You must select at least one Device in the list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same flow as the ISF save, writing Intel HEX.
        /// </summary>
        private void hEXIntelFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            byte[] tempRegisters = new byte[registerLenght];
            int tempIndex = 0; 
            if (devicesCheckedListBox.CheckedItems.Count > 0)
            {
                for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
                {
                    //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                    tempIndex = devicesCheckedListBox.CheckedIndices[i];

                    //COPY REGISTERS(REMoVE READ ONLY)
                    devices[tempIndex].registerValues.CopyTo(tempRegisters, 0);
                    ProgrammingEVMDevice.adjustRegistersReadOnly(devices[tempIndex].deviceType, ref tempRegisters); 
                    tempRegisters.CopyTo(devices[tempIndex].registerValues, 0);

                    saveFileDialog.Filter = "*.hex|*.HEX";
                    saveFileDialog.FileName = (string)devicesCheckedListBox.Items[tempIndex].ToString().Substring(0, 7) + "_" + devices[tempIndex].portName;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        SaveLoad.PE_SaveHEX(saveFileDialog.FileName, devices[tempIndex].registerValues);
                    }
                }
            }
            else
                MessageBox.Show("You must select at least one Device in the list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same flow as the ISF save, writing a release sheet with the text filter.
        /// </summary>
        private void configuratitonCodeReleaseSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] tempRegisters = new byte[registerLenght];
            int tempIndex = 0; 
            if (devicesCheckedListBox.CheckedItems.Count > 0)
            {
                for (int i = 0; i < devicesCheckedListBox.CheckedItems.Count; i++)
                {
                    //GET INDEX OF THE PORT TO USE IS IN CHECKED BOX
                    tempIndex = devicesCheckedListBox.CheckedIndices[i];

                    //COPY REGISTERS(REMoVE READ ONLY)
                    devices[tempIndex].registerValues.CopyTo(tempRegisters, 0);
                    ProgrammingEVMDevice.adjustRegistersReadOnly(devices[tempIndex].deviceType, ref tempRegisters);
                    tempRegisters.CopyTo(devices[tempIndex].registerValues, 0);

                    saveFileDialog.Filter = "Text Files (*.txt)|*.TXT";
                    saveFileDialog.FileName = (string)devicesCheckedListBox.Items[tempIndex].ToString().Substring(0, 7) + "_" + devices[tempIndex].portName;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        SaveLoad.PE_SaveCRS(saveFileDialog.FileName, devices[tempIndex].registerValues);
                    }
                }
            }
            else
                MessageBox.Show("You must select at least one Device in the list.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Checks the parsed image against registersNo and, if the image is accepted, edits it in
        /// place and fills the file fields. It returns false for an empty image, for a length
        /// mismatch under 32 bytes, for a mismatch the user declines, and for any length other than
        /// 27, 32, 48, 64 or 80. The lock and power-down bits are settled here, before the image
        /// can reach a board.
        /// </summary>
        private bool checkFileRegisters(ref byte[] registers, int registersNo)
        {
            // An empty image is rejected with no message, and the file fields keep their previous
            // text.
            if (registers.Length == 0)
                return false;
            else 
            {
                if (registers.Length != registersNo)
                {
                    // A mismatching image shorter than 32 bytes is refused outright, so a 27-byte
                    // file loads only when the fifth type is selected.
                    if (registers.Length < 32)
                    {
                        MessageBox.Show("Invalid File.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        fileTextBox.Text = "(No File Selected)";
                        typeOfFileDeviceTextBox.Text = "(None)";
                        checksumTextBox.Text = "(None)";
                        adjustChecksumTextBox.Text = "(None)";
                        CompareLabel_File.Visible = false;
                        compareLabel_Device.Visible = false;
                        compareLabel.Visible = false;
                        compareLabel.Text = "~";
                        eEPROMLockFileCheckBox.Checked = false;

                        return false;
                    }
                    // Mismatches of 32 bytes or more can still load if the user agrees;
                    // program_Click then overlays only as many bytes as fit.
                    if (MessageBox.Show("The file you selected does not match the Device in the board. " +
                                            "Load it anyway?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        fileTextBox.Text = "(No File Selected)";
                        typeOfFileDeviceTextBox.Text = "(None)";
                        checksumTextBox.Text = "(None)";
                        adjustChecksumTextBox.Text = "(None)";
                        CompareLabel_File.Visible = false;
                        compareLabel_Device.Visible = false;
                        compareLabel.Visible = false;
                        compareLabel.Text = "~";
                        eEPROMLockFileCheckBox.Checked = false;

                        return false;
                    }

                }
                //CLEAN BYTE REGISTERS
                ProgrammingEVMDevice.adjustRegistersReadOnly(devicesComboBox.SelectedIndex + 1, ref registers);
                //READ REGISTERS FROM LOADED FILE(Ignoring readonly registers)

                bool isLocked = false, inFuncionalState = false, file = false;

                // A 27-byte image keeps its lock flag in bit 7 of byte 25. Longer images keep it
                // in bit 5 of byte 1 and are also tested for bit 4 of byte 1 set, or for bits 3
                // and 2 of byte 2 both zero. The read-only adjustment for the selected type has
                // already run, so these tests see the adjusted bytes.
                if (registers.Length == 27)
                {
                    isLocked = (registers[25] & 0x80) == 0x80;
                }
                else
                {
                    isLocked = (registers[1] & 0x20) == 0x20;
                    inFuncionalState = ((registers[1] & 0x10) == 0x10 || (registers[2] & 0x0C) == 0x00);
                }

                if (isLocked)
                {
                    if (MessageBox.Show("The file you selected have the EELock bit set to on, this will cause the device to lock. \n" +
                                            "Do you want to set it off?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        if (registers.Length == 27)
                        {
                            // Clears only bit 7: 0xA3 becomes 0x23.
                            registers[25] = (byte)(registers[25] & 0x7f);
                        }
                        else
                        {
                            // Clears only bit 5: 0x3A becomes 0x1A.
                            registers[1] = (byte)(registers[1] & 0xdf);
                        }
                    }

                }
                // Only longer images reach here. Bit 4 of byte 1 is cleared in every case, then
                // bits 3 and 2 of byte 2 are forced to 01, 10 or 11 by the answer. A YesNoCancel
                // box returns one of those three results, so the 00 pattern cannot remain.
                if (inFuncionalState)
                {
                    //SE DEJO ESTA LINEA POR QUESTO PRIORITARIO DE NUNCA DEVOLVER EL Y1 A LA NORMALIDAD
                    registers[1] = (byte)(registers[1] & 0xef); 

                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show("The file you selected have the PWND bit set to one or the Y1-State0/1 set to 00. " +
                                                                  "This cannot be written to the EEPROM \n\n" +
                                                                  "Please select what to do: \n\n" +
                                                                  "   YES. Y1 disabled to 3-state. \n" +
                                                                  "   NO. Y1 disabled to low. \n" +
                                                                  "   CANCEL. Y1 enabled (normal operation). \n",
                                                                   "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // 0xf3 clears bits 3 and 2 before adding, so byte 2 of 0x30 becomes 0x34
                        // for Yes, 0x38 for No and 0x3C for Cancel.
                        registers[2] = (byte)((registers[2] & 0xf3) + 0x04);
                    }

                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        registers[2] = (byte)((registers[2] & 0xf3) + 0x08);
                    }

                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        registers[2] = (byte)((registers[2] & 0xf3) + 0x0C);
                    }
                }

                // The dialog still holds the file just opened, because every caller runs this
                // right after ShowDialog.
                fileTextBox.Text = openFileDialog.FileName;
                // registers refers to registersFromFile here, since every caller passes it by ref,
                // so both names give the same length. Only five lengths name a known type, and any
                // other makes the load fail.
                switch (registersFromFile.Length)
                {
                    case 27:
                        typeOfFileDeviceTextBox.Text = "CDCE906 / CDCE706";
                        file = true;
                        break;
                    case 32:
                        typeOfFileDeviceTextBox.Text = "CDCE913 / CDCEL913";
                        file = true;
                        break;
                    case 48:
                        typeOfFileDeviceTextBox.Text = "CDCE925 / CDCEL925";
                        file = true;
                        break;
                    case 64:
                        typeOfFileDeviceTextBox.Text = "CDCE937 / CDCEL937";
                        file = true;
                        break;
                    case 80:
                        typeOfFileDeviceTextBox.Text = "CDCE949 / CDCEL949";
                        file = true;
                        break;
                    default:
                        typeOfFileDeviceTextBox.Text = "Undefined";
                        checksumTextBox.Text = "Undefined";
                        adjustChecksumTextBox.Text = "Undefined";
                        file = false;
                        break;
                }
                
                if (file)
                {
                    // The checksum covers the whole image after the edits above.
                    checksumTextBox.Text = programmingEVMChecksum.CalculateChecksum(registers);
                    // The comparison measures against devices[0], the first listed board. Equal
                    // lengths reuse the file checksum. A longer file sums only its first N bytes,
                    // N being the board's length: an 80-byte file against a 32-byte board sums
                    // bytes 0 to 31 and shows >. A shorter file gives Undefined and <.
                    if (devices[0].registerValues.Length == registers.Length)
                    {
                        adjustChecksumTextBox.Text = checksumTextBox.Text;
                        CompareLabel_File.Visible = true;
                        compareLabel_Device.Visible = true;
                        compareLabel.Visible = true;
                        compareLabel.Text = "=";
                    }
                    else if (devices[0].registerValues.Length < registers.Length)
                    {
                        // The first N bytes are widened into a uint array for CalculateChecksum.
                        uint[] tempArray = new uint[devices[0].registerValues.Length]; 
                        for (int i = 0; i < tempArray.Length; i++)
                            tempArray[i] = registers[i];
                        adjustChecksumTextBox.Text = programmingEVMChecksum.CalculateChecksum(tempArray);
                        CompareLabel_File.Visible = true;
                        compareLabel_Device.Visible = true;
                        compareLabel.Visible = true;
                        compareLabel.Text = ">";
                    }
                    else
                    {
                        adjustChecksumTextBox.Text = "Undefined";
                        CompareLabel_File.Visible = true;
                        compareLabel_Device.Visible = true;
                        compareLabel.Visible = true;
                        compareLabel.Text = "<";
                    }

                    
                    // The lock box shows the state after the user's answer above, so it is off
                    // when the bit was cleared.
                    if (registers.Length == 27)
                    {
                        if ((registers[25] & 0x80) == (0x80))
                            eEPROMLockFileCheckBox.Checked = true;
                        else
                            eEPROMLockFileCheckBox.Checked = false;
                    }
                    else
                    {
                        if ((registers[1] & 0x20) == 0x20)
                            eEPROMLockFileCheckBox.Checked = true;
                        else
                            eEPROMLockFileCheckBox.Checked = false;
                    }
                }
                // The caller stores this value in fileOpened; only a recognised length returns
                // true.
                return file;
            }
        }

        /// <summary>
        /// Runs after every load attempt, accepted or cancelled. It tells the checksum window
        /// whether a file is loaded, and enables Program and Check only with a file and at least
        /// one checked board.
        /// </summary>
        private void checkIfReadyToWrite()
        {
            if (fileOpened)
            {
                programmingEVMChecksum.changeWhenOkPressed = true;
            }
            else
            {
                programmingEVMChecksum.changeWhenOkPressed = false;
            }

            if (devicesCheckedListBox.CheckedItems.Count != 0 && fileOpened)
            {
                CheckButton.Enabled = true;
                ProgramButton.Enabled = true;
            }
            else
            {
                CheckButton.Enabled = false;
                ProgramButton.Enabled = false;  
            }
        }

        /// <summary>
        /// Block and Byte behave as a radio pair: clicking the item already checked does nothing,
        /// while clicking the other one swaps both checks and readBlock.
        /// </summary>
        private void blockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!blockToolStripMenuItem.Checked)
            {
                blockToolStripMenuItem.Checked = true;
                byteToolStripMenuItem.Checked = false;
                readBlock = true;
            }
        }

        /// <summary>
        /// Mirror of the Block handler, setting readBlock to false.
        /// </summary>
        private void byteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!byteToolStripMenuItem.Checked)
            {
                blockToolStripMenuItem.Checked = false;
                byteToolStripMenuItem.Checked = true;
                readBlock = false;
            }
        }

        /// <summary>
        /// WM_CLOSE is not passed to the base, so the form is hidden and kept for reuse instead of
        /// being closed and disposed, and FormClosing and FormClosed are not raised. Before hiding,
        /// the main form is re-enabled if it is visible but disabled, and restartWindow closes
        /// every board window and clears the state.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //Constant value was found in the "windows/winuser.h" header file. 
            const int WM_CLOSE = 0x0010;
            if (m.Msg != WM_CLOSE)
            {
                base.WndProc(ref m);
            }
            else
            {
                if (Program.mainForm.Visible)
                {
                    if(!Program.mainForm.Enabled)
                        Program.mainForm.Enabled = true;
                }

                restartWindow(); 
                this.Hide();
            }
        }
    }
}
