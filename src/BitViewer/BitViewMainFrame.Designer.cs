namespace BitViewer {
	partial class BitViewMainFrame {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitViewMainFrame));
			this.trayMainApp = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmenuTray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cboxBitSize = new System.Windows.Forms.ComboBox();
			this.btnViewMode = new System.Windows.Forms.CheckBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bvcOne = new BitView.Controls.BitViewDataControl();
			this.bvVisRep = new BitView.Controls.BitViewVisualizerRepeaterControl();
			this.bvVisOffset = new BitView.Controls.BitViewVisualizerControl();
			this.bvVis = new BitView.Controls.BitViewVisualizerControl();
			this.bvcTwo = new BitView.Controls.BitViewDataControl();
			this.bitViewDataControlBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cmenuTray.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bitViewDataControlBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// trayMainApp
			// 
			this.trayMainApp.ContextMenuStrip = this.cmenuTray;
			this.trayMainApp.Icon = ((System.Drawing.Icon)(resources.GetObject("trayMainApp.Icon")));
			this.trayMainApp.Text = "Bit Viewer";
			this.trayMainApp.Visible = true;
			// 
			// cmenuTray
			// 
			this.cmenuTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.cmenuTray.Name = "cmenuTray";
			this.cmenuTray.Size = new System.Drawing.Size(108, 70);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.openToolStripMenuItem.Text = "&Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// cboxBitSize
			// 
			this.cboxBitSize.BackColor = System.Drawing.SystemColors.Window;
			this.cboxBitSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxBitSize.FormattingEnabled = true;
			this.cboxBitSize.Location = new System.Drawing.Point(209, 11);
			this.cboxBitSize.Name = "cboxBitSize";
			this.cboxBitSize.Size = new System.Drawing.Size(172, 21);
			this.cboxBitSize.TabIndex = 7;
			this.cboxBitSize.SelectedIndexChanged += new System.EventHandler(this.cboxBitSize_SelectedIndexChanged);
			// 
			// btnViewMode
			// 
			this.btnViewMode.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnViewMode.AutoSize = true;
			this.btnViewMode.BackColor = System.Drawing.Color.Tan;
			this.btnViewMode.Checked = true;
			this.btnViewMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnViewMode.Location = new System.Drawing.Point(522, 203);
			this.btnViewMode.Name = "btnViewMode";
			this.btnViewMode.Size = new System.Drawing.Size(53, 23);
			this.btnViewMode.TabIndex = 8;
			this.btnViewMode.Text = "&Expand";
			this.btnViewMode.UseVisualStyleBackColor = false;
			this.btnViewMode.CheckedChanged += new System.EventHandler(this.btnViewMode_CheckedChanged);
			// 
			// btnClear
			// 
			this.btnClear.AutoSize = true;
			this.btnClear.BackColor = System.Drawing.Color.Tan;
			this.btnClear.Location = new System.Drawing.Point(12, 9);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(41, 23);
			this.btnClear.TabIndex = 9;
			this.btnClear.Text = "&Clear";
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnReset
			// 
			this.btnReset.AutoSize = true;
			this.btnReset.BackColor = System.Drawing.Color.Tan;
			this.btnReset.Location = new System.Drawing.Point(59, 9);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(45, 23);
			this.btnReset.TabIndex = 9;
			this.btnReset.Text = "&Reset";
			this.btnReset.UseVisualStyleBackColor = false;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.AutoSize = true;
			this.btnAbout.BackColor = System.Drawing.Color.Tan;
			this.btnAbout.Location = new System.Drawing.Point(523, 9);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(53, 23);
			this.btnAbout.TabIndex = 9;
			this.btnAbout.Text = "&About";
			this.btnAbout.UseVisualStyleBackColor = false;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// bvcOne
			// 
			this.bvcOne.Location = new System.Drawing.Point(12, 38);
			this.bvcOne.MinimumSize = new System.Drawing.Size(267, 145);
			this.bvcOne.Name = "bvcOne";
			this.bvcOne.Size = new System.Drawing.Size(280, 145);
			this.bvcOne.TabIndex = 1;
			this.bvcOne.Text = "[1]";
			this.bvcOne.Value = ((long)(0));
			// 
			// bvVisRep
			// 
			this.bvVisRep.Data1 = ((uint)(15u));
			this.bvVisRep.Data2 = ((uint)(15u));
			this.bvVisRep.Location = new System.Drawing.Point(12, 295);
			this.bvVisRep.MaxSize = 32;
			this.bvVisRep.Name = "bvVisRep";
			this.bvVisRep.Size = new System.Drawing.Size(574, 48);
			this.bvVisRep.TabIndex = 5;
			this.bvVisRep.Text1 = "[1]";
			this.bvVisRep.Text2 = "[2]";
			// 
			// bvVisOffset
			// 
			this.bvVisOffset.Data1 = ((uint)(255u));
			this.bvVisOffset.Data2 = ((uint)(255u));
			this.bvVisOffset.HideInactiveBits = true;
			this.bvVisOffset.Location = new System.Drawing.Point(12, 243);
			this.bvVisOffset.MaxSize = 32;
			this.bvVisOffset.Name = "bvVisOffset";
			this.bvVisOffset.Size = new System.Drawing.Size(574, 46);
			this.bvVisOffset.TabIndex = 4;
			this.bvVisOffset.Text1 = "[1]";
			this.bvVisOffset.Text2 = "[2]";
			// 
			// bvVis
			// 
			this.bvVis.Data1 = ((uint)(7u));
			this.bvVis.Data2 = ((uint)(7u));
			this.bvVis.HideInactiveBits = true;
			this.bvVis.HideOffsetSlideBar = true;
			this.bvVis.Location = new System.Drawing.Point(12, 189);
			this.bvVis.MaxSize = 32;
			this.bvVis.Name = "bvVis";
			this.bvVis.Size = new System.Drawing.Size(574, 48);
			this.bvVis.TabIndex = 3;
			this.bvVis.Text1 = "[1]";
			this.bvVis.Text2 = "[2]";
			// 
			// bvcTwo
			// 
			this.bvcTwo.Location = new System.Drawing.Point(298, 38);
			this.bvcTwo.MinimumSize = new System.Drawing.Size(267, 145);
			this.bvcTwo.Name = "bvcTwo";
			this.bvcTwo.Size = new System.Drawing.Size(278, 145);
			this.bvcTwo.TabIndex = 2;
			this.bvcTwo.Text = "[2]";
			this.bvcTwo.Value = ((long)(0));
			// 
			// bitViewDataControlBindingSource
			// 
			this.bitViewDataControlBindingSource.DataSource = typeof(BitView.Controls.BitViewDataControl);
			// 
			// BitViewMainFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(587, 345);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.bvcOne);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.bvVisRep);
			this.Controls.Add(this.bvVisOffset);
			this.Controls.Add(this.cboxBitSize);
			this.Controls.Add(this.btnViewMode);
			this.Controls.Add(this.bvVis);
			this.Controls.Add(this.bvcTwo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BitViewMainFrame";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Bit Viewer";
			this.cmenuTray.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bitViewDataControlBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.NotifyIcon trayMainApp;
		private System.Windows.Forms.ContextMenuStrip cmenuTray;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private BitView.Controls.BitViewDataControl bvcOne;
		private BitView.Controls.BitViewDataControl bvcTwo;
		private BitView.Controls.BitViewVisualizerControl bvVis;
		private BitView.Controls.BitViewVisualizerControl bvVisOffset;
		private BitView.Controls.BitViewVisualizerRepeaterControl bvVisRep;
		private System.Windows.Forms.BindingSource bitViewDataControlBindingSource;
		private System.Windows.Forms.ComboBox cboxBitSize;
		private System.Windows.Forms.CheckBox btnViewMode;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;




	}
}
