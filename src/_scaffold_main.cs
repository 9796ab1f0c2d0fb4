// TEMPORARY SCAFFOLD (signatures only) - replaced by the real classes; must not remain.
using System;
using System.Windows.Forms;
namespace CDCE949Project
{
    public class MuxButton : PictureBox
    {
        public static uint DOWN = 0, UP = 1, MIDDLE = 2;
        public uint status;
        public int muxOptions;
        public MuxButton(int number) { }
        public void ChangeStatus(uint newStatus) { throw new NotImplementedException(); }
    }
    public class Led : UserControl
    {
        public TextBox textBox = new TextBox();
        public Led(int red, int green, int blue, string bitName) { }
        public void ChangeStatus(bool on) { throw new NotImplementedException(); }
    }
    public static class Validations
    {
        public static bool InputFrequency(double fin, int signalSourceIndex, bool[] pllActive, bool limitValidation, ref string lastValidFin) { throw new NotImplementedException(); }
    }
    public partial class MainForm
    {
        public void FVCO_index_Validation(TextBox fvco, ComboBox range) { throw new NotImplementedException(); }
    }
    public class PullingRangePlotForm : Form { }
    public class AboutForm : Form { }
}
