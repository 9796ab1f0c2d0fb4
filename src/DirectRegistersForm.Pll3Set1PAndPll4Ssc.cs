/*
 * Event handlers that edit the device's register image directly for the PLL3 Q and P fields, the
 * PLL3 VCO band and the PLL4 SSC selection fields. Each handler reads one byte from the shared
 * DevSelectForm.memory image, clears only its own field with a mask, ORs in the new bits, and
 * writes the byte back. It then refreshes the bit viewer and, when live update is checked, also
 * writes the byte to the EVM. Q and P edits first derive M = round((N·2^P − R)/Q) and fvco =
 * Fin·N/M, reject out-of-range results unless validation is off, and restore the last accepted
 * text on rejection. When the PLL3 group or an SSC combo is drawn in RoyalBlue, the results are
 * copied to the main form's matching controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
	public partial class DirectRegistersForm : Form
	{
		#region PLL 1 & 3 Direct Register

		#region Direct Register PLL 3-1

		/// <summary>
		/// Runs when focus leaves the Q box. It checks Q, recomputes M and fvco from the sibling N,
		/// P, R and Fin boxes, and splits Q across registers 62 and 63. Example: N=100, P=2, R=0,
		/// Q=20, Fin=25 gives M = round(400/20) = 20 and fvco = 25·100/20 = 125. Both are in range,
		/// so the value is accepted and the band becomes 1.
		/// </summary>
		private void pLL3Q1TextBox_Leave(object sender, EventArgs e)
		{
			double fvco3 = 0;
			try
			{
				// While the form is hidden, a focus change neither validates the value nor writes
				// registers.
				if (this.Visible)
				{
					// Empty or "NaN" text is not parsed. The last accepted Q is put back instead.
					if (pLL3Q1TextBox.Text == "" || pLL3Q1TextBox.Text == "NaN") pLL3Q1TextBox.Text = lastQ3_1;
					else
					{
						if (Convert.ToDouble(pLL3Q1TextBox.Text) >= 16 && Convert.ToDouble(pLL3Q1TextBox.Text) <= 63)
						{
							// Q is at least 16 here, so the division cannot be by zero. Math.Round
							// with no mode rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
							m_Operation = Math.Round((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));
							// If M rounds to 0, fvco becomes infinite (or NaN when N is also 0),
							// and the 80–230 range test rejects it.
							fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation);

							// A result is accepted when fvco and M are both in range, or at any
							// value when the main form's validation checkbox is cleared.
							if ((fvco3 >= 80 && fvco3 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !Program.mainForm.validationCheckBox.Checked)
							{
								// Register 62 keeps bits 7–3 (mask 0xf8), and its bits 2–0 take Q
								// bits 5–3. For Q=20 (binary 010100), (20 & 0x38) >> 3 = 2.
								DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
								directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x38) >> 3);
								DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
								Program.mainForm.bitViewerForm.RefreshAllBits();
								if (liveUpdateCheckBox.Checked)
								{
									// Without live update, only the in-memory image changes, and
									// the EVM keeps its old byte.
									DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
								}

								// The second register must be read fresh because
								// directRegisterValue0 still holds register 62. Register 63 keeps
								// bits 4–0 (mask 0x1f), and its bits 7–5 take Q bits 2–0. For
								// Q=20, (20 & 7) << 5 = 0x80.
								DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
								directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x07) << 5);
								DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
								Program.mainForm.bitViewerForm.RefreshAllBits();
								if (liveUpdateCheckBox.Checked)
								{
									DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
								}

								// VCO band index from fvco: below 125 is 0, 125–149.99 is 1,
								// 150–174.99 is 2, and 175 or more is 3. If the index changes,
								// fVCO3_1ComboBox_SelectedIndexChanged fires and writes the band
								// into register 63 bits 1–0.
								if (fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
								else if (fvco3 >= 125 && fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
								else if (fvco3 >= 150 && fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
								else if (fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;

								// lastQ3_1 is updated only after the registers are written, so it
								// always holds the value that later rejections fall back to.
								lastQ3_1 = pLL3Q1TextBox.Text;

								// The main form is updated only when the PLL3 group is drawn in
								// RoyalBlue.
								if (pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
								{
									Program.mainForm.fVCO3TextBox.Text = Convert.ToString(fvco3);

									// This uses the same band thresholds as the local combo above,
									// so both combos show the same band.
									if (fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
									else if (fvco3 >= 125 && fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
									else if (fvco3 >= 150 && fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
									else if (fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;

									// The rounded M and the fvco text are also stored as the main
									// form's last accepted values, and then its outputs are
									// recomputed.
									Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
									Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
									Program.mainForm.lastFVCO3 = Convert.ToString(fvco3);
									Program.mainForm.RefreshOutputs();
								}
							}
							else
							{
								// Both messages can appear for one input, for example when M
								// rounds to 0 (M out of range, fvco infinite).
								if (fvco3 < 80 || fvco3 > 230)
									MessageBox.Show("Fvco  = " + fvco3 + ", value is out of range (80 - 230).");

								if (m_Operation < 1 || m_Operation > 511)
									MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

								// Rejected input is replaced by the last accepted Q, and no
								// register is touched.
								pLL3Q1TextBox.Text = lastQ3_1;
							}
						}
						else
						{
							// A Q outside 16–63 is reported and reverted before M or fvco is
							// computed.
							MessageBox.Show("Q  = " + pLL3Q1TextBox.Text + ", value is out of range (16 - 63).");
							pLL3Q1TextBox.Text = lastQ3_1;
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Holds the same logic as pLL3Q1TextBox_Leave but runs only when Enter is pressed, so any
		/// change to one handler must be made in the other.
		/// </summary>
		private void pLL3Q1TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			double fvco3 = 0;
			try
			{
				if (this.Visible)
				{
					// Character 13 is carriage return, so the handler runs only on Enter; other
					// keys pass through untouched.
					if (e.KeyChar == 13)
					{
						if (pLL3Q1TextBox.Text == "" || pLL3Q1TextBox.Text == "NaN") pLL3Q1TextBox.Text = lastQ3_1;
						else
						{
							if (Convert.ToDouble(pLL3Q1TextBox.Text) >= 16 && Convert.ToDouble(pLL3Q1TextBox.Text) <= 63)
							{
								m_Operation = Math.Round((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));
								fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation);

								if ((fvco3 >= 80 && fvco3 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !Program.mainForm.validationCheckBox.Checked)
								{
									DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
									directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x38) >> 3);
									DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
									Program.mainForm.bitViewerForm.RefreshAllBits();
									if (liveUpdateCheckBox.Checked)
									{
										DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
									}

									DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
									directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x07) << 5);
									DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
									Program.mainForm.bitViewerForm.RefreshAllBits();
									if (liveUpdateCheckBox.Checked)
									{
										DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
									}

									if (fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
									else if (fvco3 >= 125 && fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
									else if (fvco3 >= 150 && fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
									else if (fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;

									lastQ3_1 = pLL3Q1TextBox.Text;

									if (pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
									{
										Program.mainForm.fVCO3TextBox.Text = Convert.ToString(fvco3);

										if (fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
										else if (fvco3 >= 125 && fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
										else if (fvco3 >= 150 && fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
										else if (fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;

										Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
										Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
										Program.mainForm.lastFVCO3 = Convert.ToString(fvco3);
										Program.mainForm.RefreshOutputs();
									}
								}
								else
								{
									if (fvco3 < 80 || fvco3 > 230)
										MessageBox.Show("Fvco  = " + fvco3 + ", value is out of range (80 - 230).");

									if (m_Operation < 1 || m_Operation > 511)
										MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

									pLL3Q1TextBox.Text = lastQ3_1;
								}
							}
							else
							{
								MessageBox.Show("Q  = " + pLL3Q1TextBox.Text + ", value is out of range (16 - 63).");
								pLL3Q1TextBox.Text = lastQ3_1;
							}
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Each text change is passed to the wizard form's integer check, but only when that form
		/// exists.
		/// </summary>
		private void pLL3P1TextBox_TextChanged(object sender, EventArgs e)
		{
			if (Program.wizardForm != null)
				Program.wizardForm.ValidateIntegerTextBox(pLL3P1TextBox);
		}

		/// <summary>
		/// Checks P (1–7) on focus loss, recomputes M and fvco with the new exponent, and writes P
		/// into register 63 bits 4–2. Example: N=100, P=3, R=0, Q=20, Fin=25 gives M =
		/// round(800/20) = 40 and fvco = 62.5, which is rejected unless validation is off.
		/// </summary>
		private void pLL3P1TextBox_Leave(object sender, EventArgs e)
		{
			double fvco3 = 0;
			try
			{
				if (this.Visible)
				{
					// Empty or "NaN" text restores the last accepted P without parsing.
					if (pLL3P1TextBox.Text == "" || pLL3P1TextBox.Text == "NaN") pLL3P1TextBox.Text = lastP3_1;
					else
					{
						if (Convert.ToDouble(pLL3P1TextBox.Text) >= 1 && Convert.ToDouble(pLL3P1TextBox.Text) <= 7)
						{
							// A larger P doubles N·2^P for each step, so M grows roughly in
							// proportion and fvco falls.
							m_Operation = Math.Round((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));
							fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation);

							if ((fvco3 >= 80 && fvco3 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !Program.mainForm.validationCheckBox.Checked)
							{
								// The mask 0xe3 keeps bits 7–5 (Q bits 2–0) and bits 1–0 (the VCO
								// band), so writing P leaves both intact. For P=3, (3 & 7) << 2 =
								// 0x0C.
								DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
								directRegisterValue0 = (directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL3P1TextBox.Text) & 0x07) << 2);
								DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
								Program.mainForm.bitViewerForm.RefreshAllBits();
								if (liveUpdateCheckBox.Checked)
								{
									DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
								}

								// Recomputing the band here keeps register 63 bits 1–0 consistent
								// with the new fvco through the combo's change handler.
								if (fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
								else if (fvco3 >= 125 && fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
								else if (fvco3 >= 150 && fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
								else if (fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;

								// The rollback value for P advances only on success.
								lastP3_1 = pLL3P1TextBox.Text;

								if (pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
								{
									Program.mainForm.fVCO3TextBox.Text = Convert.ToString(fvco3);

									if (fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
									else if (fvco3 >= 125 && fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
									else if (fvco3 >= 150 && fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
									else if (fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;

									Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
									Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
									Program.mainForm.lastFVCO3 = Convert.ToString(fvco3);
									Program.mainForm.RefreshOutputs();
								}
							}
							else
							{
								// Same reporting as for Q. The P text then reverts, and register
								// 63 keeps its old P bits.
								if (fvco3 < 80 || fvco3 > 230)
									MessageBox.Show("Fvco  = " + fvco3 + ", value is out of range (80 - 230).");

								if (m_Operation < 1 || m_Operation > 511)
									MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

								pLL3P1TextBox.Text = lastP3_1;
							}
						}
						else
						{
							// A P outside 1–7 is reported and reverted before any computation.
							MessageBox.Show("P = " + pLL3P1TextBox.Text + ", value is out of range (1 - 7).");
							pLL3P1TextBox.Text = lastP3_1;
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Enter-key twin of pLL3P1TextBox_Leave, with identical checks and register writes.
		/// </summary>
		private void pLL3P1TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			double fvco3 = 0;
			try
			{
				if (this.Visible)
				{
					if (e.KeyChar == 13)
					{
						if (pLL3P1TextBox.Text == "" || pLL3P1TextBox.Text == "NaN") pLL3P1TextBox.Text = lastP3_1;
						else
						{
							// The same 1–7 bound as the Leave handler. The two must stay in step.
							if (Convert.ToDouble(pLL3P1TextBox.Text) >= 1 && Convert.ToDouble(pLL3P1TextBox.Text) <= 7)
							{
								m_Operation = Math.Round((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));
								fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation);

								if ((fvco3 >= 80 && fvco3 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !Program.mainForm.validationCheckBox.Checked)
								{
									// Register 63 bits 4–2 take P. The other bits are preserved by
									// the 0xe3 mask.
									DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
									directRegisterValue0 = (directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL3P1TextBox.Text) & 0x07) << 2);
									DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
									Program.mainForm.bitViewerForm.RefreshAllBits();
									if (liveUpdateCheckBox.Checked)
									{
										DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
									}

									// Band selection feeds fVCO3_1ComboBox_SelectedIndexChanged,
									// which rewrites register 63 bits 1–0.
									if (fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
									else if (fvco3 >= 125 && fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
									else if (fvco3 >= 150 && fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
									else if (fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;

									lastP3_1 = pLL3P1TextBox.Text;

									if (pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
									{
										Program.mainForm.fVCO3TextBox.Text = Convert.ToString(fvco3);

										if (fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
										else if (fvco3 >= 125 && fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
										else if (fvco3 >= 150 && fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
										else if (fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;

										Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
										Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
										Program.mainForm.lastFVCO3 = Convert.ToString(fvco3);
										Program.mainForm.RefreshOutputs();
									}
								}
								else
								{
									// Shows why the derived values failed. The P text is then put
									// back.
									if (fvco3 < 80 || fvco3 > 230)
										MessageBox.Show("Fvco  = " + fvco3 + ", value is out of range (80 - 230).");

									if (m_Operation < 1 || m_Operation > 511)
										MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

									pLL3P1TextBox.Text = lastP3_1;
								}
							}
							else
							{
								MessageBox.Show("P = " + pLL3P1TextBox.Text + ", value is out of range (1 - 7).");
								pLL3P1TextBox.Text = lastP3_1;
							}
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Writes the selected VCO band (0–3) into register 63 bits 1–0. It fires both from the
		/// user and when the Q and P handlers set the index.
		/// </summary>
		private void fVCO3_1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The change is copied to the main form only when the wizard form exists and the
				// PLL3 group is shown in RoyalBlue.
				if (Program.wizardForm != null && pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.fvco13ComboBox.SelectedIndex = fVCO3_1ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
				// The mask 0xfc preserves Q bits 2–0 and P in bits 7–2. For index 2, the low bits
				// become 10.
				directRegisterValue0 = (directRegisterValue0 & 0xfc) | (uint)fVCO3_1ComboBox.SelectedIndex;
				DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				// The dialog reports the method, the selected index and the full exception text.
				MessageBox.Show("Method: fVCO3_1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n fVCO3_1ComboBox.SelectedIndex = " + fVCO3_1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region Direct Register PLL 4 - 1

		/// <summary>
		/// The seven SSC combos write packed 3-bit fields across registers 66, 65 and 64. This one
		/// writes register 66 bits 2–0 (mask 0xf8), and 001 continues at bits 5–3. Every RoyalBlue
		/// combo in this group copies its index to the same main-form sSC4_1DCComboBox.
		/// </summary>
		private void pLL4SSCSelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection000ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection000ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(66, ref directRegisterValue0);
				// For index 5 the low three bits become 101, and bits 7–3 keep their previous
				// value.
				directRegisterValue0 = (directRegisterValue0 & 0xf8) | (uint)pLL4SSCSelection000ComboBox.SelectedIndex;
				DevSelectForm.memory.WriteRegisterToMemory(66, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(66, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection000ComboBox.SelectedIndex = " + pLL4SSCSelection000ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes register 66 bits 5–3 (mask 0xc7). For index 5, 5 &lt;&lt; 3 = 0x28.
		/// </summary>
		private void pLL4SSCSelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection001ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection001ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(66, ref directRegisterValue0);
				// The index is shifted three places so that it sits above the 000 field.
				directRegisterValue0 = (directRegisterValue0 & 0xc7) | (uint)(pLL4SSCSelection001ComboBox.SelectedIndex << 3);
				DevSelectForm.memory.WriteRegisterToMemory(66, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(66, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection001ComboBox.SelectedIndex = " + pLL4SSCSelection001ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// This field straddles two registers: index bit 2 goes to register 65 bit 0, and bits 1–0
		/// go to register 66 bits 7–6. For index 6 (110), register 65 bit 0 becomes 1 and register
		/// 66 gets (6 &amp; 3) &lt;&lt; 6 = 0x80.
		/// </summary>
		private void pLL4SSCSelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection010ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection010ComboBox.SelectedIndex;

				// The mask 0xfe clears only bit 0, so the 011, 100 and 101 fields in register 65
				// survive.
				DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0xfe) | (uint)((pLL4SSCSelection010ComboBox.SelectedIndex & 4) >> 2);
				DevSelectForm.memory.WriteRegisterToMemory(65, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(65, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}

				// The register is read again because directRegisterValue0 still holds register 65.
				// With live update, the EVM gets the two bytes in separate writes.
				DevSelectForm.memory.ReadRegisterFromMemory(66, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0x3f) | (uint)((pLL4SSCSelection010ComboBox.SelectedIndex & 3) << 6);
				DevSelectForm.memory.WriteRegisterToMemory(66, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(66, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection010ComboBox.SelectedIndex = " + pLL4SSCSelection010ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes register 65 bits 3–1 (mask 0xf1), just above the bit used by 010. For index 3, 3
		/// &lt;&lt; 1 = 0x06.
		/// </summary>
		private void pLL4SSCSelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection011ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection011ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0xf1) | (uint)(pLL4SSCSelection011ComboBox.SelectedIndex << 1);
				DevSelectForm.memory.WriteRegisterToMemory(65, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(65, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection011ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection011ComboBox.SelectedIndex = " + pLL4SSCSelection011ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes register 65 bits 6–4 (mask 0x8f). For index 7, 7 &lt;&lt; 4 = 0x70.
		/// </summary>
		private void pLL4SSCSelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection100ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection100ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0x8f) | (uint)(pLL4SSCSelection100ComboBox.SelectedIndex << 4);
				DevSelectForm.memory.WriteRegisterToMemory(65, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(65, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection100ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection100ComboBox.SelectedIndex = " + pLL4SSCSelection100ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// This field also straddles two registers: index bit 0 goes to register 65 bit 7, and bits
		/// 2–1 go to register 64 bits 1–0. For index 5 (101), register 65 bit 7 becomes 1 and
		/// register 64 gets (5 &amp; 6) &gt;&gt; 1 = 2.
		/// </summary>
		private void pLL4SSCSelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection101ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection101ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0x7f) | (uint)((pLL4SSCSelection101ComboBox.SelectedIndex & 1) << 7);
				DevSelectForm.memory.WriteRegisterToMemory(65, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(65, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}

				// Register 64 is read fresh before it is masked. The mask 0xfc keeps the 110 field
				// in bits 4–2.
				DevSelectForm.memory.ReadRegisterFromMemory(64, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0xfc) | (uint)((pLL4SSCSelection101ComboBox.SelectedIndex & 6) >> 1);
				DevSelectForm.memory.WriteRegisterToMemory(64, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(64, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection101ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection101ComboBox.SelectedIndex = " + pLL4SSCSelection101ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes register 64 bits 4–2 (mask 0xe3). This is the last packed field, after 101 in
		/// bits 1–0. For index 4, 4 &lt;&lt; 2 = 0x10.
		/// </summary>
		private void pLL4SSCSelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (pLL4SSCSelection110ComboBox.ForeColor == Color.RoyalBlue)
					Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection110ComboBox.SelectedIndex;

				DevSelectForm.memory.ReadRegisterFromMemory(64, ref directRegisterValue0);
				directRegisterValue0 = (directRegisterValue0 & 0xe3) | (uint)(pLL4SSCSelection110ComboBox.SelectedIndex << 2);
				DevSelectForm.memory.WriteRegisterToMemory(64, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();
				if (liveUpdateCheckBox.Checked)
				{
					DevSelectForm.memory.WriteRegisterToEVM(64, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Method: pLL4SSCSelection110ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection110ComboBox.SelectedIndex = " + pLL4SSCSelection110ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#endregion
	}
}
