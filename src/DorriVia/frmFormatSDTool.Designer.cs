namespace DorriVia
{
	partial class frmFormatSDTool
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

		private void InitializeComponent()
		{
			this.lblDrive = new System.Windows.Forms.Label();
			this.cmbDrive = new System.Windows.Forms.ComboBox();
			this.lblLabel = new System.Windows.Forms.Label();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.chkExplore = new System.Windows.Forms.CheckBox();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.picProgress = new System.Windows.Forms.PictureBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnFormat = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlProgress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDrive
			// 
			this.lblDrive.AutoSize = true;
			this.lblDrive.Location = new System.Drawing.Point(12, 15);
			this.lblDrive.Name = "lblDrive";
			this.lblDrive.Size = new System.Drawing.Size(76, 13);
			this.lblDrive.TabIndex = 0;
			this.lblDrive.Text = "SD card drive:";
			// 
			// cmbDrive
			// 
			this.cmbDrive.FormattingEnabled = true;
			this.cmbDrive.Location = new System.Drawing.Point(110, 12);
			this.cmbDrive.Name = "cmbDrive";
			this.cmbDrive.Size = new System.Drawing.Size(267, 21);
			this.cmbDrive.TabIndex = 1;
			// 
			// lblLabel
			// 
			this.lblLabel.AutoSize = true;
			this.lblLabel.Location = new System.Drawing.Point(12, 42);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(72, 13);
			this.lblLabel.TabIndex = 2;
			this.lblLabel.Text = "Volume label:";
			// 
			// txtLabel
			// 
			this.txtLabel.Location = new System.Drawing.Point(110, 39);
			this.txtLabel.MaxLength = 11;
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(120, 20);
			this.txtLabel.TabIndex = 3;
			// 
			// chkExplore
			// 
			this.chkExplore.AutoSize = true;
			this.chkExplore.Location = new System.Drawing.Point(15, 68);
			this.chkExplore.Name = "chkExplore";
			this.chkExplore.Size = new System.Drawing.Size(163, 17);
			this.chkExplore.TabIndex = 4;
			this.chkExplore.Text = "Open the SD card when done";
			this.chkExplore.UseVisualStyleBackColor = true;
			// 
			// pnlProgress
			// 
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.picProgress);
			this.pnlProgress.Location = new System.Drawing.Point(12, 95);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(365, 20);
			this.pnlProgress.TabIndex = 5;
			// 
			// picProgress
			// 
			this.picProgress.BackColor = System.Drawing.SystemColors.Highlight;
			this.picProgress.Location = new System.Drawing.Point(0, 0);
			this.picProgress.Name = "picProgress";
			this.picProgress.Size = new System.Drawing.Size(0, 18);
			this.picProgress.TabIndex = 0;
			this.picProgress.TabStop = false;
			this.picProgress.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(12, 120);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(365, 13);
			this.lblStatus.TabIndex = 6;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(12, 145);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Text = "Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Visible = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnFormat
			// 
			this.btnFormat.Location = new System.Drawing.Point(221, 145);
			this.btnFormat.Name = "btnFormat";
			this.btnFormat.Size = new System.Drawing.Size(75, 23);
			this.btnFormat.TabIndex = 7;
			this.btnFormat.Text = "Format";
			this.btnFormat.UseVisualStyleBackColor = true;
			this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(302, 145);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// frmFormatSDTool
			// 
			this.AcceptButton = this.btnFormat;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(389, 180);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnFormat);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.pnlProgress);
			this.Controls.Add(this.chkExplore);
			this.Controls.Add(this.txtLabel);
			this.Controls.Add(this.lblLabel);
			this.Controls.Add(this.cmbDrive);
			this.Controls.Add(this.lblDrive);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFormatSDTool";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SD Card Formatter";
			this.pnlProgress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblDrive;
		private System.Windows.Forms.ComboBox cmbDrive;
		private System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.TextBox txtLabel;
		private System.Windows.Forms.CheckBox chkExplore;
		private System.Windows.Forms.Panel pnlProgress;
		private System.Windows.Forms.PictureBox picProgress;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnFormat;
		private System.Windows.Forms.Button btnClose;
	}
}
