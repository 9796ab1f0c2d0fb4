/*
 * Copies one setup's output results into the wizard's setup-by-device tables, reads a setup's
 * requested frequencies out of a setup-by-column table as compacted arrays and writes them back,
 * and counts occupied groups in a yx selection. insertOutputs also appends frequencies that were
 * not generated, with their sscPer and sscOff values, as new columns of total_noGenerated through
 * AddTwoMatrix. extractInputs and insertInputs work on the same row of the same three tables: the
 * first reads and compacts it, and the second overwrites it. The Validate methods remove at most
 * one disallowed character per call and leave an empty box or the text NaN unchanged.
 */
using System.Windows.Forms;
using System.Management;
using System.Collections.Generic;

namespace CDCE949Project
{
	public partial class WizardForm : Form
	{
		/// <summary>
		/// Stores output, pdiv, yx, muxYx and muxPLL at [setup, device] of the total tables. The
		/// output array itself is changed when some of its frequencies are moved to
		/// total_noGenerated.
		/// </summary>
		private void insertOutputs(double[] output, int[] sscPer, int[] sscOff, int setup, int device, double[,] pdiv, int[] yx, int[,] muxYx, double[,] muxPLL, ref double[,,] total_generated, ref double[,,] total_pdiv, ref int[,,] total_yx, ref int[,,] total_muxYx, ref double[,,,] total_muxPLL)
		{
			double[] frequencies = new double[0];
			int[] positions = new int[0];
			int[] value = new int[0];
			unique(yx, ref value, ref positions);
			List<double> list = new List<double>();
			List<int> list2 = new List<int>();
			List<int> list3 = new List<int>();
			double[,] array = new double[0, 0];
			bool[] array2 = new bool[output.Length];
			// The marking runs only when unique returns exactly one value, -1. Each output index
			// named by a yx entry other than -1 is marked, and each unmarked output is collected
			// with its sscPer and sscOff and then set to 0.0, so total_generated holds 0.0 there.
			if (value.Length == 1 && value[0] == -1)
			{
				for (int i = 0; i < output.Length; i++)
				{
					array2[i] = false;
				}
				for (int i = 0; i < yx.Length; i++)
				{
					if (yx[i] != -1)
					{
						array2[yx[i]] = true;
					}
				}
				for (int i = 0; i < output.Length; i++)
				{
					if (!array2[i])
					{
						list.Add(output[i]);
						list2.Add(sscPer[i]);
						list3.Add(sscOff[i]);
						output[i] = 0.0;
					}
				}
			}
			for (int i = 0; i < output.Length; i++)
			{
				total_generated[setup, device, i] = output[i];
			}
			// pdiv.Length is the total element count of the 2D array, while pdiv and muxYx are
			// read from row 0 only. yx and the third dimension of the three tables must be at
			// least that long.
			for (int i = 0; i < pdiv.Length; i++)
			{
				total_pdiv[setup, device, i] = pdiv[0, i];
				total_yx[setup, device, i] = yx[i];
				total_muxYx[setup, device, i] = muxYx[0, i];
			}
			for (int i = 0; i < muxPLL.GetLength(0); i++)
			{
				for (int j = 0; j < muxPLL.GetLength(1); j++)
				{
					total_muxPLL[setup, device, i, j] = muxPLL[i, j];
				}
			}
			// The collected values, as built by add3LineToMatrix_andUnique, become new columns
			// appended to the right of total_noGenerated.
			array = this.add3LineToMatrix_andUnique(list.ToArray(), list2.ToArray(), list3.ToArray());
			this.total_noGenerated = this.AddTwoMatrix(this.total_noGenerated, array);
			array = this.add3LineToMatrix_andUnique(list.ToArray(), list2.ToArray(), list3.ToArray());
		}
		/// <summary>
		/// Joins two matrices side by side. The result keeps FirstMatrix's row count and puts
		/// SecondMatrix's column j at column FirstMatrix.GetLength(1) + j, so a 3x2 and a 3x4
		/// matrix give a 3x6 one. SecondMatrix must have no more rows than FirstMatrix.
		/// </summary>
		private double[,] AddTwoMatrix(double[,] FirstMatrix, double[,] SecondMatrix)
		{
			double[,] array = new double[FirstMatrix.GetLength(0), FirstMatrix.GetLength(1) + SecondMatrix.GetLength(1)];
			for (int i = 0; i < FirstMatrix.GetLength(0); i++)
			{
				for (int j = 0; j < FirstMatrix.GetLength(1); j++)
				{
					array[i, j] = FirstMatrix[i, j];
				}
			}
			for (int i = 0; i < SecondMatrix.GetLength(0); i++)
			{
				for (int j = 0; j < SecondMatrix.GetLength(1); j++)
				{
					array[i, FirstMatrix.GetLength(1) + j] = SecondMatrix[i, j];
				}
			}
			return array;
		}
		/// <summary>
		/// Reads row setup of the three tables and rewrites that row with its indexWhereNot entries
		/// moved to the front and the rest zeroed. It then returns the kept values in fOut1,
		/// sscPer1 and sscOff1, so the total tables are changed as well as read.
		/// </summary>
		private void extractInputs(int setup, double[,] total_fOut, int[,] total_sscPer, int[,] total_sscOff, ref double[] fOut1, ref int[] sscPer1, ref int[] sscOff1)
		{
			double[] array = new double[total_fOut.GetLength(1)];
			int[] array2 = new int[total_sscPer.GetLength(1)];
			int[] array3 = new int[total_sscOff.GetLength(1)];
			for (int i = 0; i < total_fOut.GetLength(1); i++)
			{
				array[i] = total_fOut[setup, i];
				array2[i] = total_sscPer[setup, i];
				array3[i] = total_sscOff[setup, i];
			}
			int[] indexWhereNot = WizardForm.findIndexWhereNot(array, 0.0);
			for (int i = 0; i < total_fOut.GetLength(1); i++)
			{
				total_fOut[setup, i] = 0.0;
				total_sscPer[setup, i] = 0;
				total_sscOff[setup, i] = 0;
			}
			for (int i = 0; i < WizardForm.NonVoidElementsZero(array).Length; i++)
			{
				total_fOut[setup, i] = array[indexWhereNot[i]];
				total_sscPer[setup, i] = array2[indexWhereNot[i]];
				total_sscOff[setup, i] = array3[indexWhereNot[i]];
			}
			// With more than nine columns, only the first nine compacted entries are returned. For
			// example, twelve non-zero entries yield the first nine.
			if (total_fOut.GetLength(1) > 9)
			{
				array = new double[9];
				array2 = new int[9];
				array3 = new int[9];
				for (int i = 0; i < 9; i++)
				{
					array[i] = total_fOut[setup, i];
					array2[i] = total_sscPer[setup, i];
					array3[i] = total_sscOff[setup, i];
				}
			}
			fOut1 = WizardForm.NonVoidElementsZero(array);
			sscPer1 = new int[fOut1.Length];
			sscOff1 = new int[fOut1.Length];
			// The indices are recomputed on the possibly shortened array, so sscPer1 and sscOff1
			// line up with fOut1.
			int[] indexWhereNot2 = WizardForm.findIndexWhereNot(array, 0.0);
			for (int i = 0; i < indexWhereNot2.Length; i++)
			{
				sscPer1[i] = array2[indexWhereNot2[i]];
				sscOff1[i] = array3[indexWhereNot2[i]];
			}
		}
		/// <summary>
		/// Clears row setup and then writes the three arrays from column 0. fOut1 must be no longer
		/// than the table's column count, and sscPer1 and sscOff1 no shorter than fOut1.
		/// </summary>
		private void insertInputs(int setup, double[] fOut1, int[] sscPer1, int[] sscOff1, ref double[,] total_fOut, ref int[,] total_sscPer, ref int[,] total_sscOff)
		{
			for (int i = 0; i < total_fOut.GetLength(1); i++)
			{
				total_fOut[setup, i] = 0.0;
				total_sscPer[setup, i] = 0;
				total_sscOff[setup, i] = 0;
			}
			for (int i = 0; i < fOut1.Length; i++)
			{
				total_fOut[setup, i] = fOut1[i];
				total_sscPer[setup, i] = sscPer1[i];
				total_sscOff[setup, i] = sscOff1[i];
			}
		}
		/// <summary>
		/// Counts the groups of yx that hold any entry other than -1. Indices 0 to 2 form one
		/// group, followed by the pairs 3-4, 5-6, 7-8 and so on.
		/// </summary>
		private void selectionSetup(int[] yx, ref int pLLNumber)
		{
			pLLNumber = 0;
			for (int i = 0; i < yx.Length; i++)
			{
				if (i < 3)
				{
					if (yx[i] != -1)
					{
						pLLNumber++;
						// Setting i to 2 makes the loop increment continue at 3, which skips the
						// rest of the first group.
						i = 2;
					}
				}
				else
				{
					if (yx[i] != -1)
					{
						pLLNumber++;
						// Jumps to the last index of the current pair. For i = 3 this gives
						// ((0)/2+1)*2+2 = 4, and for i = 5 it gives 6, so the next pass starts at
						// the following pair.
						i = ((i - 3) / 2 + 1) * 2 + 2;
					}
				}
			}
		}
		/// <summary>
		/// Keeps digits and at most one '.'. Before the first '.', any character other than a digit
		/// or '.' is removed; after it, any non-digit is removed, so "1.2.3" becomes "1.23".
		/// </summary>
		public void ValidateNumericTextBox(TextBox tb)
		{
			if (tb.Text != "")
			{
				bool flag = false;
				if (tb.Text != "NaN")
				{
					char[] array = tb.Text.ToCharArray();
					for (int i = 0; i < array.Length; i++)
					{
						char c = array[i];
						if (!flag)
						{
							if ((c < '0' || c > '9') && c != '.' && tb.Text != "")
							{
								tb.Text = tb.Text.Remove(i, 1);
								// Puts the caret back where the character was removed, so typing
								// continues in place. Setting Text ran this check again from
								// TextChanged on the rest of the text, so this pass stops here.
								tb.SelectionStart = i;
								break;
							}
						}
						else
						{
							if (c < '0' || c > '9')
							{
								tb.Text = tb.Text.Remove(i, 1);
								tb.SelectionStart = i;
								break;
							}
						}
						// flag is set after the check, so the first '.' itself passes.
						if (c == '.')
						{
							flag = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the first character that is not 0 to 9 and then stops scanning.
		/// </summary>
		public void ValidateIntegerTextBox(TextBox tb)
		{
			if (tb.Text != "")
			{
				if (tb.Text != "NaN")
				{
					char[] array = tb.Text.ToCharArray();
					for (int i = 0; i < array.Length; i++)
					{
						char c = array[i];
						if ((c < '0' || c > '9') && tb.Text != "")
						{
							tb.Text = tb.Text.Remove(i, 1);
							tb.SelectionStart = i;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Accepts only the characters 0 to 3. Typing "124" removes the 4.
		/// </summary>
		public void ValidateBinaryTextBox(TextBox tb)
		{
			if (tb.Text != "")
			{
				if (tb.Text != "NaN")
				{
					char[] array = tb.Text.ToCharArray();
					for (int i = 0; i < array.Length; i++)
					{
						char c = array[i];
						if ((c < '0' || c > '3') && tb.Text != "")
						{
							tb.Text = tb.Text.Remove(i, 1);
							tb.SelectionStart = i;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Removes the first / : * ? &lt; &gt; | " \ or . character and shows a message naming
		/// these characters. Any later disallowed characters are left for the next call.
		/// </summary>
		public void ValidateFileNameTextBox(TextBox tb)
		{
			if (tb.Text != "")
			{
				if (tb.Text != "NaN")
				{
					char[] array = tb.Text.ToCharArray();
					for (int i = 0; i < array.Length; i++)
					{
						char c = array[i];
						if (c == '/' || c == ':' || (c == '*' || c == '?') || (c == '<' || c == '>' || c == '|') || (c == ':' || c == '"' || c == '\\') || c == '.')
						{
							bool flag = tb.Text != "";
							if (flag)
							{
								tb.Text = tb.Text.Remove(i, 1);
								tb.SelectionStart = i;
								MessageBox.Show("A Setup Name cannot contain any of the following characters: \n" + '\\'.ToString() + " / : * . ? < > | " + '"'.ToString());
								break;
							}
						}
					}
				}
			}
		}
	}
}
