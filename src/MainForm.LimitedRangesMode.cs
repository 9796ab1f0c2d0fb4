using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Management;
using ZedGraph;
namespace CDCE949Project
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Runs when Limit Validation Mode is toggled. Turning it on checks Fin and each visible
		/// PLL's two VCO frequencies against 80 to 230. It offers to recompute dividers for any out
		/// of range, writes the registers to the board for each changed configuration, and sets the
		/// colours. Turning it off only sets the khaki colour scheme.
		/// </summary>
		private void validationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Starts as the last accepted Fin. InputFrequency can replace it through the ref
			// argument.
			string tempFin = Program.mainForm.lastFin;
			// To change what Direct Register Access Form is showing
			directRegisterForm.validationDRCheckBox.Checked = validationCheckBox.Checked;
			
			/* If Limit Validation Mode is lost due to any re calculation,
			 * the boolean variable blackListAllPLL gets true. */
			bool blackListAllPLL = false;
						
			if (validationCheckBox.Checked) // If Limit Validation Mode gets turned on
			{
				// To avoid changing things of a PLL which wont be used due to its invisibility.
				bool[] PLLVisible = new bool[4]{Program.mainForm.pLL1GroupBox.Enabled && Program.mainForm.pLL1GroupBox.Visible,
												Program.mainForm.pLL2GroupBox.Enabled && Program.mainForm.pLL2GroupBox.Visible, 
												Program.mainForm.pLL3GroupBox.Enabled && Program.mainForm.pLL3GroupBox.Visible,
												Program.mainForm.pLL4GroupBox.Enabled && Program.mainForm.pLL4GroupBox.Visible};
				
				// 1st. It is needed to keep valid Fin value
				double finValue;
				if (double.TryParse(Program.mainForm.FinTextBox.Text, out finValue) && !Validations.InputFrequency(finValue, Program.mainForm.SignalSourceComboBox.SelectedIndex, PLLVisible, Program.mainForm.validationCheckBox.Checked, ref tempFin))
				{                    
					// When Fin is rejected, the value InputFrequency returned becomes the accepted
					// Fin and is shown in both forms.
					Program.mainForm.lastFin = tempFin;
					FinTextBox.Text = lastFin;
					directRegisterForm.FinTextBox.Text = lastFin;
				}
				
				// Matrix of m_value, n_value and ouputs from calculators.
				uint[,] MainN_M = new uint[8, 5];
				// There is (2) QValue, (2) PValue and (2) RValue per each PLL. So is necessary to have a list of 8. And also a matrix for 8 memories *5 values
				// It is also added VCO1 or VCO2 for each QPR value. Every index on the matrix "memory.MainN_M" means a complete PLL(M, N, P, Q, R & FVCO)
				
				bool[] modifiedFVCO = new bool[8];	// If a PLL is modified, it will be annotated.	
				double[] fVCOs = new double[8];		// Keeps FVCO values.
				// Stays 0 when every checked FVCO is in range. In that case no message box is
				// shown and the mode stays on.
				int modifiedCnt = 0;				// If there is not any modified Fvco, this variable will have 0 value
				
				// Resetting all variables
				modifiedFVCO[0] = false;
				modifiedFVCO[1] = false;
				modifiedFVCO[2] = false;
				modifiedFVCO[3] = false;
				modifiedFVCO[4] = false;
				modifiedFVCO[5] = false;
				modifiedFVCO[6] = false;
				modifiedFVCO[7] = false;
				// Keeps Fin as it was before any recalculation in this handler.
				backupFin = lastFin;
										
				string tempLastFVCO1 = lastFVCO1, tempLastFVCO2 = lastFVCO2, tempLastFVCO3 = lastFVCO3, tempLastFVCO4 = lastFVCO4;
				// Reset so the second InputFrequency call starts again from the accepted Fin.
				tempFin = Program.mainForm.lastFin;
				string messageFin = "There are values out of range in some PLLs: \n \n";
				
				try
				{                    
						if (FinTextBox.Text != "")	// Avoiding error due to lack of value
						{
							
							// Fin is checked again after it may have been restored above. Only a
							// valid Fin goes on to FVCO calculation.
							if (Validations.InputFrequency(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Program.mainForm.SignalSourceComboBox.SelectedIndex, PLLVisible, Program.mainForm.validationCheckBox.Checked, ref tempFin)) 
							{                        
								Program.mainForm.lastFin = tempFin;
																
								// To know the next PLL (among all PLLs) FVCO values
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q0TextBox.Text), ref fVCOs[0]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q1TextBox.Text), ref fVCOs[1]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q0TextBox.Text), ref fVCOs[2]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q1TextBox.Text), ref fVCOs[3]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q0TextBox.Text), ref fVCOs[4]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q1TextBox.Text), ref fVCOs[5]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q0TextBox.Text), ref fVCOs[6]);
								CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q1TextBox.Text), ref fVCOs[7]);
								
								// To know what PLL will be modified
								if (Program.mainForm.validationCheckBox.Checked)
								{
									// Only visible panels are checked. A hidden PLL is neither
									// counted nor rewritten.
									if (Program.mainForm.pLL1Panel.Visible) 
									{
										// The range 80 to 230 is inclusive at both ends. The NaN
										// test is needed because every comparison with NaN is
										// false, so a NaN FVCO would otherwise count as in range.
										if ((fVCOs[0] < 80 || fVCOs[0] > 230) || Double.IsNaN(fVCOs[0]))
										{
											modifiedFVCO[0] = true;
											modifiedCnt++;
										}        

										if ((fVCOs[1] < 80 || fVCOs[1] > 230) || Double.IsNaN(fVCOs[1]))
										{
											modifiedFVCO[1] = true;
											modifiedCnt++;
										}
									}
									
									if (Program.mainForm.pLL2Panel.Visible) 
									{
										if ((fVCOs[2] < 80 || fVCOs[2] > 230) || Double.IsNaN(fVCOs[2]))
										{
											modifiedFVCO[2] = true;
											modifiedCnt++;
										}
										
										if ((fVCOs[3] < 80 || fVCOs[3] > 230) || Double.IsNaN(fVCOs[3]))
										{
											modifiedFVCO[3] = true;
											modifiedCnt++;
										}
									}
									
									if (Program.mainForm.pLL3Panel.Visible) 
									{
										if ((fVCOs[4] < 80 || fVCOs[4] > 230) || Double.IsNaN(fVCOs[4]))
										{
											modifiedFVCO[4] = true;
											modifiedCnt++;
										}
										if ((fVCOs[5] < 80 || fVCOs[5] > 230) || Double.IsNaN(fVCOs[5]))
										{
											modifiedFVCO[5] = true;
											modifiedCnt++;
										}
									}
									
									if (Program.mainForm.pLL4Panel.Visible) 
									{
										if ((fVCOs[6] < 80 || fVCOs[6] > 230) || Double.IsNaN(fVCOs[6]))
										{
											modifiedFVCO[6] = true;
											modifiedCnt++;
										}
										if ((fVCOs[7] < 80 || fVCOs[7] > 230) || Double.IsNaN(fVCOs[7]))
										{
											modifiedFVCO[7] = true;
											modifiedCnt++;
										}
									}
								}
								
								// If no PLL is modified, Limit Validation Mode will remain actived
								// If at least a PLL is modified, it will be shown a message and two options will be given
								if (modifiedCnt != 0)
								{
									
									for (int i=0;i<8;i++)
									{
										if (modifiedFVCO[i]) // If current Fvco_X should be modified
										{
												// Maps the flat index back to PLL and configuration:
												// i%2 is the configuration (0 or 1) and i/2+1 is the
												// PLL number, so i=5 reads "Fvco_1 PLL 3".
												messageFin += " - Fvco_" + i%2 + " PLL " + ( (i/2) + 1 ) + ". is out of range. \n";
										}
									}
									
									messageFin += " \n No      Keep actual values but dont turn Limit Validation Mode on. \n Yes     Modify values and try to find a solution in range.";
									
									// No leaves all values as they are and turns the mode off. Yes
									// recomputes every flagged configuration.
									DialogResult result = MessageBox.Show(messageFin, "Fvco Error", MessageBoxButtons.YesNo);
									
									// Options in case some PLL is out of range
									if (result == DialogResult.No)
									{
										// Unchecking the box here raises CheckedChanged again and
										// runs the off branch, which paints the khaki colours.
										// blackListAllPLL then stops this outer call from painting
										// the normal colours over them afterwards.
										validationCheckBox.Checked = false;
										blackListAllPLL = true;
										// Restores the last accepted Fin in both forms, since the
										// mode is being dropped.
										FinTextBox.Text = lastFin;
										directRegisterForm.FinTextBox.Text = lastFin;
									}
									
									if (result == DialogResult.Yes)
									{
										// To adjust FVCO values in case they get out of range
										for ( int i=0; i<8; i++)
										{
											if (modifiedFVCO[i])
											{
												/* 5. New FVCO values are obtained for required PLLs.
												 * 
												 * The following function give us a new N, M and P, Q, R values 
												 * for a new FVCO within the limits (inside calculateNAndM there is an algorithm 
												 * which does it possible).
												 * 
												 * After obtaining a new N and M values, the algorithm takes new P and R and Q and R values.
												 * */
												if (fVCOs[i] < 80)
												{
													// The target is clamped to the nearest bound before
													// searching for N and M, so the new FVCO stays as
													// close as possible to the old one.
													fVCOs[i] = 80;
												}
												else if (fVCOs[i] > 230)
												{
													fVCOs[i] = 230;
												}
												
												// Column 1 of MainN_M holds N and column 0 holds M.
												// Columns 2, 3 and 4 are later written to the P, Q
												// and R boxes. The resulting FVCO is Fin*N/M; for
												// example Fin 27, N 50, M 9 gives 150.
												CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCOs[i], ref MainN_M[i, 1], ref MainN_M[i, 0]);
												CalculatorForm.calculateP_Q_RAndFvco(MainN_M[i, 1], MainN_M[i, 0], ref MainN_M[i, 2], ref MainN_M[i, 3], ref MainN_M[i, 4]);
												// Checking new values
                                                if (((Convert.ToDouble(FinTextBox.Text) * MainN_M[i, 1]) / MainN_M[i, 0]) < 80 || ((Convert.ToDouble(FinTextBox.Text) * MainN_M[i, 1]) / MainN_M[i, 0]) > 230)
												{
													if (((Convert.ToDouble(FinTextBox.Text) * MainN_M[i, 1]) / MainN_M[i, 0]) < 80)
													{
												        // Retries with a target one unit inside the lower
												        // bound, in case the first N/M pair rounded just
												        // below 80.
												        fVCOs[i] = 81;
														CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCOs[i], ref MainN_M[i, 1], ref MainN_M[i, 0]);
														CalculatorForm.calculateP_Q_RAndFvco(MainN_M[i, 1], MainN_M[i, 0], ref MainN_M[i, 2], ref MainN_M[i, 3], ref MainN_M[i, 4]);
													}
												    else if (((Convert.ToDouble(FinTextBox.Text) * MainN_M[i, 1]) / MainN_M[i, 0]) > 230)
													{
                                                        // Retries with a target one unit inside the upper
                                                        // bound.
                                                        fVCOs[i] = 229;
														CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCOs[i], ref MainN_M[i, 1], ref MainN_M[i, 0]);
														CalculatorForm.calculateP_Q_RAndFvco(MainN_M[i, 1], MainN_M[i, 0], ref MainN_M[i, 2], ref MainN_M[i, 3], ref MainN_M[i, 4]);
													}
												}
											}
										}
										
										/* 6. Replacing FVCO values
										 * 
										 * To set every affected PLL with its new adjusted values. */
										Program.mainForm.ActiveFvcoListeners = true;
										
										if (modifiedFVCO[0])
										{
											directRegisterForm.pLL1N0TextBox.Text = MainN_M[0, 1].ToString();
											directRegisterForm.pLL1P0TextBox.Text = MainN_M[0, 2].ToString();
											directRegisterForm.pLL1Q0TextBox.Text = MainN_M[0, 3].ToString();
											directRegisterForm.pLL1R0TextBox.Text = MainN_M[0, 4].ToString();
											
											// Picks the VCO range index from the clamped target
											// FVCO, not from Fin*N/M. The bands are below 125, 125
											// to 150, 150 to 175, and 175 or more, giving indices
											// 0 to 3; for example 160 selects 2.
											if (fVCOs[0] < 125)
											{
												directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[0] >= 125 && fVCOs[0] < 150)
											{
												directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[0] >= 150 && fVCOs[0] < 175)
											{
												directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[0] >= 175)
											{
												directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 3;
											}
										
											// The main form's M, N and FVCO boxes for this PLL
											// change only when its combo box shows this
											// configuration (index 0). The other configuration's
											// values live only in the register form.
											if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
											{
												m1TextBox.Text = MainN_M[0, 0].ToString();
												n1TextBox.Text = MainN_M[0, 1].ToString();
												// The shown FVCO is recomputed from the new N and M,
												// so it can differ slightly from the clamped target.
												fVCO1TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[0, 1]) / MainN_M[0, 0]).ToString();
											}
											
											// Each modified configuration is synced, written to
											// the board and refreshed on its own. The board is
											// therefore written once per modified configuration,
											// in index order.
											updateLastValues(1, 0);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}
										
										if (modifiedFVCO[1])
										{
											directRegisterForm.pLL1N1TextBox.Text = MainN_M[1, 1].ToString();
											directRegisterForm.pLL1P1TextBox.Text = MainN_M[1, 2].ToString();
											directRegisterForm.pLL1Q1TextBox.Text = MainN_M[1, 3].ToString();
											directRegisterForm.pLL1R1TextBox.Text = MainN_M[1, 4].ToString();
											
											if (fVCOs[1] < 125)
											{
												directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[1] >= 125 && fVCOs[1] < 150)
											{
												directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[1] >= 150 && fVCOs[1] < 175)
											{
												directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[1] >= 175)
											{
												directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 3;
											}
										
											// Same as above for configuration 1.
											if (Program.mainForm.pLL1ComboBox.SelectedIndex == 1)
											{
												m1TextBox.Text = MainN_M[1, 0].ToString();
												n1TextBox.Text = MainN_M[1, 1].ToString();
												fVCO1TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[1, 1]) / MainN_M[1, 0]).ToString();
											}
											
											updateLastValues(1, 1);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}
										
										if (modifiedFVCO[2])
										{
											directRegisterForm.pLL2N0TextBox.Text = MainN_M[2, 1].ToString();
											directRegisterForm.pLL2P0TextBox.Text = MainN_M[2, 2].ToString();
											directRegisterForm.pLL2Q0TextBox.Text = MainN_M[2, 3].ToString();
											directRegisterForm.pLL2R0TextBox.Text = MainN_M[2, 4].ToString();
											
											if (fVCOs[2] < 125)
											{
												directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[2] >= 125 && fVCOs[2] < 150)
											{
												directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[2] >= 150 && fVCOs[2] < 175)
											{
												directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[2] >= 175)
											{
												directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 3;
											}
										
											if (Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
											{
												m2TextBox.Text = MainN_M[2, 0].ToString();
												n2TextBox.Text = MainN_M[2, 1].ToString();
												fVCO2TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[2, 1]) / MainN_M[2, 0]).ToString();
											}
										
											updateLastValues(2, 0);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}
										
										if (modifiedFVCO[3])
										{
											directRegisterForm.pLL2N1TextBox.Text = MainN_M[3, 1].ToString();
											directRegisterForm.pLL2P1TextBox.Text = MainN_M[3, 2].ToString();
											directRegisterForm.pLL2Q1TextBox.Text = MainN_M[3, 3].ToString();
											directRegisterForm.pLL2R1TextBox.Text = MainN_M[3, 4].ToString();
											
											if (fVCOs[3] < 125)
											{
												directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[3] >= 125 && fVCOs[3] < 150)
											{
												directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[3] >= 150 && fVCOs[3] < 175)
											{
												directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[3] >= 175)
											{
												directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 3;
											}
											
											if (Program.mainForm.pLL2ComboBox.SelectedIndex == 1)
											{
												m2TextBox.Text = MainN_M[3, 0].ToString();
												n2TextBox.Text = MainN_M[3, 1].ToString();
												fVCO2TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[3, 1]) / MainN_M[3, 0]).ToString();
											}
										
											updateLastValues(2, 1);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}

										if (modifiedFVCO[4])
										{
											directRegisterForm.pLL3N0TextBox.Text = MainN_M[4, 1].ToString();
											directRegisterForm.pLL3P0TextBox.Text = MainN_M[4, 2].ToString();
											directRegisterForm.pLL3Q0TextBox.Text = MainN_M[4, 3].ToString();
											directRegisterForm.pLL3R0TextBox.Text = MainN_M[4, 4].ToString();
											
											if (fVCOs[4] < 125)
											{
												directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[4] >= 125 && fVCOs[4] < 150)
											{
												directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[4] >= 150 && fVCOs[4] < 175)
											{
												directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[4] >= 175)
											{
												directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 3;
											}
										
											if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
											{
												m3TextBox.Text = MainN_M[4, 0].ToString();
												n3TextBox.Text = MainN_M[4, 1].ToString();
												fVCO3TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[4, 1]) / MainN_M[4, 0]).ToString();
											}
										
											updateLastValues(3, 0);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}

										if (modifiedFVCO[5])
										{
											directRegisterForm.pLL3N1TextBox.Text = MainN_M[5, 1].ToString();
											directRegisterForm.pLL3P1TextBox.Text = MainN_M[5, 2].ToString();
											directRegisterForm.pLL3Q1TextBox.Text = MainN_M[5, 3].ToString();
											directRegisterForm.pLL3R1TextBox.Text = MainN_M[5, 4].ToString();
											
											if (fVCOs[5] < 125)
											{
												directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[5] >= 125 && fVCOs[5] < 150)
											{
												directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[5] >= 150 && fVCOs[5] < 175)
											{
												directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[5] >= 175)
											{
												directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 3;
											}
										
											if (Program.mainForm.pLL3ComboBox.SelectedIndex == 1)
											{
												m3TextBox.Text = MainN_M[5, 0].ToString();
												n3TextBox.Text = MainN_M[5, 1].ToString();
												fVCO3TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[5, 1]) / MainN_M[5, 0]).ToString();
											}
										
											updateLastValues(3, 1);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}

										if (modifiedFVCO[6])
										{
											directRegisterForm.pLL4N0TextBox.Text = MainN_M[6, 1].ToString();
											directRegisterForm.pLL4P0TextBox.Text = MainN_M[6, 2].ToString();
											directRegisterForm.pLL4Q0TextBox.Text = MainN_M[6, 3].ToString();
											directRegisterForm.pLL4R0TextBox.Text = MainN_M[6, 4].ToString();
											
											if (fVCOs[6] < 125)
											{
												directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[6] >= 125 && fVCOs[6] < 150)
											{
												directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[6] >= 150 && fVCOs[6] < 175)
											{
												directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[6] >= 175)
											{
												directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 3;
											}
										
											if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
											{
												m4TextBox.Text = MainN_M[6, 0].ToString();
												n4TextBox.Text = MainN_M[6, 1].ToString();
												fVCO4TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[6, 1]) / MainN_M[6, 0]).ToString();
											}
										
											updateLastValues(4, 0);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}

										if (modifiedFVCO[7])
										{
											directRegisterForm.pLL4N1TextBox.Text = MainN_M[7, 1].ToString();
											directRegisterForm.pLL4P1TextBox.Text = MainN_M[7, 2].ToString();
											directRegisterForm.pLL4Q1TextBox.Text = MainN_M[7, 3].ToString();
											directRegisterForm.pLL4R1TextBox.Text = MainN_M[7, 4].ToString();
											
											if (fVCOs[7] < 125)
											{
												directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 0;
											}
											else if (fVCOs[7] >= 125 && fVCOs[7] < 150)
											{
												directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 1;
											}
											else if (fVCOs[7] >= 150 && fVCOs[7] < 175)
											{
												directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 2;
											}
											else if (fVCOs[7] >= 175)
											{
												directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 3;
											}
										
											if (Program.mainForm.pLL4ComboBox.SelectedIndex == 1)
											{
												m4TextBox.Text = MainN_M[7, 0].ToString();
												n4TextBox.Text = MainN_M[7, 1].ToString();
												fVCO4TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * MainN_M[7, 1]) / MainN_M[7, 0]).ToString();
											}
										
											updateLastValues(4, 1);
										
											//show in GUI the divider info obtained from registers
											this.SyncGUIWithRegisters(ref DevSelectForm.memory.register);
											//write values to device
											Program.mainForm.WriteRegistersToEVM();
											//Refresh all Register view GUI
											Program.mainForm.bitViewerForm.RefreshAllBits();
										}
										
										// Lowered only after all eight configurations are handled,
										// before Fin is mirrored and the outputs are refreshed.
										Program.mainForm.ActiveFvcoListeners = false;
										// Mirrors the main Fin into the register form and records
										// it as the last accepted value.
										directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
										lastFin = FinTextBox.Text;
										this.RefreshOutputs();
									}                               
									
								}
								else // If there is not any modified FVCO, Limit Validation Mode will remain activated
								{
									// Nothing needs changing, so only Fin is mirrored and
									// recorded.
									directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
									lastFin = FinTextBox.Text;
									this.RefreshOutputs();
								}
							}
							else
							{
								// In case the Fin value is not valid, it will be restored with the last one.
								FinTextBox.Text = lastFin;
								// The rejected Fin is replaced in both forms by the last accepted
								// one.
								directRegisterForm.FinTextBox.Text = lastFin;
								this.RefreshOutputs();
							}
						}
						else	// In case there are not any value
						{
							// If any value is lost in the GUI, the latest and valid one will be typed
							FinTextBox.Text = lastFin;
							directRegisterForm.FinTextBox.Text = lastFin;
							this.RefreshOutputs();
						}
					}
					catch (Exception ex)
					{
						// A value that cannot be read (an empty divider box, say) leaves the PLLs
						// unchecked, so the error is shown and the mode is turned off again.
						Program.mainForm.ActiveFvcoListeners = false;
						MessageBox.Show(ex.Message, "Fvco Error");
						validationCheckBox.Checked = false;
						blackListAllPLL = true;
					}
				
				// Normal colours are applied only while the mode actually stayed on.
				if (!blackListAllPLL)
				{
                    BackColor = SystemColors.Control;
                    statusLabel.BackColor = SystemColors.ControlDark;
					menuStrip1.BackColor = SystemColors.ControlDark;
					this.pLL1GroupBox.BackColor = SystemColors.ActiveBorder;
					this.pLL2GroupBox.BackColor = SystemColors.ActiveBorder;
					this.pLL3GroupBox.BackColor = SystemColors.ActiveBorder;
					this.pLL4GroupBox.BackColor = SystemColors.ActiveBorder;
					directRegisterForm.BackColor = SystemColors.Control;
					directRegisterForm.menuStrip1.BackColor = SystemColors.ControlDark;
					
				}
			}	
			else
			{
				   // Khaki colours mark that Limit Validation Mode is off. They cover both this
				   // form and the register form.
				   BackColor = Color.PaleGoldenrod;
                   statusLabel.BackColor = Color.DarkKhaki;
			       menuStrip1.BackColor = Color.DarkKhaki;
                   this.pLL1GroupBox.BackColor = Color.Khaki;
				   this.pLL2GroupBox.BackColor = Color.Khaki;
				   this.pLL3GroupBox.BackColor = Color.Khaki;
				   this.pLL4GroupBox.BackColor = Color.Khaki;
				   directRegisterForm.BackColor = Color.PaleGoldenrod;
				   directRegisterForm.menuStrip1.BackColor = Color.DarkKhaki;
			}
		}
	}
}
