/*
 * Two static planning steps for the wizard's clock outputs, both working on caller-owned arrays
 * passed by ref. bypassPLLGenerator picks VCO frequencies that are whole multiples of the input
 * frequency and below pdivMax times it. It gathers the output indices tied to them, de-duplicates
 * them, and keeps only outputs whose frequency goes evenly into fin. generateMuxAndDiv takes the
 * placement result outputsLocate3 gives for PLL k and writes it into the nine-slot yx, muxYx, pdiv
 * and muxPLL arrays. It then reports the next free slot and whether the setup fits.
 */
using System.Windows.Forms;
using System.Management;


namespace CDCE949Project
{
    public partial class WizardForm : Form
    {

        #region C Sharp Methods







        /// <summary>
        /// All three ref arrays are rebuilt from scratch. fvcoBypass keeps one entry per
        /// zero-remainder VCO, and entries that fail the pdivMax test stay 0.0. divPCombskipIndex
        /// and outputIndexToPLLBypass come out de-duplicated, and the latter is then filtered
        /// against fin.
        /// </summary>
        public static void bypassPLLGenerator(double[, ,] divPComb, int[,] fvcoPerPLL, double[] fvco, double fin, int pdivMax, double[] fOut, ref int[] divPCombskipIndex, ref int[] outputIndexToPLLBypass, ref double[] fvcoBypass)
        {

            divPCombskipIndex = new int[0];
            int[] divPCombfind = new int[0];
            outputIndexToPLLBypass = new int[0];

            // The remainder is taken in double precision, so only exact floating-point multiples
            // give 0. For example, 200 % 25 = 0, but 210 % 25 = 10.
            double[] fvcoDiv = new double[fvco.Length];
            for (int i = 0; i < fvco.Length; i++)
                fvcoDiv[i] = fvco[i] % fin;

            int[] fvcoBypassIndex = findIndexWhere(fvcoDiv, 0);


            fvcoBypass = new double[fvcoBypassIndex.Length];

            for (int k = 0; k < fvcoBypassIndex.Length; k++)
            {
                // The ratio is the divider a bypass path would need. It must stay strictly below
                // pdivMax: with fin = 25 and pdivMax = 8, a VCO of 200 gives 8 and is rejected.
                if ((fvco[fvcoBypassIndex[k]] / fin) < pdivMax)
                {
                    fvcoBypass[k] = fvco[fvcoBypassIndex[k]];

                    int[] res1 = new int[0];
                    int[] res2 = new int[0];
                    findIndexWhere(fvcoPerPLL, fvcoBypassIndex[k], ref res1, ref res2);

                    // Both lookup results must be non-empty. res2[0] feeds the skip list and
                    // res1[0] selects the divPComb slice, so an empty array would throw on index
                    // 0.
                    if (res2.Length > 0)
                    {
                        if (res1.Length > 0)
                        {

                            //Resize array by 1 position
                            int[] temp = new int[0];
                            // divPCombskipIndex is grown to k + 1 slots when slot k does not exist
                            // yet. New slots are filled with -1 so that VCOs skipped earlier in
                            // the loop leave a -1 marker rather than 0.
                            if ((divPCombskipIndex.Length - 1) < k)
                            {
                                temp = new int[k + 1];
                                for (int i = 0; i < temp.Length; i++)
                                    temp[i] = -1;

                                for (int i = 0; i < divPCombskipIndex.Length; i++)
                                    temp[i] = divPCombskipIndex[i];

                                divPCombskipIndex = new int[temp.Length];
                                for (int i = 0; i < divPCombskipIndex.Length; i++)
                                    divPCombskipIndex[i] = temp[i];
                            }


                            divPCombskipIndex[k] = res2[0];
                            // Reads the first row of divPComb across its second dimension for
                            // combination res1[0]. The non-zero positions of this row are taken as
                            // the outputs tied to this VCO and are appended to
                            // outputIndexToPLLBypass.
                            double[] divPCombFind = new double[divPComb.GetLength(1)];

                            for (int j = 0; j < divPComb.GetLength(1); j++)
                                divPCombFind[j] = divPComb[0, j, res1[0]];

                            int[] divPCombIndex = findIndexWhereNot(divPCombFind, 0);

                            int[] lessone = new int[outputIndexToPLLBypass.Length];
                            for (int i = 0; i < outputIndexToPLLBypass.Length; i++)
                                lessone[i] = outputIndexToPLLBypass[i];

                            //Resize array
                            outputIndexToPLLBypass = AddTwoArrays(lessone, divPCombIndex);

                        }
                    }

                }
            }

            for (int i = 0; i < divPCombfind.Length; i++)
            {
                if (divPCombfind[i] == 1)
                    continue;
                else
                    divPCombskipIndex[i] = divPCombskipIndex[i] - 1;
            }
            int[] thefIndex;
            // When no VCO reached the skip-index step, fvcoBypass is cleared. Any 0.0 placeholders
            // or stored values are then dropped together with the empty index lists.
            if (divPCombskipIndex.Length > 0)
            {
                int[] lt = new int[divPCombskipIndex.Length];
                thefIndex = new int[0];
                for (int i = 0; i < divPCombskipIndex.Length; i++)
                    lt[i] = divPCombskipIndex[i];

                // Copies are passed as input because unique writes its result into the same ref
                // array. thefIndex is only a required output here and is not used afterwards.
                unique(lt, ref divPCombskipIndex, ref thefIndex);

                int[] lll = new int[outputIndexToPLLBypass.Length];

                for (int i = 0; i < outputIndexToPLLBypass.Length; i++)
                    lll[i] = outputIndexToPLLBypass[i];

                unique(lll, ref outputIndexToPLLBypass, ref thefIndex);
            }
            else
                fvcoBypass = new double[0];

            int[] result = new int[0];

            //Keep only bypass outputs whose frequency divides the input frequency
            for (int i = 0; i < outputIndexToPLLBypass.Length; i++)
            {
                // The integer-truncated quotient times fOut must give back fin exactly. With fin =
                // 25, an output of 12.5 gives 2 × 12.5 = 25 and is kept, while 10 gives 2 × 10 =
                // 20 and is dropped.
                if ((int)(fin / fOut[outputIndexToPLLBypass[i]]) * fOut[outputIndexToPLLBypass[i]] == fin)
                    result = AddTwoArrays(result, i);
            }

            int[] chown = new int[outputIndexToPLLBypass.Length];


            for (int i = 0; i < outputIndexToPLLBypass.Length; i++)
                chown[i] = outputIndexToPLLBypass[i];

            // The filtered list is rebuilt from the kept positions in result, so it keeps the
            // earlier order.
            outputIndexToPLLBypass = new int[result.Length];
            for (int i = 0; i < outputIndexToPLLBypass.Length; i++)
                outputIndexToPLLBypass[i] = -1;

            for (int i = 0; i < result.Length; i++)
                outputIndexToPLLBypass[i] = chown[result[i]];

        }


        /// <summary>
        /// Works on a single PLL, k. yx, muxYx, pdiv and muxPLL are updated in place only when some
        /// divider in pdivPComRow differs from 1. Otherwise validSetup stays 1, finalIndex equals
        /// initialIndex, and maskYxIndex is left untouched.
        /// </summary>
        public static void generateMuxAndDiv(int k, double[, ,] divPComb, int[,] yxPerPLL, int[] noOutputsPerComb, int[] divPCombRowSel, int[] divPCombDiffNo, int initialIndex, int[,] fvcoPerPLL,double[] fvco, ref int[] maskYxIndex, ref double[,] pdiv, ref int[,] muxYx, ref double[,] muxPLL, ref int[] yx, double[] pdivPComRow, int bypass, double fin, int[] sscComb, int useOnlyPdiv1, ref int validSetup, ref int finalIndex, int[] yx0, double[] foutNew, double[] fout0Aux, int[] sscPer0, int[] sscOff0)
        {
            validSetup = 1;
            finalIndex = initialIndex;

            double[,] pdivChartTemp2 = new double[0, 0];
            int[,] muxYxchartTemp = new int[0, 0];
            double[,] muxPLLchartTemp = new double[0, 0];
            int[] yxnew = new int[0];
            int[] yx1 = new int[0];
            int[] sscCombFinal = new int[0];

            int[] yxfind = new int[9];



            // Subtracting 1 makes any divider of 1 count as zero. The NNZ test therefore passes
            // only when at least one divider is something other than 1.
            double[] pdivAux = new double[pdivPComRow.Length];
            for (int i = 0; i < pdivPComRow.Length; i++)
                pdivAux[i] = pdivPComRow[i] - 1;


            if (NNZ(pdivAux) > 0)
            {
                outputsLocate3(divPComb, yxPerPLL, noOutputsPerComb, divPCombRowSel, divPCombDiffNo, pdivPComRow, initialIndex, fvco[fvcoPerPLL[k, divPCombRowSel[k]]], muxPLL, pdiv, muxYx, yx, bypass, fin, sscComb, useOnlyPdiv1, ref pdivChartTemp2, ref muxYxchartTemp, ref muxPLLchartTemp, ref yxnew, ref yx1, ref sscCombFinal);

                // The first slot where the new assignment differs from the current yx becomes the
                // start of the copy range. It is capped at 8, the last of the nine slots.
                for (int i = 0; i < yxfind.Length; i++)
                    yxfind[i] = yxnew[i] - yx[i];

                int[] yxfindNZZ = new int[findIndexWhereNot(yxfind, 0).Length];
                yxfindNZZ = findIndexWhereNot(yxfind, 0);

                if (yxfindNZZ.Length > 0)
                    initialIndex = yxfindNZZ[0];

                if (initialIndex > 8)
                    initialIndex = 8;


                int[] find = findIndexWhereNot(yxnew, -1);
                // The last slot that is not -1 in yxnew is moved to the next odd index. For
                // example, 4 becomes 5 and 3 becomes 5, so slots appear to be consumed in pairs.
                finalIndex = find[find.Length - 1];

                if (((finalIndex + 1) % 2) == 1)
                {
                    finalIndex = finalIndex + 1;
                }
                else
                    finalIndex = finalIndex + 2;


                if ((finalIndex + 1) > 9)
                    validSetup = 0;	//give error invalid solution
                else
                    validSetup = 1;	//it's ok

                int tempIndex = 0;
                // A finalIndex above 8 means the outputs overflow the nine slots. The copy then
                // stops at slot 8 instead of reading past the arrays.
                if ((finalIndex + 1) > 9)
                {
                    tempIndex = 9 - 1;
                }
                else
                    tempIndex = finalIndex - 1;

                // Only yx and muxYx are copied for the changed range, for example slots 2 through
                // 4 when initialIndex is 2 and finalIndex is 5. pdiv and muxPLL are overwritten in
                // full just below.
                for (int i = initialIndex; i <= tempIndex; i++)
                {
                    yx[i] = yxnew[i];
                    muxYx[0, i] = muxYxchartTemp[0, i];

                }


                for (int i = 0; i < 9; i++)
                    pdiv[0, i] = pdivChartTemp2[0, i];

                for (int i = 0; i < muxPLL.GetLength(0); i++)
                    for (int j = 0; j < muxPLL.GetLength(1); j++)
                        muxPLL[i, j] = muxPLLchartTemp[i, j];

                int[] yx0comp2 = new int[yx.Length];
                for (int i = 0; i < yx.Length; i++)
                    yx0comp2[i] = yx[i];

                // Works on a copy so that yx itself keeps the new assignment. The mapping back to
                // the original values is applied only when building the mask.
                recoverOriginalArrayValues(ref yx0comp2, yx0, foutNew, fout0Aux, sscComb, sscPer0, sscOff0);

                int[] yx0index = findIndexWhereNot(yx0comp2, -1);

                int[] yx0indexed = new int[yx0index.Length];

                for (int i = 0; i < yx0index.Length; i++)
                    yx0indexed[i] = yx0comp2[yx0index[i]];

                int[] chownzero = new int[yx0indexed.Length];

                for (int i = 0; i < yx0indexed.Length; i++)
                    chownzero[i] = 0;

                int[] valsOut = new int[yx0indexed.Length];

                sparse(yx0indexed, chownzero, ref valsOut);
                maskYxIndex = new int[redimensionArray(valsOut, 9).Length]; // matrix1 by 9
                maskYxIndex = redimensionIndexArray(valsOut, 9);

                // Entries that come out as 0 become -1 and all others become 0, which inverts the
                // sparse result into the mask format the caller reads.
                for (int i = 0; i < maskYxIndex.Length; i++)
                    if (maskYxIndex[i] == 0)
                        maskYxIndex[i] = -1;
                    else
                        maskYxIndex[i] = 0;

            }

        }

        #endregion
    }
}
