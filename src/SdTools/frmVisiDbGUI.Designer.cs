namespace SdTools
{
    partial class frmVisiDbGUI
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisiDbGUI));
            this.splitView = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.lsbTables = new System.Windows.Forms.ListBox();
            this.grdTable = new System.Windows.Forms.DataGridView();
            this.lblSelectedTableName = new System.Windows.Forms.Label();
            this.menus = new System.Windows.Forms.MenuStrip();
            this.popFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportXMLStruct = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnCreateData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnExportAsCSF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.popHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBtnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.splitView.Panel1.SuspendLayout();
            this.splitView.Panel2.SuspendLayout();
            this.splitView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTable)).BeginInit();
            this.menus.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitView
            // 
            this.splitView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitView.Location = new System.Drawing.Point(5, 27);
            this.splitView.Name = "splitView";
            // 
            // splitView.Panel1
            // 
            this.splitView.Panel1.Controls.Add(this.label1);
            this.splitView.Panel1.Controls.Add(this.lsbTables);
            this.splitView.Panel1MinSize = 150;
            // 
            // splitView.Panel2
            // 
            this.splitView.Panel2.Controls.Add(this.grdTable);
            this.splitView.Panel2.Controls.Add(this.lblSelectedTableName);
            this.splitView.Size = new System.Drawing.Size(813, 355);
            this.splitView.SplitterDistance = 156;
            this.splitView.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.RoyalBlue;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tables";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lsbTables
            // 
            this.lsbTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbTables.FormattingEnabled = true;
            this.lsbTables.Location = new System.Drawing.Point(3, 22);
            this.lsbTables.Name = "lsbTables";
            this.lsbTables.Size = new System.Drawing.Size(150, 329);
            this.lsbTables.TabIndex = 0;
            this.lsbTables.SelectedIndexChanged += new System.EventHandler(this.lsbTables_SelectedIndexChanged);
            // 
            // grdTable
            // 
            this.grdTable.AllowUserToAddRows = false;
            this.grdTable.AllowUserToDeleteRows = false;
            this.grdTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.grdTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdTable.BackgroundColor = System.Drawing.Color.White;
            this.grdTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdTable.CausesValidation = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = "0";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdTable.EnableHeadersVisualStyles = false;
            this.grdTable.Location = new System.Drawing.Point(1, 22);
            this.grdTable.Margin = new System.Windows.Forms.Padding(5);
            this.grdTable.MultiSelect = false;
            this.grdTable.Name = "grdTable";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdTable.RowHeadersVisible = false;
            this.grdTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.grdTable.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.grdTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTable.ShowCellErrors = false;
            this.grdTable.ShowEditingIcon = false;
            this.grdTable.ShowRowErrors = false;
            this.grdTable.Size = new System.Drawing.Size(647, 329);
            this.grdTable.TabIndex = 1;
            this.grdTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTable_CellDoubleClick);
            this.grdTable.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.grdTable_CellValueNeeded);
            this.grdTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdTable_KeyUp);
            // 
            // lblSelectedTableName
            // 
            this.lblSelectedTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedTableName.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblSelectedTableName.ForeColor = System.Drawing.Color.White;
            this.lblSelectedTableName.Location = new System.Drawing.Point(1, 0);
            this.lblSelectedTableName.Name = "lblSelectedTableName";
            this.lblSelectedTableName.Size = new System.Drawing.Size(647, 19);
            this.lblSelectedTableName.TabIndex = 0;
            this.lblSelectedTableName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menus
            // 
            this.menus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.popFile,
                    this.popHelp});
            this.menus.Location = new System.Drawing.Point(0, 0);
            this.menus.Name = "menus";
            this.menus.Size = new System.Drawing.Size(822, 24);
            this.menus.TabIndex = 1;
            // 
            // popFile
            // 
            this.popFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnuImportXMLStruct,
                    this.mnuBtnCreateData,
                    this.mnuExportToExcel,
                    this.mnuBtnExportAsCSF,
                    this.toolStripMenuItem1,
                    this.mnuExit});
            this.popFile.Name = "popFile";
            this.popFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.popFile.Size = new System.Drawing.Size(35, 20);
            this.popFile.Text = "&File";
            // 
            // mnuImportXMLStruct
            // 
            this.mnuImportXMLStruct.Image = ((System.Drawing.Image)(resources.GetObject("mnuImportXMLStruct.Image")));
            this.mnuImportXMLStruct.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuImportXMLStruct.Name = "mnuImportXMLStruct";
            this.mnuImportXMLStruct.Size = new System.Drawing.Size(195, 22);
            this.mnuImportXMLStruct.Text = "&Open DB Struct from XML";
            this.mnuImportXMLStruct.Click += new System.EventHandler(this.mnuImportXMLStruct_Click);
            // 
            // mnuBtnCreateData
            // 
            this.mnuBtnCreateData.Enabled = false;
            this.mnuBtnCreateData.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnCreateData.Image")));
            this.mnuBtnCreateData.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuBtnCreateData.Name = "mnuBtnCreateData";
            this.mnuBtnCreateData.Size = new System.Drawing.Size(195, 22);
            this.mnuBtnCreateData.Text = "&Build DT for PLC (*.udt)";
            this.mnuBtnCreateData.Click += new System.EventHandler(this.mnuBtnCreateData_Click);
            // 
            // mnuExportToExcel
            // 
            this.mnuExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("mnuExportToExcel.Image")));
            this.mnuExportToExcel.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuExportToExcel.Name = "mnuExportToExcel";
            this.mnuExportToExcel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnuExportToExcel.Size = new System.Drawing.Size(195, 22);
            this.mnuExportToExcel.Text = "Export to &Excel";
            this.mnuExportToExcel.Visible = false;
            // 
            // mnuBtnExportAsCSF
            // 
            this.mnuBtnExportAsCSF.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnExportAsCSF.Image")));
            this.mnuBtnExportAsCSF.Name = "mnuBtnExportAsCSF";
            this.mnuBtnExportAsCSF.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.mnuBtnExportAsCSF.Size = new System.Drawing.Size(195, 22);
            this.mnuBtnExportAsCSF.Text = "Export to CSV";
            this.mnuBtnExportAsCSF.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuExit.Image")));
            this.mnuExit.ImageTransparentColor = System.Drawing.Color.White;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuExit.Size = new System.Drawing.Size(195, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // popHelp
            // 
            this.popHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnuBtnHelp});
            this.popHelp.Name = "popHelp";
            this.popHelp.Size = new System.Drawing.Size(40, 20);
            this.popHelp.Text = "Help";
            // 
            // mnuBtnHelp
            // 
            this.mnuBtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuBtnHelp.Image")));
            this.mnuBtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBtnHelp.Name = "mnuBtnHelp";
            this.mnuBtnHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuBtnHelp.Size = new System.Drawing.Size(114, 22);
            this.mnuBtnHelp.Text = "Help";
            this.mnuBtnHelp.Click += new System.EventHandler(this.mnuBtnHelp_Click);
            // 
            // frmVisiDbGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 386);
            this.Controls.Add(this.menus);
            this.Controls.Add(this.splitView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmVisiDbGUI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PLC DB";
            this.Shown += new System.EventHandler(this.frmVisiDbGUI_Shown);
            this.splitView.Panel1.ResumeLayout(false);
            this.splitView.Panel2.ResumeLayout(false);
            this.splitView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTable)).EndInit();
            this.menus.ResumeLayout(false);
            this.menus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitView;
        private System.Windows.Forms.MenuStrip menus;
        private System.Windows.Forms.ToolStripMenuItem popFile;
        private System.Windows.Forms.ToolStripMenuItem mnuImportXMLStruct;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnCreateData;
        private System.Windows.Forms.ToolStripMenuItem mnuExportToExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnExportAsCSF;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem popHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuBtnHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lsbTables;
        private System.Windows.Forms.Label lblSelectedTableName;
        public System.Windows.Forms.DataGridView grdTable;

    }
}
