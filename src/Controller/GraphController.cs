/*
 * Holds the schematic being edited and connects the tool form, the main form and the layout model.
 * A left click on a node builds a new element there through the builder; a click elsewhere changes
 * the selection. Edits end by calling redraw, which paints every element onto a cached bitmap and
 * hands it to the main form. Open, save and save-as convert the layout to and from the Db records
 * and keep the current file name, so a later Save reuses it. The selection list is shared state:
 * the layer, text, delete and station commands act on whatever it holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenPianoSchematico.DbModel;
using OpenPianoSchematico.Gui;
using OpenPianoSchematico.Model;
using System.Reflection;

namespace OpenPianoSchematico.Controller
{
    public class GraphController
    {
        /// <summary>
        /// The layout is only cleared and refilled, never replaced, so the builder created on it in
        /// the constructor keeps working on the live collection.
        /// </summary>
        readonly TrackLayout elements = new TrackLayout();
        private readonly FrmTools frm_tools;
        private readonly FrmMain frm_main;
        /// <summary>
        /// Null until a file is opened or saved under a name; while it is null, OnSaveFile asks for
        /// a name first.
        /// </summary>
        private string current_file_name;
        /// <summary>
        /// Cleared whenever the layout is replaced, so it never keeps elements that are no longer
        /// drawn.
        /// </summary>
        private readonly List<GrElement> selected_elements = new List<GrElement>();
        readonly SwBuilder elm_builder;
        /// <summary>
        /// Starts at 100x100 and is only ever enlarged by redraw; PNG export saves this bitmap as
        /// it was last drawn.
        /// </summary>
        Bitmap my_bmp;
        /// <summary>
        /// Written by HitNode while the mouse moves and read by BuildCursor, so the cursor preview
        /// uses the direction of the last node hit.
        /// </summary>
        DirectionEnum element_hit_dir;
        /// <summary>
        /// The tool form's background at alpha 150, passed to every element's Draw.
        /// </summary>
        readonly Brush bkground;
        public GraphController(FrmTools frmtools, FrmMain frmmain)
        {
            this.frm_tools = frmtools;
            this.frm_main = frmmain;
            this.bkground = new SolidBrush(Color.FromArgb(150, frmtools.BackColor));
            elm_builder = new SwBuilder(elements);
            my_bmp = new Bitmap(100, 100);
            // A snap change on the tool form re-snaps the layout and repaints it.
            frmtools.OnSnapChanged += update_snap;
        }
        private void update_snap()
        {
            elements.UpdateSnap(Settings.Instance.X_Snap, Settings.Instance.Y_Snap);
            redraw();
        }
        /// <summary>
        /// Redraw all of the elements on a bitmap
        /// </summary>
        private void redraw()
        {
            if (elements.Count > 0)
            {
                // The margin is two grid steps on each axis, e.g. EdgeL 20 and SwitchH 10 give
                // x_off 40 and y_off 20.
                int x_off = 2 * this.frm_tools.EdgeL;
                int y_off = 2 * this.frm_tools.SwitchH;
                int x_min = elements.Nodes.Min((node) => { return node.X; });
                int y_min = elements.Nodes.Min((node) => { return node.Y; });
                // When a node lies inside the margin, both axes are shifted so the smallest
                // coordinates land exactly on it: with x_min 100, y_min 5 and margins 40 and 20,
                // the layout moves by (-60, +15).
                if (x_min < x_off || y_min < y_off)
                {
                    elements.Translate(x_off - x_min, y_off - y_min);
                }
                // The required size is the furthest node plus two margins; a new bitmap adds four
                // more margins of slack, and the bitmap never shrinks.
                int x_max = elements.Nodes.Max((node) => { return node.X; })+2*x_off;
                int y_max = elements.Nodes.Max((node) => { return node.Y; })+2*y_off;
                if (x_max > this.my_bmp.Width || y_max > this.my_bmp.Height)
                {
                    this.my_bmp.Dispose();
                    this.my_bmp = new Bitmap(x_max + 4 * x_off, y_max + 4 * y_off);
                }
            }
            using (Graphics g = Graphics.FromImage(this.my_bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                using (Brush br = new SolidBrush(this.frm_main.BackColor))
                {
                    // The whole bitmap is cleared first, so removed or moved elements leave no
                    // trace.
                    g.FillRectangle(br, new Rectangle(0, 0, this.my_bmp.Width, this.my_bmp.Height));
                }
                // OrderBy is stable and ascending, so higher layers paint over lower ones and
                // elements on the same layer keep their insertion order.
                foreach (var el in elements.OrderBy((element) => { return element.Layer; }).ToList())
                {
                    bool is_selected = this.selected_elements.Contains(el);
                    // Colour comes from the layer; only the line width shows whether the element
                    // is selected.
                    el.Draw(g, draw_color(el.Layer), draw_thick(is_selected), this.frm_main.Font,bkground);
                }
            }
            // Called even for an empty layout, so the main form gets the cleared image.
            this.frm_main.SetGraph(this.my_bmp);
        }
        
        public void OnOpenFile()
        {
            OpenFileDialog ofd = new OpenFileDialog()
            {
                Filter = "Xml Files (.xml)|*.xml"
            };
            DialogResult r = ofd.ShowDialog();
            if (r == DialogResult.OK)
            {
                current_file_name = ofd.FileName;
                DbTrackLayout dbl = DbTrackLayout.Read(ofd.FileName);
                TrackLayout el = new TrackLayout(dbl);
                // EdgeL carries the x snap and SwitchH the y snap, both taken from the file.
                this.frm_tools.SwitchH = dbl.Y_Snap;
                this.frm_tools.EdgeL = dbl.X_Snap;
                this.selected_elements.Clear();
                // The layout is cleared and refilled rather than reassigned, so the builder still
                // refers to it.
                this.elements.Clear();
                this.elements.AddRange(el);
                this.elements.XSnap = dbl.X_Snap;
                this.elements.YSnap = dbl.Y_Snap;
                this.redraw();
                string fn = Path.GetFileName(current_file_name);
                frm_main.SetLogText("Loaded " + fn + " " + DateTime.Now.ToString("T"));
            }
        }
        public void OnSaveFile()
        {
            // A name is asked for only when there is none; if the dialog is cancelled, the name
            // stays null and nothing is written.
            if (current_file_name == null)
            {
                SaveFileDialog sfd = new SaveFileDialog()
                {
                    Filter = "Xml Files (.xml)|*.xml"
                };
                DialogResult r = sfd.ShowDialog();
                if (r == DialogResult.OK)
                {
                    current_file_name = sfd.FileName;
                }
            }
            if (current_file_name != null)
            {
                // The snap values are taken from the tool form, not from the layout, and the entry
                // assembly's version is stored with the file.
                DbTrackLayout el = new DbTrackLayout(elements, Assembly.GetEntryAssembly().GetName().Version.ToString()) {
                    X_Snap = frm_tools.EdgeL,
                    Y_Snap = frm_tools.SwitchH
                };
                el.Save(current_file_name);
                string fn = Path.GetFileName(current_file_name);
                frm_main.SetLogText("Saved " + fn + " " + DateTime.Now.ToString("T"));
            }
        }
        internal void SetLayer(int layer)
        {
            // With an empty selection nothing changes except the repaint.
            foreach(var el in this.selected_elements)
            {
                el.Layer = layer;
            }
            redraw();
        }
        internal void OnDeleteElements()
        {
            foreach (var el in this.selected_elements)
            {
                // Selected elements are removed from the layout before the selection is emptied,
                // so the list is not changed while it is being iterated.
                elements.Remove(el);
            }
            this.selected_elements.Clear();
            redraw();
        }
        private Color draw_color(int layer)
        {
            // Layer 1 is green, -1 is blue, and 0 or any other layer is black.
            switch(layer)
            {
                case 1: return Color.Green;
                case 0: return Color.Black;
                case -1: return Color.Blue;
            }
            return Color.Black;
        }
        private float draw_thick(bool is_selected)
        {
            return is_selected ? 2.0f : 1.5f;
        }
        internal void OnExportPng()
        {
            string file_name = null;
            SaveFileDialog sfd = new SaveFileDialog()
            {
                Filter = "Png files (.png)|*.png"
            };
            DialogResult r = sfd.ShowDialog();
            if (r == DialogResult.OK)
            {
                file_name = sfd.FileName;
                // No redraw comes first, so the file shows the state of the last repaint, margins
                // included.
                this.my_bmp.Save(file_name, ImageFormat.Png);
            }
        }
        internal void SetText(string text)
        {
            foreach( var el in this.selected_elements)
            {
                el.Text = text;
            }
            this.redraw();
        }
        public int SelectedCount {
            get
            {
                return this.selected_elements.Count;
            }
        }
        internal void OnSaveAsFile()
        {
            SaveFileDialog sfd = new SaveFileDialog()
            {
                Filter = "Xml Files (.xml)|*.xml"
            };
            // Unlike OnSaveFile, this always asks, and the new name becomes the target of later
            // plain saves.
            DialogResult r = sfd.ShowDialog();
            if (r == DialogResult.OK)
            {
                current_file_name = sfd.FileName;
                DbTrackLayout el = new DbTrackLayout(elements, Assembly.GetEntryAssembly().GetName().Version.ToString())
                {
                    X_Snap = frm_tools.EdgeL,
                    Y_Snap = frm_tools.SwitchH
                };
                el.Save(current_file_name);
                string fn = Path.GetFileName(current_file_name);
                frm_main.SetLogText("Saved " + fn + " " + DateTime.Now.ToString("T"));
            }
        }
        /// <summary>
        /// Removes the last element added, which is not necessarily the last change, and drops it
        /// from the selection; does nothing on an empty layout.
        /// </summary>
        internal void Undo()
        {
            if (elements.Count > 0)
            {
                // The last element leaves the selection before it leaves the layout; both steps
                // use the same index.
                this.selected_elements.Remove(elements[elements.Count - 1]);
                elements.RemoveAt(elements.Count - 1);
                this.redraw();
            }
        }
        /// <summary>
        /// Forgets the file name and the selection, so the next save asks for a new name.
        /// </summary>
        internal void OnNewFile()
        {
            this.current_file_name = null;
            this.selected_elements.Clear();
            // The snap values are not reset here; the first element placed afterwards sets them in
            // create_and_draw_element.
            this.elements.Clear();
            this.redraw();
        }
        #region mouse events
        public void OnMouseLeftClick(Point location)
        {
            DirectionEnum hit_dir;
            GrNode node = this.elements.HitNode(location, out hit_dir);
            // A hit on a node takes priority, so a click there always tries to build and never
            // changes the selection.
            if (node != null)
            {
                this.create_and_draw_element(hit_dir, node);
            }
            else
            {
                GrElement gre = this.elements.GetSelectedElement(location);
                if (gre != null)
                {
                    // While Control is held, the clicked element is added to the selection;
                    // otherwise it replaces the selection.
                    if (MonoKey.Instance.Key != Keys.ControlKey)
                        this.selected_elements.Clear();
                    this.selected_elements.Add(gre);
                }
                else
                {
                    // A click on empty space clears the selection.
                    this.selected_elements.Clear();
                }
                this.redraw();
            }
        }
        /// <summary>
        /// Build a cursor
        /// </summary>
        internal Bitmap BuildCursor()
        {
            // The preview uses the tool form's current element, orientation and flip, plus the
            // direction recorded by the last HitNode call.
            return PointerDrawing.DrawPointer(frm_tools.EdgeL, frm_tools.SwitchH, elm_builder, frm_tools.CurrentElm,this.element_hit_dir,frm_tools.VDirection,frm_tools.FlipIndex);
        }
        public bool HitNode(Point p)
        {
            // Besides answering the hit test, this stores the hit direction for BuildCursor.
            GrNode n = this.elements.HitNode(p, out this.element_hit_dir);
            return n != null;
        }
        public void AddStation()
        {
            // Only track elements in the selection go into the station; other selected elements
            // are ignored, and the selection is left as it is.
            var elements_inc = this.selected_elements.OfType<GrTrackElement>().ToList();
            // The id is one above the largest existing id, or 0 in an empty layout.
            GrStation station = new GrStation() { ElementsIncluded = elements_inc, Id = elements.Count > 0 ? elements.Max((el) => { return el.Id; })+1 : 0 };
            elements.Add(station);
            this.redraw();
        }
        internal void SelectRectangle(Rectangle r)
        {
            this.selected_elements.Clear();
            // A rectangle selection always replaces the current one; Control is not checked here.
            this.selected_elements.AddRange(this.elements.GetSelectedElements(r));
            this.redraw();
        }
        
        #endregion
        #region build element

        /// <summary>
        /// Build and add in the collection the element at the current mouse position 
        /// </summary>
        /// <param name="dir">Pressed hit direction</param>
        private void create_and_draw_element(DirectionEnum dir, GrNode start_node)
        {
            // A node already shared by two elements takes no more, so the click is ignored.
            if (this.elements.NumberOfElementsOfNode(start_node) < 2)
            {
                // The first element of a plan sets the grid that its nodes are on.
                if (this.elements.Count == 0)
                {
                    this.elements.XSnap = Settings.Instance.X_Snap;
                    this.elements.YSnap = Settings.Instance.Y_Snap;
                }
                // The new element starts from the clicked node and is placed on that node's layer.
                GrElement element = this.elm_builder.Build(this.frm_tools.CurrentElm, dir, this.frm_tools.VDirection, start_node, this.frm_tools.FlipIndex, start_node.Layer,true);
                if (element != null)
                {
                    // When the builder returns null, nothing is added and the orientation on the
                    // tool form is kept.
                    this.elements.Add(element);
                    this.redraw();
                    // The orientation is reset only after an element has been placed.
                    this.frm_tools.ResetOrientation();
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Builds the mouse cursor image: a preview of the element about to be placed, with a small
    /// arrow whose tip is at its centre.
    /// </summary>
    public static class PointerDrawing
    {
        private static Pen pointer_pen = new Pen(Color.Black);
        private static Brush pointer_brush = new SolidBrush(Color.LightGreen);
        public static Bitmap
        DrawPointer(int snap_x,
                    int snap_y,
                    SwBuilder elm_builder,
                    ElementTypeEnum t_element,
                    DirectionEnum element_hit_dir,
                   VDirectionEnum v_dir,
                   int flip_index
            )
        {
            // Two grid steps on each side of the centre plus one pixel, e.g. snap 20 and 10 give
            // an 81x41 bitmap centred at (40, 20).
            Bitmap bmp = new Bitmap(4 * snap_x+1, 4 * snap_y+1);
            int x_center = bmp.Width / 2;
            int y_center = bmp.Height / 2;
            bmp.MakeTransparent();
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // The preview is built on a temporary layer-0 node at the bitmap centre and is
                // never added to the layout.
                GrElement gr = elm_builder.Build(t_element, element_hit_dir, v_dir, new GrNode()
                {
                    Coordinates = new Point(x_center, y_center),
                    Layer = 0
                }, flip_index, 0,false);
                if (gr != null) gr.Draw(g, Color.Black, 1.0f, null, null);
                // The arrow is drawn after the element, so it stays on top.
                draw_pointer(g, x_center, y_center);
            }
            return bmp;
        }
        private static void draw_pointer(Graphics g, int x_center,int y_center)
        {
            // The first point is the tip at the centre; the arrow body extends down and to the
            // right of it.
            Point[] p = new Point[]
            {
                new Point(x_center + 0 , y_center + 0),
                new Point(x_center - 3, y_center + 14),
                new Point(x_center + 2, y_center + 13),
                new Point(x_center + 3, y_center + 18),
                new Point(x_center + 6, y_center + 18),
                new Point(x_center + 5, y_center + 13),
                new Point(x_center + 10, y_center + 13),
            };
            g.DrawPolygon(pointer_pen, p);
            g.FillPolygon(pointer_brush, p);
        }
    }
}
