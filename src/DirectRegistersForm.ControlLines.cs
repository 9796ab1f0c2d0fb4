/*
 * Keeps a selection from 0 to 7 in step between this form's ControlComboBox and the one on the
 * main form, and highlights the matching box in each of thirteen groups of eight combo boxes. The
 * groups are a frequency, an SSC and an output-state-definition group for each of PLL1 to PLL4,
 * followed by one outputStateSelection group. In each group, the box whose three-digit binary
 * suffix equals the index turns RoyalBlue and the other seven turn Black. For the nine non-SSC
 * groups, the method named after the highlighted box then runs. Any exception stops the remaining
 * steps and is shown in a dialog.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Drawing;
using System.Management;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        #region Control Combo Methods

        /// <summary>
        /// Handles a new selection in this form's ControlComboBox. WinForms raises
        /// SelectedIndexChanged for changes made in code as well as by the user, so this runs
        /// whenever anything sets ControlComboBox.SelectedIndex to a different value. It returns
        /// nothing; its effects are the mirrored index, the new foreground colors and whatever the
        /// nine called handlers do. An index of -1, meaning no selection, or any value above 7
        /// matches no case, so only the mirroring step takes place and every color stays as it was.
        /// </summary>
        private void ControlComboBox_SelectedIndexChanged(object sender, EventArgs e)  //Control Combo
        {
            // One try block covers the mirroring and the whole switch, so a failure at any step
            // skips everything after it. For example, if the PLL2 frequency handler throws in case
            // 3, several groups keep their previous colors and their handlers are not run for this
            // change: the PLL2 SSC and output-state-definition boxes, all PLL3 and PLL4 boxes, and
            // the outputStateSelection boxes. The form stays partly updated until an index is
            // chosen again.
            try
            {
                // Mirrors the index to the main form before anything on this form is recolored.
                // Setting SelectedIndex to a new value raises the main form combo's
                // SelectedIndexChanged straight away, so whatever that handler does finishes
                // before the switch below starts; assigning the value it already holds raises no
                // event. If Program.mainForm is null, or the index is not valid for the main
                // form's item list, the assignment throws and the catch reports it, so none of the
                // colors below change.
                Program.mainForm.ControlComboBox.SelectedIndex = ControlComboBox.SelectedIndex;   // Index changed to this form

                // The case label is the index written as three binary digits, and that suffix
                // picks one box per group: 0 maps to 000, 3 to 011, 6 to 110. Every case has the
                // same thirteen groups in the same order, so a change to how one group is handled
                // must be copied into all eight cases to keep them consistent. There is no default
                // branch, so any other index leaves the form untouched.
                switch (ControlComboBox.SelectedIndex)
                {
                    // Index 0 selects suffix 000, the first of the eight boxes in each group. Here
                    // every group's 000 box ends up RoyalBlue, and the nine methods called all end
                    // in 000ComboBox_SelectedIndexChanged: one after each frequency group, one
                    // after each output-state-definition group and one after outputStateSelection.
                    case 0:
                        // All eight boxes of the group get an explicit color, not only the new
                        // highlight and the old one. Because the earlier index is never consulted,
                        // the group leaves this block with exactly one RoyalBlue box whatever it
                        // looked like on entry, including after an earlier run that an exception
                        // stopped halfway.
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // Called only after all eight PLL1 frequency colors are set, so anything
                        // this method reads from those boxes already reflects the new highlight.
                        // It receives this handler's own sender and e unchanged, so inside it
                        // sender refers to whatever raised the Control selection change rather
                        // than to pLL1FrequencySelection000ComboBox. This is the first of the nine
                        // calls made for index 0.
                        pLL1FrequencySelection000ComboBox_SelectedIndexChanged(sender, e);

                        // The SSC group gets the same one-blue, seven-black pattern as its
                        // neighbors, but no SSC method is called from this handler, so for PLL1
                        // only the colors of these eight boxes change here.
                        pLL1SSCSelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        // Handled after the SSC group, so by the time its method runs, all three
                        // PLL1 groups already show the 000 box in RoyalBlue.
                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Second call for index 0. Calls happen in source order, so this runs
                        // after the PLL1 frequency method and before any PLL2 box is recolored; if
                        // it throws, no PLL2, PLL3, PLL4 or outputStateSelection box is touched in
                        // this case.
                        pLL1OutputStateDefinition000ComboBox_SelectedIndexChanged(sender, e);

                        // PLL2 repeats the PLL1 pattern with the pLL2 prefix: frequency, SSC, then
                        // output-state definition, with a method call after the first and third.
                        // PLL3 and PLL4 follow the same layout, so each case body is four matching
                        // PLL blocks and one closing outputStateSelection block.
                        pLL2FrequencySelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection000ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition000ComboBox_SelectedIndexChanged(sender, e);

                        // PLL3's frequency block starts only after both PLL2 methods have
                        // returned. For index 0 its closing call is the fifth of the nine,
                        // counting PLL1 frequency, PLL1 output, PLL2 frequency and PLL2 output
                        // before it.
                        pLL3FrequencySelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // Fifth call for index 0, the PLL3 frequency method for suffix 000. PLL1
                        // and PLL2 have been fully handled by now, while PLL3's SSC and output
                        // boxes still show whatever highlight they had before this change.
                        pLL3FrequencySelection000ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition000ComboBox_SelectedIndexChanged(sender, e);

                        // PLL4 is the last per-PLL block. Its frequency method is the seventh call
                        // of this case and its output-state-definition method the eighth, leaving
                        // only the outputStateSelection call after it.
                        pLL4FrequencySelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection000ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        // PLL4's output-state-definition group for index 0; its 000 box is lit
                        // just before the eighth call of the case is made.
                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition000ComboBox_SelectedIndexChanged(sender, e);

                        // outputStateSelection is a single group not tied to any one PLL and is
                        // handled after all four PLL blocks. It follows the same rule as the
                        // others, so for index 0 its 000 box is the only RoyalBlue one.
                        outputStateSelection000ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        // Ninth and final call for index 0. It is the only call made after all 104
                        // color assignments of this case (thirteen groups of eight) are in place,
                        // so it sees every group in its new highlighted state.
                        outputStateSelection000ComboBox_SelectedIndexChanged(sender, e);
                        // Each case ends with its own break because C# does not allow one
                        // non-empty case to fall through into the next; removing it would stop the
                        // file from compiling rather than run case 1 as well.
                        break;

                    // Index 1 is 001 in three binary digits (0*4 + 0*2 + 1*1), so the second box
                    // of each group, the one whose name contains 001, is highlighted. Compared
                    // with case 0, only the position of RoyalBlue in each group and the suffix of
                    // each called method differ; group order and the nine-call sequence stay the
                    // same.
                    case 1:
                        // The 000 box highlighted by case 0 is set back to Black here. Since each
                        // case writes all eight colors, switching from index 0 to 1 clears the old
                        // highlight without this code needing to know that 0 was selected before.
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // Invokes the 001 frequency method for PLL1 by a direct call, not through
                        // an event, so it runs even though pLL1FrequencySelection001ComboBox's own
                        // selection did not change. It is the first of the nine calls for index 1.
                        pLL1FrequencySelection001ComboBox_SelectedIndexChanged(sender, e);

                        // Suffix 001 is highlighted in the PLL1 SSC group too, keeping it aligned
                        // with the frequency and output groups on either side. As in every case,
                        // no SSC method follows, so control passes straight on to the PLL1
                        // output-state-definition boxes.
                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox_SelectedIndexChanged(sender, e);

                        // For index 1, PLL2's frequency group ends with 000 Black, 001 RoyalBlue
                        // and 010 to 111 Black. The method called at the end of this block is the
                        // third of the nine for this case and runs after both PLL1 calls.
                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Fourth call for index 1, PLL2's output-state-definition method for 001,
                        // which closes the PLL2 block before any PLL3 box is recolored.
                        pLL2OutputStateDefinition001ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // Seventh call for index 1, PLL4's frequency method for 001. At this point
                        // PLL1 to PLL3 are fully updated, and PLL4's SSC and output boxes have not
                        // been touched yet.
                        pLL4FrequencySelection001ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox_SelectedIndexChanged(sender, e);

                        // outputStateSelection is recolored only after all eight PLL calls of this
                        // case have returned, so if one of them throws, this group keeps the
                        // highlight from the previous index.
                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        // Last of the nine calls for index 1. Like the others, it is passed this
                        // handler's sender and e, so it gets the same arguments as the eight PLL
                        // calls before it.
                        outputStateSelection001ComboBox_SelectedIndexChanged(sender, e);
                        break;

                    // Index 2 is 010 in binary (0*4 + 1*2 + 0*1), so the third box of each group
                    // is highlighted. When editing, check that in each group the RoyalBlue line is
                    // the third of its eight and that each called method's name contains 010; a
                    // mismatch would light one box while running the method for another.
                    case 2:
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // The 010 frequency method for PLL1 runs after its group is recolored; if
                        // it throws, the dialog reports index 2 and every later group of this case
                        // keeps the colors it had before the change.
                        pLL1FrequencySelection010ComboBox_SelectedIndexChanged(sender, e);

                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox_SelectedIndexChanged(sender, e);

                        // PLL2's block for index 2 starts here: 000 and 001 go Black, 010 goes
                        // RoyalBlue and 011 to 111 go Black. The call that closes the block is the
                        // third of this case's nine.
                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox_SelectedIndexChanged(sender, e);

                        // PLL3's SSC group for index 2: only the 010 box turns RoyalBlue. Since no
                        // SSC method is called, the PLL3 output-state-definition block begins as
                        // soon as these eight assignments are done.
                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        // PLL3's output-state-definition group for index 2; once its 010 box is
                        // lit, all three PLL3 groups agree with the new index and the sixth call
                        // follows.
                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // Seventh call for index 2, PLL4's 010 frequency method, run with the same
                        // sender and e as every other call in this case.
                        pLL4FrequencySelection010ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox_SelectedIndexChanged(sender, e);

                        // The closing outputStateSelection group for index 2 highlights its 010
                        // box, matching the 010 highlight already applied to all twelve PLL groups
                        // above.
                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        // The last call for index 2 runs the 010 outputStateSelection method;
                        // after it returns, the break below ends the switch and the handler exits
                        // without further work.
                        outputStateSelection010ComboBox_SelectedIndexChanged(sender, e);
                        break;

                    // Index 3 is 011 (0*4 + 1*2 + 1*1), the fourth box of each group. It is the
                    // highest index whose suffix starts with 0; cases 4 to 7 move the highlight
                    // into the boxes whose suffix starts with 1.
                    case 3:
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // The method to run is chosen by name in each case, not looked up from the
                        // index, so renaming a box or its handler means editing this call and the
                        // matching calls in the other seven cases.
                        pLL1FrequencySelection011ComboBox_SelectedIndexChanged(sender, e);

                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox_SelectedIndexChanged(sender, e);

                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox_SelectedIndexChanged(sender, e);

                        // In PLL2's SSC group for index 3, only the 011 box becomes RoyalBlue; the
                        // other seven, including whichever one an earlier index had lit, are
                        // forced to Black. No call follows, so the PLL2 output-state-definition
                        // block comes next.
                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black; 
                        
                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Fourth call for index 3, the PLL2 output-state-definition method for
                        // 011; PLL3, PLL4 and outputStateSelection still carry the previous
                        // highlight while it runs.
                        pLL2OutputStateDefinition011ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Sixth call for index 3. It comes after PLL1 frequency, PLL1 output, PLL2
                        // frequency, PLL2 output and PLL3 frequency, and before both PLL4 calls
                        // and the outputStateSelection call.
                        pLL3OutputStateDefinition011ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // Seventh call for index 3. Any exception here leaves PLL4's SSC and
                        // output boxes and the outputStateSelection boxes on the previous index,
                        // while PLL4's frequency group already shows 011.
                        pLL4FrequencySelection011ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox_SelectedIndexChanged(sender, e);

                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        // Final call for index 3. Reaching it means the mirroring, all 104 color
                        // assignments and the eight earlier calls finished without throwing.
                        outputStateSelection011ComboBox_SelectedIndexChanged(sender, e);
                        break;

                    // Index 4 is 100 (1*4 + 0*2 + 0*1), the fifth box of each group and the first
                    // whose suffix starts with 1. From this case on, the RoyalBlue line sits in
                    // the second half of each group's eight assignments.
                    case 4:
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        // For index 4, the PLL1 frequency box with suffix 100 is the highlighted
                        // one; the four boxes before it and the three after it are set to Black,
                        // keeping exactly one lit box in the group.
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox_SelectedIndexChanged(sender, e);

                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox_SelectedIndexChanged(sender, e);

                        // PLL2's frequency group for index 4 repeats the PLL1 pattern, with the
                        // 100 box lit and the call to its method closing the block as the third of
                        // the nine for this case.
                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Fourth call for index 4, PLL2's output-state-definition method for 100;
                        // it completes the PLL2 block before PLL3 begins.
                        pLL2OutputStateDefinition100ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // PLL4's frequency method for index 4 is the seventh call of the case;
                        // after it, only PLL4's SSC recoloring, its output-state-definition call
                        // and the outputStateSelection call remain.
                        pLL4FrequencySelection100ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Eighth call for index 4, PLL4's output-state-definition method for 100,
                        // the last per-PLL call before the outputStateSelection group is
                        // recolored.
                        pLL4OutputStateDefinition100ComboBox_SelectedIndexChanged(sender, e);

                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        // In the outputStateSelection group for index 4, the 100 box is lit, so by
                        // the end of this case every group shows its fifth box in RoyalBlue.
                        outputStateSelection100ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox_SelectedIndexChanged(sender, e);
                        break;

                    // Index 5 is 101 (1*4 + 0*2 + 1*1), the sixth box of each group. The body
                    // follows the same thirteen-group order as every other case, with 101 as the
                    // suffix of each lit box and each called method.
                    case 5:
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // First of the nine calls for index 5. It reuses the sender and e this
                        // handler received, so no new event arguments are built for any of the
                        // calls in this case.
                        pLL1FrequencySelection101ComboBox_SelectedIndexChanged(sender, e);

                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox_SelectedIndexChanged(sender, e);

                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        // PLL2's SSC group for index 5 lights its 101 box. Like all SSC groups, it
                        // is only recolored, and no SSC method is called from this handler.
                        pLL2SSCSelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Fourth call for index 5, PLL2's output-state-definition method for 101;
                        // both PLL1 and PLL2 are fully on the new index once it returns.
                        pLL2OutputStateDefinition101ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Sixth call for index 5, the PLL3 output-state-definition method for
                        // suffix 101. If it throws, PLL4's three groups and outputStateSelection
                        // are left with the colors from the previous index.
                        pLL3OutputStateDefinition101ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox_SelectedIndexChanged(sender, e);

                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        // Last call for index 5, made after the 101 box of outputStateSelection is
                        // lit and the other seven are set to Black.
                        outputStateSelection101ComboBox_SelectedIndexChanged(sender, e);
                        break;

                    // Index 6 is 110 (1*4 + 1*2 + 0*1), the seventh box of each group. Only the
                    // eighth box, suffix 111, comes after it in each group.
                    case 6:
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.Black;
                        // First call for index 6, the 110 frequency method of PLL1. Whatever it
                        // changes is already in place before PLL1's SSC group is recolored on the
                        // next lines.
                        pLL1FrequencySelection110ComboBox_SelectedIndexChanged(sender, e);

                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox_SelectedIndexChanged(sender, e);

                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        // PLL2's SSC group for index 6 lights its 110 box, while the 111 box after
                        // it stays Black.
                        pLL2SSCSelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Fourth call for index 6, PLL2's output-state-definition method for 110,
                        // closing the PLL2 block; the PLL3 frequency group is recolored next.
                        pLL2OutputStateDefinition110ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // PLL3's output-state-definition method for suffix 110, the sixth of this
                        // case's nine calls. Both PLL4 calls and the outputStateSelection call
                        // still follow.
                        pLL3OutputStateDefinition110ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.Black;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.Black;
                        // Eighth call for index 6, PLL4's output-state-definition method for 110;
                        // only outputStateSelection remains to be recolored and called after this.
                        pLL4OutputStateDefinition110ComboBox_SelectedIndexChanged(sender, e);

                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.RoyalBlue;
                        outputStateSelection111ComboBox.ForeColor = Color.Black;
                        // Closing call for index 6, the 110 outputStateSelection method, made
                        // after all twelve PLL groups and this group show their seventh box in
                        // RoyalBlue.
                        outputStateSelection110ComboBox_SelectedIndexChanged(sender, e);
                        break;

                    // Index 7 is 111 (1*4 + 1*2 + 1*1), the eighth and last box of each group and
                    // the highest index the switch handles. Three binary digits cover exactly 0 to
                    // 7, so an index of 8 or more matches no case and would need a new suffix and
                    // case to be highlighted.
                    case 7:
                        pLL1FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL1FrequencySelection110ComboBox.ForeColor = Color.Black;
                        // For index 7, the final box of the group, suffix 111, is lit and all
                        // seven before it are set to Black.
                        pLL1FrequencySelection111ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1FrequencySelection111ComboBox_SelectedIndexChanged(sender, e);

                        pLL1SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL1SSCSelection111ComboBox.ForeColor = Color.RoyalBlue;

                        pLL1OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL1OutputStateDefinition111ComboBox.ForeColor = Color.RoyalBlue;
                        pLL1OutputStateDefinition111ComboBox_SelectedIndexChanged(sender, e);

                        pLL2FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL2FrequencySelection111ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2FrequencySelection111ComboBox_SelectedIndexChanged(sender, e);

                        pLL2SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL2SSCSelection110ComboBox.ForeColor = Color.Black;
                        // PLL2's SSC group for index 7 lights its 111 box; as in the other cases,
                        // no call follows, so the next step is PLL2's output-state-definition
                        // group.
                        pLL2SSCSelection111ComboBox.ForeColor = Color.RoyalBlue;

                        pLL2OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL2OutputStateDefinition111ComboBox.ForeColor = Color.RoyalBlue;
                        pLL2OutputStateDefinition111ComboBox_SelectedIndexChanged(sender, e);

                        pLL3FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL3FrequencySelection111ComboBox.ForeColor = Color.RoyalBlue;
                        // Fifth call for index 7, PLL3's frequency method for 111, made after PLL1
                        // and PLL2 are fully on the new index and before PLL3's SSC boxes change.
                        pLL3FrequencySelection111ComboBox_SelectedIndexChanged(sender, e);

                        pLL3SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL3SSCSelection111ComboBox.ForeColor = Color.RoyalBlue;

                        pLL3OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL3OutputStateDefinition111ComboBox.ForeColor = Color.RoyalBlue;
                        // Sixth call for index 7, the PLL3 output-state-definition method for 111,
                        // run after the PLL3 frequency and SSC groups already show their last box
                        // lit.
                        pLL3OutputStateDefinition111ComboBox_SelectedIndexChanged(sender, e);

                        pLL4FrequencySelection000ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection001ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection010ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection011ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection100ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection101ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection110ComboBox.ForeColor = Color.Black;
                        pLL4FrequencySelection111ComboBox.ForeColor = Color.RoyalBlue;
                        pLL4FrequencySelection111ComboBox_SelectedIndexChanged(sender, e);

                        pLL4SSCSelection000ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection001ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection010ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection011ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection100ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection101ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection110ComboBox.ForeColor = Color.Black;
                        pLL4SSCSelection111ComboBox.ForeColor = Color.RoyalBlue;

                        pLL4OutputStateDefinition000ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition001ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition010ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition011ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition100ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition101ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition110ComboBox.ForeColor = Color.Black;
                        pLL4OutputStateDefinition111ComboBox.ForeColor = Color.RoyalBlue;
                        // Eighth call for index 7 and the last for any PLL group; only the
                        // outputStateSelection group and its method remain after it.
                        pLL4OutputStateDefinition111ComboBox_SelectedIndexChanged(sender, e);

                        outputStateSelection000ComboBox.ForeColor = Color.Black;
                        outputStateSelection001ComboBox.ForeColor = Color.Black;
                        outputStateSelection010ComboBox.ForeColor = Color.Black;
                        outputStateSelection011ComboBox.ForeColor = Color.Black;
                        outputStateSelection100ComboBox.ForeColor = Color.Black;
                        outputStateSelection101ComboBox.ForeColor = Color.Black;
                        outputStateSelection110ComboBox.ForeColor = Color.Black;
                        outputStateSelection111ComboBox.ForeColor = Color.RoyalBlue;
                        // Final call for index 7, the 111 outputStateSelection method, which runs
                        // once every group on this form has its eighth box in RoyalBlue.
                        outputStateSelection111ComboBox_SelectedIndexChanged(sender, e);
                        // Ends the last case; control leaves the switch and the try block, and the
                        // handler returns without showing any dialog.
                        break;
                }

            }
            catch (Exception err)
            {
                // Reports any exception from the mirroring, a color assignment or one of the
                // called handlers in a modal dialog, then returns normally, so the exception does
                // not reach WinForms. The text names this method, reads
                // ControlComboBox.SelectedIndex again at the time of the error, and appends
                // err.ToString(). That string carries the exception type, message and stack trace,
                // so a failure inside a called handler shows that handler in the trace. Changes
                // made before the failure, such as the mirrored index and groups already
                // recolored, stay in place.
                MessageBox.Show("Method: ControlComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n ControlComboBox.SelectedIndex = " + ControlComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
