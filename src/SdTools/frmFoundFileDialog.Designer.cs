namespace SdTools
{
    partial class frmFoundFileDialog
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
            this.lblFound = new System.Windows.Forms.Label();
            this.lblTableName = new System.Windows.Forms.Label();
            this.lblTableNameVal = new System.Windows.Forms.Label();
            this.lblPlcName = new System.Windows.Forms.Label();
            this.lblPlcNameVal = new System.Windows.Forms.Label();
            this.lblPlcID = new System.Windows.Forms.Label();
            this.lblPlcIDVal = new System.Windows.Forms.Label();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFound
            // 
            this.lblFound.AutoSize = true;
            this.lblFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFound.Location = new System.Drawing.Point(12, 9);
            this.lblFound.Name = "lblFound";
            this.lblFound.Size = new System.Drawing.Size(0, 13);
            this.lblFound.TabIndex = 0;
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(12, 36);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(37, 13);
            this.lblTableName.TabIndex = 1;
            this.lblTableName.Text = "Name:";
            // 
            // lblTableNameVal
            // 
            this.lblTableNameVal.AutoSize = true;
            this.lblTableNameVal.Location = new System.Drawing.Point(90, 36);
            this.lblTableNameVal.Name = "lblTableNameVal";
            this.lblTableNameVal.Size = new System.Drawing.Size(0, 13);
            this.lblTableNameVal.TabIndex = 2;
            // 
            // lblPlcName
            // 
            this.lblPlcName.AutoSize = true;
            this.lblPlcName.Location = new System.Drawing.Point(12, 58);
            this.lblPlcName.Name = "lblPlcName";
            this.lblPlcName.Size = new System.Drawing.Size(60, 13);
            this.lblPlcName.TabIndex = 3;
            this.lblPlcName.Text = "PLC Name:";
            // 
            // lblPlcNameVal
            // 
            this.lblPlcNameVal.AutoSize = true;
            this.lblPlcNameVal.Location = new System.Drawing.Point(90, 58);
            this.lblPlcNameVal.Name = "lblPlcNameVal";
            this.lblPlcNameVal.Size = new System.Drawing.Size(0, 13);
            this.lblPlcNameVal.TabIndex = 4;
            // 
            // lblPlcID
            // 
            this.lblPlcID.AutoSize = true;
            this.lblPlcID.Location = new System.Drawing.Point(12, 80);
            this.lblPlcID.Name = "lblPlcID";
            this.lblPlcID.Size = new System.Drawing.Size(44, 13);
            this.lblPlcID.TabIndex = 5;
            this.lblPlcID.Text = "PLC ID:";
            // 
            // lblPlcIDVal
            // 
            this.lblPlcIDVal.AutoSize = true;
            this.lblPlcIDVal.Location = new System.Drawing.Point(90, 80);
            this.lblPlcIDVal.Name = "lblPlcIDVal";
            this.lblPlcIDVal.Size = new System.Drawing.Size(0, 13);
            this.lblPlcIDVal.TabIndex = 6;
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(12, 108);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(48, 13);
            this.lblSavePath.TabIndex = 7;
            this.lblSavePath.Text = "Save as:";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(15, 126);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(366, 20);
            this.txtSavePath.TabIndex = 8;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(387, 124);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 9;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(306, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Ignore";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmFoundFileDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 197);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.lblPlcIDVal);
            this.Controls.Add(this.lblPlcID);
            this.Controls.Add(this.lblPlcNameVal);
            this.Controls.Add(this.lblPlcName);
            this.Controls.Add(this.lblTableNameVal);
            this.Controls.Add(this.lblTableName);
            this.Controls.Add(this.lblFound);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFoundFileDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Table Found";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFound;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.Label lblTableNameVal;
        private System.Windows.Forms.Label lblPlcName;
        private System.Windows.Forms.Label lblPlcNameVal;
        private System.Windows.Forms.Label lblPlcID;
        private System.Windows.Forms.Label lblPlcIDVal;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
