/*
 * Works out a layout for nine output slots from a list of requested output frequencies, an input
 * frequency fin and per-output SSC settings, and returns it through the ref arrays. It first tries
 * to place the frequencies that fvcoGeneratorPdiv1 reports as reachable for slot 0, using the
 * candidate VCO frequency that serves the most outputs. It then places the leftover frequencies
 * one SSC structure row at a time through FvcoGenerator, OutputsPerPLLz, MuxGeneration and
 * OutputsLocateMain. Each stage reads and rewrites the shared slot state in yx, pdiv, muxYx and
 * muxPLL. Finally, free slots get default mux codes, outputs are packed toward lower slots, and
 * the arrays are recoded for the caller.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class WizardForm : Form
    {
        /// <summary>
        /// fOut, sscPer and sscOff are read as parallel per-output arrays: indices that
        /// findIndexWhere returns for fOut are used directly in both SSC arrays. On return, yx[s]
        /// is the index into fOut of the output placed in slot s, or -1 when the slot is free. pdiv
        /// row 0 holds one divider per slot, muxYx row 0 one mux code per slot, and muxPLL four
        /// values per PLL row. The method also reads and overwrites members declared outside it,
        /// such as fvco, pDiv, errorPPM, pllConfig, fvcoPerPLL, fvcoPPMPLLs and validSetup.
        /// </summary>
        public static void WizardMain(double[] fOut, double fin, int[] sscPer, int[] sscOff,
                                        ref double[,] pdiv, ref int[] yx, ref int[,] muxYx,
                                        ref double[,] muxPLL, ref double[] foutNotUsedY1,
                                        ref double[] foutNotGeneratableY1, ref double[] foutUsedY1)
        {
            // The Full copies keep the SSC values exactly as passed in. The Sel copies are the
            // working subset, narrowed later to the outputs chosen for each stage.
            int[] sscPerFull = new int[sscPer.Length];
            int[] sscOffFull = new int[sscOff.Length];
            int[] sscPerSel = new int[sscPer.Length];
            int[] sscOffSel = new int[sscOff.Length];
            int[] sscPerNew = new int[0];
            int[] sscOffNew = new int[0];

            // There are nine slots, and slot 0 is the one handled with isY1 = 1. Every later step
            // treats -1 in yx as a free slot.
            yx = new int[9]; for (int i = 0; i < yx.Length; i++) { yx[i] = -1; }

            for (int i = 0; i < sscPer.Length; i++)
            {
                sscPerSel[i] = sscPer[i];
                sscPerFull[i] = sscPer[i];
            }
            for (int i = 0; i < sscOff.Length; i++)
            {
                sscOffSel[i] = sscOff[i];
                sscOffFull[i] = sscOff[i];
            }
            int[,] pllConfig = new int[0, 0]; double[,,] fvcoPPMPLLs = new double[0, 0, 0];

            renameSSCCons(sscPer, sscOff, ref sscPerNew, ref sscOffNew);

            // sscPer and sscOff are rebound to the renamed values. They are by-value parameters,
            // so the caller's arrays are not replaced. sscPerFull and sscOffFull still hold the
            // values as given, and reverseSSCrename needs those at the end.
            sscPer = new int[sscPerNew.Length];
            sscOff = new int[sscOffNew.Length];
            for (int i = 0; i < sscPerNew.Length; i++) { sscPer[i] = sscPerNew[i]; }
            for (int i = 0; i < sscOffNew.Length; i++) { sscOff[i] = sscOffNew[i]; }

            // Define some variables for how many dividers we have to choose from
            int n = 1023;
            // no is the divider limit passed to OutputsLocateMain for the structure-row stage,
            // while n is passed for the slot 0 stage.
            int no = 127;

            // fvcoGeneratorPdiv1 indexes this sorted, duplicate-free set. fOutOrigOrder keeps the
            // request order so that every result can be mapped back to an output index into fOut.
            double[] fOutNonTrunc = RemoveDuplicatesAndSort(fOut, true, false);

            double[] foutDue = new double[0];
            if (fOutNonTrunc != null)
            {
                foutDue = new double[fOutNonTrunc.Length];
                for (int i = 0; i < fOutNonTrunc.Length; i++) foutDue[i] = fOutNonTrunc[i];
            }

            double[] fOutOrigOrder = new double[fOut.Length];
            for (int i = 0; i < fOut.Length; i++) fOutOrigOrder[i] = fOut[i];

            int[,] structConds = new int[0, 0];
            int[,] structFilter = new int[0, 0];

            double[] j1vco = new double[0];
            int[,] pDivY1 = new int[0, 0];
            double[,] errMin = new double[0, 0];
            int[] idxGeneratable = new int[0];
            int[] idxNotGeneratable = new int[0];
            double[] foutRest = new double[0];
            double[] foutKept = new double[0];
            int[] idxRestOut = new int[0];
            double[] dummyValues = new double[0];
            int[] dummyIdx = new int[0];
            int[] divPCombRowSelY1 = new int[0];
            int[,] pllConfigY1 = new int[0, 0];
            int[] divPCombDiffNoY1 = new int[0];
            int[] noOutputsPerCombY1 = new int[0];
            int[,] fvcoPerPLLY1 = new int[0, 0];
            double[,,] fvcoPPMPLLsY1 = new double[0, 0, 0];

            // Each structConds row is read below as a list of output indices padded with -1. The
            // same row number selects the matching structFilter row that is handed to
            // OutputsLocateMain.
            sscFilterConditions(sscPer, sscOff, ref structConds, ref structFilter);

            // idxGeneratable and idxNotGeneratable index fOutNonTrunc. Row i of pDivY1 and errMin
            // is read for the i-th generatable frequency, and j1vco holds the candidate VCO
            // frequencies.
            fvcoGeneratorPdiv1(fOutNonTrunc, fin, ref j1vco, ref pDivY1, ref errMin, ref idxGeneratable, ref idxNotGeneratable);

            bool isY1Located = false;
            if (idxGeneratable.Length > 0)
            {
                double[] fOutGeneratable = new double[idxGeneratable.Length];
                for (int i = 0; i < idxGeneratable.Length; i++) fOutGeneratable[i] = fOutNonTrunc[idxGeneratable[i]];
                double[] fOutNotGeneratable = new double[idxNotGeneratable.Length];
                for (int i = 0; i < idxNotGeneratable.Length; i++) fOutNotGeneratable[i] = fOutNonTrunc[idxNotGeneratable[i]];
                double[] fOutCandidates = AddTwoArrays(fOutGeneratable, fOutNotGeneratable);
                // Every frequency found in either list is removed from the request list, and
                // whatever remains becomes foutRest for the structure-row stage.
                removeValuesFromArray(fOutOrigOrder, fOutCandidates, ref foutRest, ref dummyIdx, ref dummyValues);

                int[] outputsExtra = new int[0];
                // There is one row per generatable frequency and one column per requested output.
                // outputsPerFvco collects the outputs sscAtYx places, otherPerFvco the ones it
                // sets aside, and sscRowPerFvco remembers which structConds row applied.
                int[,] outputsPerFvco = new int[fOutGeneratable.Length, fOutOrigOrder.Length];
                InitIntMatrix(ref outputsPerFvco);
                int[] rowTemp = new int[0];
                int[] rowRest = new int[0];
                int[,] otherPerFvco = new int[fOutGeneratable.Length, fOutOrigOrder.Length];
                InitIntMatrix(ref otherPerFvco);
                int[] otherRowTemp = new int[0];
                int[] otherRowRest = new int[0];
                int[] idxOutputs = new int[0];
                int[] sscRowPerFvco = new int[fOutGeneratable.Length];
                InitIntArray(ref sscRowPerFvco);
                double[] outputCount = new double[fOutGeneratable.Length];
                double[] outputCountSorted = new double[fOutGeneratable.Length];

                int[,] sscLocA = new int[0, 0];
                int[,] sscLocB = new int[0, 0];
                int[] outputsAtYx = new int[0];
                int sscRow = 0;
                int[] outputsOther = new int[0];

                for (int i = 0; i < fOutGeneratable.Length; i++)
                {
                    // Each output that requests this frequency is listed, so duplicate requests
                    // each become separate candidates.
                    idxOutputs = findIndexWhere(fOut, fOutGeneratable[i]);
                    int[] idxFiltered = new int[0];
                    int[] sscPair = new int[2];
                    for (int j = 0; j < idxOutputs.Length; j++)
                    {
                        sscPair[0] = sscPer[idxOutputs[j]];
                        sscPair[1] = sscOff[idxOutputs[j]];
                        // A pair counts as SSC when NNZ_nonIndex finds a nonzero value in it, that
                        // is, when either the period or the offset is set.
                        bool hasSsc = NNZ_nonIndex(sscPair) != 0;
                        int secondDiv = 0;
                        if (pDivY1.GetLength(1) > 1) secondDiv = pDivY1[i, 1]; else secondDiv = 0;
                        // An SSC output is dropped only when the first candidate VCO equals fin
                        // and this frequency's second divider is 0. For example, with j1vco[0] ==
                        // fin and pDivY1[i,1] == 0, an output with sscPer 0 and sscOff 2 is
                        // dropped, while one with both values 0 is kept.
                        if (!(j1vco[0] == fin && secondDiv == 0 && hasSsc))
                            idxFiltered = AddTwoArrays(idxFiltered, idxOutputs[j]);
                    }
                    idxOutputs = new int[idxFiltered.Length];
                    for (int j = 0; j < idxFiltered.Length; j++) idxOutputs[j] = idxFiltered[j];

                    if (idxOutputs.Length > 0)
                    {
                        sscAtYx(structConds, idxOutputs, ref sscLocA, ref sscLocB, ref outputsAtYx, ref sscRow, ref outputsOther);
                    }
                    else
                    {
                        // When nothing is left after filtering, all five sscAtYx results are
                        // cleared. Without this, the previous frequency's values would be written
                        // into this row.
                        sscLocA = new int[0, 0];
                        sscLocB = new int[0, 0];
                        outputsAtYx = new int[0];
                        sscRow = 0;
                        outputsOther = new int[0];
                    }

                    rowTemp = new int[outputsPerFvco.GetLength(1)];
                    for (int j = 0; j < outputsPerFvco.GetLength(1); j++) rowTemp[j] = outputsPerFvco[i, j];
                    // The row keeps its first (columns minus placed) entries and the placed
                    // outputs are put in front, so the row length never changes. With 5 columns
                    // and outputsAtYx {2,4}, the row becomes {2,4,r0,r1,r2}.
                    truncateArray(rowTemp, 0, outputsPerFvco.GetLength(1) - outputsAtYx.Length, ref rowRest);
                    rowTemp = AddTwoArrays(outputsAtYx, rowRest);
                    for (int j = 0; j < outputsPerFvco.GetLength(1); j++) outputsPerFvco[i, j] = rowTemp[j];

                    otherRowTemp = new int[otherPerFvco.GetLength(1)];
                    for (int j = 0; j < otherPerFvco.GetLength(1); j++) otherRowTemp[j] = otherPerFvco[i, j];
                    // otherPerFvco is updated the same way with outputsOther, keeping its row
                    // width fixed.
                    truncateArray(otherRowTemp, 0, otherPerFvco.GetLength(1) - outputsOther.Length, ref otherRowRest);
                    otherRowTemp = AddTwoArrays(outputsOther, otherRowRest);
                    for (int j = 0; j < otherPerFvco.GetLength(1); j++) otherPerFvco[i, j] = otherRowTemp[j];

                    sscRowPerFvco[i] = sscRow;
                    // outputCount is the number of outputs sscAtYx placed for this frequency, and
                    // it is the only ranking key used below.
                    outputCount[i] = outputsAtYx.Length;
                }

                for (int i = 0; i < outputCountSorted.Length; i++) outputCountSorted[i] = outputCount[i];
                // sortIdx[0] picks the generatable frequency with the most placed outputs. From
                // here on, only that frequency's rows are used.
                int[] sortIdx = bubbleSortIndex(outputCountSorted, "descend");

                // At most three placed outputs stay with slot 0, and any surplus goes to
                // outputsExtra. A count of 5 gives idxOutputs from columns 0 to 2 and outputsExtra
                // from columns 3 and 4.
                if (outputCount[sortIdx[0]] - 3d > 0d) outputsExtra = new int[(int)outputCount[sortIdx[0]] - 3];
                if (outputCountSorted[0] > 3d)
                {
                    idxOutputs = new int[3];
                    for (int i = 0; i < 3; i++) idxOutputs[i] = outputsPerFvco[sortIdx[0], i];
                    for (int i = 0; i < outputCount[sortIdx[0]] - 3d; i++) outputsExtra[i] = outputsPerFvco[sortIdx[0], 3 + i];
                }
                else
                {
                    // When three or fewer are placed, every entry of the chosen row that is not -1
                    // is taken.
                    int[] bestRow = new int[outputsPerFvco.GetLength(1)];
                    for (int i = 0; i < bestRow.Length; i++) bestRow[i] = outputsPerFvco[sortIdx[0], i];
                    int[] idxBestValid = findIndexWhereNot(bestRow, -1);
                    idxOutputs = new int[idxBestValid.Length];
                    for (int i = 0; i < idxBestValid.Length; i++) idxOutputs[i] = outputsPerFvco[sortIdx[0], idxBestValid[i]];
                    outputsExtra = new int[0];
                }

                double[,] errMinSel = new double[0, 0];
                if (idxOutputs.Length > 0) errMinSel = new double[idxOutputs.Length, errMin.GetLength(1)];
                for (int i = 0; i < idxOutputs.Length; i++)
                    for (int j = 0; j < errMin.GetLength(1); j++) errMinSel[i, j] = errMin[sortIdx[0], j];

                // From here on, fOutNonTrunc holds only the selected outputs in selection order,
                // and their SSC values are taken from the Full copies as given.
                fOutNonTrunc = new double[idxOutputs.Length];
                sscPerSel = new int[idxOutputs.Length];
                sscOffSel = new int[idxOutputs.Length];
                for (int i = 0; i < idxOutputs.Length; i++)
                {
                    fOutNonTrunc[i] = fOut[idxOutputs[i]];
                    sscPerSel[i] = sscPerFull[idxOutputs[i]];
                    sscOffSel[i] = sscOffFull[idxOutputs[i]];
                }

                double[] fOutNotGen = new double[idxNotGeneratable.Length];
                int[] idxNotGen = new int[0];
                int[] idxNotGenNew = new int[0];
                // Not-generatable frequencies are mapped back to every output index that requests
                // them. Appending these to outputsExtra keeps them out of the not-used list built
                // next.
                for (int i = 0; i < idxNotGeneratable.Length; i++) fOutNotGen[i] = foutDue[idxNotGeneratable[i]];
                for (int i = 0; i < fOutNotGen.Length; i++)
                {
                    idxNotGenNew = AddTwoArrays(idxNotGen, findIndexWhere(fOutOrigOrder, fOutNotGen[i]));
                    idxNotGen = new int[idxNotGenNew.Length];
                    for (int j = 0; j < idxNotGen.Length; j++) idxNotGen[j] = idxNotGenNew[j];
                }
                outputsExtra = AddTwoArrays(outputsExtra, idxNotGen);

                int[] idxNotUsed = new int[otherPerFvco.GetLength(1)];
                for (int i = 0; i < otherPerFvco.GetLength(1); i++) idxNotUsed[i] = otherPerFvco[sortIdx[0], i];
                int[] idxNotUsedPrev = new int[idxNotUsed.Length];
                for (int i = 0; i < idxNotUsed.Length; i++) idxNotUsedPrev[i] = idxNotUsed[i];
                // idxNotUsed starts from the chosen row of otherPerFvco with the extra outputs
                // removed.
                removeValuesFromArray(idxNotUsedPrev, outputsExtra, ref idxNotUsed, ref dummyIdx, ref dummyValues);

                int[] idxRest = new int[0];
                int[] idxRestNew = new int[0];
                // Outputs whose frequency was handed to the structure-row stage through foutRest
                // are also removed, so they are not reported as unused.
                for (int i = 0; i < foutRest.Length; i++)
                {
                    idxRestNew = AddTwoArrays(idxRest, findIndexWhere(fOutOrigOrder, foutRest[i]));
                    idxRest = new int[idxRestNew.Length];
                    for (int j = 0; j < idxRestNew.Length; j++) idxRest[j] = idxRestNew[j];
                }
                idxNotUsedPrev = new int[idxNotUsed.Length];
                for (int i = 0; i < idxNotUsed.Length; i++) idxNotUsedPrev[i] = idxNotUsed[i];
                removeValuesFromArray(idxNotUsedPrev, idxRest, ref idxNotUsed, ref dummyIdx, ref dummyValues);

                fOutNotGen = new double[idxNotGeneratable.Length];
                // The original output indices of the not-generatable frequencies are rebuilt here
                // to fill foutNotGeneratableY1.
                for (int i = 0; i < idxNotGeneratable.Length; i++) fOutNotGen[i] = foutDue[idxNotGeneratable[i]];
                idxNotGen = new int[0];
                for (int i = 0; i < fOutNotGen.Length; i++)
                {
                    idxNotGenNew = AddTwoArrays(idxNotGen, findIndexWhere(fOutOrigOrder, fOutNotGen[i]));
                    idxNotGen = idxNotGenNew;
                }

                pllConfigY1 = new int[0, 0];
                fvcoPerPLLY1 = new int[0, 0];
                double[,,] fvcoPPMPLLsFilt = new double[0, 0, 0];
                if (errMinSel.GetLength(1) > 0)
                {
                    // The candidate VCO frequencies are grouped into PLL configurations using the
                    // error rows of the selected outputs.
                    OutputsPerPLLz(j1vco, errMinSel, ref pllConfigY1, ref fvcoPerPLLY1, ref fvcoPPMPLLsFilt);
                    int[,] muxYxY1 = new int[1, 9];
                    double[,] muxPllY1 = new double[0, 0];
                    fvcoPPMPLLsY1 = new double[0, 0, 0];
                    divPCombRowSelY1 = new int[0];
                    divPCombDiffNoY1 = new int[0];
                    noOutputsPerCombY1 = new int[0];
                    // MuxGeneration supplies fvcoPPMPLLsY1 and the three combination arrays used
                    // by OutputsLocateMain. Its muxYxY1 and muxPllY1 results are replaced just
                    // below.
                    MuxGeneration(fin, pllConfigY1, fvcoPerPLLY1, j1vco, fOutNonTrunc, ref muxYxY1, ref muxPllY1, ref fvcoPPMPLLsY1,
                                    ref divPCombRowSelY1, ref divPCombDiffNoY1, ref noOutputsPerCombY1);

                    int[] yxY1 = new int[9];
                    InitIntArray(ref yxY1);
                    // This is the default layout: mux codes {1,1,2,1,2,1,2,1,2}, and four PLL rows
                    // of {0,-1,-1,-1}. Later steps test rows against that same pattern to find
                    // empty ones.
                    muxYxY1 = new int[1, 9];
                    muxYxY1[0, 0] = 1;
                    for (int i = 1; i < 9; i++) muxYxY1[0, i] = (i % 2 == 1) ? 1 : 2;
                    double[,] pdivY1 = new double[1, 9];
                    muxPllY1 = new double[4, 4];
                    for (int i = 0; i < 4; i++)
                    {
                        muxPllY1[i, 0] = 0d;
                        muxPllY1[i, 1] = -1d;
                        muxPllY1[i, 2] = -1d;
                        muxPllY1[i, 3] = -1d;
                    }

                    // The structConds row of the chosen frequency is taken, with its -1 padding
                    // dropped.
                    int[] sscStructRow = new int[structConds.GetLength(1)];
                    for (int i = 0; i < structConds.GetLength(1); i++) sscStructRow[i] = structConds[sscRowPerFvco[sortIdx[0]], i];
                    int[] idxStructValid = findIndexWhereNot(sscStructRow, -1);
                    int[] sscStructRowPrev = new int[sscStructRow.Length];
                    for (int i = 0; i < sscStructRow.Length; i++) sscStructRowPrev[i] = sscStructRow[i];
                    sscStructRow = new int[idxStructValid.Length];
                    for (int i = 0; i < idxStructValid.Length; i++) sscStructRow[i] = sscStructRowPrev[idxStructValid[i]];

                    int[] yxAssigned = new int[0];
                    double[] fOutAvail = new double[fOutOrigOrder.Length];
                    for (int i = 0; i < fOutOrigOrder.Length; i++) fOutAvail[i] = fOutOrigOrder[i];
                    // Each selected frequency takes the first structure slot that offers it, and
                    // that slot's frequency is then zeroed. If two selected outputs both request
                    // 100 and the struct row lists outputs 2 and 5 at that frequency, the first
                    // takes 2 and the second takes 5. Each selected frequency must be found there,
                    // or idxMatch[0] is out of range.
                    for (int i = 0; i < fOutNonTrunc.Length; i++)
                    {
                        double[] fOutAtStruct = new double[sscStructRow.Length];
                        for (int j = 0; j < sscStructRow.Length; j++) fOutAtStruct[j] = fOutAvail[sscStructRow[j]];
                        int[] idxMatch = findIndexWhere(fOutAtStruct, fOutNonTrunc[i]);
                        yxAssigned = AddTwoArrays(yxAssigned, sscStructRow[idxMatch[0]]);
                        fOutAvail[sscStructRow[idxMatch[0]]] = 0d;
                    }

                    int[] sscFilterRow = new int[structFilter.GetLength(1)];
                    for (int i = 0; i < structFilter.GetLength(1); i++) sscFilterRow[i] = structFilter[sscRowPerFvco[sortIdx[0]], i];
                    int isY1 = 1;
                    int[] yxPrev = new int[yx.Length];
                    for (int i = 0; i < yx.Length; i++) yxPrev[i] = yx[i];

                    // yxPrev is a copy, so OutputsLocateMain gets the state before this call as
                    // input, separate from the ref outputs it writes.
                    OutputsLocateMain(fvcoPPMPLLsY1, pllConfigY1, noOutputsPerCombY1, divPCombRowSelY1, divPCombDiffNoY1,
                                        fvcoPerPLLY1, j1vco, fOutNonTrunc, fin, muxPllY1, pdivY1, muxYxY1, yxY1, n,
                                        sscFilterRow, isY1, yxPrev, fOutOrigOrder, sscPerFull, sscOffFull, sscPerSel, sscOffSel,
                                        ref pdiv, ref muxYx, ref muxPLL, ref yx, ref validSetup);

                    // The loop bound pdiv.Length equals the column count only while pdiv has a
                    // single row, as the rest of the method assumes.
                    for (int i = 0; i < pdiv.Length; i++) pdiv[0, i] = MatLabRound(pdiv[0, i]);

                    int[] idxYxSet = findIndexWhereGreater(yx, -1);
                    int noAssigned = 0;
                    if (yxAssigned.Length < idxYxSet.Length) noAssigned = yxAssigned.Length; else noAssigned = idxYxSet.Length;
                    // Slots that OutputsLocateMain filled are overwritten in order with the output
                    // indices from yxAssigned, up to the shorter of the two counts. With three
                    // slots filled and two assigned, the third slot keeps its value.
                    for (int i = 0; i < noAssigned; i++) yx[idxYxSet[i]] = yxAssigned[i];

                    int[] idxNotUsedValid = findIndexWhereNot(idxNotUsed, -1);
                    foutNotUsedY1 = new double[idxNotUsedValid.Length];
                    // foutNotUsedY1 lists, by frequency, the outputs still left in idxNotUsed,
                    // skipping -1 entries.
                    for (int i = 0; i < foutNotUsedY1.Length; i++) foutNotUsedY1[i] = fOutOrigOrder[idxNotUsed[idxNotUsedValid[i]]];

                    foutNotGeneratableY1 = new double[idxNotGen.Length];
                    for (int i = 0; i < idxNotGen.Length; i++) foutNotGeneratableY1[i] = fOutOrigOrder[idxNotGen[i]];

                    int[] idxYxFinal = findIndexWhereGreater(yx, -1);
                    foutUsedY1 = new double[idxYxFinal.Length];
                    // yx entries are indices into the request list, so fOutOrigOrder gives the
                    // frequency each placed output carries.
                    for (int i = 0; i < idxYxFinal.Length; i++) foutUsedY1[i] = fOutOrigOrder[yx[idxYxFinal[i]]];

                    isY1Located = true;
                }
            }

            if (!isY1Located)
            {
                // Fallback: every requested frequency goes to the structure-row stage, starting
                // from the default mux and PLL layout and empty slot 0 result lists.
                foutRest = new double[fOut.Length];
                for (int i = 0; i < fOut.Length; i++) foutRest[i] = fOut[i];
                yx = new int[9];
                muxYx = new int[1, 9];
                muxYx[0, 0] = 1;
                for (int i = 1; i < 9; i++) muxYx[0, i] = (i % 2 == 1) ? 1 : 2;
                pdiv = new double[1, 9];
                muxPLL = new double[4, 4];
                for (int i = 0; i < 4; i++)
                {
                    muxPLL[i, 0] = 0d;
                    muxPLL[i, 1] = -1d;
                    muxPLL[i, 2] = -1d;
                    muxPLL[i, 3] = -1d;
                }
                foutUsedY1 = new double[0];
                foutNotUsedY1 = new double[0];
                foutNotGeneratableY1 = new double[0];
                InitIntArray(ref yx);
            }

            // These snapshots are needed because sscPer, sscOff and the Full arrays are narrowed
            // below. idxRestOut indexes the un-narrowed arrays, and OutputsLocateMain receives the
            // snapshots.
            int[] sscPerOrig = new int[sscPer.Length];
            for (int i = 0; i < sscPer.Length; i++) sscPerOrig[i] = sscPer[i];
            int[] sscOffOrig = new int[sscOff.Length];
            for (int i = 0; i < sscOff.Length; i++) sscOffOrig[i] = sscOff[i];
            int[] sscPerFullOrig = new int[sscPerFull.Length];
            for (int i = 0; i < sscPerFull.Length; i++) sscPerFullOrig[i] = sscPerFull[i];
            int[] sscOffFullOrig = new int[sscOffFull.Length];
            for (int i = 0; i < sscOffFull.Length; i++) sscOffFullOrig[i] = sscOffFull[i];

            if (foutRest.Length > 0)
            {
                // idxRestOut gives the original indices of the rest outputs. It is used to narrow
                // the SSC arrays, and foutRestAll below is taken in the same order.
                removeValuesFromArray(fOutOrigOrder, foutRest, ref foutKept, ref idxRestOut, ref dummyValues);
                // From here on, these arrays are aligned with foutRestAll rather than with fOut.
                sscPer = new int[idxRestOut.Length];
                sscOff = new int[idxRestOut.Length];
                sscPerFull = new int[idxRestOut.Length];
                sscOffFull = new int[idxRestOut.Length];
                for (int i = 0; i < idxRestOut.Length; i++)
                {
                    sscPer[i] = sscPerOrig[idxRestOut[i]];
                    sscOff[i] = sscOffOrig[idxRestOut[i]];
                    sscPerFull[i] = sscPerFullOrig[idxRestOut[i]];
                    sscOffFull[i] = sscOffFullOrig[idxRestOut[i]];
                }
                double[] foutRestAll = new double[foutRest.Length];
                for (int i = 0; i < foutRest.Length; i++) foutRestAll[i] = fOutOrigOrder[idxRestOut[i]];

                sscPerSel = new int[sscPer.Length];
                sscOffSel = new int[sscOff.Length];
                for (int i = 0; i < sscPer.Length; i++) sscPerSel[i] = sscPer[i];
                for (int i = 0; i < sscOff.Length; i++) sscOffSel[i] = sscOff[i];

                // structConds is rebuilt for the remaining outputs only. Its entries now index
                // foutRestAll and the narrowed SSC arrays, not fOut.
                sscFilterConditions(sscPer, sscOff, ref structConds, ref structFilter);

                double[] fOutAvail = new double[fOutOrigOrder.Length];
                for (int i = 0; i < fOutOrigOrder.Length; i++) fOutAvail[i] = fOutOrigOrder[i];
                int[] idxStructOutputs = new int[0];
                double[] foutRestPrev = new double[0];
                int[] idxRowsOver = new int[0];
                int[] idxColsOver = new int[0];

                // Each pass handles one structure row. Results build up in yx, pdiv, muxYx and
                // muxPLL because each call to OutputsLocateMain starts from the previous pass's
                // state.
                for (int structRow = 0; structRow < structConds.GetLength(0); structRow++)
                {
                    foutRest = new double[foutRestAll.Length];
                    // foutRest is reset to all remaining outputs at the start of each pass, then
                    // narrowed to this row's members.
                    for (int i = 0; i < foutRestAll.Length; i++) foutRest[i] = foutRestAll[i];

                    int[] structRowValues = new int[structConds.GetLength(1)];
                    for (int i = 0; i < structConds.GetLength(1); i++) structRowValues[i] = structConds[structRow, i];
                    int[] idxStructValid = findIndexWhereNot(structRowValues, -1);
                    idxStructOutputs = new int[idxStructValid.Length];
                    for (int i = 0; i < idxStructValid.Length; i++) idxStructOutputs[i] = structConds[structRow, idxStructValid[i]];

                    foutRestPrev = new double[foutRest.Length];
                    for (int i = 0; i < foutRest.Length; i++) foutRestPrev[i] = foutRest[i];
                    foutRest = new double[idxStructOutputs.Length];
                    for (int i = 0; i < idxStructOutputs.Length; i++) foutRest[i] = foutRestPrev[idxStructOutputs[i]];

                    // The SSC values of this row's members are taken from the narrowed arrays in
                    // the same order.
                    sscPerSel = new int[idxStructOutputs.Length];
                    sscOffSel = new int[idxStructOutputs.Length];
                    for (int i = 0; i < idxStructOutputs.Length; i++)
                    {
                        sscPerSel[i] = sscPer[idxStructOutputs[i]];
                        sscOffSel[i] = sscOff[idxStructOutputs[i]];
                    }

                    // FvcoGenerator overwrites the fvco, pDiv and errorPPM members for this row's
                    // frequencies.
                    FvcoGenerator(foutRest, fin, ref fvco, ref pDiv, ref errorPPM);

                    // Limit the PLL dividers to 1023
                    findIndexWhereGreater_Matrix(pDiv, 1023, ref idxRowsOver, ref idxColsOver);
                    if (idxRowsOver.Length > 0)
                    {
                        // pDiv holds uint values, so the clamp writes 1023u.
                        for (int i = 0; i < idxRowsOver.Length; i++) pDiv[idxRowsOver[i], idxColsOver[i]] = 1023u;
                    }

                    double[,,] fvcoPPMPLLsTemp = new double[0, 0, 0];
                    if (fvco.Length > 0)
                    {
                        OutputsPerPLLz(fvco, errorPPM, ref pllConfig, ref fvcoPerPLL, ref fvcoPPMPLLsTemp);
                        // isReordered is declared inside the pass, so at most one PLL row is moved
                        // per structure row.
                        bool isReordered = false;
                        // Each PLL row is checked in turn. The first row with a solution in which
                        // no divider is at or below 127 is moved to row 0, and the members of the
                        // old row 0 that it does not share are regrouped into its place.
                        for (int pll = 0; pll < fvcoPerPLL.GetLength(0); pll++)
                        {
                            int[] rowValues = new int[pllConfig.GetLength(1)];
                            for (int i = 0; i < pllConfig.GetLength(1); i++) rowValues[i] = pllConfig[pll, i];
                            int[] idxPllValid = findIndexWhereNot(rowValues, -1);
                            rowValues = new int[fvcoPerPLL.GetLength(1)];
                            for (int i = 0; i < fvcoPerPLL.GetLength(1); i++) rowValues[i] = fvcoPerPLL[pll, i];
                            int[] idxFvcoValid = findIndexWhereNot(rowValues, -1);

                            for (int sol = 0; sol < idxPllValid.Length; sol++)
                            {
                                if (!isReordered)
                                {
                                    uint[] divValues = new uint[idxFvcoValid.Length];
                                    for (int i = 0; i < idxFvcoValid.Length; i++)
                                        divValues[i] = pDiv[pllConfig[pll, idxPllValid[sol]], idxFvcoValid[i]];
                                    // An empty result means no divider of this solution fits
                                    // within 127. That is what triggers the move.
                                    int[] idxBelow127 = findIndexWhereSmallerOrEqual(divValues, 127);
                                    if (idxBelow127.Length == 0 && !isReordered)
                                    {
                                        rowValues = new int[pllConfig.GetLength(1)];
                                        for (int i = 0; i < pllConfig.GetLength(1); i++) rowValues[i] = pllConfig[pll, i];
                                        int[] idxCurPll = findIndexWhereGreater(rowValues, -1);
                                        int[] curPll = new int[idxCurPll.Length];
                                        for (int i = 0; i < idxCurPll.Length; i++) curPll[i] = pllConfig[pll, idxCurPll[i]];

                                        rowValues = new int[pllConfig.GetLength(1)];
                                        for (int i = 0; i < pllConfig.GetLength(1); i++) rowValues[i] = pllConfig[0, i];
                                        int[] idxFirstPll = findIndexWhereGreater(rowValues, -1);
                                        int[] firstPll = new int[idxFirstPll.Length];
                                        for (int i = 0; i < idxFirstPll.Length; i++) firstPll[i] = pllConfig[0, idxFirstPll[i]];

                                        // Members of row 0 that also belong to the current row are
                                        // blanked to -1. When pll is 0, every member is blanked,
                                        // nothing remains, and no move happens.
                                        int[] idxShared = new int[0];
                                        for (int i = 0; i < curPll.Length; i++)
                                        {
                                            idxShared = findIndexWhere(firstPll, curPll[i]);
                                            if (idxShared.Length > 0)
                                            {
                                                for (int j = 0; j < idxShared.Length; j++) firstPll[idxShared[j]] = -1;
                                            }
                                        }

                                        int[] idxFirstRest = findIndexWhereGreater(firstPll, -1);
                                        if (idxFirstRest.Length > 0)
                                        {
                                            // The remaining members are padded with -1 to the row
                                            // width. With width 4 and remaining {3,5},
                                            // pllConfigNew is {3,5,-1,-1}.
                                            int[] padding = new int[pllConfig.GetLength(1) - idxFirstRest.Length];
                                            for (int i = 0; i < padding.Length; i++) padding[i] = -1;
                                            int[] firstRest = new int[idxFirstRest.Length];
                                            for (int i = 0; i < idxFirstRest.Length; i++) firstRest[i] = firstPll[idxFirstRest[i]];
                                            int[] pllConfigNew = AddTwoArrays(firstRest, padding);

                                            // The errorPPM rows are picked by member value, so the
                                            // regrouping below sees only the errors of the
                                            // remaining members.
                                            double[,] errorPPMRest = new double[idxFirstRest.Length, errorPPM.GetLength(1)];
                                            for (int i = 0; i < idxFirstRest.Length; i++)
                                                for (int j = 0; j < errorPPM.GetLength(1); j++)
                                                    errorPPMRest[i, j] = errorPPM[firstPll[idxFirstRest[i]], j];

                                            int[,] pllConfigRest = new int[0, 0];
                                            int[,] fvcoPerPLLRest = new int[0, 0];
                                            double[,,] fvcoPPMPLLsRest = new double[0, 0, 0];
                                            OutputsPerPLLz(fvco, errorPPMRest, ref pllConfigRest, ref fvcoPerPLLRest, ref fvcoPPMPLLsRest);

                                            // Row 0 takes over the current row's pllConfig and
                                            // fvcoPerPLL. The current row gets the padded
                                            // remaining members and the first group from the
                                            // regrouping. Row 0's previous fvcoPerPLL contents are
                                            // overwritten, not moved.
                                            for (int i = 0; i < pllConfig.GetLength(1); i++) pllConfig[0, i] = pllConfig[pll, i];
                                            for (int i = 0; i < fvcoPerPLL.GetLength(1); i++) fvcoPerPLL[0, i] = fvcoPerPLL[pll, i];
                                            for (int i = 0; i < pllConfig.GetLength(1); i++) pllConfig[pll, i] = pllConfigNew[i];
                                            for (int i = 0; i < fvcoPerPLL.GetLength(1); i++) fvcoPerPLL[pll, i] = fvcoPerPLLRest[0, i];
                                            isReordered = true;
                                        }
                                    }
                                }
                            }
                        }

                        int[,] muxYxGen = new int[0, 0];
                        double[,] muxPllGen = new double[0, 0];
                        // The mux results go to local arrays that are not read afterwards.
                        // fvcoPPMPLLs and the combination members are what OutputsLocateMain uses.
                        MuxGeneration(fin, pllConfig, fvcoPerPLL, fvco, foutRest, ref muxYxGen, ref muxPllGen, ref fvcoPPMPLLs,
                                        ref divPCombRowSel, ref divPCombDiffNo, ref noOutputsPerComb);

                        int isY1 = 0;
                        int[] yxPrev = new int[yx.Length];
                        for (int i = 0; i < yx.Length; i++) yxPrev[i] = yx[i];

                        // These copies give OutputsLocateMain the state before this pass as input,
                        // apart from the same variables it writes back through ref.
                        double[,] pdivPrev = new double[pdiv.GetLength(0), pdiv.GetLength(1)];
                        for (int i = 0; i < pdiv.GetLength(0); i++)
                            for (int j = 0; j < pdiv.GetLength(1); j++) pdivPrev[i, j] = pdiv[i, j];

                        int[,] muxYxPrev = new int[muxYx.GetLength(0), muxYx.GetLength(1)];
                        for (int i = 0; i < muxYx.GetLength(0); i++)
                            for (int j = 0; j < muxYx.GetLength(1); j++) muxYxPrev[i, j] = muxYx[i, j];

                        double[,] muxPllPrev = new double[muxPLL.GetLength(0), muxPLL.GetLength(1)];
                        for (int i = 0; i < muxPLL.GetLength(0); i++)
                            for (int j = 0; j < muxPLL.GetLength(1); j++) muxPllPrev[i, j] = muxPLL[i, j];

                        int[] yxCur = new int[yx.Length];
                        for (int i = 0; i < yx.Length; i++) yxCur[i] = yx[i];

                        int[] sscFilterRow = new int[structFilter.GetLength(1)];
                        for (int i = 0; i < structFilter.GetLength(1); i++) sscFilterRow[i] = structFilter[structRow, i];

                        // Unlike the slot 0 call, this one passes isY1 = 0, the limit no, and the
                        // renamed SSC snapshots.
                        OutputsLocateMain(fvcoPPMPLLs, pllConfig, noOutputsPerComb, divPCombRowSel, divPCombDiffNo, fvcoPerPLL,
                                            fvco, foutRest, fin, muxPllPrev, pdivPrev, muxYxPrev, yxCur, no, sscFilterRow, isY1,
                                            yxPrev, fOutOrigOrder, sscPerOrig, sscOffOrig, sscPerSel, sscOffSel,
                                            ref pdiv, ref muxYx, ref muxPLL, ref yx, ref validSetup);
                        recoverOriginalArrayValues(ref yx, yxPrev, foutRest, fOutAvail, sscFilterRow, sscPerOrig, sscOffOrig);

                        int[] idxYxLocated = findIndexWhereNot(yx, -1);
                        // yx holds indices into fOut, so this zeroes the frequency of every
                        // located output before the next structure row runs.
                        for (int i = 0; i < idxYxLocated.Length; i++) fOutAvail[yx[idxYxLocated[i]]] = 0d;
                    }
                    else fvcoPerPLL = new int[0, 0];
                }
            }
            else
            {
                // With no remaining outputs, the shared members are filled from the slot 0
                // solution. Dividers are cast to uint and fvcoPPMPLLs values are floored.
                fvco = new double[j1vco.Length];
                for (int i = 0; i < j1vco.Length; i++) fvco[i] = j1vco[i];

                pDiv = new uint[pDivY1.GetLength(0), pDivY1.GetLength(1)];
                for (int i = 0; i < pDivY1.GetLength(0); i++)
                    for (int j = 0; j < pDivY1.GetLength(1); j++) pDiv[i, j] = (uint)pDivY1[i, j];

                errorPPM = new double[errMin.GetLength(0), errMin.GetLength(1)];
                for (int i = 0; i < errMin.GetLength(0); i++)
                    for (int j = 0; j < errMin.GetLength(1); j++) errorPPM[i, j] = errMin[i, j];

                pllConfig = new int[pllConfigY1.GetLength(0), pllConfigY1.GetLength(1)];
                for (int i = 0; i < pllConfigY1.GetLength(0); i++)
                    for (int j = 0; j < pllConfigY1.GetLength(1); j++) pllConfig[i, j] = pllConfigY1[i, j];

                divPCombRowSel = new int[divPCombRowSelY1.Length];
                for (int i = 0; i < divPCombRowSelY1.Length; i++) divPCombRowSel[i] = divPCombRowSelY1[i];

                divPCombDiffNo = new int[divPCombDiffNoY1.Length];
                for (int i = 0; i < divPCombDiffNoY1.Length; i++) divPCombDiffNo[i] = divPCombDiffNoY1[i];

                noOutputsPerComb = new int[noOutputsPerCombY1.Length];
                for (int i = 0; i < noOutputsPerCombY1.Length; i++) noOutputsPerComb[i] = noOutputsPerCombY1[i];

                fvcoPerPLL = new int[fvcoPerPLLY1.GetLength(0), fvcoPerPLLY1.GetLength(1)];
                for (int i = 0; i < fvcoPerPLLY1.GetLength(0); i++)
                    for (int j = 0; j < fvcoPerPLLY1.GetLength(1); j++) fvcoPerPLL[i, j] = fvcoPerPLLY1[i, j];

                fvcoPPMPLLs = new double[fvcoPPMPLLsY1.GetLength(0), fvcoPPMPLLsY1.GetLength(1), fvcoPPMPLLsY1.GetLength(2)];
                for (int i = 0; i < fvcoPPMPLLsY1.GetLength(0); i++)
                    for (int j = 0; j < fvcoPPMPLLsY1.GetLength(1); j++)
                        for (int k1 = 0; k1 < fvcoPPMPLLsY1.GetLength(2); k1++)
                            fvcoPPMPLLs[i, j, k1] = Math.Floor(fvcoPPMPLLsY1[i, j, k1]);
            }

            // To assign dividers to the muxes
            int[] idxYxFree = findIndexWhere(yx, -1);
            // Slot 0 is skipped. A free slot with divider 0 gets the parity default, and any other
            // free slot gets 3. For free slot 4 with divider 0, (4 + 1) % 2 is 1, so it gets 2.
            for (int i = 0; i < idxYxFree.Length; i++)
            {
                if (idxYxFree[i] > 0)
                {
                    if (pdiv[0, idxYxFree[i]] == 0d)
                    {
                        if ((idxYxFree[i] + 1) % 2 == 0) muxYx[0, idxYxFree[i]] = 1;
                        else muxYx[0, idxYxFree[i]] = 2;
                    }
                    else muxYx[0, idxYxFree[i]] = 3;
                }
            }

            // This loop packs outputs downward. A lone output in the last used slot pair is moved
            // into a free first slot of an earlier pair, together with its divider and PLL row.
            idxYxFree = findIndexWhere(yx, -1);
            int[] yxDefined = findIndexWhereNot(yx, -1);
            for (int chYx = 0; chYx < idxYxFree.Length; chYx++)
            {
                // Both lists are recomputed each time round because a move in the previous step
                // changes which slots are free.
                idxYxFree = findIndexWhere(yx, -1);
                yxDefined = findIndexWhereNot(yx, -1);
                if (yxDefined.Length > 0)
                {
                    // yxMax is the odd slot that starts the last used pair: lastDefined 6 and
                    // lastDefined 5 both give 5. Since lastDefined is at most 8, yxMax is at most
                    // 7 and yxMax + 1 stays within the nine slots.
                    int lastDefined = yxDefined[yxDefined.Length - 1];
                    int yxMax = 0;
                    if ((lastDefined + 1) % 2 == 0) yxMax = lastDefined; else yxMax = lastDefined - 1;
                    int yxFree = idxYxFree[chYx];

                    // Only a free odd slot, the first of its pair, lying below yxMax is a target.
                    if ((yxFree + 1) % 2 == 0 && yxFree < yxMax)
                    {
                        bool isUndef = false;
                        // isUndef becomes true when muxYx at yxFree + 2 is nonzero. The loop stops
                        // at the first 0 it meets, never looking past slot 8.
                        for (int j = yxFree + 2; j <= Math.Min(yxFree + 3, 8); j++)
                        {
                            if (muxYx[0, j] == 0) break;
                            isUndef = true;
                        }

                        // The target must have mux 1 and an unused partner with mux 0. Slot 1 is
                        // only accepted as the lowest free slot under the extra checks on its
                        // neighbours and isUndef.
                        bool isDefinedForChange = muxYx[0, yxFree] == 1 && yx[yxFree] == -1 &&
                                    (idxYxFree[0] != 1 || yxFree == 1 && muxYx[0, yxFree - 1] == 0 && isUndef
                                    && muxYx[0, yxFree + 1] != 1) && muxYx[0, yxFree + 1] == 0;

                        if (yxMax > 1 && isDefinedForChange)
                        {
                            // A slot pair maps to a PLL row as (slot + 1) / 2 - 1. Free slot 3
                            // uses row 1, and yxMax 7 uses row 3.
                            int pllRowFree = (yxFree + 1) / 2 - 1;
                            int pllRowMax = (yxMax + 1) / 2 - 1;

                            // Case one: only the second slot of the last pair is used.
                            if (yx[yxMax] == -1 && yx[yxMax + 1] != -1)
                            {
                                // If that slot's mux is nonzero, its PLL row is moved and then
                                // cleared. Otherwise the PLL row below it and the divider at yxMax
                                // - 2 are copied instead.
                                if (muxYx[0, yxMax + 1] != 0)
                                {
                                    for (int j = 0; j < muxPLL.GetLength(1); j++) muxPLL[pllRowFree, j] = muxPLL[pllRowMax, j];
                                    muxPLL[pllRowMax, 0] = 0d;
                                    muxPLL[pllRowMax, 1] = -1d;
                                    muxPLL[pllRowMax, 2] = -1d;
                                    muxPLL[pllRowMax, 3] = -1d;
                                    pdiv[0, yxFree] = pdiv[0, yxMax + 1];
                                }
                                else
                                {
                                    for (int j = 0; j < muxPLL.GetLength(1); j++) muxPLL[pllRowFree, j] = muxPLL[pllRowMax - 1, j];
                                    pdiv[0, yxFree] = pdiv[0, yxMax - 2];
                                }
                                // The output moves to the free slot, and the vacated slot returns
                                // to free with divider 0 and mux 2.
                                yx[yxFree] = yx[yxMax + 1];
                                muxYx[0, yxFree] = 1;
                                yx[yxMax + 1] = -1;
                                pdiv[0, yxMax + 1] = 0d;
                                muxYx[0, yxMax + 1] = 2;
                            }

                            // Case two: only the first slot of the last pair is used. Its PLL row,
                            // divider and output move, and the old slot is reset to free with mux
                            // 1.
                            if (yx[yxMax] != -1 && yx[yxMax + 1] == -1)
                            {
                                for (int j = 0; j < muxPLL.GetLength(1); j++) muxPLL[pllRowFree, j] = muxPLL[pllRowMax, j];
                                muxPLL[pllRowMax, 0] = 0d;
                                muxPLL[pllRowMax, 1] = -1d;
                                muxPLL[pllRowMax, 2] = -1d;
                                muxPLL[pllRowMax, 3] = -1d;
                                yx[yxFree] = yx[yxMax];
                                pdiv[0, yxFree] = pdiv[0, yxMax];
                                muxYx[0, yxFree] = 1;
                                yx[yxMax] = -1;
                                pdiv[0, yxMax] = 0d;
                                muxYx[0, yxMax] = 1;
                            }
                        }
                    }
                }
            }

            double[,] muxPllRenamed = new double[0, 0];
            // The PLL rows are mapped back from the renamed SSC values to the ones given, using
            // both the full and the narrowed SSC arrays.
            reverseSSCrename(muxPLL, sscPerFull, sscOffFull, sscPer, sscOff, ref muxPllRenamed);
            muxPLL = new double[muxPllRenamed.GetLength(0), muxPllRenamed.GetLength(1)];
            for (int i = 0; i < muxPllRenamed.GetLength(0); i++)
                for (int j = 0; j < muxPllRenamed.GetLength(1); j++) muxPLL[i, j] = muxPllRenamed[i, j];

            double[,] muxPllTemp = new double[muxPLL.GetLength(0), muxPLL.GetLength(1)];
            for (int i = 0; i < muxPLL.GetLength(0); i++)
                for (int j = 0; j < muxPLL.GetLength(1); j++) muxPllTemp[i, j] = muxPLL[i, j];

            double[] yxTemp = new double[yx.Length];
            for (int i = 0; i < yx.Length; i++) yxTemp[i] = yx[i];

            double[,] pdivTemp = new double[pdiv.GetLength(0), pdiv.GetLength(1)];
            for (int i = 0; i < pdiv.GetLength(0); i++)
                for (int j = 0; j < pdiv.GetLength(1); j++) pdivTemp[i, j] = pdiv[i, j];

            int[,] muxYxTemp = new int[muxYx.GetLength(0), muxYx.GetLength(1)];
            for (int i = 0; i < muxYx.GetLength(0); i++)
                for (int j = 0; j < muxYx.GetLength(1); j++) muxYxTemp[i, j] = muxYx[i, j];

            int[] yxTempDefined = findIndexWhereNot(yxTemp, -1d);
            if (yxTempDefined.Length > 0)
            {
                int lastYx = yxTempDefined[yxTempDefined.Length - 1];
                if (lastYx > 1)
                {
                    // The move applies when the last used pair holds a single output: either
                    // lastYx is even and the slot before it is free, or lastYx is odd and the slot
                    // after it is free.
                    if (yxTemp[lastYx - 1] == -1d && (lastYx + 1) % 2 != 0 || (lastYx + 1) % 2 == 0 && yxTemp[lastYx + 1] == -1d)
                    {
                        // For lastYx 6 this is row 2, and for lastYx 7 it is row 3.
                        int pllLast = (lastYx + 1) / 2 - 1;
                        bool isMoved = false;
                        int pllCheck = pllLast - 1;
                        // PLL rows are searched downward from pllLast - 1 and stop at row 1, so
                        // row 0 is never a target.
                        while (!isMoved && pllCheck >= 1)
                        {
                            double[] pllRow = new double[muxPllTemp.GetLength(1)];
                            for (int i = 0; i < pllRow.Length; i++) pllRow[i] = muxPllTemp[pllCheck, i];

                            // A candidate row must either equal the last pair's PLL row or be the
                            // empty pattern {0,-1,-1,-1}.
                            bool isSameAsLast = pllRow[0] == muxPllTemp[pllLast, 0] && pllRow[1] == muxPllTemp[pllLast, 1]
                                                && pllRow[2] == muxPllTemp[pllLast, 2] && pllRow[3] == muxPllTemp[pllLast, 3];
                            bool isEmpty = pllRow[0] == 0d && pllRow[1] == -1d && pllRow[2] == -1d && pllRow[3] == -1d;

                            if (isSameAsLast || isEmpty)
                            {
                                // The output moves into slot 2 * pllCheck - 1 only when both its
                                // yx and its divider are -1. For pllCheck 2 that is slot 3.
                                if (yxTemp[2 * pllCheck - 1] == -1d && pdivTemp[0, 2 * pllCheck - 1] == -1d)
                                {
                                    yxTemp[2 * pllCheck - 1] = yxTemp[lastYx];
                                    pdivTemp[0, 2 * pllCheck - 1] = pdivTemp[0, lastYx];
                                    if (pllCheck > 0)
                                    {
                                        // The row below the candidate is read from muxPLL, the
                                        // state before any move, and compared with the last pair's
                                        // PLL row.
                                        bool isSamePll = muxPLL[pllCheck - 1, 0] == muxPllTemp[pllLast, 0]
                                                         && muxPLL[pllCheck - 1, 1] == muxPllTemp[pllLast, 1]
                                                         && muxPLL[pllCheck - 1, 2] == muxPllTemp[pllLast, 2]
                                                         && muxPLL[pllCheck - 1, 3] == muxPllTemp[pllLast, 3];
                                        // When the dividers match and the PLL row is the same, the
                                        // move is expressed through the mux code. Otherwise, the
                                        // mux is set to 1 and the last PLL row is copied into the
                                        // candidate row.
                                        if (pdivTemp[0, 2 * (pllCheck + 1) - 1] == pdivTemp[0, 2 * pllCheck - 1 - 2] && isSamePll)
                                        {
                                            muxYxTemp[0, 2 * (pllCheck + 1) - 1] = 0;
                                            bool isUsed = false;
                                            // isUsed is set when the loop body runs at least once
                                            // before it meets a muxPllTemp value of 1.
                                            for (int j = 2 * (pllCheck + 1) + 2; j < Math.Min(2 * (pllCheck + 1) + 3, 8) - (2 * (pllCheck + 1) + 2); j++)
                                            {
                                                if (muxPllTemp[0, j] == 1d) break;
                                                isUsed = true;
                                            }
                                            bool isMuxUsed = muxYxTemp[0, 2 * (pllCheck + 1)] == 1 || isUsed;
                                            if (!isMuxUsed) pdivTemp[0, 2 * (pllCheck + 1) - 1] = 0d;
                                        }
                                        else
                                        {
                                            muxYxTemp[0, 2 * (pllCheck + 1) - 1] = 1;
                                            muxPllTemp[pllCheck, 0] = muxPllTemp[pllLast, 0];
                                            muxPllTemp[pllCheck, 1] = muxPllTemp[pllLast, 1];
                                            muxPllTemp[pllCheck, 2] = muxPllTemp[pllLast, 2];
                                            muxPllTemp[pllCheck, 3] = muxPllTemp[pllLast, 3];
                                        }
                                    }
                                    // The vacated last slot is cleared, and its PLL row returns to
                                    // the empty pattern.
                                    yxTemp[lastYx] = 0d;
                                    pdivTemp[0, lastYx] = 0d;
                                    muxYxTemp[0, lastYx] = 1;
                                    muxPllTemp[pllLast, 0] = 0d;
                                    muxPllTemp[pllLast, 1] = -1d;
                                    muxPllTemp[pllLast, 2] = -1d;
                                    muxPllTemp[pllLast, 3] = -1d;
                                }
                                else
                                {
                                    // Otherwise slot 2 * pllCheck is used, but only when both its
                                    // yx and its divider are 0. It gets mux 2.
                                    if (yxTemp[2 * pllCheck] == 0d && pdivTemp[0, 2 * pllCheck] == 0d)
                                    {
                                        yxTemp[2 * pllCheck] = yxTemp[lastYx];
                                        pdivTemp[0, 2 * pllCheck] = pdivTemp[0, lastYx];
                                        muxYxTemp[0, 2 * pllCheck] = 2;
                                        for (int i = 0; i < muxPllTemp.GetLength(1); i++) muxPllTemp[2 * pllCheck, i] = muxPllTemp[pllLast, i];
                                        yxTemp[lastYx] = 0d;
                                        pdivTemp[0, lastYx] = 0d;
                                        muxYxTemp[0, lastYx] = 1;
                                        muxPllTemp[pllLast, 0] = 0d;
                                        muxPllTemp[pllLast, 1] = -1d;
                                        muxPllTemp[pllLast, 2] = -1d;
                                        muxPllTemp[pllLast, 3] = -1d;
                                    }
                                }
                                // The search ends at the first matching row, even if neither slot
                                // test allowed a move.
                                isMoved = true;
                            }
                            pllCheck--;
                        }
                    }
                }

                // Only the mux codes from the temporary copies are written back. yx, pdiv and
                // muxPLL keep their values from before the tail move.
                muxYx = new int[muxYxTemp.GetLength(0), muxYxTemp.GetLength(1)];
                for (int i = 0; i < muxYxTemp.GetLength(0); i++)
                    for (int j = 0; j < muxYxTemp.GetLength(1); j++) muxYx[i, j] = muxYxTemp[i, j];
            }

            // Each divider is truncated toward zero by the int cast.
            for (int i = 0; i < pdiv.GetLength(1); i++) pdiv[0, i] = (int)pdiv[0, i];

            // Every PLL value is shifted up by one, so the empty pattern {0,-1,-1,-1} becomes
            // {1,0,0,0}.
            for (int i = 0; i < muxPLL.GetLength(0); i++)
                for (int j = 0; j < muxPLL.GetLength(1); j++) muxPLL[i, j] = muxPLL[i, j] + 1d;

            // Slot 0's mux is recoded: 1 becomes 0, and any other value becomes 1.
            if (muxYx[0, 0] == 1) muxYx[0, 0] = 0; else muxYx[0, 0] = 1;

            // Odd slots are recoded the same way, while even slots keep their codes. The bound
            // pdiv.Length is 9 for the single-row pdiv.
            for (int i = 1; i < pdiv.Length; i++)
            {
                if (i % 2 == 1)
                {
                    if (muxYx[0, i] == 1) muxYx[0, i] = 0; else muxYx[0, i] = 1;
                }
            }

            // Column 0 is inverted, so 1 becomes 0 and anything else becomes 1. A row equal to {0,
            // fin, 0, 0} is first set to 1, so it ends at 0, as the shifted empty row {1,0,0,0}
            // does.
            for (int i = 0; i < muxPLL.GetLength(0); i++)
            {
                if (muxPLL[i, 0] == 0d && muxPLL[i, 1] == fin && muxPLL[i, 2] == 0d && muxPLL[i, 3] == 0d)
                {
                    muxPLL[i, 0] = 1d;
                }
                if (muxPLL[i, 0] == 1d) muxPLL[i, 0] = 0d;
                else muxPLL[i, 0] = 1d;
            }
        }
    }
}
