/*
 * Provides static helpers for one-dimensional int and double arrays and two-dimensional double
 * matrices, in the style of familiar numeric-computing operations. They cover element-wise
 * arithmetic with a scalar or another array, searching by comparison, gathering by index,
 * concatenation, sorting with an index map, extrema, distinct values and rounding. The methods
 * keep no shared state and can be called in any order. Most build and return a new array and leave
 * their inputs alone, but Sort rewrites the array it is given. FindIndex and Sort's SortedIndex
 * produce zero-based positions, which ExtractValues and the Exclude methods take as input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

namespace CDCE949Project
{
    /// <summary>
    /// Has no fields, and every member is a static method.
    /// </summary>
    class MatLabFunctions
    {
            /// <summary>
            /// Returns, in ascending order, the positions whose element satisfies "element
            /// Condition ConditionNumber". Condition must be one of "==", "!=", "&lt;", "&lt;=",
            /// "&gt;" or "&gt;="; any other string matches no case and yields an empty array.
            /// Example: {4, 7, 4} with 4 and "==" gives {0, 2}.
            /// </summary>
            public static int[] FindIndex(int[] ArrayToLook, int ConditionNumber, string Condition)
            {
                int i;
                List<int> IndexesArray = new List<int>();

                // Each case runs its own full scan, so the array is read in a single pass.
                switch(Condition)
                {
                    case "==":
                        for(i = 0; i < ArrayToLook.Length; i++)
                            if(ArrayToLook[i] == ConditionNumber)
                                IndexesArray.Add(i);
                            // This break ends the switch case after the loop has finished, not the
                            // loop itself.
                            break;
                    case "!=":
                        for(i = 0; i < ArrayToLook.Length; i++)
                            if(ArrayToLook[i] != ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case "<":
                        for(i = 0; i < ArrayToLook.Length; i++)
                            if(ArrayToLook[i] < ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case "<=":
                        for(i = 0; i < ArrayToLook.Length; i++)
                            if(ArrayToLook[i] <= ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case ">":
                        for(i = 0; i < ArrayToLook.Length; i++)
                            if(ArrayToLook[i] > ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case ">=":
                        for(i = 0; i < ArrayToLook.Length; i++)
                            if(ArrayToLook[i] >= ConditionNumber)
                                IndexesArray.Add(i);
                            break;
            }
            return IndexesArray.ToArray();
        }

            /// <summary>
            /// Same scan as the int version, but over doubles with exact comparisons. "==" matches
            /// only bit-equal values, and a NaN element fails every comparison except "!=", which
            /// includes it.
            /// </summary>
            public static int[] FindIndex(double[] ArrayToLook, double ConditionNumber, string Condition)
            {
                int i;
                List<int> IndexesArray = new List<int>();

                switch (Condition)
                {
                    case "==":
                        for (i = 0; i < ArrayToLook.Length; i++)
                            if (ArrayToLook[i] == ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case "!=":
                        for (i = 0; i < ArrayToLook.Length; i++)
                            if (ArrayToLook[i] != ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case "<":
                        for (i = 0; i < ArrayToLook.Length; i++)
                            if (ArrayToLook[i] < ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case "<=":
                        for (i = 0; i < ArrayToLook.Length; i++)
                            if (ArrayToLook[i] <= ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case ">":
                        for (i = 0; i < ArrayToLook.Length; i++)
                            if (ArrayToLook[i] > ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                    case ">=":
                        for (i = 0; i < ArrayToLook.Length; i++)
                            if (ArrayToLook[i] >= ConditionNumber)
                                IndexesArray.Add(i);
                            break;
                }
                return IndexesArray.ToArray();
            }

            /// <summary>
            /// Puts ArrayToLook[IndexToExtract[k]] into position k, so the result has
            /// IndexToExtract's length and order. Repeated indexes repeat values, and an index
            /// outside ArrayToLook throws IndexOutOfRangeException. Fed with FindIndex output, it
            /// returns the values that meet a condition.
            /// </summary>
            public static int[] ExtractValues(int[] ArrayToLook,int[] IndexToExtract)
            {
                int i;
                int[] ExtractedValues = new int[IndexToExtract.Length];

                for (i = 0; i < IndexToExtract.Length; i++)
                {
                    ExtractedValues[i] = ArrayToLook[IndexToExtract[i]];
                }
                return ExtractedValues;
            }

            /// <summary>
            /// Double counterpart of the int gather, with the same length, order and range rules.
            /// </summary>
            public static double[] ExtractValues(double[] ArrayToLook, int[] IndexToExtract)
            {
                int i;
                double[] ExtractedValues = new double[IndexToExtract.Length];

                for (i = 0; i < IndexToExtract.Length; i++)
                {
                    ExtractedValues[i] = ArrayToLook[IndexToExtract[i]];
                }
                return ExtractedValues;
            }

            /// <summary>
            /// Builds a new array one longer than Array1 and puts Number1 in the last slot. Array1
            /// itself is unchanged, so callers must keep the returned reference.
            /// </summary>
            public static int[] AppendArray(int[] Array1, int Number1)
            {
                int i;
                int[] ReturnedArray = new int[Array1.Length + 1];

                for(i = 0; i < Array1.Length; i++)
                    ReturnedArray[i] = Array1[i];
                ReturnedArray[ReturnedArray.Length - 1] = Number1;
                return ReturnedArray;
            }

            /// <summary>
            /// Prepends: Number1 lands at index 0 and every element of Array1 moves up by one
            /// position.
            /// </summary>
            public static int[] AppendArray(int Number1, int[] Array1)
            {
                int i;
                int[] ReturnedArray = new int[1 + Array1.Length];

                ReturnedArray[0] = Number1;

                for (i = 0; i < Array1.Length; i++)
                    ReturnedArray[i+1] = Array1[i];
                return ReturnedArray;
            }

            /// <summary>
            /// Concatenates into one new array with a single loop over the combined length. The
            /// first Array1.Length slots read from Array1, and later slots read Array2 at offset i
            /// - Array1.Length. Example: {1, 2} and {3} give {1, 2, 3}.
            /// </summary>
            public static int[] AppendArray(int[] Array1, int[] Array2)
            {
                int i;
                int[] ReturnedArray = new int[Array1.Length + Array2.Length];

                for (i = 0; i < ReturnedArray.Length; i++)
                {
                    if (i < Array1.Length)
                        ReturnedArray[i] = Array1[i];
                    else
                        ReturnedArray[i] = Array2[i - Array1.Length];
                }
                return ReturnedArray;
            }

            /// <summary>
            /// Double counterpart of the append-one-value overload; the input is left unchanged.
            /// </summary>
            public static double[] AppendArray(double[] Array1, double Number1)
            {
                int i;
                double[] ReturnedArray = new double[Array1.Length + 1];

                for (i = 0; i < Array1.Length; i++)
                    ReturnedArray[i] = Array1[i];
                ReturnedArray[ReturnedArray.Length - 1] = Number1;
                return ReturnedArray;
            }

            /// <summary>
            /// Double counterpart of the prepend overload.
            /// </summary>
            public static double[] AppendArray(double Number1, double[] Array1)
            {
                int i;
                double[] ReturnedArray = new double[1 + Array1.Length];

                ReturnedArray[0] = Number1;

                for (i = 0; i < Array1.Length; i++)
                    ReturnedArray[i + 1] = Array1[i];
                return ReturnedArray;
            }

            /// <summary>
            /// Double counterpart of the concatenation overload; either input may be empty.
            /// </summary>
            public static double[] AppendArray(double[] Array1, double[] Array2)
            {
                int i;
                double[] ReturnedArray = new double[Array1.Length + Array2.Length];

                for (i = 0; i < ReturnedArray.Length; i++)
                {
                    if (i < Array1.Length)
                        ReturnedArray[i] = Array1[i];
                    else
                        ReturnedArray[i] = Array2[i - Array1.Length];
                }
                return ReturnedArray;
            }

            /// <summary>
            /// Bubble sort that reorders ArrayToLookIn in place and returns that same array
            /// reference. SortedIndex is replaced by a new array in which entry k is the original
            /// position of the value now at k. Only strictly out-of-order neighbours are swapped,
            /// so equal values keep their original relative order. Example: {3, 1, 2} with "ascend"
            /// becomes {1, 2, 3}, with SortedIndex {1, 2, 0}. A KindOfSort other than "descend" or
            /// "ascend" leaves the values as they are and SortedIndex as 0, 1, 2 and so on.
            /// </summary>
            public static double[] Sort(double[] ArrayToLookIn, string KindOfSort, ref int[] SortedIndex)
            {
                int i, JustChanged = 0, j = 0;
                double aux = 0;

                // The index map starts as the identity so that each swap below can carry original
                // positions along with the values.
                SortedIndex = new int[ArrayToLookIn.Length];

                for(i=0;i<ArrayToLookIn.Length;i++)
                    SortedIndex[i] = i;

                if (KindOfSort == "descend")
                {
                    do
                    {
                        // Reset before each pass; the loop stops after the first pass that changes
                        // nothing, which for already-ordered input is the very first pass.
                        JustChanged = 0;
                        for (i = 0; i < ArrayToLookIn.Length - 1; i++)
                        {
                            if (ArrayToLookIn[i] < ArrayToLookIn[i + 1])
                            {
                                aux = ArrayToLookIn[i];
                                ArrayToLookIn[i] = ArrayToLookIn[i + 1];
                                ArrayToLookIn[i + 1] = aux;

                                // Swapping the index entries in step with the values keeps
                                // SortedIndex aligned with the reordered array.
                                j = SortedIndex[i];
                                SortedIndex[i] = SortedIndex[i + 1];
                                SortedIndex[i + 1] = j;

                                JustChanged = 1;
                            }
                        }
                    } while (JustChanged != 0);
                }
                

                // The two blocks test KindOfSort separately, with exact and case-sensitive string
                // matches.
                if (KindOfSort == "ascend")
                {
                    do
                    {
                        JustChanged = 0;
                        for (i = 0; i < ArrayToLookIn.Length - 1; i++)
                        {
                            if (ArrayToLookIn[i] > ArrayToLookIn[i + 1])
                            {
                                aux = ArrayToLookIn[i];
                                ArrayToLookIn[i] = ArrayToLookIn[i + 1];
                                ArrayToLookIn[i + 1] = aux;

                                j = SortedIndex[i];
                                SortedIndex[i] = SortedIndex[i + 1];
                                SortedIndex[i + 1] = j;
                                
                                JustChanged = 1;
                            }
                        }
                    } while (JustChanged != 0);
                }
                    return ArrayToLookIn;
            }

            /// <summary>
            /// Returns a new array with AdditionValue added to every element.
            /// </summary>
            public static double[] AddEscalar(double[] InputArray, double AdditionValue)
            {
                int i;
                double[] OutputArray = new double[InputArray.Length];

                for(i = 0; i < OutputArray.Length; i++)
                    OutputArray[i] = InputArray[i] + AdditionValue;
                return OutputArray;
            }

            /// <summary>
            /// Int version of the scalar add; the input array is not modified.
            /// </summary>
            public static int[] AddEscalar(int[] InputArray, int AdditionValue)
            {
                int i;
                int[] OutputArray = new int[InputArray.Length];

                for (i = 0; i < OutputArray.Length; i++)
                    OutputArray[i] = InputArray[i] + AdditionValue;
                return OutputArray;
            }

            /// <summary>
            /// Subtracts element-wise, Minuend minus Subtrahend. The result takes Minuend's length,
            /// but the loop runs over Subtrahend's length. Subtrahend must therefore not be longer
            /// than Minuend, and any slots past its length stay 0. Example: {5, 5, 5} minus {1, 2}
            /// gives {4, 3, 0}.
            /// </summary>
            public static int[] RestArray(int[] Minuend, int[] Subtrahend)
            {
                int i;
                int[] DifferenceArray = new int[Minuend.Length];
                for(i = 0; i < Subtrahend.Length; i++)
                    DifferenceArray[i] = Minuend[i] - Subtrahend[i];
                return DifferenceArray;
            }

            /// <summary>
            /// Double version, with the same length rule and zero-filled tail.
            /// </summary>
            public static double[] RestArray(double[] Minuend, double[] Subtrahend)
            {
                int i;
                double[] DifferenceArray = new double[Minuend.Length];
                for(i=0; i < Subtrahend.Length; i++)
                    DifferenceArray[i] = Minuend[i] - Subtrahend[i];
                return DifferenceArray;
            }

            /// <summary>
            /// Subtracts the same value from every element into a new array.
            /// </summary>
            public static double[] RestEscalar(double[] InputArray, double SubstractionValue)
            {
                int i;
                double[] OutputArray = new double[InputArray.Length];

                for (i = 0; i < OutputArray.Length; i++)
                    OutputArray[i] = InputArray[i] - SubstractionValue;
                return OutputArray;
            }

            /// <summary>
            /// Int version of the scalar subtraction; the input array is not modified.
            /// </summary>
            public static int[] RestEscalar(int[] InputArray, int SubstractionValue)
            {
                int i;
                int[] OutputArray = new int[InputArray.Length];

                for (i = 0; i < OutputArray.Length; i++)
                    OutputArray[i] = InputArray[i] - SubstractionValue;
                return OutputArray;
            }

            /// <summary>
            /// Divides one scalar by each element. Double division by a zero element gives an
            /// infinity, or NaN for 0/0, rather than throwing.
            /// </summary>
            public static double[] DivideArray(double Dividend, double[] Divisor)
            {
                int i;
                double[] QuotientArray = new double[Divisor.Length];

                for (i = 0; i < QuotientArray.Length; i++)
                    QuotientArray[i] = Dividend / Divisor[i];
                return QuotientArray;
            }

            /// <summary>
            /// Divides each element by the scalar. A zero Divisor gives infinities, or NaN where
            /// the element is also zero.
            /// </summary>
            public static double[] DivideArray(double[] Dividend, double Divisor)
            {
                int i;
                double[] QuotientArray = new double[Dividend.Length];

                for(i = 0; i < QuotientArray.Length; i++)
                    QuotientArray[i] = Dividend[i] / Divisor;
                return QuotientArray;
            }

            /// <summary>
            /// Each int element is converted to double before multiplying, so the result is a
            /// double array. Example: 0.5 with {3, 4} gives {1.5, 2}.
            /// </summary>
            public static double[] MultiplyArray(double ScalarFactor, int[] ArrayFactor)
            {
                int i;
                double[] ProductArray = new double[ArrayFactor.Length];

                for(i = 0; i < ProductArray.Length; i++)
                    ProductArray[i] = ScalarFactor * ArrayFactor[i];
                return ProductArray;
            }

            /// <summary>
            /// Rounds each element toward negative infinity, so -1.5 becomes -2 and 1.7 becomes 1.
            /// </summary>
            public static double[] FloorArray(double[] InputArray)
            {
                int i;
                double[] OutputArray = new double[InputArray.Length];

                for(i=0; i < OutputArray.Length; i++)
                    OutputArray[i] = Math.Floor(InputArray[i]);
                return OutputArray;
            }

            /// <summary>
            /// Rounds each element toward positive infinity, so -1.5 becomes -1 and 1.2 becomes 2.
            /// </summary>
            public static double[] CeilArray(double[] InputArray)
            {
                int i;
                double[] OutputArray = new double[InputArray.Length];

                for (i = 0; i < OutputArray.Length; i++)
                    OutputArray[i] = Math.Ceiling(InputArray[i]);
                return OutputArray;
            }

            /// <summary>
            /// Returns one sum per column; dimension 1 is the column count and dimension 0 the row
            /// count. Example: {{1, 2}, {3, 4}} gives {4, 6}. A matrix with columns but no rows
            /// gives all zeros.
            /// </summary>
            public static double[] SumMatrixColumns(double[,] MatrixToLookIn)
            {
                int i, j;
                double[] SumArray = new double[MatrixToLookIn.GetLength(1)];
                double TemporalSum = 0;

                for(i=0; i<MatrixToLookIn.GetLength(1); i++)
                {
                    // The running sum is reset for each column so that one column's total does not
                    // carry into the next.
                    TemporalSum = 0;
                    for(j=0; j<MatrixToLookIn.GetLength(0); j++)
                        TemporalSum = TemporalSum+MatrixToLookIn[j,i];
                    SumArray[i] = TemporalSum;
                }
                return SumArray;
            }

            /// <summary>
            /// Adds all elements in index order; an empty array sums to 0.
            /// </summary>
            public static double SumArrayValues(double[] ArrayToSum)
            {
                int i;
                double TemporalSum = 0;

                for (i = 0; i < ArrayToSum.Length; i++)
                {
                    TemporalSum = TemporalSum + ArrayToSum[i];
                }

                return TemporalSum;
            }

            /// <summary>
            /// Builds StartValue, StartValue + IntervalValue and so on, with (EndValue -
            /// StartValue) / IntervalValue + 1 entries. The integer division truncates toward zero,
            /// so EndValue is included only when it falls exactly on a step. Example: 0, 2, 7 gives
            /// 7 / 2 + 1 = 4 entries, {0, 2, 4, 6}. An IntervalValue of 0 throws
            /// DivideByZeroException, and a negative count makes the allocation throw.
            /// </summary>
            public static int[] PopulateArray(int StartValue, int IntervalValue, int EndValue)
            {
                int i, j = StartValue;
                int[] PoulatedArray = new int[(EndValue - StartValue) / IntervalValue + 1];

                for (i = 0; i < PoulatedArray.Length; i++)
                {
                    PoulatedArray[i] = j;
                    j = j + IntervalValue;
                }
                return PoulatedArray;
            }

            /// <summary>
            /// Same construction in doubles. The count is the quotient truncated by the int cast,
            /// plus 1, and each value is the previous one plus IntervalValue. Rounding can
            /// therefore accumulate, and a quotient just under a whole number drops the last point.
            /// Example: 0, 0.1, 0.3 gives 0.3 / 0.1 = 2.9999999999999996, so only 3 entries.
            /// </summary>
            public static double[] PopulateArray(double StartValue, double IntervalValue, double EndValue)
            {
                int i;
                double j = StartValue;
                double[] PoulatedArray = new double[(int)((EndValue - StartValue) / IntervalValue) + 1];

                for (i = 0; i < PoulatedArray.Length; i++)
                {
                    PoulatedArray[i] = j;
                    j = j + IntervalValue;
                }
                return PoulatedArray;
            }

            /// <summary>
            /// Returns ArraySize copies of PopulateValue; a size of 0 gives an empty array.
            /// </summary>
            public static double[] PopulateArray(double PopulateValue, int ArraySize)
            {
                int i;
                double[] PoupulatedArray = new double[ArraySize];

                for (i = 0; i < ArraySize; i++)
                    PoupulatedArray[i] = PopulateValue;
                return PoupulatedArray;
            }

            /// <summary>
            /// Keeps every element not exactly equal to ValueToExclude, in original order, so all
            /// occurrences are dropped. A NaN element is always kept, because NaN != x is true for
            /// any x.
            /// </summary>
            public static double[] ExcludeAValue(double[] InputArray, double ValueToExclude)
            {
                int i;
                List<double> FilteredArray = new List<double>();

                for (i = 0; i < InputArray.Length; i++)
                {
                    if (InputArray[i] != ValueToExclude)
                        FilteredArray.Add(InputArray[i]);
                }
                return FilteredArray.ToArray();
            }

            /// <summary>
            /// Drops the element at position IndexToExclude and keeps the rest in order. The double
            /// index is compared against each int position, so a fractional or out-of-range value
            /// removes nothing.
            /// </summary>
            public static double[] ExcludeAnIndex(double[] InputArray, double IndexToExclude)
            {
                int i;
                List<double> FilteredArray = new List<double>();

                for (i = 0; i < InputArray.Length; i++)
                {
                    if (i != IndexToExclude)
                        FilteredArray.Add(InputArray[i]);
                }
                return FilteredArray.ToArray();
            }

            /// <summary>
            /// Int version; an index outside the array returns a copy of the whole array.
            /// </summary>
            public static int[] ExcludeAnIndex(int[] InputArray, int IndexToExclude)
            {
                int i;
                List<int> FilteredArray = new List<int>();

                for (i = 0; i < InputArray.Length; i++)
                {
                    if (i != IndexToExclude)
                        FilteredArray.Add(InputArray[i]);
                }
                return FilteredArray.ToArray();
            }
            /// <summary>
            /// MaximumIndex is written at the first element and then only when an element beats the
            /// running maximum, so it is the first index holding that maximum.
            /// </summary>
            public static void Maximum(int[] ArrayToLookIn,ref int MaximumValue,ref int  MaximumIndex)
            {
                int i;
                // The i == 0 test seeds the running maximum from the first element, so this
                // starting 0 matters only for an empty array. In that case MaximumValue becomes 0
                // and MaximumIndex keeps the value the caller passed in.
                int MaximumLocal = 0;

                for (i = 0; i < ArrayToLookIn.Length; i++)
                {
                    if (i == 0 || ArrayToLookIn[i] > MaximumLocal)
                    {
                        MaximumLocal = ArrayToLookIn[i];
                        MaximumIndex = i;
                    }
                }
                MaximumValue = MaximumLocal;
            }

            /// <summary>
            /// The running maximum starts at negative infinity, so the first element that is a
            /// number sets MaximumIndex.
            /// </summary>
            public static void Maximum(double[] ArrayToLookIn, ref double MaximumValue, ref int MaximumIndex)
            {
                int i;
                // For an empty array, or one holding only NaN or only negative infinities, no
                // element is strictly greater than this start. MaximumValue then comes back as
                // negative infinity and MaximumIndex keeps the caller's value.
                double MaximumLocal = Double.NegativeInfinity;

                for (i = 0; i < ArrayToLookIn.Length; i++)
                {
                    if (ArrayToLookIn[i] > MaximumLocal)
                    {
                        MaximumLocal = ArrayToLookIn[i];
                        MaximumIndex = i;
                    }
                }
                MaximumValue = MaximumLocal;
            }

            /// <summary>
            /// Ties return Scalar2.
            /// </summary>
            public static int Maximum(int Scalar1, int Scalar2)
            {
                if (Scalar1 > Scalar2)
                    return Scalar1;
                return Scalar2;
            }

            /// <summary>
            /// Ties return Scalar2, and so does a NaN on either side, because the comparison is
            /// then false.
            /// </summary>
            public static double Maximum(double Scalar1, double Scalar2)
            {
                if (Scalar1 > Scalar2)
                    return Scalar1;
                return Scalar2;
            }

            /// <summary>
            /// Only a strictly smaller value replaces the running minimum, so the index found is
            /// the first position holding the minimum. The search starts from int.MaxValue, so an
            /// empty array returns int.MaxValue and leaves MinimumIndex as the caller passed it.
            /// </summary>
            public static void Minimum(int[] ArrayToLookIn, ref int MinimumValue, ref int MinimumIndex)
            {
                int i;
                int MinimumLocal = int.MaxValue;

                for (i = 0; i < ArrayToLookIn.Length; i++)
                {
                    if (ArrayToLookIn[i] < MinimumLocal)
                    {
                        MinimumLocal = ArrayToLookIn[i];
                        MinimumIndex = i;
                    }
                }
                MinimumValue = MinimumLocal;
            }

            /// <summary>
            /// Starts from positive infinity, and NaN elements never win a comparison. An empty or
            /// all-NaN array returns positive infinity with MinimumIndex unchanged.
            /// </summary>
            public static void Minimum(double[] ArrayToLookIn, ref double MinimumValue, ref int MinimumIndex)
            {
                int i;
                double MinimumLocal = Double.PositiveInfinity;

                for (i = 0; i < ArrayToLookIn.Length; i++)
                {
                    if (ArrayToLookIn[i] < MinimumLocal)
                    {
                        MinimumLocal = ArrayToLookIn[i];
                        MinimumIndex = i;
                    }
                }
                MinimumValue = MinimumLocal;
            }

            /// <summary>
            /// Ties return Scalar2.
            /// </summary>
            public static int Minimum(int Scalar1, int Scalar2)
            {
                if (Scalar1 < Scalar2)
                    return Scalar1;
                return Scalar2;
            }

            /// <summary>
            /// A NaN on either side makes the comparison false, so Scalar2 is returned.
            /// </summary>
            public static double Minimum(double Scalar1, double Scalar2)
            {
                if (Scalar1 < Scalar2)
                    return Scalar1;
                return Scalar2;
            }

            /// <summary>
            /// Returns the distinct values in ascending order. A sorted copy is scanned, and a
            /// value is added only when it differs from its left neighbour. Example: {3, 1, 3, 2}
            /// gives {1, 2, 3}.
            /// </summary>
            public static double[] Unique(double[] ArrayToLookIn)
            {
                double[] OrganizedArray = new double[ArrayToLookIn.Length];
                List<double> UniqueArray = new List<double>();
                int i;

                // The copy comes first because Array.Sort works in place and would otherwise
                // reorder the caller's array.
                Array.Copy(ArrayToLookIn, OrganizedArray, ArrayToLookIn.Length);
                Array.Sort(OrganizedArray);

                // The first sorted value is always distinct. This guard keeps an empty input from
                // reading index 0, so an empty input gives an empty result.
                if (OrganizedArray.Length > 0)
                {
                    UniqueArray.Add(OrganizedArray[0]);

                    for (i = 0; i < OrganizedArray.Length - 1; i++)
                    {
                        // Array.Sort places NaN values first, and since NaN != NaN is true, each
                        // NaN is kept as a separate entry.
                        if (OrganizedArray[i + 1] != OrganizedArray[i])
                            UniqueArray.Add(OrganizedArray[i + 1]);
                    }
                }
                return UniqueArray.ToArray();
                
            }

            /// <summary>
            /// Int version, with the same copy, sort and neighbour comparison.
            /// </summary>
            public static int[] Unique(int[] ArrayToLookIn)
            {
                int[] OrganizedArray = new int[ArrayToLookIn.Length];
                List<int> UniqueArray = new List<int>();
                int i;

                Array.Copy(ArrayToLookIn, OrganizedArray, ArrayToLookIn.Length);
                Array.Sort(OrganizedArray);

                if (OrganizedArray.Length > 0)
                {
                    UniqueArray.Add(OrganizedArray[0]);

                    for (i = 0; i < OrganizedArray.Length - 1; i++)
                    {
                        if (OrganizedArray[i + 1] != OrganizedArray[i])
                            UniqueArray.Add(OrganizedArray[i + 1]);
                    }
                }
                return UniqueArray.ToArray();

            }

            /// <summary>
            /// Rounds to the nearest integer, with exact halves always going toward positive
            /// infinity. When the part above the floor is exactly 0.5 the ceiling is taken, so 2.5
            /// gives 3, and -2.5 gives -2 (floor -3, remainder 0.5). Other values go through
            /// Math.Round, which for non-halves is plain nearest rounding. Infinities are returned
            /// unchanged, and NaN passes the guard and comes back from Math.Round as NaN.
            /// </summary>
            public static double MatLabRound(double NumberToRound)
            {
                    if (NumberToRound != Double.PositiveInfinity && NumberToRound != Double.NegativeInfinity)
                    {
                        if (NumberToRound - Math.Floor(NumberToRound) == 0.5)
                            return Math.Ceiling(NumberToRound);
                        return Math.Round(NumberToRound);
                    }
                return NumberToRound;
            }

            /// <summary>
            /// Builds a new matrix of the same shape holding the absolute value of each entry.
            /// </summary>
            public static double[,] MatLabAbs(double[,] InputMatrix)
            {
                int i, j;

                double[,] ResultMatrix = new double[InputMatrix.GetLength(0),InputMatrix.GetLength(1)];

                for(i=0; i<InputMatrix.GetLength(0); i++)
                    for(j=0; j<InputMatrix.GetLength(1); j++)
                        ResultMatrix[i,j] = Math.Abs(InputMatrix[i, j]);
                return ResultMatrix;
            }

            /// <summary>
            /// Array version: infinities of either sign map to positive infinity, and every other
            /// element goes through Math.Abs.
            /// </summary>
            public static double[] MatLabAbs(double[] InputArray)
            {
                int i;

                double[] ResultArray = new double[InputArray.Length];

                for (i = 0; i < InputArray.Length; i++)
                {
                    if (InputArray[i] == Double.NegativeInfinity || InputArray[i] == Double.PositiveInfinity)
                        ResultArray[i] = Double.PositiveInfinity;
                    else
                        ResultArray[i] = Math.Abs(InputArray[i]);
                }
                return ResultArray;
            }

            /// <summary>
            /// Copies row RowToGet across all columns; a RowToGet outside 0 to rows - 1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public static double[] GetRow(double[,] MatrixToLookIn, int RowToGet)
            {
                int i;
                double[] ReturnRow = new double[MatrixToLookIn.GetLength(1)];

                for(i = 0; i < MatrixToLookIn.GetLength(1); i++)
                    ReturnRow[i] = MatrixToLookIn[RowToGet,i];
                return ReturnRow;
            }

            /// <summary>
            /// Copies column ColumnToGet down all rows, with the same range rule on the column
            /// index.
            /// </summary>
            public static double[] GetColumn(double[,] MatrixToLookIn, int ColumnToGet)
            {
                int i;
                double[] ReturnColumn = new double[MatrixToLookIn.GetLength(0)];

                for (i = 0; i < MatrixToLookIn.GetLength(0); i++)
                    ReturnColumn[i] = MatrixToLookIn[i,ColumnToGet];
                return ReturnColumn;
            }

            /// <summary>
            /// Wraps a single value in a one-element array so it can be passed where a double array
            /// is expected, such as the concatenation overloads.
            /// </summary>
            public static double[] ScalarToArray(double Scalar)
            {
                double[] ReturnArray = {Scalar};
                return ReturnArray;
            }
    }
}
