/*
 * Side panel that picks which track element the editor places, shows a preview of it, and edits
 * the two snap sizes kept in Settings.Instance. The radio buttons and FrmTools_KeyDown set
 * CurrentElm, VDirection and FlipIndex, and each change ends in draw_elm_preview. That method
 * renders two sample elements through an SwBuilder into a reused bitmap, then raises OnElmChanged.
 * The text boxes write X_Snap and Y_Snap back to the settings and save them, while Update Snap
 * only raises OnSnapChanged.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OpenPianoSchematico.Model;

namespace OpenPianoSchematico.Gui
{
    public partial class FrmTools : UserControl
    {
        /// <summary>
        /// Guards on_settings_changed: while false, TextChanged events raised from code (the
        /// designer's "50", the values loaded from Settings, the EdgeL and SwitchH setters) neither
        /// write nor save settings.
        /// </summary>
        private bool form_loaded = false;
        /// <summary>
        /// Taken from BackColor once at construction, so a later BackColor change doesn't reach
        /// element backgrounds in the preview.
        /// </summary>
        private readonly Brush bkground;
        private Brush txt_brush = new SolidBrush(Color.Black);
        private Pen elm_pen = new Pen(Color.Black, 1.5f);
        private readonly SwBuilder bidon_builder;
        /// <summary>
        /// Sized to pb_elm, redrawn in place and assigned to pb_elm.Image on every preview.
        /// </summary>
        Bitmap elm_prev;
        /// <summary>
        /// Optional host callbacks, each raised only when not null: OnElmChanged after every
        /// preview redraw, OnSnapChanged from the Update Snap button.
        /// </summary>
        public System.Action OnElmChanged = null;
        public System.Action OnSnapChanged = null;

        public FrmTools()
        {
            InitializeComponent();
            this.bkground = new SolidBrush( this.BackColor);
            this.bidon_builder = new SwBuilder(new TrackLayout());

            // Defaults
            this.ResetOrientation();
            
            // Draw a preview to test selection tool
            this.elm_prev = new Bitmap(pb_elm.Width, pb_elm.Height);
            // Runs before form_loaded is set and before a host can assign OnElmChanged, so this
            // first draw raises no callback and shows ElementTypeEnum's default value.
            this.draw_elm_preview();

            // Legend
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("R = rotate cw");
            sb.AppendLine("T = rotate ccw");
            sb.AppendLine("F = flip");
            this.label3.Text = sb.ToString();
            // Caps the legend to the control's width less 5 px, so the auto-sized label wraps
            // inside the panel.
            this.label3.MaximumSize = new Size(this.Width - 5, 200);

            // Loaded values replace the designer's defaults; form_loaded is still false, so these
            // writes trigger no save.
            Settings s = Settings.Instance;
            if (s != null)
            {
                this.tb_l_edge.Text = s.X_Snap.ToString();
                this.tb_sw_h.Text = s.Y_Snap.ToString();
            }
            this.form_loaded = true;
        }

        public int FlipIndex
        {
            get; private set;
        }

        public VDirectionEnum VDirection
        {
            get; private set;
        }

        /// <summary>
        /// Back to flat and unflipped; every radio handler except dead end's calls this.
        /// </summary>
        public void ResetOrientation()
        {
            this.VDirection = VDirectionEnum.Flat;
            this.FlipIndex = 0;
        }

        /// <summary>
        /// InitializeComponent doesn't subscribe this handler, so it runs only where another part
        /// of the program attaches it. F1 to F5 check a radio button, whose handler sets the
        /// element and redraws; R and T step VDirection one value either way, and F increments
        /// FlipIndex with no upper bound. Any key, recognised or not, then redraws the preview.
        /// </summary>
        public void FrmTools_KeyDown(object sender, KeyEventArgs e)
        {
            // Commands
            if(e.KeyCode == Keys.F1) { this.rb_track.Checked = true; }
            else if (e.KeyCode == Keys.F2) { this.rb_dead_end.Checked = true; }
            else if (e.KeyCode == Keys.F3) { this.rb_switch.Checked = true; }
            else if(e.KeyCode == Keys.F4) { this.rb_cross.Checked = true; }
            else if (e.KeyCode == Keys.F5) { this.rb_double_switch.Checked = true; }
            else if(e.KeyCode == Keys.R) { this.VDirection = this.VDirection.NextCounterClockWise(); }
            else if(e.KeyCode == Keys.T) { this.VDirection = this.VDirection.NextClockWise(); }
            else if (e.KeyCode == Keys.F) { this.FlipIndex++; }

            // Nothing more complex than rotate and flip with preview tools right now
            draw_elm_preview();
        }

        /// <summary>
        /// Clears the bitmap to BackColor, splits it at half the width under the labels "Right" and
        /// "Left", and rules a line at y_margin - 5, where y_margin is the measured text height
        /// plus 10. Two elements are built, facing A180 and A000, from nodes near the left and
        /// right edges, both lowered by SwitchH. With pb_elm 137 px wide, the divider falls at x =
        /// 68, "Left" at x = 73 and the right-hand start node at x = 131.
        /// </summary>
        private void draw_elm_preview()
        {
            using (Graphics g = Graphics.FromImage(this.elm_prev))
            {
                int y_margin = 30;
                using (Brush bkg = new SolidBrush(this.BackColor))
                {
                    y_margin = (int)g.MeasureString("Right", this.TheFont).Height + 10;
                    g.FillRectangle(bkg, 0, 0, this.pb_elm.Width, this.pb_elm.Height);
                    g.DrawLine(this.elm_pen, this.pb_elm.Width / 2, 0, this.pb_elm.Width / 2, this.pb_elm.Height);
                    g.DrawString("Right", this.TheFont, this.txt_brush, 5f, 4f);
                    g.DrawString("Left", this.TheFont, this.txt_brush, this.pb_elm.Width / 2 + 5, 4f);
                    g.DrawLine(this.elm_pen, 0, y_margin - 5, this.pb_elm.Width, y_margin - 5);
                }

                // y base is y_margin
                GrElement bidon = bidon_builder.Build(this.CurrentElm,
                    DirectionEnum.A180, this.VDirection,
                    new GrNode(new Point(5, y_margin + this.SwitchH), 0),
                    this.FlipIndex, 0, 50, 30, false);

                GrElement bidon2 = bidon_builder.Build(this.CurrentElm,
                    DirectionEnum.A000, this.VDirection,
                    new GrNode(new Point(this.pb_elm.Width - 6, y_margin + this.SwitchH), 0),
                    this.FlipIndex, 0, 50, 30, false);

                // Switches use GrSwitch's own Draw with the flip index; bidon2 is cast with as, so
                // both Build calls must return the same type. Other types go through
                // GrElement.Draw, which also fills their selection zones because bkground is not
                // null.
                if (bidon is GrSwitch gsw)
                {
                    gsw.Draw(g, this.elm_pen, this.FlipIndex);
                    gsw = bidon2 as GrSwitch;
                    gsw.Draw(g, this.elm_pen, this.FlipIndex);
                }
                else
                {
                    bidon2.Draw(g, Color.Black, 1.5f, this.TheFont, this.bkground);
                    bidon.Draw(g, Color.Black, 1.5f, this.TheFont, this.bkground);
                }
            }
            // OnElmChanged follows every redraw, even one caused by a key that changed nothing.
            this.pb_elm.Image = this.elm_prev;
            if(this.OnElmChanged != null)
            {
                this.OnElmChanged();
            }
        }

        /// <summary>
        /// Set only by the radio handlers; until one runs, it holds ElementTypeEnum's default.
        /// </summary>
        public ElementTypeEnum CurrentElm
        {
            get; private set;
        }

        /// <summary>
        /// These handlers don't test Checked, so they also run for the button cleared when another
        /// is picked; CurrentElm ends on whichever handler runs last.
        /// </summary>
        private void rb_track_CheckedChanged(object sender, EventArgs e)
        {
            this.CurrentElm = ElementTypeEnum.Track;
            this.ResetOrientation();
            this.draw_elm_preview();
        }

        private void rb_switch_CheckedChanged(object sender, EventArgs e)
        {
            this.CurrentElm = ElementTypeEnum.Switch;
            if(this.VDirection == VDirectionEnum.Flat)
            {
                this.VDirection = VDirectionEnum.Down;
            }
            this.ResetOrientation();
            this.draw_elm_preview();
        }

        public int EdgeL
        {
            get { return Settings.Instance.X_Snap; }
            // The getter reads the saved setting, but the setter only changes the text box:
            // clearing form_loaded makes on_settings_changed skip the write, so X_Snap keeps its
            // value.
            set { this.form_loaded = false; this.tb_l_edge.Text = value.ToString(); this.form_loaded = true; }
        }

        public int SwitchH
        {
            get { return Settings.Instance.Y_Snap; }
            // Same pattern for Y_Snap, which also sets how far below the labels the preview's
            // start nodes sit.
            set { this.form_loaded = false; this.tb_sw_h.Text = value.ToString(); this.form_loaded = true; }
        }

        public Font TheFont
        {
            // The text box's 12 pt font, reused for the preview's labels and element text.
            get { return tb_l_edge.Font; }
        }

        private void rb_dead_end_CheckedChanged(object sender, EventArgs e)
        {
            this.CurrentElm = ElementTypeEnum.DeadEnd;
            // Doesn't call ResetOrientation, so FlipIndex keeps its current value.
            this.VDirection = VDirectionEnum.Flat;
            this.draw_elm_preview();
        }

        /// <summary>
        /// Shared by both boxes, it re-reads both on each keystroke. Text that isn't an integer
        /// leaves that setting unchanged, but Save still runs: deleting the 0 of "50" stores 5, and
        /// clearing the box then keeps 5.
        /// </summary>
        private void on_settings_changed(object sender, EventArgs e)
        {
            if (this.form_loaded)
            {
                if(int.TryParse(this.tb_l_edge.Text, out int result))
                {
                    Settings.Instance.X_Snap = result;
                }
                if (int.TryParse(this.tb_sw_h.Text, out result))
                {
                    Settings.Instance.Y_Snap = result;
                }
                Settings.Save();
            }
        }

        private void rb_cross_CheckedChanged(object sender, EventArgs e)
        {
            this.CurrentElm = ElementTypeEnum.Cross;
            this.ResetOrientation();
            this.draw_elm_preview();
        }

        private void rb_double_switch_CheckedChanged(object sender, EventArgs e)
        {
            this.CurrentElm = ElementTypeEnum.DoubleSwitch;
            this.ResetOrientation();
            this.draw_elm_preview();
        }

        private void btn_update_snap_Click(object sender, EventArgs e)
        {
            // Only notifies the host; the snap values were already saved as they were typed.
            if(this.OnSnapChanged != null)
            {
                this.OnSnapChanged();
            }
        }
    }
}
