/*
 * Exercises the main window end to end: each test opens a window through Plan, drives its
 * controller with clicks, key events and commands, and then checks the outcome through the
 * database returned by Plan.Save, through pixels read back from the drawn plan, or through the
 * controller's selection count and hit tests. Most tests start from two_tracks, so their
 * coordinates assume nodes at x 100, 150 and 200 on y 100. Settings and MonoKey are reached
 * through static Instance properties rather than through the window.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenPianoSchematico.Gui;
using OpenPianoSchematico.Model;
using Xunit;

namespace TrackLayoutEditor.Tests
{
    /// <summary>
    /// The jobs of the main window, through the GraphController and tool panel that it joins.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Two tracks in a row: (100,100)-(150,100), then (150,100)-(200,100) from its free end.
        /// </summary>
        private static FrmMain two_tracks()
        {
            FrmMain main = Plan.Open();
            // Each left click places one element from the clicked point; on an empty plan this one
            // becomes the track from 100 to 150.
            main.controller.OnMouseLeftClick(new Point(100, 100));
            // Clicking the free end at 150 starts the second track there, which runs on to 200.
            main.controller.OnMouseLeftClick(new Point(150, 100));
            return main;
        }

        [Fact]
        public void PlacesAnElementAndJoinsTheNextAtItsFreeEnd()
        {
            FrmMain main = two_tracks();
            var db = Plan.Save(main);
            Assert.Equal(2, db.Tracks.Count);
            // Three nodes rather than four, because both tracks share the node at 150, as the next
            // assertion checks.
            Assert.Equal(3, db.Nodes.Count);
            Assert.Equal(db.Tracks[0].B, db.Tracks[1].A);
            Assert.Equal(new[] { 100, 150, 200 }, db.Nodes.Select(n => n.X).OrderBy(x => x));
            // The plan shows the bitmap drawn: dark on the track, background beside it.
            Assert.True(Plan.Pixel(main, 175, 100).G < 128);
            // Forty pixels below the line is clear of the track, so the pixel there is background.
            Assert.True(Plan.Pixel(main, 175, 140).G > 128);
        }

        [Fact]
        public void ANodeJoiningTwoElementsTakesNoThird()
        {
            FrmMain main = two_tracks();
            // The node at 150 already joins two tracks, so this click adds no track and the hit
            // test no longer reports it, while the free end at 200 still answers.
            main.controller.OnMouseLeftClick(new Point(150, 100));
            Assert.Equal(2, Plan.Save(main).Tracks.Count);
            Assert.False(main.controller.HitNode(new Point(150, 100)));
            Assert.True(main.controller.HitNode(new Point(200, 100)));
        }

        [Fact]
        public void ClickSelectsControlClickAddsAndAClickOnEmptyPlanClears()
        {
            FrmMain main = two_tracks();
            // A click on the middle of a track selects that track and replaces any earlier
            // selection.
            main.controller.OnMouseLeftClick(new Point(125, 100));
            Assert.Equal(1, main.controller.SelectedCount);
            // While Control is held through MonoKey, a click adds to the selection instead of
            // replacing it.
            MonoKey.Instance.on_key_down(main, new KeyEventArgs(Keys.ControlKey));
            main.controller.OnMouseLeftClick(new Point(175, 100));
            Assert.Equal(2, main.controller.SelectedCount);
            MonoKey.Instance.on_key_up(main, new KeyEventArgs(Keys.ControlKey));
            main.controller.OnMouseLeftClick(new Point(125, 100));
            Assert.Equal(1, main.controller.SelectedCount);
            // The point (400,400) is far from both tracks, so this click lands on empty plan.
            main.controller.OnMouseLeftClick(new Point(400, 400));
            Assert.Equal(0, main.controller.SelectedCount);
            // A track 25 long is selected a pixel off its line, as one 50 long is.
            main = Plan.Open();
            // With X_Snap at 25 the first click places a track from 100 to 125, and (112,101) lies
            // near its middle, one pixel below the line.
            Settings.Instance.X_Snap = 25;
            main.controller.OnMouseLeftClick(new Point(100, 100));
            main.controller.OnMouseLeftClick(new Point(112, 101));
            Assert.Equal(1, main.controller.SelectedCount);
        }

        [Fact]
        public void ARectangleSelectsTheElementsWhoseLeftmostPointItHolds()
        {
            FrmMain main = two_tracks();
            // This rectangle spans x 90 to 160 and y 90 to 110, holding the whole first track but
            // only the part of the second from 150 to 160.
            main.controller.SelectRectangle(new Rectangle(90, 90, 70, 20));
            Assert.Equal(1, main.controller.SelectedCount);
            // Widened to x 210, the rectangle holds both tracks whole.
            main.controller.SelectRectangle(new Rectangle(90, 90, 120, 20));
            Assert.Equal(2, main.controller.SelectedCount);
        }

        [Fact]
        public void DeleteRemovesTheSelectedElements()
        {
            FrmMain main = two_tracks();
            main.controller.OnMouseLeftClick(new Point(175, 100));
            // The click at 175 selected the second track, so deleting leaves the first one with Id
            // 0.
            main.controller.OnDeleteElements();
            Assert.Equal(0, main.controller.SelectedCount);
            var db = Plan.Save(main);
            Assert.Single(db.Tracks);
            Assert.Equal(0, db.Tracks[0].Id);
        }

        [Fact]
        public void LayersAreDrawnGreenBlackAndBlue()
        {
            FrmMain main = two_tracks();
            main.controller.OnMouseLeftClick(new Point(175, 100));
            // SetLayer acts on the selected track at 175, so the colour read there follows each
            // layer set.
            main.controller.SetLayer(1);
            Color c = Plan.Pixel(main, 175, 100);
            Assert.True(c.G > c.R + 50 && c.G > c.B + 50);
            main.controller.SetLayer(-1);
            c = Plan.Pixel(main, 175, 100);
            Assert.True(c.B > c.R + 50 && c.B > c.G + 50);
            // The node at 200 belongs only to the selected track, and it is saved with the layer
            // just set.
            Assert.Equal(-1, Plan.Save(main).Nodes.Single(n => n.X == 200).Layer);
            main.controller.SetLayer(0);
            c = Plan.Pixel(main, 175, 100);
            Assert.True(c.R < 128 && c.G < 128 && c.B < 128);
        }

        [Fact]
        public void TextLabelsTheSelectedElements()
        {
            FrmMain main = two_tracks();
            main.controller.OnMouseLeftClick(new Point(125, 100));
            // Only the track selected at 125 takes the text, and the other track's Text stays
            // null.
            main.controller.SetText("North");
            var db = Plan.Save(main);
            Assert.Equal("North", db.Tracks.Single(t => t.Id == 0).Text);
            Assert.Null(db.Tracks.Single(t => t.Id == 1).Text);
        }

        [Fact]
        public void AStationIsAGreyBoxAroundTheSelectedTracks()
        {
            FrmMain main = two_tracks();
            main.controller.SelectRectangle(new Rectangle(90, 90, 120, 20));
            main.controller.AddStation();
            var db = Plan.Save(main);
            Assert.Equal(new[] { 0, 1 }, db.Stations.Single().TracksIds.OrderBy(i => i));
            // The station takes Id 2, the next number after tracks 0 and 1.
            Assert.Equal(2, db.Stations.Single().Id);
            // (125,87) lies 13 pixels above the track, inside the grey box drawn around the
            // station.
            Assert.Equal(Color.LightGray.ToArgb(), Plan.Pixel(main, 125, 87).ToArgb());
        }

        [Fact]
        public void UndoRemovesTheLastElementAddedAndNewEmptiesThePlan()
        {
            FrmMain main = Plan.Open();
            // Undo on an empty plan comes first, and the test goes on without an exception.
            main.controller.Undo();
            main.controller.OnMouseLeftClick(new Point(100, 100));
            main.controller.OnMouseLeftClick(new Point(150, 100));
            // This click at 175 lands on the second track.
            main.controller.OnMouseLeftClick(new Point(175, 100));
            main.controller.Undo();
            Assert.Equal(0, Plan.Save(main).Tracks.Single().Id);
            // The track undone leaves the selection, so a layer set now reaches no node it shared.
            main.controller.SetLayer(-1);
            Assert.True(Plan.Pixel(main, 125, 100).B < 128);
            main.controller.OnNewFile();
            // OnNewFile clears the private current_file_name field, which is read here by
            // reflection.
            Assert.Null(typeof(OpenPianoSchematico.Controller.GraphController).GetField("current_file_name",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main.controller));
            Assert.Empty(Plan.Save(main).Tracks);
        }

        [Fact]
        public void ToolKeysChooseTheElementAndItsOrientation()
        {
            FrmMain main = Plan.Open();
            main.controller.OnMouseLeftClick(new Point(100, 100));
            // Plan.Key sends F2 and then R before the next click, and the element that click
            // places is saved as a dead end.
            Plan.Key(main, Keys.F2);
            Plan.Key(main, Keys.R);
            main.controller.OnMouseLeftClick(new Point(150, 100));
            var db = Plan.Save(main);
            var dead_end = db.DeadEnds.Single();
            var a = db.Nodes.Single(n => n.Id == dead_end.A);
            var b = db.Nodes.Single(n => n.Id == dead_end.B);
            // The dead end runs diagonally, its B node 50 right of and 50 below its A node.
            Assert.Equal(new Point(a.X + 50, a.Y + 50), new Point(b.X, b.Y));
            Plan.Key(main, Keys.F3);
            // After F3, a click on the dead end's B node places exactly one switch.
            main.controller.OnMouseLeftClick(new Point(b.X, b.Y));
            Assert.Single(Plan.Save(main).Switches);
        }
    }
}
