using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using OpenPianoSchematico.Controller;

namespace OpenPianoSchematico.Gui
{
    /// <summary>
    /// The main window: the tool panel beside the plan, the menus and the status line. Every
    /// command, mouse action and key is handed on to the GraphController and the tool panel.
    /// </summary>
    public partial class FrmMain : Form
    {
        internal readonly GraphController controller;
        /// <summary>
        /// The element a click would place, painted with its centre on the pointer; null while the
        /// pointer is not over a free end. A cursor made from the bitmap does not show under Mono.
        /// </summary>
        private Bitmap pointer_bmp;
        private Point pointer_location;
        /// <summary>
        /// Where the left button went down, in plan coordinates; null when it is not held.
        /// </summary>
        private Point? drag_start;

        public FrmMain()
        {
            InitializeComponent();
            this.controller = new GraphController(this.frm_tools, this);
            this.frm_tools.OnElmChanged += () => { if (this.pointer_bmp != null) this.update_pointer(this.pointer_location); };
            this.KeyUp += MonoKey.Instance.on_key_up;
        }

        /// <summary>
        /// Shows the plan's bitmap; the picture box keeps at least the size of the visible area so
        /// that an empty plan can be clicked anywhere.
        /// </summary>
        public void SetGraph(Bitmap bmp)
        {
            this.pb_plan.Image = bmp;
            this.pnl_plan_Resize(this, EventArgs.Empty);
            this.pb_plan.Invalidate();
        }

        public void SetLogText(string text)
        {
            this.lbl_status.Text = text;
        }

        private void pnl_plan_Resize(object sender, EventArgs e)
        {
            Size bmp_size = this.pb_plan.Image == null ? Size.Empty : this.pb_plan.Image.Size;
            // Leaves room for the scroll bar that the other side's overflow brings.
            int width = this.pnl_plan.Width - (bmp_size.Height > this.pnl_plan.Height ? SystemInformation.VerticalScrollBarWidth : 0);
            int height = this.pnl_plan.Height - (bmp_size.Width > this.pnl_plan.Width ? SystemInformation.HorizontalScrollBarHeight : 0);
            this.pb_plan.Size = new Size(Math.Max(bmp_size.Width, width), Math.Max(bmp_size.Height, height));
        }

        #region mouse events
        private void update_pointer(Point p)
        {
            this.pointer_location = p;
            if (this.pointer_bmp != null) { this.pointer_bmp.Dispose(); }
            this.pointer_bmp = this.drag_start == null && this.controller.HitNode(p) ? this.controller.BuildCursor() : null;
            this.pb_plan.Invalidate();
        }

        private Rectangle drag_rectangle()
        {
            Point s = this.drag_start.Value;
            Point p = this.pointer_location;
            return Rectangle.FromLTRB(Math.Min(s.X, p.X), Math.Min(s.Y, p.Y), Math.Max(s.X, p.X), Math.Max(s.Y, p.Y));
        }

        private void pb_plan_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { this.drag_start = e.Location; }
        }

        /// <summary>
        /// A release within a few pixels of the press is a click; further away, the dragged
        /// rectangle selects.
        /// </summary>
        private void pb_plan_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || this.drag_start == null) return;
            this.pointer_location = e.Location;
            Rectangle r = this.drag_rectangle();
            this.drag_start = null;
            if (r.Width > 3 || r.Height > 3)
                this.controller.SelectRectangle(r);
            else
                this.controller.OnMouseLeftClick(e.Location);
            this.update_pointer(e.Location);
        }

        private void pb_plan_MouseMove(object sender, MouseEventArgs e)
        {
            this.update_pointer(e.Location);
        }

        private void pb_plan_MouseLeave(object sender, EventArgs e)
        {
            if (this.pointer_bmp != null) { this.pointer_bmp.Dispose(); }
            this.pointer_bmp = null;
            this.pb_plan.Invalidate();
        }

        private void pb_plan_Paint(object sender, PaintEventArgs e)
        {
            if (this.pointer_bmp != null)
            {
                e.Graphics.DrawImageUnscaled(this.pointer_bmp, this.pointer_location.X - this.pointer_bmp.Width / 2, this.pointer_location.Y - this.pointer_bmp.Height / 2);
            }
            if (this.drag_start != null)
            {
                using (Pen p = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                {
                    e.Graphics.DrawRectangle(p, this.drag_rectangle());
                }
            }
        }
        #endregion

        #region keys
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            this.frm_tools.FrmTools_KeyDown(sender, e);
            MonoKey.Instance.on_key_down(sender, e);
        }
        #endregion

        #region menus
        private void mi_new_Click(object sender, EventArgs e)
        {
            this.controller.OnNewFile();
        }

        private void mi_open_Click(object sender, EventArgs e)
        {
            this.controller.OnOpenFile();
        }

        private void mi_save_Click(object sender, EventArgs e)
        {
            this.controller.OnSaveFile();
        }

        private void mi_save_as_Click(object sender, EventArgs e)
        {
            this.controller.OnSaveAsFile();
        }

        private void mi_export_png_Click(object sender, EventArgs e)
        {
            this.controller.OnExportPng();
        }

        private void mi_undo_Click(object sender, EventArgs e)
        {
            this.controller.Undo();
        }

        private void mi_delete_Click(object sender, EventArgs e)
        {
            this.controller.OnDeleteElements();
        }

        /// <summary>
        /// A station is drawn around its tracks, so it needs a selection.
        /// </summary>
        private void mi_add_station_Click(object sender, EventArgs e)
        {
            if (this.controller.SelectedCount > 0) { this.controller.AddStation(); }
        }

        private void mi_layer_1_Click(object sender, EventArgs e)
        {
            this.controller.SetLayer(1);
        }

        private void mi_layer_0_Click(object sender, EventArgs e)
        {
            this.controller.SetLayer(0);
        }

        private void mi_layer_minus_1_Click(object sender, EventArgs e)
        {
            this.controller.SetLayer(-1);
        }

        private void mi_set_text_Click(object sender, EventArgs e)
        {
            using (FrmText frm = new FrmText())
            {
                if (frm.ShowDialog(this) == DialogResult.OK) { this.controller.SetText(frm.ElementText); }
            }
        }
        #endregion
    }
}
