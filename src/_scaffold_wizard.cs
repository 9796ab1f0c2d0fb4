// TEMPORARY SCAFFOLD (signatures only) - replaced by the real code; must not remain.
using System;
using System.Windows.Forms;
namespace CDCE949Project
{
    public class WizardCalculatingForm : Form { public Timer calculatingTimer = new Timer(); }
    public partial class MainForm
    {
        public void fVCO_wizard_Validation(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
    public partial class WizardForm
    {
        static Exception X() { return new NotImplementedException(); }
        private void InitializeComponent() { throw X(); }
        public void genetareMultipleOutputs(double[] fOut, double fin, int[] sscPer, int[] sscOff) { throw X(); }
        public static int[] AddTwoArrays(int[] a, int[] b) { throw X(); }
        public static int[] AddTwoArrays(int[] a, int b) { throw X(); }
        public static int[] AddTwoArrays(int a, int[] b) { throw X(); }
        public static double[] AddTwoArrays(double[] a, double[] b) { throw X(); }
        public static double[] AddTwoArrays(double[] a, double b) { throw X(); }
        public static double[] AddTwoArrays(double a, double[] b) { throw X(); }
        public static double[] AddTwoArrays(double[] a, uint[] b) { throw X(); }
        public static double GetMax(double[] a) { throw X(); }
        public static void GetMax(double[] a, ref double max, ref int idx) { throw X(); }
        public static void GetMax(int[,] a, ref int max, ref int idx) { throw X(); }
        public static void GetMin(double[] a, ref double min, ref int idx) { throw X(); }
        public static void InitDoubleArray(ref double[] a) { throw X(); }
        public static void InitDoubleMatrix(ref double[,] a) { throw X(); }
        public static void InitIntArray(ref int[] a) { throw X(); }
        public static void InitIntMatrix(ref int[,] a) { throw X(); }
        public static void InitUintArray(ref uint[] a) { throw X(); }
        public static double MatLabRound(double a) { throw X(); }
        public static decimal MatLabRound(decimal a) { throw X(); }
        public static void MuxGeneration(double fin, int[,] pllConfig, int[,] fvcoPerPLL, double[] fvco, double[] fout, ref int[,] muxYx, ref double[,] muxPll, ref double[,,] fvcoPPMPLLs, ref int[] divPCombRowSel, ref int[] divPCombDiffNo, ref int[] noOutputsPerComb) { throw X(); }
        public static int NNZ(double[] a) { throw X(); }
        public static int NNZ(int[,] a, int row) { throw X(); }
        public static int NNZ_nonIndex(double[] a) { throw X(); }
        public static int NNZ_nonIndex(int[] a) { throw X(); }
        public static double[] NonVoidElements(double[,] a) { throw X(); }
        public static double[] NonVoidElementsZero(double[,] a) { throw X(); }
        public static double[] NonVoidElementsZero(double[] a) { throw X(); }
        public static void OutputsLocateMain(double[,,] a1, int[,] a2, int[] a3, int[] a4, int[] a5, int[,] a6, double[] a7, double[] a8, double a9, double[,] a10, double[,] a11, int[,] a12, int[] a13, int a14, int[] a15, int a16, int[] a17, double[] a18, int[] a19, int[] a20, int[] a21, int[] a22, ref double[,] pdiv, ref int[,] muxYx, ref double[,] muxPLL, ref int[] yx, ref int validSetup) { throw X(); }
        public static void OutputsPerPLLz(double[] fvco, double[,] errorPPM, ref int[,] pllConfig, ref int[,] fvcoPerPLL, ref double[,,] fvcoPPMPLLs) { throw X(); }
        public static decimal[] RemoveDuplicatesAndSort(decimal[,] a, bool b, bool c) { throw X(); }
        public static double[] RemoveDuplicatesAndSort(double[] a, bool b, bool c) { throw X(); }
        public static int[] bubbleSortIndex(double[] a, string order) { throw X(); }
        public static int[] bubbleSortIndex(int[] a, string order) { throw X(); }
        public static void findIndexWhere(double[,] a, double v, ref int[] rows, ref int[] cols) { throw X(); }
        public static int[] findIndexWhere(double[,] a, double v) { throw X(); }
        public static int[] findIndexWhere(double[,] a, int col, double v) { throw X(); }
        public static int[] findIndexWhere(double[] a, double v) { throw X(); }
        public static int[] findIndexWhere(int[,] a, int v) { throw X(); }
        public static void findIndexWhere(int[,] a, int v, ref int[] rows, ref int[] cols) { throw X(); }
        public static int[] findIndexWhere(int[] a, int v) { throw X(); }
        public static int[] findIndexWhereGreater(double[] a, double v) { throw X(); }
        public static int[] findIndexWhereGreater(int[] a, int v) { throw X(); }
        public static void findIndexWhereGreater_Matrix(uint[,] a, int v, ref int[] rows, ref int[] cols) { throw X(); }
        public static int[] findIndexWhereNot(double[] a, double v) { throw X(); }
        public static void findIndexWhereNot(int[,] a, int v, ref int[] rows, ref int[] cols) { throw X(); }
        public static int[] findIndexWhereNot(int[] a, int v) { throw X(); }
        public static int[] findIndexWhereSmaller(double[] a, double v) { throw X(); }
        public static int[] findIndexWhereSmaller(int[] a, int v) { throw X(); }
        public static int[] findIndexWhereSmallerOrEqual(uint[] a, int v) { throw X(); }
        public static void freeIndex(int[] a, int b, double[,] c, ref int[] even, ref int[] odd, ref int n) { throw X(); }
        public static void freeIndexYxpDiv(int[] yx, double[,] pdiv, int ps, int initialIndex, double[,] muxPLL, double fsrc, int[] sscComb, ref int[] a, ref int[] b, ref int[] c, ref int[] d) { throw X(); }
        public static int[] matlabXor(int[] a, int[] b) { throw X(); }
        public static void matrixTranspose(double[,] a, ref double[,] t) { throw X(); }
        public static void matrixTranspose(int[,] a, ref int[,] t) { throw X(); }
        public static void muxPLLGeneratorpDiv(int bypass, double fvco, double[,] muxPLL, double[,] pdiv, double fin, int[] sscComb, ref double[,] muxPLLOut) { throw X(); }
        public static void sparse(int[] i, int[] j, ref int[] result) { throw X(); }
        public static double[] sum(double[,] a) { throw X(); }
        public static int[] sum(int[,] a) { throw X(); }
        public static void truncateArray(int[] src, int start, int count, ref int[] dst) { throw X(); }
        public static void unique(double[] a, ref double[] vals, ref double[] idx) { throw X(); }
        public static void unique(double[] a, string mode, ref double[] vals, ref int[] idx) { throw X(); }
        public static void unique(int[,] a, string mode, ref int[,] vals) { throw X(); }
        public static void unique(int[,] a, string mode, ref int[,] vals, ref int[] idx) { throw X(); }
        public static void unique(int[] a, ref int[] vals, ref int[] idx) { throw X(); }
    }
}
