/*
 * Copies one row of register-level settings from directRegisterForm into the main form's
 * output-state, PLL frequency and SSC selectors whenever ControlComboBox changes, then refreshes
 * five output buttons to match. The handler acts only while Program.wizardForm is non-null. If the
 * row-000 output-state selector on directRegisterForm has no selection, every main selector and
 * its matching actual* field is zeroed. Otherwise the row picked by ControlComboBox is copied into
 * both the selectors and the actual* fields, with controlLineSelectionFlag held false during the
 * copy. The chosen row is then pushed back to directRegisterForm.ControlComboBox; each button's
 * status is read from an ST0 or ST1 selector according to its sTx selector, its click handler is
 * invoked and its image is set from the status, and any exception ends the handler silently.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using ZedGraph;
using System.Management;


namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs on every change of ControlComboBox, whose index 0 to 7 picks which row of
        /// directRegisterForm selectors is shown here. Each SelectedIndex assignment below that
        /// changes a value raises that combo box's own SelectedIndexChanged event synchronously.
        /// Any handler attached to those boxes therefore runs in the middle of this method, before
        /// the next assignment.
        /// </summary>
        private void ControlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty catch at the end swallows every exception from the whole body. One example
            // is the ArgumentOutOfRangeException WinForms throws when a copied index is past the
            // item count of the target combo box. When that happens, the remaining copies, the
            // flag restore, the row mirror and the button refresh are all skipped, and no message
            // is shown.
            try
            {
                // Nothing happens unless Program.wizardForm exists. directRegisterForm is
                // dereferenced throughout without a null check of its own, so if it were null the
                // resulting NullReferenceException would be absorbed by the catch.
                if (Program.wizardForm != null)
                {
                    // Only this one row-000 selector is tested. SelectedIndex -1 (nothing
                    // selected) sends the handler to the reset branch whichever row
                    // ControlComboBox names, even though the copy branch reads all eight rows.
                    if (directRegisterForm.outputStateSelection000ComboBox.SelectedIndex == -1)
                    {
                        // Reset branch: all thirteen main-form selectors go to their first item.
                        // Unlike the copy branch, this branch does not lower
                        // controlLineSelectionFlag, so any handler fired by these assignments sees
                        // whatever value the flag already had.
                        sTxComboBox.SelectedIndex = 0;
                        sTx1ComboBox.SelectedIndex = 0;
                        pLL1ComboBox.SelectedIndex = 0;
                        sSC1_1DCComboBox.SelectedIndex = 0;
                        sTx2ComboBox.SelectedIndex = 0;
                        pLL2ComboBox.SelectedIndex = 0;
                        sSC2_1DCComboBox.SelectedIndex = 0;
                        sTx3ComboBox.SelectedIndex = 0;
                        pLL3ComboBox.SelectedIndex = 0;
                        sSC3_1DCComboBox.SelectedIndex = 0;
                        sTx4ComboBox.SelectedIndex = 0;
                        pLL4ComboBox.SelectedIndex = 0;
                        sSC4_1DCComboBox.SelectedIndex = 0;

                        // The actual* fields mirror the selectors and are zeroed to the same
                        // value, so they stay equal to the indices just set. There are thirteen in
                        // all: five sTx, four PLL and four SSC, one per selector above.
                        actualsTxIndex = 0;
                        actualsTx1Index = 0;
                        actualsTx2Index = 0;
                        actualsTx3Index = 0;
                        actualsTx4Index = 0;

                        // Frequency-selection shadows for PLL1 to PLL4, zeroed like their pLL
                        // selectors.
                        actualPLL1Index = 0;
                        actualPLL2Index = 0;
                        actualPLL3Index = 0;
                        actualPLL4Index = 0;

                        // SSC shadows for the four PLLs, zeroed like the sSC*_1DC selectors.
                        actualSSC1Index = 0;
                        actualSSC2Index = 0;
                        actualSSC3Index = 0;
                        actualSSC4Index = 0;
                    }
                    else
                    {
                        // The flag is lowered before the copy and raised after it, so any code
                        // that reads controlLineSelectionFlag during the SelectedIndexChanged
                        // events fired by the assignments below sees false. If an assignment
                        // throws, the catch skips the line that raises the flag again, and the
                        // flag stays false.
                        controlLineSelectionFlag = false;
                        // The case number maps to the three binary digits in the source control
                        // names: case n reads the controls ending in n written in base two. For
                        // example, case 6 reads the ...110ComboBox controls. An index outside 0 to
                        // 7, including -1 when ControlComboBox has no selection, matches no case
                        // and copies nothing, yet the flag is still lowered and raised again.
                        switch (ControlComboBox.SelectedIndex)
                        {
                            // Row 000. Each group of three lines copies one PLL's output-state
                            // definition, frequency selection and SSC selection. The row's overall
                            // output-state selection goes to sTxComboBox.
                            case 0:
                                // sTxComboBox later decides whether output1Button takes its status
                                // from y1ST0ComboBox or y1ST1ComboBox.
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection000ComboBox.SelectedIndex;
                                
                                // PLL1 group. sTx1 later chooses between the y2Y3 ST0 and ST1
                                // selectors for output2Button. Copying -1 clears the target's
                                // selection, while an index past the target's item count throws
                                // and ends the handler.
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition000ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection000ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection000ComboBox.SelectedIndex;
                                
                                // PLL2 group. sTx2 later chooses between the y4Y5 selectors for
                                // output4Button.
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition000ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection000ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection000ComboBox.SelectedIndex;
                                
                                // PLL3 group. sTx3 later chooses between the y6Y7 selectors for
                                // output6Button.
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition000ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection000ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection000ComboBox.SelectedIndex;
                                
                                // PLL4 group. sTx4 later chooses between the y8Y9 selectors for
                                // output8Button.
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition000ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection000ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection000ComboBox.SelectedIndex;
                                
                                // The same thirteen source indices are stored in the actual*
                                // fields. They are read again from directRegisterForm, not from
                                // the main selectors, so they hold the source value even if a
                                // handler fired by the assignments above changed a main selector.
                                actualsTxIndex = directRegisterForm.outputStateSelection000ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition000ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition000ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition000ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition000ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection000ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection000ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection000ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection000ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection000ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection000ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection000ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection000ComboBox.SelectedIndex;
                                // Every case ends in break because C# does not allow falling
                                // through into the next row.
                                break;
                            // Row 001 (index 1): the same thirteen copies as case 0, read from the
                            // controls whose names end in 001.
                            case 1:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection001ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition001ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection001ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection001ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition001ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection001ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection001ComboBox.SelectedIndex;

                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition001ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection001ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection001ComboBox.SelectedIndex;

                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition001ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection001ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection001ComboBox.SelectedIndex;
                                
                                // As in case 0, the shadows are read from the row-001 source
                                // controls rather than from the main selectors just set.
                                actualsTxIndex = directRegisterForm.outputStateSelection001ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition001ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition001ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition001ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition001ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection001ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection001ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection001ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection001ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection001ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection001ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection001ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection001ComboBox.SelectedIndex;
                                break;
                            // Row 010 (index 2 is 010 in binary): the same copy pattern, read from
                            // the ...010ComboBox controls.
                            case 2:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection010ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition010ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection010ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection010ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition010ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection010ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection010ComboBox.SelectedIndex;
                                
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition010ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection010ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection010ComboBox.SelectedIndex;
                                
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition010ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection010ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection010ComboBox.SelectedIndex;
                                
                                actualsTxIndex = directRegisterForm.outputStateSelection010ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition010ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition010ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition010ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition010ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection010ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection010ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection010ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection010ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection010ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection010ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection010ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection010ComboBox.SelectedIndex;
                                break;
                            // Row 011 (index 3): the same copy pattern, read from the
                            // ...011ComboBox controls.
                            case 3:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection011ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition011ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection011ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection011ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition011ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection011ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection011ComboBox.SelectedIndex;
                                
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition011ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection011ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection011ComboBox.SelectedIndex;
                                
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition011ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection011ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection011ComboBox.SelectedIndex;
                                
                                actualsTxIndex = directRegisterForm.outputStateSelection011ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition011ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition011ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition011ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition011ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection011ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection011ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection011ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection011ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection011ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection011ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection011ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection011ComboBox.SelectedIndex;
                                break;
                            // Row 100 (index 4): the same copy pattern, read from the
                            // ...100ComboBox controls.
                            case 4:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection100ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition100ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection100ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection100ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition100ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection100ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection100ComboBox.SelectedIndex;
                                
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition100ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection100ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection100ComboBox.SelectedIndex;
                                
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition100ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection100ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection100ComboBox.SelectedIndex;
                                
                                actualsTxIndex = directRegisterForm.outputStateSelection100ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition100ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition100ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition100ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition100ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection100ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection100ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection100ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection100ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection100ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection100ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection100ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection100ComboBox.SelectedIndex;
                                break;
                            // Row 101 (index 5): the same copy pattern, read from the
                            // ...101ComboBox controls.
                            case 5:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection101ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition101ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection101ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection101ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition101ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection101ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection101ComboBox.SelectedIndex;
                                
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition101ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection101ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection101ComboBox.SelectedIndex;
                                
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition101ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection101ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection101ComboBox.SelectedIndex;
                                
                                actualsTxIndex = directRegisterForm.outputStateSelection101ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition101ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition101ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition101ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition101ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection101ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection101ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection101ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection101ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection101ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection101ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection101ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection101ComboBox.SelectedIndex;
                                break;
                            // Row 110 (index 6): the same copy pattern, read from the
                            // ...110ComboBox controls.
                            case 6:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection110ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition110ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection110ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection110ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition110ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection110ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection110ComboBox.SelectedIndex;
                                
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition110ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection110ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection110ComboBox.SelectedIndex;
                                
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition110ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection110ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection110ComboBox.SelectedIndex;

                                actualsTxIndex = directRegisterForm.outputStateSelection110ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition110ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition110ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition110ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition110ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection110ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection110ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection110ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection110ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection110ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection110ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection110ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection110ComboBox.SelectedIndex;
                                break;
                            // Row 111 (index 7), the last row ControlComboBox can name here, read
                            // from the ...111ComboBox controls.
                            case 7:
                                sTxComboBox.SelectedIndex = directRegisterForm.outputStateSelection111ComboBox.SelectedIndex;
                                
                                sTx1ComboBox.SelectedIndex = directRegisterForm.pLL1OutputStateDefinition111ComboBox.SelectedIndex;
                                pLL1ComboBox.SelectedIndex = directRegisterForm.pLL1FrequencySelection111ComboBox.SelectedIndex;
                                sSC1_1DCComboBox.SelectedIndex = directRegisterForm.pLL1SSCSelection111ComboBox.SelectedIndex;
                                
                                sTx2ComboBox.SelectedIndex = directRegisterForm.pLL2OutputStateDefinition111ComboBox.SelectedIndex;
                                pLL2ComboBox.SelectedIndex = directRegisterForm.pLL2FrequencySelection111ComboBox.SelectedIndex;
                                sSC2_1DCComboBox.SelectedIndex = directRegisterForm.pLL2SSCSelection111ComboBox.SelectedIndex;
                                
                                sTx3ComboBox.SelectedIndex = directRegisterForm.pLL3OutputStateDefinition111ComboBox.SelectedIndex;
                                pLL3ComboBox.SelectedIndex = directRegisterForm.pLL3FrequencySelection111ComboBox.SelectedIndex;
                                sSC3_1DCComboBox.SelectedIndex = directRegisterForm.pLL3SSCSelection111ComboBox.SelectedIndex;
                                
                                sTx4ComboBox.SelectedIndex = directRegisterForm.pLL4OutputStateDefinition111ComboBox.SelectedIndex;
                                pLL4ComboBox.SelectedIndex = directRegisterForm.pLL4FrequencySelection111ComboBox.SelectedIndex;
                                sSC4_1DCComboBox.SelectedIndex = directRegisterForm.pLL4SSCSelection111ComboBox.SelectedIndex;
                                
                                actualsTxIndex = directRegisterForm.outputStateSelection111ComboBox.SelectedIndex;
                                actualsTx1Index = directRegisterForm.pLL1OutputStateDefinition111ComboBox.SelectedIndex;
                                actualsTx2Index = directRegisterForm.pLL2OutputStateDefinition111ComboBox.SelectedIndex;
                                actualsTx3Index = directRegisterForm.pLL3OutputStateDefinition111ComboBox.SelectedIndex;
                                actualsTx4Index = directRegisterForm.pLL4OutputStateDefinition111ComboBox.SelectedIndex;

                                actualPLL1Index = directRegisterForm.pLL1FrequencySelection111ComboBox.SelectedIndex;
                                actualPLL2Index = directRegisterForm.pLL2FrequencySelection111ComboBox.SelectedIndex;
                                actualPLL3Index = directRegisterForm.pLL3FrequencySelection111ComboBox.SelectedIndex;
                                actualPLL4Index = directRegisterForm.pLL4FrequencySelection111ComboBox.SelectedIndex;

                                actualSSC1Index = directRegisterForm.pLL1SSCSelection111ComboBox.SelectedIndex;
                                actualSSC2Index = directRegisterForm.pLL2SSCSelection111ComboBox.SelectedIndex;
                                actualSSC3Index = directRegisterForm.pLL3SSCSelection111ComboBox.SelectedIndex;
                                actualSSC4Index = directRegisterForm.pLL4SSCSelection111ComboBox.SelectedIndex;
                                // Leaves the switch; the flag is then restored for every index,
                                // whether or not a case matched.
                                break;
                        }
                        // This line is reached only when the switch finished without an exception.
                        controlLineSelectionFlag = true;
                    }
                    // Keeps the register form's own row selector on the same row as this one. This
                    // runs after both branches, so even after a reset the register form shows the
                    // row picked here.
                    directRegisterForm.ControlComboBox.SelectedIndex = ControlComboBox.SelectedIndex;
                    // Each button's status comes from one of two selectors on directRegisterForm:
                    // sTx index 0 reads the ST0 selector and index 1 reads the ST1 selector. For
                    // example, sTxComboBox at 1 and y1ST1ComboBox at 3 give output1Button.status
                    // 3. Any other sTx index, including -1 after a cleared copy, leaves the status
                    // as it was.
                    if (sTxComboBox.SelectedIndex == 0)
                    {
                        output1Button.status = (UInt32)directRegisterForm.y1ST0ComboBox.SelectedIndex;
                    }
                    else if (sTxComboBox.SelectedIndex == 1)
                    {
                        output1Button.status = (UInt32)directRegisterForm.y1ST1ComboBox.SelectedIndex;
                    }
                    // output2Button follows the y2Y3 selector pair, chosen by sTx1.
                    if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        output2Button.status = (UInt32)directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex;
                    }
                    else if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        output2Button.status = (UInt32)directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex;
                    }
                    // output4Button follows the y4Y5 selector pair, chosen by sTx2.
                    if (sTx2ComboBox.SelectedIndex == 0)
                    {
                        output4Button.status = (UInt32)directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else if (sTx2ComboBox.SelectedIndex == 1)
                    {
                        output4Button.status = (UInt32)directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex;
                    }
                    // output6Button follows the y6Y7 selector pair, chosen by sTx3.
                    if (sTx3ComboBox.SelectedIndex == 0)
                    {
                        output6Button.status = (UInt32)directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else if (sTx3ComboBox.SelectedIndex == 1)
                    {
                        output6Button.status = (UInt32)directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex;
                    }
                    // output8Button follows the y8Y9 selector pair, chosen by sTx4. Only these
                    // five buttons receive a new status in this handler.
                    if (sTx4ComboBox.SelectedIndex == 0)
                    {
                        output8Button.status = (UInt32)directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else if (sTx4ComboBox.SelectedIndex == 1)
                    {
                        output8Button.status = (UInt32)directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex;
                    }

                    // The click handler is called directly with this event's arguments, and only
                    // then is the image set. So whenever the status is 0 to 3, the image chosen
                    // below replaces any image the handler left.
                    output1Button_Click(output1Button, e);
                    // Status maps to image: 0 gives OutputPdUnpressed, 1 OutputOpenUnpressed, 2
                    // OutputGndUnpressed and 3 OutputEnableUnpressed. Any other status keeps the
                    // image the button already shows.
                    if (output1Button.status == 0)
                        output1Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (output1Button.status == 1)
                        output1Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (output1Button.status == 2)
                        output1Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (output1Button.status == 3)
                        output1Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;

                    // output2Button goes through the same sequence: click handler first, then the
                    // unpressed image for its status.
                    output2Button_Click(output2Button, e);
                    if (output2Button.status == 0)
                        output2Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (output2Button.status == 1)
                        output2Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (output2Button.status == 2)
                        output2Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (output2Button.status == 3)
                        output2Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;

                    // output4Button: the handler runs, then the image follows output4Button.status
                    // through the same four-way mapping.
                    output4Button_Click(output2Button, e);
                    if (output4Button.status == 0)
                        output4Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (output4Button.status == 1)
                        output4Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (output4Button.status == 2)
                        output4Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (output4Button.status == 3)
                        output4Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;

                    // output6Button: the handler runs, then the image follows
                    // output6Button.status.
                    output6Button_Click(output3Button, e);
                    if (output6Button.status == 0)
                        output6Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (output6Button.status == 1)
                        output6Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (output6Button.status == 2)
                        output6Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (output6Button.status == 3)
                        output6Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;

                    // output8Button is the last of the five refreshed buttons. Buttons 2, 4, 6 and
                    // 8 each follow a selector pair named for two outputs, such as y8Y9.
                    output8Button_Click(output2Button, e);
                    if (output8Button.status == 0)
                        output8Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (output8Button.status == 1)
                        output8Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (output8Button.status == 2)
                        output8Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (output8Button.status == 3)
                        output8Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch
            {
            }
        }
    }
}
