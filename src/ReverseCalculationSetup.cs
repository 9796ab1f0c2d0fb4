/*
 * Recomputes the divider, mux and PLL settings of a nine-output, four-PLL frequency setup when
 * output yxC is given a new frequency foutC. The state travels as parallel per-output arrays: yx
 * points each output at a 1-based entry of fout (0 for none), pdiv holds its divider (0 for off)
 * and muxYx its source select. muxPLL has one row per PLL, with a flag in column 0 (0 means the
 * VCO in column 1 is used, otherwise fin). ReverseCalculationMain uses outputsUsingPLL and
 * outputsUsingPdiv to see which other outputs hang on a PLL or divider, then shares a divider,
 * takes an exact divider, or hands the PLL to findSolution. findSolution searches VCOs through
 * findpDivArr and fvcoGeneratorRecal, which snaps candidates to fin * N / M with mnpqrGenerator
 * and scores them in ppm. calculateError rebuilds every output frequency so two candidate
 * configurations can be compared, and genTestVarRecal supplies fixed input sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CDCE949Project
{
    /// <summary>
    /// Holds no fields: every method is static and works only on the arrays passed in, so callers
    /// own all state and receive results through ref parameters.
    /// </summary>
    class ReverseCalculationSetup
    {
        /// <summary>
        /// Changes output yxC (1-based) to foutC. The current settings are cloned into the ref
        /// outputs first. One of these then happens: yxC gets an exact integer divider on an
        /// existing VCO, it shares a divider that already gives foutC (mux 0, pdiv 0), or
        /// findSolution retunes the PLL that owns it. Output 1 has its own branch because its
        /// divider may reach 1023, while the others stop at 127. Every accepting branch leaves
        /// foutN as fout with foutC appended.
        /// </summary>
        public static void ReverseCalculationMain(double[] fout, double fin, int[] sscPer, int[] sscOff, double[] pdiv0, int[] yx0, int[] muxYx0, double[,] muxPLL0, int yxC, double foutC, int[] sscPerC, int[] sscOffC, ref double[] pdiv, ref int[] yx, ref int[] muxYx, ref double[,] muxPLL, ref double[] foutN)
        {
            int[] indexOfYxUsingPLLn0 = new int[0];
            int[] indexOfYxUsingPLLn = new int[0];
            double portionM = 0;
            double portionM1 = 0;
            double[] fvcoC = new double[0];
            double[,] pDiv = new double[0, 0];
            double[,] errorppm = new double[0, 0];
            double minPPM = 0;
            int[] index = new int[0];
            double fvcoMin = 0;
            int fvcoMinIndex = 0;
            double[] foutPLL1 = new double[0];
            int[] yxUsingPLL1 = new int[0];
            double[] pdivArrayMin = new double[0];
            int fvcoBestIndex = 0;
            double errorSum = 0;
            double tempvar = 0;
            double tempvarMin = 0;

            int[] yxUsingPLLn_2 = new int[0];
            int[] yxUsingPLLIndex4 = new int[0];
            int[] yxUsingPLLn_4 = new int[0];
            int[] yxUsingPLLIndex3 = new int[0];
            int[] indexOfYxUsingPLLn_0 = new int[0];
            int[] indexOfYxUsingPLLn_1 = new int[0];
            int[] indexOfpdiv0n = new int[0];
            int[] yxUsingPLLn_4_ = new int[0];
            int[] yxUsingPLLn_5_ = new int[0];
            int[] indexOfMuxYxZero = new int[0];

            int i = 0;
            int refYxPLLn2 = 0;
            int refYxPLLn3 = 0;
            bool yxPLLn1sameyxPLLn2 = false;
            bool yxPdivSameyxC = false;
            bool areYxPLLn_2sameyxPLLn_3 = false;

            double[] foutNewYx1 = new double[0];
            double[] foutNewYx2 = new double[0];
            double[] errorppm1Yx = new double[0];
            double[] errorppm2Yx = new double[0];
            double pdivE = 0;
            double pdivF = 0;

            int[] yx3_ = new int[0];
            double[] pdiv3_ = new double[0];
            int[] muxYx3_ = new int[0];
            double[,] muxPLL3_ = new double[0, 0];
            double[] foutN3_ = new double[0];

            int[] yx4_ = new int[0];
            double[] pdiv4_ = new double[0];
            int[] muxYx4_ = new int[0];
            double[,] muxPLL4_ = new double[0, 0];
            double[] foutN4_ = new double[0];

            // This runs before the clones below, so the working muxYx and every routing query on
            // muxYx0 treat output yxC as selecting mux 1. The write goes into the caller's array,
            // so an array passed in from a fixture is changed by the call.
            muxYx0[yxC - 1] = 1;
            yx = (int[])yx0.Clone();
            pdiv = (double[])pdiv0.Clone();
            muxYx = (int[])muxYx0.Clone();
            muxPLL = (double[,])muxPLL0.Clone();
            // foutC is appended so that yx[yxC - 1] = fout.Length + 1 names it. Example: with six
            // fout entries, the changed output points at position 7.
            foutN = MatLabFunctions.AppendArray(fout, foutC);

            // Output 1 is the only output whose divider may reach 1023. Every other output goes to
            // the else branch, where PLL numbers are derived from yxC.
            if (yxC == 1)
            {
                // This is yx0 with output 1 blanked, so the routing query lists PLL1's other
                // outputs and never output 1 itself.
                indexOfYxUsingPLLn0 = new int[yx0.Length];
                indexOfYxUsingPLLn0[0] = 0;
                Array.Copy(yx0, 1, indexOfYxUsingPLLn0, 1, indexOfYxUsingPLLn0.Length - 1);
                // index receives the fout positions (yx values) of the other outputs PLL1 still
                // drives. indexOfYxUsingPLLn receives their 1-based output numbers, in the same
                // order.
                outputsUsingPLL(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, 1, yxC, ref index, ref indexOfYxUsingPLLn);
                if (indexOfYxUsingPLLn.Length == 0)
                {
                    //if the initial division by Pdiv is the best value possible
                    portionM1 = Math.Floor(muxPLL[0, 1] / foutC);
                    // portionM1 is the largest whole divider whose result is not below foutC, and
                    // portionM is the signed ppm error it leaves. Example: VCO 225 and foutC 0.212
                    // give floor(1061.3) = 1061 and 225 / 1061 = 0.2120641, about -302 ppm, so the
                    // search runs. VCO 225 and foutC 22.5 give 10 and 0 ppm.
                    portionM = (Math.Pow(10, 6) * ((foutC - (muxPLL[0, 1] / portionM1)) / foutC));
                    // Only an exact result within output 1's 1023 limit is accepted. In that case
                    // the VCO and the mux stay as they are, and only the divider changes, because
                    // no other output on PLL1 needs this VCO kept.
                    if (portionM1 <= 1023 && portionM == 0)
                    {
                        yx[0] = fout.Length + 1;
                        pdiv[0] = portionM1;
                        foutN = MatLabFunctions.AppendArray(fout, foutC);
                    }
                    else
                    {
                        // With no exact divider, candidate VCOs are searched for foutC alone. With
                        // one target, errorppm has a single row, and yxC - 1 is 0 in this branch.
                        fvcoGeneratorRecal(MatLabFunctions.ScalarToArray(foutC), fin, yxC, ref fvcoC, ref pDiv, ref errorppm);
                        minPPM = MatLabFunctions.MatLabAbs(MatLabFunctions.GetRow(errorppm, yxC - 1)).Min();
                        // This collects every candidate column that ties for the smallest absolute
                        // error; the next steps take the highest VCO among them.
                        index = MatLabFunctions.FindIndex(MatLabFunctions.MatLabAbs(MatLabFunctions.GetRow(errorppm, yxC - 1)), minPPM, "==");
                        index = MatLabFunctions.AddEscalar(index, 1);
                        // Maximum reports the highest VCO of the tied set and its position within
                        // that set. That position, made 1-based, selects the pDiv column that
                        // becomes output 1's divider.
                        MatLabFunctions.Maximum(MatLabFunctions.ExtractValues(fvcoC, MatLabFunctions.RestEscalar(index, 1)), ref fvcoMin, ref fvcoMinIndex);
                        fvcoMinIndex = fvcoMinIndex + 1;
                        yx[0] = fout.Length + 1;
                        foutN = MatLabFunctions.AppendArray(fout, foutC);
                        pdiv[0] = pDiv[0, fvcoMinIndex - 1];
                        // The column-0 flag is cleared, so that under calculateError's rule
                        // output 1 reads the new VCO in column 1 over pdiv.
                        muxPLL[0, 0] = 0;
                        // muxYx[0] is not written here because it already holds 1 from the
                        // assignment to muxYx0 at the top.
                        muxPLL[0, 1] = fvcoMin;
                    }
                }
                else
                {
                    // These are the frequencies to satisfy together: foutC first, then the fout
                    // entries of PLL1's other outputs in query order. Row 0 of pDiv therefore
                    // belongs to yxC, and row j belongs to output indexOfYxUsingPLLn[j - 1].
                    foutPLL1 = MatLabFunctions.AppendArray(foutC, MatLabFunctions.ExtractValues(foutN, MatLabFunctions.RestEscalar(index, 1)));
                    // Only the length of yxUsingPLL1 is read below; it sets how many pDiv rows are
                    // copied into pdivArrayMin.
                    yxUsingPLL1 = MatLabFunctions.AppendArray(yxC, index);
                    fvcoGeneratorRecal(foutPLL1, fin, yxC, ref fvcoC, ref pDiv, ref errorppm);
                    // Column 0 is the first guess. Its summed absolute ppm over all targets is the
                    // score to beat, and its dividers are the default result.
                    minPPM = MatLabFunctions.SumArrayValues(MatLabFunctions.MatLabAbs(MatLabFunctions.GetColumn(errorppm, 0)));
                    for (int j = 0; j < yxUsingPLL1.Length; j++)
                        pdivArrayMin = MatLabFunctions.AppendArray(pdivArrayMin, pDiv[j, 0]);
                    fvcoBestIndex = 1;
                    // The column with the lowest summed absolute error is kept. The test is
                    // strict, so on a tie the earlier column stays. Example: column sums 12, 3 and
                    // 3 end with fvcoBestIndex 2, counted from 1.
                    for (int j = 0; j < fvcoC.Length; j++)
                    {
                        errorSum = MatLabFunctions.SumArrayValues(MatLabFunctions.MatLabAbs(MatLabFunctions.GetColumn(errorppm, j)));
                        if (errorSum < minPPM)
                        {
                            minPPM = errorSum;
                            pdivArrayMin = new double[0];
                            for (int k = 0; k < yxUsingPLL1.Length; k++)
                                pdivArrayMin = MatLabFunctions.AppendArray(pdivArrayMin, pDiv[k, j]);
                            fvcoBestIndex = j + 1;
                        }
                    }
                    yx[yxC - 1] = fout.Length + 1;
                    foutN = MatLabFunctions.AppendArray(fout, foutC);
                    // yxC is 1 in this branch, so the first test always holds and the mux becomes
                    // 1.
                    if (yxC % 2 == 0 || yxC == 1)
                        muxYx[yxC - 1] = 1;
                    else
                        muxYx[yxC - 1] = 2;
                    // All of PLL1 moves to the chosen VCO. Every output PLL1 drives therefore
                    // needs the new dividers written below, or its frequency would drift.
                    muxPLL[0, 0] = 0;
                    muxPLL[0, 1] = fvcoC[fvcoBestIndex - 1];
                    pdiv[yxC - 1] = pdivArrayMin[0];
                    // Row j of the chosen column is the divider for output indexOfYxUsingPLLn[j -
                    // 1], matching the order in which foutPLL1 was packed.
                    for (int j = 1; j < yxUsingPLL1.Length; j++)
                    {
                        pdiv[indexOfYxUsingPLLn[j - 1] - 1] = pdivArrayMin[j];
                    }
                }
            }
            else
            {
                // This is yx0 with output yxC blanked. Every routing query in this branch uses it,
                // so yxC never appears among the outputs that must be kept.
                indexOfYxUsingPLLn0 = (int[])yx0.Clone();
                indexOfYxUsingPLLn0[yxC - 1] = 0;
                // refYxPLLn2 is the PLL that owns yxC under the yxC / 2 rule, and refYxPLLn3 is
                // the PLL before it, or the same PLL when that would fall below 1. Examples: yxC 4
                // gives 2 and 1, yxC 7 gives 3 and 2, and yxC 3 gives 1 and 1.
                refYxPLLn2 = (int)Math.Floor((double)(yxC / 2));
                if (refYxPLLn2 > 1)
                {
                    refYxPLLn3 = (int)Math.Floor((double)(yxC / 2)) - 1;
                }
                else
                {
                    refYxPLLn3 = refYxPLLn2;
                }

                // i is an output on the previous PLL: output 1 when that PLL is PLL1, otherwise 2n
                // - 2 for PLL n. Example: yxC 7 makes refYxPLLn3 2 and i 2; yxC 9 makes refYxPLLn3
                // 3 and i 4.
                if (refYxPLLn3 == 1)
                {
                    i = 1;
                }
                else
                {
                    i = refYxPLLn3 * 2 - 2;
                }
                // This compares output i with output refYxPLLn3 * 2. When both have frequencies,
                // the flag is true if the two produce the same value and output i either uses mux
                // 1 or is output 1. For yxC 4 the two outputs are 1 and 2.
                if (yx[i - 1] != 0 && yx[refYxPLLn3 * 2 - 1] != 0)
                {
                    yxPLLn1sameyxPLLn2 = fout[yx[i - 1] - 1] == fout[yx[refYxPLLn3 * 2 - 1] - 1] && (muxYx[i - 1] == 1 || i == 1);
                }
                else
                {
                    // When both outputs are unused, the flag depends on which outputs share
                    // divider i. No sharer gives true. Otherwise the first sharer's frequency must
                    // equal foutC, or foutC must be 0 when that sharer has no frequency.
                    if (yx[i - 1] == 0 && yx[refYxPLLn3 * 2 - 1] == 0)
                    {
                        outputsUsingPdiv(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, i, yxC, ref yxUsingPLLn_4, ref yxUsingPLLIndex3);
                        if (yxUsingPLLIndex3.Length == 0)
                        {
                            yxPLLn1sameyxPLLn2 = true;
                        }
                        else
                        {
                            // indexOfYxUsingPLLn0 has yxC blanked, so a zero here means the first
                            // sharer has no frequency, and only a foutC of 0 matches it.
                            if (indexOfYxUsingPLLn0[yxUsingPLLIndex3[0] - 1] > 0)
                            {
                                yxPLLn1sameyxPLLn2 = foutC == fout[indexOfYxUsingPLLn0[yxUsingPLLIndex3[0] - 1] - 1];
                            }
                            else
                            {
                                yxPLLn1sameyxPLLn2 = foutC == 0;
                            }
                        }
                    }
                    else
                    {
                        // Only one of the two outputs has a frequency, so they cannot be treated
                        // as equal.
                        yxPLLn1sameyxPLLn2 = false;
                    }
                }
                if (i != 1)
                {
                    // The outputs on PLL floor(i / 2) go into yxUsingPLLn_2 and yxUsingPLLIndex4.
                    // Those lists are what findSolution receives when it re-solves PLL refYxPLLn3
                    // further down. Example: i 2 and i 4 query PLL1 and PLL2.
                    outputsUsingPLL(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, (int)Math.Floor((double)(i / 2)), yxC, ref yxUsingPLLn_2, ref yxUsingPLLIndex4);
                    outputsUsingPdiv(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, i, yxC, ref yxUsingPLLn_4, ref yxUsingPLLIndex3);
                    if (yxUsingPLLIndex3.Length == 0)
                    {
                        yxPdivSameyxC = true;
                    }
                    else
                    {
                        if (indexOfYxUsingPLLn0[yxUsingPLLIndex3[0] - 1] > 0)
                        {
                            yxPdivSameyxC = foutC == fout[indexOfYxUsingPLLn0[yxUsingPLLIndex3[0] - 1] - 1];
                        }
                        else
                        {
                            yxPdivSameyxC = foutC == 0;
                        }
                    }
                }
                else
                {
                    // When i is 1, the same lists come from PLL1.
                    outputsUsingPLL(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, 1, yxC, ref yxUsingPLLn_2, ref yxUsingPLLIndex4);
                    yxPdivSameyxC = false;
                }

                // This lists every other output on PLL refYxPLLn2, the PLL that owns yxC: index
                // gets their fout positions and indexOfYxUsingPLLn their output numbers. Most
                // findSolution calls below re-solve this PLL with these lists.
                outputsUsingPLL(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, refYxPLLn2, yxC, ref index, ref indexOfYxUsingPLLn);
                // The two PLL numbers differ only when yxC is 4 or above. For yxC 2 and 3 both are
                // PLL1, and the last else re-solves PLL1 directly.
                if (refYxPLLn3 != refYxPLLn2)
                {
                    // This gets the outputs on the previous PLL. indexOfpdiv0n is then the 1-based
                    // position of output refYxPLLn3 * 2 in that list, and it is empty when that
                    // PLL does not drive the output.
                    outputsUsingPLL(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, refYxPLLn3, yxC, ref indexOfYxUsingPLLn_0, ref indexOfYxUsingPLLn_1);
                    indexOfpdiv0n = MatLabFunctions.FindIndex(indexOfYxUsingPLLn_1, refYxPLLn3 * 2, "==");
                    indexOfpdiv0n = MatLabFunctions.AddEscalar(indexOfpdiv0n, 1);
                    // This finds which outputs share the divider of output refYxPLLn3 * 2 in the
                    // original settings. The flag is true when no output does, or when the first
                    // sharer already wants foutC, so giving that divider to yxC leaves the sharer
                    // correct.
                    outputsUsingPdiv(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, refYxPLLn3 * 2, yxC, ref yxUsingPLLn_4_, ref yxUsingPLLn_5_);
                    if (yxUsingPLLn_5_.Length == 0)
                    {
                        areYxPLLn_2sameyxPLLn_3 = true;
                    }
                    else
                    {
                        if (indexOfYxUsingPLLn0[yxUsingPLLn_5_[0] - 1] > 0)
                        {
                            areYxPLLn_2sameyxPLLn_3 = foutC == fout[indexOfYxUsingPLLn0[yxUsingPLLn_5_[0] - 1] - 1];
                        }
                        else
                        {
                            areYxPLLn_2sameyxPLLn_3 = foutC == 0;
                        }
                    }
                    // Here the previous PLL drives output refYxPLLn3 * 2 and its sharers accept
                    // foutC. A non-empty indexOfpdiv0n also means that output has a nonzero yx, so
                    // the fout lookup below lands on a real entry.
                    if (indexOfpdiv0n.Length > 0 && areYxPLLn_2sameyxPLLn_3)
                    {
                        // This divider already produces foutC, so output yxC takes its signal
                        // through mux 0 and no divider or VCO changes. Example: yxC 4 while output
                        // 2 is already at foutC; calculateError then copies output 2's frequency
                        // to output 4.
                        if (fout[yx[refYxPLLn3 * 2 - 1] - 1] == foutC)
                        {
                            yx[yxC - 1] = fout.Length + 1;
                            pdiv[yxC - 1] = 0;
                            muxYx[yxC - 1] = 0;
                            foutN = MatLabFunctions.AppendArray(fout, foutC);
                        }
                        else
                        {
                            if (muxYx[refYxPLLn3 * 2 - 1] == 0)
                            {
                            }
                            else
                            {
                                // Both fout lookups below need nonzero yx entries.
                                if ((yx[refYxPLLn3 * 2 - 1] != 0 && yx[i - 1] != 0))
                                {
                                    // Outputs refYxPLLn3 * 2 and i give the same frequency, so the
                                    // former can follow the latter through mux 0. That frees its
                                    // own divider to produce foutC from the previous PLL's VCO.
                                    if (fout[yx[refYxPLLn3 * 2 - 1] - 1] == fout[yx[i - 1] - 1])
                                    {
                                        muxYx[refYxPLLn3 * 2 - 1] = 0;
                                        pdiv[refYxPLLn3 * 2 - 1] = 0;
                                        // This tries an exact divider on the previous PLL's
                                        // current VCO within the 127 limit. If it fits, yxC
                                        // follows divider refYxPLLn3 * 2 through mux 0 and no VCO
                                        // moves. Example: VCO 200 and foutC 50 give 4 and 0 ppm.
                                        tempvar = (int)Math.Floor((double)(muxPLL[refYxPLLn3 - 1, 1] / foutC));
                                        tempvarMin = Math.Pow(10, 6) * ((foutC - (muxPLL[refYxPLLn3 - 1, 1] / tempvar)) / foutC);
                                        if (tempvar <= 127 && tempvarMin == 0)
                                        {
                                            yx[yxC - 1] = fout.Length + 1;
                                            muxYx[yxC - 1] = 0;
                                            pdiv[refYxPLLn3 * 2 - 1] = tempvar;
                                            foutN = MatLabFunctions.AppendArray(fout, foutC);
                                        }
                                        else
                                        {
                                            // With no exact divider, the previous PLL is
                                            // re-solved; findSolution writes its divider for yxC.
                                            // The next lines move that divider onto output
                                            // refYxPLLn3 * 2 and leave yxC following it through
                                            // mux 0. Passing the same arrays in and out works
                                            // because findSolution clones its inputs first and
                                            // assigns its ref outputs only at its end.
                                            findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, yxUsingPLLn_2, yxUsingPLLIndex4, fin, yxC, foutC, refYxPLLn3, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                                            muxYx[yxC - 1] = 0;
                                            pdiv[refYxPLLn3 * 2 - 1] = pdiv[yxC - 1];
                                            pdiv[yxC - 1] = 0;
                                        }
                                    }
                                    else
                                    {
                                        // The two frequencies differ, so output refYxPLLn3 * 2
                                        // cannot be freed and the owning PLL is re-solved instead.
                                        findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                                    }
                                }
                                else
                                {
                                    // One of the two outputs has no frequency, so the owning PLL
                                    // is re-solved.
                                    findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The previous PLL drives no output, so its VCO can be retuned without
                        // moving any existing output's frequency.
                        if (indexOfYxUsingPLLn_1.Length == 0)
                        {
                            // When outputs i and refYxPLLn3 * 2 agree, the latter's divider value
                            // moves to output i, and the latter switches to mux 0 so it follows
                            // output i.
                            if (yxPLLn1sameyxPLLn2)
                            {
                                muxYx[refYxPLLn3 * 2 - 1] = 0;
                                pdiv[i - 1] = pdiv[refYxPLLn3 * 2 - 1];
                                pdiv[refYxPLLn3 * 2 - 1] = 0;
                            }

                            // The sharer check is repeated on the updated pdiv and muxYx, so the
                            // move just made is taken into account; muxPLL0 is still the input
                            // table.
                            outputsUsingPdiv(pdiv, indexOfYxUsingPLLn0, muxYx, muxPLL0, refYxPLLn3 * 2, yxC, ref yxUsingPLLn_4_, ref yxUsingPLLn_5_);
                            if (yxUsingPLLn_5_.Length == 0)
                            {
                                areYxPLLn_2sameyxPLLn_3 = true;
                            }
                            else
                            {
                                if (indexOfYxUsingPLLn0[yxUsingPLLn_5_[0] - 1] > 0)
                                {
                                    areYxPLLn_2sameyxPLLn_3 = foutC == fout[indexOfYxUsingPLLn0[yxUsingPLLn_5_[0] - 1] - 1];
                                }
                                else
                                {
                                    areYxPLLn_2sameyxPLLn_3 = foutC == 0;
                                }
                            }
                            // Two candidates are built and scored. The 3_ set retunes the previous
                            // PLL, puts foutC on divider refYxPLLn3 * 2 and leaves yxC on mux 0;
                            // the 4_ set re-solves the owning PLL. Each set goes through
                            // calculateError, and the summed absolute ppm decides between them.
                            if ((muxYx[refYxPLLn3 * 2 - 1] == 0 && areYxPLLn_2sameyxPLLn_3))
                            {
                                findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, indexOfYxUsingPLLn_0, indexOfYxUsingPLLn_1, fin, yxC, foutC, refYxPLLn3, ref yx3_, ref pdiv3_, ref muxYx3_, ref muxPLL3_, ref foutN3_);
                                // This is the same move as in the earlier branch: the divider
                                // findSolution gave yxC is shifted to output refYxPLLn3 * 2, and
                                // yxC follows it.
                                muxYx3_[yxC - 1] = 0;
                                pdiv3_[refYxPLLn3 * 2 - 1] = pdiv3_[yxC - 1];
                                pdiv3_[yxC - 1] = 0;
                                calculateError(pdiv3_, muxYx3_, muxPLL3_, yx3_, foutN3_, fin, ref errorppm1Yx, ref foutNewYx1);
                                pdivE = MatLabFunctions.SumArrayValues(MatLabFunctions.MatLabAbs(errorppm1Yx));

                                findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx4_, ref pdiv4_, ref muxYx4_, ref muxPLL4_, ref foutN4_);
                                calculateError(pdiv4_, muxYx4_, muxPLL4_, yx4_, foutN4_, fin, ref errorppm2Yx, ref foutNewYx2);
                                pdivF = MatLabFunctions.SumArrayValues(MatLabFunctions.MatLabAbs(errorppm2Yx));

                                // A tie favours the previous-PLL candidate. Example: pdivE 0.5 and
                                // pdivF 0.5 keep yx3_ and its companion arrays. The chosen set is
                                // cloned into the ref outputs.
                                if (pdivE <= pdivF)
                                {
                                    yx = (int[])yx3_.Clone();
                                    pdiv = (double[])pdiv3_.Clone();
                                    muxYx = (int[])muxYx3_.Clone();
                                    muxPLL = (double[,])muxPLL3_.Clone();
                                    foutN = (double[])foutN3_.Clone();
                                }
                                else
                                {
                                    yx = (int[])yx4_.Clone();
                                    pdiv = (double[])pdiv4_.Clone();
                                    muxYx = (int[])muxYx4_.Clone();
                                    muxPLL = (double[,])muxPLL4_.Clone();
                                    foutN = (double[])foutN4_.Clone();
                                }
                            }
                            else
                            {
                                // The sharers would not accept foutC, or the freed divider is not
                                // on mux 0, so the owning PLL is re-solved.
                                findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                            }
                        }
                        else
                        {
                            indexOfMuxYxZero = MatLabFunctions.FindIndex(MatLabFunctions.ExtractValues(muxYx, MatLabFunctions.RestEscalar(indexOfYxUsingPLLn_1, 1)), 0, "==");
                            indexOfMuxYxZero = MatLabFunctions.AddEscalar(indexOfMuxYxZero, 1);
                            // The previous PLL drives outputs, so its VCO must stay. The code
                            // checks instead whether an output already on divider refYxPLLn3 * 2
                            // lets yxC share it through mux 0.
                            outputsUsingPdiv(pdiv0, indexOfYxUsingPLLn0, muxYx0, muxPLL0, refYxPLLn3 * 2, yxC, ref yxUsingPLLn_4_, ref yxUsingPLLn_5_);
                            if (yxUsingPLLn_5_.Length > 0)
                            {
                                // The first sharer has no frequency. A plain share then works only
                                // when foutC is 0; otherwise the owning PLL is re-solved.
                                if (yxUsingPLLn_4_[0] == 0)
                                {
                                    if (foutC == 0)
                                    {
                                        yx[yxC - 1] = fout.Length + 1;
                                        muxYx[yxC - 1] = 0;
                                        foutN = MatLabFunctions.AppendArray(fout, foutC);
                                    }
                                    else
                                    {
                                        findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                                    }
                                }
                                else
                                {
                                    // The first sharer has a frequency. If it equals foutC, yxC
                                    // joins it through mux 0; otherwise the owning PLL is
                                    // re-solved.
                                    if (yx[yxUsingPLLn_5_[0] - 1] != 0)
                                    {
                                        if (fout[yx[yxUsingPLLn_5_[0] - 1] - 1] == foutC)
                                        {
                                            yx[yxC - 1] = fout.Length + 1;
                                            muxYx[yxC - 1] = 0;
                                            foutN = MatLabFunctions.AppendArray(fout, foutC);
                                        }
                                        else
                                        {
                                            findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                                        }
                                    }
                                    else
                                    {
                                        findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                                    }
                                }
                            }
                            else
                            {
                                // No output shares that divider, so the owning PLL is re-solved.
                                findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                            }
                        }
                    }
                }
                else
                {
                    // yxC is 2 or 3, both PLL numbers are 1, and PLL1 is re-solved around its
                    // other outputs.
                    findSolution(yx, pdiv, muxYx, muxPLL, fout, foutN, index, indexOfYxUsingPLLn, fin, yxC, foutC, refYxPLLn2, ref yx, ref pdiv, ref muxYx, ref muxPLL, ref foutN);
                }
            }

        }

        /// <summary>
        /// Collects the live outputs that PLL PLLnIndex drives under the given mux and divider
        /// settings. Each entry has its yx entry and its 1-based output number. The routing per PLL
        /// is fixed: PLL1 can reach outputs 1 to 5, PLLs 2 and 3 reach 2n to 2n+3, and PLL4 reaches
        /// outputs 8 and 9. yxC is removed from the result. For any other PLLnIndex both lists
        /// come back empty.
        /// </summary>
        public static void outputsUsingPLL(double[] pdiv0, int[] yx0, int[] muxYx0, double[,] muxPLL0, int PLLnIndex, int yxC, ref int[] yxUsingPLLn, ref int[] yxUsingPLLIndex)
        {

            int[] index = new int[0];
            yxUsingPLLn = new int[0];
            yxUsingPLLIndex = new int[0];

            // Only outputs that have a frequency (nonzero yx) are examined. The positions are
            // shifted by one so they compare with 1-based output numbers.
            index = MatLabFunctions.FindIndex(yx0, 0, "!=");
            index = MatLabFunctions.AddEscalar(index, 1);
            switch (PLLnIndex)
            {
                // PLL1 reaches its outputs as follows. Output 1 uses its own divider on mux 1.
                // Output 2 uses its own divider on mux 1, or output 1's on mux 0. Output 3 uses
                // divider 2 on mux 1, its own on mux 2, or output 1's on mux 0. Outputs 4 and 5
                // use only divider 2 on mux 0. A divider of 0 turns its path off.
                case 1:
                    for (int i = 0; i < index.Length; i++)
                    {
                        if (index[i] == 1 && muxYx0[0] == 1 && pdiv0[0] != 0)
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[0]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, 1);
                        }
                        else if (index[i] == 2 && ((muxYx0[1] == 1 && pdiv0[1] != 0) || (muxYx0[1] == 0 && pdiv0[0] != 0 && muxYx0[0] == 1)))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[1]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, 2);
                        }
                        else if (index[i] == 3 && ((muxYx0[2] == 1 && pdiv0[1] != 0) || (muxYx0[2] == 2 && pdiv0[2] != 0) || (muxYx0[2] == 0 && pdiv0[0] != 0 && muxYx0[0] == 1)))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[2]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, 3);
                        }
                        else if (index[i] == 4 && (muxYx0[3] == 0 && pdiv0[1] != 0))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[3]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, 4);
                        }
                        else if (index[i] == 5 && (muxYx0[4] == 0 && pdiv0[1] != 0))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[4]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, 5);
                        }
                    }
                    break;

                // PLLs 2 and 3 share one pattern, with n = PLLnIndex. Output 2n uses its own
                // divider on mux 1. Output 2n+1 uses divider 2n on mux 1 or its own on mux 2.
                // Outputs 2n+2 and 2n+3 take divider 2n on mux 0. Example for PLL2: outputs 4 and
                // 5 use their own dividers, and 6 and 7 use divider 4.
                case 2:
                case 3:
                    for (int i = 0; i < index.Length; i++)
                    {
                        if (index[i] == PLLnIndex * 2 && (muxYx0[PLLnIndex * 2 - 1] == 1 && pdiv0[PLLnIndex * 2 - 1] != 0))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[PLLnIndex * 2 - 1]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, PLLnIndex * 2);
                        }
                        else if (index[i] == PLLnIndex * 2 + 1 && ((muxYx0[PLLnIndex * 2] == 1 && pdiv0[PLLnIndex * 2 - 1] != 0) || (muxYx0[PLLnIndex * 2] == 2 && pdiv0[PLLnIndex * 2] != 0)))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[PLLnIndex * 2]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, PLLnIndex * 2 + 1);

                        }
                        else if (index[i] == PLLnIndex * 2 + 2 && (muxYx0[PLLnIndex * 2 + 1] == 0 && pdiv0[PLLnIndex * 2 - 1] != 0))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[PLLnIndex * 2 + 1]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, PLLnIndex * 2 + 2);
                        }
                        else if (index[i] == PLLnIndex * 2 + 3 && (muxYx0[PLLnIndex * 2 + 2] == 0 && pdiv0[PLLnIndex * 2 - 1] != 0))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[PLLnIndex * 2 + 2]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, PLLnIndex * 2 + 3);
                        }
                    }
                    break;

                // PLL4 follows the same rules as the first two outputs of PLLs 2 and 3, applied to
                // outputs 8 and 9.
                case 4:
                    for (int i = 0; i < index.Length; i++)
                    {
                        if (index[i] == PLLnIndex * 2 && (muxYx0[PLLnIndex * 2 - 1] == 1 && pdiv0[PLLnIndex * 2 - 1] != 0))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[PLLnIndex * 2 - 1]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, PLLnIndex * 2);
                        }
                        else if (index[i] == PLLnIndex * 2 + 1 && ((muxYx0[PLLnIndex * 2] == 1 && pdiv0[PLLnIndex * 2 - 1] != 0) || (muxYx0[PLLnIndex * 2] == 2 && pdiv0[PLLnIndex * 2] != 0)))
                        {
                            yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[PLLnIndex * 2]);
                            yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, PLLnIndex * 2 + 1);

                        }
                    }
                    break;


            }

            // The changed output is dropped at the same position from both lists, so the yx values
            // and output numbers stay aligned.
            if (yxUsingPLLIndex.Length > 0)
            {
                int[] indexOfyxC = MatLabFunctions.FindIndex(yxUsingPLLIndex, yxC, "==");
                indexOfyxC = MatLabFunctions.AddEscalar(indexOfyxC, 1);
                if (indexOfyxC.Length > 0)
                {
                    yxUsingPLLIndex = MatLabFunctions.ExcludeAnIndex(yxUsingPLLIndex, indexOfyxC[0]);
                    yxUsingPLLn = MatLabFunctions.ExcludeAnIndex(yxUsingPLLn, indexOfyxC[0]);
                }
            }
        }

        /// <summary>
        /// Builds candidate VCOs for one or more targets, snaps each to a value fin can reach, and
        /// scores every target on every candidate. fvco is ordered by the rising sum of absolute
        /// errors, computed with uncapped dividers. pDiv[i, j] is the rounded divider of fout[i] on
        /// fvco[j], capped at vcoMax. errorppm[i, j] is the signed error 1e6 * (fout - fvco / pDiv)
        /// / fout. An empty fout gives three empty results.
        /// </summary>
        public static void fvcoGeneratorRecal(double[] fout, double fin, int yxC, ref double[] fvco, ref double[,] pDiv, ref double[,] errorppm)
        {
            int vcoMax = 0;
            int[] index = new int[0];
            double maxFvco = 0;
            int pDivMaxIndex = 0;
            double minFvco = 0;
            int pDivMinIndex = 0;
            int FvcoArraylenght = 0;

            int[] indexOfConditions = new int[0];
            double[] fvcoArray = new double[0];
            double[] fvcoArrayTemp = new double[0];

            uint N = 0;
            uint M = 0;
            uint P = 0;
            uint Q = 0;
            uint R = 0;
            double vcoTemp = 0;

            double[,] pDivErrorppm = new double[0, 0];
            double[] pDivErrorppmSum = new double[0];
            double[] sortedPdivErrorSum = new double[0];
            int[] indexOfSortedpDivErrorSum = new int[0];
            int pDivErrorppmlength = 0;
            double[] temppDiv = new double[0];

            // These are the candidate bounds: products of an output frequency and a divider are
            // kept between 80 (fvco2Min) and 230 (fvco1Min) where possible.
            int fvco1Min = 230;
            int fvco2Min = 80;



            // The divider cap is 127 for outputs 2 to 9 and 1023 for output 1, the same limits
            // that ReverseCalculationMain and findSolution test exact dividers against.
            if (yxC != 1)
            {
                vcoMax = 127;
            }
            else
            {
                vcoMax = 1023;
            }

            // This is the largest divider that keeps fout * divider at or below 230, clamped to
            // the cap; both branches clamp the same way. Example: fout 25 gives floor(9.2) = 9.
            double[] pDivMax = MatLabFunctions.FloorArray(MatLabFunctions.DivideArray((double)fvco1Min, fout));
            if (yxC != 1)
            {
                index = MatLabFunctions.FindIndex(pDivMax, (double)vcoMax, ">");
                index = MatLabFunctions.AddEscalar(index, 1);
                for (int i = 0; i < index.Length; i++)
                    pDivMax[index[i] - 1] = vcoMax;
            }
            else
            {
                index = MatLabFunctions.FindIndex(pDivMax, (double)vcoMax, ">");
                index = MatLabFunctions.AddEscalar(index, 1);
                for (int i = 0; i < index.Length; i++)
                    pDivMax[index[i] - 1] = vcoMax;
            }
            // This is the smallest divider that reaches 80, clamped the same way. Example: fout 25
            // gives ceil(3.2) = 4, and fout 0.212 gives 378, which becomes 127 when yxC is not 1.
            double[] pDivMin = MatLabFunctions.CeilArray( MatLabFunctions.DivideArray((double)fvco2Min, fout) );
            if (yxC != 1)
            {
                index = MatLabFunctions.FindIndex(pDivMin, (double)vcoMax, ">");
                index = MatLabFunctions.AddEscalar(index, 1);
                for (int i = 0; i < index.Length; i++)
                    pDivMin[index[i] - 1] = vcoMax;
            }
            else
            {
                index = MatLabFunctions.FindIndex(pDivMin,(double)vcoMax, ">");
                index = MatLabFunctions.AddEscalar(index, 1);
                for (int i = 0; i < index.Length; i++)
                    pDivMin[index[i] - 1] = vcoMax;
            }
            // This holds 1 to fout.Length, so indexOfConditions[i] - 1 is simply i.
            indexOfConditions = MatLabFunctions.PopulateArray(1, 1, fout.Length);
            MatLabFunctions.Maximum(MatLabFunctions.RestArray(MatLabFunctions.ExtractValues(pDivMax, MatLabFunctions.RestEscalar(indexOfConditions, 1)), MatLabFunctions.ExtractValues(pDivMin, MatLabFunctions.RestEscalar(indexOfConditions, 1))), ref maxFvco, ref pDivMaxIndex);
            pDivMaxIndex = pDivMaxIndex + 1;
            MatLabFunctions.Minimum(MatLabFunctions.RestArray(MatLabFunctions.ExtractValues(pDivMax, MatLabFunctions.RestEscalar(indexOfConditions, 1)), MatLabFunctions.ExtractValues(pDivMin, MatLabFunctions.RestEscalar(indexOfConditions, 1))), ref minFvco, ref pDivMinIndex);
            pDivMinIndex = pDivMinIndex + 1;
            FvcoArraylenght = fout.Length;

            for (int i = 0; i < FvcoArraylenght; i++)
            {

                // These are all integer dividers between the two bounds in rising order, whichever
                // bound is larger, converted through Int16. Example: fout 25 gives 4 to 9.
                int[] pDivRange = Array.ConvertAll<double, int>(MatLabFunctions.PopulateArray(MatLabFunctions.Minimum(pDivMin[indexOfConditions[i] - 1], pDivMax[indexOfConditions[i] - 1]), (double)1, MatLabFunctions.Maximum(pDivMin[indexOfConditions[i] - 1], pDivMax[indexOfConditions[i] - 1])), o => Convert.ToInt16(o));

                // These are the candidate VCOs for this target. Example: fout 25 gives 100, 125,
                // 150, 175, 200 and 225.
                fvcoArrayTemp = MatLabFunctions.MultiplyArray(fout[indexOfConditions[i] - 1], pDivRange);
                // When every candidate is below 80 they all become 80, and when every one is above
                // 230 they all become 230. Example: target 0.212 on an output other than 1 has
                // only divider 127, which gives 26.924, so the candidate becomes 80.
                if (MatLabFunctions.FindIndex(fvcoArrayTemp, (double)fvco2Min, "<").Length == fvcoArrayTemp.Length)
                    fvcoArrayTemp = MatLabFunctions.PopulateArray((double)fvco2Min, fvcoArrayTemp.Length);
                else if (MatLabFunctions.FindIndex(fvcoArrayTemp, (double)fvco1Min, ">").Length == fvcoArrayTemp.Length)
                    fvcoArrayTemp = MatLabFunctions.PopulateArray((double)fvco1Min, fvcoArrayTemp.Length);
                fvcoArray = MatLabFunctions.AppendArray(fvcoArray, fvcoArrayTemp);

            }

            // Zeros and duplicates are removed before snapping, so each candidate is checked once.
            if (FvcoArraylenght > 0)
            {
                fvco = MatLabFunctions.Unique(MatLabFunctions.ExcludeAValue( fvcoArray, 0));

                List<double> fvcoTemp = new List<double>();

                for (int i = 0; i < fvco.Length; i++)
                {
                    // Each candidate is replaced by the VCO that fin actually gives, fin * N / M
                    // with the N and M that mnpqrGenerator picks; the P, Q and R it also returns
                    // are not kept here.
                    mnpqrGenerator(fin, (double)fvco[i], ref vcoTemp, ref M, ref N, ref P, ref Q, ref R);
                    fvcoTemp.Add(vcoTemp);
                }

                fvco = fvcoTemp.ToArray();
                // The candidates are put in descending order, so they enter the error sort below
                // with the highest VCO first.
                Array.Sort(fvco);
                Array.Reverse(fvco);
                pDiv = new double[FvcoArraylenght, fvco.Length];

                // These dividers are for scoring: the rounded ratio, with no cap applied yet.
                for (int i = 0; i < FvcoArraylenght; i++)
                    for (int j = 0; j < fvco.Length; j++)
                        pDiv[i, j] = MatLabFunctions.MatLabRound(fvco[j] / fout[indexOfConditions[i] - 1]);

                double[,] fvco2 = new double[FvcoArraylenght, fvco.Length];

                pDivErrorppm = new double[FvcoArraylenght, fvco2.GetLength(1)];


                // fvco2 holds the frequency each rounded divider would give, and pDivErrorppm
                // holds its absolute ppm deviation. Example: target 24 on VCO 225 rounds to
                // divider 9, which gives 25 and about 41667 ppm.
                for (int i = 0; i < FvcoArraylenght; i++)
                {
                    for (int j = 0; j < fvco.Length; j++)
                        fvco2[i, j] = fvco[j] / (MatLabFunctions.MatLabRound(fvco[j] / fout[indexOfConditions[i] - 1]));

                    for (int j = 0; j < fvco2.GetLength(1); j++)
                        pDivErrorppm[i, j] = ((Math.Pow(10, 6) * Math.Abs(fout[indexOfConditions[i] - 1] - fvco2[i, j])) / fout[indexOfConditions[i] - 1]);
                }


                // Each column's errors are summed, and the column order comes from sorting those
                // sums upward. fvco is then reordered from the temppDiv copy, because writing fvco
                // in place would overwrite values still to be read.
                pDivErrorppmSum = MatLabFunctions.SumMatrixColumns(MatLabFunctions.MatLabAbs(pDivErrorppm));
                sortedPdivErrorSum = MatLabFunctions.Sort(MatLabFunctions.MatLabAbs(pDivErrorppmSum), "ascend", ref indexOfSortedpDivErrorSum);
                indexOfSortedpDivErrorSum = MatLabFunctions.AddEscalar(indexOfSortedpDivErrorSum, 1);
                pDivErrorppmlength = fvco.Length;
                temppDiv = new double[fvco.Length];
                Array.Copy(fvco, temppDiv, fvco.Length);
                for (int i = 0; i < pDivErrorppmlength; i++)
                {
                    fvco[i] = temppDiv[indexOfSortedpDivErrorSum[i] - 1];
                }

                // These are the final tables for the reordered candidates. Dividers are rounded
                // again and capped at vcoMax, and the error is signed, positive when the result
                // falls below target, so callers compare absolute values.
                errorppm = new double[FvcoArraylenght, pDivErrorppmlength];

                for (int i = 0; i < FvcoArraylenght; i++)
                {
                    for (int j = 0; j < fvco.Length; j++)
                        pDiv[i, j] = MatLabFunctions.MatLabRound(fvco[j] / fout[i]);

                    // The cap is applied before the error is computed, so errorppm describes the
                    // divider actually returned in pDiv, even when the cap makes the error large.
                    for (int j = 0; j < pDiv.GetLength(1); j++)
                        if (pDiv[i, j] > vcoMax)
                            pDiv[i, j] = vcoMax;
                    
                    for (int j = 0; j < pDivErrorppmlength; j++)
                        errorppm[i, j] = (Math.Pow(10, 6) * ((fout[i] - (fvco[j] / pDiv[i, j])) / fout[i]));

                }
            }
            else
            {
                // With no targets, all three results are empty arrays.
                fvco = new double[0];
                pDiv = new double[0, 0];
                errorppm = new double[0, 0];
            }
        }

        /// <summary>
        /// Gets N and M for fvco from CalculatorForm.calculateNAndM, derives P, Q and R from them,
        /// and returns in newFvco the VCO they give, fIn * N / M. fIn * n is a double, so the
        /// division by m is not truncated. Example: fIn 27 with N 25 and M 3 gives 225.
        /// </summary>
        public static void mnpqrGenerator(double fIn, double fvco, ref double newFvco, ref uint m, ref uint n, ref uint p, ref uint q, ref uint r)
        {
            CalculatorForm.calculateNAndM(fIn, fvco, ref n, ref m);
            CalculatorForm.calculateP_Q_RAndFvco(n, m, ref p, ref q, ref r);
            newFvco = (fIn * n / m);

        }

        /// <summary>
        /// Lists the other outputs whose signal comes from divider pdivIndex under muxYx0,
        /// returning their yx values and output numbers in two aligned lists. Only divider 1 and
        /// even dividers are examined; any other odd pdivIndex gives two empty lists. The changed
        /// output yxC is removed at the end.
        /// </summary>
        public static void outputsUsingPdiv(double[] pdiv0, int[] yx0, int[] muxYx0, double[,] muxPLL0, int pdivIndex, int yxC, ref int[] yxUsingPLLn, ref int[] yxUsingPLLIndex)
        {

            int pdivUsingThisPLL = 0;
            int i = 0;
            int[] indexOfCondition = new int[0];

            yxUsingPLLn = new int[0];
            yxUsingPLLIndex = new int[0];
            // pdivUsingThisPLL sets how far the mux-0 scan reaches. Divider 1 covers outputs 3 to
            // 5, dividers 2, 4 and 6 cover the two outputs after their pair, and divider 8 covers
            // none.
            if ((pdivIndex % 2 == 0) || (pdivIndex == 1))
            {
                if (pdivIndex == 1)
                {
                    pdivUsingThisPLL = 5;
                }
                else if (pdivIndex < 8)
                {
                    pdivUsingThisPLL = 4;
                }
                else
                {
                    pdivUsingThisPLL = 2;
                }
                // An even divider feeds its own output and the next output when each has mux 1.
                // Example: divider 2 lists output 2 and output 3 if each has mux 1.
                if (pdivIndex % 2 == 0)
                {

                    i = pdivIndex;
                    if (muxYx0[i - 1] == 1)
                    {
                        yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[i - 1]);
                        yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, i);
                    }
                    i = pdivIndex + 1;
                    if (muxYx0[i - 1] == 1)
                    {
                        yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[i - 1]);
                        yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, i);
                    }

                }
                else
                {
                    // Divider 1 counts output 1 here only when output 1's mux is 2.
                    i = pdivIndex;
                    if (muxYx0[i - 1] == 2)
                    {
                        yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[i - 1]);
                        yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, i);
                    }
                }
                // i is 0-based here, so output i + 1 is listed when its mux is 0. Example: divider
                // 2 checks outputs 4 and 5, and divider 6 checks outputs 8 and 9.
                for (i = pdivIndex + 1; i < pdivIndex + pdivUsingThisPLL - 1; i++)
                {
                    if (muxYx0[i] == 0)
                    {
                        yxUsingPLLn = MatLabFunctions.AppendArray(yxUsingPLLn, yx0[i]);
                        yxUsingPLLIndex = MatLabFunctions.AppendArray(yxUsingPLLIndex, i + 1);
                    }
                }
            }
            // The changed output is removed so it never counts as one of its own sharers.
            if (yxUsingPLLIndex.Length > 0)
            {
                indexOfCondition = MatLabFunctions.FindIndex(yxUsingPLLIndex, yxC, "==");
                indexOfCondition = MatLabFunctions.AddEscalar(indexOfCondition, 1);
                if (indexOfCondition.Length > 0)
                {
                    yxUsingPLLIndex = MatLabFunctions.ExcludeAnIndex(yxUsingPLLIndex, indexOfCondition[0]);
                    yxUsingPLLn = MatLabFunctions.ExcludeAnIndex(yxUsingPLLn, indexOfCondition[0]);
                }
            }


        }

        /// <summary>
        /// Re-solves PLL currentPLLIndex so that output yxC gives foutC while the outputs in
        /// yxUsingPLLn (fout positions) and yxUsingPLLIndex (output numbers) keep their
        /// frequencies. All work happens on copies, and the results are written only at the end, so
        /// callers may pass the same arrays as inputs and ref outputs. Dividers here are capped at
        /// 127. For an even yxC, outputs that need a divider different from yxC's are moved onto
        /// later PLLs one pass at a time.
        /// </summary>
        public static void findSolution(int[] yx_o, double[] pdiv_o, int[] muxYx_o, double[,] muxPLL_o, double[] fout, double[] foutN, int[] yxUsingPLLn, int[] yxUsingPLLIndex, double fin, int yxC, double foutC, int currentPLLIndex, ref int[] yx_, ref double[] pdiv_, ref int[] muxYx_, ref double[,] muxPLL_, ref double[] foutN_)
        {
            double[] fvco0_ = new double[0];
            double[,] pDiv0_ = new double[0, 0];
            double[,] errorppm0_ = new double[0, 0];
            double pdiv0 = 0;
            double portionPPM = 0;
            double minError = 0;
            int fvco0MinIndex = 0;
            double fvcoMax = 0;
            int fvcoMaxIndex = 0;
            double[] pdivArrayMin = new double[0];
            int fvcoMinIndex = 0;

            int[] yxUsingPLLn_0 = new int[0];
            int[] yxUsingPLLn_1 = new int[0];
            int[] index = new int[0];

            int[] auxNeq0 = new int[0];
            int[] auxNneq0 = new int[0];
            int[] yxAuxEq0 = new int[0];
            int[] yxAuxNneq0 = new int[0];
            int[] indexOfmuxYxusingPLLIndex = new int[0];
            int[] indexOfyxn = new int[0];
            int[] indexOfyxUsingPLLIndex_yxC = new int[0];
            int tmpVar = 0;
            int[] auxNneq0_1 = new int[0];
            int[] auxNneq0_2 = new int[0];
            double[] foutNewYx = new double[0];
            double[] foutNewYx1 = new double[0];
            double[] foutNewYx2 = new double[0];

            int encapsulated = 0;

            double[] pdiv_4_ = new double[0];
            int[] yxUsingPLLn_4_ = new int[0];

            // These are working copies that collect the result.
            int[] yxUsingPLLn_2_ = (int[])yx_o.Clone();
            double[] pdiv2_ = (double[])pdiv_o.Clone();
            int[] muxYx2_ = (int[])muxYx_o.Clone();
            double[,] muxPLL2_ = (double[,])muxPLL_o.Clone();

            // These are untouched snapshots of the inputs. The routing queries in the loop read
            // them, so changes already made to the working copies do not change which outputs are
            // found.
            int[] yxUsingPLLn_2_0 = (int[])yxUsingPLLn_2_.Clone();
            double[] pdiv_0 = (double[])pdiv2_.Clone();
            int[] muxYx_0 = (int[])muxYx2_.Clone();
            double[,] muxPLL_0 = (double[,])muxPLL2_.Clone();


            // No other output depends on this PLL, so its VCO may change freely.
            if (yxUsingPLLIndex.Length == 0)
            {
                // This looks for an exact whole divider on the present VCO within 127, as
                // ReverseCalculationMain does. Example: VCO 200 and foutC 50 give 4 and 0 ppm, and
                // then the mux and VCO are left as they were.
                pdiv0 = Math.Floor(muxPLL2_[currentPLLIndex - 1, 1] / foutC);
                portionPPM = Math.Pow(10, 6) * ((foutC - (muxPLL2_[currentPLLIndex - 1, 1] / pdiv0)) / foutC);
                if (pdiv0 <= 127 && portionPPM == 0)
                {
                    yxUsingPLLn_2_[yxC - 1] = fout.Length + 1;
                    pdiv2_[yxC - 1] = pdiv0;
                    foutN = MatLabFunctions.AppendArray(fout, foutC);
                }
                else
                {
                    // Otherwise VCOs are searched for foutC alone, taking the smallest absolute
                    // error and the highest VCO among the columns that tie on it.
                    fvcoGeneratorRecal(MatLabFunctions.ScalarToArray(foutC), fin, yxC, ref fvco0_, ref pDiv0_, ref errorppm0_);
                    MatLabFunctions.Minimum(MatLabFunctions.MatLabAbs(MatLabFunctions.GetRow(errorppm0_, 0)), ref minError, ref fvco0MinIndex);
                    fvco0MinIndex = fvco0MinIndex + 1;
                    index = MatLabFunctions.FindIndex(MatLabFunctions.MatLabAbs(MatLabFunctions.GetRow(errorppm0_, 0)), minError, "==");
                    index = MatLabFunctions.AddEscalar(index, 1);
                    MatLabFunctions.Maximum(MatLabFunctions.ExtractValues(fvco0_, MatLabFunctions.RestEscalar(index, 1)), ref fvcoMax, ref fvcoMaxIndex);
                    fvcoMaxIndex = fvcoMaxIndex + 1;
                    yxUsingPLLn_2_[yxC - 1] = fout.Length + 1;
                    foutN = MatLabFunctions.AppendArray(fout, foutC);
                    pdiv2_[yxC - 1] = pDiv0_[0, fvcoMaxIndex - 1];
                    // Even outputs and output 1 read their own divider with mux 1; odd outputs 3
                    // to 9 read theirs with mux 2.
                    if (yxC % 2 == 0 || yxC == 1)
                        muxYx2_[yxC - 1] = 1;
                    else
                        muxYx2_[yxC - 1] = 2;
                    // This writes flag 0 with the new VCO in the PLL's row, as
                    // ReverseCalculationMain does for output 1.
                    muxPLL2_[currentPLLIndex - 1, 0] = 0;
                    muxPLL2_[currentPLLIndex - 1, 1] = fvcoMax;
                }
            }
            else
            {
                // The targets go in this order: foutC first, then the other outputs' frequencies.
                // yxUsingPLLn_4_ carries the matching output numbers, so position k of
                // pdivArrayMin belongs to output yxUsingPLLn_4_[k].
                pdiv_4_ = MatLabFunctions.AppendArray(foutC, MatLabFunctions.ExtractValues(foutN, MatLabFunctions.RestEscalar(yxUsingPLLn, 1)));
                // encapsulated is 0 while outputs remain to be placed and 3 once the search is
                // finished.
                encapsulated = 0;
                yxUsingPLLn_4_ = MatLabFunctions.AppendArray(yxC, yxUsingPLLIndex);
                yxUsingPLLn_2_[yxC - 1] = fout.Length + 1;
                foutN = MatLabFunctions.AppendArray(fout, foutC);
                if (yxC % 2 == 0 || yxC == 1)
                    muxYx2_[yxC - 1] = 1;
                else
                    muxYx2_[yxC - 1] = 2;

                // This finds the best joint VCO for all targets on this PLL; pdivArrayMin[0] is
                // yxC's divider.
                findpDivArr(pdiv_4_, yxUsingPLLn_4_, fin, fout, yxC, foutC, yxUsingPLLn_2_, pdiv2_, muxYx2_, muxPLL2_, ref pdivArrayMin, ref fvcoMinIndex, ref fvco0_, ref pDiv0_, ref errorppm0_);
                muxPLL2_[currentPLLIndex - 1, 0] = 0;
                muxPLL2_[currentPLLIndex - 1, 1] = fvco0_[fvcoMinIndex - 1];
                pdiv2_[yxC - 1] = pdivArrayMin[0];

                // The outputs are split into those whose best divider equals yxC's, which can
                // share it, and those needing a different divider. yxAuxEq0 always starts with
                // yxC, because position 0 compares equal to itself.
                auxNeq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "==");
                auxNeq0 = MatLabFunctions.AddEscalar(auxNeq0, 1);
                yxAuxEq0 = MatLabFunctions.ExtractValues(yxUsingPLLn_4_, MatLabFunctions.RestEscalar(auxNeq0, 1));

                auxNneq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "!=");
                auxNneq0 = MatLabFunctions.AddEscalar(auxNneq0, 1);
                yxAuxNneq0 = MatLabFunctions.ExtractValues(yxUsingPLLn_4_, MatLabFunctions.RestEscalar(auxNneq0, 1));

                // For each sharer after yxC, the mux becomes 1 when its number is one above
                // yxAuxEq0[1], and 0 otherwise.
                if (yxAuxEq0.Length > 1)
                {
                    for (int j = 1; j < yxAuxEq0.Length; j++)
                    {
                        if (yxAuxEq0[j] == yxAuxEq0[1] + 1)
                            muxYx2_[yxAuxEq0[j] - 1] = 1;
                        else
                            muxYx2_[yxAuxEq0[j] - 1] = 0;
                    }
                }

                // For an even yxC, the odd output yxC + 1 can still use its own divider on the
                // same VCO through mux 2. It is set up here and taken out of the list of outputs
                // to move.
                if (yxC % 2 == 0)
                {
                    indexOfyxn = MatLabFunctions.FindIndex(yxAuxNneq0, yxC + 1, "==");
                    indexOfyxn = MatLabFunctions.AddEscalar(indexOfyxn, 1);
                    if (indexOfyxn.Length > 0)
                    {
                        muxYx2_[yxAuxNneq0[indexOfyxn[0] - 1] - 1] = 2;
                        pdiv2_[yxAuxNneq0[indexOfyxn[0] - 1] - 1] = pdivArrayMin[auxNneq0[indexOfyxn[0] - 1] - 1];
                        yxAuxNneq0 = MatLabFunctions.ExcludeAnIndex(yxAuxNneq0, indexOfyxn[0] - 1);
                        auxNneq0 = MatLabFunctions.ExcludeAnIndex(auxNneq0, indexOfyxn[0] - 1);
                    }

                    // If that output was the only one needing a different divider, nothing remains
                    // to place.
                    if (indexOfyxn.Length == 1 && (yxAuxNneq0.Length == 0))
                        encapsulated = 3;

                    // The remaining outputs are moved to later PLLs. Every pass either sets
                    // encapsulated to 3 or advances i, so the loop runs at most 4 -
                    // currentPLLIndex times.
                    int i = currentPLLIndex + 1;
                    while (i <= 4 && encapsulated == 0)
                    {
                        //if there are any other non zero Pdiv values in PLLindex + 1 or even PLLindex+2 that are using PLLindex+1
                        outputsUsingPLL(pdiv_0, yxUsingPLLn_2_0, muxYx_0, muxPLL_0, i, yxC, ref yxUsingPLLn_0, ref indexOfmuxYxusingPLLIndex);
                        // These are the outputs sharing divider i * 2 in the original settings;
                        // their frequencies must be kept if output i * 2 gets a new divider on PLL
                        // i.
                        outputsUsingPdiv(pdiv_0, yxUsingPLLn_2_0, muxYx_0, muxPLL_0, i * 2, yxC, ref yxUsingPLLn_1, ref indexOfyxUsingPLLIndex_yxC);

                        // Case one: the only remaining output is i * 2 + 1. PLL i is solved for
                        // that output alone, and the output takes its own divider through mux 2.
                        indexOfyxn = MatLabFunctions.FindIndex(yxAuxNneq0, i * 2 + 1, "==");
                        indexOfyxn = MatLabFunctions.AddEscalar(indexOfyxn, 1);
                        if ((indexOfyxn.Length > 0) && (yxAuxNneq0.Length == 1))
                        {
                            foutNewYx = MatLabFunctions.ExtractValues(fout, MatLabFunctions.RestEscalar(MatLabFunctions.ExtractValues(yxUsingPLLn_2_, MatLabFunctions.RestEscalar(yxAuxNneq0, 1)), 1));
                            // findpDivArr receives this output's number as its yxC, which sets the
                            // 127 cap, and the output's current frequency as the target.
                            findpDivArr(foutNewYx, yxAuxNneq0, fin, fout, yxAuxNneq0[0], fout[yxUsingPLLn_2_[yxAuxNneq0[0] - 1] - 1], yxUsingPLLn_2_, pdiv2_, muxYx2_, muxPLL2_, ref pdivArrayMin, ref fvcoMinIndex, ref fvco0_, ref pDiv0_, ref errorppm0_);
                            auxNeq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "==");
                            auxNeq0 = MatLabFunctions.AddEscalar(auxNeq0, 1);
                            muxYx2_[yxAuxNneq0[indexOfyxn[0] - 1] - 1] = 2;
                            pdiv2_[yxAuxNneq0[indexOfyxn[0] - 1] - 1] = pdivArrayMin[auxNeq0[indexOfyxn[0] - 1] - 1];
                            muxPLL2_[i - 1, 0] = 0;
                            muxPLL2_[i - 1, 1] = fvco0_[fvcoMinIndex - 1];
                            encapsulated = 3;
                        }
                        else
                        {
                            // Case two: output i * 2 remains. It is put first and merged, through
                            // Unique, with the sharers of divider i * 2, and then PLL i is solved
                            // for all of them.
                            indexOfyxn = MatLabFunctions.FindIndex(yxAuxNneq0, i * 2, "==");
                            indexOfyxn = MatLabFunctions.AddEscalar(indexOfyxn, 1);
                            if (indexOfyxn.Length > 0)
                            {
                                tmpVar = yxAuxNneq0[indexOfyxn[0] - 1];
                                yxAuxNneq0 = MatLabFunctions.ExcludeAnIndex(yxAuxNneq0, indexOfyxn[0] - 1);
                                yxAuxNneq0 = MatLabFunctions.Unique(MatLabFunctions.AppendArray(yxAuxNneq0, indexOfyxUsingPLLIndex_yxC));
                                yxAuxNneq0 = MatLabFunctions.AppendArray(tmpVar, yxAuxNneq0);

                                foutNewYx1 = MatLabFunctions.ExtractValues(fout, MatLabFunctions.RestEscalar(MatLabFunctions.ExtractValues(yxUsingPLLn_2_, MatLabFunctions.RestEscalar(yxAuxNneq0, 1)), 1));
                                findpDivArr(foutNewYx1, yxAuxNneq0, fin, fout, i * 2, fout[yxUsingPLLn_2_[i * 2 - 1] - 1], yxUsingPLLn_2_, pdiv2_, muxYx2_, muxPLL2_, ref pdivArrayMin, ref fvcoMinIndex, ref fvco0_, ref pDiv0_, ref errorppm0_);

                                // With no sharers, each listed output gets its own divider, even
                                // outputs through mux 1 and odd outputs through mux 2, and the
                                // search ends.
                                if (indexOfyxUsingPLLIndex_yxC.Length == 0)
                                {
                                    for (int j = 0; j < yxAuxNneq0.Length; j++)
                                    {
                                        if (yxAuxNneq0[j] % 2 == 0)
                                        {
                                            muxYx2_[yxAuxNneq0[j] - 1] = 1;
                                            pdiv2_[yxAuxNneq0[j] - 1] = pdivArrayMin[j];
                                        }
                                        else
                                        {
                                            muxYx2_[yxAuxNneq0[j] - 1] = 2;
                                            pdiv2_[yxAuxNneq0[j] - 1] = pdivArrayMin[j];
                                        }
                                    }
                                    muxPLL2_[i - 1, 0] = 0;
                                    muxPLL2_[i - 1, 1] = fvco0_[fvcoMinIndex - 1];
                                    encapsulated = 3;
                                }
                                else
                                {
                                    // With sharers, output i * 2 takes the first divider. Outputs
                                    // equal to that divider are wired below, and any with a
                                    // different divider are left for the next pass.
                                    muxPLL2_[i - 1, 0] = 0;
                                    muxPLL2_[i - 1, 1] = fvco0_[fvcoMinIndex - 1];
                                    pdiv2_[tmpVar - 1] = pdivArrayMin[0];
                                    auxNeq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "==");
                                    // Order matters here: yxAuxEq0 is taken from the full list
                                    // before yxAuxNneq0 is overwritten with the different-divider
                                    // subset. These positions are used before the shift by one
                                    // because ExtractValues reads them as they come from
                                    // FindIndex.
                                    yxAuxEq0 = MatLabFunctions.ExtractValues(yxAuxNneq0, auxNeq0);
                                    auxNeq0 = MatLabFunctions.AddEscalar(auxNeq0, 1);

                                    auxNneq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "!=");
                                    yxAuxNneq0 = MatLabFunctions.ExtractValues(yxAuxNneq0, auxNneq0);
                                    auxNneq0 = MatLabFunctions.AddEscalar(auxNneq0, 1);

                                    // The first output on that divider reads it directly, with mux
                                    // 1 if even and mux 2 if odd. An output one above it gets mux
                                    // 1, which for an odd output selects the even divider beside
                                    // it, and other outputs follow through mux 0.
                                    if (yxAuxEq0[0] % 2 == 0)
                                        muxYx2_[yxAuxEq0[0] - 1] = 1;
                                    else
                                        muxYx2_[yxAuxEq0[0] - 1] = 2;

                                    if (yxAuxEq0.Length > 1)
                                    {
                                        for (int j = 1; j < yxAuxEq0.Length; j++)
                                        {
                                            if (yxAuxEq0[j] == yxAuxEq0[0] + 1)
                                                muxYx2_[yxAuxEq0[j] - 1] = 1;
                                            else
                                                muxYx2_[yxAuxEq0[j] - 1] = 0;
                                        }
                                    }

                                    // The search continues only while outputs with a different
                                    // divider remain.
                                    if (auxNneq0.Length > 0)
                                        encapsulated = 0;
                                    else
                                        encapsulated = 3;

                                    i = i + 1;
                                }
                            }
                            else
                            {
                                // Case three: output (i + 1) * 2 remains. These positions are
                                // 0-based; the entry is cut out by copying the parts before and
                                // after it, put first, and merged with the sharers found for
                                // divider i * 2. PLL i + 1 is then solved.
                                indexOfyxn = MatLabFunctions.FindIndex(yxAuxNneq0, (i + 1) * 2, "==");
                                if (indexOfyxn.Length > 0)
                                {
                                    tmpVar = yxAuxNneq0[indexOfyxn[0]];
                                    auxNneq0_1 = new int[indexOfyxn[0]];
                                    Array.Copy(yxAuxNneq0, auxNneq0_1, auxNneq0_1.Length);
                                    auxNneq0_2 = new int[yxAuxNneq0.Length - (indexOfyxn[0] + 1)];
                                    Array.Copy(yxAuxNneq0, indexOfyxn[0] + 1, auxNneq0_2, 0, auxNneq0_2.Length);
                                    yxAuxNneq0 = MatLabFunctions.AppendArray(auxNneq0_1, auxNneq0_2);
                                    yxAuxNneq0 = MatLabFunctions.Unique(MatLabFunctions.AppendArray(yxAuxNneq0, indexOfyxUsingPLLIndex_yxC));
                                    yxAuxNneq0 = MatLabFunctions.AppendArray(tmpVar, yxAuxNneq0);


                                    foutNewYx2 = MatLabFunctions.ExtractValues(fout, MatLabFunctions.RestEscalar(MatLabFunctions.ExtractValues(yxUsingPLLn_2_, MatLabFunctions.RestEscalar(yxAuxNneq0, 1)), 1));
                                    findpDivArr(foutNewYx2, yxAuxNneq0, fin, fout, (i + 1) * 2, fout[yxUsingPLLn_2_[(i + 1) * 2 - 1] - 1], yxUsingPLLn_2_, pdiv2_, muxYx2_, muxPLL2_, ref pdivArrayMin, ref fvcoMinIndex, ref fvco0_, ref pDiv0_, ref errorppm0_);
                                    if (indexOfyxUsingPLLIndex_yxC.Length == 0)
                                    {
                                        for (int j = 0; j < yxAuxNneq0.Length; j++)
                                        {
                                            if (yxAuxNneq0[j] % 2 == 0)
                                            {
                                                muxYx2_[yxAuxNneq0[j] - 1] = 1;
                                                pdiv2_[yxAuxNneq0[j] - 1] = pdivArrayMin[j];
                                            }
                                            else
                                            {
                                                muxYx2_[yxAuxNneq0[j] - 1] = 2;
                                                pdiv2_[yxAuxNneq0[j] - 1] = pdivArrayMin[j];
                                            }
                                        }
                                        // Row i of muxPLL2_ is PLL i + 1, because the rows are
                                        // 0-based.
                                        muxPLL2_[i, 0] = 0;
                                        muxPLL2_[i, 1] = fvco0_[fvcoMinIndex - 1];
                                        encapsulated = 3;
                                    }
                                    else
                                    {
                                        muxPLL2_[i, 0] = 0;
                                        muxPLL2_[i, 1] = fvco0_[fvcoMinIndex - 1];
                                        pdiv2_[tmpVar - 1] = pdivArrayMin[0];
                                        auxNeq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "==");
                                        yxAuxEq0 = MatLabFunctions.ExtractValues(yxAuxNneq0, auxNeq0);
                                        auxNneq0 = MatLabFunctions.FindIndex(pdivArrayMin, pdivArrayMin[0], "!=");
                                        yxAuxNneq0 = MatLabFunctions.ExtractValues(yxAuxNneq0, auxNneq0);
                                        if (yxAuxEq0[0] % 2 == 0)
                                            muxYx2_[yxAuxEq0[0] - 1] = 1;
                                        else
                                            muxYx2_[yxAuxEq0[0] - 1] = 2;

                                        if (yxAuxEq0.Length > 1)
                                        {
                                            for (int j = 1; j < yxAuxEq0.Length; j++)
                                            {
                                                if (yxAuxEq0[j] == yxAuxEq0[0] + 1)
                                                    muxYx2_[yxAuxEq0[j] - 1] = 1;
                                                else
                                                    muxYx2_[yxAuxEq0[j] - 1] = 0;
                                            }
                                        }
                                        if (auxNneq0.Length > 0)
                                            encapsulated = 0;
                                        else
                                            encapsulated = 3;
                                        i = i + 1;
                                    }
                                }
                                else
                                {
                                    // No remaining output is the first output of a later PLL, so
                                    // the search stops and those outputs keep their current
                                    // settings.
                                    encapsulated = 3;
                                }
                            }
                        }

                    }
                }
                else
                {
                    // For an odd yxC no later PLL is tried. Only output yxC - 1, the even output
                    // of the same pair, is updated: it gets the divider the search found for it
                    // and mux 1. Example: yxC 5 updates output 4.
                    if (pdivArrayMin.Length > 1)
                    {
                        int[] indexOfPrevEq = MatLabFunctions.FindIndex(yxAuxEq0, yxC - 1, "==");
                        indexOfPrevEq = MatLabFunctions.AddEscalar(indexOfPrevEq, 1);
                        int[] indexOfPrevNeq = MatLabFunctions.FindIndex(yxAuxNneq0, yxC - 1, "==");
                        indexOfPrevNeq = MatLabFunctions.AddEscalar(indexOfPrevNeq, 1);
                        if (indexOfPrevEq.Length > 0)
                        {
                            pdiv2_[yxC - 2] = pdivArrayMin[auxNeq0[indexOfPrevEq[0] - 1] - 1];
                            muxYx2_[yxC - 2] = 1;
                        }
                        else
                        {
                            if (indexOfPrevNeq.Length > 0)
                            {
                                pdiv2_[yxC - 2] = pdivArrayMin[auxNneq0[indexOfPrevNeq[0] - 1] - 1];
                                muxYx2_[yxC - 2] = 1;
                            }
                        }
                    }

                }

            }


            // Every branch above sets the local foutN to fout plus foutC, so that array is what
            // comes back.
            yx_ = (int[])yxUsingPLLn_2_.Clone();
            pdiv_ = (double[])pdiv2_.Clone();
            muxYx_ = (int[])muxYx2_.Clone();
            muxPLL_ = (double[,])muxPLL2_.Clone();
            foutN_ = (double[])foutN.Clone();


        }



        /// <summary>
        /// Solves one PLL for the targets in foutNPLLn by running fvcoGeneratorRecal and picking
        /// the column with the lowest summed absolute ppm, keeping the earliest column on a tie.
        /// pdivMin receives the first yxUsingPLL.Length dividers of that column, and fvcoMinIx its
        /// 1-based number, so callers read the VCO as fvcoC[fvcoMinIx - 1]. yxC only sets the
        /// divider cap. foutNPLLn must not be empty, and yxUsingPLL must be no longer than it.
        /// Example: column sums 12, 3 and 3 give fvcoMinIx 2.
        /// </summary>
        public static void findpDivArr(double[] foutNPLLn, int[] yxUsingPLL, double fin, double[] fout, int yxC, double foutC, int[] yx, double[] pdiv, int[] muxYx, double[,] muxPLL, ref double[] pdivMin, ref int fvcoMinIx, ref double[] fvcoC, ref double[,] pDivC, ref double[,] errorppmC)
        {


            double errorMinPppm;
            double errorPppm;


            fvcoGeneratorRecal(foutNPLLn, fin, yxC, ref fvcoC, ref pDivC, ref errorppmC);


            pdivMin = new double[0];


            errorMinPppm = MatLabFunctions.SumArrayValues(MatLabFunctions.MatLabAbs(MatLabFunctions.GetColumn(errorppmC, 0)));
            for (int i = 0; i < yxUsingPLL.Length; i++)
                pdivMin = MatLabFunctions.AppendArray(pdivMin, pDivC[i, 0]);
            fvcoMinIx = 1;
            for (int j = 0; j < fvcoC.Length; j++)
            {
                errorPppm = MatLabFunctions.SumArrayValues(MatLabFunctions.MatLabAbs(MatLabFunctions.GetColumn(errorppmC, j)));
                if (errorPppm < errorMinPppm)
                {
                    errorMinPppm = errorPppm;
                    pdivMin = new double[0];
                    for (int i = 0; i < yxUsingPLL.Length; i++)
                        pdivMin = MatLabFunctions.AppendArray(pdivMin, pDivC[i, j]);
                    fvcoMinIx = j + 1;
                }
            }
        }

        /// <summary>
        /// Rebuilds the frequency each output would produce under pdiv, muxYx and muxPLL, and its
        /// signed ppm error against the fout entry yx points at. foutNew2 holds each output's own
        /// divider frequency, and foutNew holds what the output finally gets after its mux. An
        /// output whose divider is 0 may still draw from a neighbouring divider. errorppmYx has one
        /// entry per pdiv entry, and outputs without a frequency keep 0.
        /// </summary>
        public static void calculateError(double[] pdiv, int[] muxYx, double[,] muxPLL, int[] yx, double[] fout, double fin, ref double[] errorppmYx, ref double[] foutNew)
        {
            int tridx = 0;
            int tridx1 = 0;
            int tridx2 = 0;
            int tridx3 = 0;
            double[] foutTemp = MatLabFunctions.PopulateArray(0d, 9);
            double[] foutSingle = MatLabFunctions.PopulateArray(0d, 9);
            int foutArrayId;
            foutNew = (double[])foutSingle.Clone();

            double[] foutNew2 = MatLabFunctions.PopulateArray(0d, 9);
            // For output 1, mux 0 divides fin; any other mux lets PLL1's row choose its VCO (flag
            // 0) or fin. Example: VCO 225 with divider 9 gives 25.
            if (pdiv[0] != 0)
            {
                if (muxYx[0] == 0)
                    foutNew[0] = fin / pdiv[0];
                else
                {
                    if (muxPLL[0, 0] == 0)
                        foutNew[0] = (muxPLL[0, 1] / pdiv[0]);
                    else
                        foutNew[0] = (fin / pdiv[0]);
                }
            }
            else
                foutNew[0] = 0;
            foutNew2[0] = foutNew[0];

            errorppmYx = new double[pdiv.Length];
            if (foutTemp[0] != 0)
                errorppmYx[0] = (Math.Pow(10, 6) * (foutTemp[0] - foutNew[0])) / foutTemp[0];
            else
                errorppmYx[0] = 0;
            // j counts outputs 2 to 9 from 1, and j - 1 is the array slot.
            for (int j = 2; j <= pdiv.Length; j++)
            {
                if (pdiv[j - 1] != 0)
                {
                    // Dividers 2 and 3 run from PLL1, 4 and 5 from PLL2, 6 and 7 from PLL3, and 8
                    // and 9 from PLL4.
                    if (j == 2 || j == 3)
                        foutArrayId = 1;
                    else if (j == 4 || j == 5)
                        foutArrayId = 2;
                    else if (j == 6 || j == 7)
                        foutArrayId = 3;
                    else
                        foutArrayId = 4;

                    // This is the divider's own frequency: the VCO over the divider when the PLL
                    // row's flag is 0, and fin over the divider otherwise. Example: VCO 200 with
                    // divider 4 gives 50.
                    if (muxPLL[foutArrayId - 1, 0] == 0)
                        foutNew2[j - 1] = (double)(muxPLL[foutArrayId - 1, 1] / pdiv[j - 1]);
                    else
                        foutNew2[j - 1] = (fin / pdiv[j - 1]);



                    // For an even output, mux 0 copies the output two below (output 1 in the case
                    // of output 2), and any other mux takes the output's own divider.
                    if (j % 2 == 0)
                    {
                        if (j == 2)
                        {
                            if (muxYx[1] == 0)
                                foutNew[1] = foutNew[0];
                            else
                                foutNew[j - 1] = foutNew2[1];
                        }
                        else
                        {
                            if (muxYx[j - 1] == 0)
                                foutNew[j - 1] = foutNew[j - 3];
                            else
                                foutNew[j - 1] = foutNew2[j - 1];
                        }
                    }
                    else
                    {
                        // Output 3 takes output 1's frequency on mux 0, divider 2 on mux 1, and
                        // its own divider 3 on mux 2.
                        if (j == 3)
                        {
                            if (muxYx[2] == 0)
                                tridx = 1;
                            if (muxYx[2] == 1)
                                tridx1 = 1;
                            if (muxYx[2] == 2)
                                tridx2 = 1;
                            foutNew[2] = tridx * foutNew[0] + tridx1 * foutNew2[1] + tridx2 * foutNew2[2];
                        }
                        else
                        {
                            // Any other odd output j takes divider j - 3 on mux 0, divider j - 1
                            // on mux 1, and its own divider on mux 2. Example: output 5 reads
                            // divider 2, 4 or 5. The flags are cleared after use so the next odd
                            // output starts from zero.
                            if (muxYx[j - 1] == 0)
                                tridx = 1;
                            if (muxYx[j - 1] == 1)
                                tridx1 = 1;
                            if (muxYx[j - 1] == 2)
                                tridx2 = 1;
                            foutNew[j - 1] = tridx * foutNew2[j - 4] + tridx1 * foutNew2[j - 2] + tridx2 * foutNew2[j - 1];
                        }
                        tridx = tridx1 = tridx2 = 0;

                    }

                    if (yx[j - 1] != 0)
                    {
                        // Every output is checked against the fout entry yx points at, the
                        // appended foutC included.
                        if (yx[j - 1] <= fout.Length)
                        {
                            foutTemp[j - 1] = fout[yx[j - 1] - 1];
                            // The signed error is 1e6 * (target - produced) / target. Example:
                            // target 24 with 25 produced gives about -41667 ppm.
                            errorppmYx[j - 1] = (Math.Pow(10, 6) * ((foutTemp[j - 1] - foutNew[j - 1]) / foutTemp[j - 1]));
                        }
                        else
                            errorppmYx[j - 1] = 0;
                    }
                }
                else
                {
                    // This output's own divider is off, but it can still get a signal from a
                    // neighbouring divider through its mux.
                    if (yx[j - 1] != 0)
                    {
                        if (j >= 3)
                        {
                            // For an even output, mux 1 reads this output's divider slot and mux 0
                            // reads the slot two below.
                            if (j % 2 == 0)
                            {
                                if (muxYx[j - 1] == 1)
                                    foutNew[j - 1] = foutNew2[j - 1];
                                if (muxYx[j - 1] == 0)
                                    foutNew[j - 1] = foutNew2[j - 3];

                                foutTemp[j - 1] = fout[yx[j - 1] - 1];
                                errorppmYx[j - 1] = (Math.Pow(10, 6) * ((foutTemp[j - 1] - foutNew[j - 1]) / foutTemp[j - 1]));
                            }
                            else
                            {
                                // For an odd output, mux 1 reads divider j - 1, and mux 0 reads,
                                // through tridx3, divider 1 for output 3 or divider j - 3
                                // otherwise. Example: output 5 with mux 0 reads foutNew2[1], which
                                // is divider 2.
                                if (j == 3)
                                    tridx3 = 2;
                                else
                                    tridx3 = 3;

                                if (muxYx[j - 1] == 1)
                                    tridx = 1;
                                if (muxYx[j - 1] == 0)
                                    tridx1 = 1;
                                if (muxYx[j - 1] == 2)
                                    tridx2 = 1;
                                foutNew[j - 1] = tridx * foutNew2[j - 2] + tridx1 * foutNew2[j - tridx3 - 1] + tridx2 * foutNew2[j - 1];
                                foutTemp[j - 1] = fout[yx[j - 1] - 1];
                                errorppmYx[j - 1] = (Math.Pow(10, 6) * ((foutTemp[j - 1] - foutNew[j - 1]) / foutTemp[j - 1]));

                                tridx = tridx1 = tridx2 = 0;
                            }
                        }
                        else
                        {
                            // For output 2, mux 1 reads its own divider slot and mux 0 reads
                            // output 1's frequency.
                            if (muxYx[j - 1] == 1)
                                tridx = 1;
                            if (muxYx[j - 1] == 0)
                                tridx1 = 1;
                            if (j == 1)
                            {
                                foutNew[j - 1] = tridx * foutNew2[j - 1] + tridx1 * fin;
                                foutTemp[j - 1] = fout[yx[j - 1] - 1];
                                errorppmYx[j - 1] = (Math.Pow(10, 6) * ((foutTemp[j - 1] - foutNew[j - 1]) / foutTemp[j - 1]));
                            }
                            else if (j == 2)
                            {
                                foutNew[j - 1] = tridx * foutNew2[j - 1] + tridx1 * foutNew2[j - 2];
                                foutTemp[j - 1] = fout[yx[j - 1] - 1];
                                errorppmYx[j - 1] = (Math.Pow(10, 6) * ((foutTemp[j - 1] - foutNew[j - 1]) / foutTemp[j - 1]));
                            }

                            tridx = tridx1 = 0;
                        }

                    }

                }
            }
        }





        /// <summary>
        /// Loads one of 27 fixed settings into the ref parameters. Each setting holds the inputs
        /// ReverseCalculationMain takes (fout, fin, yx0, pdiv0, muxYx0, muxPLL0, yxC, foutC and
        /// zeroed ssc arrays) plus a second set of yx, pdiv, muxYx and muxPLL. Any other settingsNo
        /// leaves every ref value unchanged. All cases use fin 27.
        /// </summary>
        public static void genTestVarRecal(int settingsNo, ref double[] fout, ref double fin, ref int[] sscPer, ref int[] sscOff, ref double[] pdiv0, ref int[] yx0, ref int[] muxYx0, ref double[,] muxPLL0, ref int yxC, ref double foutC, ref int[] sscPerC, ref int[] sscOffC, ref int[] yx, ref int[] muxYx, ref double[,] muxPLL, ref double[] pdiv)
        {


            switch (settingsNo)
            {
                // Case 1 moves output 1 to 22.5. In the second set PLL1 runs at 225 with divider
                // 10 on output 1 and on output 3, whose yx 2 is also 22.5, since 225 / 10 = 22.5.
                case 1:
                    fin = 27;
                    fout = new double[] { 25, 22.5, 24.576, 28.6363, 0.212, 27 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[] { 5, 0, 2, 0, 1, 0, 3, 0, 4 };
                    pdiv0 = new double[] { 955, 0, 9, 0, 9, 0, 9, 0, 7 };
                    muxYx0 = new int[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 202.5, 0,0 }, { 0, 225, 0,0 }, { 0, 221.184, 0,0 }, { 0, 200.454545454545,0,0 } };
                    yxC = 1;
                    foutC = 22.5;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[] { 7, 0, 2, 0, 1, 0, 3, 0, 4 };
                    pdiv = new double[] { 10, 0, 10, 0, 9, 0, 9, 0, 7 };
                    muxYx = new int[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 0, 225, 0,0 }, { 0, 221.184, 0,0 }, { 0, 200.454545454545,0,0 } };
                    break;

                // Cases 2 to 4 give output 1 the target 0.212. The second-set dividers for output
                // 1 reach 1008 and 849, within output 1's 1023 cap but beyond the 127 cap of the
                // other outputs.
                case 2:
                    fin = 27;
                    fout = new double[] { 25, 22.5, 24.576, 28.6363, 0.212, 27 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[] { 5, 0, 0, 0, 1, 0, 3, 0, 4 };
                    pdiv0 = new double[] { 955, 0, 0, 0, 9, 0, 9, 0, 7 };
                    muxYx0 = new int[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    // muxPLL0 and muxPLL first share one array; muxPLL is replaced below, so
                    // muxPLL0 keeps this table.
                    muxPLL0 = muxPLL = new double[,] { { 0, 202.5, 0,0 }, { 0, 225, 0,0 }, { 0, 221.184, 0,0 }, { 0, 200.454545454545,0,0 } };
                    yxC = 1;
                    foutC = 0.212;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[] { 7, 0, 0, 0,1, 0, 3, 0, 4 };
                    pdiv = new double[] { 1008, 0, 0, 0,9, 0, 9, 0, 7 };
                    muxYx = new int[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    // PLL1's flag is 1 here, which calculateError reads as dividing fin. 213.696 /
                    // 1008 = 0.212.
                    muxPLL = new double[,] { { 1, 213.696, 0,0 }, { 0, 225, 0,0 }, { 0, 221.184, 0,0 }, { 0, 200.454545454545,0,0 } };
                    break;

                // Case 3 matches case 1's inputs but with target 0.212. The second set moves PLL1
                // to 180, with 849 on output 1 and 8 on output 3 (180 / 8 = 22.5).
                case 3:
                    fin = 27;
                    fout = new double[] { 25, 22.5, 24.576, 28.6363, 0.212, 27 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[] { 5, 0, 2, 0, 1, 0, 3, 0, 4 };
                    pdiv0 = new double[] { 955, 0, 9, 0, 9, 0, 9, 0, 7 };
                    muxYx0 = new int[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 202.5, 0,0 }, { 0, 225, 0,0 }, { 0, 221.184, 0,0 }, { 0, 200.454545454545,0,0 } };
                    yxC = 1;
                    foutC = 0.212;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[] { 7, 0, 2, 0, 1, 0, 3, 0, 4 };
                    pdiv = new double[] { 849, 0, 8, 0, 9, 0, 9, 0, 7 };
                    muxYx = new int[] { 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 180, 0,0 }, { 0, 225, 0,0 }, { 0, 221.184, 0,0 }, { 0, 200.454545454545,0,0 } };
                    break;

                // Only output 1 has a frequency, and PLLs 2 to 4 carry flag 1 with no VCO.
                case 4:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 5, 0, 0, 0, 0, 0, 0 ,0,0};
                    pdiv0 = new double[]{ 955, 0, 0, 0, 0, 0, 0,0,0};
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 202.5, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 1;
                    foutC = 0.212;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 7 ,0,0,0,0,0,0,0,0};
                    pdiv = new double[]{ 1008 ,0 ,0,0, 0, 0, 0,0,0};
                    muxYx = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 213.696, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // Here yxC is 3 with target 0.212. The second set uses divider 127, the cap for
                // outputs other than 1, on a VCO of 80, the lower candidate bound in
                // fvcoGeneratorRecal.
                case 5:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 2, 0, 0, 0, 0,0,0};
                    pdiv0 = new double[]{ 0, 0, 9, 0, 0, 0, 0,0,0};
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 3;
                    foutC = 0.212;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0 ,0 ,7,0, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0 ,0 , 127,0, 0, 0, 0, 0, 0};
                    muxYx = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 80, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // This is like case 5, with output 2 also live on divider 2.
                case 6:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 2, 3, 0, 0, 0, 0,0,0};
                    pdiv0 = new double[]{ 0, 9, 9, 0, 0, 0, 0,0,0};
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 3;
                    foutC = 0.212;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 2, 7, 0, 0, 0, 0,0,0};
                    pdiv = new double[]{ 0, 3, 127, 0, 0, 0, 0,0,0};
                    muxYx = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 80, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // The target 25 equals 225 / 9, so the second set keeps divider 9 on output 3
                // without moving the VCO.
                case 7:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 2, 3, 0, 0, 0, 0,0,0};
                    pdiv0 = new double[]{ 0, 9, 9, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 3;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 2, 7, 0 ,0 ,0, 0, 0, 0};
                    pdiv = new double[] { 0, 9, 9, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    break;

                // yxC is 4 at 25 while output 2 already gives 25 (225 / 9). The second set puts
                // output 4 on mux 0, following divider 2 as in the sharing branch of
                // ReverseCalculationMain.
                case 8:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 1, 0, 0, 0, 0, 0 ,0,0};
                    pdiv0 = new double[]{ 0, 9, 0, 0, 0, 0, 0,0,0 };
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0 ,1 ,0 ,7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0 ,9 ,0 ,0, 0, 0, 0, 0, 0};
                    muxYx = new int[]{ 1, 1, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // Cases 9 and 10 hold the same values: output 1 divides fin on mux 0, output 2
                // follows it, and every PLL row carries flag 1.
                case 9:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 1, 0, 0 ,0 ,0, 0, 0, 0};
                    pdiv0 = new double[]{ 9, 0, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx0 = new int[]{ 0, 0, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 1, 0, 7, 0 ,0, 0 ,0,0};
                    pdiv = new double[]{ 9, 9, 0 ,0, 0, 0, 0, 0, 0};
                    muxYx = new int[]{ 0, 0, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };


                    break;

                case 10:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 1, 0, 0, 0, 0, 0 ,0,0};
                    pdiv0 = new double[]{ 9, 0, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 0, 0, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 1, 0, 7, 0, 0 ,0, 0, 0};
                    pdiv = new double[]{ 9, 9, 0, 0 ,0 ,0 ,0 ,0, 0 };
                    muxYx = new int[]{ 0, 0, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // Output 1 is on mux 0 while output 2 uses divider 2 on PLL1's VCO of 225; output
                // 4 at 25 follows divider 2 in the second set.
                case 11:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 1, 0, 0, 0, 0, 0,0,0};
                    pdiv0 = new double[]{ 0, 9, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 0, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 1, 0, 7, 0, 0, 0 ,0, 0};
                    pdiv = new double[]{ 0, 9, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 0, 1, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // The target 50 cannot come from 225 with a whole divider (225 / 50 = 4.5), so the
                // second set starts PLL2 at 200 with divider 4 on output 4.
                case 12:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 1, 0, 0, 0, 0, 0,0,0};
                    pdiv0 = new double[]{ 0, 9, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 0, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 50;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 1, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 9, 0, 4, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 0, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;


                // This matches case 12's target, with outputs 1 and 2 both live on PLL1 at 225 / 9
                // = 25.
                case 13:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 1 ,0 ,0 ,0, 0, 0, 0, 0};
                    pdiv0 = new double[]{ 9, 9, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 50;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1, 1, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 9, 9, 0, 4, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    break;

                // No output is assigned. The second set moves PLL1 itself to 200 and lets output 4
                // follow divider 2 (200 / 4 = 50) through mux 0.
                case 14:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 0, 0, 0, 0, 0, 0, 0};
                    pdiv0 = new double[]{ 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 50;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 0, 0, 0, 0, 0 };
                    pdiv = new double[]{ 0, 4, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 0, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // Output 5 already reaches 25 on mux 0 from divider 2 (225 / 9), so output 4 joins
                // the same divider on mux 0.
                case 15:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 0, 0, 1 , 0, 0, 0, 0};
                    pdiv0 = new double[]{ 0, 9, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 1, 0, 2, 1, 0, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 1, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 9, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 0, 2, 0, 0, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    break;

                // No output is assigned, and the target 50 goes to PLL2 at 200 with divider 4 on
                // output 4.
                case 16:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 0, 0, 0, 0, 0 ,0,0};
                    pdiv0 = new double[]{ 0, 0, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 1, 0, 2, 1, 0, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 50;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 0, 0, 4, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 0, 2, 1, 0, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // This matches case 16 except that output 5's mux is 1; the second set puts PLL1
                // at 200 with divider 2 at 4.
                case 17:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 0, 0, 0, 0, 0 ,0,0};
                    pdiv0 = new double[]{ 0, 0, 0, 0, 0, 0, 0,0,0 };
                    muxYx0 = new int[]{ 1, 0, 2, 1, 1, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 50;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 4, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 0, 2, 0, 1, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;


                // This matches case 17 except that output 4's input mux is already 0.
                case 18:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 0, 0, 0, 0, 0, 0, 0};
                    pdiv0 = new double[]{ 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx0 = new int[]{ 1, 0, 2, 0, 1, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };


                    yxC = 4;
                    foutC = 50;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 4, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 0, 2, 0, 1, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    break;


                // Outputs 1, 5 and 7 are live. For target 85 the second set moves PLL2 to 175 with
                // divider 2 on output 4 (87.5, about -29412 ppm), divider 7 on output 5 (25), and
                // output 7 to PLL3 at 225 with divider 9 (25).
                case 19:
                    fin = 27;
                    fout = new double[] { 25, 25, 25, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[] { 1, 0, 0, 0, 2, 0, 3, 0, 0};
                    pdiv0 = new double[] { 4, 0 ,0, 9, 0, 0, 0 ,0,0};
                    muxYx0 = new int[] { 1, 0, 2, 0, 1, 1, 0, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 200, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1, 0, 0, 7, 2, 0, 3, 0, 0};
                    pdiv = new double[]{ 4 ,0 ,0 ,2, 7, 0, 9, 0, 0};
                    muxYx = new int[]{ 1, 0, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 175, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 } };

                    break;

                // The target is 0, a value the sharing branches compare foutC against when a
                // sharer has no frequency.
                case 20:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 0, 0, 0, 7, 0, 0, 0 ,0,0};
                    pdiv0 = new double[]{ 0, 4, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 1, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };


                    yxC = 4;
                    foutC = 0;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 4, 0, 0, 0, 0, 0, 0, 0 };
                    muxYx = new int[]{ 1, 0, 2, 0, 1, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // This is an 85 target with outputs 5, 6 and 7 on mux 0 from divider 4.
                case 21:
                    fin = 27;
                    fout = new double[] { 25, 25, 25, 25, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 0, 0, 0, 2, 4, 3, 0, 0};
                    pdiv0 = new double[]{ 4, 0, 0, 9, 0, 0, 0, 0, 0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 0, 0, 0, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 200, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 0, 0, 0, 7, 0, 0, 0, 0, 0};
                    pdiv = new double[]{ 0, 4, 0, 0, 0, 0, 0, 0, 0};
                    muxYx = new int[]{ 1, 0, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // Outputs 1 and 2 give 50 from PLL1 (200 / 4), and outputs 6 to 8 follow divider 4
                // on PLL2; the second set keeps 175 / 2 for output 4.
                case 22:
                    fin = 27;
                    fout = new double[] { 50, 50, 25, 25, 25, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 2, 0, 0, 0, 4, 3, 5, 0};
                    pdiv0 = new double[]{ 4, 0 ,0 ,9, 0, 9, 0 ,0, 0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 0, 0, 0, 0, 2 };
                    muxPLL0 = new double[,] { { 0, 200, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1, 2 ,0 ,7 ,0 ,4, 3, 5, 0};
                    pdiv = new double[]{ 4, 0, 0, 2, 0, 9, 0, 0, 0};
                    muxYx = new int[]{ 1, 0, 2, 1, 0, 1, 1, 0, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 175, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 } };
                    break;

                // This is like case 22, but fout[4] is 50 and divider 6 is 18; the second set puts
                // PLLs 3 and 4 at 200.
                case 23:
                    fin = 27;
                    fout = new double[] { 50, 50, 25, 25, 50, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 2, 0, 0, 0, 4, 3, 5, 0};
                    pdiv0 = new double[]{ 4, 0, 0, 9, 0, 18, 0, 0, 0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 0, 0, 0, 0, 2 };
                    muxPLL0 = new double[,] { { 0, 200,0 ,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1 ,2 ,0 ,7 ,0, 4, 3, 5, 0};
                    pdiv = new double[]{ 4 ,0 ,0 ,2, 9, 8, 0, 4, 0};
                    muxYx = new int[]{ 1, 0, 2, 1, 0, 1, 1, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 175, 0,0 }, { 0, 200, 0,0 }, { 0, 200, 0,0 } };
                    break;

                // This moves the last live output to output 9 on mux 0.
                case 24:
                    fin = 27;
                    fout = new double[] { 50, 50, 25, 25, 50, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 2, 0, 0, 0, 4, 3, 0, 5};
                    pdiv0 = new double[]{ 4, 0, 0, 9, 0, 18, 0, 0, 0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 0, 0, 0, 1, 0 };
                    muxPLL0 = new double[,] { { 0, 200,0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1 ,2 ,0 ,7 ,0 ,4 ,3 ,0, 5};
                    pdiv = new double[]{ 4 ,0,0 ,2 ,9 ,8, 0, 0, 4};
                    muxYx = new int[]{ 1, 0, 2, 1, 0, 1, 1, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 175, 0,0 }, { 0, 200, 0,0 }, { 0, 200, 0,0 } };

                    break;

                // Case 25 holds the same values as case 24.
                case 25:
                    fin = 27;
                    fout = new double[] { 50, 50, 25, 25, 50, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 2, 0, 0, 0, 4, 3, 0, 5};
                    pdiv0 = new double[]{ 4 ,0, 0 ,9 ,0, 18, 0, 0, 0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 0, 0, 0, 1, 0 };
                    muxPLL0 = new double[,] { { 0, 200, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1, 2, 0 ,7, 0, 4, 3, 0, 5};
                    pdiv = new double[]{ 4, 0, 0, 2, 9, 8, 0, 0, 4};
                    muxYx = new int[]{ 1, 0, 2, 1, 0, 1, 1, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 175, 0,0 }, { 0, 200, 0,0 }, { 0, 200, 0,0 } };
                    break;

                // Same routing as case 24, but yxC is 7 and PLL3 starts at 225.
                case 26:
                    fin = 27;
                    fout = new double[] { 50, 50, 25, 25, 12.5, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 2, 0, 0, 0, 4, 3,0 ,5};
                    pdiv0 = new double[]{ 4 ,0, 0 ,9, 0, 18, 0, 0, 0};
                    muxYx0 = new int[]{ 1, 0, 2, 0, 0, 0, 0, 1, 0 };
                    muxPLL0 = new double[,] { { 0, 200, 0,0 }, { 0, 225, 0,0 }, { 0, 225, 0,0 }, { 1, 0, 0,0 } };


                    yxC = 7;
                    foutC = 85;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1, 2, 0, 7, 0, 4, 3, 0, 5};
                    pdiv = new double[]{ 4, 0, 0, 2, 9, 8, 0, 0, 4};
                    muxYx = new int[]{ 1, 0, 2, 1, 0, 1, 1, 1, 2 };
                    muxPLL = new double[,] { { 0, 200, 0,0 }, { 0, 175, 0,0 }, { 0, 200, 0,0 }, { 0, 200, 0,0 } };

                    break;

                // Outputs 1 and 2 give 25 from 225 / 9, so output 4 at 25 can follow divider 2 on
                // mux 0 in the second set.
                case 27:
                    fin = 27;
                    fout = new double[] { 25, 25, 23, 24, 26, 29 };
                    sscPer = new int[6];
                    sscOff = new int[6];
                    yx0 = new int[]{ 1, 1, 0, 0, 0, 0, 0, 0, 0};
                    pdiv0 = new double[]{ 9, 9, 0, 0, 0, 0, 0 ,0,0};
                    muxYx0 = new int[]{ 1, 1, 2, 1, 2, 1, 2, 1, 2 };
                    muxPLL0 = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    yxC = 4;
                    foutC = 25;
                    sscPerC = new int[1];
                    sscOffC = new int[1];
                    yx = new int[]{ 1, 1, 0, 7, 0, 0, 0 ,0, 0};
                    pdiv = new double[]{ 9 ,9 ,0, 0, 0, 0, 0, 0, 0};
                    muxYx = new int[]{ 1, 1, 2, 0, 2, 1, 2, 1, 2 };
                    muxPLL = new double[,] { { 0, 225, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 }, { 1, 0, 0,0 } };

                    break;
            }
        }

    }
}
