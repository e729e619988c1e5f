namespace SdTools
{
    partial class wizPageLogResolver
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wizPageLogResolver));
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.clbFilesToOpen = new System.Windows.Forms.CheckedListBox();
            this.lblNextNote = new System.Windows.Forms.Label();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackColor = System.Drawing.Color.White;
            this.pnlLogo.Controls.Add(this.label1);
            this.pnlLogo.Controls.Add(this.picLogo);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(496, 53);
            this.pnlLogo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(160, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "File Conversion";
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(446, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(50, 53);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // prgBar
            // 
            this.prgBar.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.prgBar.Location = new System.Drawing.Point(46, 79);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(405, 22);
            this.prgBar.TabIndex = 1;
            // 
            // clbFilesToOpen
            // 
            this.clbFilesToOpen.FormattingEnabled = true;
            this.clbFilesToOpen.Location = new System.Drawing.Point(26, 128);
            this.clbFilesToOpen.Name = "clbFilesToOpen";
            this.clbFilesToOpen.Size = new System.Drawing.Size(445, 139);
            this.clbFilesToOpen.TabIndex = 2;
            // 
            // lblNextNote
            // 
            this.lblNextNote.AutoSize = true;
            this.lblNextNote.Location = new System.Drawing.Point(26, 281);
            this.lblNextNote.Name = "lblNextNote";
            this.lblNextNote.Size = new System.Drawing.Size(0, 13);
            this.lblNextNote.TabIndex = 3;
            // 
            // wizPageLogResolver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNextNote);
            this.Controls.Add(this.clbFilesToOpen);
            this.Controls.Add(this.prgBar);
            this.Controls.Add(this.pnlLogo);
            this.Name = "wizPageLogResolver";
            this.Size = new System.Drawing.Size(496, 312);
            this.pnlLogo.ResumeLayout(false);
            this.pnlLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.ProgressBar prgBar;
        private System.Windows.Forms.CheckedListBox clbFilesToOpen;
        private System.Windows.Forms.Label lblNextNote;
    }
}
