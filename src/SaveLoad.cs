/*
 * Moves a device register configuration between the register set in DevSelectForm.memory and files
 * in five formats: binary .isf codes, .csv and .txt bit tables, Intel HEX records, and an .htm
 * release sheet written through a modal form. Each live loader counts the file's records to pick a
 * device and reconciles it with the combo box on Program.mainForm. It then loads that device's
 * default .hex with internalGoDefault set, resolves the register 1 lock bit, and writes the
 * registers with special rules for registers 1, 6 and 7 to 15. The PE_ methods convert plain byte
 * arrays and leave the device alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>This class have all static functions needed to objectify the save of the actual chip setup,
    /// export to .csv and .txt, open a setup and import it from .csv or .txt, open a release sheet and generate
    /// it.</summary>
    class SaveLoad
    {
        /// <summary>
        /// Created once when the class's static fields initialize and reused by SaveReleaseSheet
        /// and PE_SaveCRS, which set fileName and refresh the form before each ShowDialog. A form
        /// closed after ShowDialog is hidden rather than disposed, which lets the same instance be
        /// shown again on the next save.
        /// </summary>
        public static SaveReleaseSheetForm saveReleaseSheetForm = new SaveReleaseSheetForm();

        /// <summary>
        /// Set true only around the nested OpenHexIntel calls that load a device's default .hex
        /// file. While it is true, OpenHexIntel skips its record count check, the device prompts,
        /// the lock bit handling and the register 1 write to the EVM, and does not start another
        /// default load, so the nested call recurses only one level. OpenHexIntel catches its own
        /// exceptions, so the callers always reach the line that sets it back to false.
        /// </summary>
        public static bool internalGoDefault = false;

        /// <summary>Saves the actual configuration in an .isf file in the HD.</summary>
        /// <param name="fileName">Directory and File name, with .isf in the extension.
        /// Example: C:\example.isf</param>
        public static void SaveSetup
        (
                string fileName
        )
        {
            // Save a setup configurarion.
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                // The file was just deleted, so CreateNew can only fail if another writer creates
                // the same name in between. Any exception is shown in a message box.
                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                // BinaryWriter writes each int as four little-endian bytes, so the finished file
                // is four bytes per register and OpenSetup infers the device from that size.
                BinaryWriter binaryWriter = new BinaryWriter(file);
                // Save all the registers in the file.
                isfEqual = GenerateFileFromDec();
                // Writes one code per register, NUMBER_OF_REGISTERS for the current typeOfDevice,
                // in register order starting at register 0.
                for (int i = 0; i < MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice]; i++)
                {
                    // The register's value is used as an index into the 256-entry isfEqual table,
                    // so it must lie between 0 and 255; a larger value throws and is reported by
                    // the catch below. Example: a register holding 2 is saved as isfEqual[2],
                    // which GenerateFileFromDec computes as 64.
                    binaryWriter.Write(isfEqual[DevSelectForm.memory.register[i]]);
                }
                // Close the file reader.
                binaryWriter.Close();
                file.Close();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Exports the actual configuration to a .csv file.</summary>
        /// <param name="fileName">Directory and File name, with .csv in the extension.
        /// Example: C:\MyExports\exportNamed.csv</param>
        public static void ExportCsv
        (
                string fileName
        )
        {
            StreamWriter streamWriter = null;
            // Receives each bit from memory's ReadBitRegister; it is reused for every bit of every
            // register.
            bool readBitRegisterValue = false;

            // Export a setup configurarion.
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                // CreateNew fails if the name exists, which is why any existing file was deleted
                // just before.
                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                // Encoding.UTF8 makes StreamWriter emit a byte order mark first; ImportCsv and
                // PE_OpenCSV open with StreamReader byte order mark detection on, so the mark does
                // not end up in the header text.
                streamWriter = new StreamWriter(file, Encoding.UTF8);

                // Header row naming the eight bit columns from most to least significant. The
                // importers skip this first line and expect the bit values in fields 1 to 8 of
                // every later line.
                streamWriter.WriteLine("Bit =>,7,6,5,4,3,2,1,0");

                // Export all the registers in the file.
                for (int i = 0; i < MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice]; i++)
                {
                    // The row label is the register index with no padding, such as Byte0 or
                    // Byte12; the importers never parse field 0, so its width does not matter.
                    streamWriter.Write("Byte" + i);
                    // Eight bit fields per row, so every row has nine comma-separated fields.
                    for (int j = 0; j < 8; j++)
                    {
                        // Asking for bit 7 - j writes bits from most to least significant,
                        // matching the header. Example: register 3 holding 11 (binary 00001011)
                        // gives the row Byte3,0,0,0,0,1,0,1,1.
                        DevSelectForm.memory.ReadBitRegister(7 - j, i, ref readBitRegisterValue);
                        if (readBitRegisterValue) streamWriter.Write(",1");
                        else streamWriter.Write(",0");
                    }
                    streamWriter.WriteLine();
                }
                // Close the file reader.
                streamWriter.Close();
                file.Close();
                streamWriter = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Exports the actual configuration to a .txt file.</summary>
        /// <param name="fileName">Directory and File name, with .txt in the extension.
        /// Example: C:\MyExports\exportedWithName.txt</param>
        public static void ExportTxt
        (
                string fileName
        )
        {
            StreamWriter streamWriter = null;
            bool readBitRegisterValue = false;

            // Export a setup configurarion into a .txt file.
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                // Opens a document to export the setup and opens the StreamWriter helper
                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                // Same UTF-8 encoding with byte order mark as the .csv export; ImportTxt and
                // PE_OpenTXT read with mark detection, so their first-line comparison sees plain
                // text.
                streamWriter = new StreamWriter(file, Encoding.UTF8);

                // Header line; the importers read past it and never parse it.
                streamWriter.WriteLine("Bit  ==>  76543210");

                // Export all the registers in the file.
                for (int i = 0; i < MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice]; i++)
                {
                    streamWriter.Write("Byte ");
                    // Pads indexes below 10 to two digits, so register 5 is labelled Byte 05.
                    // Wider indexes are written as they are, which the readers tolerate because
                    // they split on the dash rather than reading fixed columns.
                    if (i < 10) streamWriter.Write("0");
                    // The ' - ' separator matters: the .txt readers split on '-' and read the bits
                    // from characters 1 to 8 of the second part, skipping the single space after
                    // the dash. Register 5 holding 11 gives Byte 05 - 00001011.
                    streamWriter.Write(i + " - ");
                    // Eight digits with no separators, bit 7 first, lined up under the header's
                    // 76543210.
                    for (int j = 0; j < 8; j++)
                    {
                        // Gets the actual Writes to file
                        DevSelectForm.memory.ReadBitRegister(7 - j, i, ref readBitRegisterValue);
                        if (readBitRegisterValue) streamWriter.Write("1");
                        else streamWriter.Write("0");
                    }
                    streamWriter.WriteLine();
                }
                // Close the file reader and closes the file.
                streamWriter.Close();
                file.Close();
                streamWriter = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Exports the actual configuration to a .hex file in Intel format.</summary>
        /// <param name="fileName">Directory and File name, with .hex in the extension.
        /// Example: C:\MyExports\exportedWithName.hex</param>
        public static void SaveHexIntel
        (
                string fileName
        )
        {
            StreamWriter streamWriter = null;
            // Register value read from memory for the record being written.
            uint valR = 0;
            // Running sum of the record's bytes, reset for each register; the record ends with its
            // two's complement.
            int checkSum = 0;

            // Export a setup configurarion into a .hex file in Intel format.
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                // Opens a document to export the setup and opens the StreamWriter helper
                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                // The default StreamWriter encoding writes no byte order mark, unlike the .csv and
                // .txt exports.
                streamWriter = new StreamWriter(file);

                // Export all the registers in the file.
                for (int i = 0; i < MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice]; i++)
                {
                    // Each register becomes one data record: colon, byte count 01, two-byte
                    // address 00xx, record type 00, the data byte and a checksum, all uppercase
                    // hex. The readers take the five byte pairs at string offsets 1, 3, 5, 7 and 9
                    // and the checksum at 11.
                    checkSum = 0;
                    streamWriter.Write(":0100");
                    // Adds the byte count 1; the high address byte and the record type are 0 and
                    // add nothing.
                    checkSum += 1;
                    // Gets the actual register
                    DevSelectForm.memory.ReadRegisterFromMemory(i, ref valR);
                    // Pads the low address byte to two digits. Indexes stay two hex digits only up
                    // to 255, which keeps the fixed offsets the readers rely on.
                    if (i < 16) streamWriter.Write("0");
                    streamWriter.Write(i.ToString("X"));
                    checkSum += i;
                    streamWriter.Write("00");
                    // The data byte is padded the same way, so each data record here is 13
                    // characters long.
                    if (valR < 16) streamWriter.Write("0");
                    streamWriter.Write(valR.ToString("X"));
                    checkSum += (int)valR;
                    // Two's complement of the sum's low byte. Example: register 5 holding 0x3C
                    // sums to 1 + 5 + 0x3C = 0x42, and (-0x42) & 0xFF = 0xBE, giving the record
                    // :010005003CBE.
                    checkSum = (-checkSum) & 0xFF;
                    // Checksums below 16 get a leading zero, so 0x0A is written as 0A.
                    if (checkSum < 16) streamWriter.Write("0");
                    streamWriter.WriteLine(checkSum.ToString("X"));
                }
                // Writes to file
                streamWriter.WriteLine(":00000001FF");

                // Close the file reader and closes the file.
                streamWriter.Close();
                // The end-of-file record :00000001FF written after the loop is where PE_OpenHEX
                // stops; OpenHexIntel instead ignores every record past NUMBER_OF_REGISTERS.
                file.Close();
                streamWriter = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Exports the actual configuration to a .htm release sheet.</summary>
        /// <param name="fileName">Directory and File name, with .htm in the extension.
        /// Example: C:\MyExports\exportedWithName.htm</param>
        public static void SaveReleaseSheet
        (
                string fileName
        )
        {
            // The name and the refreshed content are set before ShowDialog because that call
            // blocks until the user closes the dialog.
            saveReleaseSheetForm.fileName = fileName;
            saveReleaseSheetForm.refreshReleaseSheetForm();
            saveReleaseSheetForm.ShowDialog();
        }

        /// <summary>Opens an .isf file (configuration setup)</summary>
        /// <param name="fileName">Directory and File name, with .isf in the extension.
        /// Example: C:\setup1.isf</param>
        /// <returns>Returns false if the operation fails.</returns>
        public static bool OpenSetup
        (
                string fileName
        )
        {
            // Holds each 32-bit code read; during the counting pass its value is discarded.
            int registerValueInt = 0;
            // Number of 32-bit codes in the file minus one, which selects the device.
            int fileLength = 0;
            // Set when an entry past index 3 of the device combo box matches the file's device; it
            // decides whether the prompt about no matching EVM appears.
            bool setupLoadedIsDifferent = false;

            // Load a setup configurarion. Return True if the operation was completed successfully.
            try
            {
                // Register 1 as it stands before anything is loaded. It must be read first because
                // the default .hex load below rewrites register 1; its bit 0x20 is the current
                // lock state used in the checks further down.
                uint lockState = DevSelectForm.memory.register[1];
                string deviceSelected = "";
                // The file is read in three separate passes: counting codes, reading register 1
                // for the lock bit, and loading every register.
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(file);

                // Counting pass reads four bytes at a time to the end. A length that is not a
                // multiple of 4 makes ReadInt32 throw EndOfStreamException, and the method returns
                // false through the catch.
                while (binaryReader.BaseStream.Position < binaryReader.BaseStream.Length)
                {
                    registerValueInt = binaryReader.ReadInt32();
                    fileLength++;
                }
                // Subtracting one maps files of 32, 48, 64 and 80 codes to 31, 47, 63 and 79, the
                // four counts matched below.
                fileLength--;
                // Fewer than 31 is rejected with a message. A count of 31 or more that is none of
                // the four leaves deviceSelected empty, so none of the fixed-index assignments
                // below change the selection.
                if (fileLength < 31)
                {
                    MessageBox.Show("Invalid File (Wrong registers size).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return false;
                }
                // Each count picks a device name that is compared with the first seven characters
                // of combo box entries below.
                if (fileLength == 31) deviceSelected = "CDCE913";
                if (fileLength == 47) deviceSelected = "CDCE925";
                if (fileLength == 63) deviceSelected = "CDCE937";
                if (fileLength == 79) deviceSelected = "CDCE949";

                // More than four entries means entries past index 3 exist, which the prompts below
                // call detected EVMs and which are matched by name prefix. With four or fewer, the
                // file's device is selected by its fixed index 0 to 3 and writeSolutionToEVM is
                // cleared.
                if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
                {
                    // Compares the selected entry's first seven characters with the file's device
                    // name; an entry text shorter than seven characters makes Substring throw and
                    // the method return false.
                    if (Program.mainForm.selectDeviceComboBox.Items[Program.mainForm.selectDeviceComboBox.SelectedIndex].ToString().Substring(0, 7) != deviceSelected)
                    {
                        // Searches the entries past index 3 for one whose prefix matches;
                        // whichever answer the user gives, the first match ends the loop.
                        for (int i = 4; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                        {
                            // Cleared on every pass, so when no entry matches and the selected
                            // entry is one of the first four, writeSolutionToEVM ends up false.
                            WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                            if (deviceSelected == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                            {
                                setupLoadedIsDifferent = true;
                                //EVM autoswitch
                                if (MessageBox.Show("Change the EVM detected to match the device setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Yes switches to the matching entry and marks the loaded
                                    // setup to be written to it.
                                    Program.mainForm.selectDeviceComboBox.SelectedIndex = i;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                    break;
                                }
                                else
                                {
                                    // No selects the fixed entry for the file's device by its
                                    // count, for example index 1 for a count of 47.
                                    if (fileLength == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                    if (fileLength == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                    if (fileLength == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                    if (fileLength == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                    break;
                                }
                            }
                        }//EVM autoswitch end
                        // Reached when no entry past index 3 matches while one of those entries is
                        // selected: the user either keeps it and marks the setup for writing, or
                        // falls back to the file's fixed entry.
                        if (!setupLoadedIsDifferent && Program.mainForm.selectDeviceComboBox.SelectedIndex > 3)
                        {
                            // Yes leaves the selection as it is and only sets writeSolutionToEVM.
                            if (MessageBox.Show("No EVM was detected with the device of the setup loaded. \nLoad setup in current EVM?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                            }
                            else
                            {
                                if (fileLength == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                if (fileLength == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                if (fileLength == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                if (fileLength == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                            }
                        }
                    }
                    else
                        WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                }
                else
                {
                    // With no extra entries the fixed index is chosen directly and the setup is
                    // not marked for writing.
                    if (fileLength == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                    if (fileLength == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                    if (fileLength == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                    if (fileLength == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                }

                // Loads the default .hex for the current typeOfDevice so the registers start from
                // defaults before the file's values overwrite them. internalGoDefault makes the
                // nested call skip its prompts and lock handling; a typeOfDevice outside 0 to 3
                // loads nothing, and the call's result is not checked.
                internalGoDefault = true;
                // Each device type 0 to 3 has its own default file under DefaultSetups in
                // Program.ProjectPath.
                switch (DevSelectForm.memory.typeOfDevice)
                {
                    case 0: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE913_Default.hex"); break; }
                    case 1: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE925_Default.hex"); break; }
                    case 2: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE937_Default.hex"); break; }
                    case 3: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE949_Default.hex"); break; }
                }
                internalGoDefault = false;
                // The counting pass left the stream at its end, so the file is closed and reopened
                // for the next pass.
                binaryReader.Close();
                file.Close();

                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReader(file);

                // Rebuilds the code table before the lookup below; Array.IndexOf turns a code back
                // into the register value that produced it.
                isfEqual = GenerateFileFromDec();
                registerValueInt = binaryReader.ReadInt32();
                // The first read was register 0 and is discarded; this second code is register 1,
                // which carries the lock bit.
                registerValueInt = binaryReader.ReadInt32();
                // A code missing from the table gives IndexOf -1, which & 0xFF turns into 255.
                // Because IndexOf returns the first match, a code that occurs twice in the table
                // decodes to the lower index.
                Program.mainForm.eepromlockbitread = (uint)(Array.IndexOf(isfEqual, registerValueInt) & 0xFF);
                binaryReader.Close();
                file.Close();

                // Both halves of this test require lockState bit 0x20, whatever the file holds, so
                // the warning appears whenever register 1 had that bit before loading and
                // memory.connection is true. The lock bit is then forced on in the loaded value:
                // (x & 0xDF) + 0x20 turns 0x05 into 0x25.
                if ((((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x20) ||
                        ((Program.mainForm.eepromlockbitread & 0x20) == 0x00 && (lockState & 0x20) == 0x20)) && DevSelectForm.memory.connection)
                {
                    MessageBox.Show("This setup will not be able to be stored in EEPROM. Device is locked.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Program.mainForm.eepromNoMessageOpening_lock = true;
                    Program.mainForm.eepromlockbitread = ((Program.mainForm.eepromlockbitread & 0xDF) + 0x20);
                }
                else if ((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x00)
                {
                    // Reached when the file has the lock bit and the device does not: Yes clears
                    // bit 0x20 so 0x25 becomes 0x05, while No keeps it and sets
                    // eepromNoMessageOpening_unlock.
                    if (MessageBox.Show("The EEPROM Lock bit is active in this file, do you want to switch it off?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Program.mainForm.eepromlockbitread = Program.mainForm.eepromlockbitread & 0xDF;
                    }
                    else
                    {
                        Program.mainForm.eepromNoMessageOpening_unlock = true;
                    }
                }

                // Third pass decodes every register from the start of the file.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReader(file);

                isfEqual = GenerateFileFromDec();
                // Reads exactly NUMBER_OF_REGISTERS codes for the device now selected; a shorter
                // file makes ReadInt32 throw and the method return false, with the registers read
                // so far already written.
                for (int i = 0; i <= MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice] - 1; i++)
                {
                    registerValueInt = binaryReader.ReadInt32();
                    if (i == 1)//Slave address. Save only the A1 A2 bits
                    {
                        // Register 1 is stored, then sent to the EVM through the ftHandle of the
                        // current deviceIndex whatever writeSolutionToEVM holds. The slave address
                        // keeps its upper bits and takes the value's two low bits in bits 1 and 2:
                        // slaveAddress 0x65 with value 0x02 gives (0x65 & 0xF8) + (0x02 << 1) =
                        // 0x64.
                        DevSelectForm.memory.WriteRegisterToMemory(i, (uint)(Array.IndexOf(isfEqual, registerValueInt)));
                        DevSelectForm.memory.WriteRegisterToEVM(1, (uint)(Array.IndexOf(isfEqual, registerValueInt)), ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                        DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + (uint)((Array.IndexOf(isfEqual, registerValueInt) & 0x03) << 1);
                    }

                    // Register 6 loses bit 0, so 0x0B is stored as 0x0A; registers 7 to 15 are
                    // stored as 0 whatever the file holds; every other register, register 1
                    // included, takes the decoded value.
                    if (i == 6)
                        DevSelectForm.memory.WriteRegisterToMemory(i, (uint)(Array.IndexOf(isfEqual, registerValueInt) & 0xFE));
                    else if ((i >= 7) && (i < 16))
                        DevSelectForm.memory.WriteRegisterToMemory(i, 0);
                    else
                        DevSelectForm.memory.WriteRegisterToMemory(i, (uint)Array.IndexOf(isfEqual, registerValueInt));
                }
                // Done with the third pass; register 1 is settled separately below.
                binaryReader.Close();
                file.Close();
                // Replaces the register 1 value the loop stored with the lock-resolved value,
                // which can differ from the file only in bit 0x20.
                DevSelectForm.memory.WriteRegisterToMemory(1, Program.mainForm.eepromlockbitread);
                // Reaching here returns true even when the count matched none of the four devices,
                // as long as the file held enough codes for the device selected.
                return true;
            }
            catch { return false; }
        }

        /// <summary>Imports an .csv file (only the configuration values).</summary>
        /// <param name="fileName">Directory and File name, with .csv in the extension.
        /// Example: C:\csvConfiguration.csv</param>
        /// <returns>Returns false if the operation fails.</returns>
        public static bool ImportCsv
        (
                string fileName
        )
        {
            // Register 1 captured before the default load rewrites it; its bit 0x20 is compared
            // below with the lock bit taken from the file.
            uint lockState = DevSelectForm.memory.register[1];
            StreamReader textReader;
            string[] separateValuesInText = null;
            uint valueRegister = 0;
            string getTextLine;
            int linesCount = 0;
            bool setupLoadedIsDifferent = false;

            // Load a setup configurarion. Return True if the operation was completed successfully.
            try
            {
                FileStream file = File.Open(fileName, FileMode.Open, FileAccess.Read);
                // true turns on byte order mark detection, so a mark written by ExportCsv is
                // consumed instead of appearing in the first line.
                textReader = new StreamReader(file, true);
                string deviceSelected = "";
                // Counts every line, the header included.
                while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                {
                    getTextLine = textReader.ReadLine();
                    linesCount++;
                }
                // Minus two: a header plus 32 register rows makes 33 lines and a count of 31; 48,
                // 64 and 80 rows give 47, 63 and 79.
                linesCount -= 2;
                // Below 31 is rejected; the device reconciliation that follows runs step for step
                // like OpenSetup's, driven by this line count.
                if (linesCount < 31)
                {
                    MessageBox.Show("Invalid File (Wrong registers size).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return false;
                }
                if (linesCount == 31) deviceSelected = "CDCE913";
                if (linesCount == 47) deviceSelected = "CDCE925";
                if (linesCount == 63) deviceSelected = "CDCE937";
                if (linesCount == 79) deviceSelected = "CDCE949";

                if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
                {
                    // Any combo box entry shorter than seven characters makes Substring throw and
                    // the method return false.
                    if (Program.mainForm.selectDeviceComboBox.Items[Program.mainForm.selectDeviceComboBox.SelectedIndex].ToString().Substring(0, 7) != deviceSelected)
                    {
                        for (int i = 4; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                        {
                            WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                            if (deviceSelected == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                            {
                                setupLoadedIsDifferent = true;
                                //EVM autoswitch
                                if (MessageBox.Show("Change the EVM detected to match the device setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Program.mainForm.selectDeviceComboBox.SelectedIndex = i;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                    break;
                                }
                                else
                                {
                                    if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                    if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                    if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                    if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                    break;
                                }
                            }
                        }//EVM autoswitch end
                        // Prompt path for a selected entry past index 3 that no entry matched; No
                        // falls back to the file's fixed entry.
                        if (!setupLoadedIsDifferent && Program.mainForm.selectDeviceComboBox.SelectedIndex > 3)
                        {
                            if (MessageBox.Show("No EVM was detected with the device of the setup loaded. \nLoad setup in current EVM?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                            }
                            else
                            {
                                if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                            }
                        }
                    }
                    else
                        WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                }
                else
                {
                    if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                    if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                    if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                    if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                }

                // The default .hex for the device now selected loads before the file's rows;
                // internalGoDefault keeps that nested load quiet.
                internalGoDefault = true;
                switch (DevSelectForm.memory.typeOfDevice)
                {
                    case 0: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE913_Default.hex"); break; }
                    case 1: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE925_Default.hex"); break; }
                    case 2: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE937_Default.hex"); break; }
                    case 3: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE949_Default.hex"); break; }
                }
                internalGoDefault = false;
                // Counting consumed the stream, so the file is reopened to reach the register 1
                // row.
                textReader.Close();
                file.Close();
                // Load registers from import file
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(file, true);

                isfEqual = GenerateFileFromDec();

                // Get the start register
                getTextLine = textReader.ReadLine();
                getTextLine = textReader.ReadLine();
                // After this third read getTextLine holds the register 1 row; the first two reads
                // consumed the header and the register 0 row.
                getTextLine = textReader.ReadLine();

                // Field 3 of that row is the bit 5 column, since fields 1, 2 and 3 are bits 7, 6
                // and 5, so the value is the lock bit as 0 or 1. Example: Byte1,0,0,1,0,0,0,0,0
                // gives 1; a non-numeric field throws and the method returns false.
                Program.mainForm.eepromlockbitread = Convert.ToUInt16(getTextLine.Split(',')[3]);
                textReader.Close();
                file.Close();

                // Same test as OpenSetup's, but the file's lock bit is now bit 0 of the value read
                // above; the combined condition again depends only on lockState bit 0x20 and
                // memory.connection.
                if ((((Program.mainForm.eepromlockbitread & 0x01) == 0x01 && (lockState & 0x20) == 0x20) ||
                        ((Program.mainForm.eepromlockbitread & 0x01) == 0x00 && (lockState & 0x20) == 0x20)) && DevSelectForm.memory.connection)
                {
                    MessageBox.Show("This setup will not be able to be stored in EEPROM. Device is locked.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Program.mainForm.eepromNoMessageOpening_lock = true;
                    // 0x01 becomes bit 5 when it is shifted by five into register 1 at the end.
                    Program.mainForm.eepromlockbitread = 0x01;
                }
                else if ((Program.mainForm.eepromlockbitread & 0x01) == 0x01 && (lockState & 0x20) == 0x00)
                {
                    // No clears the lock bit to 0; Yes keeps it at 1 and sets
                    // eepromNoMessageOpening_unlock.
                    if (MessageBox.Show("The EEPROM Lock function is active in this file, do you want to lock this device with the setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        Program.mainForm.eepromlockbitread = 0x00;
                    }
                    else
                    {
                        Program.mainForm.eepromNoMessageOpening_unlock = true;
                    }
                }

                // Final pass parses the rows into registers.
                file = File.Open(fileName, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(file, true);

                linesCount = 0;
                while (true)
                {
                    linesCount += 1;
                    getTextLine = textReader.ReadLine();
                    // Reading stops at end of file; rows outside the accepted range below are read
                    // but ignored.
                    if (getTextLine == null)
                    {
                        break;
                    }
                    // Fields 1 to 8 carry bits 7 to 0; field 0 is the row label.
                    separateValuesInText = getTextLine.Split(',');

                    if ((linesCount > 1) && (linesCount <= MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice] + 2))
                    {
                        valueRegister = 0;
                        for (int i = 0; i < 8; i++)
                        {
                            // Each field is scaled by 2 to the power of its bit position, so
                            // Byte3,0,0,0,0,1,0,1,1 sums 8 + 2 + 1 = 11. Math.Pow returns a double
                            // that is cast to uint before the multiply.
                            valueRegister = valueRegister + Convert.ToUInt32(separateValuesInText[i + 1]) * (uint)Math.Pow(2, 7 - i);
                        }

                        if ((linesCount - 2) == 1) //Slave address. Save only the A1 A2 bits
                        {
                            // The register 1 row is stored, sent to the EVM, and its two low bits
                            // moved into bits 1 and 2 of the slave address, as in OpenSetup.
                            DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, valueRegister);
                            DevSelectForm.memory.WriteRegisterToEVM(1, valueRegister, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + ((valueRegister & 0x03) << 1);
                        }

                        // Same per-register rules as OpenSetup: bit 0 of register 6 cleared,
                        // registers 7 to 15 zeroed, the rest stored as parsed.
                        if ((linesCount - 2) == 6)
                            DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, (uint)(valueRegister & 0xFE));
                        else if (((linesCount - 2) >= 7) && ((linesCount - 2) < 16))
                            DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, 0);
                        else
                            DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, valueRegister);
                    }
                }
                // Rebuilds register 1 from the value the loop stored with bit 5 replaced by the
                // resolved lock bit. Example: register 1 loaded as 0x21 with a lock bit of 0 gives
                // (0 << 5) + (0x21 & 0xDF) = 0x01.
                DevSelectForm.memory.WriteRegisterToMemory(1, (Program.mainForm.eepromlockbitread << 5) + (DevSelectForm.memory.register[1] & 0xDF));

                // Closes the file
                textReader.Close();
                file.Close();

                textReader = null;

                // true is returned once every line is read, whatever count was found, as long as
                // no row failed to parse.
                return true;
            }
            catch { return false; }
        }

        /// <summary>Imports an .txt file (only the configuration values).</summary>
        /// <param name="fileName">Directory and File name, with .txt in the extension.
        /// Example: C:\csvConfiguration.txt</param>
        /// <returns>Returns false if the operation fails.</returns>
        public static bool ImportTxt
        (
                string fileName
        )
        {
            // Register 1 before loading; its bit 0x20 is compared with the file's lock bit.
            uint lockState = DevSelectForm.memory.register[1];
            StreamReader textReader;
            string[] separateValuesInText = null;
            uint valueRegister = 0;
            string getTextLine;
            int linesCount = 0;
            bool setupLoadedIsDifferent = false;

            // Load a setup configurarion. Return True if the operation was completed successfully.
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(file, true);
                // Only the first line is read to tell a release sheet from a .txt export; the file
                // is then closed and reopened for counting.
                getTextLine = textReader.ReadLine();
                textReader.Close();
                file.Close();

                // A release sheet starts with this exact title. Such a file is only reported in a
                // message and no register is touched, yet the method still returns true at the
                // end.
                if (getTextLine != "Configuration Code Release Sheet")
                {
                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);
                    string deviceSelected = "";
                    // Counts every line, the header included.
                    while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                    {
                        getTextLine = textReader.ReadLine();
                        linesCount++;
                    }
                    // Minus two as in ImportCsv: a header plus 32 rows gives 31.
                    linesCount -= 2;
                    if (linesCount < 31)
                    {
                        MessageBox.Show("Invalid File (Wrong registers size).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return false;
                    }
                    if (linesCount == 31) deviceSelected = "CDCE913";
                    if (linesCount == 47) deviceSelected = "CDCE925";
                    if (linesCount == 63) deviceSelected = "CDCE937";
                    if (linesCount == 79) deviceSelected = "CDCE949";

                    // Device reconciliation identical to OpenSetup's, driven by the line count.
                    if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
                    {
                        // An entry shorter than seven characters makes Substring throw and the
                        // method return false.
                        if (Program.mainForm.selectDeviceComboBox.Items[Program.mainForm.selectDeviceComboBox.SelectedIndex].ToString().Substring(0, 7) != deviceSelected)
                        {
                            for (int i = 4; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                            {
                                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                if (deviceSelected == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                                {
                                    setupLoadedIsDifferent = true;
                                    //EVM autoswitch
                                    if (MessageBox.Show("Change the EVM detected to match the device setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        Program.mainForm.selectDeviceComboBox.SelectedIndex = i;
                                        WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                        break;
                                    }
                                    else
                                    {
                                        if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                        if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                        if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                        if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                        break;
                                    }
                                }
                            }//EVM autoswitch end
                            if (!setupLoadedIsDifferent && Program.mainForm.selectDeviceComboBox.SelectedIndex > 3)
                            {
                                if (MessageBox.Show("No EVM was detected with the device of the setup loaded. \nLoad setup in current EVM?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                }
                                else
                                {
                                    if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                    if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                    if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                    if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                }
                            }
                        }
                        else
                            WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                    }
                    else
                    {
                        if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                        if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                        if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                        if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                    }

                    // The default .hex for the current device loads first, quietly through
                    // internalGoDefault.
                    internalGoDefault = true;
                    switch (DevSelectForm.memory.typeOfDevice)
                    {
                        case 0: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE913_Default.hex"); break; }
                        case 1: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE925_Default.hex"); break; }
                        case 2: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE937_Default.hex"); break; }
                        case 3: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE949_Default.hex"); break; }
                    }
                    internalGoDefault = false;

                    // Counting consumed the stream, so the file is reopened for the register 1
                    // row.
                    textReader.Close();
                    file.Close();
                    // Load registers from import file
                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);

                    isfEqual = GenerateFileFromDec();

                    // Get the start register
                    getTextLine = textReader.ReadLine();
                    getTextLine = textReader.ReadLine();
                    // This third read leaves the register 1 row in getTextLine, after the header
                    // and the register 0 row.
                    getTextLine = textReader.ReadLine();

                    Program.mainForm.eepromlockbitread = 0;
                    // Splitting on '-' gives the label and ' 00100000'; character 0 of the second
                    // part is the space, so characters 1 to 8 are bits 7 to 0.
                    separateValuesInText = getTextLine.Split('-');
                    for (int i = 0; i < 8; i++)
                    {
                        // Converting a char to uint gives its character code, and subtracting 48,
                        // the code of '0', leaves the digit. Example: ' 00100000' sets only bit 5,
                        // so eepromlockbitread becomes 0x20.
                        Program.mainForm.eepromlockbitread += (Convert.ToUInt32(separateValuesInText[1][i + 1]) - 48) * (uint)Math.Pow(2, 7 - i);
                    }

                    textReader.Close();
                    file.Close();

                    // As in OpenSetup the warning depends only on lockState bit 0x20 and
                    // memory.connection, and bit 0x20 is then forced on in the full register
                    // value.
                    if ((((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x20) ||
                            ((Program.mainForm.eepromlockbitread & 0x20) == 0x00 && (lockState & 0x20) == 0x20)) && DevSelectForm.memory.connection)
                    {
                        MessageBox.Show("This setup will not be able to be stored in EEPROM. Device is locked.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Program.mainForm.eepromNoMessageOpening_lock = true;
                        Program.mainForm.eepromlockbitread = ((Program.mainForm.eepromlockbitread & 0xDF) + 0x20);
                    }
                    else if ((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x00)
                    {
                        // No clears bit 0x20 so 0x25 becomes 0x05; Yes keeps it and sets
                        // eepromNoMessageOpening_unlock.
                        if (MessageBox.Show("The EEPROM Lock function is active in this file, do you want to lock this device with the setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            Program.mainForm.eepromlockbitread = Program.mainForm.eepromlockbitread & 0xDF;
                        }
                        else
                        {
                            Program.mainForm.eepromNoMessageOpening_unlock = true;
                        }
                    }

                    // Final pass parses every row into a register.
                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);

                    linesCount = 0;
                    while (true)
                    {
                        linesCount += 1;
                        getTextLine = textReader.ReadLine();
                        if (getTextLine == null)
                        {
                            break;
                        }
                        // Each row splits into its label and its bit string, as the register 1 row
                        // did above.
                        separateValuesInText = getTextLine.Split('-');

                        // Line n holds register n - 2, so the last line loaded holds the last
                        // register of the device (the .csv import's bound is one line looser).
                        if ((linesCount > 1) && (linesCount <= MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice] + 1))
                        {
                            valueRegister = 0;
                            for (int i = 0; i < 8; i++)
                            {
                                // Same digit decoding as for the lock bit: ' 00001011' gives 8 + 2
                                // + 1 = 11. A row with no dash leaves no second part, throws
                                // IndexOutOfRangeException, and the method returns false.
                                valueRegister = valueRegister + (Convert.ToUInt32(separateValuesInText[1][i + 1]) - 48) * (uint)Math.Pow(2, 7 - i);
                            }

                            // Register 1 is stored, sent to the EVM, and its bits 0 and 1 shifted
                            // into bits 1 and 2 of the slave address.
                            if ((linesCount - 2) == 1) //Slave address. Save only the A1 A2 bits
                            {
                                DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, valueRegister);
                                DevSelectForm.memory.WriteRegisterToEVM(1, valueRegister, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + ((valueRegister & 0x03) << 1);
                            }

                            // Register 6 has bit 0 cleared, registers 7 to 15 are zeroed, the rest
                            // are stored as decoded.
                            if ((linesCount - 2) == 6)
                                DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, (uint)(valueRegister & 0xFE));
                            else if (((linesCount - 2) >= 7) && ((linesCount - 2) < 16))
                                DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, 0);
                            else
                                DevSelectForm.memory.WriteRegisterToMemory(linesCount - 2, valueRegister);
                        }
                    }
                    // Register 1 is replaced by the full lock-resolved value, which differs from
                    // the stored row only in bit 0x20.
                    DevSelectForm.memory.WriteRegisterToMemory(1, Program.mainForm.eepromlockbitread);
                    // Closes the file
                    textReader.Close();
                    file.Close();
                }
                else
                {
                    MessageBox.Show("Youre trying to open a Configuration Code Release Sheet.", "Message");
                }
                textReader = null;

                // true is returned on both branches, the release-sheet message included.
                return true;
            }
            catch { return false; }
        }

        /// <summary>Opens a .hex file in Intel format (configuration setup).</summary>
        /// <param name="fileName">Directory and File name, with .hex in the extension.
        /// Example: C:\setup1.hex</param>
        /// <returns>Returns false if the operation fails.</returns>
        public static bool OpenHexIntel
        (
                string fileName
        )
        {
            // Register 1 before loading, used for the lock comparison; when internalGoDefault or
            // hexDefaultLoad is set it is captured but never used.
            uint lockState = DevSelectForm.memory.register[1];
            StreamReader textReader;
            uint auxReg = 0;
            int checkSum = 0;
            string getTextLine = "";
            bool setupLoadedIsDifferent = false;

            // Open a setup configurarion hex file intel. Return True if the operation was completed successfully.
            try
            {
                FileStream file = File.Open(fileName, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(file, true);
                string deviceSelected = "";

                // The size check, device reconciliation, nested default load and lock handling run
                // only when neither flag is set. During a nested default load internalGoDefault is
                // true, and hexDefaultLoad on Program.mainForm skips them too, so the reader goes
                // straight to the register loop at the first line.
                if (!Program.mainForm.hexDefaultLoad && !internalGoDefault)
                {
                    int linesCount = 0;
                    while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                    {
                        getTextLine = textReader.ReadLine();
                        linesCount++;
                    }
                    // Minus two: 32 data records plus the end-of-file record make 33 lines and a
                    // count of 31.
                    linesCount -= 2;
                    if (linesCount < 31)
                    {
                        MessageBox.Show("Invalid File (Wrong registers size).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return false;
                    }
                    if (linesCount == 31) deviceSelected = "CDCE913";
                    if (linesCount == 47) deviceSelected = "CDCE925";
                    if (linesCount == 63) deviceSelected = "CDCE937";
                    if (linesCount == 79) deviceSelected = "CDCE949";

                    if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
                    {
                        // An entry shorter than seven characters makes Substring throw and the
                        // method return false.
                        if (Program.mainForm.selectDeviceComboBox.Items[Program.mainForm.selectDeviceComboBox.SelectedIndex].ToString().Substring(0, 7) != deviceSelected)
                        {
                            for (int i = 4; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                            {
                                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                if (deviceSelected == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                                {
                                    setupLoadedIsDifferent = true;
                                    //EVM autoswitch
                                    if (MessageBox.Show("Change the EVM detected to match the device setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        Program.mainForm.selectDeviceComboBox.SelectedIndex = i;
                                        WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                        break;
                                    }
                                    else
                                    {
                                        if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                        if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                        if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                        if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                        break;
                                    }
                                }
                            }//EVM autoswitch end
                            // Prompt path for a selected entry past index 3 that no entry matched.
                            if (!setupLoadedIsDifferent && Program.mainForm.selectDeviceComboBox.SelectedIndex > 3)
                            {
                                if (MessageBox.Show("No EVM was detected with the device of the setup loaded. \nLoad setup in current EVM?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                }
                                else
                                {
                                    if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                    if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                    if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                    if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                }
                            }
                        }
                        else
                            WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                    }
                    else
                    {
                        if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                        if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                        if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                        if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                    }

                    // Recursive call for the device's default file. With internalGoDefault set,
                    // the nested call skips this whole block, so recursion stops at one level, and
                    // it never changes the flag before returning here.
                    internalGoDefault = true;
                    switch (DevSelectForm.memory.typeOfDevice)
                    {
                        case 0: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE913_Default.hex"); break; }
                        case 1: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE925_Default.hex"); break; }
                        case 2: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE937_Default.hex"); break; }
                        case 3: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE949_Default.hex"); break; }
                    }
                    internalGoDefault = false;

                    // Counting consumed the stream, so the file is reopened for the register 1
                    // record.
                    textReader.Close();
                    file.Close();

                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);

                    isfEqual = GenerateFileFromDec();

                    // The second record holds the lock bit
                    getTextLine = textReader.ReadLine();
                    // The second line is the register 1 record, since records are written in
                    // register order from register 0.
                    getTextLine = textReader.ReadLine();

                    checkSum = 0;
                    // Adds the byte count, both address bytes, the record type and the data byte,
                    // each a two-digit hex pair at fixed offsets.
                    checkSum += (int.Parse(getTextLine.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum = (-checkSum) & 0xFF;
                    // The checksum matches when the two's complement of the sum's low byte equals
                    // the pair at offset 11; :010005003CBE passes with 0xBE.
                    if (checkSum == int.Parse(getTextLine.Substring(11, 2), System.Globalization.NumberStyles.AllowHexSpecifier))
                    {
                        // The data pair is register 1's full value, and bit 0x20 of it is the lock
                        // bit.
                        Program.mainForm.eepromlockbitread = uint.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                        // The warning depends only on lockState bit 0x20 and memory.connection;
                        // the loaded value then has bit 0x20 forced on.
                        if ((((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x20) ||
                                ((Program.mainForm.eepromlockbitread & 0x20) == 0x00 && (lockState & 0x20) == 0x20)) && DevSelectForm.memory.connection)
                        {
                            MessageBox.Show("This setup will not be able to be stored in EEPROM. Device is locked.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Program.mainForm.eepromNoMessageOpening_lock = true;
                            Program.mainForm.eepromlockbitread = ((Program.mainForm.eepromlockbitread & 0xDF) + 0x20);
                        }
                        else if ((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x00)
                        {
                            // No clears bit 0x20; Yes keeps it and sets
                            // eepromNoMessageOpening_unlock.
                            if (MessageBox.Show("The EEPROM Lock function is active in this file, do you want to lock this device with the setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                Program.mainForm.eepromlockbitread = Program.mainForm.eepromlockbitread & 0xDF;
                            }
                            else
                            {
                                Program.mainForm.eepromNoMessageOpening_unlock = true;
                            }
                        }
                    }
                    else
                    {
                        // On a bad checksum eepromlockbitread keeps whatever value it held before,
                        // and loading still continues.
                        MessageBox.Show("The HEX intel file was corrupted. Check Sum failed");
                    }

                    textReader.Close();
                    file.Close();

                    // Reopened so the register loop starts again at the first record.
                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);
                }

                // Index of the record being read. It advances on every line, so records must
                // appear in register order, and their address fields are never used to place a
                // value.
                int registerIndex = 0;
                while (true)
                {
                    getTextLine = textReader.ReadLine();
                    if (getTextLine == null)
                    {
                        break;
                    }
                    // Lines past NUMBER_OF_REGISTERS, the end-of-file record among them, are
                    // counted but skipped.
                    if (registerIndex < MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice])
                    {
                        checkSum = 0;

                        // Convert hex data record into an unsigned long
                        checkSum += (int.Parse(getTextLine.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                        // These parses sit outside the inner try, so a line that is too short or
                        // not hex reaches the outer catch and the method returns false.
                        checkSum += (int.Parse(getTextLine.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                        checkSum += (int.Parse(getTextLine.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                        checkSum += (int.Parse(getTextLine.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                        checkSum += (int.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                        checkSum = (-checkSum) & 0xFF;
                        // An exception from the checksum pair or a register write is swallowed
                        // here, and the loop goes on with the next record.
                        try
                        {
                            if (checkSum == int.Parse(getTextLine.Substring(11, 2), System.Globalization.NumberStyles.AllowHexSpecifier))
                            {
                                auxReg = uint.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                // Register 1 goes to the EVM and the slave address only for a file
                                // the user opened; during a default load the branches below only
                                // store it in memory.
                                if (registerIndex == 1 && !internalGoDefault) //Slave address. Save only the A1 A2 bits
                                {
                                    DevSelectForm.memory.WriteRegisterToMemory(registerIndex, auxReg);
                                    DevSelectForm.memory.WriteRegisterToEVM(1, auxReg, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + ((auxReg & 0x03) << 1);
                                }
                                // Register 6 has bit 0 cleared, registers 7 to 15 are zeroed and
                                // the rest stored; default files go through the same rules.
                                if (registerIndex == 6)
                                    DevSelectForm.memory.WriteRegisterToMemory(registerIndex, (uint)(auxReg & 0xFE));
                                else if ((registerIndex >= 7) && (registerIndex < 16))
                                    DevSelectForm.memory.WriteRegisterToMemory(registerIndex, 0);
                                else
                                    DevSelectForm.memory.WriteRegisterToMemory(registerIndex, auxReg);
                            }
                            else
                            {
                                // A bad checksum ends the loop; registers already read keep their
                                // new values and the method still returns true.
                                MessageBox.Show("The HEX intel file was corrupted. Check Sum failed");
                                break;
                            }
                        }
                        catch { }
                    }
                    registerIndex++;
                }
                // Unless hexDefaultLoad is set, register 1 is replaced by eepromlockbitread. In a
                // nested default load that is the value left from earlier, and each outer loader
                // writes register 1 again afterwards.
                if (!Program.mainForm.hexDefaultLoad) DevSelectForm.memory.WriteRegisterToMemory(1, Program.mainForm.eepromlockbitread);

                // Close the file reader and closes the file.
                textReader.Close();
                file.Close();

                textReader = null;

                // true is returned whether or not a checksum failed during the loop.
                return true;
            }
            catch { return false; }
        }

        /// <summary>Opens a Configuration Code Release Sheet (.htm format file).</summary>
        /// <param name="fileName">Directory and File name, with .htm in the extension.
        /// Example: C:\NEWDEVICE.htm</param>
        /// <returns>Returns false if the operation fails.</returns>
        public static bool OpenReleaseSheet
        (
                string fileName
        )
        {
            // Register 1 before loading, compared with the lock bit in the sheet's register 1
            // record.
            uint lockState = DevSelectForm.memory.register[1];
            StreamReader textReader;
            uint auxReg = 0;
            int checkSum;
            string getTextLine;
            bool setupLoadedIsDifferent = false;

            // Open a setup configurarion release sheet. Return True if the operation was completed successfully.
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(file, true);
                string deviceSelected = "";

                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(file, true);

                // The sheet's first line must be this exact title; any other file is reported as
                // invalid, and the method still returns true.
                getTextLine = textReader.ReadLine();
                if (getTextLine == "Configuration Code Release Sheet")
                {
                    int linesCount = 0;
                    // Counts the lines after the title.
                    while (!(textReader.Peek() < 0)) { getTextLine = textReader.ReadLine(); linesCount++; }
                    // Minus 24 turns the line count into 31, 47, 63 or 79 for a recognised sheet;
                    // below 31 is rejected.
                    linesCount -= 24;
                    if (linesCount < 31)
                    {
                        MessageBox.Show("Invalid File (Wrong registers size).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return false;
                    }
                    if (linesCount == 31) deviceSelected = "CDCE913";
                    if (linesCount == 47) deviceSelected = "CDCE925";
                    if (linesCount == 63) deviceSelected = "CDCE937";
                    if (linesCount == 79) deviceSelected = "CDCE949";

                    if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
                    {
                        // An entry shorter than seven characters makes Substring throw and the
                        // method return false.
                        if (Program.mainForm.selectDeviceComboBox.Items[Program.mainForm.selectDeviceComboBox.SelectedIndex].ToString().Substring(0, 7) != deviceSelected)
                        {
                            for (int i = 4; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                            {
                                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                if (deviceSelected == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                                {
                                    setupLoadedIsDifferent = true;
                                    //EVM autoswitch
                                    if (MessageBox.Show("Change the EVM detected to match the device setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        Program.mainForm.selectDeviceComboBox.SelectedIndex = i;
                                        WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                        break;
                                    }
                                    else
                                    {
                                        if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                        if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                        if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                        if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                        break;
                                    }
                                }
                            }//EVM autoswitch end
                            if (!setupLoadedIsDifferent && Program.mainForm.selectDeviceComboBox.SelectedIndex > 3)
                            {
                                if (MessageBox.Show("No EVM was detected with the device of the setup loaded. \nLoad setup in current EVM?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                                }
                                else
                                {
                                    if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                                    if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                                    if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                                    if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                }
                            }
                        }
                        else
                            WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                    }
                    else
                    {
                        if (linesCount == 31) Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                        if (linesCount == 47) Program.mainForm.selectDeviceComboBox.SelectedIndex = 1;
                        if (linesCount == 63) Program.mainForm.selectDeviceComboBox.SelectedIndex = 2;
                        if (linesCount == 79) Program.mainForm.selectDeviceComboBox.SelectedIndex = 3;
                        WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                    }

                    // The default .hex for the chosen device loads first through the quiet nested
                    // path.
                    internalGoDefault = true;
                    switch (DevSelectForm.memory.typeOfDevice)
                    {
                        case 0: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE913_Default.hex"); break; }
                        case 1: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE925_Default.hex"); break; }
                        case 2: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE937_Default.hex"); break; }
                        case 3: { OpenHexIntel(Program.ProjectPath + @"\DefaultSetups\CDCE949_Default.hex"); break; }
                    }
                    internalGoDefault = false;

                    textReader.Close();
                    file.Close();

                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);

                    // Line index 0 is the title and register records start at index 22, so index
                    // 23 is the register 1 record; the loop reads no further than that.
                    for (int i = 0; i < 24; i++) //lines where the lock bit is
                    {
                        getTextLine = textReader.ReadLine();
                        if (getTextLine == null)
                        {
                            break;
                        }
                        // Only index 23, the register 1 record, is parsed for the lock bit.
                        if ((i == 23) && (i <= MemoryComunications.NUMBER_OF_REGISTERS[DevSelectForm.memory.typeOfDevice] + 21))
                        {
                            checkSum = 0;

                            // Convert hex data record into an unsigned long
                            checkSum += (int.Parse(getTextLine.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            // Same checksum rule as the .hex reader: two's complement of the low
                            // byte of the five pairs' sum.
                            checkSum = (-checkSum) & 0xff;
                            if (checkSum == int.Parse(getTextLine.Substring(11, 2), System.Globalization.NumberStyles.AllowHexSpecifier))
                            {
                                // Register 1's full value; its bit 0x20 is compared with lockState
                                // below.
                                Program.mainForm.eepromlockbitread = uint.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                                // Depends only on lockState bit 0x20 and memory.connection; bit
                                // 0x20 is then forced on in the loaded value.
                                if ((((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x20) ||
                                        ((Program.mainForm.eepromlockbitread & 0x20) == 0x00 && (lockState & 0x20) == 0x20)) && DevSelectForm.memory.connection)
                                {
                                    MessageBox.Show("This setup will not be able to be stored in EEPROM. Device is locked.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    Program.mainForm.eepromNoMessageOpening_lock = true;
                                    Program.mainForm.eepromlockbitread = ((Program.mainForm.eepromlockbitread & 0xDF) + 0x20);
                                }
                                else if ((Program.mainForm.eepromlockbitread & 0x20) == 0x20 && (lockState & 0x20) == 0x00)
                                {
                                    // No clears bit 0x20; Yes keeps it and sets
                                    // eepromNoMessageOpening_unlock.
                                    if (MessageBox.Show("The EEPROM Lock function is active in this file, do you want to lock this device with the setup loaded?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        Program.mainForm.eepromlockbitread = Program.mainForm.eepromlockbitread & 0xDF;
                                    }
                                    else
                                    {
                                        Program.mainForm.eepromNoMessageOpening_unlock = true;
                                    }
                                }
                            }
                            else
                            {
                                // A bad checksum here leaves eepromlockbitread as it was, and the
                                // registers are still loaded below.
                                MessageBox.Show("The HEX intel file was corrupted. Check Sum failed");
                                break;
                            }
                        }
                    }
                    // Reopened so register loading starts again from the title line.
                    file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    textReader = new StreamReader(file, true);

                    // Line index counted from 0 at the title; the title is read once before the
                    // loop and reused on the first pass.
                    int j = 0;
                    getTextLine = textReader.ReadLine();
                    if (getTextLine == "Configuration Code Release Sheet")
                    {
                        while (true)
                        {
                            // On the first pass getTextLine already holds the title, so no line is
                            // read.
                            if (j != 0) getTextLine = textReader.ReadLine();
                            if (getTextLine == null)
                            {
                                break;
                            }
                            // Indexes 22 to linesCount + 22 hold registers 0 to linesCount, so a
                            // count of 31 loads 32 registers. Both operands are bools, so the
                            // non-short-circuit & gives the same result as &&.
                            if ((j > 21) & (j <= linesCount + 22))
                            {
                                checkSum = 0;

                                // Convert hex data record into an unsigned long
                                checkSum += (int.Parse(getTextLine.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                checkSum += (int.Parse(getTextLine.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                checkSum += (int.Parse(getTextLine.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                checkSum += (int.Parse(getTextLine.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                checkSum += (int.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                checkSum = (-checkSum) & 0xff;
                                if (checkSum == int.Parse(getTextLine.Substring(11, 2), System.Globalization.NumberStyles.AllowHexSpecifier))
                                {
                                    // The data pair at offset 9 is the register value.
                                    auxReg = uint.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                    // The register 1 record is stored, sent to the EVM, and its
                                    // two low bits moved into bits 1 and 2 of the slave address.
                                    if ((j - 22) == 1)
                                    {
                                        DevSelectForm.memory.WriteRegisterToMemory(j - 22, auxReg);
                                        DevSelectForm.memory.WriteRegisterToEVM(1, auxReg, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + ((auxReg & 0x03) << 1);
                                    }
                                    // Register 6 has bit 0 cleared, registers 7 to 15 are zeroed,
                                    // the rest stored as read.
                                    if ((j - 22) == 6)
                                        DevSelectForm.memory.WriteRegisterToMemory(j - 22, (uint)(auxReg & 0xFE));
                                    else if (((j - 22) >= 7) && ((j - 22) < 16))
                                        DevSelectForm.memory.WriteRegisterToMemory(j - 22, 0);
                                    else
                                        DevSelectForm.memory.WriteRegisterToMemory(j - 22, auxReg);
                                }
                                else
                                {
                                    // A bad checksum stops loading; earlier registers keep their
                                    // new values.
                                    MessageBox.Show("The HEX intel file was corrupted. Check Sum failed");
                                    break;
                                }
                            }
                            j += 1;
                        }
                    }
                    else
                        MessageBox.Show("File loaded does not correspond to the file type selected");
                    // Register 1 is replaced by the lock-resolved value once every record is read.
                    DevSelectForm.memory.WriteRegisterToMemory(1, Program.mainForm.eepromlockbitread);
                }
                else
                {
                    MessageBox.Show("Youre trying to open an invalid file.", "Message");
                }
                // Close the file reader and closes the file.
                textReader.Close();
                file.Close();

                textReader = null;

                // true is returned on every path that reaches here, the invalid-file message
                // included.
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Shared code table for the .isf format, indexed by register value. Every read of it in
        /// this class follows a fresh GenerateFileFromDec call, which takes no input and returns
        /// the same 256 values each time, so its initial contents are never read.
        /// </summary>
        private static int[] isfEqual = new int[256];
        /// <summary>This function takes the decimal number and generate the register value
        /// used to keep .isf files compatible with the release sheet tools.</summary>
        /// <returns>Return an integer array to generate the file with the .isf specification.</returns>
        public static int[] GenerateFileFromDec()
        {
            // Entry j starts as a copy of entry j - 1 and then gets a 16-bit addend, so each entry
            // depends on all the entries computed before it.
            int[] fileValue = new int[256];
            int decNum_old = 0, decNum_new = 0;
            // reg_element is a single-bit mask that walks down from 128; num_old_sum holds the
            // last addend and carries over between iterations.
            int reg_element = 128, num_old_sum = 0;
            int i = 0, j = 0;
            fileValue[0] = 0;
            fileValue[1] = 32831;

            // Fills entries 2 to 255 from entries 1 to 254.
            for (i = 1; i < 255; i++)
            {
                j = i + 1;
                fileValue[j] = fileValue[i];

                // decNum_old and decNum_new are i and j with their eight bits reversed; for i = 1
                // and j = 2 they are 128 and 64.
                decNum_old = ((i & 1) << 7) + ((i & 2) << 5) + ((i & 4) << 3) + ((i & 8) << 1) + ((i & 16) >> 1) + ((i & 32) >> 3) + ((i & 64) >> 5) + ((i & 128) >> 7);
                decNum_new = ((j & 1) << 7) + ((j & 2) << 5) + ((j & 4) << 3) + ((j & 8) << 1) + ((j & 16) >> 1) + ((j & 32) >> 3) + ((j & 64) >> 5) + ((j & 128) >> 7);

                // When the mask bit is set in the reversed i, the addend becomes the mask moved
                // into the high byte, and the mask halves once the reversed j lacks that bit. When
                // the bit is clear, the mask halves and the previous addend is reused.
                if ((decNum_old & reg_element) > 0)
                {
                    num_old_sum = reg_element << 8;
                    // Second step: i = 2 reverses to 64 and j = 3 to 192; bit 64 is set in both,
                    // so the mask stays 64 and entry 3 becomes 64 + 16384 = 16448.
                    if ((decNum_new & reg_element) == 0) reg_element = reg_element >> 1;
                }
                else
                    reg_element = reg_element >> 1;

                // First step: i = 1 takes the set-bit branch with mask 128, so the addend is 32768
                // and the mask drops to 64; entry 2 becomes (32831 + 32768) & 0xFFFF = 63.
                fileValue[j] += num_old_sum;
                fileValue[j] &= 0xFFFF;
                // Only an entry whose high byte is zero gets one added, which turns entry 2 from
                // 63 into 64; entries with a nonzero high byte stay as masked.
                if ((fileValue[j] & 0xFF00) == 0) { fileValue[j] += 1; fileValue[j] &= 0xFFFF; }
            }

            return fileValue;
        }

        #region File operations on register arrays
        /// <summary>Load an .isf file (configuration setup).</summary>
        /// <param name="fileName">Directory and File name, with .isf in the extension. Example: C:\setup1.isf</param>
        /// <returns>Returns the byte array in case of success, if the operation fail, returns an empty array.</returns>
        public static byte[] PE_OpenISF
        (
                string fileName
        )
        {
            // Collects one decoded byte per 32-bit code, in file order, with no check of the
            // register count.
            List<byte> registers = new List<byte>();
            int registerValueInt = 0;
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(file);

                isfEqual = GenerateFileFromDec();
                // A length that is not a multiple of 4 throws EndOfStreamException, which is an
                // IOException, so the message is shown and an empty array returned.
                while (binaryReader.BaseStream.Position < binaryReader.BaseStream.Length)
                {
                    registerValueInt = binaryReader.ReadInt32();
                    // A code absent from the table makes IndexOf return -1, which the byte cast
                    // turns into 255 in C#'s default unchecked context; a repeated code decodes to
                    // the lowest matching index.
                    registers.Add((byte)Array.IndexOf(isfEqual, registerValueInt));
                }

                binaryReader.Close();
                file.Close();

                return registers.ToArray();
            }
            catch (IOException ex)
            {
                // Only IOException is caught, so an error of another type, such as
                // UnauthorizedAccessException when the file cannot be opened, passes to the
                // caller.
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new byte[0];
            }
        }

        /// <summary>Load a .csv file (configuration setup saved as .csv).</summary>
        /// <param name="fileName">Directory and File name, with .csv in the extension. Example: C:\setup1.csv</param>
        /// <returns>Returns the byte array in case of success, if the operation fail, returns an empty array.</returns>
        public static byte[] PE_OpenCSV
        (
                string fileName
        )
        {
            List<byte> registers = new List<byte>();
            string[] separateValuesInText = null;
            byte valueRegister = 0;
            string getTextLine;
            try
            {
                FileStream file = File.Open(fileName, FileMode.Open, FileAccess.Read);
                StreamReader textReader = new StreamReader(file, true);

                // Consumes the header row before the loop.
                getTextLine = textReader.ReadLine();
                // Every remaining row becomes one byte, however many rows there are.
                while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                {
                    getTextLine = textReader.ReadLine();
                    if (getTextLine == null)
                    {
                        break;
                    }

                    separateValuesInText = getTextLine.Split(',');

                    valueRegister = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        // Fields 1 to 8 are bits 7 to 0 and the running sum is cast back to byte
                        // each step, so Byte3,0,0,0,0,1,0,1,1 gives 11. A non-numeric field throws
                        // FormatException, which this method does not catch.
                        valueRegister = (byte)(valueRegister + Convert.ToUInt32(separateValuesInText[i + 1]) * (uint)Math.Pow(2, 7 - i));
                    }
                    registers.Add(valueRegister);
                }
                textReader.Close();
                file.Close();

                textReader = null;

                return registers.ToArray();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new byte[0];
            }
        }

        /// <summary>Load a .txt file (configuration setup saved as .txt).</summary>
        /// <param name="fileName">Directory and File name, with .txt in the extension. Example: C:\setup1.txt</param>
        /// <returns>Returns the byte array in case of success, if the operation fail, returns an empty array.</returns>
        public static byte[] PE_OpenTXT
        (
                string fileName
        )
        {
            List<byte> registers = new List<byte>();
            string[] separateValuesInText = null;
            byte valueRegister = 0;
            string getTextLine;
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                StreamReader textReader = new StreamReader(file, true);

                // The first line is read once to detect a release sheet; for a .txt export it is
                // the header and is skipped.
                getTextLine = textReader.ReadLine();

                if (getTextLine != "Configuration Code Release Sheet")
                {
                    while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                    {
                        getTextLine = textReader.ReadLine();
                        if (getTextLine == null)
                        {
                            break;
                        }

                        // Splits on the dash; characters 1 to 8 of the second part hold bits 7 to
                        // 0 after the single space.
                        separateValuesInText = getTextLine.Split('-');
                        valueRegister = 0;
                        for (int i = 0; i < 8; i++)
                        {
                            // Character code minus 48 gives the digit, so ' 00001011' builds 11
                            // one bit at a time.
                            valueRegister = (byte)(valueRegister + (Convert.ToUInt32(separateValuesInText[1][i + 1]) - 48) * (uint)Math.Pow(2, 7 - i));
                        }
                        registers.Add(valueRegister);
                    }
                    textReader.Close();
                    file.Close();

                    textReader = null;

                    return registers.ToArray();
                }
                else
                {
                    // A release sheet is reported and an empty array returned, the same result a
                    // failed read gives.
                    MessageBox.Show("Youre trying to open a Configuration Code Release Sheet.", "Message");
                }
                return new byte[0];
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new byte[0];
            }
        }

        /// <summary>Load a .hex file (configuration setup in INTEL hex decoding).</summary>
        /// <param name="fileName">Directory and File name, with .hex in the extension. Example: C:\setup1.hex</param>
        /// <returns>Returns the byte array in case of success, if the operation fail, returns an empty array.</returns>
        public static byte[] PE_OpenHEX
        (
                string fileName
        )
        {
            List<byte> registers = new List<byte>();
            byte auxReg = 0;
            int checkSum;
            string getTextLine;

            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                StreamReader textReader = new StreamReader(file, true);
                getTextLine = "";

                // Reads data records in order until the end-of-file record or the end of the text;
                // a blank or short line makes Substring throw ArgumentOutOfRangeException, which
                // is not caught here.
                while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                {
                    getTextLine = textReader.ReadLine();
                    if ((getTextLine == null) || (getTextLine == ":00000001FF"))
                    {
                        break;
                    }

                    checkSum = 0;

                    // Convert hex data record into an unsigned long
                    checkSum += (int.Parse(getTextLine.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    // Sums byte count, both address bytes, record type and data byte; the address
                    // never places the value, so records must be in register order.
                    checkSum += (int.Parse(getTextLine.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    checkSum += (int.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    // Two's complement of the sum's low byte, compared with the checksum pair at
                    // offset 11.
                    checkSum = ((-checkSum) & 0xFF);

                    if (checkSum == (int.Parse(getTextLine.Substring(11, 2), System.Globalization.NumberStyles.AllowHexSpecifier)))
                    {
                        // The data pair at offset 9 is the register value.
                        auxReg = (byte)uint.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        registers.Add(auxReg);
                    }
                    else
                    {
                        // One bad record discards the whole file, and an empty array is returned
                        // after the message.
                        MessageBox.Show("The HEX intel file was corrupted. Check Sum failed");
                        return new byte[0];
                    }
                }
                textReader.Close();
                file.Close();

                textReader = null;

                return registers.ToArray();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new byte[0];
            }
        }

        /// <summary>Load a Configuration Code Release Sheet Page (.htm file).</summary>
        /// <param name="fileName">Directory and File name, with .htm in the extension. Example: C:\setup1.htm</param>
        /// <returns>Returns the byte array in case of success, if the operation fail, returns an empty array.</returns>
        public static byte[] PE_OpenCRS
        (
                string fileName
        )
        {
            List<byte> registers = new List<byte>();
            byte auxReg = 0;
            int checkSum;
            string getTextLine;
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                StreamReader textReader = new StreamReader(file, true);

                // The title line must match exactly, or an empty array is returned.
                getTextLine = textReader.ReadLine();

                if (getTextLine == "Configuration Code Release Sheet")
                {
                    // Line index counted from 0 at the title, which is already in getTextLine for
                    // the first pass.
                    int i = 0;

                    while (!(textReader.Peek() < 0)) //Peek() Returns the next available character but does not consume it (-1 if no characters are available)
                    {
                        if (i != 0) getTextLine = textReader.ReadLine();
                        if ((getTextLine == null) || (getTextLine == ":00000001FF"))
                        {
                            break;
                        }

                        // Register records start at index 22; the lines before it are skipped
                        // without parsing.
                        if (i > 21)
                        {
                            checkSum = 0;

                            // Convert hex data record into an unsigned long
                            checkSum += (int.Parse(getTextLine.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum += (int.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                            checkSum = ((-checkSum) & 0xFF);

                            // Same checksum rule as PE_OpenHEX; on a match the data byte at offset
                            // 9 is appended.
                            if (checkSum == (int.Parse(getTextLine.Substring(11, 2), System.Globalization.NumberStyles.AllowHexSpecifier)))
                            {
                                auxReg = (byte)uint.Parse(getTextLine.Substring(9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                if (i - 22 >= 0)
                                    registers.Add(auxReg);
                            }
                            else
                            {
                                // One bad record makes the whole result empty.
                                MessageBox.Show("The HEX intel file was corrupted. Check Sum failed");
                                return new byte[0];
                            }
                        }
                        i++;
                    }
                }
                else
                {
                    MessageBox.Show("This file is not a Configuration Code Release Sheet.", "Message");
                    return new byte[0];
                }
                textReader.Close();
                file.Close();

                textReader = null;

                return registers.ToArray();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new byte[0];
            }
        }

        /// <summary>Save the given register array to an .isf file (configuration setup).</summary>
        /// <param name="fileName">Directory and File name, with .isf in the extension. Example: C:\setup1.isf</param>
        /// <param name="registers">Byte array containing the register setup to save.</param>
        public static void PE_SaveISF
        (
                string fileName,
                byte[] registers
        )
        {
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                BinaryWriter binaryWriter = new BinaryWriter(file);

                // Save all the registers in the file.
                isfEqual = GenerateFileFromDec();
                // One 4-byte code per array element; a byte value always falls within the
                // 256-entry table, so the lookup cannot go out of range.
                for (int i = 0; i < registers.Length; i++)
                {
                    binaryWriter.Write(isfEqual[registers[i]]);
                }
                // Close the file reader.
                binaryWriter.Close();
                file.Close();

                binaryWriter = null;
                file = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Save the given register array to an .csv file.</summary>
        /// <param name="fileName">Directory and File name, with .csv in the extension. Example: C:\configuration削excel.csv</param>
        /// <param name="registers">Byte array containing the register setup to save.</param>
        public static void PE_SaveCSV
        (
                string fileName,
                byte[] registers
        )
        {
            StreamWriter streamWriter = null;
            bool readBitRegisterValue = false;

            // Export a setup configurarion.
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                streamWriter = new StreamWriter(file, Encoding.UTF8);

                // Same layout as ExportCsv, so ImportCsv and PE_OpenCSV read it back; the row
                // count follows the array length, not the selected device.
                streamWriter.WriteLine("Bit =>,7,6,5,4,3,2,1,0");

                // Export all the registers in the file.
                for (int i = 0; i < registers.Length; i++)
                {
                    streamWriter.Write("Byte" + i);
                    for (int j = 0; j < 8; j++)
                    {
                        // Reads from the given array through the private ReadBitRegister overload,
                        // bit 7 first.
                        ReadBitRegister(7 - j, i, ref readBitRegisterValue, registers);
                        if (readBitRegisterValue) streamWriter.Write(",1");
                        else streamWriter.Write(",0");
                    }
                    streamWriter.WriteLine();
                }
                // Close the file reader.
                streamWriter.Close();
                file.Close();

                streamWriter = null;
                file = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Save the given register array to an .txt file.</summary>
        /// <param name="fileName">Directory and File name, with .txt in the extension. Example: C:\configuration削text.txt</param>
        /// <param name="registers">Byte array containing the register setup to save.</param>
        public static void PE_SaveTXT
        (
                string fileName,
                byte[] registers
        )
        {
            StreamWriter streamWriter = null;
            bool readBitRegisterValue = false;

            // Export a setup configurarion
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                // Opens a document to export the setup and opens the StreamWriter helper
                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                streamWriter = new StreamWriter(file, Encoding.UTF8);

                // Same layout as ExportTxt, one row per array element.
                streamWriter.WriteLine("Bit  ==>  76543210");

                // Export all the registers in the file.
                for (int i = 0; i < registers.Length; i++)
                {
                    streamWriter.Write("Byte ");
                    if (i < 10) streamWriter.Write("0");
                    // Keeps the ' - ' separator that the .txt readers split on; indexes below 10
                    // were padded to two digits just above.
                    streamWriter.Write(i + " - ");
                    for (int j = 0; j < 8; j++)
                    {
                        // Gets the actual Writes to file
                        ReadBitRegister(7 - j, i, ref readBitRegisterValue, registers);
                        if (readBitRegisterValue) streamWriter.Write("1");
                        else streamWriter.Write("0");
                    }
                    streamWriter.WriteLine();
                }
                // Close the file reader and closes the file.
                streamWriter.Close();
                file.Close();

                streamWriter = null;
                file = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Save the given register array to a .hex file (INTEL hex decoding).</summary>
        /// <param name="fileName">Directory and File name, with .hex in the extension. Example: C:\setup1.hex</param>
        /// <param name="registers">Byte array containing the register setup to save.</param>
        public static void PE_SaveHEX
        (
                string fileName,
                byte[] registers
        )
        {
            StreamWriter streamWriter = null;
            uint valRegTMP = 0;
            int checkSum = 0;

            // Export a setup configurarion into a .hex file in Intel format.
            try
            {
                // If the file already exists, delete it.
                if (File.Exists(fileName)) File.Delete(fileName);

                // Opens a document to export the setup and opens the StreamWriter helper
                FileStream file = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                streamWriter = new StreamWriter(file);

                // Export all the registers in the file.
                for (int i = 0; i < registers.Length; i++)
                {
                    // Same record layout and checksum as SaveHexIntel, with the array index as the
                    // address; past 255 elements the address would no longer fit its two digits.
                    checkSum = 0;
                    streamWriter.Write(":0100");
                    checkSum += 1;
                    // Gets the actual register
                    valRegTMP = registers[i];
                    if (i < 16) streamWriter.Write("0");
                    streamWriter.Write(i.ToString("X"));
                    checkSum += i;
                    streamWriter.Write("00");
                    if (valRegTMP < 16) streamWriter.Write("0");
                    streamWriter.Write(valRegTMP.ToString("X"));
                    // Example: element 0 holding 0xFF sums 1 + 0 + 0xFF = 0x100, whose low byte is
                    // 0, so the checksum is written as 00 after padding.
                    checkSum += (int)valRegTMP;
                    checkSum = (-checkSum) & 0xFF;
                    if (checkSum < 16) streamWriter.Write("0");
                    streamWriter.WriteLine(checkSum.ToString("X"));
                }
                // Writes to file
                streamWriter.WriteLine(":00000001FF");

                // Close the file reader and closes the file.
                streamWriter.Close();
                file.Close();

                streamWriter = null;
                file = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>Save the given register array to a Configuration Code Release Sheet Page (.htm file).</summary>
        /// <param name="fileName">Directory and File name, with .htm in the extension. Example: C:\setup1.htm</param>
        /// <param name="registers">Byte array containing the register setup to save.</param>
        public static void PE_SaveCRS
        (
                string fileName,
                byte[] registers
        )
        {
            saveReleaseSheetForm.fileName = fileName;
            // Widens each byte to uint for the form's refresh, then shows the same shared dialog
            // as SaveReleaseSheet.
            saveReleaseSheetForm.PE_refreshReleaseSheetForm(Array.ConvertAll(registers, delegate(byte item) { return (uint)item; }));
            saveReleaseSheetForm.ShowDialog();
        }

        /// <summary>Reads one bit of a register from the given register array.</summary>
        /// <param name="bitNo">Bit number (0 to 7).</param>
        /// <param name="registerNo">Register index in the array.</param>
        /// <param name="bitValue">Returns the bit value.</param>
        /// <param name="registers">Byte array containing the register setup.</param>
        private static void ReadBitRegister
        (
                int bitNo,
                int registerNo,
                ref bool bitValue,
                byte[] registers
        )
        {
            // Maps bit numbers 0 to 7 to masks 0x01 to 0x80; any other number reports false. A
            // registerNo outside the array throws IndexOutOfRangeException, which the calling save
            // methods catch and show.
            switch (bitNo)
            {
                case 0: { if ((registers[registerNo] & 0x01) == 0) bitValue = false; else bitValue = true; }; break;
                case 1: { if ((registers[registerNo] & 0x02) == 0) bitValue = false; else bitValue = true; }; break;
                case 2: { if ((registers[registerNo] & 0x04) == 0) bitValue = false; else bitValue = true; }; break;
                case 3: { if ((registers[registerNo] & 0x08) == 0) bitValue = false; else bitValue = true; }; break;
                case 4: { if ((registers[registerNo] & 0x10) == 0) bitValue = false; else bitValue = true; }; break;
                case 5: { if ((registers[registerNo] & 0x20) == 0) bitValue = false; else bitValue = true; }; break;
                case 6: { if ((registers[registerNo] & 0x40) == 0) bitValue = false; else bitValue = true; }; break;
                case 7: { if ((registers[registerNo] & 0x80) == 0) bitValue = false; else bitValue = true; }; break;
                default: bitValue = false; break;
            }
        } 
        #endregion
    }
}
