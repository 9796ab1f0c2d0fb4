#pragma warning disable CA1416, CS0612

namespace CDCE949Project;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

using ZedGraph;

public partial class WizardForm
{
    public static void outputsLocate3(double[,,] divPComb, int[,] yxPerPLL, int[] noOutputsPerComb, int[] divPCombRowSel, int[] divPCombDiffNo, double[] pdivPComRow, int initialIndex,
        double fvco, double[,] muxPLL, double[,] pdiv, int[,] muxYx, int[] yx, int bypass, double fin, int[] sscComb, int useOnlyPdiv1, ref double[,] pdiv_0, ref int[,] muxYx_0, ref double[,] muxPLL_0,
        ref int[] yx_0, ref int[] oddIndex, ref int[] evenIndex)
    {
        int[,] ind = new int[0, 0];
        int ii = 0, jj = 0;
        double[,] muxPLL_temp = new double[0, 0];
        int[] outputClkPdivCopySortIndex = bubbleSortIndex(pdivPComRow, "descend");
        double[,] pdivPComRow_2D = new double[1, pdivPComRow.Length];
        for (int i = 0; i < pdivPComRow.Length; i++) pdivPComRow_2D[0, i] = pdivPComRow[i];
        double[] onlyNonZeroValuesInPdiv = new double[0], outputClkUnique_temp = new double[0];
        unique(NonVoidElementsZero(pdivPComRow_2D), ref outputClkUnique_temp, ref onlyNonZeroValuesInPdiv);
        int[] tempoutClkUnique_index = new int[0], tempoutClkUnique_index1 = new int[0];

        ind = new int[outputClkUnique_temp.Length, 3];

        for (int i = 0; i < outputClkUnique_temp.Length; i++)
        {
            findIndexWhere(pdivPComRow_2D, outputClkUnique_temp[i], ref tempoutClkUnique_index, ref tempoutClkUnique_index1);
            ind[i, 0] = tempoutClkUnique_index.Length;
            ind[i, 1] = tempoutClkUnique_index[0];
            ind[i, 2] = tempoutClkUnique_index1[0];
        }

        int[] outputCounterPerSameValue = new int[ind.GetLength(0)];
        for (int i = 0; i < ind.GetLength(0); i++) outputCounterPerSameValue[i] = ind[i, 0];

        int[] outputCounterPerSameValueSortedIndex = bubbleSortIndex(outputCounterPerSameValue, "descend");
        List<double> outputClkDiv_temp = new List<double>();
        List<int> outputClkDiv_temp_index = new List<int>();
        for (int i = 0; i < outputClkUnique_temp.Length; i++)
        {
            for (int j = 0; j < ind[outputCounterPerSameValueSortedIndex[i], 0]; j++)
            {
                outputClkDiv_temp.Add(pdivPComRow[ind[outputCounterPerSameValueSortedIndex[i], 2] + j]);
                outputClkDiv_temp_index.Add(outputClkPdivCopySortIndex[ind[outputCounterPerSameValueSortedIndex[i], 2] + j]);
            }
        }

        double[] outputClkDiv = outputClkDiv_temp.ToArray();
        int[] outputClkDiv_index = outputClkDiv_temp_index.ToArray();

        int[,] ind_temp = new int[ind.GetLength(0), ind.GetLength(1)];
        for (int i = 0; i < ind.GetLength(0); i++)
        {
            ind_temp[i, 0] = ind[outputCounterPerSameValueSortedIndex[i], 0];
            ind_temp[i, 1] = ind[outputCounterPerSameValueSortedIndex[i], 1];
            ind_temp[i, 2] = ind[outputCounterPerSameValueSortedIndex[i], 2];
        }

        for (int i = 0; i < ind_temp.GetLength(0); i++)
        {
            for (int j = 0; j < ind_temp.GetLength(1); j++)
            {
                ind[i, j] = ind_temp[i, j];
            }
        }

        if (((fvco % fin == 0) && (bypass == 0) && ((sscComb[0] == 0) && (sscComb[1] == 0))))
        {
            double[] outputClkDiv_divider = new double[outputClkDiv.Length];
            for (int i = 0; i < outputClkDiv.Length; i++)
                outputClkDiv_divider[i] = outputClkDiv[i] % Math.Floor(fvco / fin);
            if (NNZ_nonIndex(outputClkDiv_divider) == 0)
            {
                for (int i = 0; i < outputClkDiv.Length; i++)
                    outputClkDiv[i] = outputClkDiv[i] / Math.Floor(fvco / fin);

                fvco = fin;
            }
        }

        uint[] initialArray_1_100 = new uint[100];
        InitUintArray(ref initialArray_1_100);

        double[] pdiv_copy = new double[pdiv.GetLength(1)];
        //copy pdiv into pdiv_copy
        for (int i = 0; i < pdiv.GetLength(0); i++)
        {
            for (int j = 0; j < pdiv.GetLength(1); j++)
            {
                pdiv_copy[j] = pdiv[i, j];
            }
        }

        pdiv = new double[1, pdiv.GetLength(1) + initialArray_1_100.Length];
        for (int i = 0; i < pdiv.GetLength(1); i++)
            pdiv[0, i] = AddTwoArrays(pdiv_copy, initialArray_1_100)[i];

        int[] initialArray_0_100 = new int[100];
        for (int i = 0; i < initialArray_0_100.Length; i++) initialArray_0_100[i] = 0;

        int[] muxYx_copy = new int[muxYx.GetLength(1)];
        //copy muxYx into muxYx_copy
        for (int i = 0; i < muxYx.GetLength(0); i++)
        {
            for (int j = 0; j < muxYx.GetLength(1); j++)
            {
                muxYx_copy[j] = muxYx[i, j];
            }
        }

        muxYx = new int[1, muxYx.GetLength(1) + initialArray_0_100.Length];
        for (int i = 0; i < muxYx.GetLength(1); i++) muxYx[0, i] = AddTwoArrays(muxYx_copy, initialArray_0_100)[i];

        InitIntArray(ref initialArray_0_100);

        int[] yx_copy = new int[yx.Length];
        for (int i = 0; i < yx.Length; i++)
            yx_copy[i] = yx[i];

        yx = new int[yx.Length + initialArray_0_100.Length];
        yx = AddTwoArrays(yx_copy, initialArray_0_100);

        int outputClkDiv_index_copy = 0, remain_outputs = 0;
        double buffvalue = 0;

        int counter_loop = 0;
        //loop through the current PLL's outputs
        //define temporaries for sscComb index later on
        int[] pdiv_zero_index_temp_0 = new int[0], pdiv_zero_index_temp_0_1 = new int[0];
        int[] pdiv_zero_index_temp_1 = new int[0];
        int[] sscCombNonZeroPDiv_index = new int[0];

        System.Collections.Generic.List<int> tempIndexList = new System.Collections.Generic.List<int>();

        int returnLoc = 0;

        for (counter_loop = 0; counter_loop < ind.GetLength(0); counter_loop++)
        {
            pdiv_zero_index_temp_0 = new int[0];
            pdiv_zero_index_temp_0_1 = new int[0];
            pdiv_zero_index_temp_1 = new int[0];
            sscCombNonZeroPDiv_index = new int[0];

            tempIndexList.Clear();
            returnLoc = 0;
            remain_outputs = ind[counter_loop, 0] - returnLoc;
            int[] yxStep3 = new int[yx.Length];
            for (int i = 0; i < yx.Length; i++)
                yxStep3[i] = yx[i];

            while (returnLoc < ind[counter_loop, 0])
            {
                int[] pdiv_zero_index_temp = findIndexWhere(pdiv, 0);
                int pdiv_zero_index_temp_copy = pdiv_zero_index_temp[0];
                int[] pdiv_zero_index_ssc = new int[0];
                int[] pdiv_zero_index_part, pdiv_zero_index_prev;
                int[] pdiv_zero_index_sel = findIndexWhereSmaller(pdiv_zero_index_temp, 3);
                if (pdiv_zero_index_sel.GetLength(0) > 0)
                {
                    if (((sscComb[0] == muxPLL[0, 2] + 1) && (sscComb[1] == muxPLL[0, 3] + 1)) && (muxPLL[0, 0] == 0))
                    {
                        pdiv_zero_index_part = new int[pdiv_zero_index_sel.Length];
                        for (int i = 0; i < pdiv_zero_index_sel.Length; i++)
                            pdiv_zero_index_part[i] = pdiv_zero_index_temp[pdiv_zero_index_sel[i]];

                        pdiv_zero_index_prev = new int[pdiv_zero_index_ssc.Length];
                        for (int i = 0; i < pdiv_zero_index_ssc.Length; i++)
                            pdiv_zero_index_prev[i] = pdiv_zero_index_ssc[i];

                        pdiv_zero_index_ssc = AddTwoArrays(pdiv_zero_index_prev, pdiv_zero_index_part);
                    }
                }
                for (int i = 2; i < muxPLL.GetLength(0) + 1; i++)
                {
                    pdiv_zero_index_prev = findIndexWhereGreater(pdiv_zero_index_temp, i * 2 - 2);
                    pdiv_zero_index_part = findIndexWhereSmaller(pdiv_zero_index_temp, i * 2);
                    tempIndexList.Clear();
                    for (int j = 0; j < pdiv_zero_index_prev.Length; j++)
                        for (int k = 0; k < pdiv_zero_index_part.Length; k++)
                            if (pdiv_zero_index_prev[j] == pdiv_zero_index_part[k])
                                tempIndexList.Add(pdiv_zero_index_prev[j]);
                    pdiv_zero_index_sel = tempIndexList.ToArray();

                    if (pdiv_zero_index_sel.GetLength(0) > 0)
                    {
                        if (((sscComb[0] == muxPLL[i - 1, 2] + 1) && (sscComb[1] == muxPLL[i - 1, 3] + 1)) && (muxPLL[i - 1, 0] == 0))
                        {
                            pdiv_zero_index_part = new int[pdiv_zero_index_sel.Length];
                            for (int j = 0; j < pdiv_zero_index_sel.Length; j++)
                                pdiv_zero_index_part[j] = pdiv_zero_index_temp[pdiv_zero_index_sel[j]];

                            pdiv_zero_index_prev = new int[pdiv_zero_index_ssc.Length];
                            for (int j = 0; j < pdiv_zero_index_ssc.Length; j++)
                                pdiv_zero_index_prev[j] = pdiv_zero_index_ssc[j];

                            pdiv_zero_index_ssc = AddTwoArrays(pdiv_zero_index_prev, pdiv_zero_index_part);
                        }
                    }
                }
                if (pdiv_zero_index_ssc.GetLength(0) == 0) {pdiv_zero_index_ssc = new int[1]; pdiv_zero_index_ssc[0] = 9; };

                int indForInitYxSscMulti = 0;
                bool firstZeroNonCD = true;

                freeIndex(pdiv_zero_index_ssc, initialIndex, muxPLL, ref evenIndex, ref oddIndex, ref indForInitYxSscMulti);

                for (int kk = 0; kk < muxPLL.GetLength(0); kk++)
                {
                    if (((pdiv[0, (kk + 1) * 2 - 1] == 0) && ((muxPLL[kk, 0] == 0) || ((kk == 0) && (muxYx[0, 0] == 0) && ((muxPLL[kk, 0] == 0) || ((muxPLL[kk, 0] == -1) && (muxPLL[kk, 1] == fvco - 1) && (sscComb[0] == muxPLL[kk, 2]) && (sscComb[1] == muxPLL[kk, 3])))))))
                    {
                        if (firstZeroNonCD == true)
                        {
                            evenIndex = new int[0];
                            firstZeroNonCD = false;
                        }
                        indForInitYxSscMulti = (kk + 1) * 2 - 1;
                        evenIndex = AddTwoArrays(evenIndex, (kk + 1) * 2 - 1);
                    }
                    else if (((pdiv[0, (kk + 1) * 2 - 1] == 0) && (muxPLL[kk, 0] == -1) && (muxPLL[kk, 1] == fin - 1) && (bypass == 1)))
                    {
                        if (firstZeroNonCD == true)
                        {
                            evenIndex = new int[0];
                            firstZeroNonCD = false;
                        }
                        indForInitYxSscMulti = (kk + 1) * 2 - 1;
                        evenIndex = AddTwoArrays(evenIndex, (kk + 1) * 2 - 1);
                    }
                }

                if (evenIndex.GetLength(0) == 0)
                {
                    evenIndex = new int[] { initialIndex };
                }

                int ps = evenIndex[0];
                //outputs datasheet cases 1, 6 and 7
                if ((yx[1] == -1) && (pdiv[0, 0] == 0) && (evenIndex[0] == 1) && (yx[0] == -1) && (yx[2] == -1) && (useOnlyPdiv1 == 0))
                {
                    if (bypass == 0)
                    {
                        pdiv[0, 0] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                        pdiv[0, evenIndex[0]] = 0;
                        yx[ps - 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                        muxYx[0, ps - 1] = 1;
                        returnLoc = returnLoc + 1;
                        if (!(remain_outputs < 3))
                        {
                            yx[ps + 0] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                            muxYx[0, ps + 0] = 0;
                            returnLoc = returnLoc + 1;
                        }
                        if (!(remain_outputs < 2))
                        {
                            yx[ps + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                            muxYx[0, ps + 1] = 0;
                            returnLoc = returnLoc + 1;
                        }
                    }
                    else
                    {
                        pdiv[0, 0] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                        pdiv[0, evenIndex[0]] = 0;
                        yx[ps - 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                        muxYx[0, ps - 1] = 0;
                        returnLoc = returnLoc + 1;
                        if (!(remain_outputs < 3))
                        {
                            yx[ps + 0] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                            muxYx[0, ps + 0] = 0;
                            returnLoc = returnLoc + 1;
                        }
                        if (!(remain_outputs < 2))
                        {
                            yx[ps + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                            muxYx[0, ps + 1] = 0;
                            returnLoc = returnLoc + 1;
                        }
                    }
                }//case 2
                else if (((yx[1] == -1) && (pdiv[0, 0] == 0) && (evenIndex[0] == 1) && (yx[0] == -1) && (yx[2] == -1) && (useOnlyPdiv1 == 1)))
                {
                    pdiv[0, 0] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                    yx[0] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                    if (bypass == 1)
                        muxYx[0, 0] = 0;
                    else
                        muxYx[0, 0] = 1;

                    if (remain_outputs == 2)
                    {
                        yx[2] = outputClkDiv_index[outputClkDiv_index_copy + 1];
                        muxYx[0, 2] = 0;
                    }
                    else
                        for (int i = 1; i <= remain_outputs - 1; i++)
                        {
                            yx[1 + i - 1] = outputClkDiv_index[outputClkDiv_index_copy + i];
                            muxYx[0, 1 + i - 1] = 0;
                        }
                    returnLoc = remain_outputs;
                }
                else
                {
                    //outputs over 3 (4 mux PLL order)
                    if (!(remain_outputs < 3))
                    {
                        buffvalue = 0;
                        if (bypass == 1)
                            buffvalue = fin;
                        else if (bypass == 0)
                            buffvalue = fvco;

                        freeIndexYxpDiv(yx, pdiv, ps, initialIndex, muxPLL, buffvalue, sscComb, ref pdiv_zero_index_temp_0, ref pdiv_zero_index_temp_1,
                            ref pdiv_zero_index_temp_0_1, ref sscCombNonZeroPDiv_index);

                        ps = pdiv_zero_index_temp_0[0];

                        yx[ps] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];

                        bool ifpdiv4and2BlueZR = (((outputClkDiv[outputClkDiv_index_copy + returnLoc] <= 127) && (evenIndex[0] > 0))) || (evenIndex[0] == 0);
                        if (evenIndex[0] < pdiv_zero_index_temp_0[0])
                        {
                            if (ifpdiv4and2BlueZR)
                            {
                                if ((yx[evenIndex[0]] == -1) && (pdiv[0, evenIndex[0]] == 0))
                                {
                                    yx[ps] = -1;
                                    yx[evenIndex[0]] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                    muxYx[0, evenIndex[0]] = 1;
                                    pdiv[0, evenIndex[0]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                    returnLoc = returnLoc + 1;
                                }
                                else
                                {
                                    muxYx[0, ps] = 0;
                                    pdiv[0, evenIndex[0]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                    returnLoc = returnLoc + 1;
                                }
                            }
                            else
                                returnLoc = returnLoc + 1;
                            if (yx[evenIndex[0] + 3] == -1)
                            {
                                yx[ps + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                muxYx[0, ps + 1] = 0;
                                returnLoc = returnLoc + 1;
                            }
                        }
                        else
                        {
                            if (ifpdiv4and2BlueZR)
                            {
                                muxYx[0, ps] = 1;
                                pdiv[0, ps] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                returnLoc = returnLoc + 1;

                                if (yx[ps + 1] == -1)
                                {
                                    muxYx[0, ps + 1] = 1;
                                    yx[ps + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                    returnLoc = returnLoc + 1;
                                }
                            }
                            else
                                returnLoc = returnLoc + 1;
                        }
                    }
                    //if less than 3 outputs left
                    else
                    {
                        if (bypass == 1)
                            buffvalue = fin;
                        if (bypass == 0)
                            buffvalue = fvco;

                        freeIndexYxpDiv(yx, pdiv, ps, initialIndex, muxPLL, buffvalue, sscComb, ref pdiv_zero_index_temp_0, ref pdiv_zero_index_temp_1,
                            ref pdiv_zero_index_temp_0_1, ref sscCombNonZeroPDiv_index);

                        if (remain_outputs == -1)
                        {
                            if (sscCombNonZeroPDiv_index.Length > 1)
                            {
                                if (sscCombNonZeroPDiv_index[0] < 9)
                                {
                                    yx[sscCombNonZeroPDiv_index[0]] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                    if ((sscCombNonZeroPDiv_index[0] - ps == 2))
                                    {
                                        bool ifpdiv4and2BlueZR3 = (((outputClkDiv[outputClkDiv_index_copy + returnLoc] <= 127) && (ps > 0))) || (ps == 0);
                                        if (ifpdiv4and2BlueZR3)
                                        {
                                            muxYx[0, sscCombNonZeroPDiv_index[0]] = 0;
                                            pdiv[0, ps] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                            yx[sscCombNonZeroPDiv_index[0] + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc + 1];
                                            muxYx[0, sscCombNonZeroPDiv_index[0] + 1] = 0;
                                            returnLoc = returnLoc + 1;
                                        }
                                    }
                                    else
                                    {
                                        if (sscCombNonZeroPDiv_index[0] - 2 > 0)
                                        {
                                            if (pdiv[0, sscCombNonZeroPDiv_index[0] - 2] != outputClkDiv[outputClkDiv_index_copy + returnLoc])
                                            {
                                                bool ifpdiv4and2BlueZR = (((outputClkDiv[outputClkDiv_index_copy + returnLoc] <= 127) && (sscCombNonZeroPDiv_index[0] > 0))) || (sscCombNonZeroPDiv_index[0] == 0);
                                                if (ifpdiv4and2BlueZR)
                                                {
                                                    muxYx[0, sscCombNonZeroPDiv_index[0]] = 1;
                                                    pdiv[0, sscCombNonZeroPDiv_index[0]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                                    yx[sscCombNonZeroPDiv_index[0] + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc + 1];
                                                    muxYx[0, sscCombNonZeroPDiv_index[0] + 1] = 1;
                                                }
                                                returnLoc = returnLoc + 1;
                                            }
                                            else
                                            {
                                                muxYx[0, sscCombNonZeroPDiv_index[0]] = 0;
                                                yx[sscCombNonZeroPDiv_index[0] + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc + 1];
                                                muxYx[0, sscCombNonZeroPDiv_index[0] + 1] = 0;
                                                returnLoc = returnLoc + 1;
                                            }
                                        }
                                        else
                                        {
                                            bool ifpdiv4and2BlueZR = (((outputClkDiv[outputClkDiv_index_copy + returnLoc] <= 127) && (sscCombNonZeroPDiv_index[0] > 0))) || (sscCombNonZeroPDiv_index[0] == 0);
                                            if (ifpdiv4and2BlueZR)
                                            {
                                                muxYx[0, sscCombNonZeroPDiv_index[0]] = 1;
                                                pdiv[0, sscCombNonZeroPDiv_index[0]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                                yx[sscCombNonZeroPDiv_index[0] + 1] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc + 1];
                                                muxYx[0, sscCombNonZeroPDiv_index[0] + 1] = 1;
                                            }
                                            returnLoc = returnLoc + 1;
                                        }
                                    }
                                    returnLoc = returnLoc + 1;
                                }
                            }
                            else
                            {
                                if (!(pdiv_zero_index_temp_1[0] > 9))
                                {
                                    bool deviceType = false;
                                    deviceType = pdiv[0, pdiv_zero_index_temp_0[0] - 2] == outputClkDiv[outputClkDiv_index_copy + returnLoc];

                                    if ((deviceType && ((muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 0] == 0) && (muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 1] == fvco) && (muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 2] == sscComb[0]) && (muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 3] == sscComb[1])))) deviceType = true;
                                    else deviceType = false;
                                    if ((pdiv_zero_index_temp_0[0] < pdiv_zero_index_temp_1[0]) && ((deviceType) || ((yx[pdiv_zero_index_temp_0[0]] == 0) && (((pdiv[0, pdiv_zero_index_temp_0[0]] == 0)) && ((muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 0] == 1) && (muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 1] == 0) && (muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 2] == 0) && (muxPLL[(pdiv_zero_index_temp_0[0] + 1) / 2 - 2, 3] == 0))))))
                                    {

                                        if (deviceType)
                                        {
                                            yx[pdiv_zero_index_temp_0[0]] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                            muxYx[0, pdiv_zero_index_temp_0[0]] = 0;
                                            returnLoc = returnLoc + 1;
                                        }
                                        else
                                        {
                                            yx[pdiv_zero_index_temp_0[0]] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                            if (pdiv_zero_index_temp_1[0] == 1) muxYx[0, pdiv_zero_index_temp_0[0]] = 1;
                                            else muxYx[0, pdiv_zero_index_temp_0[0]] = 2;
                                            muxYx[0, pdiv_zero_index_temp_0[0]] = 2;
                                            pdiv[0, pdiv_zero_index_temp_1[0]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                            returnLoc = returnLoc + 1;
                                        }
                                    }
                                    else
                                    {
                                        yx[pdiv_zero_index_temp_0[0]] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                        if (pdiv_zero_index_temp_1[0] == 0) muxYx[0, pdiv_zero_index_temp_1[0]] = 1; else muxYx[0, pdiv_zero_index_temp_1[0]] = 2;
                                        muxYx[0, pdiv_zero_index_temp_1[0]] = 2;
                                        pdiv[0, pdiv_zero_index_temp_1[0]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                        returnLoc = returnLoc + 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (pdiv_zero_index_temp_0_1.Length > 0)
                            {
                                int numberNBAssignments = 0;
                                if (pdiv_zero_index_temp_0_1.Length < 2) numberNBAssignments = pdiv_zero_index_temp_0_1.Length;
                                else numberNBAssignments = 2;
                                for (int i_1 = 0; i_1 < numberNBAssignments; i_1++)
                                {
                                    if ((pdiv_zero_index_temp_0_1[i_1] != 0) && (outputClkDiv[outputClkDiv_index_copy + returnLoc] > 127))
                                    {
                                        if (muxYx[0, 0] == 1)
                                        {
                                            if (pdiv_zero_index_temp_0_1[i_1] == 0)
                                            {
                                                if (bypass == 1) muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 0;
                                                else muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 1;
                                            }
                                            else muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 2;
                                            pdiv[0, pdiv_zero_index_temp_0_1[i_1]] = pdiv[0, 0];
                                            muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 2;

                                            pdiv[0, 0] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                            yx[pdiv_zero_index_temp_0_1[i_1]] = yx[0];
                                            yx[0] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                        }
                                    }
                                    else
                                    {
                                        if ((((outputClkDiv[outputClkDiv_index_copy + returnLoc] > 127) && (pdiv_zero_index_temp_0_1[i_1] == 0))) || ((outputClkDiv[outputClkDiv_index_copy + returnLoc] <= 127)))
                                        {
                                            yx[pdiv_zero_index_temp_0_1[i_1]] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                            if (pdiv_zero_index_temp_0_1[i_1] == 0)
                                            {
                                                if (bypass == 1) muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 0;
                                                else muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 1;
                                            }
                                            else muxYx[0, pdiv_zero_index_temp_0_1[i_1]] = 2;

                                            pdiv[0, pdiv_zero_index_temp_0_1[i_1]] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                        }
                                    }
                                    returnLoc = returnLoc + 1;
                                }
                            }
                            else
                            {
                                int sscMuxPLL = 0, presetMuxPLLFlag = 0, returnLocTemp = 0;
                                bool aCaseFollowedFlag = false;
                                int readyToSet = 0, pdivMuxValue = 0;
                                int indForSscCombPDiv = 0, pinForSscCombPDiv = 0;

                                if (pdiv_zero_index_temp_1[0] > 0)
                                    indForSscCombPDiv = Math.Min(pdiv_zero_index_temp_1[0], pdiv_zero_index_temp_0[0] + 1) / 2 - 1;
                                else indForSscCombPDiv = (pdiv_zero_index_temp_0[1] + 1) / 2 - 1;
                                if (indForSscCombPDiv == 0) pinForSscCombPDiv = 1;
                                else  pinForSscCombPDiv = (indForSscCombPDiv + 1) * 2 - 2 - 1;
                                if (indForSscCombPDiv > 3)
                                {
                                    indForSscCombPDiv = 3;
                                    pinForSscCombPDiv = 8 - 1;
                                }
                                //we need to know if pinForSscCombPDiv is currently used as a ssc multi (as it could be used a a previous step to accomondate 3 outputs in place of 2)
                                bool pinConditionForSsc = false;
                                if (pinForSscCombPDiv > 0)
                                {
                                    if (bypass == 1)
                                        pinConditionForSsc = ((muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 0] == -1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 1] == fin - 1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 2] == -1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 3] == -1));
                                    else pinConditionForSsc = ((muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 0] == -1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 1] == fvco - 1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 2] == sscComb[0] - 1)) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 3] == sscComb[1] - 1);
                                    bool pinConditionForCDSscMultiMiddle = (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 0] == 0) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 1] == -1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 2] == -1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 3] == -1);
                                    bool pinConditionForCDSscMultiMiddle2 = pdiv[0, pinForSscCombPDiv] == outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                    bool pinConditionForCDSscMultiMiddle3 = true;
                                    for (int i = pinForSscCombPDiv + 2; i <= Math.Min(pinForSscCombPDiv + 3, 8); i++)
                                        if (muxYx[0, i] == 0)
                                        {
                                            pinConditionForCDSscMultiMiddle3 = true;
                                            break;
                                        }
                                        else pinConditionForCDSscMultiMiddle3 = false;

                                    if ((muxYx[0, pinForSscCombPDiv] == 1) || ((pinForSscCombPDiv == 1) && (muxYx[0, 0] == 1)) || pinConditionForCDSscMultiMiddle3 || (muxYx[0, pinForSscCombPDiv + 1] == 1)) pdivMuxValue = 1; else pdivMuxValue = 0;
                                    if (((pinConditionForSsc) || (pinConditionForCDSscMultiMiddle)) && ((pinConditionForCDSscMultiMiddle2 || (pdivMuxValue == 0)))) sscMuxPLL = 1; else sscMuxPLL = 0;

                                    if (sscMuxPLL == 1)
                                    {
                                        if (yx[pinForSscCombPDiv] == -1)
                                        {
                                            ps = pinForSscCombPDiv;
                                            presetMuxPLLFlag = 1;
                                            returnLocTemp = ps;
                                            readyToSet = 1;
                                        }
                                        else if (yx[pinForSscCombPDiv + 1] == -1)
                                        {
                                            ps = pinForSscCombPDiv + 1;
                                            presetMuxPLLFlag = 2;
                                            returnLocTemp = ps;
                                            readyToSet = 1;
                                        }
                                        else if (yx[pinForSscCombPDiv + 3] == -1)
                                        {
                                            ps = pinForSscCombPDiv + 3;
                                            presetMuxPLLFlag = 0;
                                            returnLocTemp = pinForSscCombPDiv;
                                            readyToSet = 1;
                                        }
                                        else if (((pinForSscCombPDiv + 2 == 8) && (yx[pinForSscCombPDiv + 2] == 0)) || (((pinConditionForSsc) && (pinConditionForCDSscMultiMiddle2)) || ((pinConditionForCDSscMultiMiddle) && (pdivMuxValue == 0))))
                                        {
                                            ps = pinForSscCombPDiv + 2;
                                            presetMuxPLLFlag = 0;
                                            returnLocTemp = pinForSscCombPDiv;
                                            readyToSet = 1;
                                        }
                                    }
                                    else
                                    {
                                        bool pinConditionForSsc41 = false;
                                        for (int i = pinForSscCombPDiv + 2; i <= Math.Min(pinForSscCombPDiv + 3, 8); i++)
                                            if (muxYx[0, i] == 0)
                                            {
                                                pinConditionForSsc41 = true;
                                                break;
                                            }
                                        if ((pinConditionForSsc41 == false) && ((muxYx[0, pinForSscCombPDiv] == 0) || pinConditionForCDSscMultiMiddle2) && ((pinConditionForSsc) || (pinConditionForCDSscMultiMiddle)))
                                        {
                                            aCaseFollowedFlag = true;
                                        }
                                        if (aCaseFollowedFlag == true)
                                        {
                                            ps = pinForSscCombPDiv + 3;
                                            presetMuxPLLFlag = 0;
                                            returnLocTemp = pinForSscCombPDiv;
                                            readyToSet = 1;
                                        }
                                        else
                                        {
                                            pinConditionForCDSscMultiMiddle3 = true;
                                            for (int i = pinForSscCombPDiv + 2; i <= Math.Min(pinForSscCombPDiv + 3, 8); i++)
                                                if (muxYx[0, i] != 0)
                                                {
                                                    break;
                                                }
                                                else pinConditionForCDSscMultiMiddle3 = false;
                                            if ((((muxYx[0, pinForSscCombPDiv] == 1) && (yx[pinForSscCombPDiv] == -1) && ((pinForSscCombPDiv != 1) || ((pinForSscCombPDiv == 1) && (muxYx[0, pinForSscCombPDiv - 1] == 0))) && (pinConditionForCDSscMultiMiddle3 != false) && (!(muxYx[0, pinForSscCombPDiv + 1] == 1))) && ((pinConditionForSsc) || (pinConditionForCDSscMultiMiddle))))
                                            {

                                                if (yx[pinForSscCombPDiv + 1] == -1)
                                                {
                                                    ps = pinForSscCombPDiv + 1;
                                                    presetMuxPLLFlag = 2;
                                                    returnLocTemp = pinForSscCombPDiv + 1;
                                                    readyToSet = 1;
                                                }
                                                else
                                                {
                                                    ps = pinForSscCombPDiv;
                                                    presetMuxPLLFlag = 1;
                                                    returnLocTemp = pinForSscCombPDiv;
                                                    readyToSet = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (((readyToSet == 0) && (pinForSscCombPDiv > 0)) || (pinForSscCombPDiv == 0))
                                {
                                    bool pinConditionForSsc4 = false;
                                    if (bypass == 1) pinConditionForSsc4 = ((muxPLL[indForSscCombPDiv, 0] == -1) && (muxPLL[indForSscCombPDiv, 1] == fin - 1) && (muxPLL[indForSscCombPDiv, 2] == -1) && (muxPLL[indForSscCombPDiv, 3] == -1));
                                    else pinConditionForSsc4 = ((muxPLL[indForSscCombPDiv, 0] == -1) && (muxPLL[indForSscCombPDiv, 1] == fvco - 1) && (muxPLL[indForSscCombPDiv, 2] == sscComb[0] - 1)) && (muxPLL[indForSscCombPDiv, 3] == sscComb[1] - 1);
                                    bool pinConditionCDSscMultiMiddle4 = (muxPLL[indForSscCombPDiv, 0] == 0) && (muxPLL[indForSscCombPDiv, 1] == -1) && (muxPLL[indForSscCombPDiv, 2] == -1) && (muxPLL[indForSscCombPDiv, 3] == -1);
                                    bool pinConditionCDSscMultiMiddle4_MUX = pdiv[0, (indForSscCombPDiv + 1) * 2 - 1] == outputClkDiv[outputClkDiv_index_copy + returnLoc];

                                    bool pinConditionCDSscMultiMiddle4_MUX2 = false;
                                    for (int i = (indForSscCombPDiv + 1) * 2 - 1 + 2; i <= Math.Min((indForSscCombPDiv + 1) * 2 - 1 + 3, 8); i++)
                                        if (muxYx[0, i] != 0)
                                        {
                                            break;
                                        }
                                        else pinConditionCDSscMultiMiddle4_MUX2 = true;

                                    bool pinConditionCDSscMultiMiddle4_false = ((muxYx[0, (indForSscCombPDiv + 1) * 2 - 1] == 1) && (yx[(indForSscCombPDiv + 1) * 2 - 1] != -1)) || pinConditionCDSscMultiMiddle4_MUX2 || (muxYx[0, (indForSscCombPDiv + 1) * 2] == 1);
                                    bool pinConditionCDSscMultiMiddle4_2 = ((pinConditionForSsc4) || (pinConditionCDSscMultiMiddle4)) && ((pinConditionCDSscMultiMiddle4_MUX) || (pinConditionCDSscMultiMiddle4_false == false));
                                    if (pinConditionCDSscMultiMiddle4_2)
                                    {
                                        if ((indForSscCombPDiv + 1) * 2 == pdiv_zero_index_temp_1[0])
                                        {
                                            ps = (indForSscCombPDiv + 1) * 2;
                                            presetMuxPLLFlag = 2;
                                            returnLocTemp = (indForSscCombPDiv + 1) * 2;
                                            readyToSet = 1;

                                            bool pinConditionCDSscMultiMiddle5 = false;
                                            for (int i = pinForSscCombPDiv + 2; i <= Math.Min(pinForSscCombPDiv + 3, 8); i++)
                                                if (muxYx[0, i] == 0)
                                                {
                                                    break;
                                                }
                                                else pinConditionCDSscMultiMiddle5 = true;
                                            bool pinConditionCDSscMultiMiddle5_2nd = (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 0] == -1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 1] == fvco - 1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 2] == sscComb[0] - 1) && (muxPLL[(pinForSscCombPDiv + 1) / 2 - 1, 3] == sscComb[1] - 1) && (((pinForSscCombPDiv != 1) || ((pinForSscCombPDiv == 1) && (muxYx[0, pinForSscCombPDiv - 1] == 0)))) && (pinConditionCDSscMultiMiddle5 != false) && (!(muxYx[0, pinForSscCombPDiv + 1] == 1));

                                            bool pinConditionCDSscMultiMiddle5_3rd = false;
                                            for (int i = (indForSscCombPDiv + 1) * 2 + 1; i <= Math.Min((indForSscCombPDiv + 1) * 2 + 2, 8); i++)
                                                if (muxYx[0, i] == 0)
                                                {
                                                    break;
                                                }
                                                else pinConditionCDSscMultiMiddle5_3rd = true;
                                            bool pinConditionCDSscMultiMiddle5_4th = ((muxYx[0, (indForSscCombPDiv + 1) * 2 - 1] == 1) && (yx[(indForSscCombPDiv + 1) * 2 - 1] == -1) && ((((indForSscCombPDiv + 1) * 2 != 2) || ((indForSscCombPDiv + 1) * 2 == 2) && (muxYx[0, (indForSscCombPDiv + 1) * 2 - 2] == 0)))) && (pinConditionCDSscMultiMiddle5_3rd != false) && (!(muxYx[0, (indForSscCombPDiv + 1) * 2] == 1));
                                            if (((pinConditionCDSscMultiMiddle5_2nd) && (yx[(indForSscCombPDiv + 1) * 2 - 1] == -1)) && (pinConditionCDSscMultiMiddle5_4th))
                                            {
                                                //move outputs place
                                                yx[(indForSscCombPDiv + 1) * 2 - 1] = yx[pinForSscCombPDiv];
                                                muxYx[0, (indForSscCombPDiv + 1) * 2 - 1] = 1;
                                                pdiv[0, (indForSscCombPDiv + 1) * 2 - 1] = pdiv[0, pinForSscCombPDiv];
                                                yx[pinForSscCombPDiv] = -1;
                                                muxYx[0, pinForSscCombPDiv] = 1;
                                                pdiv[0, pinForSscCombPDiv] = 0;
                                                ps = (indForSscCombPDiv + 1) * 2;
                                                presetMuxPLLFlag = 2;
                                                returnLocTemp = (indForSscCombPDiv + 1) * 2;
                                                readyToSet = 1;
                                            }
                                        }
                                        else
                                        {
                                            if (((yx[(indForSscCombPDiv + 1) * 2 - 1] == -1) && (pinConditionForSsc4) && (pinConditionCDSscMultiMiddle4 == false) && (pinConditionCDSscMultiMiddle4_false == false)) || (((indForSscCombPDiv + 1) * 2 - 1 == 7) && (yx[(indForSscCombPDiv + 1) * 2 - 1] == -1)) || (((indForSscCombPDiv + 1) * 2 - 1 == 5) && (yx[(indForSscCombPDiv + 1) * 2 - 1] == -1)))
                                            {
                                                ps = (indForSscCombPDiv + 1) * 2 - 1;
                                                presetMuxPLLFlag = 1;
                                                returnLocTemp = (indForSscCombPDiv + 1) * 2 - 1;
                                                readyToSet = 1;
                                            }
                                            else
                                            {
                                                bool pinConditionCDSscMultiMiddle4_3 = (pinConditionForSsc4) && ((pinConditionCDSscMultiMiddle4_false == false) || (pinConditionCDSscMultiMiddle4_MUX));
                                                if ((yx[(indForSscCombPDiv + 1) * 2 - 1] != -1) && (pinConditionCDSscMultiMiddle4_3))
                                                {
                                                    ps = (indForSscCombPDiv + 1) * 2 - 1 + 3;
                                                    presetMuxPLLFlag = 0;
                                                    returnLocTemp = (indForSscCombPDiv + 1) * 2 - 1;
                                                    readyToSet = 1;
                                                }
                                                else
                                                {
                                                    ps = (indForSscCombPDiv + 1) * 2 - 1 + 3;
                                                    presetMuxPLLFlag = 2;
                                                    returnLocTemp = (indForSscCombPDiv + 1) * 2 - 1 + 3;
                                                    readyToSet = 1;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (readyToSet == 1)
                                {
                                    if ((returnLocTemp == 0) || ((returnLocTemp != 0) && (outputClkDiv[outputClkDiv_index_copy + returnLoc] <= 127)))
                                    {
                                        yx[ps] = outputClkDiv_index[outputClkDiv_index_copy + returnLoc];
                                        muxYx[0, ps] = presetMuxPLLFlag;
                                        if ((outputClkDiv[outputClkDiv_index_copy + returnLoc] > 1023)) pdiv[0, returnLocTemp] = 1023;
                                        else pdiv[0, returnLocTemp] = outputClkDiv[outputClkDiv_index_copy + returnLoc];
                                    }
                                    returnLoc = returnLoc + 1;
                                }
                                else
                                {
                                    returnLoc = returnLoc + 1;
                                }
                            }
                        }
                    }
                }

                remain_outputs = ind[counter_loop, 0] - returnLoc;

                int[] yxStep3_copy = new int[yx.Length];
                for (int i = 0; i < yx.Length; i++)
                    yxStep3_copy[i] = yx[i];
                int[] yxStep3_copy_2 = new int[yxStep3.Length];
                for (int i = 0; i < yxStep3.Length; i++)
                    yxStep3_copy_2[i] = yxStep3[i] - yxStep3_copy[i];
                int[] indexYxChanged = findIndexWhereNot(yxStep3_copy_2, 0);
                muxPLL_temp = new double[muxPLL.GetLength(0), muxPLL.GetLength(1)];
                for (int i = 0; i < muxPLL.GetLength(0); i++)
                    for (int j = 0; j < muxPLL.GetLength(1); j++) muxPLL_temp[i, j] = muxPLL[i, j];

                for (int ll = 0; ll < indexYxChanged.Length; ll++)
                {
                    ii = indexYxChanged[ll];
                    if (((ii + 1) % 2 == 0)) jj = (ii + 1) / 2 - 1;
                    else jj = ii / 2 - 1;

                    if (jj == -1) jj = 0;

                    if (ii > 0)
                    {
                        if (muxYx[0, ii] == 1)
                        {
                            if (((ii + 1) % 2 == 0) && (pdiv[0, ii] != 0) || (((ii + 1) % 2 != 0) && (pdiv[0, ii - 1] != 0)))
                            {
                                if (jj < 4)
                                {
                                    if (bypass == 0)
                                    {
                                        muxPLL_temp[jj, 0] = -1;
                                        muxPLL_temp[jj, 1] = fvco - 1;
                                        for (int i = 0; i < sscComb.Length; i++)
                                            muxPLL_temp[jj, i + 2] = sscComb[i] - 1;
                                    }
                                    else
                                    {
                                        muxPLL_temp[jj, 0] = -1;
                                        muxPLL_temp[jj, 1] = fin - 1;
                                        muxPLL_temp[jj, 2] = -1;
                                        muxPLL_temp[jj, 3] = -1;
                                    }
                                }
                            }
                        }
                        else if (muxYx[0, ii] == 2)
                        {
                            if (!(pdiv[0, ii] == 0))
                            {
                                if (jj < 4)
                                {
                                    if (bypass == 0)
                                    {
                                        muxPLL_temp[jj, 0] = -1;
                                        muxPLL_temp[jj, 1] = fvco - 1;
                                        for (int i = 0; i < sscComb.Length; i++)
                                            muxPLL_temp[jj, i + 2] = sscComb[i] - 1;
                                    }
                                    else
                                    {
                                        muxPLL_temp[jj, 0] = -1;
                                        muxPLL_temp[jj, 1] = fin - 1;
                                        muxPLL_temp[jj, 2] = -1;
                                        muxPLL_temp[jj, 3] = -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (ii > 2)
                            {
                                if ((pdiv[0, ii - 2] != 0) && ((ii + 1) % 2 == 0) || ((pdiv[0, ii - 3] != 0) && ((ii + 1) % 2 != 0)))
                                {
                                    if (jj > 0)
                                    {
                                        if (bypass == 0)
                                        {
                                            muxPLL_temp[jj - 1, 0] = -1;
                                            muxPLL_temp[jj - 1, 1] = fvco - 1;
                                            for (int i = 0; i < sscComb.Length; i++)
                                                muxPLL_temp[jj - 1, i + 2] = sscComb[i] - 1;
                                        }
                                        else
                                        {
                                            muxPLL_temp[jj - 1, 0] = -1;
                                            muxPLL_temp[jj - 1, 1] = fin - 1;
                                            muxPLL_temp[jj - 1, 2] = -1;
                                            muxPLL_temp[jj - 1, 3] = -1;
                                        }
                                    }
                                    else
                                    {
                                        if (!(pdiv[0, 1] == 0))
                                        {
                                            if (bypass == 0)
                                            {
                                                muxPLL_temp[jj, 0] = -1;
                                                muxPLL_temp[jj, 1] = fvco - 1;
                                                for (int i = 0; i < sscComb.Length; i++)
                                                    muxPLL_temp[jj, i + 2] = sscComb[i] - 1;
                                            }
                                            else
                                            {
                                                muxPLL_temp[jj, 0] = -1;
                                                muxPLL_temp[jj, 1] = fin - 1;
                                                muxPLL_temp[jj, 2] = -1;
                                                muxPLL_temp[jj, 3] = -1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        if (!(pdiv[0, 0] == 0))
                    {
                        if (muxYx[0, 0] != 0)
                        {
                            if (bypass == 0)
                            {
                                muxPLL_temp[0, 0] = -1;
                                muxPLL_temp[0, 1] = fvco - 1;
                                for (int i = 0; i < sscComb.Length; i++)
                                    muxPLL_temp[0, i + 2] = sscComb[i] - 1;
                            }
                            else
                            {
                                muxPLL_temp[0, 0] = -1;
                                muxPLL_temp[0, 1] = fin - 1;
                                muxPLL_temp[0, 2] = -1;
                                muxPLL_temp[0, 3] = -1;
                            }
                        }
                    }
                }

                for (int i = 0; i < muxPLL.GetLength(0); i++)
                    for (int j = 0; j < muxPLL.GetLength(1); j++)
                        muxPLL[i, j] = muxPLL_temp[i, j];
            }

            outputClkDiv_index_copy = outputClkDiv_index_copy + returnLoc;
        }

        muxPLLGeneratorpDiv(bypass, fvco, muxPLL, pdiv, fin, sscComb, ref muxPLL_temp);
        muxPLL = muxPLL_temp;

        if ((muxYx[0, 0] == 1) && ((muxPLL_temp[0, 0] == -1) && (muxPLL_temp[0, 1] == fin - 1) && (muxPLL_temp[0, 2] == -1) && (muxPLL_temp[0, 3] == -1)))
        {
            muxYx[0, 0] = 0;
            if ((pdiv[0, 1] == 0) && (pdiv[0, 2] == 0))
            {
                muxPLL[0, 0] = 0;
                muxPLL[0, 1] = -1;
                muxPLL[0, 2] = -1;
                muxPLL[0, 3] = -1;
            }
        }

        double[,] pdiv_d = new double[pdiv.GetLength(0), pdiv.GetLength(1)];
        for (int i = 0; i < pdiv.GetLength(0); i++)
            for (int j = 0; j < pdiv.GetLength(1); j++)
                pdiv_d[i, j] = pdiv[i, j];
        int[,] muxYx_d = new int[muxYx.GetLength(0), muxYx.GetLength(1)];
        for (int i = 0; i < muxYx.GetLength(0); i++)
            for (int j = 0; j < muxYx.GetLength(1); j++)
                muxYx_d[i, j] = muxYx[i, j];

        //output
        pdiv_0 = new double[pdiv_d.GetLength(0), pdiv_d.GetLength(1)];
        for (int i = 0; i < pdiv_d.GetLength(0); i++)
            for (int j = 0; j < pdiv_d.GetLength(1); j++)
                pdiv_0[i, j] = pdiv_d[i, j];

        muxYx_0 = new int[muxYx_d.GetLength(0), muxYx_d.GetLength(1)];
        for (int i = 0; i < muxYx_d.GetLength(0); i++)
            for (int j = 0; j < muxYx_d.GetLength(1); j++)
                muxYx_0[i, j] = muxYx_d[i, j];

        muxPLL_0 = new double[muxPLL.GetLength(0), muxPLL.GetLength(1)];
        for (int i = 0; i < muxPLL.GetLength(0); i++)
            for (int j = 0; j < muxPLL.GetLength(1); j++)
                muxPLL_0[i, j] = muxPLL[i, j];

        yx_0 = new int[yx.Length];
        for (int i = 0; i < yx.Length; i++)
            yx_0[i] = yx[i];
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.finLabel = new System.Windows.Forms.Label();
        this.finTextBox = new System.Windows.Forms.TextBox();
        this.noOutputsLabel = new System.Windows.Forms.Label();
        this.noOutputsNumericUpDown = new System.Windows.Forms.NumericUpDown();
        this.sSCCheckBox = new System.Windows.Forms.CheckBox();
        this.setupNameLabel = new System.Windows.Forms.Label();
        this.setupNameTextBox = new System.Windows.Forms.TextBox();
        this.generateButton = new System.Windows.Forms.Button();
        this.skipButton = new System.Windows.Forms.Button();
        this.calculatingLabel = new System.Windows.Forms.Label();
        this.programmingButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.noOutputsNumericUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // finLabel
        // 
        this.finLabel.AutoSize = true;
        this.finLabel.Location = new System.Drawing.Point(12, 15);
        this.finLabel.Name = "finLabel";
        this.finLabel.Size = new System.Drawing.Size(58, 13);
        this.finLabel.TabIndex = 0;
        this.finLabel.Text = "Fin [MHz]:";
        // 
        // finTextBox
        // 
        this.finTextBox.Location = new System.Drawing.Point(90, 12);
        this.finTextBox.Name = "finTextBox";
        this.finTextBox.Size = new System.Drawing.Size(60, 20);
        this.finTextBox.TabIndex = 1;
        this.finTextBox.Text = "27.0";
        this.finTextBox.TextChanged += new System.EventHandler(this.finTextBox_TextChanged);
        // 
        // noOutputsLabel
        // 
        this.noOutputsLabel.AutoSize = true;
        this.noOutputsLabel.Location = new System.Drawing.Point(165, 15);
        this.noOutputsLabel.Name = "noOutputsLabel";
        this.noOutputsLabel.Size = new System.Drawing.Size(98, 13);
        this.noOutputsLabel.TabIndex = 2;
        this.noOutputsLabel.Text = "Number of Outputs:";
        // 
        // noOutputsNumericUpDown
        // 
        this.noOutputsNumericUpDown.Location = new System.Drawing.Point(290, 12);
        this.noOutputsNumericUpDown.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
        this.noOutputsNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.noOutputsNumericUpDown.Name = "noOutputsNumericUpDown";
        this.noOutputsNumericUpDown.Size = new System.Drawing.Size(45, 20);
        this.noOutputsNumericUpDown.TabIndex = 3;
        this.noOutputsNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.noOutputsNumericUpDown.ValueChanged += new System.EventHandler(this.noOutputsNumericUpDown_ValueChanged);
        // 
        // sSCCheckBox
        // 
        this.sSCCheckBox.AutoSize = true;
        this.sSCCheckBox.Location = new System.Drawing.Point(345, 14);
        this.sSCCheckBox.Name = "sSCCheckBox";
        this.sSCCheckBox.Size = new System.Drawing.Size(47, 17);
        this.sSCCheckBox.TabIndex = 4;
        this.sSCCheckBox.Text = "SSC";
        this.sSCCheckBox.UseVisualStyleBackColor = true;
        this.sSCCheckBox.CheckedChanged += new System.EventHandler(this.sSCCheckBox_CheckedChanged);
        // 
        // setupNameLabel
        // 
        this.setupNameLabel.AutoSize = true;
        this.setupNameLabel.Location = new System.Drawing.Point(12, 45);
        this.setupNameLabel.Name = "setupNameLabel";
        this.setupNameLabel.Size = new System.Drawing.Size(69, 13);
        this.setupNameLabel.TabIndex = 5;
        this.setupNameLabel.Text = "Setup Name:";
        // 
        // setupNameTextBox
        // 
        this.setupNameTextBox.Location = new System.Drawing.Point(90, 42);
        this.setupNameTextBox.Name = "setupNameTextBox";
        this.setupNameTextBox.Size = new System.Drawing.Size(245, 20);
        this.setupNameTextBox.TabIndex = 6;
        this.setupNameTextBox.Text = "Setup";
        // 
        // generateButton
        // 
        this.generateButton.Location = new System.Drawing.Point(395, 10);
        this.generateButton.Name = "generateButton";
        this.generateButton.Size = new System.Drawing.Size(75, 23);
        this.generateButton.TabIndex = 7;
        this.generateButton.Text = "Generate";
        this.generateButton.UseVisualStyleBackColor = true;
        this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
        // 
        // skipButton
        // 
        this.skipButton.Location = new System.Drawing.Point(473, 10);
        this.skipButton.Name = "skipButton";
        this.skipButton.Size = new System.Drawing.Size(75, 23);
        this.skipButton.TabIndex = 8;
        this.skipButton.Text = "Skip";
        this.skipButton.UseVisualStyleBackColor = true;
        this.skipButton.Click += new System.EventHandler(this.skipButton_Click);
        // 
        // calculatingLabel
        // 
        this.calculatingLabel.AutoSize = true;
        this.calculatingLabel.Location = new System.Drawing.Point(395, 45);
        this.calculatingLabel.Name = "calculatingLabel";
        this.calculatingLabel.Size = new System.Drawing.Size(66, 13);
        this.calculatingLabel.TabIndex = 9;
        this.calculatingLabel.Text = "Calculating...";
        this.calculatingLabel.Visible = false;
        // 
        // programmingButton
        // 
        this.programmingButton.Location = new System.Drawing.Point(473, 40);
        this.programmingButton.Name = "programmingButton";
        this.programmingButton.Size = new System.Drawing.Size(75, 23);
        this.programmingButton.TabIndex = 10;
        this.programmingButton.Text = "Programming";
        this.programmingButton.UseVisualStyleBackColor = true;
        this.programmingButton.Visible = false;
        // 
        // WizardForm
        // 
        this.ClientSize = new System.Drawing.Size(560, 165);
        this.Controls.Add(this.finLabel);
        this.Controls.Add(this.finTextBox);
        this.Controls.Add(this.noOutputsLabel);
        this.Controls.Add(this.noOutputsNumericUpDown);
        this.Controls.Add(this.sSCCheckBox);
        this.Controls.Add(this.setupNameLabel);
        this.Controls.Add(this.setupNameTextBox);
        this.Controls.Add(this.generateButton);
        this.Controls.Add(this.skipButton);
        this.Controls.Add(this.calculatingLabel);
        this.Controls.Add(this.programmingButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "WizardForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Wizard";
        ((System.ComponentModel.ISupportInitialize)(this.noOutputsNumericUpDown)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
