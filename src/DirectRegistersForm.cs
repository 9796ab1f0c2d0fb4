/*
 * Declares the state of a Windows Forms window: control fields for five TabPage fields and their
 * inputs, a menu strip with its items, a block of public string fields, and three private value
 * fields. The controls repeat one layout four times under the prefixes pLL1 to pLL4. Each repeat
 * has two parameter group boxes with suffixes 0 and 1, and four sets of eight selectors keyed by
 * the suffixes 000 to 111. The gCRTabPage controls add two more sets of eight and a group of
 * single inputs. Public fields can be read and written by any class holding a reference to the
 * form, while private ones are reachable only from inside this class. Every control field is null
 * until it is assigned, so no code may touch a control before that assignment has run.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.IO.Compression;
using System.Windows.Forms;
using ZedGraph;

namespace CDCE949Project
{
	public partial class DirectRegistersForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The TabControl and the four pLL TabPage fields are public, so another class can select
		/// or inspect these pages through them directly; only gCRTabPage, declared further down, is
		/// private.
		/// </summary>
		public System.Windows.Forms.TabControl mainTabControl;
		public System.Windows.Forms.TabPage pLL1TabPage;
		public System.Windows.Forms.TabPage pLL2TabPage;
		public System.Windows.Forms.TabPage pLL3TabPage;
		public System.Windows.Forms.TabPage pLL4TabPage;
		/// <summary>
		/// tableLayoutPanel2 and comboBox2 have generic names with no pLL prefix, so a search by
		/// prefix will not find them.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.ComboBox comboBox2;
		/// <summary>
		/// The PLL groups follow an index rule: PLL n uses the pair 2n and 2n+1. For n = 1 that
		/// gives pDiv2, pDiv3, m2, m3 and y2Y3; for n = 3 it gives pDiv6, pDiv7, m6, m7 and y6Y7.
		/// Index 1 (pDiv1, m1, y1ST0, y1ST1) is declared with noName0GroupBox instead.
		/// </summary>
		private System.Windows.Forms.GroupBox pLL1NoNameGroupBox;
		/// <summary>
		/// pDiv2TextBox is a TextBox, so its value is plain text that any reader has to parse,
		/// whereas the mUX1 and y2Y3 fields beside it are ComboBoxes read through their selection.
		/// </summary>
		public System.Windows.Forms.TextBox pDiv2TextBox;
		public System.Windows.Forms.ComboBox mUX1ComboBox;
		private System.Windows.Forms.Label mUX1Label;
		/// <summary>
		/// In each y pair from y2Y3 to y8Y9, the ST1 box is declared before the ST0 box.
		/// </summary>
		public System.Windows.Forms.ComboBox y2Y3_ST1ComboBox;
		public System.Windows.Forms.ComboBox y2Y3_ST0ComboBox;
		private System.Windows.Forms.Label pDiv2Label;
		private System.Windows.Forms.Label y2Y3_ST1Label;
		private System.Windows.Forms.Label y2Y3_ST0Label;
		/// <summary>
		/// pLL1MultDivGroupBox has counterparts named pLL2MultDivGroupBox and pLL3MultDivGroupBox,
		/// but PLL4's matching field is declared as groupBox10.
		/// </summary>
		private System.Windows.Forms.GroupBox pLL1MultDivGroupBox;
		/// <summary>
		/// fVCO1_0ComboBox and pLL1N0TextBox carry the set-0 suffix even though they are declared
		/// ahead of pLL1_0GroupBox. The other set-0 fields (P0, Q0, R0, MNF0 and Calculator0)
		/// follow that group box.
		/// </summary>
		public System.Windows.Forms.ComboBox fVCO1_0ComboBox;
		private System.Windows.Forms.Label fVCO1_0Label;
		private System.Windows.Forms.Label pLL1N0Label;
		public System.Windows.Forms.TextBox pLL1N0TextBox;
		/// <summary>
		/// Each PLL's table layout is declared together with eight frequency selection combos and
		/// eight CR check boxes. The suffixes 000 to 111 are the eight three-digit binary codes,
		/// with one box of each kind per code.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel pLL1TableLayoutPanel;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL1FrequencySelection111ComboBox;
		/// <summary>
		/// The 010 box is declared after 111 rather than between 001 and 011. Declaration order has
		/// no effect on access by name, but anyone scanning for 010 must look at the end. The same
		/// order recurs for PLL2, PLL3, PLL4 and the outputStateSelection boxes.
		/// </summary>
		public System.Windows.Forms.ComboBox pLL1FrequencySelection010ComboBox;
		/// <summary>
		/// The CR check boxes are private, unlike the public combos beside them, so only code in
		/// this class can read or set their Checked state; a new CheckBox starts unchecked unless
		/// it is set otherwise.
		/// </summary>
		private System.Windows.Forms.CheckBox pLL1CR000CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR001CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR010CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR011CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR100CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR101CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR110CheckBox;
		private System.Windows.Forms.CheckBox pLL1CR111CheckBox;
		private System.Windows.Forms.Label pLL1FrequencySelectionLabel;
		/// <summary>
		/// In parameter set 0 of PLL1, the group box and the P0, Q0 and R0 text boxes are public,
		/// but the calculator button and the MNF0 combo are private. Another class can therefore
		/// fill the text boxes but cannot reach the button or the MNF0 selection.
		/// </summary>
		public System.Windows.Forms.GroupBox pLL1_0GroupBox;
		private System.Windows.Forms.Button pLL1Calculator0Button;
		public System.Windows.Forms.TextBox pLL1P0TextBox;
		private System.Windows.Forms.Label pLL1P0Label;
		public System.Windows.Forms.TextBox pLL1Q0TextBox;
		private System.Windows.Forms.Label pLL1Q0Label;
		public System.Windows.Forms.TextBox pLL1R0TextBox;
		private System.Windows.Forms.Label pLL1R0Label;
		private System.Windows.Forms.ComboBox pLL1MNF0ComboBox;
		/// <summary>
		/// Set 1 repeats set 0 with suffix 1 and the same access levels, but here fVCO1_1ComboBox
		/// and pLL1N1TextBox are declared inside the group's run of fields rather than ahead of it.
		/// </summary>
		public System.Windows.Forms.GroupBox pLL1_1GroupBox;
		private System.Windows.Forms.Button pLL1Calculator1Button;
		public System.Windows.Forms.TextBox pLL1P1TextBox;
		private System.Windows.Forms.ComboBox pLL1MNF1ComboBox;
		public System.Windows.Forms.ComboBox fVCO1_1ComboBox;
		private System.Windows.Forms.Label pLL1P1Label;
		private System.Windows.Forms.Label fVCO1_1Label;
		public System.Windows.Forms.TextBox pLL1Q1TextBox;
		private System.Windows.Forms.Label pLL1Q1Label;
		public System.Windows.Forms.TextBox pLL1R1TextBox;
		/// <summary>
		/// The label paired with pLL1R1TextBox is declared as r1Label, whereas the other PLLs use
		/// pLL2R1Label, pLL3R1Label and pLL4R1Label.
		/// </summary>
		private System.Windows.Forms.Label r1Label;
		public System.Windows.Forms.TextBox pLL1N1TextBox;
		private System.Windows.Forms.Label pLL1N1Label;
		/// <summary>
		/// Only pLL1SSCSelection000ComboBox comes before tableLayoutPanel4 and comboBox25 to
		/// comboBox27. The other seven SSC boxes of PLL1 follow them, so the eight are not declared
		/// as one contiguous run.
		/// </summary>
		private System.Windows.Forms.Label pLL1SSCSelectionLabel;
		public System.Windows.Forms.ComboBox pLL1SSCSelection000ComboBox;
		/// <summary>
		/// tableLayoutPanel4 and comboBox25 to comboBox27 are private and carry no pLL prefix;
		/// tableLayoutPanel5 with comboBox29 to comboBox31 further down has the same shape.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.ComboBox comboBox25;
		private System.Windows.Forms.ComboBox comboBox26;
		private System.Windows.Forms.ComboBox comboBox27;
		public System.Windows.Forms.ComboBox pLL1SSCSelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL1SSCSelection010ComboBox;
		public System.Windows.Forms.ComboBox pLL1SSCSelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL1SSCSelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL1SSCSelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL1SSCSelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL1SSCSelection111ComboBox;
		/// <summary>
		/// The output state definition boxes, like the SSC boxes, run in plain order from 000 to
		/// 111 for every PLL, unlike the frequency selection boxes.
		/// </summary>
		private System.Windows.Forms.Label pLL1OutputStateDefinitionLabel;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition000ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition001ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition010ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition011ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition100ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition101ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition110ComboBox;
		public System.Windows.Forms.ComboBox pLL1OutputStateDefinition111ComboBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.ComboBox comboBox29;
		private System.Windows.Forms.ComboBox comboBox30;
		private System.Windows.Forms.ComboBox comboBox31;
		/// <summary>
		/// m2ComboBox, m3ComboBox and pDiv3TextBox complete PLL1's index pair 2 and 3, which began
		/// with pDiv2TextBox. They are declared here, after the output state definitions, rather
		/// than next to pLL1NoNameGroupBox.
		/// </summary>
		private System.Windows.Forms.Label m2Label;
		public System.Windows.Forms.ComboBox m3ComboBox;
		public System.Windows.Forms.ComboBox m2ComboBox;
		public System.Windows.Forms.TextBox pDiv3TextBox;
		private System.Windows.Forms.Label m3Label;
		private System.Windows.Forms.Label pDiv3Label;
		/// <summary>
		/// PLL2's group follows the index rule with pDiv4, pDiv5, m4, m5 and y4Y5, all declared
		/// together.
		/// </summary>
		private System.Windows.Forms.GroupBox pLL2NoNameGroupBox;
		public System.Windows.Forms.ComboBox m5ComboBox;
		public System.Windows.Forms.ComboBox m4ComboBox;
		public System.Windows.Forms.TextBox pDiv5TextBox;
		public System.Windows.Forms.TextBox pDiv4TextBox;
		public System.Windows.Forms.ComboBox mUX2ComboBox;
		private System.Windows.Forms.Label mUX2Label;
		public System.Windows.Forms.ComboBox y4Y5_ST1ComboBox;
		public System.Windows.Forms.ComboBox y4Y5_ST0ComboBox;
		private System.Windows.Forms.Label m5Label;
		private System.Windows.Forms.Label pDiv5Label;
		private System.Windows.Forms.Label m4Label;
		private System.Windows.Forms.Label pDiv4Label;
		private System.Windows.Forms.Label y4Y5_ST1Label;
		private System.Windows.Forms.Label y4Y5_ST0Label;
		private System.Windows.Forms.GroupBox pLL2MultDivGroupBox;
		/// <summary>
		/// For PLL2, PLL3 and PLL4, set 1 is declared before set 0, the reverse of PLL1. The field
		/// kinds and access levels are otherwise the same: text boxes and fVCO combos are public,
		/// and MNF combos and calculator buttons are private.
		/// </summary>
		public System.Windows.Forms.GroupBox pLL2_1GroupBox;
		private System.Windows.Forms.Button pLL2Calculator1Button;
		public System.Windows.Forms.TextBox pLL2P1TextBox;
		private System.Windows.Forms.ComboBox pLL2MNF1ComboBox;
		public System.Windows.Forms.ComboBox fVCO2_1ComboBox;
		private System.Windows.Forms.Label pLL2P1Label;
		private System.Windows.Forms.Label fVCO2_1Label;
		public System.Windows.Forms.TextBox pLL2Q1TextBox;
		private System.Windows.Forms.Label pLL2Q1Label;
		public System.Windows.Forms.TextBox pLL2R1TextBox;
		private System.Windows.Forms.Label pLL2R1Label;
		public System.Windows.Forms.TextBox pLL2N1TextBox;
		private System.Windows.Forms.Label pLL2N1Label;
		public System.Windows.Forms.GroupBox pLL2_0GroupBox;
		private System.Windows.Forms.Button pLL2Calculator0Button;
		public System.Windows.Forms.TextBox pLL2P0TextBox;
		private System.Windows.Forms.ComboBox pLL2MNF0ComboBox;
		public System.Windows.Forms.ComboBox fVCO2_0ComboBox;
		private System.Windows.Forms.Label pLL2P0Label;
		private System.Windows.Forms.Label fVCO2_0Label;
		public System.Windows.Forms.TextBox pLL2Q0TextBox;
		private System.Windows.Forms.Label pLL2Q0Label;
		public System.Windows.Forms.TextBox pLL2R0TextBox;
		private System.Windows.Forms.Label pLL2R0Label;
		public System.Windows.Forms.TextBox pLL2N0TextBox;
		private System.Windows.Forms.Label pLL2N0Label;
		/// <summary>
		/// PLL2's table repeats PLL1's: eight public frequency selection combos with 010 last,
		/// followed by eight private CR check boxes in plain order.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel pLL2TableLayoutPanel;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection111ComboBox;
		public System.Windows.Forms.ComboBox pLL2FrequencySelection010ComboBox;
		private System.Windows.Forms.CheckBox pLL2CR000CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR001CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR010CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR011CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR100CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR101CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR110CheckBox;
		private System.Windows.Forms.CheckBox pLL2CR111CheckBox;
		private System.Windows.Forms.Label pLL2FrequencySelectionLabel;
		private System.Windows.Forms.Label pLL2SSCSelectionLabel;
		public System.Windows.Forms.ComboBox pLL2SSCSelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection010ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL2SSCSelection111ComboBox;
		private System.Windows.Forms.Label pLL2OutputStateDefinitionLabel;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition000ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition001ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition010ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition011ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition100ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition101ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition110ComboBox;
		public System.Windows.Forms.ComboBox pLL2OutputStateDefinition111ComboBox;
		/// <summary>
		/// PLL3's group follows the index rule with pDiv6, pDiv7, m6, m7 and y6Y7.
		/// </summary>
		private System.Windows.Forms.GroupBox pLL3NoNameGroupBox;
		public System.Windows.Forms.ComboBox m7ComboBox;
		public System.Windows.Forms.ComboBox m6ComboBox;
		public System.Windows.Forms.TextBox pDiv7TextBox;
		public System.Windows.Forms.TextBox pDiv6TextBox;
		public System.Windows.Forms.ComboBox mUX3ComboBox;
		private System.Windows.Forms.Label mUX3Label;
		public System.Windows.Forms.ComboBox y6Y7_ST1ComboBox;
		public System.Windows.Forms.ComboBox y6Y7_ST0ComboBox;
		private System.Windows.Forms.Label m7Label;
		private System.Windows.Forms.Label pDiv7Label;
		private System.Windows.Forms.Label m6Label;
		private System.Windows.Forms.Label pDiv6Label;
		private System.Windows.Forms.Label y6Y7_ST1Label;
		private System.Windows.Forms.Label y6Y7_ST0Label;
		private System.Windows.Forms.GroupBox pLL3MultDivGroupBox;
		public System.Windows.Forms.GroupBox pLL3_1GroupBox;
		private System.Windows.Forms.Button pLL3Calculator1Button;
		public System.Windows.Forms.TextBox pLL3P1TextBox;
		private System.Windows.Forms.ComboBox pLL3MNF1ComboBox;
		public System.Windows.Forms.ComboBox fVCO3_1ComboBox;
		private System.Windows.Forms.Label pLL3P1Label;
		private System.Windows.Forms.Label fVCO3_1Label;
		public System.Windows.Forms.TextBox pLL3Q1TextBox;
		private System.Windows.Forms.Label pLL3Q1Label;
		public System.Windows.Forms.TextBox pLL3R1TextBox;
		private System.Windows.Forms.Label pLL3R1Label;
		public System.Windows.Forms.TextBox pLL3N1TextBox;
		private System.Windows.Forms.Label pLL3N1Label;
		public System.Windows.Forms.GroupBox pLL3_0GroupBox;
		private System.Windows.Forms.Button pLL3Calculator0Button;
		public System.Windows.Forms.TextBox pLL3P0TextBox;
		private System.Windows.Forms.ComboBox pLL3MNF0ComboBox;
		public System.Windows.Forms.ComboBox fVCO3_0ComboBox;
		private System.Windows.Forms.Label pLL3P0Label;
		private System.Windows.Forms.Label fVCO3_0Label;
		public System.Windows.Forms.TextBox pLL3Q0TextBox;
		private System.Windows.Forms.Label pLL3Q0Label;
		public System.Windows.Forms.TextBox pLL3R0TextBox;
		private System.Windows.Forms.Label pLL3R0Label;
		public System.Windows.Forms.TextBox pLL3N0TextBox;
		private System.Windows.Forms.Label pLL3N0Label;
		private System.Windows.Forms.TableLayoutPanel pLL3TableLayoutPanel;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection111ComboBox;
		public System.Windows.Forms.ComboBox pLL3FrequencySelection010ComboBox;
		/// <summary>
		/// PLL3's eight check boxes are declared as pLL3CR000, pLL3CR010, checkBox11, pLL3CR011,
		/// pLL3CR100, pLL3CR101, pLL3CR110 and pLL3CR1. The names pLL3CR001 and pLL3CR111 do not
		/// occur, so a search on the pLL3CR prefix alone finds only seven of them.
		/// </summary>
		private System.Windows.Forms.CheckBox pLL3CR000CheckBox;
		private System.Windows.Forms.CheckBox pLL3CR010CheckBox;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.CheckBox pLL3CR011CheckBox;
		private System.Windows.Forms.CheckBox pLL3CR100CheckBox;
		private System.Windows.Forms.CheckBox pLL3CR101CheckBox;
		private System.Windows.Forms.CheckBox pLL3CR110CheckBox;
		private System.Windows.Forms.CheckBox pLL3CR1CheckBox;
		/// <summary>
		/// label42 occupies the place where PLL1, PLL2 and PLL4 declare a FrequencySelectionLabel.
		/// </summary>
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label pLL3SSCSelectionLabel;
		public System.Windows.Forms.ComboBox pLL3SSCSelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection010ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL3SSCSelection111ComboBox;
		private System.Windows.Forms.Label pLL3OutputStateDefinitionLabel;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition000ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition001ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition010ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition011ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition100ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition101ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition110ComboBox;
		public System.Windows.Forms.ComboBox pLL3OutputStateDefinition111ComboBox;
		/// <summary>
		/// PLL4's group follows the index rule with pDiv8, pDiv9, m8, m9 and y8Y9.
		/// </summary>
		private System.Windows.Forms.GroupBox pLL4NoNameGroupBox;
		public System.Windows.Forms.ComboBox m9ComboBox;
		public System.Windows.Forms.ComboBox m8ComboBox;
		public System.Windows.Forms.TextBox pDiv9TextBox;
		public System.Windows.Forms.TextBox pDiv8TextBox;
		public System.Windows.Forms.ComboBox mUX4ComboBox;
		private System.Windows.Forms.Label mUX4Label;
		public System.Windows.Forms.ComboBox y8Y9_ST1ComboBox;
		public System.Windows.Forms.ComboBox y8Y9_ST0ComboBox;
		private System.Windows.Forms.Label m9Label;
		private System.Windows.Forms.Label pDiv9Label;
		private System.Windows.Forms.Label m8Label;
		private System.Windows.Forms.Label pDiv8Label;
		private System.Windows.Forms.Label y8Y9_ST1Label;
		private System.Windows.Forms.Label y8Y9_ST0Label;
		/// <summary>
		/// groupBox10 is PLL4's counterpart to the MultDivGroupBox fields of PLL1 to PLL3.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox10;
		public System.Windows.Forms.GroupBox pLL4_1GroupBox;
		private System.Windows.Forms.Button pLL4Calculator1Button;
		public System.Windows.Forms.TextBox pLL4P1TextBox;
		private System.Windows.Forms.ComboBox pLL4MNF1ComboBox;
		public System.Windows.Forms.ComboBox fVCO4_1ComboBox;
		private System.Windows.Forms.Label pLL4P1Label;
		private System.Windows.Forms.Label fVCO4_1Label;
		public System.Windows.Forms.TextBox pLL4Q1TextBox;
		private System.Windows.Forms.Label pLL4Q1Label;
		public System.Windows.Forms.TextBox pLL4R1TextBox;
		private System.Windows.Forms.Label pLL4R1Label;
		public System.Windows.Forms.TextBox pLL4N1TextBox;
		private System.Windows.Forms.Label pLL4N1Label;
		public System.Windows.Forms.GroupBox pLL4_0GroupBox;
		private System.Windows.Forms.Button pLL4Calculator0Button;
		public System.Windows.Forms.TextBox pLL4P0TextBox;
		private System.Windows.Forms.ComboBox pLL4MNF0ComboBox;
		public System.Windows.Forms.ComboBox fVCO4_0ComboBox;
		private System.Windows.Forms.Label pLL4P0Label;
		private System.Windows.Forms.Label fVCO4_0Label;
		public System.Windows.Forms.TextBox pLL4Q0TextBox;
		private System.Windows.Forms.Label pLL4Q0Label;
		public System.Windows.Forms.TextBox pLL4R0TextBox;
		private System.Windows.Forms.Label pLL4R0Label;
		public System.Windows.Forms.TextBox pLL4N0TextBox;
		/// <summary>
		/// The label for pLL4N0TextBox is named pLL4N0Llabel, with a doubled L, so a search for
		/// pLL4N0Label will not find it.
		/// </summary>
		private System.Windows.Forms.Label pLL4N0Llabel;
		private System.Windows.Forms.TableLayoutPanel pLL4TableLayoutPanel;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection111ComboBox;
		public System.Windows.Forms.ComboBox pLL4FrequencySelection010ComboBox;
		private System.Windows.Forms.CheckBox pLL4CR000CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR001CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR010CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR011CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR100CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR101CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR110CheckBox;
		private System.Windows.Forms.CheckBox pLL4CR111CheckBox;
		private System.Windows.Forms.Label pLL4FrequencySelectionLabel;
		private System.Windows.Forms.Label pLL4SSCSelectionLabel;
		public System.Windows.Forms.ComboBox pLL4SSCSelection000ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection001ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection010ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection011ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection100ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection101ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection110ComboBox;
		public System.Windows.Forms.ComboBox pLL4SSCSelection111ComboBox;
		private System.Windows.Forms.Label pLL4OutputStateDefinitionLabel;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition000ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition001ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition010ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition011ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition100ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition101ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition110ComboBox;
		public System.Windows.Forms.ComboBox pLL4OutputStateDefinition111ComboBox;
		/// <summary>
		/// DevSelectPictureBox, ControlComboBox, FinTextBox and DevSelectComboBox are public, while
		/// their labels, including conexionLabel, are private.
		/// </summary>
		public System.Windows.Forms.PictureBox DevSelectPictureBox;
		public System.Windows.Forms.ComboBox ControlComboBox;
		private System.Windows.Forms.Label ControlLinesLabel;
		public System.Windows.Forms.TextBox FinTextBox;
		private System.Windows.Forms.Label FinLabel;
		private System.Windows.Forms.Label conexionLabel;
		private System.Windows.Forms.Label DevSelectLabel;
		public System.Windows.Forms.ComboBox DevSelectComboBox;
		/// <summary>
		/// gCRTabPage is the only private TabPage field, so unlike the four pLL pages it cannot be
		/// reached from another class through a field.
		/// </summary>
		private System.Windows.Forms.TabPage gCRTabPage;
		/// <summary>
		/// noName0GroupBox carries index 1 of the pDiv, m and y numbering. Here y1ST0ComboBox is
		/// declared before y1ST1ComboBox, the reverse of the y2Y3 to y8Y9 pairs.
		/// </summary>
		private System.Windows.Forms.GroupBox noName0GroupBox;
		public System.Windows.Forms.TextBox pDiv1TextBox;
		public System.Windows.Forms.ComboBox y1ST0ComboBox;
		private System.Windows.Forms.Label y1ST0Label;
		public System.Windows.Forms.ComboBox m1ComboBox;
		public System.Windows.Forms.ComboBox y1ST1ComboBox;
		private System.Windows.Forms.Label pDiv1Label;
		private System.Windows.Forms.Label m1Label;
		private System.Windows.Forms.Label y1ST1Label;
		/// <summary>
		/// The fields after LogicGroupBox mix ComboBoxes (iNCLK, xCSEL), CheckBoxes (EEPROM lock,
		/// power-down mode) and TextBoxes (bCOUNT, vendor, die ident, slave address, revision). All
		/// of these inputs are public and all of their labels are private.
		/// </summary>
		private System.Windows.Forms.GroupBox LogicGroupBox;
		public System.Windows.Forms.ComboBox iNCLKComboBox;
		private System.Windows.Forms.Label bCOUNTLabel;
		private System.Windows.Forms.Label iNCLKLabel;
		public System.Windows.Forms.ComboBox xCSELComboBox;
		private System.Windows.Forms.Label xCSELLabel;
		public System.Windows.Forms.CheckBox eEPROMLockCheckBox;
		public System.Windows.Forms.CheckBox powerDownModeCheckBox;
		private System.Windows.Forms.Label VendorLabel;
		/// <summary>
		/// The bCOUNT, vendor, die ident, slave address and revision fields are TextBoxes, so they
		/// hold only text; a number taken from them has to be parsed, and parsing empty or
		/// non-numeric text fails.
		/// </summary>
		public System.Windows.Forms.TextBox bCOUNTTextBox;
		public System.Windows.Forms.TextBox VendorTextBox;
		private System.Windows.Forms.Label DieIdentLabel;
		public System.Windows.Forms.TextBox DieIdentTextBox;
		private System.Windows.Forms.Label SlaveAddressLabel;
		private System.Windows.Forms.Label RevisonLabel;
		public System.Windows.Forms.TextBox slaveAddressTextBox;
		public System.Windows.Forms.TextBox revisonTextBox;
		/// <summary>
		/// The gCR table has eight public outputStateSelection combos, with 010 declared last as in
		/// the PLL tables, and eight private gCR check boxes in plain order from 000 to 111.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel gCRTableLayoutPanel;
		public System.Windows.Forms.ComboBox outputStateSelection000ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection001ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection011ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection100ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection101ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection110ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection111ComboBox;
		public System.Windows.Forms.ComboBox outputStateSelection010ComboBox;
		private System.Windows.Forms.CheckBox gCR000CheckBox;
		private System.Windows.Forms.CheckBox gCR001CheckBox;
		private System.Windows.Forms.CheckBox gCR010CheckBox;
		private System.Windows.Forms.CheckBox gCR011CheckBox;
		private System.Windows.Forms.CheckBox gCR100CheckBox;
		private System.Windows.Forms.CheckBox gCR101CheckBox;
		private System.Windows.Forms.CheckBox gCR110CheckBox;
		private System.Windows.Forms.CheckBox gCR111CheckBox;
		/// <summary>
		/// label1 and label2 are generic names, and the sSC labels that do carry a name cover only
		/// indices 1, 3 and 4.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label sSC1DCLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label sSC3DCLabel;
		private System.Windows.Forms.Label sSC4DCLabel;
		public System.Windows.Forms.CheckBox liveUpdateCheckBox;
		/// <summary>
		/// The four SSC combos are public and cover indices 1 to 4. The first is named
		/// sSC1DCcomboBox, while the other three end in DComboBox, so name searches must allow for
		/// both spellings.
		/// </summary>
		public System.Windows.Forms.ComboBox sSC1DCcomboBox;
		public System.Windows.Forms.ComboBox sSC2DComboBox;
		public System.Windows.Forms.ComboBox sSC3DComboBox;
		public System.Windows.Forms.ComboBox sSC4DComboBox;
		/// <summary>
		/// Every menu item and separator field is private, so only this class can attach handlers
		/// to them; menuStrip1, which holds them, is public.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		/// <summary>
		/// The six ToolStripSeparator fields draw dividing lines between groups of items in the
		/// menu.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bitViewerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pullingRangePlotToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkSumCalculatorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem goDefaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshListOfDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem writeToEEPROMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wizardToolStripMenuItem;
		/// <summary>
		/// Most file items come in pairs: load and save setup, export and import csv, export and
		/// import txt, open and save hex Intel file, and open and save configuration code release
		/// sheet. A separator stands between each pair.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem loadSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exportcsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importcsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem exporttxtToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importtxtToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem openHexIntelFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveHexIntelFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem openConfigurationCodeReleaseSheetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveConfigurationCodeReleaseSheetToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// sPICONComboBox and validationDRCheckBox are public like the other form-level inputs, so
		/// other classes can read or change them directly.
		/// </summary>
		public System.Windows.Forms.ComboBox sPICONComboBox;
		public System.Windows.Forms.CheckBox validationDRCheckBox;
		public MenuStrip menuStrip1;
		/// <summary>
		/// The four action buttons are public, unlike the eight per-PLL calculator buttons, which
		/// are all private.
		/// </summary>
		public Button refreshButton;
		public Button readButton;
		public Button eEPROmWriteButton_dr;
		public Button writeButton;
		
		//Last calculated values global variables
		public string lastP1_0;
		/// <summary>
		/// These fields, starting with lastP1_0 just above, follow the pattern last, letter, PLL,
		/// underscore, set: the letter is P, Q, R or N, the PLL is 1 to 4 and the set is 0 or 1,
		/// giving 32 fields. For example, lastP2_0 is letter P, PLL 2, set 0. Each is null until
		/// assigned, and a plain string field stays unchanged when any TextBox's text changes
		/// later.
		/// </summary>
		public string lastP2_0;
		public string lastP3_0;
		public string lastP4_0;
		
		/// <summary>
		/// These are the set-1 P values for PLL 1 to 4, matching the set-0 block above index for
		/// index.
		/// </summary>
		public string lastP1_1;
		public string lastP2_1;
		public string lastP3_1;
		public string lastP4_1;
		
		/// <summary>
		/// These are the Q values for set 0; like every field in this block, a reader must allow
		/// for null as well as empty text.
		/// </summary>
		public string lastQ1_0;
		public string lastQ2_0;
		public string lastQ3_0;
		public string lastQ4_0;
		
		
		/// <summary>
		/// These are the Q values for set 1.
		/// </summary>
		public string lastQ1_1;
		public string lastQ2_1;
		public string lastQ3_1;
		public string lastQ4_1;

		/// <summary>
		/// These are the R values for set 0, for PLL 1 to 4.
		/// </summary>
		public string lastR1_0;
		public string lastR2_0;
		public string lastR3_0;
		public string lastR4_0;
		
		/// <summary>
		/// These are the R values for set 1.
		/// </summary>
		public string lastR1_1;
		public string lastR2_1;
		public string lastR3_1;
		public string lastR4_1;
		
		/// <summary>
		/// These are the N values for set 0, the last letter of the pattern.
		/// </summary>
		public string lastN1_0;
		public string lastN2_0;
		public string lastN3_0;
		public string lastN4_0;
		
		/// <summary>
		/// These are the N values for set 1; they close the block of 32 string fields.
		/// </summary>
		public string lastN1_1;
		public string lastN2_1;
		public string lastN3_1;
		public string lastN4_1;
		
		//For refreshing functions (live updating)
		private UInt32 directRegisterValue0;
		/// <summary>
		/// This field and directRegisterValue0 just above are unsigned 32-bit integers that start
		/// at 0 and hold values from 0 to 4294967295. Bit 31 alone is 2147483648, and outside a
		/// checked context 0 minus 1 wraps to 4294967295 instead of going negative. A C# shift on a
		/// 32-bit value uses only the low five bits of its count, so a shift by 32 acts as a shift
		/// by 0.
		/// </summary>
		private UInt32 directRegisterValue1;
		/// <summary>
		/// directBitValue starts false, the default for a Boolean field, until it is assigned.
		/// </summary>
		private Boolean directBitValue;
	}
}
