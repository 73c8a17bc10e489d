/*
 * Builds a chain of five elements of different kinds by picking a tool key and clicking at each
 * free end, wraps them in a station, saves through the window, and checks that the file reloads
 * into a plan whose elements share their joining nodes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenPianoSchematico.Gui;
using OpenPianoSchematico.Model;
using Xunit;

namespace TrackLayoutEditor.Tests
{
    public class FileTests
    {
        [Fact]
        public void APlanOfEveryKindComesBackJoinedWithItsStation()
        {
            FrmMain main = Plan.Open();
            main.controller.OnMouseLeftClick(new Point(100, 200));
            // Each click lands on the free end that the previous element left at that x, so the
            // new element is joined there.
            foreach (var step in new[] { (Keys.F3, 150), (Keys.F4, 200), (Keys.F5, 300), (Keys.F2, 400) })
            {
                Plan.Key(main, step.Item1);
                main.controller.OnMouseLeftClick(new Point(step.Item2, 200));
            }
            // The rectangle covers every element, so the station takes all five.
            main.controller.SelectRectangle(new Rectangle(0, 0, 1000, 1000));
            main.controller.AddStation();

            var db = Plan.Save(main);
            Assert.StartsWith("Saved ", ((StatusStrip)main.Controls["ss_status"]).Items[0].Text);
            Assert.Equal(50, db.X_Snap);
            Assert.False(string.IsNullOrEmpty(db.OpenPianoSchematicoVersion));
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { db.Tracks.Count, db.Switches.Count, db.Crosses.Count,
                db.DoubleSwitches.Count, db.DeadEnds.Count, db.Stations.Count });

            TrackLayout plan = new TrackLayout(db);
            var track = plan.OfType<GrEdge>().Single(e => !(e is GrDeadEnd));
            var sw = plan.OfType<GrSwitch>().Single();
            var cross = plan.OfType<GrCross>().Single(e => !(e is GrDoubleSwitch));
            var dsw = plan.OfType<GrDoubleSwitch>().Single();
            var dead_end = plan.OfType<GrDeadEnd>().Single();
            Assert.Same(track.B, sw.A);
            Assert.Same(sw.B, cross.A);
            Assert.Same(cross.C, dsw.A);
            Assert.Same(dsw.C, dead_end.A);
            // The dead end placed at x 400 reaches one snap of 50 further.
            Assert.Equal(new Point(450, 200), dead_end.B.Coordinates);
            Assert.Equal(5, plan.OfType<GrStation>().Single().ElementsIncluded.Count);
        }
    }
}
