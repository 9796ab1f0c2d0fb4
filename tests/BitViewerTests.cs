/*
 * Checks that the bit viewer built by the main window tracks register memory. Registers are
 * written straight into DevSelectForm.memory and RefreshAllBits is called. Then each bit's shown
 * value is read back per tab. The second write shows that a refresh also clears bits that are no
 * longer set.
 */
using System.Linq;
using System.Windows.Forms;
using CDCE949Project;
using Xunit;

namespace CDCE949Project.Tests
{
    [Collection("Main window")]
    public class BitViewerTests
    {
        [Fact]
        public void CellsShowTheRegisterBitsOnEachTab()
        {
            using (new Dialogs())
            {
                // The main window builds the bit viewer first thing, as the program does.
                Program.mainForm = new MainForm();
                BitsViewerForm viewer = Program.mainForm.bitViewerForm;
                TabControl tabs = viewer.Controls.OfType<TabControl>().Single();
                // Finds the Led on the given tab whose textBox holds the bit name and returns the
                // text of its one Label.
                System.Func<int, string, string> cell = (tab, bit) => tabs.TabPages[tab].Controls.OfType<Led>()
                    .Single(led => led.textBox.Text == bit).Controls.OfType<Label>().Single().Text;

                DevSelectForm.memory.WriteRegisterToMemory(1, 0x20);    // EELOCK
                // 0x04 is binary 100, so only Pdiv2.2 reads "1".
                DevSelectForm.memory.WriteRegisterToMemory(22, 0x04);   // Pdiv2 = 4
                viewer.RefreshAllBits();
                Assert.Equal(new[] { "1", "0" }, new[] { cell(0, "EELOCK"), cell(0, "PWDN") });
                Assert.Equal(new[] { "0", "0", "1", "0" }, new[] { cell(1, "Pdiv2.0"), cell(1, "Pdiv2.1"), cell(1, "Pdiv2.2"), cell(1, "SSC1DC") });

                DevSelectForm.memory.WriteRegisterToMemory(1, 0x10);    // PWDN
                viewer.RefreshAllBits();
                Assert.Equal(new[] { "0", "1" }, new[] { cell(0, "EELOCK"), cell(0, "PWDN") });
            }
        }
    }
}
