/*
 * Lets the user pick one of the wizard's computed solutions and one device within it, then turns
 * that choice into a full device setup in the main form and the shared register memory. Choosing a
 * solution in setupSelectionComboBox fills this form's device list and the main form's device list
 * with identical items from WizardForm.deviceList, and shows one picture per device. View Setup
 * copies both selections into the main form, and chooseConfiguration loads the default register
 * file for the device type, pushes the solution's dividers, mux states and PLL values into
 * main-form controls, and packs the derived N, P, Q, R fields into DevSelectForm.memory. The click
 * handler then syncs the register views, may write the registers to the EVM, and shows the main
 * form; Skip and Back hand control to the device-selection and wizard forms instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class SetupSelectionForm : Form
    {
        /// <summary>
        /// Upper bound on the device pictures created in the constructor.
        /// setupSelectionComboBox_SelectedIndexChanged indexes pictureBox by device position, so a
        /// solution listing more than 50 devices would run past the array.
        /// </summary>
        public const int MAXOUTPUTS = 50;
        /// <summary>
        /// One hidden PictureBox per possible device row, stacked 45 pixels apart below the
        /// designer controls; only as many as the current solution has devices are made visible.
        /// </summary>
        public PictureBox[] pictureBox = new PictureBox[MAXOUTPUTS];
        /// <summary>
        /// Set in viewSetupButton_Click when the user answers Yes to the write prompt, and cleared
        /// on No or right after WriteRegistersToEVM, so it is false again once the handler has
        /// finished a write.
        /// </summary>
        public bool writeSolutionToEVM = false;
        /// <summary>
        /// True only while viewSetupButton_Click runs: set by its first statement and cleared by
        /// its last. It is public, so code reached during that handler, such as main-form handlers
        /// fired by its control changes, can read it.
        /// </summary>
        public bool workingWizard = false;



        /// <summary>
        /// Builds the designer controls, then adds the picture rows in code; those rows are not
        /// part of InitializeComponent.
        /// </summary>
        public SetupSelectionForm()
        {
            // Any exception during construction is caught and reported with a message box; the
            // form object is still created, possibly with only some of its picture rows in place.
            try
            {
                InitializeComponent();

                // OwnerDrawVariable makes the list box raise DrawItem for every item instead of
                // painting text itself, so devicesListBox_DrawItem draws each entry and also
                // drives the tooltip.
                devicesListBox.DrawMode = DrawMode.OwnerDrawVariable;
                devicesListBox.DrawItem += new DrawItemEventHandler(devicesListBox_DrawItem);

                // All MAXOUTPUTS pictures are created up front and hidden, so the selection
                // handler only swaps images and toggles visibility rather than adding and removing
                // controls.
                for (int i = 0; i < MAXOUTPUTS; i++)
                {
                    pictureBox[i] = new PictureBox();
                    pictureBox[i].Name = "exampleImage" + i;
                    pictureBox[i].Visible = false;

                    this.Controls.Add(pictureBox[i]);
                    pictureBox[i].ResumeLayout(false);
                    pictureBox[i].PerformLayout();
                    // x is 60 and y is 150 + 45·i with a 177×41 box, so rows leave a 4-pixel gap:
                    // i = 0 sits at y 150, i = 2 at y 240. The 45-pixel step matches the height
                    // formula 245 + 45·i used when the form is resized for a solution.
                    pictureBox[i].SetBounds(40 + 20, 50 + 100 + 45 * i, 177, 41);
                }


            }
            catch
            {
                MessageBox.Show("ClockPro GUI - SetupSelection Form Contructor FAILED");
            }


        }

        /// <summary>
        /// Applies the selected solution and device. The order matters: the main form's selectors
        /// are set first, chooseConfiguration rewrites controls and register memory, outputs are
        /// refreshed, the main form is synced from memory and every register view is reloaded, and
        /// only then may the registers go to the EVM. A device must be selected, since the
        /// comparisons below call ToString on the main list's SelectedItem.
        /// </summary>
        private void viewSetupButton_Click(object sender, EventArgs e)
        {
            workingWizard = true;
            // Index into selectDeviceComboBox of the entry to write to; it is only used when
            // writeSolutionToEVM has been set by a Yes answer.
            int tempWriteIndex = 0;
            MainForm.mainFormShow = 1;
            // Mirrors the choice into the main form. Its devicesListBox was filled by
            // setupSelectionComboBox_SelectedIndexChanged with the same items in the same order,
            // so the device index copied on the next line points at the same entry.
            Program.mainForm.selectSetupDevComboBox.SelectedIndex = setupSelectionComboBox.SelectedIndex;
            Program.mainForm.devicesListBox.SelectedIndex = devicesListBox.SelectedIndex;

            // Update candidate solution in Register forms
            for (int i = 0; i < 4; i++)
            {
                // Selects the matching entry among the first four of selectDeviceComboBox by
                // comparing the device name with characters 8–14 of each entry. Names built in
                // setupSelectionComboBox_SelectedIndexChanged are seven characters: a
                // five-character prefix, then type v, then 2v+1, so v = 2 ends in "25". Each of
                // those four entries must be at least 15 characters long or Substring throws; if
                // several match, the last one wins.
                if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(8, 7))
                    Program.mainForm.selectDeviceComboBox.SelectedIndex = i;
            }

            // wizardSelectFlag is raised only for the duration of chooseConfiguration, whose
            // control changes fire main-form event handlers that can read it.
            Program.mainForm.wizardSelectFlag = true;

            // Reads the solution from WizardForm's static tables using the same two indices just
            // copied into the main form.
            chooseConfiguration(WizardForm.deviceList, setupSelectionComboBox.SelectedIndex, devicesListBox.SelectedIndex);
           
            Program.mainForm.wizardSelectFlag = false;

            // Picks the signal source from the input frequency and the parity of the solution
            // index: fin ≤ 32 with an even index selects entry 0, any other case entry 2. For
            // example fin 25 with solution index 1 gives 2, and fin 40 gives 2 whatever the index.
            if (WizardForm.fin <= 32)
            {
                if (Program.mainForm.selectSetupDevComboBox.SelectedIndex % 2 == 0)
                    Program.mainForm.SignalSourceComboBox.SelectedIndex = 0;
                else
                    Program.mainForm.SignalSourceComboBox.SelectedIndex = 2;
            }
            else
                Program.mainForm.SignalSourceComboBox.SelectedIndex = 2;

            

            // Focus is called on each fVCO box and then pDiv2TextBox in turn. When the main form
            // can take focus, each call moves focus off the previous box, so that box's focus-loss
            // handling runs on the values chooseConfiguration wrote, before RefreshOutputs; focus
            // ends on pDiv2TextBox.
            Program.mainForm.fVCO1TextBox.Focus();
            Program.mainForm.fVCO2TextBox.Focus();
            Program.mainForm.fVCO3TextBox.Focus();
            Program.mainForm.fVCO4TextBox.Focus();
            Program.mainForm.pDiv2TextBox.Focus();

            // resetPPMFlag is raised only around this RefreshOutputs call and lowered right after
            // it.
            Program.mainForm.resetPPMFlag = true;
            Program.mainForm.RefreshOutputs();
            Program.mainForm.resetPPMFlag = false;

            // Runs after chooseConfiguration has patched DevSelectForm.memory, so the main form is
            // synced from register values that already include the new N, P, Q, R fields.
            Program.mainForm.SyncMainWithRegisters(ref DevSelectForm.memory.register);

            // Reloads the direct register view, the main form's register fields and the bit viewer
            // from the just-synced state, in that order.
            Program.mainForm.directRegisterForm.LoadRegistersDirectForm();
            Program.mainForm.LoadRegistersInForm();
            Program.mainForm.bitViewerForm.RefreshAllBits();

            // The loop below runs only when the combo holds more than the four entries matched
            // earlier; every entry, the first four included, is then compared on its first seven
            // characters rather than on characters 8–14.
            if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
            {
                // Check whether device is connected
                for (int i = 0; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                {
                    // Each entry whose first seven characters equal the device name prompts the
                    // user separately. The last Yes sets tempWriteIndex, while a No on a later
                    // match clears writeSolutionToEVM again, so only the answer to the final match
                    // decides whether a write happens.
                    if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                    {
                        // Ask to writeDevice()
                        if (MessageBox.Show("Device detected, would you like to write solution to EVM?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            tempWriteIndex = i;
                            writeSolutionToEVM = true;
                        }
                        else
                        {
                            writeSolutionToEVM = false;
                            // On No, the selection falls back to the matching entry among the
                            // first four, by the same rule as at the top of this handler.
                            for (int j = 0; j < 4; j++)
                            {
                                if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[j].ToString().Substring(8, 7))
                                    Program.mainForm.selectDeviceComboBox.SelectedIndex = j;
                            }
                        }
                    }
                }
            }

            // backUpSetup runs while the earlier selectDeviceComboBox selection is still active;
            // only afterwards is the combo moved to tempWriteIndex and WriteRegistersToEVM called.
            if (writeSolutionToEVM)
            {
                // Make backup of old solution        
                Program.mainForm.backUpSetup();
                Program.mainForm.selectDeviceComboBox.SelectedIndex = tempWriteIndex;
                Program.mainForm.WriteRegistersToEVM();
                writeSolutionToEVM = false;
            }

            // First display of the main form: it is sized to its background image plus the menu
            // strip before being shown. If either dimension exceeds the primary screen, it is
            // clamped to the screen and scrolls over an area of at least 950×650. For example a
            // 1000×700 background with a 24-pixel menu gives 1000×724, which on a 1280×720 screen
            // becomes 1280×720 with scrolling.
            if (!Program.mainForm.Visible)
            {
                this.Hide();
                Program.mainForm.Enabled = true;

                Program.mainForm.Size = new Size(Program.mainForm.backGroundPictureBox.Size.Width, Program.mainForm.backGroundPictureBox.Size.Height + Program.mainForm.menuStrip1.Size.Height);
                Program.mainForm.AutoSize = true;
                if (Screen.PrimaryScreen.Bounds.Size.Height < Program.mainForm.Size.Height || Screen.PrimaryScreen.Bounds.Size.Width < Program.mainForm.Bounds.Size.Width)
                {
                    Program.mainForm.Size = Screen.PrimaryScreen.Bounds.Size;
                    Program.mainForm.AutoScroll = true;
                    Program.mainForm.AutoScrollMinSize = new Size(950, 650);
                }

                Program.mainForm.Show();
            }
            else
            {
                // The main form is already on screen, so it is only re-enabled and raised.
                this.Hide();
                Program.mainForm.Enabled = true;
                Program.mainForm.BringToFront();

            }
            Program.mainForm.lifeUpdateCheckBox.Checked = true;

            // Reuses the main form's own validation handler, passing FinTextBox as the sender and
            // this click's EventArgs.
            Program.mainForm.fVCO_wizard_Validation(Program.mainForm.FinTextBox, e); // Recalculate N,M,P,Q,R
            // Cleared last, after every main-form change made by this handler.
            workingWizard = false;
        }

        /// <summary>
        /// Public, so it can be called directly as well as by the combo's event. Each type value v
        /// in WizardForm.deviceList for the chosen solution becomes one list item named from v and
        /// one picture chosen by v, and the form height is fixed from the device count. Both lists
        /// get identical items in the same order, which viewSetupButton_Click relies on when it
        /// copies indices between them.
        /// </summary>
        public void setupSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both lists are emptied first so no item from the previous solution remains, and all
            // 50 pictures are hidden so rows beyond the new device count disappear.
            devicesListBox.Items.Clear();
            Program.mainForm.devicesListBox.Items.Clear();

            // Clear pictureBoxes
            for (int n = 0; n < MAXOUTPUTS; n++)
                pictureBox[n].Visible = false;

            for (int i = 0; i < WizardForm.deviceList[setupSelectionComboBox.SelectedIndex].Length; i++)
            {
                // The item text is the five-character prefix, then v, then 2v+1 as a number: v = 1
                // appends "1" and "3", v = 4 appends "4" and "9". The second argument is "Device"
                // plus the position, e.g. "Device0" for the first device.
                devicesListBox.Items.Add(new TaggedItem("CDCE9" +
                    WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] +
                    (((int)WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] * 2) + 1).ToString(),
                    "Device" + Convert.ToString(i)));

                Program.mainForm.devicesListBox.Items.Add(new TaggedItem("CDCE9" +
                    WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] +
                    (((int)WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] * 2) + 1).ToString(),
                    "Device" + Convert.ToString(i)));

                // Type values 1–4 each select their own image; any other value leaves the box with
                // whatever image it held from an earlier solution, or none, and it is still made
                // visible below.
                if ((int)WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] == 1)
                    pictureBox[i].Image = CDCE949Project.Properties.Resources.CDCE913_SS;
                if ((int)WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] == 2)
                    pictureBox[i].Image = CDCE949Project.Properties.Resources.CDCE925_SS;
                if ((int)WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] == 3)
                    pictureBox[i].Image = CDCE949Project.Properties.Resources.CDCE937_SS;
                if ((int)WizardForm.deviceList[setupSelectionComboBox.SelectedIndex][i] == 4)
                    pictureBox[i].Image = CDCE949Project.Properties.Resources.CDCE949_SS;


                pictureBox[i].Visible = true;
                // Recomputed on every pass, so the last device decides: with three devices the
                // final i is 2 and the height is 245 + 90 = 335. MaximumSize and MinimumSize set
                // to the same value fix the form at that size; those limits apply to the outer
                // form size, while ClientSize covers the area inside the borders.
                ClientSize = new Size(300, 245 + i * 45);
                this.MaximumSize = new Size(300, 245 + i * 45);
                this.MinimumSize = new Size(300, 245 + i * 45);
            }

            // Selects the first device, which redraws it as selected and so shows its tooltip
            // through devicesListBox_DrawItem. An empty device array leaves the list empty, and
            // index 0 is then out of range, which throws.
            devicesListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Paints one item and keeps the tooltip in step with the selection. The tooltip text comes
        /// from WizardForm.deviceTags at the current solution index and the item's position, so
        /// deviceTags must hold one entry per device in the same order as deviceList.
        /// </summary>
        private void devicesListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list box repaints with no items; there is nothing to draw then.
            if (e.Index < 0)
                return;

            string text = this.devicesListBox.GetItemText(this.devicesListBox.Items[e.Index]);
            e.DrawBackground();


            // The brush uses the state-dependent ForeColor, so a selected item's text contrasts
            // with the highlight painted by DrawBackground; the using block disposes it after each
            // item.
            using (SolidBrush newBrush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, e.Font,
                    newBrush, e.Bounds);
            }

            // The tooltip is anchored at the bottom-right corner of the selected item's rectangle;
            // drawing any unselected item hides it.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)  // if its the current item
            {
                toolTip.Show(WizardForm.deviceTags[setupSelectionComboBox.SelectedIndex][e.Index],
                devicesListBox, e.Bounds.Right, e.Bounds.Bottom);
            }
            else
            {
                toolTip.Hide(devicesListBox);
            }
            // Drawn last, so the focus rectangle lies over background and text.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Hides the tooltip once the pointer leaves the list; otherwise it is only removed when an
        /// unselected item is drawn.
        /// </summary>
        private void devicesListBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(devicesListBox);
        }

        /// <summary>
        /// Whenever this form becomes visible the wizard form is hidden; the null check covers the
        /// time before any wizard form exists.
        /// </summary>
        private void SetupSelectionForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true && Program.wizardForm != null)
            {
                Program.wizardForm.Hide();
                Program.wizardForm.Visible = false;
            }
        }

        /// <summary>
        /// Leaves the wizard result unused: clears both device lists, disables the main form's
        /// solution selector, device list and go button, and hands control to the device-selection
        /// form.
        /// </summary>
        private void skipSelButton_Click(object sender, EventArgs e)
        {
            
            // Setting index 4 throws ArgumentOutOfRangeException when DevSelectComboBox holds
            // fewer than five items, and the catch then selects the first entry.
            try
            {
                // pick last element
                Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = 4;
            }
            catch
            {
                Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = 0;
            }

     
            
            // Both lists are cleared so no stale device from the abandoned solution stays
            // selectable.
            devicesListBox.Items.Clear();
            Program.mainForm.devicesListBox.Items.Clear();

            Program.mainForm.selectSetupDevComboBox.Enabled = false;
            Program.mainForm.devicesListBox.Enabled = false;
            Program.mainForm.goButton.Enabled = false;
            // Hidden rather than closed, so this form object stays alive and can be shown again.
            this.Hide();
            Program.mainForm.devSelectForm.Show();

        }

        /// <summary>
        /// Applies one solution to the main form and register memory. The type value
        /// deviceList[setup][device] chooses how much is configured: values 1, 2, 3 and 4 set up 1,
        /// 2, 3 and 4 PLLs with 3, 5, 7 and 9 dividers. For each PLL the fVCO text becomes N and M,
        /// then P, Q and R, packed into four consecutive registers starting at 28, 44, 60 or 76,
        /// each block sixteen above the previous. All inputs come from WizardForm's static total_*
        /// tables indexed by [setup, device, ...].
        /// </summary>
        public void chooseConfiguration(object[][] deviceList, int setup, int device)
        {

            // Calculate best N,M,P,Q,R values
            uint n1 = 0;
            uint m1 = 0;



            uint n2 = 0, m2 = 0;
            uint n3 = 0, m3 = 0;
            uint n4 = 0, m4 = 0;

            // Each p, q, r set is filled from its own n and m; only the sets for the PLLs the
            // device type has are computed, and the rest stay 0 and unused.
            uint p1 = 0, q1 = 0, r1 = 0;
            uint p2 = 0, q2 = 0, r2 = 0;
            uint p3 = 0, q3 = 0, r3 = 0;
            uint p4 = 0, q4 = 0, r4 = 0;

            // Holds one register value during each read-modify-write below.
            uint scratch = 0;
           

            Program.mainForm.FinTextBox.Text = Convert.ToString(WizardForm.fin);
            Program.mainForm.directRegisterForm.FinTextBox.Text = Convert.ToString(WizardForm.fin);
            Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = Convert.ToString(WizardForm.fin);


            Program.mainForm.FinTextBox.SelectionStart = 0;
            // hexDefaultLoad stays true from here until after the switch, covering the
            // default-file load and every control change made for the device type.
            Program.mainForm.hexDefaultLoad = true;

         

            // deviceList holds boxed values; the (int) unbox succeeds only when the element is a
            // boxed int.
            switch ((int)deviceList[setup][device])
            {
                case 1:
                    // typeOfDevice is the type value minus one: 0 here, up to 3 for type 4.
                    DevSelectForm.memory.typeOfDevice = 0;
                    // The default file for this type is loaded before any register write; each
                    // write below except the first of a block reads the current register and keeps
                    // the bits it does not set, so the result builds on what was loaded.
                    SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE913_Default.hex");

                    Program.mainForm.ControlComboBox.SelectedIndex = 1; // Reload SYNC bit configuration

                    // Loads the register values into the form before the solution's own values
                    // overwrite individual controls.
                    Program.mainForm.LoadRegistersInForm();

                    // Hide unused PLL panels
                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = false;
                    Program.mainForm.pLL3Panel.Visible = false;
                    Program.mainForm.pLL4Panel.Visible = false;

                    // Disable unused PLL tabpages
                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = false;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = false;
                   
                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = false;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = false;


                    // Tabs for PLLs this type lacks also lose their titles.
                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "";

                    Program.mainForm.backGroundPictureBox.Image = CDCE949Project.Properties.Resources.Background4; // 913 Back

                    // Type 1 has three output dividers, taken from the first three slots of
                    // total_pdiv for this solution and device.
                    Program.mainForm.pDiv1TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup,device,0]);
                    Program.mainForm.pDiv2TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 1]);
                    Program.mainForm.pDiv3TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 2]);

                    // Enable Divider and PLL mux selections
                    // If value is set to 1 then sythesized, EXTSYNC or CLK1/3
                    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 2];

                    

                    // The last index of total_muxPLL selects a field for each PLL: 0 is the PLL
                    // mux state, 1 the fVCO value, 2 the sSCx_1DC selection and 3 the sSCx
                    // selection used here.
                    Program.mainForm.sSC1ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 3];




                    // Each divider's mux button is set from total_muxYx at that divider's
                    // position.
                    Program.mainForm.divider1MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 0]);
                    Program.mainForm.divider2MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 1]);
                    Program.mainForm.divider3MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 2]);

                    // The PLL mux state is set before the fVCO box because its status is read back
                    // below to choose the fVCO text.
                    Program.mainForm.pLL1MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 0, 0]);

                    Program.mainForm.pLL1ComboBox.SelectedIndex = 0;

                    Program.mainForm.sTxComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx1ComboBox.SelectedIndex = 1;

                    // With mux status 0 the fVCO box gets the fixed text "80"; otherwise it gets
                    // the solution's field-1 value, written here without the five-decimal rounding
                    // the other types apply.
                    if (Program.mainForm.pLL1MuxButton.status == 0)
                        Program.mainForm.fVCO1TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(WizardForm.total_muxPLL[setup, device, 0, 1]);

                    // Moves the caret back to the start of the box after the text change.
                    Program.mainForm.fVCO1TextBox.SelectionStart = 0;

                    // N and M are computed from Fin and fVCO as parsed back from the boxes, so the
                    // text just written is what counts; P, Q and R are then derived from N and M
                    // alone.
                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO1TextBox.Text), ref n1, ref m1);
                    
                    Program.mainForm.n1TextBox.Text = n1.ToString();
                    Program.mainForm.m1TextBox.Text = m1.ToString();      

                    CalculatorForm.calculateP_Q_RAndFvco(n1, m1, ref p1, ref q1, ref r1);


                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(28, ref scratch);
                    // The value just read is discarded: register 28 receives N bits 11:4 as a
                    // whole byte. For N = 0x2A5, (0x2A5 & 0xFF0) >> 4 = 0x2A.
                    scratch = (n1 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(28, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(29, ref scratch);
                    // Register 29 packs N bits 3:0 into its high nibble and R bits 8:5 into its
                    // low nibble; the first step keeps the old low nibble, the second keeps the
                    // new high one. For N = 0x2A5 and R = 0x1A5: high nibble 5, (0x1A5 & 0x1E0) >>
                    // 5 = 0xD, byte 0x5D.
                    scratch = (scratch & 0xF) | ((n1 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r1 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(29, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref scratch);
                    // Bits 7:3 take R bits 4:0 while the old bits 2:0 are kept for the Q step.
                    // With R = 0x1A5, R & 0x1F = 5 and 5 << 3 = 0x28, the value the next comment
                    // starts from.
                    scratch = (scratch & 0x07) | ((r1 & 0x1F) << 3);
                    // Register 30 bits 2:0 take Q bits 5:3. For Q = 43 (0x2B), (0x2B & 0x38) >> 3
                    // = 5, so the byte becomes 0x28 | 5 = 0x2D.
                    scratch = (scratch & 0xF8) | ((q1 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(30, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref scratch);
                    // Register 31 bits 7:5 take Q bits 2:0 and bits 4:0 are kept. For Q = 43, (43
                    // & 7) << 5 = 0x60.
                    scratch = (scratch & 0x1F) | ((q1 & 0x7) << 5);
                    // P lands in bits 4:2, and the 0xE3 mask keeps the Q bits 7:5 and bits 1:0. P
                    // is shifted without a mask, so it must be 0–7 to stay inside its field. For P
                    // = 3 with Q = 43 and old low bits 0: 0x60 | 0x0C = 0x6C.
                    scratch = (scratch & 0xE3) | (p1  << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(31, scratch);

                    break;
                case 2:
                    // Type 2: typeOfDevice 1, two PLLs and five dividers, configured in the same
                    // order as type 1.
                    DevSelectForm.memory.typeOfDevice = 1;
                    SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE925_Default.hex");
              

                    Program.mainForm.ControlComboBox.SelectedIndex = 1; // Reload SYNC bit configuration

                    Program.mainForm.LoadRegistersInForm();

                    // Hide unused PLL panels
                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = false;
                    Program.mainForm.pLL4Panel.Visible = false;

                    // Disable unused PLL tabpages
                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = false;
                    
                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = false;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = false;

                    // The PLL2 tabs get their titles back here, since a type 1 selection blanks
                    // them.
                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "";


                    Program.mainForm.backGroundPictureBox.Image = CDCE949Project.Properties.Resources.Background3; // 925 Back

                    Program.mainForm.pDiv1TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 0]);
                    Program.mainForm.pDiv2TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 1]);
                    Program.mainForm.pDiv3TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 2]);
                    Program.mainForm.pDiv4TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 3]);
                    Program.mainForm.pDiv5TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 4]);

                    // Enable Divider and PLL mux selections
                    // If value is set to 1 then sythesized, EXTSYNC or CLK1/3
                    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 2];
                    Program.mainForm.sSC2_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 1, 2];


                    Program.mainForm.sSC1ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 3];
                    Program.mainForm.sSC2ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 1, 3];


                    Program.mainForm.divider1MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 0]);
                    Program.mainForm.divider2MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 1]);
                    Program.mainForm.divider3MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 2]);
                    Program.mainForm.divider4MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 3]);
                    Program.mainForm.divider5MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 4]);

                    Program.mainForm.pLL1MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 0, 0]);
                    Program.mainForm.pLL2MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 1, 0]);

                    Program.mainForm.pLL1ComboBox.SelectedIndex = 0;
                    Program.mainForm.pLL2ComboBox.SelectedIndex = 0;


                    Program.mainForm.sTxComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx1ComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx2ComboBox.SelectedIndex = 1;

                    // Types 2 to 4 round the fVCO value to five decimals before writing it, so
                    // calculateNAndM receives the rounded value.
                    if (Program.mainForm.pLL1MuxButton.status == 0)
                        Program.mainForm.fVCO1TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 0, 1],5));

                    if (Program.mainForm.pLL2MuxButton.status == 0)
                        Program.mainForm.fVCO2TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 1, 1], 5));

                    Program.mainForm.fVCO1TextBox.SelectionStart = 0;
                    Program.mainForm.fVCO2TextBox.SelectionStart = 0;

                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO1TextBox.Text), ref n1, ref m1);
                    Program.mainForm.n1TextBox.Text = n1.ToString();
                    Program.mainForm.m1TextBox.Text = m1.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n1, m1, ref p1, ref q1, ref r1);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(28, ref scratch);
                    // PLL1's block at registers 28–31 uses exactly the packing traced for type 1.
                    scratch = (n1 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(28, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(29, ref scratch);
                    scratch = (scratch & 0xF) | ((n1 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r1 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(29, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref scratch);
                    scratch = (scratch & 0x07) | ((r1 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q1 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(30, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref scratch);
                    scratch = (scratch & 0x1F) | ((q1 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p1 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(31, scratch);

                    // PLL2 repeats the same steps with its own boxes; its packed fields go to
                    // registers 44–47, sixteen above PLL1's block, with the same bit layout.
                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO2TextBox.Text), ref n2, ref m2);
                    Program.mainForm.n2TextBox.Text = n2.ToString();
                    Program.mainForm.m2TextBox.Text = m2.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n2, m2, ref p2, ref q2, ref r2);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(44, ref scratch);
                    scratch = (n2 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(44, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref scratch);
                    scratch = (scratch & 0xF) | ((n2 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r2 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(45, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref scratch);
                    scratch = (scratch & 0x07) | ((r2 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q2 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(46, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref scratch);
                    scratch = (scratch & 0x1F) | ((q2 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p2 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(47, scratch);
                    break;
                case 3:
                    // Type 3: typeOfDevice 2, three PLLs and seven dividers, configured in the
                    // same order as the smaller types.
                    DevSelectForm.memory.typeOfDevice = 2;
                    SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE937_Default.hex");
                


                    Program.mainForm.ControlComboBox.SelectedIndex = 1; // Reload SYNC bit configuration

                    Program.mainForm.LoadRegistersInForm();

                    // Hide unused PLL panels
                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = true;
                    Program.mainForm.pLL4Panel.Visible = false;

                    // Disable unused PLL tabpages
                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = false;
                    
                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = false;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "";
                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "";


                    Program.mainForm.backGroundPictureBox.Image = CDCE949Project.Properties.Resources.Background2; // 937 Back

                    Program.mainForm.pDiv1TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 0]);
                    Program.mainForm.pDiv2TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 1]);
                    Program.mainForm.pDiv3TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 2]);
                    Program.mainForm.pDiv4TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 3]);
                    Program.mainForm.pDiv5TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 4]);
                    Program.mainForm.pDiv6TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 5]);
                    Program.mainForm.pDiv7TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 6]);

                    // Enable Divider and PLL mux selections
                    // If value is set to 1 then sythesized, EXTSYNC or CLK1/3
                    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 2];
                    Program.mainForm.sSC2_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 1, 2];
                    Program.mainForm.sSC3_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 2, 2];


                    Program.mainForm.sSC1ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 3];
                    Program.mainForm.sSC2ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 1, 3];
                    Program.mainForm.sSC3ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 2, 3];


                    Program.mainForm.divider1MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 0]);
                    Program.mainForm.divider2MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 1]);
                    Program.mainForm.divider3MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 2]);
                    Program.mainForm.divider4MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 3]);
                    Program.mainForm.divider5MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 4]);
                    Program.mainForm.divider6MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 5]);
                    Program.mainForm.divider7MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 6]);

                    Program.mainForm.pLL1MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 0, 0]);
                    Program.mainForm.pLL2MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 1, 0]);
                    Program.mainForm.pLL3MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 2, 0]);


                    Program.mainForm.pLL1ComboBox.SelectedIndex = 0;
                    Program.mainForm.pLL2ComboBox.SelectedIndex = 0;
                    Program.mainForm.pLL3ComboBox.SelectedIndex = 0;

                    Program.mainForm.sTxComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx1ComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx2ComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx3ComboBox.SelectedIndex = 1;

                    if (Program.mainForm.pLL1MuxButton.status == 0)
                        Program.mainForm.fVCO1TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 0, 1], 5));

                    if (Program.mainForm.pLL2MuxButton.status == 0)
                        Program.mainForm.fVCO2TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 1, 1], 5));

                    if (Program.mainForm.pLL3MuxButton.status == 0)
                        Program.mainForm.fVCO3TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 2, 1], 5));

                    Program.mainForm.fVCO1TextBox.SelectionStart = 0;
                    Program.mainForm.fVCO2TextBox.SelectionStart = 0;
                    Program.mainForm.fVCO3TextBox.SelectionStart = 0;

                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO1TextBox.Text), ref n1, ref m1);
                    Program.mainForm.n1TextBox.Text = n1.ToString();
                    Program.mainForm.m1TextBox.Text = m1.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n1, m1, ref p1, ref q1, ref r1);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(28, ref scratch);
                    scratch = (n1 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(28, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(29, ref scratch);
                    scratch = (scratch & 0xF) | ((n1 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r1 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(29, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref scratch);
                    scratch = (scratch & 0x07) | ((r1 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q1 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(30, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref scratch);
                    scratch = (scratch & 0x1F) | ((q1 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p1 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(31, scratch);


                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO2TextBox.Text), ref n2, ref m2);
                    Program.mainForm.n2TextBox.Text = n2.ToString();
                    Program.mainForm.m2TextBox.Text = m2.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n2, m2, ref p2, ref q2, ref r2);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(44, ref scratch);
                    scratch = (n2 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(44, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref scratch);
                    scratch = (scratch & 0xF) | ((n2 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r2 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(45, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref scratch);
                    scratch = (scratch & 0x07) | ((r2 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q2 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(46, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref scratch);
                    scratch = (scratch & 0x1F) | ((q2 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p2 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(47, scratch);

                    // PLL3 follows the same steps; its fields go to registers 60–63 with the same
                    // layout as 28–31.
                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO3TextBox.Text), ref n3, ref m3);
                    Program.mainForm.n3TextBox.Text = n3.ToString();
                    Program.mainForm.m3TextBox.Text = m3.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n3, m3, ref p3, ref q3, ref r3);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(60, ref scratch);
                    scratch = (n3 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(60, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(61, ref scratch);
                    scratch = (scratch & 0xF) | ((n3 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r3 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(61, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(62, ref scratch);
                    scratch = (scratch & 0x07) | ((r3 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q3 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(62, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(63, ref scratch);
                    scratch = (scratch & 0x1F) | ((q3 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p3 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(63, scratch);


                    break;
                case 4:
                    // Type 4: typeOfDevice 3, four PLLs and nine dividers, with every panel and
                    // tab enabled and titled.
                    DevSelectForm.memory.typeOfDevice = 3;
                    SaveLoad.OpenHexIntel(Program.ProjectPath + "\\DefaultSetups\\CDCE949_Default.hex");


                    Program.mainForm.ControlComboBox.SelectedIndex = 1; // Reload SYNC bit configuration

                    Program.mainForm.LoadRegistersInForm();

                    // Show all PLL panels
                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = true;
                    Program.mainForm.pLL4Panel.Visible = true;

                    // Enable all PLL tabpages
                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = true;

                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = true;

                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "PLL4 Registers";

                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "PLL4 Registers";

                    Program.mainForm.backGroundPictureBox.Image = CDCE949Project.Properties.Resources.Background1; // 949 Back

                    Program.mainForm.pDiv1TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 0]);
                    Program.mainForm.pDiv2TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 1]);
                    Program.mainForm.pDiv3TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 2]);
                    Program.mainForm.pDiv4TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 3]);
                    Program.mainForm.pDiv5TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 4]);
                    Program.mainForm.pDiv6TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 5]);
                    Program.mainForm.pDiv7TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 6]);
                    Program.mainForm.pDiv8TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 7]);
                    Program.mainForm.pDiv9TextBox.Text = Convert.ToString(WizardForm.total_pdiv[setup, device, 8]);


                    // Enable Divider and PLL mux selections
                    // If value is set to 1 then sythesized, EXTSYNC or CLK1/3
                    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 2];
                    Program.mainForm.sSC2_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 1, 2];
                    Program.mainForm.sSC3_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 2, 2];
                    Program.mainForm.sSC4_1DCComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 3, 2];

                    Program.mainForm.sSC1ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 0, 3];
                    Program.mainForm.sSC2ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 1, 3];
                    Program.mainForm.sSC3ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 2, 3];
                    Program.mainForm.sSC4ComboBox.SelectedIndex = (int)WizardForm.total_muxPLL[setup, device, 3, 3];

                    Program.mainForm.divider1MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 0]);
                    Program.mainForm.divider2MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 1]);
                    Program.mainForm.divider3MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 2]);
                    Program.mainForm.divider4MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 3]);
                    Program.mainForm.divider5MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 4]);
                    Program.mainForm.divider6MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 5]);
                    Program.mainForm.divider7MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 6]);
                    Program.mainForm.divider8MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 7]);
                    Program.mainForm.divider9MuxButton.ChangeStatus((uint)WizardForm.total_muxYx[setup, device, 8]);

                    Program.mainForm.pLL1MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 0, 0]);
                    Program.mainForm.pLL2MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 1, 0]);
                    Program.mainForm.pLL3MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 2, 0]);
                    Program.mainForm.pLL4MuxButton.ChangeStatus((uint)WizardForm.total_muxPLL[setup, device, 3, 0]);

                    Program.mainForm.pLL1ComboBox.SelectedIndex = 0;
                    Program.mainForm.pLL2ComboBox.SelectedIndex = 0;
                    Program.mainForm.pLL3ComboBox.SelectedIndex = 0;
                    Program.mainForm.pLL4ComboBox.SelectedIndex = 0;

                    Program.mainForm.sTxComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx1ComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx2ComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx3ComboBox.SelectedIndex = 1;
                    Program.mainForm.sTx4ComboBox.SelectedIndex = 1;

                    if (Program.mainForm.pLL1MuxButton.status == 0)
                        Program.mainForm.fVCO1TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 0, 1], 5));
                    if (Program.mainForm.pLL2MuxButton.status == 0)
                        Program.mainForm.fVCO2TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 1, 1], 5));
                    if (Program.mainForm.pLL3MuxButton.status == 0)
                        Program.mainForm.fVCO3TextBox.Text = "80";
                    else
                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 2, 1], 5));
                    if (Program.mainForm.pLL4MuxButton.status == 0)
                        Program.mainForm.fVCO4TextBox.Text = "80"; 
                    else
                        Program.mainForm.fVCO4TextBox.Text = Convert.ToString(Math.Round(WizardForm.total_muxPLL[setup, device, 3, 1], 5));

                    Program.mainForm.fVCO1TextBox.SelectionStart = 0;
                    Program.mainForm.fVCO2TextBox.SelectionStart = 0;
                    Program.mainForm.fVCO3TextBox.SelectionStart = 0;
                    Program.mainForm.fVCO4TextBox.SelectionStart = 0;

                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO1TextBox.Text), ref n1, ref m1);
                    Program.mainForm.n1TextBox.Text = n1.ToString();
                    Program.mainForm.m1TextBox.Text = m1.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n1, m1, ref p1, ref q1, ref r1);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(28, ref scratch);
                    scratch = (n1 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(28, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(29, ref scratch);
                    scratch = (scratch & 0xF) | ((n1 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r1 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(29, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref scratch);
                    scratch = (scratch & 0x07) | ((r1 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q1 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(30, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref scratch);
                    scratch = (scratch & 0x1F) | ((q1 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p1 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(31, scratch);


                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO2TextBox.Text), ref n2, ref m2);
                    Program.mainForm.n2TextBox.Text = n2.ToString();
                    Program.mainForm.m2TextBox.Text = m2.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n2, m2, ref p2, ref q2, ref r2);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(44, ref scratch);
                    scratch = (n2 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(44, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref scratch);
                    scratch = (scratch & 0xF) | ((n2 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r2 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(45, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref scratch);
                    scratch = (scratch & 0x07) | ((r2 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q2 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(46, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref scratch);
                    scratch = (scratch & 0x1F) | ((q2 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p2 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(47, scratch);

                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO3TextBox.Text), ref n3, ref m3);
                    Program.mainForm.n3TextBox.Text = n3.ToString();
                    Program.mainForm.m3TextBox.Text = m3.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n3, m3, ref p3, ref q3, ref r3);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(60, ref scratch);
                    scratch = (n3 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(60, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(61, ref scratch);
                    scratch = (scratch & 0xF) | ((n3 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r3 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(61, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(62, ref scratch);
                    scratch = (scratch & 0x07) | ((r3 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q3 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(62, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(63, ref scratch);
                    scratch = (scratch & 0x1F) | ((q3 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p3 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(63, scratch);

                    CalculatorForm.calculateNAndM(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(Program.mainForm.fVCO4TextBox.Text), ref n4, ref m4);
                    Program.mainForm.n4TextBox.Text = n4.ToString();
                    Program.mainForm.m4TextBox.Text = m4.ToString();
                    CalculatorForm.calculateP_Q_RAndFvco(n4, m4, ref p4, ref q4, ref r4);

                    // Write back to memory
                    DevSelectForm.memory.ReadRegisterFromMemory(76, ref scratch);
                    // PLL4 follows the same steps; its fields go to registers 76–79 with the same
                    // layout as 28–31.
                    scratch = (n4 & 0xFF0) >> 4;
                    DevSelectForm.memory.WriteRegisterToMemory(76, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(77, ref scratch);
                    scratch = (scratch & 0xF) | ((n4 & 0xF) << 4);
                    scratch = (scratch & 0xF0) | ((r4 & 0x1E0) >> 5);
                    DevSelectForm.memory.WriteRegisterToMemory(77, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(78, ref scratch);
                    scratch = (scratch & 0x07) | ((r4 & 0x1F) << 3);
                    scratch = (scratch & 0xF8) | ((q4 & 0x38) >> 3);
                    DevSelectForm.memory.WriteRegisterToMemory(78, scratch);

                    DevSelectForm.memory.ReadRegisterFromMemory(79, ref scratch);
                    scratch = (scratch & 0x1F) | ((q4 & 0x7) << 5);
                    scratch = (scratch & 0xE3) | (p4 << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(79, scratch);


                    break;
                // Any other type value gets the four-PLL layout and typeOfDevice 3, but no default
                // file, divider, mux or register values, so those controls keep whatever they held
                // before.
                default:
                    DevSelectForm.memory.typeOfDevice = 3;
                    Program.mainForm.pLL1Panel.Visible = true;
                    Program.mainForm.pLL2Panel.Visible = true;
                    Program.mainForm.pLL3Panel.Visible = true;
                    Program.mainForm.pLL4Panel.Visible = true;
                    Program.mainForm.directRegisterForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL4TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL1TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL2TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL3TabPage.Enabled = true;
                    Program.mainForm.bitViewerForm.pLL4TabPage.Enabled = true;
                    Program.mainForm.directRegisterForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.directRegisterForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.directRegisterForm.pLL4TabPage.Text = "PLL4 Registers";
                    Program.mainForm.bitViewerForm.pLL2TabPage.Text = "PLL2 Registers";
                    Program.mainForm.bitViewerForm.pLL3TabPage.Text = "PLL3 Registers";
                    Program.mainForm.bitViewerForm.pLL4TabPage.Text = "PLL4 Registers";
                    Program.mainForm.backGroundPictureBox.Image = CDCE949Project.Properties.Resources.Background1; // 949 Back
                    break;
            }

            // Cleared only after every control change for the chosen type has been made.
            Program.mainForm.hexDefaultLoad = false;

            // Without a wizard form instance, fixed control and crystal-load selections are
            // applied; otherwise the per-output ppm values are filled from the wizard's results.
            if (Program.wizardForm == null)
            {
                Program.mainForm.ControlComboBox.SelectedIndex = 1;
                Program.mainForm.crystalLoadComboBox.SelectedIndex = 10;
            }
            else
            {
                // Nine slots, one per possible output. total_yx maps each output to an index into
                // total_Generated, and -1 marks an output with no generated value, stored as 0.
                // For example total_yx[setup, device, 2] = 5 sets ppmStrings[2] to
                // total_Generated[setup, device, 5].
                for (int j = 0; j < 9; j++)
                {
                    if (WizardForm.total_yx[setup, device, j] == -1)                    
                        Program.mainForm.ppmStrings[j] = 0;
                    else
                        Program.mainForm.ppmStrings[j] = Program.wizardForm.total_Generated[setup, device, WizardForm.total_yx[setup, device, j]];
                }
            }

            // The identification fields are reset to fixed text each time a solution is applied.
            Program.mainForm.vendorTextBox.Text = "1";
            Program.mainForm.revisionTextBox.Text = "0";
            Program.mainForm.dieIdentTextBox.Text = "0";
            Program.mainForm.slaveAddressTextBox.Text = "0";

            // Recomputes the outputs from all the controls set above.
            Program.mainForm.RefreshOutputs();

        }

        /// <summary>
        /// Intercepts the window close message (WM_CLOSE, 0x0010 in Windows). It never reaches
        /// base.WndProc, so the form is not closed and can be shown again. With the main form
        /// visible and enabled, this form hides and the application exits; visible but disabled,
        /// this form hides and the main form is re-enabled; hidden and disabled, this form stays up
        /// and the main form is only enabled; hidden and enabled, the application exits.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            const int WM_CLOSE = 0x0010;

            if (m.Msg == WM_CLOSE)
            {
                if (Program.mainForm.Visible)
                    this.Hide();
                if (!Program.mainForm.Enabled)
                    Program.mainForm.Enabled = true;
                else
                    Application.Exit();


            }
            else
            {
                // Every other message gets the default handling.
                base.WndProc(ref m);
            }

            // Runs after every message, so while this form is visible the wizard form is hidden
            // again, by the same rule as SetupSelectionForm_VisibleChanged.
            if (this.Visible == true && Program.wizardForm != null)
            {
                Program.wizardForm.Hide();
                Program.wizardForm.Visible = false;
            }


        }

        /// <summary>
        /// Returns to the wizard form, raising it if already visible or showing it otherwise.
        /// Program.wizardForm is used without a null check, so it must exist when Back is pressed.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            if (Program.wizardForm.Visible)
            {
                this.Visible = false;
                Program.wizardForm.BringToFront();
            }
            else
            {
                this.Visible = false;
                Program.wizardForm.Show();
            }
        }

    }
}
