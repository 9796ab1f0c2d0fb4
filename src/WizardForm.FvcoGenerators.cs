/*
 * Searches for VCO frequencies that can serve a set of requested output frequencies from one input
 * frequency through integer output dividers. Each generator lists, for every output, the multiples
 * of that output lying between its divider bounds, and snaps every candidate to a frequency the
 * PLL can reach through mnpqrGenerator and CalculatorForm. It then orders the candidates by
 * accumulated ppm error across outputs and returns, column by column, each output's divider and
 * signed ppm error. fvcoGeneratorPdiv1 covers outputs whose smallest divider exceeds 127, plus
 * those reachable by dividing fin directly; FvcoGenerator covers outputs whose smallest divider is
 * at most 127. OutputsPerPLL groups candidate columns of such an error matrix that share the same
 * per-output pattern, and the remaining members fill fixed test tables and resize arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph; // Gráficos

namespace CDCE949Project
{
    public partial class WizardForm : Form
    {
        #region Private Members

        //← --- Sub Member Functions - this (1)
        //** This function is used to allocate value the global variables for testing purposes.
        /// <summary>
        /// This function is used to allocate value the global variables for testing purposes.
        /// </summary>
        /// <param name="pdivPComRowMatrix">pdivPComRowMatrix</param>
        /// <param name="endIndex">endIndex</param>
        /// <param name="muxYxMatrix">muxYxMatrix</param>
        /// <param name="pdivMatrix">pdivMatrix</param>
        /// <param name="yxMatrix">yxMatrix</param>
        public static void gGenTestVar(
                                       ref int[,] pdivPComRowMatrix,
                                       ref int[] endIndex,
                                       ref int[,] muxYxMatrix,
                                       ref int[,] pdivMatrix,
                                       ref int[,] yxMatrix
                                      )
        {
            // A fixed 10 × 9 table is handed back through the ref argument, so the caller's
            // previous array is replaced rather than filled. All five arrays are rebuilt on each
            // call, so any edits a caller made to earlier results do not survive.
            pdivPComRowMatrix = new int[10, 9]{ {  20,  20,  20,  20,  20,  20,  20,  20,  20 }, 
			                               {  20,  20,  20,  20,  20,  20,  20,  30,  30 }, 
			                               {  20,  20,  20,  20,  20,  30,  20,  20,  30 }, 
			                               {   0,  20,  20,  20,  20,  30,  20,  10,  30 }, 
			                               {  20,  20,  20,  20,  20,  30,  20,  10,  30 }, 
			                               {   0,  20,  20,  20,   0,  30,  30,  30,  30 }, 
			                               {   0,  20,   0,   0,   0,  30,  30,  30,  30 }, 
			                               {   0,  20,   0,   0,   0,  30,  40,  10,  50 }, 
			                               {   0,  20,   0,  70,  60,  30,  40,  10,  50 }, 
			                               {  80,  20,  80,  70,  60,  30,  40,  10,  50 } };

            // There is one entry per row of the tables, and each is set to 9, which equals their
            // column count.
            endIndex = new int[10] { 9, 9, 9, 9, 9, 9, 9, 9, 9, 9 };

            // The size comes from the initializer: 10 rows of 9 values, like the other tables
            // here.
            muxYxMatrix = new int[,]{ { 1, 0, 0, 0, 0, 0, 0, 0, 0 },
                                    { 1, 0, 0, 0, 0, 0, 2, 0, 2 },
                                    { 1, 0, 0, 0, 0, 0, 2, 0, 2 },
                                    { 1, 0, 0, 0, 2, 0, 2, 0, 2 },
                                    { 1, 0, 0, 0, 0, 0, 2, 0, 2 },
                                    { 1, 0, 0, 0, 2, 0, 0, 0, 0 },
                                    { 1, 0, 0, 0, 2, 0, 0, 0, 0 },
                                    { 1, 1, 2, 0, 2, 0, 2, 0, 0 },
                                    { 1, 1, 2, 1, 2, 0, 2, 0, 2 },
                                    { 1, 1, 0, 1, 2, 1, 2, 1, 2 } };

            pdivMatrix = new int[,] { {  20,  20,   0,  20,   0,  20,     0,   0,   0 }, 
		                              {  20,  20,   0,  30,   0,  30,    20,   0,  20 }, 
		                              {  20,  20,   0,  30,   0,  30,    20,   0,  20 }, 
		                              {  20,  30,   0,  10,    20,   0,     20,  0,  30 }, 
		                              {  20,  20,   0,  30,   0,   10,     20,  0,  30 }, 
		                              {  30,  20,   0,  20,  30,     0,    0,   0,   0 }, 
		                              {  30,  20,   0,   0,  30,     0,    0,   0,   0 }, 
		                              {  10,  50,  20,   0,  30,     0,   40,   0,   0 }, 
		                              {  10,  60,  20,  70,  30,     0,   40,   0,  50 }, 
		                              {  80,  40,   0,  50,  10,    60,   20,  70,  30 } };

            yxMatrix = new int[,] { { 1, 2, 3, 4, 5, 6, 7,  9, 8 }, 
		                            { 1, 2, 3, 4, 5, 8, 6,  9, 7 }, 
		                            { 1, 2, 3, 4, 5, 6, 7,  9, 8 }, 
		                            { 1, 3, 4, 9, 5, 8, 7,  0, 6 }, 
		                            { 1, 2, 3, 4, 0, 9, 7,  8, 6 }, 
		                            { 1, 7, 8, 2, 9, 4, 3,  0, 0 }, 
		                            { 1, 7, 8, 2, 9, 0, 0,  0, 0 }, 
		                            { 1, 9, 2, 0, 6, 0, 7,  0, 0 }, 
		                            { 1, 5, 2, 4, 6, 0, 7,  0, 9 }, 
		                            { 1, 7, 3, 9, 8, 5, 2,  4, 6 } };
        }

        /// <summary>
        /// Function is responsable to find the combinations fOut/fVco when Pdiv (D0:D8) of each output is equal to 1.
        /// </summary>
        /// <param name="fOut">fOut</param>
        /// <param name="fin">fin</param>
        /// <param name="fvco">fvco</param>
        /// <param name="pDiv">pDiv</param>
        /// <param name="errorppm">errorppm</param>
        /// <param name="outUsingPdiv1Index">outUsingPdiv1Index</param>
        /// <param name="outNotGeneratableIndex">outNotGeneratableIndex</param>
        public static void fvcoGeneratorPdiv1(
                                              double[] fOut,
                                              double fin,
                                              ref double[] fvco,
                                              ref int[,] pDiv,
                                              ref double[,] errorppm,
                                              ref int[] outUsingPdiv1Index,
                                              ref int[] outNotGeneratableIndex
                                              )
        {
            //---------
            int TSdim;

            // These bounds set the candidate range per output. floor(fmin / fOut) gives the
            // largest divider mydiv, and ceil(fmax / fOut) gives the smallest divider divv, both
            // in the same unit as fOut. Example: fOut = 0.5 gives mydiv = 460 and divv = 160, so
            // the 301 dividers from 160 to 460 are tried.
            const int fmin = 230;//MHz
            const int fmax = 80;//MHz
            const int mmax = 127;//PLL divider
            const int nmax = 1023;//PPL multiplier
            //
            int[] mydiv = new int[fOut.Length];
            // The int constant is divided by a double, so the quotient is fractional before
            // Math.Floor. Any divider above nmax is then clamped to nmax, so no candidate exceeds
            // 1023 times its output.
            for (int i = 0; i < fOut.Length; i++) mydiv[i] = (int)Math.Floor(fmin / fOut[i]);

            //
            int[] listOfNearestIntegerFreqIndex = findIndexWhereGreater(mydiv, nmax);

            //
            for (int i = 0; i < listOfNearestIntegerFreqIndex.Length; i++) mydiv[listOfNearestIntegerFreqIndex[i]] = nmax;

            // divv is the smallest divider whose product with fOut reaches fmax, and it decides
            // the path an output takes: above mmax it needs this pass, and above nmax it is
            // reported as not generatable.
            int[] divv = new int[fOut.Length];
            for (int i = 0; i < fOut.Length; i++) divv[i] = (int)Math.Ceiling(fmax / fOut[i]);

            //
            int[] listOfOutofRangeIndex = findIndexWhereGreater(divv, mmax);
            // This keeps outputs with divv up to nmax. Intersected with the list above, it leaves
            // those with mmax < divv ≤ nmax. For example, divv = 160 qualifies, while 100 or 2000
            // does not.
            int[] listOfGenerabelOutIndex = findIndexWhereSmaller(divv, nmax + 1);

            // Combine 'listOfOutofRangeIndex' and 'listOfGenerabelOutIndex'
            List<int> outOfRangeAndGenerabelIndexList = new List<int>();
            //
            for (int i = 0; i < listOfOutofRangeIndex.Length; i++)
            {
                // A plain nested search builds the intersection, and the result keeps the order of
                // listOfOutofRangeIndex.
                for (int j = 0; j < listOfGenerabelOutIndex.Length; j++)
                {
                    if (listOfOutofRangeIndex[i] == listOfGenerabelOutIndex[j])
                    {
                        //
                        outOfRangeAndGenerabelIndexList.Add(listOfOutofRangeIndex[i]);
                        // Stopping at the first match adds an index once, even if the second list
                        // holds it twice.
                        break;
                    }
                }
            }
            // outUsingPdiv1Index lists the outputs this PLL pass serves. Its length, TSdim,
            // decides below whether the pass runs at all.
            outUsingPdiv1Index = outOfRangeAndGenerabelIndexList.ToArray();
            // Outputs whose smallest divider already exceeds nmax are returned separately and take
            // no further part in the search.
            outNotGeneratableIndex = findIndexWhereGreater(divv, nmax);
            TSdim = outUsingPdiv1Index.Length;

            //
            if (TSdim > 0)
            {
                // maxTermos becomes the widest divider span, mydiv - divv, among the selected
                // outputs. It sizes the candidate tables and is later reused as the running column
                // count.
                int maxTermos = 0;
                int minTermos = 0;
                int maxTermosId = 0;
                int minTermosId = 0;

                //
                for (int i = 0; i < outUsingPdiv1Index.Length; i++)
                {
                    // The i == 0 test seeds both extremes with the first output, so a span below
                    // the initial 0 is still recorded.
                    if ((maxTermos < mydiv[outUsingPdiv1Index[i]] - divv[outUsingPdiv1Index[i]]) || (i == 0))
                    {
                        //
                        maxTermos = mydiv[outUsingPdiv1Index[i]] - divv[outUsingPdiv1Index[i]];
                        maxTermosId = i;
                    }
                    //
                    if ((minTermos > mydiv[outUsingPdiv1Index[i]] - divv[outUsingPdiv1Index[i]]) || (i == 0))
                    {
                        //
                        minTermos = mydiv[outUsingPdiv1Index[i]] - divv[outUsingPdiv1Index[i]];
                        minTermosId = i;
                    }
                }

                //
                int[,] terms = new int[outUsingPdiv1Index.Length, maxTermos + 1];
                // There is one row per selected output. terms holds each divider from divv to
                // mydiv, and terms2 holds divider × fOut as a decimal candidate frequency; cells
                // past a shorter row's span stay 0. With fOut = 0.5, the row runs 160, 161 … 460
                // and 80.0, 80.5 … 230.0.
                decimal[,] terms2 = new decimal[outUsingPdiv1Index.Length, maxTermos + 1];

                //
                for (int i = 0; i < TSdim; i++)
                {
                    // The column index is j - divv, so every row starts at column 0 whatever its
                    // first divider.
                    for (int j = divv[outUsingPdiv1Index[i]]; j <= mydiv[outUsingPdiv1Index[i]]; j++)
                    {
                        terms[i, j - divv[outUsingPdiv1Index[i]]] = j;
                        terms2[i, j - divv[outUsingPdiv1Index[i]]] = terms[i, j - divv[outUsingPdiv1Index[i]]] * (decimal)fOut[outUsingPdiv1Index[i]];
                    }
                }

                //
                decimal[] allTerms2 = RemoveDuplicatesAndSort(terms2, true, false);
                // allTerms2 pools the candidate frequencies of all outputs through
                // RemoveDuplicatesAndSort. pDiv is first sized for the whole pool and trimmed
                // afterwards.
                pDiv = new int[outUsingPdiv1Index.Length, allTerms2.Length];
                int allTerms2Length = allTerms2.Length;

                //
                List<int> mypDiv = new List<int>();

                //
                List<int[]> rowPDIV = new List<int[]>();
                List<int> rowArr = new List<int>();
                List<decimal> rowPDIVVal = new List<decimal>();

                //
                for (int j = 0; j < outUsingPdiv1Index.Length; j++)
                {
                    //
                    mypDiv = new List<int>();
                    // Only the first row scans the whole pool. Each later row scans just as many
                    // columns as the previous row kept below nmax.
                    if (j > 0)
                    {
                        allTerms2Length = maxTermos;
                    }

                    //
                    for (int i = 0; i < allTerms2Length; i++)
                    {
                        //
                        pDiv[j, i] = (int)MatLabRound(allTerms2[i] / (decimal)fOut[outUsingPdiv1Index[j]]);
                        //
                        if (pDiv[j, i] < nmax) mypDiv.Add(i);
                    }
                    //
                    maxTermos = mypDiv.Count;
                    // The frequency list is rebuilt for every row, so after the loop rowPDIVVal
                    // holds only the last row's frequencies, and those become fvco.
                    rowArr = new List<int>();
                    rowPDIVVal = new List<decimal>();

                    //
                    for (int i = 0; i < mypDiv.Count; i++)
                    {
                        // This copies the first mypDiv.Count dividers of the row, which is the
                        // prefix length the final table uses.
                        rowArr.Add(pDiv[j, i]);
                        rowPDIVVal.Add(allTerms2[i]);
                    }

                    //
                    rowPDIV.Add(rowArr.ToArray());
                }

                // Rows only shrink, so the last row's count (maxTermos) is the width every row fills.
                pDiv = new int[rowPDIV.ToArray().GetLength(0), maxTermos];
                // rowPDIV.ToArray() yields an array of rows, so GetLength(0) is the number of
                // selected outputs.
                for (int i = 0; i < rowPDIV.ToArray().GetLength(0); i++)
                {
                    for (int j = 0; j < maxTermos; j++) pDiv[i, j] = rowPDIV.ToArray()[i][j];
                }

                //
                allTerms2 = rowPDIVVal.ToArray();
                // The decimal candidates go back to double for the PLL calculation.
                fvco = new double[allTerms2.Length];
                for (int i = 0; i < fvco.Length; i++) fvco[i] = (double)allTerms2[i];

                //
                UInt32 resultM = 0;
                UInt32 resultN = 0;
                UInt32 resultP = 0;
                UInt32 resultQ = 0;
                UInt32 resultR = 0;

                double[] someVal = new double[fvco.Length];
                // Each candidate is replaced by the frequency mnpqrGenerator reports for fin. The
                // M, N, P, Q and R values are overwritten on every iteration.
                for (int i = 0; i < fvco.Length; i++) mnpqrGenerator(fin, fvco[i], ref someVal[i], ref resultM, ref resultN, ref resultP, ref resultQ, ref resultR);
                // fvco is reallocated at the same length and now holds the reachable frequencies
                // in pool order.
                fvco = new double[someVal.Length];
                for (int i = 0; i < fvco.Length; i++) fvco[i] = someVal[i];

                //
                bubbleSortIndex(fvco, "descend");

                //
                double[,] trow = new double[outUsingPdiv1Index.Length, fvco.Length];
                // For every output and candidate, trow is the output frequency obtained with the
                // nearest integer divider, and trowErr is its absolute error in ppm. Example: fvco
                // = 400 and fOut = 0.63 give divider 635, an output of 0.629921 and about 125 ppm.
                double[,] trowErr = new double[outUsingPdiv1Index.Length, fvco.Length];
                for (int i = 0; i < pDiv.GetLength(0); i++)
                {
                    for (int j = 0; j < fvco.Length; j++)
                    {
                        //
                        trow[i, j] = fvco[j] / MatLabRound(fvco[j] / fOut[outUsingPdiv1Index[i]]);
                        trowErr[i, j] = Math.Pow(10, 6) * Math.Abs(fOut[outUsingPdiv1Index[i]] - trow[i, j]) / fOut[outUsingPdiv1Index[i]];
                    }
                }

                //
                double[] somme = new double[fvco.Length];
                // somme accumulates, per candidate column, the error over all selected outputs, so
                // a column that suits every output gets a small total. odu keeps the column order
                // from before the reordering.
                double[] odu = new double[fvco.Length];

                for (int i = 0; i < outUsingPdiv1Index.Length; i++)
                {
                    for (int j = 0; j < fvco.Length; j++)
                    {
                        //
                        somme[j] = somme[j] + Math.Abs(trowErr[i, j]);
                    }
                }
                //
                for (int i = 0; i < fvco.Length; i++) odu[i] = fvco[i];

                //
                double[] somme2 = new double[somme.Length];
                // The sums are copied first so that somme keeps its original order for the lookup
                // through sumIdx.
                for (int i = 0; i < somme2.Length; i++) somme2[i] = somme[i];
                int[] sumIdx = new int[somme2.Length];
                // sumIdx gives, for each position in ascending order of total error, the original
                // column number.
                sumIdx = bubbleSortIndex(somme2, "ascend");
                double[] newSomme = new double[fvco.Length];
                for (int i = 0; i < fvco.Length; i++)
                {
                    //
                    fvco[i] = odu[sumIdx[i]];
                    // fvco and newSomme are reordered together, which puts the candidate with the
                    // lowest summed error in column 0.
                    newSomme[i] = somme[sumIdx[i]];
                }

                //
                bubbleSortIndex(newSomme, "ascend");

                //
                pDiv = new int[outUsingPdiv1Index.Length, maxTermos];
                // A second trimming pass runs over the reordered candidates, starting from the
                // column count left by the first pass. Each row keeps as many leading columns as
                // it had dividers below nmax.
                mypDiv = new List<int>();
                rowPDIV = new List<int[]>();
                rowArr = new List<int>();
                rowPDIVVal = new List<decimal>();
                for (int i = 0; i < pDiv.GetLength(0); i++)
                {
                    //
                    mypDiv = new List<int>();

                    //
                    for (int j = 0; j < maxTermos; j++)
                    {
                        //
                        pDiv[i, j] = (int)MatLabRound(fvco[j] / fOut[outUsingPdiv1Index[i]]);
                        // The strict < nmax test means a divider of exactly 1023 is not counted.
                        if (pDiv[i, j] < nmax) mypDiv.Add(j);
                    }

                    //
                    maxTermos = mypDiv.Count;
                    rowArr = new List<int>();
                    rowPDIVVal = new List<decimal>();
                    for (int j = 0; j < mypDiv.Count; j++)
                    {
                        //
                        rowArr.Add(pDiv[i, j]);
                        // As in the first pass, only the last row's frequency list survives, and
                        // its length equals the final maxTermos.
                        rowPDIVVal.Add((decimal)fvco[j]);
                    }
                    //
                    rowPDIV.Add(rowArr.ToArray());
                }
                // As in the first pass, the last row's count is the width every row fills.
                pDiv = new int[rowPDIV.ToArray().GetLength(0), maxTermos];
                for (int i = 0; i < rowPDIV.ToArray().GetLength(0); i++)
                {
                    for (int j = 0; j < maxTermos; j++) pDiv[i, j] = rowPDIV.ToArray()[i][j];
                }
                //
                allTerms2 = rowPDIVVal.ToArray();
                // fvco is narrowed to the kept columns, still in ascending order of summed error.
                fvco = new double[allTerms2.Length];
                for (int i = 0; i < fvco.Length; i++) fvco[i] = (double)allTerms2[i];
                //
                errorppm = new double[outUsingPdiv1Index.Length, fvco.Length];
                // errorppm is signed and scaled by 10^6: it is positive when fvco / pDiv falls
                // below the requested output and negative when it lies above.
                for (int i = 0; i < pDiv.GetLength(0); i++)
                {
                    //
                    for (int j = 0; j < fvco.Length; j++)
                    {
                        //
                        errorppm[i, j] = Math.Pow(10, 6) * ((fOut[outUsingPdiv1Index[i]] - fvco[j] / pDiv[i, j]) / fOut[outUsingPdiv1Index[i]]);
                    }
                }
            }

            //
            double[] fvcoP = new double[0];
            int[] aux = new int[0];
            double[] Ns = new double[0];
            double[] generatedFvco = new double[0];
            double[] errPpm = new double[0];
            double[,] pDivi = new double[0, 0];
            // This is the direct path. An output whose rounded ratio fin / fOut lies above mmax
            // and at most nmax is taken as reachable by dividing fin itself. Example: fin = 25 and
            // fOut = 0.1 give divider 250 with zero error.
            for (int i = 0; i < fOut.Length; i++)
            {
                // aux collects the indexes of qualifying outputs, while Ns, generatedFvco and
                // errPpm hold the divider, the resulting frequency and its ppm deviation for each
                // of them.
                if (MatLabRound(fin / fOut[i]) > mmax && MatLabRound(fin / fOut[i]) <= nmax)
                {
                    //
                    aux = AddTwoArrays(aux, i);
                    Ns = AddTwoArrays(Ns, MatLabRound(fin / fOut[i]));
                    fvcoP = AddTwoArrays(fvcoP, fin);
                    generatedFvco = AddTwoArrays(generatedFvco, fin / MatLabRound(fin / fOut[i]));
                    errPpm = AddTwoArrays(errPpm, Math.Pow(10, 6) * Math.Abs(fOut[i] - fin / MatLabRound(fin / fOut[i])) / fOut[i]);
                }
            }
            // The direct path changes the result only when some output qualified. fin is then
            // placed ahead of the candidates, so column 0 stands for using fin and the other
            // columns for PLL candidates. When no output qualifies but TSdim > 0, the PLL-pass
            // results above are returned unchanged.
            if (aux.Length > 0)
            {
                //
                fvco = AddTwoArrays(fin, fvco);

                //
                int[] uFvcoP_IdxTmp = AddTwoArrays(aux, outUsingPdiv1Index);
                // uFvcoP_Idx comes from unique over the direct-path and PLL-path indexes together,
                // so an output found by both paths gets a single row.
                int[] uFvcoP_Idx = new int[0];

                //
                int[] e = new int[0];
                unique(uFvcoP_IdxTmp, ref uFvcoP_Idx, ref e);
                // The result tables are rebuilt with one row per output in uFvcoP_Idx and one
                // column per entry of the extended fvco.
                int[,] newPDiv = new int[uFvcoP_Idx.Length, fvco.Length];
                double[,] newErrPpm = new double[uFvcoP_Idx.Length, fvco.Length];

                //
                for (int i = 0; i < newErrPpm.GetLength(0); i++)
                {
                    //
                    for (int j = 0; j < newErrPpm.GetLength(1); j++) newErrPpm[i, j] = 0.0f;
                }
                //
                pDivi = new double[uFvcoP_Idx.Length, newPDiv.GetLength(1)];

                //
                for (int idx = 0; idx < uFvcoP_Idx.Length; idx++)
                {
                    //
                    if (findIndexWhere(outUsingPdiv1Index, uFvcoP_Idx[idx]).Length > 0)
                    {
                        // Outputs served by the PLL pass get a divider for every column, including
                        // the fin column.
                        for (int i = 0; i < fvco.Length; i++) newPDiv[idx, i] = (int)MatLabRound(fvco[i] / fOut[uFvcoP_Idx[idx]]);
                        for (int i = 0; i < newPDiv.GetLength(1); i++)
                        {
                            int myPdiv = newPDiv[idx, i];
                            // Dividers outside [mmax, nmax] are zeroed and given a substitute
                            // frequency of 10^9 × fOut. That makes the column's ppm error about
                            // 10^15, which dwarfs every usable column.
                            if (myPdiv > nmax || myPdiv < mmax)
                            {
                                newPDiv[idx, i] = 0;
                                pDivi[idx, i] = Math.Pow(10, 9) * fOut[uFvcoP_Idx[idx]];
                            }
                            else pDivi[idx, i] = fvco[i] / newPDiv[idx, i];
                        }
                        // Absolute ppm error per column, in the same form as the trowErr measure
                        // above.
                        for (int i = 0; i < pDivi.GetLength(1); i++) newErrPpm[idx, i] = Math.Pow(10, 6) * Math.Abs(fOut[uFvcoP_Idx[idx]] - pDivi[idx, i]) / fOut[uFvcoP_Idx[idx]];
                        double[] newErrPpmCol = new double[newErrPpm.GetLength(1)];
                        for (int i = 0; i < newErrPpmCol.Length; i++) newErrPpmCol[i] = newErrPpm[idx, i];
                        // Column 0 is then set to 100 × the row's largest error. For a PLL-path
                        // output, using fin directly therefore never scores better than any other
                        // column.
                        newErrPpm[idx, 0] = GetMax(newErrPpmCol) * 100;
                    }
                    else
                    {
                        // For outputs found only on the direct path, column 0 takes the rounded
                        // divider of fin and its ppm error. Every PLL column gets divider 0 and a
                        // large error value of 10^9 × fOut.
                        for (int i = 0; i < fvco.Length; i++)
                        {
                            if (i == 0)
                            {
                                newPDiv[idx, i] = (int)MatLabRound(fvco[0] / fOut[uFvcoP_Idx[idx]]);
                                pDivi[idx, i] = fvco[0] / newPDiv[idx, 0];
                                newErrPpm[idx, i] = Math.Pow(10, 6) * Math.Abs(fOut[uFvcoP_Idx[idx]] - pDivi[idx, 0]) / fOut[uFvcoP_Idx[idx]];
                            }
                            else
                            {
                                newPDiv[idx, i] = 0;
                                pDivi[idx, i] = 0.0f;
                                newErrPpm[idx, i] = (Math.Pow(10, 9) * fOut[uFvcoP_Idx[idx]]) * 1;
                            }
                        }
                    }
                }
                // These copies replace the caller's pDiv, errorppm and outUsingPdiv1Index. Rows
                // now follow uFvcoP_Idx rather than the PLL-only order.
                pDiv = new int[newPDiv.GetLength(0), newPDiv.GetLength(1)];
                for (int i = 0; i < newPDiv.GetLength(0); i++)
                {
                    for (int j = 0; j < newPDiv.GetLength(1); j++) pDiv[i, j] = newPDiv[i, j];
                }
                errorppm = new double[newErrPpm.GetLength(0), newErrPpm.GetLength(1)];
                for (int i = 0; i < newErrPpm.GetLength(0); i++)
                {
                    for (int j = 0; j < newErrPpm.GetLength(1); j++) errorppm[i, j] = newErrPpm[i, j];
                }
                outUsingPdiv1Index = new int[uFvcoP_Idx.Length];
                for (int i = 0; i < uFvcoP_Idx.Length; i++) outUsingPdiv1Index[i] = uFvcoP_Idx[i];
            }
            else if (TSdim == 0)
            {
                // When nothing is reachable from fin and no output needed the PLL pass, every
                // output is reset to empty.
                outUsingPdiv1Index = new int[0];
                fvco = new double[0];
                pDiv = new int[0, 0];
                errorppm = new double[0, 0];
            }
        }

        /// <summary>
        /// Function is responsable to find the combinations fOut/fVco when Pdiv (D0:D8) of each output is different of 1.
        /// </summary>
        /// <param name="fOut">fOut</param>
        /// <param name="fin">fin</param>
        /// <param name="fvco">fvco</param>
        /// <param name="pDiv">pDiv</param>
        /// <param name="errorPPM">errorPPM</param>
        public static void FvcoGenerator(double[] fOut, double fin, ref double[] fvco, ref uint[,] pDiv, ref double[,] errorPPM)
        {
            //
            const int fmin = 230;//MHz
            // As in fvcoGeneratorPdiv1, floor(fmin / fOut) is the largest divider and ceil(fmax /
            // fOut) the smallest, but here the largest is clamped to mmax. Example: fOut = 25
            // gives dividers 4 to 9, that is, candidates 100 to 225.
            const int fmax = 80; //MHz
            const int mmax = 127;//PLL divider

            //
            double[] div = new double[fOut.Length];

            //
            for (int i = 0; i < fOut.Length; i++) div[i] = Math.Floor(fmin / fOut[i]);

            //
            int[] listOfIndex = findIndexWhereGreater(div, mmax);

            //
            for (int i = 0; i < listOfIndex.Length; i++) div[listOfIndex[i]] = mmax;

            //
            double[] divv = new double[fOut.Length];

            //
            for (int i = 0; i < fOut.Length; i++) divv[i] = Math.Ceiling(fmax / fOut[i]);

            //
            int[] listOfOutofRangeIndex = findIndexWhereSmaller(divv, mmax + 1);
            // Only outputs whose minimum divider is at most 127 are handled here.
            double[] rangeInt = new double[listOfOutofRangeIndex.Length];

            //
            for (int i = 0; i < listOfOutofRangeIndex.Length; i++) rangeInt[i] = div[listOfOutofRangeIndex[i]] - divv[listOfOutofRangeIndex[i]];
            // rangeInt holds each handled output's span, div - divv. For fOut above fmin the span
            // is -1 (div 0, divv 1), and that output contributes an empty row.
            int maxTermos = 0;
            int minTermos = 0;
            double maxTermosId = 0;
            double minTermosId = 0;

            //
            GetMax(rangeInt, ref maxTermosId, ref maxTermos);
            // maxTermosId is the value that sizes each row's padding below.
            GetMin(rangeInt, ref minTermosId, ref minTermos);

            //
            int TSDim = listOfOutofRangeIndex.Length;
            // These scratch arrays are reused for every output row, and the first one is reused
            // again later for rounded dividers.
            double[] rangeIntOfRangeIndexTemp = new double[0];
            double[] divvOfRangeIndexTemp = new double[0];

            //
            double[] vec1 = new double[0];
            double[,] vecMatrix = new double[0, 0];
            double[,] terms = new double[0, 0];

            // pastSize and sizeCounter are one-shot flags. vecMatrix and terms are allocated on
            // the first row only, using that row's length.
            int pastSize = 1;
            int sizeCounter = 1;

            //
            for (int numTecount = 0; numTecount < TSDim; numTecount++)
            {
                //
                rangeIntOfRangeIndexTemp = new double[(int)(rangeInt[numTecount] + 1)];
                // The row holds the divider range divv, divv + 1 … div, for example 4 … 9 for fOut
                // = 25.
                for (int i = 0; i < rangeIntOfRangeIndexTemp.Length; i++) rangeIntOfRangeIndexTemp[i] = divv[listOfOutofRangeIndex[numTecount]] + i;
                // Padding of length maxTermosId - rangeInt brings each row to maxTermosId + 1
                // entries, so every row fits the matrix sized from the first row. The padding
                // cells take whatever value InitDoubleArray gives them.
                divvOfRangeIndexTemp = new double[(int)(maxTermosId - rangeInt[numTecount])];
                InitDoubleArray(ref divvOfRangeIndexTemp);
                vec1 = AddTwoArrays(rangeIntOfRangeIndexTemp, divvOfRangeIndexTemp);
                if (pastSize == 1)
                {
                    vecMatrix = new double[TSDim, vec1.Length];
                    pastSize = 0;
                }
                for (int i = 0; i < vec1.Length; i++) vecMatrix[numTecount, i] = vec1[i];
                if (sizeCounter == 1)
                {
                    terms = new double[TSDim, vecMatrix.GetLength(1)];
                    InitDoubleMatrix(ref terms);
                    sizeCounter = 0;
                }
                // Only the span part of the row becomes frequencies, fOut × divider. The tail of
                // terms keeps its InitDoubleMatrix value, and the whole matrix then passes through
                // NonVoidElements.
                for (int i = 0; i < rangeInt[numTecount] + 1; i++) terms[numTecount, i] = (double)fOut[listOfOutofRangeIndex[numTecount]] * vecMatrix[numTecount, i];
            }

            //
            if (TSDim > 0)
            {
                //
                int[] idxTemp = new int[0];
                // Candidates from all rows are merged into fvco by unique with the "first" option.
                unique(NonVoidElements(terms), "first", ref fvco, ref idxTemp);

                //
                double[] fvco2 = new double[fvco.Length];
                UInt32 resultM = 0;
                UInt32 resultN = 0;
                UInt32 resultP = 0;
                UInt32 resultQ = 0;
                UInt32 resultR = 0;

                //
                for (int i = 0; i < fvco.Length; i++)
                {
                    //
                    mnpqrGenerator(fin, fvco[i], ref fvco2[i], ref resultM, ref resultN, ref resultP, ref resultQ, ref resultR);
                    // Each candidate is replaced in place by the frequency the PLL reaches from
                    // fin, and fvco2 mirrors these values.
                    fvco[i] = fvco2[i];
                }
                // The index array returned by bubbleSortIndex is discarded here.
                bubbleSortIndex(fvco, "descend");

                //
                pDiv = new uint[TSDim, fvco.Length];

                // This gives the rounded divider of each candidate for each handled output. The
                // uint cast takes the rounded double as it is.
                for (int i = 0; i < TSDim; i++)
                {
                    //
                    rangeIntOfRangeIndexTemp = new double[fvco.Length];
                    for (int j = 0; j < fvco.Length; j++) rangeIntOfRangeIndexTemp[j] = MatLabRound(fvco[j] / fOut[listOfOutofRangeIndex[i]]);
                    for (int j = 0; j < fvco.Length; j++) pDiv[i, j] = (uint)rangeIntOfRangeIndexTemp[j];
                }
                double[,] trow2 = new double[TSDim, fvco.Length];
                double[,] trowErr2 = new double[TSDim, fvco.Length];
                for (int i = 0; i < TSDim; i++)
                {
                    //
                    for (int j = 0; j < fvco.Length; j++)
                    {
                        // The error measure is the same as in fvcoGeneratorPdiv1: the output
                        // reached with the nearest integer divider, and its absolute deviation in
                        // ppm.
                        trow2[i, j] = fvco[j] / MatLabRound(fvco[j] / fOut[listOfOutofRangeIndex[i]]);
                        trowErr2[i, j] = Math.Pow(10, 6) * Math.Abs(fOut[listOfOutofRangeIndex[i]] - trow2[i, j]) / fOut[listOfOutofRangeIndex[i]];
                    }
                }

                //
                double[] someRow = new double[trowErr2.GetLength(1)];
                double[,] trowErr3 = new double[trowErr2.GetLength(0), trowErr2.GetLength(1)];
                for (int i = 0; i < trowErr2.GetLength(0); i++)
                {
                    //
                    for (int j = 0; j < trowErr2.GetLength(1); j++) trowErr3[i, j] = Math.Abs(trowErr2[i, j]);
                }
                double[,] trowErr3Tran = new double[0, 0];
                // With one handled output, its error row is used directly as the per-candidate
                // score. With more outputs, the transposed error matrix is reduced by sum to give
                // someRow.
                if (trowErr2.GetLength(0) != 1)
                {
                    //
                    matrixTranspose(trowErr3, ref trowErr3Tran);
                    someRow = sum(trowErr3Tran);
                }
                else
                {
                    //
                    for (int i = 0; i < trowErr3.GetLength(0); i++)
                    {
                        //
                        for (int j = 0; j < trowErr3.GetLength(1); j++) someRow[j] = trowErr3[i, j];
                    }
                }

                //
                double[] a = new double[someRow.Length];
                int[] b = new int[someRow.Length];
                for (int i = 0; i < someRow.Length; i++) a[i] = someRow[i];
                // b orders the candidates by ascending score. a is a copy, so someRow keeps its
                // original order for the lookup.
                b = bubbleSortIndex(a, "ascend");

                // 
                int actualN = fvco.Length;
                // x keeps fvco as it was before the sort, so the reordering reads original
                // positions while it writes into fvco.
                double[] x = new double[fvco.Length];
                double[] pvec = new double[someRow.Length];
                for (int i = 0; i < fvco.Length; i++) x[i] = fvco[i];
                for (int i = 0; i < actualN; i++)
                {
                    // The best-scoring candidate lands in column 0, and pvec carries the matching
                    // scores.
                    fvco[i] = x[b[i]];
                    pvec[i] = someRow[b[i]];
                }

                //
                errorPPM = new double[TSDim, actualN];
                for (int i = 0; i < TSDim; i++)
                {
                    // Dividers are recomputed because the columns moved. Unlike
                    // fvcoGeneratorPdiv1, no columns are trimmed here.
                    for (int j = 0; j < fvco.Length; j++) pDiv[i, j] = (uint)MatLabRound(fvco[j] / fOut[listOfOutofRangeIndex[i]]);
                    // The ppm error is signed: it is positive when fvco / pDiv lies below the
                    // requested output.
                    for (int j = 0; j < actualN; j++) errorPPM[i, j] = Math.Pow(10, 6) * ((fOut[listOfOutofRangeIndex[i]] - fvco[j] / pDiv[i, j]) / fOut[listOfOutofRangeIndex[i]]);
                }
            }
            else
            {
                // With no output handled, every result is emptied, replacing whatever the caller
                // passed in.
                fvco = new double[0];
                pDiv = new uint[0, 0];
                errorPPM = new double[0, 0];
            }
        }

        /// <summary>
        /// Function: Generator of the values for the bit fields corresponding to each one of the PPL 1 VCO sub-blocks 
        /// to reach the desired VCO frequency.
        /// </summary>
        /// <param name="fIn">fIn</param>
        /// <param name="fvco">fvco</param>
        /// <param name="newFvco">newFvco</param>
        /// <param name="m">m</param>
        /// <param name="n">n</param>
        /// <param name="p">p</param>
        /// <param name="q">q</param>
        /// <param name="r">r</param>
        public static void mnpqrGenerator(double fIn, double fvco, ref double newFvco, ref UInt32 m, ref UInt32 n, ref UInt32 p, ref UInt32 q, ref UInt32 r)
        {
            //
            CalculatorForm.calculateNAndM(fIn, fvco, ref n, ref m);
            // calculateNAndM fills n and m from fIn and fvco, and this call derives p, q and r
            // from that pair only, so the two calls must run in this order.
            CalculatorForm.calculateP_Q_RAndFvco(n, m, ref p, ref q, ref r);
            // fIn * n is computed in double first, so dividing by m is not an integer division.
            // Example: fIn = 25, n = 16 and m = 1 give 400.
            newFvco = (double)(fIn * n / m);
        }

        /// <summary>
        /// Function: Redefine indexing array array.
        /// </summary>
        /// <param name="oldArray">Old indexing array</param>
        /// <param name="newM">New indexing array number of elements</param>
        /// <returns>Redimensioned Array</returns>
        public static int[] redimensionIndexArray(int[] oldArray, int newM)
        {
            //
            int[] newArray = new int[newM];
            // When the array grows, cells beyond the old length keep the value InitIntArray gives
            // them.
            InitIntArray(ref newArray);

            // An array that is already long enough comes back as the same instance and is never
            // shortened, so writes through the result also change oldArray.
            if (oldArray.Length >= newM)
                return (oldArray);
            else
            {
                //
                for (int i = 0; i < oldArray.Length; i++) newArray[i] = oldArray[i];
                return (newArray);
            }
        }

        /// <summary>
        /// Redefine array size.
        /// </summary>
        /// <param name="oldArray">input: Old array to redefine</param>
        /// <param name="newM">input: New M range</param>
        /// <returns>New array size redefined </returns>
         public static int[] redimensionArray(int[] oldArray, int newM)
        {
            //
            int[] newArray = new int[newM];

            //
            if (oldArray.Length >= newM)
                return (oldArray);
            else
            {
                //
                for (int i = 0; i < oldArray.Length; i++) newArray[i] = oldArray[i];
                // Cells beyond the old length keep the default 0; for example, {5, 6} with newM =
                // 4 gives {5, 6, 0, 0}. As above, an array that is long enough comes back as the
                // same instance.
                return (newArray);
            }
        }

         /// <summary>
         /// Redefine array size.
         /// </summary>
         /// <param name="oldArray">input: Old array to redefine</param>
         /// <param name="newM">input: New M range</param>
         /// <returns>New array size redefined </returns>
         public static double[] redimensionArray(double[] oldArray, int newM)
         {
             //
             double[] newArray = new double[newM];

             //
             if (oldArray.Length >= newM)
                 return (oldArray);
             else
             {
                 //
                 for (int i = 0; i < oldArray.Length; i++) newArray[i] = oldArray[i];
                 // The same rule applies to doubles: the grown tail is 0.0, and an array with at
                 // least newM entries is returned as it is.
                 return (newArray);
             }
         }

         /// <summary>
         /// Function: It croups the outputs in function of the ones that need to have the same input. 
         /// It groups the output by the type of input.
         /// </summary>
         /// <param name="fvco">fvco</param>
         /// <param name="errorPPM">errorPPM</param>
         /// <param name="yxPerPLL">yxPerPLL</param>
         /// <param name="fvcoPerPLL">fvcoPerPLL</param>
         public static void OutputsPerPLL(double[] fvco, double[,] errorPPM, ref int[,] yxPerPLL, ref int[,] fvcoPerPLL)
         {
             //
             int dimGp;
             
             // gp is square, with side equal to the larger dimension of errorPPM. That leaves room
             // for one group per column and for every column inside a single group.
             if (errorPPM.GetLength(0) > errorPPM.GetLength(1)) dimGp = 0; else dimGp = 1;
             int[,] gp = new int[errorPPM.GetLength(dimGp), errorPPM.GetLength(dimGp)];
             // Further down, a gp cell holding -1 counts as free, both when a column is appended
             // to a group and when finding where the groups end.
             InitIntMatrix(ref gp);
             // gruposAll keeps one pattern row per group, with one entry per output (one per
             // errorPPM row).
             int[,] gruposAll = new int[errorPPM.GetLength(1), errorPPM.GetLength(0)];
             int[] errTemp = new int[0];
             
             //
             int danger = 0;
             // danger counts the groups created so far and is also the next free row of gruposAll
             // and gp. same becomes true when a comparison finds a difference, and pos records the
             // last group compared.
             bool same = false;
             int pos = 0;

             //
             for (int i = 0; i < errorPPM.GetLength(1); i++)
             {
                 //
                 errTemp = findIndexWhere(errorPPM, i, 0.0);
                 // errTemp, built by findIndexWhere from errorPPM, i and 0.0, holds one entry per
                 // output. It is compared entry by entry with each stored pattern, and the first
                 // equal pattern stops the search with pos on it.
                 for (int j = 0; j < danger; j++)
                 {
                     same = false;
                     for (int k = 0; k < errorPPM.GetLength(0); k++)
                     {
                         if (errTemp[k] != gruposAll[j, k])
                         {
                             same = true;
                             break;
                         }                     
                     }
                     pos = j;
                     if (same == false)
                     {
                         break;
                     }
                 }
                 // A new group starts for column 0, or when the last stored pattern compared still
                 // differed; otherwise column i is appended to the first free cell of group pos.
                 // Example: columns with patterns A, B, A give group 0 = {0, 2} and group 1 = {1}.
                 if ((same == true) | (i == 0))
                 {
                     //
                     for (int j = 0; j < errTemp.Length; j++) gruposAll[danger, j] = errTemp[j];
                     // The first cell of a group row holds the column that opened the group.
                     gp[danger, 0] = i;
                     danger = danger + 1;
                 }
                 else
                 {
                     //
                     for (int j = 0; j < gp.GetLength(1); j++)
                     {
                         //
                         if (gp[pos, j] == -1)
                         {
                             gp[pos, j] = i;
                             break;
                         }
                     }
                 }
             }
             // yxPerPLL gets one row per group holding that group's pattern, trimmed to the groups
             // actually created.
             yxPerPLL = new int[danger, errorPPM.GetLength(0)];
             for (int i = 0; i < yxPerPLL.GetLength(0); i++)
             {
                 //
                 for (int j = 0; j < yxPerPLL.GetLength(1); j++) yxPerPLL[i, j] = gruposAll[i, j];
             }
             // end1 is the first row of gp with no group, or all rows when every row holds one.
             int end1 = gp.GetLength(0);
             for (int i = 0; i < gp.GetLength(0); i++)
             {
                 //
                 if (gp[i, 0] == -1)
                 {
                     end1 = i;
                     break;
                 }
             }
             // fvcoPerPLL keeps the full width of gp, so each row lists its group's column indexes
             // followed by free cells.
             fvcoPerPLL = new int[end1, gp.GetLength(1)];
             for (int i = 0; i < fvcoPerPLL.GetLength(0); i++)
             {
                 //
                 for (int j = 0; j < fvcoPerPLL.GetLength(1); j++) fvcoPerPLL[i, j] = gp[i, j];
             }
         }

         #endregion
     }
}
