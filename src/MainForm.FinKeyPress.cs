/*
 * Handles Enter in the main form's Fin box. Validations.InputFrequency checks the typed frequency,
 * then eight VCO frequencies (two register configurations for each of four PLLs) are computed from
 * Fin and the N, R, P and Q boxes of directRegisterForm. With validation mode on, each Fvco of a
 * visible PLL panel outside 80–230 MHz is listed in an Abort/Retry/Ignore dialog. Abort restores
 * the previous Fin, Retry searches new register values near the broken limit and writes them to
 * both forms, the device and the bit viewer, and Ignore turns validation off and replays the Fvco
 * Leave handlers.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    partial class MainForm
    {
        /// <summary>
        /// This method is triggered after a key was released within the Fin native text box.It also handles the calculations for Fvco1, Fvco2, Fvco3, Fvco4.
        /// </summary>
        /// <param name="sender">Receives the happening object which threw the event.</param>
        /// <param name="e">Receives the number of the key pressed.</param>
        public void FinTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            /* Declaring variables for Fvco calculations. */
            uint[,] myRegisters = new uint[8, 5];
            // One flag per Fvco, indexed t = 2 * (PLL number - 1) + configuration, so PLL1 uses 0
            // and 1 and PLL4 uses 6 and 7. myNumbers and the first dimension of myRegisters share
            // the same layout, and the message and Retry loops decode it back with t / 2 and t %
            // 2.
            bool[] outRange = new bool[8];
            // Holds each computed Fvco in MHz. During Retry a flagged entry is overwritten with
            // the search target (80, 81, 229 or 230), and the VCO range combo boxes are later
            // chosen from that target.
            double[] myNumbers = new double[8];
            // Count of flagged Fvcos. It alone decides whether the dialog is shown, and it stays 0
            // when validation mode is off, because every increment sits inside the
            // validationCheckBox.Checked branch.
            int fvcoOutRange = 0;

            /* Initializing validations for all PLL's. */
            outRange[0] = false;
            outRange[1] = false;
            outRange[2] = false;
            outRange[3] = false;
            outRange[4] = false;
            outRange[5] = false;
            outRange[6] = false;
            outRange[7] = false;

            /* Stores variables to use in case user wants to discard changes. */
            backupFin = lastFin;
            string lastArrayFVCO1 = lastFVCO1;
            string lastArrayFVCO2 = lastFVCO2;
            string lastArrayFVCO3 = lastFVCO3;
            string lastArrayFVCO4 = lastFVCO4;
            // Seeded with the main form's last accepted Fin and passed by ref to
            // Validations.InputFrequency. Whatever it holds after a successful check becomes the
            // new lastFin.
            string arrayFin = Program.mainForm.lastFin;

            /* Message in case Fvco is out of range */
            string validationMsg = "Fin caused Fvco values out of range(80MHz - 230 MHz) in some PLLs: \n \n";

            try
            {
                /* If enter key was pressed... */
                if (e.KeyChar == (char)13)
                {
                    /* If Fin value has something written... */
                    if (FinTextBox.Text != "")
                    {
                        /* Declaring variable to control what PLL's box is enabled and visible and pass it to Validations. */
                        bool[] myPLLEV = new bool[4];
                        // Index 0–3 stands for PLL1–PLL4, and a PLL counts only when its group box
                        // is both enabled and visible. The array is passed to the input check and
                        // reused by the Ignore branch to pick which Fvco Leave handlers to run.
                        myPLLEV[0] = Program.mainForm.pLL1GroupBox.Enabled && Program.mainForm.pLL1GroupBox.Visible;
                        myPLLEV[1] = Program.mainForm.pLL2GroupBox.Enabled && Program.mainForm.pLL2GroupBox.Visible;
                        myPLLEV[2] = Program.mainForm.pLL3GroupBox.Enabled && Program.mainForm.pLL3GroupBox.Visible;
                        myPLLEV[3] = Program.mainForm.pLL4GroupBox.Enabled && Program.mainForm.pLL4GroupBox.Visible;

                        /* If Fin follows the limitations set by Validations... */
                        if (Validations.InputFrequency(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Program.mainForm.SignalSourceComboBox.SelectedIndex, myPLLEV, Program.mainForm.validationCheckBox.Checked, ref arrayFin))
                        {
                            /* Store this Fin value. */
                            Program.mainForm.lastFin = arrayFin;

                            /* Calculate values of Fvco1 to Fvco4 (they could be out of range as required) */
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N0TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL1R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q0TextBox.Text), ref myNumbers[0]);
                            // Even indexes of myNumbers take the N0/R0/P0/Q0 boxes and odd ones
                            // the N1/R1/P1/Q1 boxes of the same PLL, so PLL3 configuration 1, for
                            // example, lands in myNumbers[5]. All eight are computed whether or
                            // not the PLL is shown, so an unparsable register box of a hidden PLL
                            // still ends in the catch block.
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N1TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL1R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q1TextBox.Text), ref myNumbers[1]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N0TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL2R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q0TextBox.Text), ref myNumbers[2]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N1TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL2R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q1TextBox.Text), ref myNumbers[3]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N0TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL3R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q0TextBox.Text), ref myNumbers[4]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N1TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL3R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q1TextBox.Text), ref myNumbers[5]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N0TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL4R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q0TextBox.Text), ref myNumbers[6]);
                            // Each call passes Fin first, then N, R, P and Q in that order, and
                            // receives its result through ref into the matching myNumbers slot;
                            // Fin is parsed again from the text box for every call.
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N1TextBox.Text),
                                Convert.ToDouble(directRegisterForm.pLL4R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q1TextBox.Text), ref myNumbers[7]);

                            /* If validation mode is checked... */
                            if (Program.mainForm.validationCheckBox.Checked)
                            {
                                /* If PLL1 is enabled... */
                                if (Program.mainForm.pLL1Panel.Visible)
                                {
                                    /* If each Fvco for PLL1 is out of range... */
                                    if (myNumbers[0] < 80.0 || myNumbers[0] > 230.0)
                                    {
                                        /* Set validation of Fvco1_0 PLL1 to true. */
                                        outRange[0] = true;
                                        // The limits are inclusive: exactly 80.0 or 230.0 passes,
                                        // while 79.99 or 230.01 is flagged. Only PLLs whose panel
                                        // is visible are tested; the panel is a different control
                                        // from the group box read into myPLLEV.
                                        fvcoOutRange += 1;
                                    }

                                    // The second configuration of the same PLL is tested on its
                                    // own, so one PLL can add 0, 1 or 2 to the count.
                                    if (myNumbers[1] < 80.0 || myNumbers[1] > 230.0)
                                    {
                                        /* Set validation of Fvco1_1 PLL1 to true. */
                                        outRange[1] = true;
                                        fvcoOutRange += 1;
                                    }
                                }

                                /* If PLL2 is enabled... */
                                if (Program.mainForm.pLL2Panel.Visible)
                                {
                                    /* If each Fvco for PLL2 is out of range... */
                                    if (myNumbers[2] < 80.0 || myNumbers[2] > 230.0)
                                    {
                                        /* Set validation of Fvco2_0 PLL2 to true. */
                                        outRange[2] = true;
                                        fvcoOutRange += 1;
                                    }

                                    if (myNumbers[3] < 80.0 || myNumbers[3] > 230.0)
                                    {
                                        /* Set validation of Fvco2_1 PLL2 to true. */
                                        outRange[3] = true;
                                        fvcoOutRange += 1;
                                    }
                                }

                                /* If PLL3 is enabled... */
                                if (Program.mainForm.pLL3Panel.Visible)
                                {
                                    /* If each Fvco for PLL3 is out of range... */
                                    if (myNumbers[4] < 80.0 || myNumbers[4] > 230.0)
                                    {
                                        /* Set validation of Fvco3_0 PLL3 to true. */
                                        outRange[4] = true;
                                        // PLL3 and PLL4 follow the same pattern with indexes 4–5
                                        // and 6–7. A hidden panel leaves both of its flags false,
                                        // so its Fvcos are never listed or adjusted.
                                        fvcoOutRange += 1;
                                    }

                                    if (myNumbers[5] < 80.0 || myNumbers[5] > 230.0)
                                    {
                                        /* Set validation of Fvco3_1 PLL3 to true. */
                                        outRange[5] = true;
                                        fvcoOutRange += 1;
                                    }
                                }

                                /* If PLL4 is enabled... */
                                if (Program.mainForm.pLL4Panel.Visible)
                                {
                                    /* If each Fvco for PLL4 is out of range... */
                                    if (myNumbers[6] < 80.0 || myNumbers[6] > 230.0)
                                    {
                                        /* Set validation of Fvco4_0 PLL4 to true. */
                                        outRange[6] = true;
                                        fvcoOutRange += 1;
                                    }

                                    if (myNumbers[7] < 80.0 || myNumbers[7] > 230.0)
                                    {
                                        /* Set validation of Fvco4_1 PLL4 to true. */
                                        outRange[7] = true;
                                        fvcoOutRange += 1;
                                    }
                                }
                            }
                            
                            /* If validation mode is enabled and some Fvco values are out of range... */
                            if (fvcoOutRange!=0)
                            {
                                /* Build the list of out of range Fvco values. */
                                for (int t = 0; t < 8; t++ )
                                {
                                    /* If this Fvco is out of range... */
                                    if (outRange[t] == true)
                                        validationMsg += " - Fvco_" + t % 2 + " PLL " + (t / 2 + 1) + ". is out of range. \n";
                                }

                                // Each flagged index was printed as "Fvco_" + t % 2 + " PLL " + (t
                                // / 2 + 1), so index 5 reads "Fvco_1 PLL 3". This line then
                                // explains the three buttons, whose results are handled by the
                                // three separate if blocks below.
                                validationMsg += " \n Abort   Return to previous values. \n Retry   Modify values and try to find a solution. \n Ignore  Turn off the Limit Validation Mode.";

                                /* Write in msgBox to ask the user what to do and store his option. */
                                DialogResult outResult = MessageBox.Show(validationMsg, "Fvco Error", MessageBoxButtons.AbortRetryIgnore);

                                /* If user chose Abort restore to previous values. */
                                if (outResult == DialogResult.Abort)
                                {
                                    // This method has written no register values before this
                                    // point, so restoring Fin in both the main form and the
                                    // register form is all that Abort does here.
                                    lastFin = backupFin;
                                    FinTextBox.Text = lastFin;
                                    directRegisterForm.FinTextBox.Text = lastFin;
                                }

                                /* If user chose Retry try to modify values and try to find a solution. */
                                if (outResult == DialogResult.Retry)
                                {
                                    /* Check Fvco to get a valid input near the original one input. */
                                    for (int t = 0; t < 8; t++)
                                    {
                                        /* If this Fvco is out of range... */
                                        if (outRange[t] == true)
                                        {
                                            /* Modify specific Fvco. */
                                            if (myNumbers[t] < 80.0)
                                                myNumbers[t] = 80.0;
                                            else if (myNumbers[t] > 230.0)
                                                myNumbers[t] = 230.0;

                                            // Row t of myRegisters receives the search results in
                                            // fixed columns: 0 is M, 1 is N, 2 is P, 3 is Q and 4
                                            // is R, as the text box writes below show. The
                                            // out-of-range value was just clamped to the broken
                                            // limit, so a computed 60 MHz becomes a target of 80
                                            // and 250 MHz becomes 230. calculateNAndM then fills N
                                            // and M for Fin and that target.
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), myNumbers[t], ref myRegisters[t, 1], ref myRegisters[t, 0]);
                                            // P, Q and R are derived from the N and M just found
                                            // and stored in columns 2, 3 and 4 of the same row.
                                            CalculatorForm.calculateP_Q_RAndFvco(myRegisters[t, 1], myRegisters[t, 0], ref myRegisters[t, 2], ref myRegisters[t, 3], ref myRegisters[t, 4]);

                                            /* If after the operation, Fvco ended where there wasn't a solution, do the invers operation */
                                            if ((Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[t, 1] / (double)myRegisters[t, 0]) < 80.0)
                                            {
                                                // The integer ratio N / M can put the real Fvco, Fin
                                                // * N / M, just outside the range, for instance 79.5
                                                // MHz for a target of 80. The search is then rerun
                                                // with a target 1 MHz inside the limit, here 81, and
                                                // that second result is the one written out.
                                                myNumbers[t] = 81.0;
                                                // Same two calls as above, overwriting columns 0–4
                                                // of row t with the search for the new target.
                                                CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), myNumbers[t], ref myRegisters[t, 1], ref myRegisters[t, 0]);
                                                CalculatorForm.calculateP_Q_RAndFvco(myRegisters[t, 1], myRegisters[t, 0], ref myRegisters[t, 2], ref myRegisters[t, 3], ref myRegisters[t, 4]);
                                            }
                                            else if ((Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[t, 1] / (double)myRegisters[t, 0]) > 230.0)
                                            {
                                                // Mirror case for the upper limit: a result above
                                                // 230 MHz is searched again with a target of 229.
                                                myNumbers[t] = 229.0;
                                                CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), myNumbers[t], ref myRegisters[t, 1], ref myRegisters[t, 0]);
                                                CalculatorForm.calculateP_Q_RAndFvco(myRegisters[t, 1], myRegisters[t, 0], ref myRegisters[t, 2], ref myRegisters[t, 3], ref myRegisters[t, 4]);
                                            }
                                        }
                                    }

                                    /* Activate modification limitations. */
                                    Program.mainForm.ActiveFvcoListeners = true;

                                    /* Check all PLL's outputs and write good values in registers, textboxes and bitsView. */
                                    if (outRange[0] == true)
                                    {
                                        // ActiveFvcoListeners, raised just above, stays true for
                                        // all the writes below and is lowered after the last row
                                        // or in the catch block. Row 0 is PLL1 configuration 0:
                                        // columns 1–4 go to the N, P, Q and R boxes, while M from
                                        // column 0 is not written to the register form.
                                        directRegisterForm.pLL1N0TextBox.Text = myRegisters[0, 1].ToString();
                                        directRegisterForm.pLL1P0TextBox.Text = myRegisters[0, 2].ToString();
                                        directRegisterForm.pLL1Q0TextBox.Text = myRegisters[0, 3].ToString();
                                        // The VCO range combo index is chosen from myNumbers[0],
                                        // which now holds the search target rather than the
                                        // rounded Fin * N / M. The bands are below 125, 125–150,
                                        // 150–175 and 175 upward for indexes 0–3, so a target of
                                        // 80 or 81 selects 0 and one of 229 or 230 selects 3.
                                        directRegisterForm.pLL1R0TextBox.Text = myRegisters[0, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[0] < 125.0)
                                            directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[0] >= 125.0 && myNumbers[0] < 150.0)
                                            directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[0] >= 150.0 && myNumbers[0] < 175.0)
                                            directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[0] >= 175.0)
                                            directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL1 is software locked. */
                                        if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
                                        {
                                            // The main form's M, N and Fvco boxes show this
                                            // configuration only when PLL1's combo box selects it,
                                            // so at most one of PLL1's two rows reaches these
                                            // boxes. The Fvco shown is the real value: Fin 25 with
                                            // N 16 and M 5 gives 25 * 16 / 5 = 80.
                                            m1TextBox.Text = (myRegisters[0, 0]).ToString();
                                            n1TextBox.Text = (myRegisters[0, 1]).ToString();
                                            fVCO1TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[0, 1] / (double)myRegisters[0, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(1, 0);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        // The sync, the device write and the bit refresh run once
                                        // per flagged row rather than once at the end, so three
                                        // flagged Fvcos mean three device writes in a row.
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // Row 1, PLL1 configuration 1, repeats the same steps with the
                                    // fVCO1_1 combo box, the N1/P1/Q1/R1 boxes and
                                    // updateLastValues(1, 1).
                                    if (outRange[1] == true)
                                    {
                                        directRegisterForm.pLL1N1TextBox.Text = myRegisters[1, 1].ToString();
                                        directRegisterForm.pLL1P1TextBox.Text = myRegisters[1, 2].ToString();
                                        directRegisterForm.pLL1Q1TextBox.Text = myRegisters[1, 3].ToString();
                                        directRegisterForm.pLL1R1TextBox.Text = myRegisters[1, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[1] < 125.0)
                                            directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[1] >= 125.0 && myNumbers[1] < 150.0)
                                            directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[1] >= 150.0 && myNumbers[1] < 175.0)
                                            directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[1] >= 175.0)
                                            directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL1 is software locked. */
                                        if (Program.mainForm.pLL1ComboBox.SelectedIndex == 1)
                                        {
                                            m1TextBox.Text = (myRegisters[1, 0]).ToString();
                                            n1TextBox.Text = (myRegisters[1, 1]).ToString();
                                            // Guarded by combo index 1, the counterpart of the
                                            // index 0 check in the row 0 block.
                                            fVCO1TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[1, 1] / (double)myRegisters[1, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(1, 1);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // Rows 2 and 3 are PLL2. updateLastValues takes the PLL number
                                    // and the configuration, here (2, 0), which equal t / 2 + 1
                                    // and t % 2 for t = 2.
                                    if (outRange[2] == true)
                                    {
                                        directRegisterForm.pLL2N0TextBox.Text = myRegisters[2, 1].ToString();
                                        directRegisterForm.pLL2P0TextBox.Text = myRegisters[2, 2].ToString();
                                        directRegisterForm.pLL2Q0TextBox.Text = myRegisters[2, 3].ToString();
                                        directRegisterForm.pLL2R0TextBox.Text = myRegisters[2, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[2] < 125.0)
                                            directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[2] >= 125.0 && myNumbers[2] < 150.0)
                                            directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[2] >= 150.0 && myNumbers[2] < 175.0)
                                            directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[2] >= 175.0)
                                            directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL2 is software locked. */
                                        if (Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
                                        {
                                            m2TextBox.Text = (myRegisters[2, 0]).ToString();
                                            n2TextBox.Text = (myRegisters[2, 1]).ToString();
                                            // fVCO2TextBox shows Fin * N / M from the new
                                            // integers, which can differ slightly from the target
                                            // kept in myNumbers[2] that chose the combo index
                                            // above.
                                            fVCO2TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[2, 1] / (double)myRegisters[2, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(2, 0);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // PLL2 configuration 1 writes m2, n2 and fVCO2 only when
                                    // pLL2ComboBox selects index 1.
                                    if (outRange[3] == true)
                                    {
                                        directRegisterForm.pLL2N1TextBox.Text = myRegisters[3, 1].ToString();
                                        directRegisterForm.pLL2P1TextBox.Text = myRegisters[3, 2].ToString();
                                        directRegisterForm.pLL2Q1TextBox.Text = myRegisters[3, 3].ToString();
                                        directRegisterForm.pLL2R1TextBox.Text = myRegisters[3, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[3] < 125.0)
                                            directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[3] >= 125.0 && myNumbers[3] < 150.0)
                                            directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[3] >= 150.0 && myNumbers[3] < 175.0)
                                            directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[3] >= 175.0)
                                            directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL2 is software locked. */
                                        if (Program.mainForm.pLL2ComboBox.SelectedIndex == 1)
                                        {
                                            m2TextBox.Text = (myRegisters[3, 0]).ToString();
                                            n2TextBox.Text = (myRegisters[3, 1]).ToString();
                                            fVCO2TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[3, 1] / (double)myRegisters[3, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(2, 1);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // Rows 4 and 5 belong to PLL3 and use the fVCO3 combo boxes
                                    // and the m3, n3 and fVCO3 text boxes.
                                    if (outRange[4] == true)
                                    {
                                        directRegisterForm.pLL3N0TextBox.Text = myRegisters[4, 1].ToString();
                                        directRegisterForm.pLL3P0TextBox.Text = myRegisters[4, 2].ToString();
                                        directRegisterForm.pLL3Q0TextBox.Text = myRegisters[4, 3].ToString();
                                        directRegisterForm.pLL3R0TextBox.Text = myRegisters[4, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[4] < 125.0)
                                            directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[4] >= 125.0 && myNumbers[4] < 150.0)
                                            directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[4] >= 150.0 && myNumbers[4] < 175.0)
                                            directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[4] >= 175.0)
                                            directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL3 is software locked. */
                                        if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
                                        {
                                            m3TextBox.Text = (myRegisters[4, 0]).ToString();
                                            n3TextBox.Text = (myRegisters[4, 1]).ToString();
                                            fVCO3TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[4, 1] / (double)myRegisters[4, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(3, 0);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // Row 5, PLL3 configuration 1, is recorded with
                                    // updateLastValues(3, 1).
                                    if (outRange[5] == true)
                                    {
                                        directRegisterForm.pLL3N1TextBox.Text = myRegisters[5, 1].ToString();
                                        directRegisterForm.pLL3P1TextBox.Text = myRegisters[5, 2].ToString();
                                        directRegisterForm.pLL3Q1TextBox.Text = myRegisters[5, 3].ToString();
                                        directRegisterForm.pLL3R1TextBox.Text = myRegisters[5, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[5] < 125.0)
                                            directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[5] >= 125.0 && myNumbers[5] < 150.0)
                                            directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[5] >= 150.0 && myNumbers[5] < 175.0)
                                            directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[5] >= 175.0)
                                            directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL3 is software locked. */
                                        if (Program.mainForm.pLL3ComboBox.SelectedIndex == 1)
                                        {
                                            m3TextBox.Text = (myRegisters[5, 0]).ToString();
                                            n3TextBox.Text = (myRegisters[5, 1]).ToString();
                                            fVCO3TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[5, 1] / (double)myRegisters[5, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(3, 1);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // Rows 6 and 7 belong to PLL4, the last two indexes of the
                                    // layout.
                                    if (outRange[6] == true)
                                    {
                                        directRegisterForm.pLL4N0TextBox.Text = myRegisters[6, 1].ToString();
                                        directRegisterForm.pLL4P0TextBox.Text = myRegisters[6, 2].ToString();
                                        directRegisterForm.pLL4Q0TextBox.Text = myRegisters[6, 3].ToString();
                                        directRegisterForm.pLL4R0TextBox.Text = myRegisters[6, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[6] < 125.0)
                                            directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[6] >= 125.0 && myNumbers[6] < 150.0)
                                            directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[6] >= 150.0 && myNumbers[6] < 175.0)
                                            directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[6] >= 175.0)
                                            directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL4 is software locked. */
                                        if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
                                        {
                                            m4TextBox.Text = (myRegisters[6, 0]).ToString();
                                            n4TextBox.Text = (myRegisters[6, 1]).ToString();
                                            fVCO4TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[6, 1] / (double)myRegisters[6, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(4, 0);
  
                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    // Row 7, PLL4 configuration 1, is the last row, so its device
                                    // write carries every adjustment made in this pass.
                                    if (outRange[7] == true)
                                    {
                                        directRegisterForm.pLL4N1TextBox.Text = myRegisters[7, 1].ToString();
                                        directRegisterForm.pLL4P1TextBox.Text = myRegisters[7, 2].ToString();
                                        directRegisterForm.pLL4Q1TextBox.Text = myRegisters[7, 3].ToString();
                                        directRegisterForm.pLL4R1TextBox.Text = myRegisters[7, 4].ToString();

                                        /* Set VCO Range manualy */
                                        if (myNumbers[7] < 125.0)
                                            directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 0;
                                        else if (myNumbers[7] >= 125.0 && myNumbers[7] < 150.0)
                                            directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 1;
                                        else if (myNumbers[7] >= 150.0 && myNumbers[7] < 175.0)
                                            directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 2;
                                        else if (myNumbers[7] >= 175.0)
                                            directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 3;

                                        /* Variables writting if PLL4 is software locked. */
                                        if (Program.mainForm.pLL4ComboBox.SelectedIndex == 1)
                                        {
                                            m4TextBox.Text = (myRegisters[7, 0]).ToString();
                                            n4TextBox.Text = (myRegisters[7, 1]).ToString();
                                            fVCO4TextBox.Text = (Convert.ToDouble(FinTextBox.Text) * (double)myRegisters[7, 1] / (double)myRegisters[7, 0]).ToString();
                                        }

                                        /* Store them as lastFvco to prevent import wrong values in the "Set PLLOutputFrequencies" function */
                                        updateLastValues(4, 1);

                                        /* Set the adjusted register values to GUI register bits and device. */
                                        SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                        Program.mainForm.WriteRegistersToEVM();
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                    }

                                    /* Deactive modification limitations. */
                                    Program.mainForm.ActiveFvcoListeners = false;

                                    /* Update frequency ready value. */
                                    directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
                                    // Fin is committed only after every flagged row has been
                                    // written, and copying the main form text into the register
                                    // form keeps both Fin boxes equal before RefreshOutputs runs.
                                    lastFin = FinTextBox.Text;
                                    // RefreshOutputs comes last in each accepting branch, after
                                    // lastFin and both Fin boxes hold the new value.
                                    RefreshOutputs();
                                }
                                
                                /* If user chose Ignore deactivate validation and set Fvco values. */
                                if (outResult == DialogResult.Ignore)
                                {
                                    /* Deactivate Validation on User command. */
                                    validationCheckBox.Checked = false;

                                    /* Update frequency ready value. */
                                    directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
                                    // The checkbox was cleared first, so anything reading
                                    // validationCheckBox.Checked from here on sees validation mode
                                    // off. The out-of-range Fvcos computed above are not adjusted;
                                    // only the Fvco text box Leave handlers run, one for each PLL
                                    // marked in myPLLEV.
                                    lastFin = FinTextBox.Text;
                                    // humanFvcoClick is true only while the Leave handlers below
                                    // are called directly with the key press arguments. It is
                                    // cleared right after them, and also in the catch block if one
                                    // of them throws.
                                    humanFvcoClick = true;

                                    /* If PLL1 is enabled and visible refresh its output. */
                                    if (myPLLEV[0] == true)
                                        fVCO1TextBox_Leave(fVCO1TextBox, e);

                                    /* If PLL2 is enabled and visible refresh its output. */
                                    if (myPLLEV[1] == true)
                                        fVCO2TextBox_Leave(fVCO2TextBox, e);

                                    /* If PLL3 is enabled and visible refresh its output. */
                                    if (myPLLEV[2] == true)
                                        fVCO3TextBox_Leave(fVCO3TextBox, e);

                                    /* If PLL4 is enabled and visible refresh its output. */
                                    if (myPLLEV[3] == true)
                                        fVCO4TextBox_Leave(fVCO4TextBox, e);

                                    // The Leave handlers have run in PLL order 1 to 4, skipping
                                    // PLLs whose group box was disabled or hidden when Enter was
                                    // pressed.
                                    humanFvcoClick = false;
                                    RefreshOutputs();
                                }
                            }
                            else
                            {
                                /* Update frequency ready value. */
                                directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
                                // Reached when validation mode is off, since the counter then
                                // stays 0, or when every Fvco of the visible panels lies within
                                // 80–230 MHz. The new Fin is accepted without any register being
                                // written here.
                                lastFin = FinTextBox.Text;
                                RefreshOutputs();
                            }
                        }
                        else
                        {
                            // Validations.InputFrequency rejected the value. lastFin was not
                            // reassigned in this call, so both Fin boxes return to the last
                            // accepted frequency.
                            FinTextBox.Text = lastFin;
                            directRegisterForm.FinTextBox.Text = lastFin;
                            RefreshOutputs();
                        }

                    }
                    else
                    {
                        // An empty box on Enter is handled like a rejected value and reverts both
                        // Fin boxes.
                        FinTextBox.Text = lastFin;
                        directRegisterForm.FinTextBox.Text = lastFin;
                        RefreshOutputs();
                    }
                }

            }
            catch (Exception ex)
            {
                // Clears both flags that the Retry and Ignore branches raise, so an exception
                // thrown halfway does not leave them set. Register values already written in this
                // call are not reverted; only Fin is.
                Program.mainForm.ActiveFvcoListeners = false;
                humanFvcoClick = false;
                // backupFin is used rather than lastFin, because lastFin may already hold the
                // newly validated input when the exception is thrown.
                lastFin = backupFin;
                // Both Fin boxes are reset to that value, the same end state as the Abort path.
                FinTextBox.Text = lastFin;
                directRegisterForm.FinTextBox.Text = lastFin;
                MessageBox.Show(ex.Message, "Fin Error");
                return;
            }
        }

    }
}
