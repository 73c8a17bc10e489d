/*
 * Checks that snap values typed into the tool panel reach Settings and its file, and that applying
 * a new snap rescales the node positions of an existing plan.
 */
using System.Drawing;
using System.Linq;
using OpenPianoSchematico.Gui;
using OpenPianoSchematico.Model;
using OpenPianoSchematico.Utils;
using Xunit;

namespace TrackLayoutEditor.Tests
{
    public class SnapTests
    {
        private static void set_snap(FrmMain main, string l_edge, string h_switch)
        {
            main.frm_tools.Controls["tb_l_edge"].Text = l_edge;
            main.frm_tools.Controls["tb_sw_h"].Text = h_switch;
        }

        [Fact]
        public void SnapEditsThatAreNumbersAreSavedForTheNextStart()
        {
            FrmMain main = Plan.Open();
            set_snap(main, "40", "30");
            // A value that is not a number, or is empty, leaves the last valid one of 40 in place.
            set_snap(main, "4x", "");
            Assert.Equal(40, Settings.Instance.X_Snap);
            Settings saved = XmlIo.Read<Settings>(Settings.FileName);
            Assert.Equal(new[] { 40, 30 }, new[] { saved.X_Snap, saved.Y_Snap });
            // The settings file outlives the test, so the default of 50 is written back.
            set_snap(main, "50", "50");
        }

        [Fact]
        public void UpdateSnapRescalesAPlanDrawnFromScratchAndBack()
        {
            FrmMain main = Plan.Open();
            main.controller.OnMouseLeftClick(new Point(100, 100));
            main.controller.OnMouseLeftClick(new Point(150, 100));
            set_snap(main, "25", "20");
            main.frm_tools.OnSnapChanged();
            // Nodes at x 100, 150 and 200 and y 100 scale by 25/50 and 20/50, so 100 becomes 50
            // and 40.
            Assert.Equal(new[] { new Point(50, 40), new Point(75, 40), new Point(100, 40) },
                Plan.Save(main).Nodes.Select(n => new Point(n.X, n.Y)).OrderBy(p => p.X));
            set_snap(main, "50", "50");
            main.frm_tools.OnSnapChanged();
            Assert.Equal(new[] { new Point(100, 100), new Point(150, 100), new Point(200, 100) },
                Plan.Save(main).Nodes.Select(n => new Point(n.X, n.Y)).OrderBy(p => p.X));
        }
    }
}
