namespace OpenPianoSchematico.Gui
{
    partial class FrmTools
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rb_track = new System.Windows.Forms.RadioButton();
            this.rb_switch = new System.Windows.Forms.RadioButton();
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.rb_double_switch = new System.Windows.Forms.RadioButton();
            this.rb_cross = new System.Windows.Forms.RadioButton();
            this.rb_dead_end = new System.Windows.Forms.RadioButton();
            this.pb_elm = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_l_edge = new System.Windows.Forms.TextBox();
            this.tb_sw_h = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_update_snap = new System.Windows.Forms.Button();
            this.pnl_tools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_elm)).BeginInit();
            this.SuspendLayout();
            // 
            // rb_track
            // 
            this.rb_track.AutoSize = true;
            this.rb_track.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_track.Location = new System.Drawing.Point(8, 3);
            this.rb_track.Name = "rb_track";
            this.rb_track.Size = new System.Drawing.Size(93, 24);
            this.rb_track.TabIndex = 0;
            this.rb_track.TabStop = true;
            this.rb_track.Text = "track [F1]";
            this.rb_track.UseVisualStyleBackColor = true;
            this.rb_track.CheckedChanged += new System.EventHandler(this.rb_track_CheckedChanged);
            // 
            // rb_switch
            // 
            this.rb_switch.AutoSize = true;
            this.rb_switch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_switch.Location = new System.Drawing.Point(8, 49);
            this.rb_switch.Name = "rb_switch";
            this.rb_switch.Size = new System.Drawing.Size(102, 24);
            this.rb_switch.TabIndex = 1;
            this.rb_switch.TabStop = true;
            this.rb_switch.Text = "switch [F3]";
            this.rb_switch.UseVisualStyleBackColor = true;
            this.rb_switch.CheckedChanged += new System.EventHandler(this.rb_switch_CheckedChanged);
            // 
            // pnl_tools
            // 
            this.pnl_tools.Controls.Add(this.rb_double_switch);
            this.pnl_tools.Controls.Add(this.rb_cross);
            this.pnl_tools.Controls.Add(this.rb_dead_end);
            this.pnl_tools.Controls.Add(this.rb_track);
            this.pnl_tools.Controls.Add(this.rb_switch);
            this.pnl_tools.Location = new System.Drawing.Point(0, 3);
            this.pnl_tools.Name = "pnl_tools";
            this.pnl_tools.Size = new System.Drawing.Size(136, 146);
            this.pnl_tools.TabIndex = 3;
            // 
            // rb_double_switch
            // 
            this.rb_double_switch.AutoSize = true;
            this.rb_double_switch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_double_switch.Location = new System.Drawing.Point(8, 94);
            this.rb_double_switch.Name = "rb_double_switch";
            this.rb_double_switch.Size = new System.Drawing.Size(106, 24);
            this.rb_double_switch.TabIndex = 10;
            this.rb_double_switch.TabStop = true;
            this.rb_double_switch.Text = "d.s. sw [F5]";
            this.rb_double_switch.UseVisualStyleBackColor = true;
            this.rb_double_switch.CheckedChanged += new System.EventHandler(this.rb_double_switch_CheckedChanged);
            // 
            // rb_cross
            // 
            this.rb_cross.AutoSize = true;
            this.rb_cross.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_cross.Location = new System.Drawing.Point(8, 73);
            this.rb_cross.Name = "rb_cross";
            this.rb_cross.Size = new System.Drawing.Size(96, 24);
            this.rb_cross.TabIndex = 9;
            this.rb_cross.TabStop = true;
            this.rb_cross.Text = "cross [F4]";
            this.rb_cross.UseVisualStyleBackColor = true;
            this.rb_cross.CheckedChanged += new System.EventHandler(this.rb_cross_CheckedChanged);
            // 
            // rb_dead_end
            // 
            this.rb_dead_end.AutoSize = true;
            this.rb_dead_end.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_dead_end.Location = new System.Drawing.Point(8, 26);
            this.rb_dead_end.Name = "rb_dead_end";
            this.rb_dead_end.Size = new System.Drawing.Size(125, 24);
            this.rb_dead_end.TabIndex = 8;
            this.rb_dead_end.TabStop = true;
            this.rb_dead_end.Text = "dead end [F2]";
            this.rb_dead_end.UseVisualStyleBackColor = true;
            this.rb_dead_end.CheckedChanged += new System.EventHandler(this.rb_dead_end_CheckedChanged);
            // 
            // pb_elm
            // 
            this.pb_elm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_elm.Location = new System.Drawing.Point(2, 173);
            this.pb_elm.Name = "pb_elm";
            this.pb_elm.Size = new System.Drawing.Size(137, 121);
            this.pb_elm.TabIndex = 9;
            this.pb_elm.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "L Edge";
            // 
            // tb_l_edge
            // 
            this.tb_l_edge.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_l_edge.Location = new System.Drawing.Point(82, 300);
            this.tb_l_edge.Name = "tb_l_edge";
            this.tb_l_edge.Size = new System.Drawing.Size(51, 26);
            this.tb_l_edge.TabIndex = 4;
            this.tb_l_edge.Text = "50";
            this.tb_l_edge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_l_edge.TextChanged += new System.EventHandler(this.on_settings_changed);
            // 
            // tb_sw_h
            // 
            this.tb_sw_h.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_sw_h.Location = new System.Drawing.Point(82, 331);
            this.tb_sw_h.Name = "tb_sw_h";
            this.tb_sw_h.Size = new System.Drawing.Size(51, 26);
            this.tb_sw_h.TabIndex = 6;
            this.tb_sw_h.Text = "50";
            this.tb_sw_h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_sw_h.TextChanged += new System.EventHandler(this.on_settings_changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 334);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "H Switch";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 456);
            this.label3.MaximumSize = new System.Drawing.Size(140, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "B = join on B node";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(2, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "Element Preview";
            // 
            // btn_update_snap
            // 
            this.btn_update_snap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_update_snap.Location = new System.Drawing.Point(33, 372);
            this.btn_update_snap.Name = "btn_update_snap";
            this.btn_update_snap.Size = new System.Drawing.Size(100, 29);
            this.btn_update_snap.TabIndex = 13;
            this.btn_update_snap.Text = "Update Snap";
            this.btn_update_snap.UseVisualStyleBackColor = true;
            this.btn_update_snap.Click += new System.EventHandler(this.btn_update_snap_Click);
            // 
            // FrmTools
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btn_update_snap);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_sw_h);
            this.Controls.Add(this.pb_elm);
            this.Controls.Add(this.pnl_tools);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_l_edge);
            this.Name = "FrmTools";
            this.Size = new System.Drawing.Size(141, 673);
            this.pnl_tools.ResumeLayout(false);
            this.pnl_tools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_elm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_track;
        private System.Windows.Forms.RadioButton rb_switch;
        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.TextBox tb_sw_h;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_l_edge;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb_dead_end;
        private System.Windows.Forms.PictureBox pb_elm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rb_cross;
        private System.Windows.Forms.RadioButton rb_double_switch;
        private System.Windows.Forms.Button btn_update_snap;
    }
}
