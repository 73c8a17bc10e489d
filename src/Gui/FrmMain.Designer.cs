namespace OpenPianoSchematico.Gui
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnu_main = new System.Windows.Forms.MenuStrip();
            this.mi_file = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_new = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_open = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_save = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_save_as = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_export_png = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_undo = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_add_station = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_layer_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_layer_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_layer_minus_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_set_text = new System.Windows.Forms.ToolStripMenuItem();
            this.ss_status = new System.Windows.Forms.StatusStrip();
            this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.frm_tools = new OpenPianoSchematico.Gui.FrmTools();
            this.pnl_plan = new System.Windows.Forms.Panel();
            this.pb_plan = new System.Windows.Forms.PictureBox();
            this.mnu_main.SuspendLayout();
            this.ss_status.SuspendLayout();
            this.pnl_plan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_plan)).BeginInit();
            this.SuspendLayout();
            // 
            // mnu_main
            // 
            this.mnu_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_file,
            this.mi_edit});
            this.mnu_main.Location = new System.Drawing.Point(0, 0);
            this.mnu_main.Name = "mnu_main";
            this.mnu_main.Size = new System.Drawing.Size(984, 24);
            this.mnu_main.TabIndex = 0;
            // 
            // mi_file
            // 
            this.mi_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_new,
            this.mi_open,
            this.mi_save,
            this.mi_save_as,
            this.mi_export_png});
            this.mi_file.Name = "mi_file";
            this.mi_file.Size = new System.Drawing.Size(37, 20);
            this.mi_file.Text = "File";
            // 
            // mi_new
            // 
            this.mi_new.Name = "mi_new";
            this.mi_new.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.mi_new.Size = new System.Drawing.Size(180, 22);
            this.mi_new.Text = "New";
            this.mi_new.Click += new System.EventHandler(this.mi_new_Click);
            // 
            // mi_open
            // 
            this.mi_open.Name = "mi_open";
            this.mi_open.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.mi_open.Size = new System.Drawing.Size(180, 22);
            this.mi_open.Text = "Open...";
            this.mi_open.Click += new System.EventHandler(this.mi_open_Click);
            // 
            // mi_save
            // 
            this.mi_save.Name = "mi_save";
            this.mi_save.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.mi_save.Size = new System.Drawing.Size(180, 22);
            this.mi_save.Text = "Save";
            this.mi_save.Click += new System.EventHandler(this.mi_save_Click);
            // 
            // mi_save_as
            // 
            this.mi_save_as.Name = "mi_save_as";
            this.mi_save_as.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S));
            this.mi_save_as.Size = new System.Drawing.Size(180, 22);
            this.mi_save_as.Text = "Save As...";
            this.mi_save_as.Click += new System.EventHandler(this.mi_save_as_Click);
            // 
            // mi_export_png
            // 
            this.mi_export_png.Name = "mi_export_png";
            this.mi_export_png.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.mi_export_png.Size = new System.Drawing.Size(180, 22);
            this.mi_export_png.Text = "Export PNG...";
            this.mi_export_png.Click += new System.EventHandler(this.mi_export_png_Click);
            // 
            // mi_edit
            // 
            this.mi_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_undo,
            this.mi_delete,
            this.mi_add_station,
            this.mi_layer_1,
            this.mi_layer_0,
            this.mi_layer_minus_1,
            this.mi_set_text});
            this.mi_edit.Name = "mi_edit";
            this.mi_edit.Size = new System.Drawing.Size(37, 20);
            this.mi_edit.Text = "Edit";
            // 
            // mi_undo
            // 
            this.mi_undo.Name = "mi_undo";
            this.mi_undo.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.mi_undo.Size = new System.Drawing.Size(180, 22);
            this.mi_undo.Text = "Undo";
            this.mi_undo.Click += new System.EventHandler(this.mi_undo_Click);
            // 
            // mi_delete
            // 
            this.mi_delete.Name = "mi_delete";
            this.mi_delete.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete));
            this.mi_delete.Size = new System.Drawing.Size(180, 22);
            this.mi_delete.Text = "Delete";
            this.mi_delete.Click += new System.EventHandler(this.mi_delete_Click);
            // 
            // mi_add_station
            // 
            this.mi_add_station.Name = "mi_add_station";
            this.mi_add_station.Size = new System.Drawing.Size(180, 22);
            this.mi_add_station.Text = "Add Station";
            this.mi_add_station.Click += new System.EventHandler(this.mi_add_station_Click);
            // 
            // mi_layer_1
            // 
            this.mi_layer_1.Name = "mi_layer_1";
            this.mi_layer_1.Size = new System.Drawing.Size(180, 22);
            this.mi_layer_1.Text = "Layer 1";
            this.mi_layer_1.Click += new System.EventHandler(this.mi_layer_1_Click);
            // 
            // mi_layer_0
            // 
            this.mi_layer_0.Name = "mi_layer_0";
            this.mi_layer_0.Size = new System.Drawing.Size(180, 22);
            this.mi_layer_0.Text = "Layer 0";
            this.mi_layer_0.Click += new System.EventHandler(this.mi_layer_0_Click);
            // 
            // mi_layer_minus_1
            // 
            this.mi_layer_minus_1.Name = "mi_layer_minus_1";
            this.mi_layer_minus_1.Size = new System.Drawing.Size(180, 22);
            this.mi_layer_minus_1.Text = "Layer -1";
            this.mi_layer_minus_1.Click += new System.EventHandler(this.mi_layer_minus_1_Click);
            // 
            // mi_set_text
            // 
            this.mi_set_text.Name = "mi_set_text";
            this.mi_set_text.Size = new System.Drawing.Size(180, 22);
            this.mi_set_text.Text = "Set Text...";
            this.mi_set_text.Click += new System.EventHandler(this.mi_set_text_Click);
            // 
            // ss_status
            // 
            this.ss_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_status});
            this.ss_status.Location = new System.Drawing.Point(0, 689);
            this.ss_status.Name = "ss_status";
            this.ss_status.Size = new System.Drawing.Size(984, 22);
            this.ss_status.TabIndex = 1;
            // 
            // lbl_status
            // 
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(0, 17);
            // 
            // frm_tools
            // 
            this.frm_tools.Dock = System.Windows.Forms.DockStyle.Left;
            this.frm_tools.Location = new System.Drawing.Point(0, 24);
            this.frm_tools.Name = "frm_tools";
            this.frm_tools.Size = new System.Drawing.Size(141, 665);
            this.frm_tools.TabIndex = 2;
            // 
            // pnl_plan
            // 
            this.pnl_plan.AutoScroll = true;
            this.pnl_plan.Controls.Add(this.pb_plan);
            this.pnl_plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_plan.Location = new System.Drawing.Point(141, 24);
            this.pnl_plan.Name = "pnl_plan";
            this.pnl_plan.Size = new System.Drawing.Size(843, 665);
            this.pnl_plan.TabIndex = 3;
            this.pnl_plan.Resize += new System.EventHandler(this.pnl_plan_Resize);
            // 
            // pb_plan
            // 
            this.pb_plan.Location = new System.Drawing.Point(0, 0);
            this.pb_plan.Name = "pb_plan";
            this.pb_plan.Size = new System.Drawing.Size(843, 665);
            this.pb_plan.TabIndex = 0;
            this.pb_plan.TabStop = false;
            this.pb_plan.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_plan_Paint);
            this.pb_plan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_plan_MouseDown);
            this.pb_plan.MouseLeave += new System.EventHandler(this.pb_plan_MouseLeave);
            this.pb_plan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_plan_MouseMove);
            this.pb_plan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_plan_MouseUp);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 711);
            this.Controls.Add(this.pnl_plan);
            this.Controls.Add(this.frm_tools);
            this.Controls.Add(this.ss_status);
            this.Controls.Add(this.mnu_main);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnu_main;
            this.Name = "FrmMain";
            this.Text = "Track Layout Editor";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.mnu_main.ResumeLayout(false);
            this.mnu_main.PerformLayout();
            this.ss_status.ResumeLayout(false);
            this.ss_status.PerformLayout();
            this.pnl_plan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_plan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnu_main;
        private System.Windows.Forms.ToolStripMenuItem mi_file;
        private System.Windows.Forms.ToolStripMenuItem mi_edit;
        private System.Windows.Forms.ToolStripMenuItem mi_new;
        private System.Windows.Forms.ToolStripMenuItem mi_open;
        private System.Windows.Forms.ToolStripMenuItem mi_save;
        private System.Windows.Forms.ToolStripMenuItem mi_save_as;
        private System.Windows.Forms.ToolStripMenuItem mi_export_png;
        private System.Windows.Forms.ToolStripMenuItem mi_undo;
        private System.Windows.Forms.ToolStripMenuItem mi_delete;
        private System.Windows.Forms.ToolStripMenuItem mi_add_station;
        private System.Windows.Forms.ToolStripMenuItem mi_layer_1;
        private System.Windows.Forms.ToolStripMenuItem mi_layer_0;
        private System.Windows.Forms.ToolStripMenuItem mi_layer_minus_1;
        private System.Windows.Forms.ToolStripMenuItem mi_set_text;
        private System.Windows.Forms.StatusStrip ss_status;
        private System.Windows.Forms.ToolStripStatusLabel lbl_status;
        internal OpenPianoSchematico.Gui.FrmTools frm_tools;
        private System.Windows.Forms.Panel pnl_plan;
        internal System.Windows.Forms.PictureBox pb_plan;
    }
}
