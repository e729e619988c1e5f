/*
 * Shows data files produced by a separate convert step as a tree of sites and tables on the left
 * and a paged, read-only grid on the right, and launches the convert, SD-format, calculator and
 * DB-structure dialogs. Opening or adding a file yields a list of clsSite objects held in _sites,
 * and prvUpdateGUI rebuilds the tree from that list, tagging each table node with its
 * clsNameAndCRC. Selecting a node loads the node's file through a clsSdObjects reader, cached per
 * path in _fileReaders, and prvDisplayPageData fills the grid with one page of rows at a time. The
 * navigator, the go-to-row box and the page-size combo all work on _iCurrPage and
 * _iNumOfRowsInPage. Grid colours, page size and last-used folders are saved in Settings as soon
 * as they change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Text;

using BrivaRio.Properties;



namespace SdTools
{
   public class frmSdToolMain : Form
   {
      #region declarations
      // controls
      private IContainer components = null;
      private MenuStrip menus;
      private ToolStripMenuItem popFile;
      private ToolStripMenuItem mnuRemoveFromView;
      private ToolStripMenuItem mnuExportToExcel;
      private ToolStripSeparator toolStripMenuItem1;
      private ToolStripMenuItem mnuExit;
      private ToolStrip tools;
      private ToolStripButton toolRemoveFromView;
      private ToolStripButton toolExportToExcel;
      private ToolStripSeparator toolHelpSeparator;
      private ToolStripButton toolHelp;
      private ToolStripSeparator toolStripSeparator2;
      private ToolStripButton toolExit;
      private ToolStripMenuItem popHelp;
      private ToolStripMenuItem mnuBtnHelp;
      private ToolStripSeparator mnuHelpSeparator;
      private ToolStripMenuItem aboutToolStripMenuItem;
      private ToolStripMenuItem toolsToolStripMenuItem;
      private ToolStripMenuItem mnuFormatSD;
      private ToolStripButton toolStartLogToSDWizard;
      private ToolStripButton toolAddFileToView;
      private ToolStripMenuItem mnuAddFileToView;
      private ToolStripButton toolFormatSD;
      private ToolStripMenuItem mnuSDfileConvertWizard;
      private ToolStripSeparator toolStripMenuItem2;
      private SplitContainer splitView;
      private TreeView treeProject;
      /// <summary>
      /// Public, unlike the other controls, so code outside the form can reach the grid directly.
      /// </summary>
      public DataGridView grdTable;
      /// <summary>
      /// The designer sets every built-in Move and Position item of this navigator to null, so it
      /// does no binding work of its own; each page button is wired to a handler below that changes
      /// _iCurrPage.
      /// </summary>
      private BindingNavigator Navigator;
      private ToolStripLabel bindingNavigatorCountItem;
      private ToolStripButton bindingNavigatorMoveFirstItem;
      private ToolStripButton bindingNavigatorMovePreviousItem;
      private ToolStripSeparator bindingNavigatorSeparator;
      private ToolStripTextBox bindingNavigatorPositionItem;
      private ToolStripSeparator bindingNavigatorSeparator1;
      private ToolStripButton bindingNavigatorMoveNextItem;
      private ToolStripButton bindingNavigatorMoveLastItem;
      private ToolStripSeparator bindingNavigatorSeparator2;
      private ContextMenuStrip gridContextMenu;
      private ToolStripMenuItem ctxtSetHeaderBckClr;
      private ToolStripMenuItem ctxtSetHeaderForeClr;
      private ToolStripSeparator toolStripMenuItem3;
      private ToolStripMenuItem ctxtSetAltBckClr;
      private ToolStripMenuItem ctxtSetAltForeClr;
      private ToolStripSeparator toolStripMenuItem4;
      private ToolStripMenuItem ctxtSetRowBckClr;
      private ToolStripMenuItem ctxtSetRowForeClr;
      private ToolStripSeparator toolStripMenuItem5;
      private ToolStripMenuItem ctxtRestoreDefaultClr;
      private ToolStripMenuItem setGridBackColorToolStripMenuItem;
      private ToolStripSeparator toolStripMenuItem6;
      private ToolStripMenuItem viewToolStripMenuItem;
      private ToolStripMenuItem gridToolStripMenuItem;
      private StatusStrip statusStrip;
      private ToolStripStatusLabel stsDisplayedFilePath;
      private ToolStripMenuItem mnuNumOfRows;
      private ToolStripComboBox cboNumOfRows;
      private ToolStripMenuItem mnuBtnTreeasGrid;
      private ToolStripMenuItem mnuBtnExportAsCSF;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripButton toolExportToCSV;
      private ToolStripSeparator toolStripSeparator3;
      private ToolStripMenuItem ctxCopyWithHeaders;
      private ToolStripMenuItem ctxCopyDataOnly;
      private ToolStripLabel toolStripGoToRow;
      private ToolStripTextBox toolDestRow;
      private ToolStripButton toolBtnGoToRow;
      private ToolStripLabel toolStripLabelPage;
      private ToolStripMenuItem mnuBtnEncoding;
      private ToolStripMenuItem mnuBtnSDCalc;
      private ToolStripButton btnToolSdCalc;
      private ToolStripMenuItem mnuBtnBuildTableForPLC;
      private ToolStripButton btnToolOpenDbSrv;
      private ToolStripMenuItem mnuBtnPrint;
      private ToolStripSeparator toolStripMenuItem7;
      private ToolStripButton toolBtnPrint;
      // fields
      private static string HELP_FILE_NAME = "SdToolsHelp.chm";
      /// <summary>
      /// Window title, also used as the caption of message boxes; prvDisplayTableFromDBOnGrid
      /// appends the shown file's name to it.
      /// </summary>
      private static string FORM_CAPTION = "Evteria SD Tools";
      //
      private bool _excelObjLibOk = false;
         /// <summary>
         /// File path of the table that was selected before the current selection change, written
         /// by treeProject_BeforeSelect and compared in the path and name lookups when pNoRepeat is
         /// true; null means no earlier selection.
         /// </summary>
         private string _currFilePath = null;
         private string _currTableNAme = null;
         /// <summary>
         /// Every site in the tree; prvUpdateGUI rebuilds the tree from this list alone, and null
         /// or empty means nothing is loaded.
         /// </summary>
         private List<clsSite> _sites = null; 
         /// <summary>
         /// Reader of the file now shown in the grid, also held in _fileReaders under its path;
         /// null after Close and while the convert wizard runs.
         /// </summary>
         private clsSdObjects _currSdDataReader = null;
         /// <summary>
         /// Rows per grid page, loaded from Settings in the constructor and changed only through
         /// cboNumOfRows.
         /// </summary>
         private int _iNumOfRowsInPage = 25;
         /// <summary>
         /// Zero-based page index; the navigator shows it plus one.
         /// </summary>
         private int _iCurrPage = 0;
         //
         private enum enAppProps {
            eAP_View = 1,
            eAP_NumOfRows = 2
         }
      //
      private struct grdColors {
         public Color HeaderBackColor;
         public Color HeaderForeColor;
         public Color AltBackColor;
         public Color AltForeColor;
         public Color RowBackColor;
         public Color RowForeColor;
         public Color GridBackColor;
      }
      private grdColors _defaultColors;
      /// <summary>
      /// One open reader per file path, so returning to a file already shown reuses its reader
      /// instead of creating a new one; Dispose and prvRemoveFromView are the places that release
      /// entries.
      /// </summary>
      private Dictionary<string,clsSdObjects> _fileReaders;
      /// <summary>
      /// Sixteen Win32 colour values in the format ColorDialog.CustomColors takes;
      /// prvGetColorFromUser carries the user's custom colours from one dialog to the next, for
      /// this session only.
      /// </summary>
      private int[] _customColors;
      /// <summary>
      /// Target encoding applied to every cell text in prvDisplayPageData; starts as
      /// Encoding.Unicode, which leaves the text as it is.
      /// </summary>
      private Encoding _currEncoding;
      #endregion declarations
      //
      public frmSdToolMain() {
         // Must run first: every line below touches controls it creates, and
         // prvReadPropsFromSettings writes grid styles.
         InitializeComponent();
         grdTable.AllowUserToAddRows = false;
         // These defaults match neither the designer's grid styles nor, necessarily, the saved
         // settings; they are only what ctxtRestoreDefaultClr writes back.
         _defaultColors.AltBackColor = Color.WhiteSmoke;
         _defaultColors.AltForeColor = Color.Black;
         _defaultColors.RowBackColor = Color.Lavender;
         _defaultColors.RowForeColor = Color.Black;
         _defaultColors.HeaderBackColor = Color.Navy;
         _defaultColors.HeaderForeColor = Color.Gainsboro;
         _defaultColors.GridBackColor = Color.White;
         //
         prvReadPropsFromSettings(enAppProps.eAP_View | enAppProps.eAP_NumOfRows);
         Text = FORM_CAPTION;
         //
         MinimumSize = new Size(Size.Width, Size.Height);
         //
         _customColors = new int[16];
         // Every slot starts white, so the colour dialog opens with a blank custom palette.
         for(int i=0; i< _customColors.Length; ++i)
            _customColors[i] = ColorTranslator.ToWin32(Color.White);
         _excelObjLibOk = prvExcelObjLibOK();
         // StringComparer.CurrentCulture compares case-sensitively, so the same file reached by
         // paths differing only in letter case gets two entries and two readers.
         _fileReaders = new Dictionary<string,clsSdObjects>(10, StringComparer.CurrentCulture);
         _currEncoding = Encoding.Unicode;
         // Must run before any dialog is launched, because those dialogs take toolHelp.Visible as
         // their help-file flag.
         prvEnableHelpMenu();
         prvEnableExportToolButons();
         prvEnableRemoveFromViewOption();
          // No reader exists yet, so this shows "of 0" and disables every page control.
          prvInitPageBrowserControl();
          prvInitializeEncodingDropdown();
          prvEnableEncodingDropdown();
      }

      /// <summary>
      /// Cached readers are disposed whatever the value of disposing, before the designer
      /// components and the base form.
      /// </summary>
      protected override void Dispose(bool disposing) {
         foreach(clsSdObjects reader in _fileReaders.Values)
            reader.Dispose();
         if( disposing && (components != null) )
            components.Dispose();
         //
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Designer-built layout: the View &gt; Grid item and the grid's right-click menu share one
      /// ContextMenuStrip, the page-size combo offers 25, 50, 75 and 100, cells are edited only by
      /// code, and the form and grid have CausesValidation off, which is why the Enter key and Go
      /// button run the validating handlers by hand.
      /// </summary>
      private void InitializeComponent() {
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSdToolMain));
         DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
         DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
         DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
         DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
         DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
         this.menus = new MenuStrip();
         this.popFile = new ToolStripMenuItem();
         this.mnuSDfileConvertWizard = new ToolStripMenuItem();
         this.toolStripMenuItem2 = new ToolStripSeparator();
         this.mnuAddFileToView = new ToolStripMenuItem();
         this.mnuRemoveFromView = new ToolStripMenuItem();
         this.mnuExportToExcel = new ToolStripMenuItem();
         this.mnuBtnExportAsCSF = new ToolStripMenuItem();
         this.toolStripMenuItem7 = new ToolStripSeparator();
         this.mnuBtnPrint = new ToolStripMenuItem();
         this.toolStripMenuItem1 = new ToolStripSeparator();
         this.mnuExit = new ToolStripMenuItem();
         this.viewToolStripMenuItem = new ToolStripMenuItem();
         this.gridToolStripMenuItem = new ToolStripMenuItem();
         this.gridContextMenu = new ContextMenuStrip(this.components);
         this.ctxtSetHeaderBckClr = new ToolStripMenuItem();
         this.ctxtSetHeaderForeClr = new ToolStripMenuItem();
         this.toolStripMenuItem3 = new ToolStripSeparator();
         this.ctxtSetAltBckClr = new ToolStripMenuItem();
         this.ctxtSetAltForeClr = new ToolStripMenuItem();
         this.toolStripMenuItem4 = new ToolStripSeparator();
         this.ctxtSetRowBckClr = new ToolStripMenuItem();
         this.ctxtSetRowForeClr = new ToolStripMenuItem();
         this.toolStripMenuItem5 = new ToolStripSeparator();
         this.setGridBackColorToolStripMenuItem = new ToolStripMenuItem();
         this.toolStripMenuItem6 = new ToolStripSeparator();
         this.ctxtRestoreDefaultClr = new ToolStripMenuItem();
         this.ctxCopyWithHeaders = new ToolStripMenuItem();
         this.ctxCopyDataOnly = new ToolStripMenuItem();
         this.mnuNumOfRows = new ToolStripMenuItem();
         this.cboNumOfRows = new ToolStripComboBox();
         this.mnuBtnTreeasGrid = new ToolStripMenuItem();
         this.mnuBtnEncoding = new ToolStripMenuItem();
         this.toolsToolStripMenuItem = new ToolStripMenuItem();
         this.mnuFormatSD = new ToolStripMenuItem();
         this.mnuBtnSDCalc = new ToolStripMenuItem();
         this.mnuBtnBuildTableForPLC = new ToolStripMenuItem();
         this.popHelp = new ToolStripMenuItem();
         this.mnuBtnHelp = new ToolStripMenuItem();
         this.mnuHelpSeparator = new ToolStripSeparator();
         this.aboutToolStripMenuItem = new ToolStripMenuItem();
         this.tools = new ToolStrip();
         this.toolStartLogToSDWizard = new ToolStripButton();
         this.toolAddFileToView = new ToolStripButton();
         this.toolRemoveFromView = new ToolStripButton();
         this.toolStripSeparator1 = new ToolStripSeparator();
         this.toolExportToExcel = new ToolStripButton();
         this.toolExportToCSV = new ToolStripButton();
         this.toolBtnPrint = new ToolStripButton();
         this.toolStripSeparator3 = new ToolStripSeparator();
         this.toolFormatSD = new ToolStripButton();
         this.btnToolSdCalc = new ToolStripButton();
         this.btnToolOpenDbSrv = new ToolStripButton();
         this.toolHelpSeparator = new ToolStripSeparator();
         this.toolHelp = new ToolStripButton();
         this.toolStripSeparator2 = new ToolStripSeparator();
         this.toolExit = new ToolStripButton();
         this.splitView = new SplitContainer();
         this.treeProject = new TreeView();
         this.Navigator = new BindingNavigator(this.components);
         this.bindingNavigatorCountItem = new ToolStripLabel();
         this.bindingNavigatorMoveFirstItem = new ToolStripButton();
         this.bindingNavigatorMovePreviousItem = new ToolStripButton();
         this.bindingNavigatorSeparator = new ToolStripSeparator();
         this.toolStripLabelPage = new ToolStripLabel();
         this.bindingNavigatorPositionItem = new ToolStripTextBox();
         this.bindingNavigatorSeparator1 = new ToolStripSeparator();
         this.bindingNavigatorMoveNextItem = new ToolStripButton();
         this.bindingNavigatorMoveLastItem = new ToolStripButton();
         this.bindingNavigatorSeparator2 = new ToolStripSeparator();
         this.toolStripGoToRow = new ToolStripLabel();
         this.toolDestRow = new ToolStripTextBox();
         this.toolBtnGoToRow = new ToolStripButton();
         this.grdTable = new DataGridView();
         this.statusStrip = new StatusStrip();
         this.stsDisplayedFilePath = new ToolStripStatusLabel();
         this.menus.SuspendLayout();
         this.gridContextMenu.SuspendLayout();
         this.tools.SuspendLayout();
         this.splitView.Panel1.SuspendLayout();
         this.splitView.Panel2.SuspendLayout();
         this.splitView.SuspendLayout();
         ((ISupportInitialize)(this.Navigator)).BeginInit();
         this.Navigator.SuspendLayout();
         ((ISupportInitialize)(this.grdTable)).BeginInit();
         this.statusStrip.SuspendLayout();
         this.SuspendLayout();
         //
         // menus
         //
         this.menus.Items.AddRange(new ToolStripItem[] {
            this.popFile,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.popHelp});
         this.menus.Location = new Point(0, 0);
         this.menus.Name = "menus";
         this.menus.Size = new Size(884, 24);
         this.menus.TabIndex = 0;
         //
         // popFile
         //
         this.popFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuSDfileConvertWizard,
            this.toolStripMenuItem2,
            this.mnuAddFileToView,
            this.mnuRemoveFromView,
            this.mnuExportToExcel,
            this.mnuBtnExportAsCSF,
            this.toolStripMenuItem7,
            this.mnuBtnPrint,
            this.toolStripMenuItem1,
            this.mnuExit});
         this.popFile.Name = "popFile";
         this.popFile.ShortcutKeys = Keys.Alt | Keys.F;
         this.popFile.Size = new Size(35, 20);
         this.popFile.Text = "&File";
         //
         // mnuSDfileConvertWizard
         //
         this.mnuSDfileConvertWizard.Image = (Image)resources.GetObject("mnuSDfileConvertWizard.Image");
         this.mnuSDfileConvertWizard.Name = "mnuSDfileConvertWizard";
         this.mnuSDfileConvertWizard.Size = new Size(185, 22);
         this.mnuSDfileConvertWizard.Text = "SD File Convert Wizard";
         this.mnuSDfileConvertWizard.Click += new EventHandler(this.mnuSDfileConvertWizard_Click);
         //
         // toolStripMenuItem2
         //
         this.toolStripMenuItem2.Name = "toolStripMenuItem2";
         this.toolStripMenuItem2.Size = new Size(182, 6);
         //
         // mnuAddFileToView
         //
         this.mnuAddFileToView.Image = (Image)resources.GetObject("mnuAddFileToView.Image");
         this.mnuAddFileToView.ImageTransparentColor = Color.White;
         this.mnuAddFileToView.Name = "mnuAddFileToView";
         this.mnuAddFileToView.ShortcutKeys = Keys.Control | Keys.O;
         this.mnuAddFileToView.Size = new Size(185, 22);
         this.mnuAddFileToView.Text = "&Open";
         this.mnuAddFileToView.Click += new EventHandler(this.mnuAddFileToView_Click);
         //
         // mnuRemoveFromView
         //
         this.mnuRemoveFromView.Image = (Image)resources.GetObject("mnuRemoveFromView.Image");
         this.mnuRemoveFromView.ImageTransparentColor = Color.White;
         this.mnuRemoveFromView.Name = "mnuRemoveFromView";
         this.mnuRemoveFromView.ShortcutKeys = Keys.Control | Keys.L;
         this.mnuRemoveFromView.Size = new Size(185, 22);
         this.mnuRemoveFromView.Text = "C&lose";
         this.mnuRemoveFromView.Click += new EventHandler(this.mnuRemoveFronView_Click);
         //
         // mnuExportToExcel
         //
         this.mnuExportToExcel.Image = (Image)resources.GetObject("mnuExportToExcel.Image");
         this.mnuExportToExcel.ImageTransparentColor = Color.White;
         this.mnuExportToExcel.Name = "mnuExportToExcel";
         this.mnuExportToExcel.ShortcutKeys = Keys.Control | Keys.E;
         this.mnuExportToExcel.Size = new Size(185, 22);
         this.mnuExportToExcel.Text = "Export to &Excel";
         this.mnuExportToExcel.Click += new EventHandler(this.mnuExportToExcel_Click);
         //
         // mnuBtnExportAsCSF
         //
         this.mnuBtnExportAsCSF.Image = (Image)resources.GetObject("mnuBtnExportAsCSF.Image");
         this.mnuBtnExportAsCSF.Name = "mnuBtnExportAsCSF";
         this.mnuBtnExportAsCSF.ShortcutKeys = Keys.Control | Keys.D;
         this.mnuBtnExportAsCSF.Size = new Size(185, 22);
         this.mnuBtnExportAsCSF.Text = "Export to CSV";
         this.mnuBtnExportAsCSF.Click += new EventHandler(this.mnuBtnExportAsCSF_Click);
         //
         // toolStripMenuItem7
         //
         this.toolStripMenuItem7.Name = "toolStripMenuItem7";
         this.toolStripMenuItem7.Size = new Size(182, 6);
         //
         // mnuBtnPrint
         //
         this.mnuBtnPrint.Image = (Image)resources.GetObject("mnuBtnPrint.Image");
         this.mnuBtnPrint.Name = "mnuBtnPrint";
         this.mnuBtnPrint.ShortcutKeys = Keys.Control | Keys.P;
         this.mnuBtnPrint.Size = new Size(185, 22);
         this.mnuBtnPrint.Text = "Print";
         this.mnuBtnPrint.Click += new EventHandler(this.mnuBtnPrint_Click);
         //
         // toolStripMenuItem1
         //
         this.toolStripMenuItem1.Name = "toolStripMenuItem1";
         this.toolStripMenuItem1.Size = new Size(182, 6);
         //
         // mnuExit
         //
         this.mnuExit.Image = (Image)resources.GetObject("mnuExit.Image");
         this.mnuExit.ImageTransparentColor = Color.White;
         this.mnuExit.Name = "mnuExit";
         this.mnuExit.ShortcutKeys = Keys.Control | Keys.X;
         this.mnuExit.Size = new Size(185, 22);
         this.mnuExit.Text = "E&xit";
         this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
         //
         // viewToolStripMenuItem
         //
         this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.gridToolStripMenuItem,
            this.mnuNumOfRows,
            this.mnuBtnTreeasGrid,
            this.mnuBtnEncoding});
         this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
         this.viewToolStripMenuItem.Size = new Size(41, 20);
         this.viewToolStripMenuItem.Text = "&View";
         //
         // gridToolStripMenuItem
         //
         this.gridToolStripMenuItem.DropDown = this.gridContextMenu;
         this.gridToolStripMenuItem.Image = (Image)resources.GetObject("gridToolStripMenuItem.Image");
         this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
         this.gridToolStripMenuItem.Size = new Size(157, 22);
         this.gridToolStripMenuItem.Text = "Grid";
         //
         // gridContextMenu
         //
         this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
            this.ctxtSetHeaderBckClr,
            this.ctxtSetHeaderForeClr,
            this.toolStripMenuItem3,
            this.ctxtSetAltBckClr,
            this.ctxtSetAltForeClr,
            this.toolStripMenuItem4,
            this.ctxtSetRowBckClr,
            this.ctxtSetRowForeClr,
            this.toolStripMenuItem5,
            this.setGridBackColorToolStripMenuItem,
            this.toolStripMenuItem6,
            this.ctxtRestoreDefaultClr,
            this.ctxCopyWithHeaders,
            this.ctxCopyDataOnly});
         this.gridContextMenu.Name = "gridContextMenu";
         this.gridContextMenu.OwnerItem = this.gridToolStripMenuItem;
         this.gridContextMenu.ShowItemToolTips = false;
         this.gridContextMenu.Size = new Size(185, 248);
         //
         // ctxtSetHeaderBckClr
         //
         this.ctxtSetHeaderBckClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtSetHeaderBckClr.Name = "ctxtSetHeaderBckClr";
         this.ctxtSetHeaderBckClr.Size = new Size(184, 22);
         this.ctxtSetHeaderBckClr.Text = "Set Header BackColor";
         this.ctxtSetHeaderBckClr.Click += new EventHandler(this.ctxtSetHeaderBckClr_Click);
         //
         // ctxtSetHeaderForeClr
         //
         this.ctxtSetHeaderForeClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtSetHeaderForeClr.Name = "ctxtSetHeaderForeClr";
         this.ctxtSetHeaderForeClr.Size = new Size(184, 22);
         this.ctxtSetHeaderForeClr.Text = "Set Header ForeColor";
         this.ctxtSetHeaderForeClr.Click += new EventHandler(this.ctxtSetHeaderForeClr_Click);
         //
         // toolStripMenuItem3
         //
         this.toolStripMenuItem3.Name = "toolStripMenuItem3";
         this.toolStripMenuItem3.Size = new Size(181, 6);
         //
         // ctxtSetAltBckClr
         //
         this.ctxtSetAltBckClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtSetAltBckClr.Name = "ctxtSetAltBckClr";
         this.ctxtSetAltBckClr.Size = new Size(184, 22);
         this.ctxtSetAltBckClr.Text = "Set Alt. Row BackColor";
         this.ctxtSetAltBckClr.Click += new EventHandler(this.ctxtSetAltBckClr_Click);
         //
         // ctxtSetAltForeClr
         //
         this.ctxtSetAltForeClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtSetAltForeClr.Name = "ctxtSetAltForeClr";
         this.ctxtSetAltForeClr.Size = new Size(184, 22);
         this.ctxtSetAltForeClr.Text = "Set Alt. Row ForeColor";
         this.ctxtSetAltForeClr.Click += new EventHandler(this.ctxtSetAltForeClr_Click);
         //
         // toolStripMenuItem4
         //
         this.toolStripMenuItem4.Name = "toolStripMenuItem4";
         this.toolStripMenuItem4.Size = new Size(181, 6);
         //
         // ctxtSetRowBckClr
         //
         this.ctxtSetRowBckClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtSetRowBckClr.Name = "ctxtSetRowBckClr";
         this.ctxtSetRowBckClr.Size = new Size(184, 22);
         this.ctxtSetRowBckClr.Text = "Set Row BackColor";
         this.ctxtSetRowBckClr.Click += new EventHandler(this.ctxtSetRowBckClr_Click);
         //
         // ctxtSetRowForeClr
         //
         this.ctxtSetRowForeClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtSetRowForeClr.Name = "ctxtSetRowForeClr";
         this.ctxtSetRowForeClr.Size = new Size(184, 22);
         this.ctxtSetRowForeClr.Text = "Set Row ForeColor";
         this.ctxtSetRowForeClr.Click += new EventHandler(this.ctxtSetRowForeClr_Click);
         //
         // toolStripMenuItem5
         //
         this.toolStripMenuItem5.Name = "toolStripMenuItem5";
         this.toolStripMenuItem5.Size = new Size(181, 6);
         //
         // setGridBackColorToolStripMenuItem
         //
         this.setGridBackColorToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.setGridBackColorToolStripMenuItem.Name = "setGridBackColorToolStripMenuItem";
         this.setGridBackColorToolStripMenuItem.Size = new Size(184, 22);
         this.setGridBackColorToolStripMenuItem.Text = "Set Grid BackColor";
         this.setGridBackColorToolStripMenuItem.Click += new EventHandler(this.setGridBackColorToolStripMenuItem_Click);
         //
         // toolStripMenuItem6
         //
         this.toolStripMenuItem6.Name = "toolStripMenuItem6";
         this.toolStripMenuItem6.Size = new Size(181, 6);
         //
         // ctxtRestoreDefaultClr
         //
         this.ctxtRestoreDefaultClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.ctxtRestoreDefaultClr.Name = "ctxtRestoreDefaultClr";
         this.ctxtRestoreDefaultClr.Size = new Size(184, 22);
         this.ctxtRestoreDefaultClr.Text = "Restore Default";
         this.ctxtRestoreDefaultClr.Click += new EventHandler(this.ctxtRestoreDefaultClr_Click);
         //
         // ctxCopyWithHeaders
         //
         this.ctxCopyWithHeaders.Image = (Image)resources.GetObject("ctxCopyWithHeaders.Image");
         this.ctxCopyWithHeaders.ImageTransparentColor = Color.White;
         this.ctxCopyWithHeaders.Name = "ctxCopyWithHeaders";
         this.ctxCopyWithHeaders.Size = new Size(184, 22);
         this.ctxCopyWithHeaders.Text = "Copy With Headers";
         this.ctxCopyWithHeaders.Click += new EventHandler(this.ctxCopyWithHeaders_Click);
         //
         // ctxCopyDataOnly
         //
         this.ctxCopyDataOnly.Image = (Image)resources.GetObject("ctxCopyDataOnly.Image");
         this.ctxCopyDataOnly.ImageTransparentColor = Color.White;
         this.ctxCopyDataOnly.Name = "ctxCopyDataOnly";
         this.ctxCopyDataOnly.Size = new Size(184, 22);
         this.ctxCopyDataOnly.Text = "Copy Data Only";
         this.ctxCopyDataOnly.Click += new EventHandler(this.ctxCopyDataOnly_Click);
         //
         // mnuNumOfRows
         //
         this.mnuNumOfRows.DropDownItems.AddRange(new ToolStripItem[] {
            this.cboNumOfRows});
         this.mnuNumOfRows.Name = "mnuNumOfRows";
         this.mnuNumOfRows.Size = new Size(157, 22);
         this.mnuNumOfRows.Text = "Rows in Page";
         this.mnuNumOfRows.DropDownOpening += new EventHandler(this.mnuNumOfRows_DropDownOpening);
         //
         // cboNumOfRows
         //
         this.cboNumOfRows.DropDownStyle = ComboBoxStyle.DropDownList;
         this.cboNumOfRows.DropDownWidth = 40;
         this.cboNumOfRows.Items.AddRange(new object[] {
            "25",
            "50",
            "75",
            "100"});
         this.cboNumOfRows.Name = "cboNumOfRows";
         this.cboNumOfRows.Size = new Size(75, 21);
         this.cboNumOfRows.DropDownClosed += new EventHandler(this.cboNumOfRows_DropDownClosed);
         //
         // mnuBtnTreeasGrid
         //
         this.mnuBtnTreeasGrid.CheckOnClick = true;
         this.mnuBtnTreeasGrid.Name = "mnuBtnTreeasGrid";
         this.mnuBtnTreeasGrid.Size = new Size(157, 22);
         this.mnuBtnTreeasGrid.Text = "Common BG color";
         this.mnuBtnTreeasGrid.CheckStateChanged += new EventHandler(this.mnuBtnTreeasGrid_CheckStateChanged);
         //
         // mnuBtnEncoding
         //
         this.mnuBtnEncoding.Name = "mnuBtnEncoding";
         this.mnuBtnEncoding.Size = new Size(157, 22);
         this.mnuBtnEncoding.Text = "Encoding";
         //
         // toolsToolStripMenuItem
         //
         this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuFormatSD,
            this.mnuBtnSDCalc,
            this.mnuBtnBuildTableForPLC});
         this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
         this.toolsToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.T;
         this.toolsToolStripMenuItem.Size = new Size(44, 20);
         this.toolsToolStripMenuItem.Text = "&Tools";
         //
         // mnuFormatSD
         //
         this.mnuFormatSD.Image = (Image)resources.GetObject("mnuFormatSD.Image");
         this.mnuFormatSD.ImageTransparentColor = Color.Silver;
         this.mnuFormatSD.Name = "mnuFormatSD";
         this.mnuFormatSD.Size = new Size(217, 22);
         this.mnuFormatSD.Text = "SD Card Formatter";
         this.mnuFormatSD.Click += new EventHandler(this.mnuFormatSD_Click);
         //
         // mnuBtnSDCalc
         //
         this.mnuBtnSDCalc.Image = (Image)resources.GetObject("mnuBtnSDCalc.Image");
         this.mnuBtnSDCalc.ImageTransparentColor = SystemColors.ButtonFace;
         this.mnuBtnSDCalc.Name = "mnuBtnSDCalc";
         this.mnuBtnSDCalc.Size = new Size(217, 22);
         this.mnuBtnSDCalc.Text = "Time to Fill SD Card Calculator";
         this.mnuBtnSDCalc.Click += new EventHandler(this.mnuBtnSDCalc_Click);
         //
         // mnuBtnBuildTableForPLC
         //
         this.mnuBtnBuildTableForPLC.Image = (Image)resources.GetObject("mnuBtnBuildTableForPLC.Image");
         this.mnuBtnBuildTableForPLC.ImageTransparentColor = Color.White;
         this.mnuBtnBuildTableForPLC.Name = "mnuBtnBuildTableForPLC";
         this.mnuBtnBuildTableForPLC.Size = new Size(217, 22);
         this.mnuBtnBuildTableForPLC.Text = "DB Tools";
         this.mnuBtnBuildTableForPLC.Click += new EventHandler(this.mnuBtnBuildTableForPLC_Click);
         //
         // popHelp
         //
         this.popHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuBtnHelp,
            this.mnuHelpSeparator,
            this.aboutToolStripMenuItem});
         this.popHelp.Name = "popHelp";
         this.popHelp.Size = new Size(40, 20);
         this.popHelp.Text = "Help";
         //
         // mnuBtnHelp
         //
         this.mnuBtnHelp.Image = (Image)resources.GetObject("mnuBtnHelp.Image");
         this.mnuBtnHelp.ImageTransparentColor = Color.Magenta;
         this.mnuBtnHelp.Name = "mnuBtnHelp";
         this.mnuBtnHelp.ShortcutKeys = Keys.F1;
         this.mnuBtnHelp.Size = new Size(114, 22);
         this.mnuBtnHelp.Text = "Help";
         this.mnuBtnHelp.Click += new EventHandler(this.mnuBtnHelp_Click);
         //
         // mnuHelpSeparator
         //
         this.mnuHelpSeparator.Name = "mnuHelpSeparator";
         this.mnuHelpSeparator.Size = new Size(111, 6);
         //
         // aboutToolStripMenuItem
         //
         this.aboutToolStripMenuItem.Image = (Image)resources.GetObject("aboutToolStripMenuItem.Image");
         this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
         this.aboutToolStripMenuItem.Size = new Size(114, 22);
         this.aboutToolStripMenuItem.Text = "About";
         this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
         //
         // tools
         //
         this.tools.GripStyle = ToolStripGripStyle.Hidden;
         this.tools.Items.AddRange(new ToolStripItem[] {
            this.toolStartLogToSDWizard,
            this.toolAddFileToView,
            this.toolRemoveFromView,
            this.toolStripSeparator1,
            this.toolExportToExcel,
            this.toolExportToCSV,
            this.toolBtnPrint,
            this.toolStripSeparator3,
            this.toolFormatSD,
            this.btnToolSdCalc,
            this.btnToolOpenDbSrv,
            this.toolHelpSeparator,
            this.toolHelp,
            this.toolStripSeparator2,
            this.toolExit});
         this.tools.Location = new Point(0, 24);
         this.tools.Name = "tools";
         this.tools.Size = new Size(884, 25);
         this.tools.TabIndex = 1;
         this.tools.Text = "toolStrip1";
         //
         // toolStartLogToSDWizard
         //
         this.toolStartLogToSDWizard.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolStartLogToSDWizard.Image = (Image)resources.GetObject("toolStartLogToSDWizard.Image");
         this.toolStartLogToSDWizard.ImageTransparentColor = Color.Magenta;
         this.toolStartLogToSDWizard.Name = "toolStartLogToSDWizard";
         this.toolStartLogToSDWizard.Size = new Size(23, 22);
         this.toolStartLogToSDWizard.ToolTipText = "Start SD Convert Wizard";
         this.toolStartLogToSDWizard.Click += new EventHandler(this.toolStartLogToSDWizard_Click);
         //
         // toolAddFileToView
         //
         this.toolAddFileToView.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolAddFileToView.Image = (Image)resources.GetObject("toolAddFileToView.Image");
         this.toolAddFileToView.ImageTransparentColor = Color.White;
         this.toolAddFileToView.Name = "toolAddFileToView";
         this.toolAddFileToView.Size = new Size(23, 22);
         this.toolAddFileToView.ToolTipText = "Open converted file";
         this.toolAddFileToView.Click += new EventHandler(this.toolAddFileToView_Click);
         //
         // toolRemoveFromView
         //
         this.toolRemoveFromView.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolRemoveFromView.Image = (Image)resources.GetObject("toolRemoveFromView.Image");
         this.toolRemoveFromView.ImageTransparentColor = Color.White;
         this.toolRemoveFromView.Name = "toolRemoveFromView";
         this.toolRemoveFromView.Size = new Size(23, 22);
         this.toolRemoveFromView.ToolTipText = "Exclude selected";
         this.toolRemoveFromView.Click += new EventHandler(this.toolRemove_Click);
         //
         // toolStripSeparator1
         //
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new Size(6, 25);
         //
         // toolExportToExcel
         //
         this.toolExportToExcel.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolExportToExcel.Image = (Image)resources.GetObject("toolExportToExcel.Image");
         this.toolExportToExcel.ImageTransparentColor = Color.White;
         this.toolExportToExcel.Name = "toolExportToExcel";
         this.toolExportToExcel.Size = new Size(23, 22);
         this.toolExportToExcel.ToolTipText = "Export To Excel";
         this.toolExportToExcel.Click += new EventHandler(this.toolExportToExcel_Click);
         //
         // toolExportToCSV
         //
         this.toolExportToCSV.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolExportToCSV.Image = (Image)resources.GetObject("toolExportToCSV.Image");
         this.toolExportToCSV.ImageTransparentColor = Color.Magenta;
         this.toolExportToCSV.Name = "toolExportToCSV";
         this.toolExportToCSV.Size = new Size(23, 22);
         this.toolExportToCSV.Text = "toolStripButton1";
         this.toolExportToCSV.ToolTipText = "Export To CSV file";
         this.toolExportToCSV.Click += new EventHandler(this.toolExportToCSV_Click);
         //
         // toolBtnPrint
         //
         this.toolBtnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolBtnPrint.Image = (Image)resources.GetObject("toolBtnPrint.Image");
         this.toolBtnPrint.ImageTransparentColor = Color.Magenta;
         this.toolBtnPrint.Name = "toolBtnPrint";
         this.toolBtnPrint.Size = new Size(23, 22);
         this.toolBtnPrint.ToolTipText = "Print";
         this.toolBtnPrint.Click += new EventHandler(this.toolBtnPrint_Click);
         //
         // toolStripSeparator3
         //
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new Size(6, 25);
         //
         // toolFormatSD
         //
         this.toolFormatSD.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolFormatSD.Image = (Image)resources.GetObject("toolFormatSD.Image");
         this.toolFormatSD.ImageTransparentColor = Color.Silver;
         this.toolFormatSD.Name = "toolFormatSD";
         this.toolFormatSD.Size = new Size(23, 22);
         this.toolFormatSD.ToolTipText = "Run Format SD Tool";
         this.toolFormatSD.Click += new EventHandler(this.toolFormatSD_Click);
         //
         // btnToolSdCalc
         //
         this.btnToolSdCalc.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.btnToolSdCalc.Image = (Image)resources.GetObject("btnToolSdCalc.Image");
         this.btnToolSdCalc.ImageTransparentColor = SystemColors.ButtonFace;
         this.btnToolSdCalc.Name = "btnToolSdCalc";
         this.btnToolSdCalc.Size = new Size(23, 22);
         this.btnToolSdCalc.ToolTipText = "Time to Fill SD Card Calculator";
         this.btnToolSdCalc.Click += new EventHandler(this.btnToolSdCalc_Click);
         //
         // btnToolOpenDbSrv
         //
         this.btnToolOpenDbSrv.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.btnToolOpenDbSrv.Image = (Image)resources.GetObject("btnToolOpenDbSrv.Image");
         this.btnToolOpenDbSrv.ImageTransparentColor = Color.White;
         this.btnToolOpenDbSrv.Name = "btnToolOpenDbSrv";
         this.btnToolOpenDbSrv.Size = new Size(23, 22);
         this.btnToolOpenDbSrv.Text = "toolStripButton1";
         this.btnToolOpenDbSrv.ToolTipText = "Open DB Tools";
         this.btnToolOpenDbSrv.Click += new EventHandler(this.btnToolOpenDbSrv_Click);
         //
         // toolHelpSeparator
         //
         this.toolHelpSeparator.Name = "toolHelpSeparator";
         this.toolHelpSeparator.Size = new Size(6, 25);
         //
         // toolHelp
         //
         this.toolHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolHelp.Image = (Image)resources.GetObject("toolHelp.Image");
         this.toolHelp.ImageTransparentColor = Color.Magenta;
         this.toolHelp.Name = "toolHelp";
         this.toolHelp.Size = new Size(23, 22);
         this.toolHelp.ToolTipText = "Help";
         this.toolHelp.Click += new EventHandler(this.toolHelp_Click);
         //
         // toolStripSeparator2
         //
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new Size(6, 25);
         //
         // toolExit
         //
         this.toolExit.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.toolExit.Image = (Image)resources.GetObject("toolExit.Image");
         this.toolExit.ImageTransparentColor = Color.White;
         this.toolExit.Name = "toolExit";
         this.toolExit.Size = new Size(23, 22);
         this.toolExit.Text = "toolStripButton4";
         this.toolExit.ToolTipText = "Exit";
         this.toolExit.Click += new EventHandler(this.toolExit_Click);
         //
         // splitView
         //
         this.splitView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.splitView.Location = new Point(3, 52);
         this.splitView.Name = "splitView";
         this.splitView.Panel1.Controls.Add(this.treeProject);
         this.splitView.Panel2.Controls.Add(this.Navigator);
         this.splitView.Panel2.Controls.Add(this.grdTable);
         this.splitView.Size = new Size(878, 369);
         this.splitView.SplitterDistance = 200;
         this.splitView.TabIndex = 5;
         //
         // treeProject
         //
         this.treeProject.Dock = DockStyle.Fill;
         this.treeProject.HideSelection = false;
         this.treeProject.Location = new Point(0, 0);
         this.treeProject.Name = "treeProject";
         this.treeProject.Size = new Size(200, 369);
         this.treeProject.TabIndex = 0;
         this.treeProject.AfterSelect += new TreeViewEventHandler(this.treeProject_AfterSelect);
         this.treeProject.BeforeSelect += new TreeViewCancelEventHandler(this.treeProject_BeforeSelect);
         //
         // Navigator
         //
         this.Navigator.AddNewItem = null;
         this.Navigator.CountItem = this.bindingNavigatorCountItem;
         this.Navigator.DeleteItem = null;
         this.Navigator.GripStyle = ToolStripGripStyle.Hidden;
         this.Navigator.Items.AddRange(new ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.toolStripLabelPage,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.toolStripGoToRow,
            this.toolDestRow,
            this.toolBtnGoToRow});
         this.Navigator.Location = new Point(0, 0);
         this.Navigator.MoveFirstItem = null;
         this.Navigator.MoveLastItem = null;
         this.Navigator.MoveNextItem = null;
         this.Navigator.MovePreviousItem = null;
         this.Navigator.Name = "Navigator";
         this.Navigator.PositionItem = null;
         this.Navigator.Size = new Size(674, 25);
         this.Navigator.TabIndex = 1;
         this.Navigator.Text = "Navigator";
         //
         // bindingNavigatorCountItem
         //
         this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
         this.bindingNavigatorCountItem.Size = new Size(36, 22);
         this.bindingNavigatorCountItem.Text = "of {0}";
         this.bindingNavigatorCountItem.ToolTipText = "Total number of Pages";
         //
         // bindingNavigatorMoveFirstItem
         //
         this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
         this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
         this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
         this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
         this.bindingNavigatorMoveFirstItem.ToolTipText = "Go To First Page";
         this.bindingNavigatorMoveFirstItem.Click += new EventHandler(this.bindingNavigatorMoveFirstItem_Click);
         //
         // bindingNavigatorMovePreviousItem
         //
         this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
         this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
         this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
         this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
         this.bindingNavigatorMovePreviousItem.ToolTipText = "Previous Page";
         this.bindingNavigatorMovePreviousItem.Click += new EventHandler(this.bindingNavigatorMovePreviousItem_Click);
         //
         // bindingNavigatorSeparator
         //
         this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
         this.bindingNavigatorSeparator.Size = new Size(6, 25);
         //
         // toolStripLabelPage
         //
         this.toolStripLabelPage.Name = "toolStripLabelPage";
         this.toolStripLabelPage.Size = new Size(31, 22);
         this.toolStripLabelPage.Text = "Page";
         //
         // bindingNavigatorPositionItem
         //
         this.bindingNavigatorPositionItem.AccessibleName = "Position";
         this.bindingNavigatorPositionItem.AutoSize = false;
         this.bindingNavigatorPositionItem.MaxLength = 12;
         this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
         this.bindingNavigatorPositionItem.Size = new Size(50, 21);
         this.bindingNavigatorPositionItem.Text = "0";
         this.bindingNavigatorPositionItem.ToolTipText = "Current Page";
         this.bindingNavigatorPositionItem.Validating += new CancelEventHandler(this.bindingNavigatorPositionItem_Validating);
         this.bindingNavigatorPositionItem.Validated += new EventHandler(this.bindingNavigatorPositionItem_Validated);
         this.bindingNavigatorPositionItem.KeyUp += new KeyEventHandler(this.bindingNavigatorPositionItem_KeyUp);
         //
         // bindingNavigatorSeparator1
         //
         this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
         this.bindingNavigatorSeparator1.Size = new Size(6, 25);
         //
         // bindingNavigatorMoveNextItem
         //
         this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
         this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
         this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
         this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
         this.bindingNavigatorMoveNextItem.ToolTipText = "Go To Next";
         this.bindingNavigatorMoveNextItem.Click += new EventHandler(this.bindingNavigatorMoveNextItem_Click);
         //
         // bindingNavigatorMoveLastItem
         //
         this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
         this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
         this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
         this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
         this.bindingNavigatorMoveLastItem.ToolTipText = "Go To Last Page";
         this.bindingNavigatorMoveLastItem.Click += new EventHandler(this.bindingNavigatorMoveLastItem_Click);
         //
         // bindingNavigatorSeparator2
         //
         this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
         this.bindingNavigatorSeparator2.Size = new Size(6, 25);
         //
         // toolStripGoToRow
         //
         this.toolStripGoToRow.Name = "toolStripGoToRow";
         this.toolStripGoToRow.Size = new Size(63, 22);
         this.toolStripGoToRow.Text = "Go To Row:";
         //
         // toolDestRow
         //
         this.toolDestRow.Name = "toolDestRow";
         this.toolDestRow.Size = new Size(70, 25);
         this.toolDestRow.Text = "0";
         this.toolDestRow.Validating += new CancelEventHandler(this.toolDestRow_Validating);
         this.toolDestRow.Validated += new EventHandler(this.toolDestRow_Validated);
         this.toolDestRow.KeyUp += new KeyEventHandler(this.toolDestRow_KeyUp);
         //
         // toolBtnGoToRow
         //
         this.toolBtnGoToRow.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.toolBtnGoToRow.Image = (Image)resources.GetObject("toolBtnGoToRow.Image");
         this.toolBtnGoToRow.ImageTransparentColor = Color.Magenta;
         this.toolBtnGoToRow.Name = "toolBtnGoToRow";
         this.toolBtnGoToRow.Size = new Size(24, 22);
         this.toolBtnGoToRow.Text = "Go";
         this.toolBtnGoToRow.Click += new EventHandler(this.toolBtnGoToRow_Click);
         //
         // grdTable
         //
         this.grdTable.AllowUserToAddRows = false;
         this.grdTable.AllowUserToDeleteRows = false;
         this.grdTable.AllowUserToResizeRows = false;
         dataGridViewCellStyle1.BackColor = Color.Lavender;
         dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = Color.White;
         this.grdTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
         this.grdTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.grdTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
         this.grdTable.BackgroundColor = Color.White;
         this.grdTable.BorderStyle = BorderStyle.Fixed3D;
         this.grdTable.CausesValidation = false;
         dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = SystemColors.Control;
         dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
         dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
         dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
         dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
         this.grdTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
         this.grdTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.grdTable.ContextMenuStrip = this.gridContextMenu;
         dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle3.BackColor = SystemColors.Window;
         dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
         dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
         dataGridViewCellStyle3.SelectionBackColor = SystemColors.Window;
         dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
         dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
         this.grdTable.DefaultCellStyle = dataGridViewCellStyle3;
         this.grdTable.EditMode = DataGridViewEditMode.EditProgrammatically;
         this.grdTable.EnableHeadersVisualStyles = false;
         this.grdTable.Location = new Point(0, 30);
         this.grdTable.Margin = new Padding(5);
         this.grdTable.Name = "grdTable";
         dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle4.BackColor = SystemColors.Control;
         dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
         dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
         dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
         dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
         dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
         this.grdTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
         this.grdTable.RowHeadersVisible = false;
         this.grdTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
         dataGridViewCellStyle5.BackColor = Color.WhiteSmoke;
         dataGridViewCellStyle5.ForeColor = Color.Black;
         dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
         dataGridViewCellStyle5.SelectionForeColor = Color.White;
         this.grdTable.RowsDefaultCellStyle = dataGridViewCellStyle5;
         this.grdTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
         this.grdTable.ShowCellErrors = false;
         this.grdTable.ShowEditingIcon = false;
         this.grdTable.ShowRowErrors = false;
         this.grdTable.Size = new Size(674, 339);
         this.grdTable.TabIndex = 0;
         this.grdTable.MouseDown += new MouseEventHandler(this.grdTable_MouseDown);
         this.grdTable.MouseUp += new MouseEventHandler(this.grdTable_MouseUp);
         this.grdTable.KeyUp += new KeyEventHandler(this.grdTable_KeyUp);
         //
         // statusStrip
         //
         this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.stsDisplayedFilePath});
         this.statusStrip.Location = new Point(0, 424);
         this.statusStrip.Name = "statusStrip";
         this.statusStrip.Size = new Size(884, 22);
         this.statusStrip.TabIndex = 6;
         this.statusStrip.Text = "statusStrip1";
         //
         // stsDisplayedFilePath
         //
         this.stsDisplayedFilePath.Name = "stsDisplayedFilePath";
         this.stsDisplayedFilePath.Size = new Size(0, 17);
         //
         // frmSdToolMain
         //
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.BackColor = SystemColors.Control;
         this.BackgroundImageLayout = ImageLayout.None;
         this.CausesValidation = false;
         this.ClientSize = new Size(884, 446);
         this.Controls.Add(this.splitView);
         this.Controls.Add(this.tools);
         this.Controls.Add(this.menus);
         this.Controls.Add(this.statusStrip);
         this.Icon = (Icon)resources.GetObject("$this.Icon");
         this.MainMenuStrip = this.menus;
         this.Name = "frmSdToolMain";
         this.StartPosition = FormStartPosition.CenterScreen;
         this.menus.ResumeLayout(false);
         this.menus.PerformLayout();
         this.gridContextMenu.ResumeLayout(false);
         this.tools.ResumeLayout(false);
         this.tools.PerformLayout();
         this.splitView.Panel1.ResumeLayout(false);
         this.splitView.Panel2.ResumeLayout(false);
         this.splitView.Panel2.PerformLayout();
         this.splitView.ResumeLayout(false);
         ((ISupportInitialize)(this.Navigator)).EndInit();
         this.Navigator.ResumeLayout(false);
         this.Navigator.PerformLayout();
         ((ISupportInitialize)(this.grdTable)).EndInit();
         this.statusStrip.ResumeLayout(false);
         this.statusStrip.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

     
      //
      private List<clsSite> prvOpenSdToolFile() {
         string filePath = "";
         string dlgTitle = "Select a file created by Evteria SD Convert Wizard";
         // The filter is a description and a pattern joined by a pipe, both built from
         // Splitter.FileExtension, so the dialog lists only files with that extension.
         string dlgFilter = "Converted SD files (*" + Splitter.FileExtension + ")" + "|*" + Splitter.FileExtension;
         // An empty saved folder falls back to the user's desktop, as in the other file dialogs
         // here.
         string initDir = Settings.Default.InitialPathForOpenToolFile;
         List<clsSite> sites = null;
         //

         if( 0 == initDir.Length )
            initDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
         //
         if( prvBrowseForFileToOpen(dlgTitle, dlgFilter, initDir, ref filePath) ) {
            Cursor = Cursors.WaitCursor;
            // The chosen folder is saved before the file is read, so it is remembered even when
            // reading fails.
            Settings.Default.InitialPathForOpenToolFile = Path.GetDirectoryName(filePath);
            Settings.Default.Save();
            // This reader exists only to build the site list and is disposed here; displaying a
            // table later opens a new reader for that path through _fileReaders.
            using(clsSdObjects reader = new clsSdObjects(filePath)) {
               // prvRaiseErrorCallBackWithAbort shows each error and sets the abort flag for
               // errors of type eET_Abort.
               reader.RaiseErrorCallBack = new VisiDbErrorRaise(prvRaiseErrorCallBackWithAbort);
               if( reader.InitForReadOp() ) {
                  // Runs only when InitForReadOp succeeds; otherwise sites stays null and both
                  // callers leave the view unchanged.
                  sites = reader.CreateSites();
               }
           }
            Cursor = Cursors.Default;
         }
         return sites;
      }
      //

      #region internal functions
       private void RaiseErrorCallBack(Error er) {
          // Unlike prvRaiseErrorCallBackWithAbort, this marks the abort on the displayed reader
          // itself, so it needs _currSdDataReader to be set.
          if( er.ErrorType == enErrorType.eET_Abort ) {
             _currSdDataReader.Abort = true;
             MessageBox.Show(this, er.Message, FORM_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          else
             MessageBox.Show(this, er.Message, FORM_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
       }
       //
       private void prvStartConvertWizard() {
          // dispose data readers - to release locks on files
          foreach(clsSdObjects reader in _fileReaders.Values)
             reader.Dispose();
          // With no current reader, treeProject_AfterSelect reloads whichever table is selected
          // next, even one from the same file.
          _currSdDataReader = null;
          using(frmWizSplitter wiz = new frmWizSplitter()) {
             wiz.ShowHelpFunc = prvShowHelp;
             wiz.IsHelpFileExist = toolHelp.Visible;
             // Modal; the loop above and the one after this block bracket it, so the readers are
             // disposed while the wizard runs and re-initialised once it closes.
             DialogResult dr = wiz.ShowDialog();
             Application.DoEvents();
             if( DialogResult.OK == dr ) {
                // false makes prvJoinSites first drop any loaded table whose file the wizard has
                // just produced, so a rewritten file is not listed twice.
                prvJoinSites(wiz.Result, false);
             }
          }
          // init data readers
          foreach(clsSdObjects reader in _fileReaders.Values)
             reader.InitForReadOp();
          
          // Selecting the last node shows the newest table, since the wizard's sites were appended
          // at the end.
          prvUpdateGUI(true);
          prvEnableExportToolButons();
          prvEnableRemoveFromViewOption();
          prvEnableEncodingDropdown();
       }
      //
         private void prvUpdateGUI(bool pSelectLastNode) {
            treeProject.BeginUpdate();
            // The tree is rebuilt from _sites each time; node selection state is not kept.
            treeProject.Nodes.Clear();
             if( _sites != null && 0 < _sites.Count ) {
               foreach(clsSite site in _sites) {
                  TreeNode childNode = null;
                  // Root key is the site's UniqueID, label "PLC: name [id]"; a table node's key is
                  // the UniqueID followed by the table name.
                  TreeNode node = treeProject.Nodes.Add( 
                     site.UniqueID.ToString(),
                     "PLC: " + site.PlcName + " [" + site.UniqueID + "]"
                  );   
                  node.Tag = site.UniqueID;
                  List<clsNameAndCRC> lst = site.NameAndCRCs;
                  if( lst != null ) {
                     foreach(clsNameAndCRC item in lst) {
                        childNode = node.Nodes.Add(site.UniqueID.ToString() + item.Name, item.Name);
                        // Only table nodes carry a clsNameAndCRC; a site node's Tag is its
                        // UniqueID, which is why the lookups below step into a site node's first
                        // child.
                        childNode.Tag = item; // see treeProject_BeforeSelect
                     }
                     node.Expand();
                  }
               }
               // Setting SelectedNode raises BeforeSelect and AfterSelect, which loads the chosen
               // table into the grid; true picks the last table of the last site, false the first
               // table of the first site.
               if( pSelectLastNode )
                  treeProject.SelectedNode = treeProject.Nodes[treeProject.Nodes.Count-1].LastNode;
               else
                  treeProject.SelectedNode = treeProject.Nodes[0].FirstNode;
            }
             else {
                // No sites left: clears caption, tree, grid and status text.
                prvClearGUI();
             }
            treeProject.EndUpdate();
            treeProject.ResumeLayout(true);
            treeProject.Refresh();
         }
         //
         private bool prvBrowseForFileToOpen(string pTitle, string pFilter, string pInitDir, ref string pFileName) {
            // pFileName changes only when the user confirms; on cancel the method returns false
            // and leaves it as passed.
            bool ret = false;
            using(OpenFileDialog dlg = new OpenFileDialog ()) {
               dlg.Title = pTitle;
               dlg.Filter = pFilter;
               dlg.InitialDirectory = pInitDir;
               if( DialogResult.OK == dlg.ShowDialog() ) {
                  pFileName = dlg.FileName;
                  ret = true;
               }
               // Lets the window repaint the area the dialog covered before any long work starts.
               Application.DoEvents();
            }
            return ret;
         }
         //
         private bool prvBrowseForFileToSave(string pTitle, string pFilter, string pInitDir, ref string pFileName) {
            bool ret = false;
            using(SaveFileDialog dlg = new SaveFileDialog()) {
               dlg.Title = pTitle;
               dlg.Filter = pFilter;
               dlg.InitialDirectory = pInitDir;
              // The dialog asks before replacing an existing file, so the exporters are only
              // reached with a confirmed path.
              dlg.OverwritePrompt = true;
               if( DialogResult.OK == dlg.ShowDialog() ) {
                  pFileName = dlg.FileName;
                  ret = true;
               }
               Application.DoEvents();
            }
            return ret;
         }
         //
         private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            prvExit();
         }
         //
         private void prvExit() {
            Close();
         }
         //
         protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);
         }
         //
         private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e) {
            prvExportToExcel();
         }
        //
        private void prvEnableExportToolButons() {
            // Excel export needs both a working Excel library and a loaded file; CSV export and
            // printing need only a loaded file.
            bool isExcelEmbedded = _excelObjLibOk;
            bool isAnyFileLoaded = _sites != null && _sites.Count != 0;
            mnuExportToExcel.Enabled = isExcelEmbedded && isAnyFileLoaded;
            toolExportToExcel.Enabled = isExcelEmbedded && isAnyFileLoaded;
            mnuBtnExportAsCSF.Enabled = isAnyFileLoaded;
            toolExportToCSV.Enabled = isAnyFileLoaded;
            // print
            mnuBtnPrint.Enabled = isAnyFileLoaded;
            toolBtnPrint.Enabled = isAnyFileLoaded;
        }
         //
         private bool prvExcelObjLibOK() {
            // Asks the late-bound writer whether Excel can be reached; called only once, from the
            // constructor.
            ExcelWriterLateBind writer = new ExcelWriterLateBind();
            return writer.IsExcelExist;
         }
         //
         private void prvEnableHelpMenu() {
             // Both help buttons and their separators share one flag, and toolHelp.Visible is
             // later passed to other dialogs as proof the file exists.
             bool helpFileExists = File.Exists(Application.StartupPath + "\\" + HELP_FILE_NAME);
             toolHelp.Visible = helpFileExists;
             toolHelpSeparator.Visible = helpFileExists;
             mnuBtnHelp.Visible = helpFileExists;
             mnuHelpSeparator.Visible = helpFileExists;
         }
         //
         private void prvExportToExcel() {
            string filePath = "";
            string dlgTitle = "Destination Excel File";
            string dlgFilter = "Microsoft Excel File (*.xls)" + "|*.xls";
            string initDir = Settings.Default.InitialPathForOpenExcelFile;
            // Used only to check that a table node is selected; the writer exports the whole file
            // behind _currSdDataReader, not only the page on screen.
            string tableName = prvGetDisplayedTableName(false);
            // 
            if( 0 == initDir.Length )
               initDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            //
            if(tableName != null) { // we have a selection
               if( prvBrowseForFileToSave(dlgTitle, dlgFilter, initDir, ref filePath) ) {
                  Settings.Default.InitialPathForOpenExcelFile = Path.GetDirectoryName(filePath);
                  Settings.Default.Save();
                  // Busy is static, so a second export is refused while any ExcelWriterLateBind
                  // export is still running.
                  if( false == ExcelWriterLateBind.Busy ) {
                     Error rErr;
                     ExcelWriterLateBind writer = new ExcelWriterLateBind();
                     // Writing starts at cell A1, and the form is passed along with the reader and
                     // target path.
                     enExportReport report = writer.WriteToExcel(
                        filePath, _currSdDataReader, "A", "1", this, out rErr
                     );
                     prvExcelReport(report, rErr, filePath);
                  }
                  else
                     MessageBox.Show(this, "Export to Excel in progress. Please wait.", FORM_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
               }
            }
         }
         //
         private void prvExcelReport(enExportReport pReport, Error pError, string pFilePath) {
            switch(pReport) {
            case enExportReport.eER_NoError:
               MessageBox.Show(this, "Export to Excel Completed.", "Export to Excel report", MessageBoxButtons.OK, MessageBoxIcon.Information);
               Application.DoEvents();
               break;
            // A user cancel is silent; only success and error produce a message.
            case enExportReport.eER_Canceled: // Cancelled by the user
               break;
            case enExportReport.eER_Error:
               MessageBox.Show(this, pError.Message, "Export to Excel report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               break;
            }
         }
         //
         private void openMenuItem_Click(object sender, EventArgs e) {
            prvOpenNewSdToolFile();
         }
         //
         private void treeProject_AfterSelect(object sender, TreeViewEventArgs e) {
            // With pNoRepeat true this returns null when the new node points at the same file as
            // the previous one, so moving between nodes of one file does not reload the grid. With
            // no reader shown (the convert wizard drops it) the file is always loaded.
            string fullPath = prvGetSelectedTableFilePath(null != _currSdDataReader);
            if( null != fullPath ) {
               // A file deleted since it was listed is dropped from every site, and the tree is
               // rebuilt with its first table selected, which runs this handler again for that
               // table.
               if (File.Exists(fullPath) ) {
                  // The returned name is not used.
                  prvGetDisplayedTableName(false);
                  prvDisplayTableFromDBOnGrid(fullPath);
               }
               else { // file not found
                  // remove all nodes with the same path name.
                  prvRemoveFromSites(fullPath);
                  //
                  prvUpdateGUI(false);
                  prvEnableExportToolButons();
               }
            }
         }
         //
         private void prvRemoveFromSites(string pPath ) {
            // After RemoveAt the index steps back one so the site that slid into slot i is checked
            // too; e.g. for sites A, B, C with B emptied at i = 1, i becomes 0 and then 1, now
            // pointing at C.
            for(int i=0; i<_sites.Count; ++i) {
               _sites[i].RemoveByPath(pPath);
               if ( _sites[i].TablesCount == 0) {
                  _sites.RemoveAt(i);
                  --i;
               }
            }
         }
         //
         private string prvGetDisplayedTableName(bool pNoRepeat) {
            clsNameAndCRC tableNameAndCRC = null;
            string retTableName = null;
            // Assumes a node is selected; a site node stands for its first table.
            TreeNode tableNode = treeProject.SelectedNode;
            if( 0 < tableNode.Nodes.Count )
               tableNode = tableNode.Nodes[0];
            tableNameAndCRC = tableNode.Tag as clsNameAndCRC;
            // With pNoRepeat true the name is returned only when the table's file differs from
            // _currFilePath, or no earlier file is recorded; otherwise null, so a caller can skip
            // work for the same file.
            if( false == pNoRepeat )
               retTableName = tableNameAndCRC.Name;
            else {
               if( null != _currFilePath ) {
                  if(_currFilePath != tableNameAndCRC.FilePath)
                     retTableName = tableNameAndCRC.Name;
               }
               else
                  retTableName = tableNameAndCRC.Name;
            }
            return retTableName;
         }
         //
         private string prvGetSelectedTableFilePath(bool pNoRepeat) {
            clsNameAndCRC tableNameAndCRC = null;
            string retPath = null;
            // Same lookup as prvGetDisplayedTableName but returns the file path; e.g. with
            // _currFilePath "a" and pNoRepeat true, a node whose path is "a" gives null and one
            // whose path is "b" gives "b".
            TreeNode tableNode = treeProject.SelectedNode;
            if( 0 < tableNode.Nodes.Count )
               tableNode = tableNode.Nodes[0];
            tableNameAndCRC = tableNode.Tag as clsNameAndCRC;
            if( false == pNoRepeat )
               retPath = tableNameAndCRC.FilePath;
            else {
               if( null != _currFilePath ) {
                  if(_currFilePath != tableNameAndCRC.FilePath)
                     retPath = tableNameAndCRC.FilePath;
               }
               else
                  retPath = tableNameAndCRC.FilePath;
            }
            return retPath;
         }
         //
         private void treeProject_BeforeSelect(object sender, TreeViewCancelEventArgs e) { 
            clsNameAndCRC tableNameAndCRC = null;
            // Runs before the selection changes, so it records the outgoing table's path and name;
            // AfterSelect then compares the incoming node against them.
            if( treeProject.SelectedNode != null) {
               if( treeProject.SelectedNode.Nodes.Count > 0)
                  tableNameAndCRC = treeProject.SelectedNode.Nodes[0].Tag as clsNameAndCRC;
               else
                  tableNameAndCRC = treeProject.SelectedNode.Tag as clsNameAndCRC;
               // Needs a tag of clsNameAndCRC, which holds for a table node or a site node with at
               // least one table.
               _currFilePath = tableNameAndCRC.FilePath;
               _currTableNAme = tableNameAndCRC.Name;
            }
         }
         //
         private void mnuOpen_Click(object sender, EventArgs e) {
            prvOpenNewSdToolFile(); 
         }
         //
         private void mnuExportToExcel_Click(object sender, EventArgs e) {
            prvExportToExcel();
         }
         //
         private void mnuExit_Click(object sender, EventArgs e) {
            prvExit();
         }
         //
         private void toolOpen_Click(object sender, EventArgs e) {
            prvOpenNewSdToolFile(); 
         }
         //
         private void toolExit_Click(object sender, EventArgs e) {
            prvExit();
         }
         //
         private void toolExportToExcel_Click(object sender, EventArgs e) {
            prvExportToExcel();
         }
         //
         private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            using(AboutSdTools dialog = new AboutSdTools())
               dialog.ShowDialog();
         }
         //
         private void prvDisplayTableFromDBOnGrid(string pFilePath) {
            // Caption and status bar show the file even if the reader then aborts and the grid is
            // left as it was.
            Text = FORM_CAPTION + " - " + Path.GetFileNameWithoutExtension(pFilePath);
            stsDisplayedFilePath.Text = "Displayed file: " + pFilePath;
            Cursor = Cursors.WaitCursor; // the operation might take time on low end computers
            // Reuses the cached reader for this path; otherwise a new reader is initialised and
            // cached whether or not initialisation succeeded.
            if( false == _fileReaders.TryGetValue(pFilePath, out _currSdDataReader) ) {
               //create new reader
               _currSdDataReader = new clsSdObjects(pFilePath);
               _currSdDataReader.RaiseErrorCallBack = new VisiDbErrorRaise(prvRaiseErrorCallBackWithAbort);
               _currSdDataReader.InitForReadOp(); 
               _fileReaders.Add(pFilePath, _currSdDataReader);
            }
             // Abort is set through the error callback; the grid is left untouched and only the
             // cursor is restored.
             if( _currSdDataReader.Abort ) {
                Cursor = Cursors.Default;
                return;
             }
             //
            grdTable.ColumnCount = _currSdDataReader.ColHeaderNames.Length;
            // add a header
            for( int col = 0; col < grdTable.ColumnCount; ++col) {
               grdTable.Columns[col].HeaderText = _currSdDataReader.ColHeaderNames[col];
               grdTable.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               grdTable.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            grdTable.AutoGenerateColumns = true;
            grdTable.AllowUserToResizeColumns = true;
            DataGridViewCellStyle style = grdTable.ColumnHeadersDefaultCellStyle;
            style.WrapMode = DataGridViewTriState.False;
            // Reapplies the saved colours, including header colours, after the header style was
            // changed above.
            prvReadPropsFromSettings(enAppProps.eAP_View);
            // initial display page index starts from 0.
            _iCurrPage = 0;
            prvDisplayPageData();
            if(grdTable.RowCount > 0 )
               grdTable.FirstDisplayedScrollingRowIndex = 0;
            // Must precede prvUpdateNavigator, which only recomputes the page count when this call
            // has enabled the count label.
            prvInitPageBrowserControl();
            prvUpdateNavigator();
            grdTable.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            grdTable.Refresh();
            Cursor = Cursors.Default;
         }
         //
         private void mnuFormatSD_Click(object sender, EventArgs e) {
            prvStartFormatSDWizard();
         }
         //
         private void toolStartLogToSDWizard_Click(object sender, EventArgs e) {
            prvStartConvertWizard();
         }
         //
         private void toolAddFileToView_Click(object sender, EventArgs e) {
            prvAddFileToView();
         }
         //
         private void mnuAddFileToView_Click(object sender, EventArgs e) {
            prvAddFileToView();
         }
         //
         private void prvAddFileToView() {
            // Adds to the tables already listed, while prvOpenNewSdToolFile replaces them.
            List<clsSite> sites = prvOpenSdToolFile();       
            if( null != sites ) {
               // true skips the duplicate-path removal, so the same file can appear under more
               // than one site.
               prvJoinSites(sites, true);
               prvUpdateGUI(true);
               prvEnableExportToolButons();
               prvEnableRemoveFromViewOption();
                prvEnableEncodingDropdown();
            }
         }
         //
         private void prvJoinSites(List<clsSite> pSites, bool bAllowDuplicateFiles) {
            // A null list changes nothing; when nothing is loaded yet the new list itself becomes
            // _sites.
            if( null == pSites ) return;
            if( null == _sites )
               _sites = pSites;
            else {
               // make sure we aren't duplicating the names and CRCs of plc's tables
               if( false == bAllowDuplicateFiles ) {
                  foreach(clsSite newSite in pSites) {
                     foreach(clsNameAndCRC newTable in newSite.NameAndCRCs) {
                        foreach(clsSite site in _sites) {
                           site.RemoveByPath(newTable.FilePath);
                        }
                     }
                  }
                  // remove empty sites.
                  for(int s=0; s<_sites.Count; ++s) {
                     if( _sites[s].TablesCount == 0 )
                        _sites.RemoveAt(s--);
                  }
               }
               foreach(clsSite item in pSites) {
                  _sites.Add(item);
               }
            }
         }
         //
         private void prvOpenNewSdToolFile() {
            List<clsSite> sites = prvOpenSdToolFile();       
            if( null != sites ) {
               // The whole site list is replaced; readers already in _fileReaders are kept, so
               // reopening a shown file reuses its reader.
               _sites = sites;
               prvUpdateGUI(false);
               prvEnableExportToolButons();
            }
         }
         //
         private void toolFormatSD_Click(object sender, EventArgs e) {
            prvStartFormatSDWizard();
         }
         //
         private void prvStartFormatSDWizard() {
            // Forces a full garbage collection before the formatter dialog opens.
            System.GC.Collect();
            using(DorriVia.frmFormatSDTool frmFormatSd = new DorriVia.frmFormatSDTool()) {
                // The formatter receives the help-file flag and this form's help routine, so its
                // help opens the same help file.
                frmFormatSd.IsHelpFileExist = toolHelp.Visible;
                frmFormatSd.ShowHelpFunc = prvShowHelp;             
           
               frmFormatSd.ShowDialog();
            }
         }
         //
         private void toolRemove_Click(object sender, EventArgs e) {
            prvRemoveFromView();
         }
         //
         private void prvRemoveFromView() {
            // Uses the selected table's path; when a site node is selected, its first table's file
            // is the one closed.
            string fullPath = prvGetSelectedTableFilePath(false);
            //
            if( null != fullPath ) {
               // remove all nodes with the same path name.
               _currFilePath = null;
               _currTableNAme = null;
               _iCurrPage = 0;
               // Expects a displayed reader; the cache entry is removed by the reader's own path,
               // not by the path looked up from the tree.
               _currSdDataReader.StopReadSession();
               _fileReaders.Remove(_currSdDataReader.FilePath);
               _currSdDataReader = null;
               // Drops every table from that file in every site and any site left empty.
               prvRemoveFromSites(fullPath);
               prvUpdateGUI(false);
               prvEnableExportToolButons();
               prvEnableRemoveFromViewOption();
                prvInitPageBrowserControl();
                prvEnableEncodingDropdown();
            }
         }
         //
         private void prvEnableRemoveFromViewOption() {
            bool isAssigned = _sites != null && _sites.Count > 0 ;
            toolRemoveFromView.Enabled = isAssigned;
            mnuRemoveFromView.Enabled = isAssigned;
         }
         //
         private void prvEnableEncodingDropdown() {
            // The encoding menu stays hidden whatever is loaded; its items are still built in the
            // constructor.
            mnuBtnEncoding.Visible = false;
         }
         //
         private void mnuRemoveFronView_Click(object sender, EventArgs e) {
            prvRemoveFromView();
         }
         //
         private void prvClearGUI() {
            Text = FORM_CAPTION;
            treeProject.Nodes.Clear();
            // DataSource is cleared as well as the columns, so the grid is empty in both bound and
            // unbound use.
            grdTable.DataSource = null;
            grdTable.Columns.Clear();
            stsDisplayedFilePath.Text = "";
         }
         //
         private void mnuSDfileConvertWizard_Click(object sender, EventArgs e) {
            prvStartConvertWizard();
         }
         //
         private void toolHelp_Click(object sender, EventArgs e) {
            prvShowHelp(this,enHelpFileMapIndex.eHFMI_Main);
         }
         //
         private void prvShowHelp(Form pOwner, enHelpFileMapIndex pTopicIndex) {
             // A topic above eHFMI_Undef opens the help file at that numeric topic id; any other
             // value opens the file at its start page.
             if(pTopicIndex > enHelpFileMapIndex.eHFMI_Undef ) {
                 Help.ShowHelp(pOwner, "file:" + Application.StartupPath + "\\" + HELP_FILE_NAME, HelpNavigator.TopicId, ((int)pTopicIndex).ToString());
             }
             else
         Help.ShowHelp(pOwner, "file:" + Application.StartupPath + "\\" + HELP_FILE_NAME);      
         }
         //
         private void mnuBtnHelp_Click(object sender, EventArgs e) {
            prvShowHelp(this,enHelpFileMapIndex.eHFMI_Main);
         }
         //
         private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e) {
            // Enabled by prvUpdateNavigator only when a further page exists, so the index stays
            // below the page count.
            ++_iCurrPage;
            prvDisplayPageData();
            prvUpdateNavigator();
         }
         //
         private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e) {
            // The Tag holds the page count from prvInitPageBrowserControl or prvUpdateNavigator;
            // pages are zero-based, so 5 pages give index 4.
            _iCurrPage = (int)bindingNavigatorCountItem.Tag - 1;
            prvDisplayPageData();
            // Scrolls so the last row of that page is shown.
            grdTable.FirstDisplayedScrollingRowIndex = grdTable.RowCount - 1;
            prvUpdateNavigator();
         }
         //
         private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e) {
            --_iCurrPage;
            prvDisplayPageData();
            prvUpdateNavigator();
         }
         //
         private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e) {
            // The first page is page 0; the grid is also scrolled back to its top row.
            _iCurrPage = 0;
            prvDisplayPageData();
            grdTable.FirstDisplayedScrollingRowIndex = 0;
            prvUpdateNavigator();
         }
         //
         private void prvDisplayPageData() {
            Cursor = Cursors.WaitCursor;
            // Fetches one page: e.g. page index 2 with 25 rows a page asks for 25 rows starting at
            // row 50.
            List<string[]> chunk = _currSdDataReader.GetDataRows(_iCurrPage*_iNumOfRowsInPage, _iNumOfRowsInPage);           
             //
             Encoding sourceEncoding = Encoding.Unicode; // in case we need to change
             if(chunk != null) {
                 int rowIndex = 0;
                 // RowCount is set to the chunk size first, so a short last page shows only its
                 // own rows.
                 grdTable.RowCount = chunk.Count;
                 foreach(string[] item in chunk) {
                     for(int col = 0; col < item.Length; col++) {
                         char[] chars = item[col].ToCharArray();
                         byte[] sourceBytes = sourceEncoding.GetBytes(chars);
                         byte[] targetBytes = Encoding.Convert(sourceEncoding, _currEncoding, sourceBytes);
                         char[] destChars = new char[_currEncoding.GetCharCount(targetBytes, 0, targetBytes.Length)];
                         _currEncoding.GetChars(targetBytes, 0, targetBytes.Length, destChars, 0);
                         string converted = new string(destChars);
                         grdTable.Rows[rowIndex].Cells[col].Value = converted;
                     }
                     ++rowIndex;
                 }
             }
             else {
                 // A null chunk leaves the grid with no rows.
                 grdTable.RowCount = 0;
             }
            Cursor = Cursors.Default;
         }
         //
         private void prvUpdateNavigator() {
            // The position box is one-based while _iCurrPage is zero-based.
            bindingNavigatorPositionItem.Text = (_iCurrPage+1).ToString();
            if(bindingNavigatorCountItem.Enabled) {
               // Rounds up: 110 rows at 25 a page give 4 full pages plus a partial one, so 5.
               int numOfPages = _currSdDataReader.NumberOfDataRows / _iNumOfRowsInPage;
               if( _currSdDataReader.NumberOfDataRows % _iNumOfRowsInPage != 0 )
                  ++numOfPages;
               bindingNavigatorCountItem.Tag = numOfPages;
               bindingNavigatorCountItem.Text = "of " + numOfPages.ToString();
               // Next and Last only while a later page exists; Previous and First only while past
               // page 0.
               bindingNavigatorMoveNextItem.Enabled = ( _iCurrPage + 1 < (int)bindingNavigatorCountItem.Tag );
               bindingNavigatorMovePreviousItem.Enabled = (_iCurrPage > 0);
               bindingNavigatorMoveLastItem.Enabled = ( _iCurrPage + 1 < (int)bindingNavigatorCountItem.Tag );
               bindingNavigatorMoveFirstItem.Enabled = (_iCurrPage > 0);
            }
         }
         //
         private void prvInitPageBrowserControl() {
            // Paging is switched on only when rows exceed one page; e.g. exactly 25 rows at 25 a
            // page shows "of 1" with every page control disabled.
            bool isReady = (null != _currSdDataReader) && _currSdDataReader.NumberOfDataRows > _iNumOfRowsInPage;
            toolDestRow.Text = "0";
            if(isReady) {
               int numOfPages = _currSdDataReader.NumberOfDataRows / _iNumOfRowsInPage;
               if( _currSdDataReader.NumberOfDataRows % _iNumOfRowsInPage != 0 )
                  ++numOfPages;
               bindingNavigatorCountItem.Tag = numOfPages;
               bindingNavigatorCountItem.Text = "of " + numOfPages.ToString();
            }
            else if ( null != _currSdDataReader && _currSdDataReader.NumberOfDataRows > 0) {
               bindingNavigatorCountItem.Tag = 1;
               bindingNavigatorCountItem.Text = "of 1";
            }
            else {
               bindingNavigatorCountItem.Tag = 0;
               bindingNavigatorCountItem.Text = "of 0";
            }
            // The navigator and go-to-row controls are all enabled or disabled together on the
            // same condition.
            bindingNavigatorPositionItem.Enabled = isReady;
            bindingNavigatorCountItem.Enabled = isReady;
            bindingNavigatorMoveNextItem.Enabled = isReady;
            bindingNavigatorMovePreviousItem.Enabled = isReady;
            bindingNavigatorMoveLastItem.Enabled = isReady;
            bindingNavigatorMoveFirstItem.Enabled = isReady;
            toolStripLabelPage.Enabled = isReady;
            // go to row
            toolBtnGoToRow.Enabled = isReady;
            toolDestRow.Enabled = isReady;
            toolStripGoToRow.Enabled = isReady;
         }
         //
         private void bindingNavigatorPositionItem_Validating(object sender, CancelEventArgs e) {
            bool bRestore = false;

            // Accepts only whole numbers from 1 to the page count in the Tag; anything else puts
            // back the current page number, selects it and cancels.
            if( string.IsNullOrEmpty(bindingNavigatorPositionItem.Text) )
               bRestore = true;
            else {
               int nPos;
               if( int.TryParse(bindingNavigatorPositionItem.Text, out nPos) ) {
                  if( nPos > (int)bindingNavigatorCountItem.Tag || nPos <= 0 )
                     bRestore = true;
               }
               else
                  bRestore = true;
            }
            if( bRestore ) {
               bindingNavigatorPositionItem.Text = (_iCurrPage+1).ToString();
               bindingNavigatorPositionItem.SelectionStart = 0;
               bindingNavigatorPositionItem.SelectionLength = bindingNavigatorPositionItem.Text.Length;
            }
            e.Cancel = bRestore;
         }
         //
         private void bindingNavigatorPositionItem_Validated(object sender, EventArgs e) {
            // Safe to parse because validation already accepted the text; one is subtracted for
            // the zero-based index.
            int nPos = int.Parse(bindingNavigatorPositionItem.Text) - 1;
            // Rewrites the text as the page number, so input such as "03" is shown as "3", then
            // loads the page; an unchanged page only reselects the text.
            if( _iCurrPage != nPos ) {
               _iCurrPage = nPos;
               bindingNavigatorPositionItem.Text = (_iCurrPage+1).ToString();
               bindingNavigatorPositionItem.SelectionStart = 0;
               bindingNavigatorPositionItem.SelectionLength = bindingNavigatorPositionItem.Text.Length;
               prvDisplayPageData();
               prvUpdateNavigator();
            }
            else {
               bindingNavigatorPositionItem.SelectionStart = 0;
               bindingNavigatorPositionItem.SelectionLength = bindingNavigatorPositionItem.Text.Length;
            }
         }
         //
         private void bindingNavigatorPositionItem_KeyUp(object sender, KeyEventArgs e) {
            Keys k = e.KeyCode;
            switch(k) {
            case Keys.Enter:
               // Neither the grid nor the form causes validation, so the typed page is checked and
               // applied here, as toolBtnGoToRow_Click does for the row box.
               CancelEventArgs cea = new CancelEventArgs();
               bindingNavigatorPositionItem_Validating(sender, cea);
               if( false == cea.Cancel )
                  bindingNavigatorPositionItem_Validated(sender, e);
               break;
            }
         }
         //
         private void prvShowGridPopup(MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
               // A right-click on a selected cell shows only the two copy items; anywhere else
               // shows only the colour items.
               bool bInSelection = prvIsHitInsideSelection(e);
               //
               gridContextMenu.Items["ctxtSetHeaderBckClr"].Visible = !bInSelection;
               gridContextMenu.Items["ctxtSetHeaderForeClr"].Visible = !bInSelection;
               gridContextMenu.Items["toolStripMenuItem3"].Visible = !bInSelection;
               //
               gridContextMenu.Items["ctxtSetAltBckClr"].Visible = !bInSelection;
               gridContextMenu.Items["ctxtSetAltForeClr"].Visible = !bInSelection;
               gridContextMenu.Items["toolStripMenuItem4"].Visible = !bInSelection;
               //
               gridContextMenu.Items["ctxtSetRowBckClr"].Visible = !bInSelection;
               gridContextMenu.Items["ctxtSetRowForeClr"].Visible = !bInSelection;
               gridContextMenu.Items["toolStripMenuItem5"].Visible = !bInSelection;
               //
               gridContextMenu.Items["setGridBackColorToolStripMenuItem"].Visible = !bInSelection;
               gridContextMenu.Items["toolStripMenuItem6"].Visible = !bInSelection;
               //
               gridContextMenu.Items["ctxtRestoreDefaultClr"].Visible = !bInSelection;
               //
               gridContextMenu.Items["ctxCopyWithHeaders"].Visible = bInSelection;
               gridContextMenu.Items["ctxCopyDataOnly"].Visible = bInSelection;
               //
               gridContextMenu.ShowImageMargin = bInSelection;
               //
               gridContextMenu.Show(grdTable, e.Location);
            }
         }
         //
         private void prvGetColorFromUser(ref Color pColor) {
            // pColor keeps its value on cancel, so callers write back the colour they started
            // with.
            using( ColorDialog dlg = new ColorDialog() ) {
               dlg.AllowFullOpen= true;
               dlg.AnyColor = true;
               dlg.FullOpen = true;
               dlg.Color = pColor;
               dlg.CustomColors = _customColors;
               if( DialogResult.OK == dlg.ShowDialog(this) )
                  pColor = dlg.Color;
               // Custom colours are kept even when the dialog is cancelled.
               _customColors = dlg.CustomColors;
            }
         }
         //
         private void ctxtRestoreDefaultClr_Click(object sender, EventArgs e) {
            // The defaults go into Settings first and prvReadPropsFromSettings then applies them,
            // so screen and stored values match.
            Settings.Default.RowBackColor = _defaultColors.RowBackColor;
            Settings.Default.RowForeColor = _defaultColors.RowForeColor;
            Settings.Default.RowAltBackColor = _defaultColors.AltBackColor;
            Settings.Default.RowAltForeCiolor = _defaultColors.AltForeColor;
            Settings.Default.HeaderBackColor = _defaultColors.HeaderBackColor;
            Settings.Default.HeaderForeColor = _defaultColors.HeaderForeColor;
            Settings.Default.GridBackColor = _defaultColors.GridBackColor;
            Settings.Default.Save();
            prvReadPropsFromSettings(enAppProps.eAP_View);
            // The tree goes back to white whatever the state of the common background option.
            treeProject.BackColor = Color.White;
         }
         //
         private void prvReadPropsFromSettings(enAppProps pFlags) {
            // Each group is read only if its bit is set; the constructor passes both, display of a
            // file passes only the colours.
            if( 0 != (pFlags & enAppProps.eAP_NumOfRows) )
               _iNumOfRowsInPage = Settings.Default.NumberOfRowsInPage;
            //
            if( 0 != (pFlags & enAppProps.eAP_View) ) {
               grdTable.RowsDefaultCellStyle.BackColor = Settings.Default.RowBackColor;
               grdTable.RowsDefaultCellStyle.ForeColor = Settings.Default.RowForeColor;
               grdTable.AlternatingRowsDefaultCellStyle.BackColor = Settings.Default.RowAltBackColor;
               grdTable.AlternatingRowsDefaultCellStyle.ForeColor = Settings.Default.RowAltForeCiolor;
               grdTable.BackgroundColor = Settings.Default.GridBackColor;
               mnuBtnTreeasGrid.Checked = Settings.Default.CommonBGColor;
               // ColumnHeadersDefaultCellStyle is changed in place, so the header colours take
               // effect without reassigning the style.
               DataGridViewCellStyle style = grdTable.ColumnHeadersDefaultCellStyle;
               style.BackColor = Settings.Default.HeaderBackColor;
               style.ForeColor = Settings.Default.HeaderForeColor;
            }
         }
         //
         private void setGridBackColorToolStripMenuItem_Click(object sender, EventArgs e) {
            Color dlgColor = grdTable.BackgroundColor;
            prvGetColorFromUser(ref dlgColor);
            grdTable.BackgroundColor = dlgColor;
            Settings.Default.GridBackColor = dlgColor;
            Settings.Default.Save();
            // The tree follows the new grid colour only while the common background option is
            // checked.
            if(mnuBtnTreeasGrid.Checked)
               treeProject.BackColor = dlgColor;
         }
         //
         private void ctxtSetHeaderBckClr_Click(object sender, EventArgs e) {
            // The header style is edited in place and the choice saved immediately, whether or not
            // the user cancelled.
            DataGridViewCellStyle style = grdTable.ColumnHeadersDefaultCellStyle;
            Color dlgColor = style.BackColor;
            prvGetColorFromUser(ref dlgColor);
            style.BackColor = dlgColor;
            Settings.Default.HeaderBackColor = dlgColor;
            Settings.Default.Save();
         }
         //
         private void ctxtSetHeaderForeClr_Click(object sender, EventArgs e) {
            DataGridViewCellStyle style = grdTable.ColumnHeadersDefaultCellStyle;
            Color dlgColor = style.ForeColor;
            prvGetColorFromUser(ref dlgColor);
            style.ForeColor = dlgColor;
            Settings.Default.HeaderForeColor = dlgColor;
            Settings.Default.Save();
         }
         //
         private void ctxtSetAltBckClr_Click(object sender, EventArgs e) {
            Color dlgColor = grdTable.AlternatingRowsDefaultCellStyle.BackColor;
            prvGetColorFromUser(ref dlgColor);
            grdTable.AlternatingRowsDefaultCellStyle.BackColor = dlgColor;
            // The selection colour is set to the same value, so selected alternating rows keep
            // their row colour instead of the highlight.
            grdTable.AlternatingRowsDefaultCellStyle.SelectionBackColor = dlgColor;
            Settings.Default.RowAltBackColor = dlgColor;
            Settings.Default.Save();
         }
         //
         private void ctxtSetAltForeClr_Click(object sender, EventArgs e) {
            Color dlgColor = grdTable.AlternatingRowsDefaultCellStyle.ForeColor;
            prvGetColorFromUser(ref dlgColor);
            grdTable.AlternatingRowsDefaultCellStyle.ForeColor = dlgColor;
            grdTable.AlternatingRowsDefaultCellStyle.SelectionForeColor = dlgColor;
            Settings.Default.RowAltForeCiolor = dlgColor;
            Settings.Default.Save();
         }
         //
         private void ctxtSetRowBckClr_Click(object sender, EventArgs e) {
            Color dlgColor = grdTable.RowsDefaultCellStyle.BackColor;
            prvGetColorFromUser(ref dlgColor);
            grdTable.RowsDefaultCellStyle.BackColor = dlgColor;
            // Same pairing for normal rows: the chosen back colour is also the selection back
            // colour.
            grdTable.RowsDefaultCellStyle.SelectionBackColor = dlgColor;
            Settings.Default.RowBackColor = dlgColor;
            Settings.Default.Save();
         }
         //
         private void ctxtSetRowForeClr_Click(object sender, EventArgs e) {
            Color dlgColor = grdTable.RowsDefaultCellStyle.ForeColor;
            prvGetColorFromUser(ref dlgColor);
            grdTable.RowsDefaultCellStyle.ForeColor = dlgColor;
            grdTable.RowsDefaultCellStyle.SelectionForeColor = dlgColor;
            Settings.Default.RowForeColor = dlgColor;
            Settings.Default.Save();
         }
         //
         private void cboNumOfRows_DropDownClosed(object sender, EventArgs e) {
            cboNumOfRows.PerformClick();
            Application.DoEvents();
            //
            int newVale = int.Parse(cboNumOfRows.SelectedItem.ToString());
            if( newVale != _iNumOfRowsInPage ) {
               int startIndex = _iCurrPage * _iNumOfRowsInPage;
               _iCurrPage = (int)((double)startIndex / (double)newVale);
               _iNumOfRowsInPage = newVale;
               Settings.Default.NumberOfRowsInPage = newVale;
               Settings.Default.Save();
               // Page count and navigator are recomputed for the new size before the page is
               // redrawn.
               prvInitPageBrowserControl();
               prvUpdateNavigator();
               // The grid is redrawn only when files are loaded; otherwise only the setting is
               // stored.
               if (_sites != null && _sites.Count > 0)
                  prvDisplayPageData();
            }
         }
         //
         private void mnuNumOfRows_DropDownOpening(object sender, EventArgs e) {
            // Preselects the entry matching the current page size; a saved size not in the list
            // leaves nothing selected.
            foreach(object item in cboNumOfRows.Items) {
               if( string.Compare(item.ToString(), _iNumOfRowsInPage.ToString()) == 0) {
                  cboNumOfRows.SelectedItem = item;
               }
            }
         }
         //
         private void mnuBtnExportAsCSF_Click(object sender, EventArgs e) {
            prvExportToCSV();
         }
         //
         private void prvExportToCSV() {
            string filePath = "";
            string dlgTitle = "Destination CSV File";
            string dlgFilter = "CSV file (*.csv)" + "|*.csv";
            // CSV export shares the Excel export's last-folder setting.
            string initDir = Settings.Default.InitialPathForOpenExcelFile;// reuse
            string tableName = prvGetDisplayedTableName(false);
            // 
            if( 0 == initDir.Length )
               initDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            //
            if(tableName != null) { // we have a selection
               if( prvBrowseForFileToSave(dlgTitle, dlgFilter, initDir, ref filePath) ) {
                  Settings.Default.InitialPathForOpenExcelFile = Path.GetDirectoryName(filePath);
                  Settings.Default.Save();
                  // Cursor.Current changes the cursor only until the next message is processed,
                  // unlike the form's Cursor used elsewhere.
                  Cursor.Current = Cursors.WaitCursor;
                  clsCSVwriter writer = new clsCSVwriter();
                  Error rErr;
                  // Like the Excel export, this writes the whole file behind _currSdDataReader,
                  // not only the visible page.
                  enExportReport report = writer.ExportTo(
                     filePath, _currSdDataReader, this, out rErr
                  );
                  Cursor.Current = Cursors.Default;
                  prvCSVReport(report, rErr, filePath);
               }
            }
         }
         //
         private void prvCSVReport(enExportReport pReport, Error pError, string pFilePath) {
            switch(pReport) {
            case enExportReport.eER_NoError:
               MessageBox.Show(this, "Export to CSV file Completed.", "Export to CSV file report", MessageBoxButtons.OK, MessageBoxIcon.Information);
               Application.DoEvents();
               break;
            case enExportReport.eER_Canceled: // Cancelled by the user
               break;
            case enExportReport.eER_Error:
               MessageBox.Show(this, pError.Message, "Export to CSV file report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               break;
            }
         }
         //
         private void toolExportToCSV_Click(object sender, EventArgs e) {
            prvExportToCSV();
         }
         //
         private void mnuBtnTreeasGrid_CheckStateChanged(object sender, EventArgs e) {
            // Also runs when prvReadPropsFromSettings changes Checked from the saved value, so the
            // tree colour follows the setting at load time.
            treeProject.BackColor = mnuBtnTreeasGrid.Checked ? grdTable.BackgroundColor : Color.White;
            Settings.Default.CommonBGColor = mnuBtnTreeasGrid.Checked;
            Settings.Default.Save();
         }
         //
         private void grdTable_MouseDown(object sender, MouseEventArgs e) {
            if(0 == grdTable.ColumnCount)
               return;
            if (e.Button == MouseButtons.Left) {
               // Row headers are hidden, so the first column starts at x = 0; clicking inside it
               // selects whole rows, clicking elsewhere selects cells.
               if (e.X >= 0 && e.X < grdTable.Columns[0].Width) {
                  grdTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
               }
               else
                  grdTable.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
         }
         //
         private void grdTable_MouseUp(object sender, MouseEventArgs e) {
            if(0 == grdTable.ColumnCount)
               return;
            if (e.Button == MouseButtons.Right) {
               prvShowGridPopup(e);
            }
         }
         //
         private bool prvIsHitInsideSelection(MouseEventArgs e) {
            bool ret = false;
            // A click outside any cell gives a row or column index of -1, which matches no
            // selected cell, so the copy items are hidden.
            DataGridView.HitTestInfo info = grdTable.HitTest(e.X, e.Y);
            foreach( DataGridViewCell cell in grdTable.SelectedCells) {
               if( cell.RowIndex == info.RowIndex && cell.ColumnIndex == info.ColumnIndex) {
                  ret = true; break;
               }
            }
            return ret;
         }
         //
         private void ctxCopyWithHeaders_Click(object sender, EventArgs e) {
            // The copy mode is set before the shared copy routine runs, and decides whether header
            // text is included.
            grdTable.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            prvCopySelectedGridCellsToClipboard();
         }
         //
         private void prvCopySelectedGridCellsToClipboard() {
            if( grdTable.GetCellCount(DataGridViewElementStates.Selected) > 0) {
               try {
                  // ExternalException is what the clipboard calls throw when another process holds
                  // the clipboard; the user sees a warning and can retry.
                  Clipboard.Clear();
                  Clipboard.SetDataObject(grdTable.GetClipboardContent());
               }
               catch( ExternalException ) {
                  string str ="The Clipboard could not be accessed. Please try again.";
                  Cursor = Cursors.Default;
                  MessageBox.Show(this, str, FORM_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
            }
         }
         //
         private void ctxCopyDataOnly_Click(object sender, EventArgs e) {
            grdTable.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            prvCopySelectedGridCellsToClipboard();
         }
         //
         private void toolBtnGoToRow_Click(object sender, EventArgs e) {
            // The form does not validate on focus changes, so the Go button runs the check itself
            // and moves only if the text passed.
            CancelEventArgs cea = new CancelEventArgs(false);
            toolDestRow_Validating(sender, cea);
            if( false == cea.Cancel )
               prvGoToRow();
         }
         //
         private void toolDestRow_Validating(object sender, CancelEventArgs e) {
            bool bRestore = false;
            // After Close there is no file, and nothing to check when the box loses the focus.
            if( null == _currSdDataReader )
               return;
            if( string.IsNullOrEmpty(toolDestRow.Text) )
               bRestore = true;
            else {
               int nPos;
               if( int.TryParse(toolDestRow.Text, out nPos) ) {
                  // Rows are zero-based: for a file of 100 data rows, 0 to 99 are accepted,
                  // anything else puts back "0" and cancels.
                  if( nPos >= _currSdDataReader.NumberOfDataRows || nPos < 0 )
                     bRestore = true;
               }
               else
                  bRestore = true;
            }
            if( bRestore ) {
               toolDestRow.Text = "0";
               toolDestRow.SelectionStart = 0;
               toolDestRow.SelectionLength = toolDestRow.Text.Length;
            }
            e.Cancel = bRestore;
         }
         //
         private void toolDestRow_Validated(object sender, EventArgs e) {
            // After Close there is no reader, and no move is made.
            if( null != _currSdDataReader )
               prvGoToRow();
         }
         //
         private void prvGoToRow() {
            int destRow = int.Parse(toolDestRow.Text);
            int newPosition = 0;
            // Page from row: e.g. row 60 at 25 a page is page 2, rows 50 to 74.
            int newPage = destRow / _iNumOfRowsInPage;
            _iCurrPage = newPage;
            toolDestRow.Text = destRow.ToString();
            toolDestRow.SelectionStart = 0;
            toolDestRow.SelectionLength = toolDestRow.Text.Length;
            bindingNavigatorPositionItem.Text = (_iCurrPage + 1).ToString();
            bindingNavigatorPositionItem.SelectionStart = 0;
            bindingNavigatorPositionItem.SelectionLength = bindingNavigatorPositionItem.Text.Length;
            prvDisplayPageData();
            grdTable.ClearSelection();
            grdTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            newPosition = destRow;
            if( newPage > 0 ) {
               // Row within the page: 60 % (2 × 25) = 10, the eleventh row of page 2; on page 0
               // the row number is already the grid index.
               newPosition = destRow % (newPage * _iNumOfRowsInPage);
            }
            // Selects and scrolls to the target row in full-row mode, whatever the selection mode
            // was before.
            grdTable.Rows[newPosition].Selected = true;
            grdTable.FirstDisplayedScrollingRowIndex = newPosition;
         }
         //
         private void toolDestRow_KeyUp(object sender, KeyEventArgs e) {
            Keys k = e.KeyCode;
            switch(k) {
            case Keys.Enter:
               // Enter in the row box acts like the Go button, running the same validation.
               toolBtnGoToRow.PerformClick();
               break;
            }
         }
         //
         private void grdTable_KeyUp(object sender, KeyEventArgs e) {
            if( 0 == grdTable.ColumnCount)
               return; // happens when grid is cleared but user keeps hitting keys
            // The Tag holds the page count from prvInitPageBrowserControl, which has always run by
            // the time columns exist.
            int pages = (int)bindingNavigatorCountItem.Tag;
            // Key paging applies only when there is more than one page.
            if (_currSdDataReader != null && _currSdDataReader.NumberOfDataRows > _iNumOfRowsInPage) {
               Keys k = e.KeyCode;
               switch(k) {
               case Keys.PageUp:
                  // PageUp already at the grid's top row moves to the previous page.
                  if( grdTable.FirstDisplayedScrollingRowIndex == 0 && _iCurrPage > 0)
                     bindingNavigatorMovePreviousItem_Click(sender, new EventArgs());
                  break;
               case Keys.PageDown:
                  // PageDown moves to the next page when the last grid row, or any cell in it, is
                  // selected and a later page exists.
                  bool bNeedToMove = grdTable.Rows[grdTable.RowCount - 1].Selected;
                  if(false == bNeedToMove) {
                     foreach(DataGridViewCell cell in grdTable.Rows[grdTable.RowCount - 1].Cells) {
                        if( cell.Selected ) {
                           bNeedToMove = true;
                           break;
                        }
                     }
                  }
                  if( bNeedToMove && _iCurrPage < pages-1)
                     bindingNavigatorMoveNextItem_Click(sender, new EventArgs());
                  break;
               }
            }
         }
         //
         private void prvInitializeEncodingDropdown() {
            // One menu item per encoding the system reports, each keeping its EncodingInfo in Tag
            // for Encoding_Click.
            EncodingInfo[] encodingsInfo = Encoding.GetEncodings();
            foreach (EncodingInfo ei in encodingsInfo) {
               ToolStripMenuItem item = new ToolStripMenuItem(ei.DisplayName);
               item.Tag = ei; // store the reference to encoding
               item.DisplayStyle = ToolStripItemDisplayStyle.Text;
               item.Click += new EventHandler(Encoding_Click);
               mnuBtnEncoding.DropDownItems.Add(item);
            }
         }
         //
         private void Encoding_Click(object sender, EventArgs e) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null) {
               // Only the clicked encoding stays checked, as in a radio group.
               foreach (ToolStripMenuItem encodingItem in mnuBtnEncoding.DropDownItems) {
                  encodingItem.Checked = false;
               }
               item.Checked = true;
                  {
                      EncodingInfo encodingInfo = item.Tag as EncodingInfo;
                      // The encoding is looked up from the stored code page and the current page
                      // redrawn with it; a file must be displayed, since redrawing reads from
                      // _currSdDataReader.
                      _currEncoding = Encoding.GetEncoding(encodingInfo.CodePage);
                      prvDisplayPageData();
                  }
            }
         }
         //
         private void mnuBtnSDCalc_Click(object sender, EventArgs e) {
            prvShowSDCalculator();
         }
         //
         private void btnToolSdCalc_Click(object sender, EventArgs e) {
            prvShowSDCalculator();
         }
         //
         private void prvShowSDCalculator() {
            using(frmSdCalc dialog = new frmSdCalc())
               dialog.ShowDialog();
         }
         //
         private void mnuBtnBuildTableForPLC_Click(object sender, EventArgs e) {
            prvOpenDbTools();
         }
         //
         private void prvOpenDbTools() {
            string filePath = "";
            string dlgTitle = "Open VisiLogic DB structure file";
            // Lists only .xml files; the chosen folder is saved and reused as the dialog's start
            // folder next time.
            string dlgFilter = "VisiLogic DB Structure (*.xml) | *.xml";
            string initDir = Settings.Default.InitialPathForDBstructureXML; 
            //
            if( 0 == initDir.Length )
               initDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            //
            if( prvBrowseForFileToOpen(dlgTitle, dlgFilter, initDir, ref filePath) ) {
               Settings.Default.InitialPathForDBstructureXML = Path.GetDirectoryName(filePath);
               Settings.Default.Save();
               // The DB tool object gets the same error callback and help routine as the other
               // dialogs and is disposed when its load call returns.
               using(clsVisiDbSrv cvd = new clsVisiDbSrv()) {
                   cvd.RaiseErrorCallBack = new VisiDbErrorRaise(prvRaiseErrorCallBackWithAbort);
                  cvd.ShowHelpFunc = prvShowHelp;
                  cvd.IsHelpFileExist = toolHelp.Visible;
                     cvd.LoadDbFromXML(filePath, true);
             }
            }
         }
         //
         private void prvRaiseErrorCallBackWithAbort(Error err, ref bool pAbort) {
         // Errors of type eET_Abort set pAbort so the caller stops and show an error icon; any
         // other error is shown as a warning and work continues.
         if( err.ErrorType == enErrorType.eET_Abort ) {
            pAbort = true;
            MessageBox.Show(this, err.Message, FORM_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         else
            MessageBox.Show(this, err.Message, FORM_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
         //
         private void btnToolOpenDbSrv_Click(object sender, EventArgs e) {
            prvOpenDbTools();
         }

        private void mnuBtnPrint_Click(object sender, EventArgs e)
        {
            prvPrintGrid();
        }


        private void prvPrintGrid()
        {

            // The grid holds only the current page's rows, so the print is built from those rows.
            PrintDataGrid.PrintDGV.Print_DataGridView(grdTable);
            
        }

        private void toolBtnPrint_Click(object sender, EventArgs e)
        {
            prvPrintGrid();
        }
        #endregion internal functions
    }


}
