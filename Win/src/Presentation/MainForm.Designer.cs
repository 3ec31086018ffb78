namespace Win.Presentation
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.frontViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.page1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.page2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOriginalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveBackwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.leftAlignToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.centerAlignToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightAlignToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.topAlignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.middleAlignToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomAlignToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sentimentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shapesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soundsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caramelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moneyTwinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lilianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theAsphaltWorldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iMaginaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.office2003ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.style3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraFlatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ecardWizardHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterSerialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.moveForwardToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.moveBackwardToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.leftAlignToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.centerAlignToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightAlignToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.topAlignToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.middleAlignToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomAlignToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBlank = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.btnUndo = new DevExpress.XtraEditors.SimpleButton();
            this.btnRedo = new DevExpress.XtraEditors.SimpleButton();
            this.btnCut = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnPaste = new DevExpress.XtraEditors.SimpleButton();
            this.btnForward = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.gbDesignTools = new DevExpress.XtraEditors.GroupControl();
            this.btnTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.btnBackground = new DevExpress.XtraEditors.SimpleButton();
            this.btnGraphic = new DevExpress.XtraEditors.SimpleButton();
            this.btnText = new DevExpress.XtraEditors.SimpleButton();
            this.btnShape = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddImage = new DevExpress.XtraEditors.SimpleButton();
            this.btnSound = new DevExpress.XtraEditors.SimpleButton();
            this.gbPublishTools = new DevExpress.XtraEditors.GroupControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlPanelHorizontalScale = new DevExpress.XtraEditors.PanelControl();
            this.pnlPanelVerticalScale = new DevExpress.XtraEditors.PanelControl();
            this.txtPnlMainContainer = new System.Windows.Forms.TextBox();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.memoLabelTextEditor = new DevExpress.XtraEditors.MemoEdit();
            this.vScrollBar1 = new DevExpress.XtraEditors.VScrollBar();
            this.hScrollBar1 = new DevExpress.XtraEditors.HScrollBar();
            this.btnSheetFront = new DevExpress.XtraEditors.SimpleButton();
            this.btnSheetInside1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSheetInside2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSheetBack = new DevExpress.XtraEditors.SimpleButton();
            this.cbInvitationCard = new DevExpress.XtraEditors.CheckEdit();
            this.cbGrid = new DevExpress.XtraEditors.CheckEdit();
            this.lblZoom = new DevExpress.XtraEditors.LabelControl();
            this.seZoom = new DevExpress.XtraEditors.SpinEdit();
            this.lblZoomPercent = new DevExpress.XtraEditors.LabelControl();
            this.btnZoomOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnZoomIn = new DevExpress.XtraEditors.SimpleButton();
            this.btnZoomOriginal = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRightLabel = new DevExpress.XtraEditors.GroupControl();
            this.gbLabelText = new DevExpress.XtraEditors.GroupControl();
            this.memoLabelText = new DevExpress.XtraEditors.MemoEdit();
            this.btnAlignLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnAlignCenter = new DevExpress.XtraEditors.SimpleButton();
            this.btnAlignRight = new DevExpress.XtraEditors.SimpleButton();
            this.gbLabelFont = new DevExpress.XtraEditors.GroupControl();
            this.lblLabelFont = new DevExpress.XtraEditors.LabelControl();
            this.feLabelFontName = new DevExpress.XtraEditors.FontEdit();
            this.lblLabelSize = new DevExpress.XtraEditors.LabelControl();
            this.txtLabelFontSize = new DevExpress.XtraEditors.TextEdit();
            this.tbLabelFontSize = new DevExpress.XtraEditors.TrackBarControl();
            this.btnLabelBold = new DevExpress.XtraEditors.SimpleButton();
            this.btnLabelItalic = new DevExpress.XtraEditors.SimpleButton();
            this.btnLabelUnderline = new DevExpress.XtraEditors.SimpleButton();
            this.btnLabelStrikeout = new DevExpress.XtraEditors.SimpleButton();
            this.lblLabelColor = new DevExpress.XtraEditors.LabelControl();
            this.ceLabelColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gbLabelRotateAngle = new DevExpress.XtraEditors.GroupControl();
            this.lblLabelRotate = new DevExpress.XtraEditors.LabelControl();
            this.txtLabelRotateAngle = new DevExpress.XtraEditors.TextEdit();
            this.tbLabelRotateAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.gbLabelOpacity = new DevExpress.XtraEditors.GroupControl();
            this.tbLabelOpacity = new DevExpress.XtraEditors.TrackBarControl();
            this.gbLabelFlip = new DevExpress.XtraEditors.GroupControl();
            this.cbLabelFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
            this.cbLabelFlipVertical = new DevExpress.XtraEditors.CheckEdit();
            this.cbLabelIsLocked = new DevExpress.XtraEditors.CheckEdit();
            this.btnLabelDelete = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRightIcon = new DevExpress.XtraEditors.GroupControl();
            this.gbLocationAndSize = new DevExpress.XtraEditors.GroupControl();
            this.lblIconLeft = new DevExpress.XtraEditors.LabelControl();
            this.txtIconLeft = new DevExpress.XtraEditors.TextEdit();
            this.lblIconTop = new DevExpress.XtraEditors.LabelControl();
            this.txtIconTop = new DevExpress.XtraEditors.TextEdit();
            this.lblIconWidth = new DevExpress.XtraEditors.LabelControl();
            this.txtIconWidth = new DevExpress.XtraEditors.TextEdit();
            this.lblIconHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtIconHeight = new DevExpress.XtraEditors.TextEdit();
            this.cbIconLockRatio = new DevExpress.XtraEditors.CheckEdit();
            this.btnIconResetSize = new DevExpress.XtraEditors.SimpleButton();
            this.gbIconRotateAngle = new DevExpress.XtraEditors.GroupControl();
            this.lblIconRotateAngle = new DevExpress.XtraEditors.LabelControl();
            this.txtIconRotateAngle = new DevExpress.XtraEditors.TextEdit();
            this.tbIconRotateAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.gbIconOpacity = new DevExpress.XtraEditors.GroupControl();
            this.tbIconOpacity = new DevExpress.XtraEditors.TrackBarControl();
            this.gbIconFlip = new DevExpress.XtraEditors.GroupControl();
            this.cbIconFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
            this.cbIconFlipVertical = new DevExpress.XtraEditors.CheckEdit();
            this.cbIconIsLocked = new DevExpress.XtraEditors.CheckEdit();
            this.btnIconDelete = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRightShape = new DevExpress.XtraEditors.GroupControl();
            this.gbShapeLocationAndSize = new DevExpress.XtraEditors.GroupControl();
            this.lblShapeLeft = new DevExpress.XtraEditors.LabelControl();
            this.txtShapeLeft = new DevExpress.XtraEditors.TextEdit();
            this.lblShapeTop = new DevExpress.XtraEditors.LabelControl();
            this.txtShapeTop = new DevExpress.XtraEditors.TextEdit();
            this.lblShapeWidth = new DevExpress.XtraEditors.LabelControl();
            this.txtShapeWidth = new DevExpress.XtraEditors.TextEdit();
            this.lblShapeHeight = new DevExpress.XtraEditors.LabelControl();
            this.txtShapeHeight = new DevExpress.XtraEditors.TextEdit();
            this.cbShapeLockRatio = new DevExpress.XtraEditors.CheckEdit();
            this.btnShapeResetSize = new DevExpress.XtraEditors.SimpleButton();
            this.gbShapeRotate = new DevExpress.XtraEditors.GroupControl();
            this.lblShapeRotate = new DevExpress.XtraEditors.LabelControl();
            this.txtShapeRotateAngle = new DevExpress.XtraEditors.TextEdit();
            this.tbShapeRotateAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.gbShapeOpacityAndColor = new DevExpress.XtraEditors.GroupControl();
            this.tbShapeOpacity = new DevExpress.XtraEditors.TrackBarControl();
            this.lblShapeColor = new DevExpress.XtraEditors.LabelControl();
            this.ceShapeColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gbShapeFlip = new DevExpress.XtraEditors.GroupControl();
            this.cbShapeFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
            this.cbShapeFlipVertical = new DevExpress.XtraEditors.CheckEdit();
            this.cbShapeIsLocked = new DevExpress.XtraEditors.CheckEdit();
            this.btnShapeDelete = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRightBackground = new DevExpress.XtraEditors.GroupControl();
            this.btnBackgroundLibrary = new DevExpress.XtraEditors.SimpleButton();
            this.btnBackgroundDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnBackgroundDeleteBorder = new DevExpress.XtraEditors.SimpleButton();
            this.gbBackgroundColor = new DevExpress.XtraEditors.GroupControl();
            this.rbBackgroundSolid = new System.Windows.Forms.RadioButton();
            this.lblBackgroundColor = new DevExpress.XtraEditors.LabelControl();
            this.ceBackgroundSolidColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rbBackgroundRadialGradient = new System.Windows.Forms.RadioButton();
            this.lblBackgroundRadialStartColor = new DevExpress.XtraEditors.LabelControl();
            this.ceBackgroundRadialGradientStartColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBackgroundRadialEndColor = new DevExpress.XtraEditors.LabelControl();
            this.ceBackgroundRadialGradientEndColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rbBackgroundLinearGradient = new System.Windows.Forms.RadioButton();
            this.lblBackgroundLinearStartColor = new DevExpress.XtraEditors.LabelControl();
            this.ceBackgroundLinearGradientStartColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBackgroundLinearEndColor = new DevExpress.XtraEditors.LabelControl();
            this.ceBackgroundLinearGradientEndColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBackgroundAngle = new DevExpress.XtraEditors.LabelControl();
            this.tbBackgroundAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.gbBackgroundFlip = new DevExpress.XtraEditors.GroupControl();
            this.cbBackgroundFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
            this.cbBackgroundFlipVertical = new DevExpress.XtraEditors.CheckEdit();
            this.ofdProject = new System.Windows.Forms.OpenFileDialog();
            this.sfdProject = new System.Windows.Forms.SaveFileDialog();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.mnuMain.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.gbDesignTools.SuspendLayout();
            this.gbPublishTools.SuspendLayout();
            this.txtPnlMainContainer.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlRightLabel.SuspendLayout();
            this.gbLabelText.SuspendLayout();
            this.gbLabelFont.SuspendLayout();
            this.gbLabelRotateAngle.SuspendLayout();
            this.gbLabelOpacity.SuspendLayout();
            this.gbLabelFlip.SuspendLayout();
            this.pnlRightIcon.SuspendLayout();
            this.gbLocationAndSize.SuspendLayout();
            this.gbIconRotateAngle.SuspendLayout();
            this.gbIconOpacity.SuspendLayout();
            this.gbIconFlip.SuspendLayout();
            this.pnlRightShape.SuspendLayout();
            this.gbShapeLocationAndSize.SuspendLayout();
            this.gbShapeRotate.SuspendLayout();
            this.gbShapeOpacityAndColor.SuspendLayout();
            this.gbShapeFlip.SuspendLayout();
            this.pnlRightBackground.SuspendLayout();
            this.gbBackgroundColor.SuspendLayout();
            this.gbBackgroundFlip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.arrangeToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.skinToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1008, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "mnuMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportToolStripMenuItem,
            this.printToolStripMenuItem,
            this.emailToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.fileToolStripMenuItem_DropDownItemClicked);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New...";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "&Export...";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Text = "&Print...";
            // 
            // emailToolStripMenuItem
            // 
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Text = "E-&mail...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator12,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator7,
            this.deleteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.editToolStripMenuItem_DropDownItemClicked);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Text = "&Undo";
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Text = "&Redo";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Text = "Cu&t";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "&Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Text = "&Paste";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = "&Delete";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridToolStripMenuItem,
            this.toolStripSeparator4,
            this.frontViewToolStripMenuItem,
            this.page1ToolStripMenuItem,
            this.page2ToolStripMenuItem,
            this.backViewToolStripMenuItem,
            this.toolStripSeparator6,
            this.zoomInToolStripMenuItem1,
            this.zoomOutToolStripMenuItem,
            this.zoomOriginalToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            this.viewToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.viewToolStripMenuItem_DropDownItemClicked);
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Text = "&Grid";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // frontViewToolStripMenuItem
            // 
            this.frontViewToolStripMenuItem.Name = "frontViewToolStripMenuItem";
            this.frontViewToolStripMenuItem.Text = "&Front";
            // 
            // page1ToolStripMenuItem
            // 
            this.page1ToolStripMenuItem.Name = "page1ToolStripMenuItem";
            this.page1ToolStripMenuItem.Text = "Inside &1";
            // 
            // page2ToolStripMenuItem
            // 
            this.page2ToolStripMenuItem.Name = "page2ToolStripMenuItem";
            this.page2ToolStripMenuItem.Text = "Inside &2";
            // 
            // backViewToolStripMenuItem
            // 
            this.backViewToolStripMenuItem.Name = "backViewToolStripMenuItem";
            this.backViewToolStripMenuItem.Text = "&Back";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // zoomInToolStripMenuItem1
            // 
            this.zoomInToolStripMenuItem1.Name = "zoomInToolStripMenuItem1";
            this.zoomInToolStripMenuItem1.Text = "Zoom &In";
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Text = "Zoom &Out";
            // 
            // zoomOriginalToolStripMenuItem
            // 
            this.zoomOriginalToolStripMenuItem.Name = "zoomOriginalToolStripMenuItem";
            this.zoomOriginalToolStripMenuItem.Text = "Zoom 100%";
            // 
            // arrangeToolStripMenuItem
            // 
            this.arrangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveForwardToolStripMenuItem,
            this.moveBackwardToolStripMenuItem,
            this.toolStripSeparator8,
            this.leftAlignToolStripMenuItem1,
            this.centerAlignToolStripMenuItem1,
            this.rightAlignToolStripMenuItem1,
            this.toolStripSeparator9,
            this.topAlignToolStripMenuItem,
            this.middleAlignToolStripMenuItem1,
            this.bottomAlignToolStripMenuItem1});
            this.arrangeToolStripMenuItem.Name = "arrangeToolStripMenuItem";
            this.arrangeToolStripMenuItem.Text = "&Arrange";
            this.arrangeToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.arrangeToolStripMenuItem_DropDownItemClicked);
            // 
            // moveForwardToolStripMenuItem
            // 
            this.moveForwardToolStripMenuItem.Name = "moveForwardToolStripMenuItem";
            this.moveForwardToolStripMenuItem.Text = "Move &Forward";
            // 
            // moveBackwardToolStripMenuItem
            // 
            this.moveBackwardToolStripMenuItem.Name = "moveBackwardToolStripMenuItem";
            this.moveBackwardToolStripMenuItem.Text = "Move &Backward";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // leftAlignToolStripMenuItem1
            // 
            this.leftAlignToolStripMenuItem1.Name = "leftAlignToolStripMenuItem1";
            this.leftAlignToolStripMenuItem1.Text = "Align &Left";
            // 
            // centerAlignToolStripMenuItem1
            // 
            this.centerAlignToolStripMenuItem1.Name = "centerAlignToolStripMenuItem1";
            this.centerAlignToolStripMenuItem1.Text = "Align &Center";
            // 
            // rightAlignToolStripMenuItem1
            // 
            this.rightAlignToolStripMenuItem1.Name = "rightAlignToolStripMenuItem1";
            this.rightAlignToolStripMenuItem1.Text = "Align &Right";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // topAlignToolStripMenuItem
            // 
            this.topAlignToolStripMenuItem.Name = "topAlignToolStripMenuItem";
            this.topAlignToolStripMenuItem.Text = "Align &Top";
            // 
            // middleAlignToolStripMenuItem1
            // 
            this.middleAlignToolStripMenuItem1.Name = "middleAlignToolStripMenuItem1";
            this.middleAlignToolStripMenuItem1.Text = "Align &Middle";
            // 
            // bottomAlignToolStripMenuItem1
            // 
            this.bottomAlignToolStripMenuItem1.Name = "bottomAlignToolStripMenuItem1";
            this.bottomAlignToolStripMenuItem1.Text = "Align B&ottom";
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.templatesToolStripMenuItem,
            this.backgroundsToolStripMenuItem,
            this.sentimentToolStripMenuItem,
            this.clipartToolStripMenuItem,
            this.textToolStripMenuItem,
            this.imagesStripMenuItem,
            this.shapesToolStripMenuItem,
            this.soundsToolStripMenuItem});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Text = "&Insert";
            this.insertToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.insertToolStripMenuItem_DropDownItemClicked);
            // 
            // templatesToolStripMenuItem
            // 
            this.templatesToolStripMenuItem.Name = "templatesToolStripMenuItem";
            this.templatesToolStripMenuItem.Text = "&Template...";
            // 
            // backgroundsToolStripMenuItem
            // 
            this.backgroundsToolStripMenuItem.Name = "backgroundsToolStripMenuItem";
            this.backgroundsToolStripMenuItem.Text = "&Background...";
            // 
            // sentimentToolStripMenuItem
            // 
            this.sentimentToolStripMenuItem.Name = "sentimentToolStripMenuItem";
            this.sentimentToolStripMenuItem.Text = "S&entiment...";
            // 
            // clipartToolStripMenuItem
            // 
            this.clipartToolStripMenuItem.Name = "clipartToolStripMenuItem";
            this.clipartToolStripMenuItem.Text = "&Clipart...";
            // 
            // textToolStripMenuItem
            // 
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Text = "Te&xt";
            // 
            // imagesStripMenuItem
            // 
            this.imagesStripMenuItem.Name = "imagesStripMenuItem";
            this.imagesStripMenuItem.Text = "&Image...";
            // 
            // shapesToolStripMenuItem
            // 
            this.shapesToolStripMenuItem.Name = "shapesToolStripMenuItem";
            this.shapesToolStripMenuItem.Text = "&Shape...";
            // 
            // soundsToolStripMenuItem
            // 
            this.soundsToolStripMenuItem.Name = "soundsToolStripMenuItem";
            this.soundsToolStripMenuItem.Text = "S&ound...";
            // 
            // skinToolStripMenuItem
            // 
            this.skinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.caramelToolStripMenuItem,
            this.moneyTwinsToolStripMenuItem,
            this.lilianToolStripMenuItem,
            this.theAsphaltWorldToolStripMenuItem,
            this.iMaginaryToolStripMenuItem,
            this.blackToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.xpToolStripMenuItem,
            this.office2003ToolStripMenuItem,
            this.style3DToolStripMenuItem,
            this.ultraFlatToolStripMenuItem,
            this.flatToolStripMenuItem});
            this.skinToolStripMenuItem.Name = "skinToolStripMenuItem";
            this.skinToolStripMenuItem.Text = "&Skin";
            this.skinToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.skinStyleToolStripMenuItem_DropDownItemClicked);
            // 
            // caramelToolStripMenuItem
            // 
            this.caramelToolStripMenuItem.Name = "caramelToolStripMenuItem";
            this.caramelToolStripMenuItem.Text = "Caramel";
            // 
            // moneyTwinsToolStripMenuItem
            // 
            this.moneyTwinsToolStripMenuItem.Name = "moneyTwinsToolStripMenuItem";
            this.moneyTwinsToolStripMenuItem.Text = "Money Twins";
            // 
            // lilianToolStripMenuItem
            // 
            this.lilianToolStripMenuItem.Name = "lilianToolStripMenuItem";
            this.lilianToolStripMenuItem.Text = "Lilian";
            // 
            // theAsphaltWorldToolStripMenuItem
            // 
            this.theAsphaltWorldToolStripMenuItem.Name = "theAsphaltWorldToolStripMenuItem";
            this.theAsphaltWorldToolStripMenuItem.Text = "The Asphalt World";
            // 
            // iMaginaryToolStripMenuItem
            // 
            this.iMaginaryToolStripMenuItem.Name = "iMaginaryToolStripMenuItem";
            this.iMaginaryToolStripMenuItem.Text = "iMaginary";
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Text = "Black";
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Text = "Blue";
            // 
            // xpToolStripMenuItem
            // 
            this.xpToolStripMenuItem.Name = "xpToolStripMenuItem";
            this.xpToolStripMenuItem.Text = "Windows XP";
            // 
            // office2003ToolStripMenuItem
            // 
            this.office2003ToolStripMenuItem.Name = "office2003ToolStripMenuItem";
            this.office2003ToolStripMenuItem.Text = "Office 2003";
            // 
            // style3DToolStripMenuItem
            // 
            this.style3DToolStripMenuItem.Name = "style3DToolStripMenuItem";
            this.style3DToolStripMenuItem.Text = "3D";
            // 
            // ultraFlatToolStripMenuItem
            // 
            this.ultraFlatToolStripMenuItem.Name = "ultraFlatToolStripMenuItem";
            this.ultraFlatToolStripMenuItem.Text = "Ultra Flat";
            // 
            // flatToolStripMenuItem
            // 
            this.flatToolStripMenuItem.Name = "flatToolStripMenuItem";
            this.flatToolStripMenuItem.Text = "Flat";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ecardWizardHelpToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.enterSerialToolStripMenuItem,
            this.buyNowToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.helpToolStripMenuItem_DropDownItemClicked);
            // 
            // ecardWizardHelpToolStripMenuItem
            // 
            this.ecardWizardHelpToolStripMenuItem.Name = "ecardWizardHelpToolStripMenuItem";
            this.ecardWizardHelpToolStripMenuItem.Text = "&Help (FAQ)";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Text = "&Check for Updates...";
            // 
            // enterSerialToolStripMenuItem
            // 
            this.enterSerialToolStripMenuItem.Name = "enterSerialToolStripMenuItem";
            this.enterSerialToolStripMenuItem.Text = "&Enter Serial...";
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Text = "&Buy Now";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem2,
            this.copyToolStripMenuItem2,
            this.deleteToolStripMenuItem2,
            this.toolStripSeparator5,
            this.moveForwardToolStripMenuItem2,
            this.moveBackwardToolStripMenuItem2,
            this.toolStripSeparator10,
            this.leftAlignToolStripMenuItem2,
            this.centerAlignToolStripMenuItem2,
            this.rightAlignToolStripMenuItem2,
            this.toolStripSeparator11,
            this.topAlignToolStripMenuItem2,
            this.middleAlignToolStripMenuItem2,
            this.bottomAlignToolStripMenuItem2});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(181, 264);
            this.cmsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMain_ItemClicked);
            // 
            // cutToolStripMenuItem2
            // 
            this.cutToolStripMenuItem2.Name = "cutToolStripMenuItem2";
            this.cutToolStripMenuItem2.Text = "Cu&t";
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            this.copyToolStripMenuItem2.Text = "&Copy";
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Text = "&Delete";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // moveForwardToolStripMenuItem2
            // 
            this.moveForwardToolStripMenuItem2.Name = "moveForwardToolStripMenuItem2";
            this.moveForwardToolStripMenuItem2.Text = "Move &Forward";
            // 
            // moveBackwardToolStripMenuItem2
            // 
            this.moveBackwardToolStripMenuItem2.Name = "moveBackwardToolStripMenuItem2";
            this.moveBackwardToolStripMenuItem2.Text = "Move &Backward";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // leftAlignToolStripMenuItem2
            // 
            this.leftAlignToolStripMenuItem2.Name = "leftAlignToolStripMenuItem2";
            this.leftAlignToolStripMenuItem2.Text = "Align &Left";
            // 
            // centerAlignToolStripMenuItem2
            // 
            this.centerAlignToolStripMenuItem2.Name = "centerAlignToolStripMenuItem2";
            this.centerAlignToolStripMenuItem2.Text = "Align &Center";
            // 
            // rightAlignToolStripMenuItem2
            // 
            this.rightAlignToolStripMenuItem2.Name = "rightAlignToolStripMenuItem2";
            this.rightAlignToolStripMenuItem2.Text = "Align &Right";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // topAlignToolStripMenuItem2
            // 
            this.topAlignToolStripMenuItem2.Name = "topAlignToolStripMenuItem2";
            this.topAlignToolStripMenuItem2.Text = "Align &Top";
            // 
            // middleAlignToolStripMenuItem2
            // 
            this.middleAlignToolStripMenuItem2.Name = "middleAlignToolStripMenuItem2";
            this.middleAlignToolStripMenuItem2.Text = "Align &Middle";
            // 
            // bottomAlignToolStripMenuItem2
            // 
            this.bottomAlignToolStripMenuItem2.Name = "bottomAlignToolStripMenuItem2";
            this.bottomAlignToolStripMenuItem2.Text = "Align B&ottom";
            // 
            // cmsBlank
            // 
            this.cmsBlank.Name = "cmsBlank";
            this.cmsBlank.Size = new System.Drawing.Size(61, 4);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(4, 28);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(68, 26);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(76, 28);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(68, 26);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(148, 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(68, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(220, 28);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(68, 26);
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Enabled = false;
            this.btnUndo.Location = new System.Drawing.Point(292, 28);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(68, 26);
            this.btnUndo.TabIndex = 5;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Enabled = false;
            this.btnRedo.Location = new System.Drawing.Point(364, 28);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(68, 26);
            this.btnRedo.TabIndex = 6;
            this.btnRedo.Text = "Redo";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnCut
            // 
            this.btnCut.Location = new System.Drawing.Point(436, 28);
            this.btnCut.Name = "btnCut";
            this.btnCut.Size = new System.Drawing.Size(68, 26);
            this.btnCut.TabIndex = 7;
            this.btnCut.Text = "Cut";
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(508, 28);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(68, 26);
            this.btnCopy.TabIndex = 8;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(580, 28);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(68, 26);
            this.btnPaste.TabIndex = 9;
            this.btnPaste.Text = "Paste";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(652, 28);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(68, 26);
            this.btnForward.TabIndex = 10;
            this.btnForward.Text = "Forward";
            this.btnForward.Click += new System.EventHandler(this.btnFront_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(724, 28);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(68, 26);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "Backward";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // gbDesignTools
            // 
            this.gbDesignTools.Controls.Add(this.btnTemplate);
            this.gbDesignTools.Controls.Add(this.btnBackground);
            this.gbDesignTools.Controls.Add(this.btnGraphic);
            this.gbDesignTools.Controls.Add(this.btnText);
            this.gbDesignTools.Controls.Add(this.btnShape);
            this.gbDesignTools.Controls.Add(this.btnAddImage);
            this.gbDesignTools.Controls.Add(this.btnSound);
            this.gbDesignTools.Location = new System.Drawing.Point(4, 58);
            this.gbDesignTools.Name = "gbDesignTools";
            this.gbDesignTools.Size = new System.Drawing.Size(90, 238);
            this.gbDesignTools.TabIndex = 12;
            this.gbDesignTools.Text = "Design";
            // 
            // btnTemplate
            // 
            this.btnTemplate.Location = new System.Drawing.Point(5, 24);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(80, 26);
            this.btnTemplate.TabIndex = 0;
            this.btnTemplate.Text = "Template";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // btnBackground
            // 
            this.btnBackground.Location = new System.Drawing.Point(5, 54);
            this.btnBackground.Name = "btnBackground";
            this.btnBackground.Size = new System.Drawing.Size(80, 26);
            this.btnBackground.TabIndex = 1;
            this.btnBackground.Text = "Background";
            this.btnBackground.Click += new System.EventHandler(this.btnBackground_Click);
            // 
            // btnGraphic
            // 
            this.btnGraphic.Location = new System.Drawing.Point(5, 84);
            this.btnGraphic.Name = "btnGraphic";
            this.btnGraphic.Size = new System.Drawing.Size(80, 26);
            this.btnGraphic.TabIndex = 2;
            this.btnGraphic.Text = "Clipart";
            this.btnGraphic.Click += new System.EventHandler(this.btnGraphic_Click);
            // 
            // btnText
            // 
            this.btnText.Location = new System.Drawing.Point(5, 114);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(80, 26);
            this.btnText.TabIndex = 3;
            this.btnText.Text = "Text";
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // btnShape
            // 
            this.btnShape.Location = new System.Drawing.Point(5, 144);
            this.btnShape.Name = "btnShape";
            this.btnShape.Size = new System.Drawing.Size(80, 26);
            this.btnShape.TabIndex = 4;
            this.btnShape.Text = "Shape";
            this.btnShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnAddImage
            // 
            this.btnAddImage.Location = new System.Drawing.Point(5, 174);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(80, 26);
            this.btnAddImage.TabIndex = 5;
            this.btnAddImage.Text = "Image";
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // btnSound
            // 
            this.btnSound.Location = new System.Drawing.Point(5, 204);
            this.btnSound.Name = "btnSound";
            this.btnSound.Size = new System.Drawing.Size(80, 26);
            this.btnSound.TabIndex = 6;
            this.btnSound.Text = "Sound";
            this.btnSound.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // gbPublishTools
            // 
            this.gbPublishTools.Controls.Add(this.btnPrint);
            this.gbPublishTools.Controls.Add(this.btnExport);
            this.gbPublishTools.Controls.Add(this.btnEmail);
            this.gbPublishTools.Location = new System.Drawing.Point(4, 300);
            this.gbPublishTools.Name = "gbPublishTools";
            this.gbPublishTools.Size = new System.Drawing.Size(90, 118);
            this.gbPublishTools.TabIndex = 13;
            this.gbPublishTools.Text = "Publish";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(5, 24);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 26);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(5, 54);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 26);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(5, 84);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(80, 26);
            this.btnEmail.TabIndex = 2;
            this.btnEmail.Text = "E-mail";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(4, 424);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.Size = new System.Drawing.Size(90, 90);
            this.pbLogo.TabIndex = 14;
            this.pbLogo.TabStop = false;
            // 
            // pnlPanelHorizontalScale
            // 
            this.pnlPanelHorizontalScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.pnlPanelHorizontalScale.Location = new System.Drawing.Point(118, 58);
            this.pnlPanelHorizontalScale.Name = "pnlPanelHorizontalScale";
            this.pnlPanelHorizontalScale.Size = new System.Drawing.Size(625, 20);
            this.pnlPanelHorizontalScale.TabIndex = 15;
            this.pnlPanelHorizontalScale.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPanelHorizontalScale_Paint);
            // 
            // pnlPanelVerticalScale
            // 
            this.pnlPanelVerticalScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.pnlPanelVerticalScale.Location = new System.Drawing.Point(98, 78);
            this.pnlPanelVerticalScale.Name = "pnlPanelVerticalScale";
            this.pnlPanelVerticalScale.Size = new System.Drawing.Size(20, 527);
            this.pnlPanelVerticalScale.TabIndex = 16;
            this.pnlPanelVerticalScale.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPanelVerticalScale_Paint);
            // 
            // txtPnlMainContainer
            // 
            this.txtPnlMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.txtPnlMainContainer.Controls.Add(this.pnlMain);
            this.txtPnlMainContainer.Location = new System.Drawing.Point(118, 78);
            this.txtPnlMainContainer.Name = "txtPnlMainContainer";
            this.txtPnlMainContainer.Multiline = true;
            this.txtPnlMainContainer.Size = new System.Drawing.Size(625, 527);
            this.txtPnlMainContainer.TabIndex = 17;
            this.txtPnlMainContainer.Resize += new System.EventHandler(this.txtPnlMainContainer_Resize);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.memoLabelTextEditor);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(625, 527);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.DoubleClick += new System.EventHandler(this.pnlMain_DoubleClick);
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
            this.pnlMain.MouseEnter += new System.EventHandler(this.pnlMain_MouseEnter);
            this.pnlMain.MouseLeave += new System.EventHandler(this.pnlMain_MouseLeave);
            this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseMove);
            this.pnlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseUp);
            this.pnlMain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnlMain_PreviewKeyDown);
            this.pnlMain.Resize += new System.EventHandler(this.pnlMain_Resize);
            // 
            // memoLabelTextEditor
            // 
            this.memoLabelTextEditor.Location = new System.Drawing.Point(0, 0);
            this.memoLabelTextEditor.Name = "memoLabelTextEditor";
            this.memoLabelTextEditor.Size = new System.Drawing.Size(200, 60);
            this.memoLabelTextEditor.TabIndex = 0;
            this.memoLabelTextEditor.Visible = false;
            this.memoLabelTextEditor.Leave += new System.EventHandler(this.memoLabelTextEditor_Leave);
            this.memoLabelTextEditor.TextChanged += new System.EventHandler(this.memoLabelTextEditor_TextChanged);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right));
            this.vScrollBar1.Location = new System.Drawing.Point(743, 78);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 527);
            this.vScrollBar1.TabIndex = 18;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.hScrollBar1.Location = new System.Drawing.Point(118, 605);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(625, 17);
            this.hScrollBar1.TabIndex = 19;
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // btnSheetFront
            // 
            this.btnSheetFront.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnSheetFront.Location = new System.Drawing.Point(118, 630);
            this.btnSheetFront.Name = "btnSheetFront";
            this.btnSheetFront.Size = new System.Drawing.Size(64, 64);
            this.btnSheetFront.TabIndex = 20;
            this.btnSheetFront.Click += new System.EventHandler(this.btnSheetFront_Click);
            // 
            // btnSheetInside1
            // 
            this.btnSheetInside1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnSheetInside1.Location = new System.Drawing.Point(186, 630);
            this.btnSheetInside1.Name = "btnSheetInside1";
            this.btnSheetInside1.Size = new System.Drawing.Size(64, 64);
            this.btnSheetInside1.TabIndex = 21;
            this.btnSheetInside1.Click += new System.EventHandler(this.btnSheetInside1_Click);
            // 
            // btnSheetInside2
            // 
            this.btnSheetInside2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnSheetInside2.Location = new System.Drawing.Point(254, 630);
            this.btnSheetInside2.Name = "btnSheetInside2";
            this.btnSheetInside2.Size = new System.Drawing.Size(64, 64);
            this.btnSheetInside2.TabIndex = 22;
            this.btnSheetInside2.Click += new System.EventHandler(this.btnSheetInside2_Click);
            // 
            // btnSheetBack
            // 
            this.btnSheetBack.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnSheetBack.Location = new System.Drawing.Point(322, 630);
            this.btnSheetBack.Name = "btnSheetBack";
            this.btnSheetBack.Size = new System.Drawing.Size(64, 64);
            this.btnSheetBack.TabIndex = 23;
            this.btnSheetBack.Click += new System.EventHandler(this.btnSheetBack_Click);
            // 
            // cbInvitationCard
            // 
            this.cbInvitationCard.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.cbInvitationCard.Location = new System.Drawing.Point(396, 634);
            this.cbInvitationCard.Name = "cbInvitationCard";
            this.cbInvitationCard.Size = new System.Drawing.Size(196, 19);
            this.cbInvitationCard.TabIndex = 24;
            this.cbInvitationCard.Properties.Caption = "Invitation card (2 pages)";
            this.cbInvitationCard.CheckedChanged += new System.EventHandler(this.cbInvitationCard_CheckedChanged);
            // 
            // cbGrid
            // 
            this.cbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.cbGrid.Location = new System.Drawing.Point(396, 662);
            this.cbGrid.Name = "cbGrid";
            this.cbGrid.Size = new System.Drawing.Size(196, 19);
            this.cbGrid.TabIndex = 25;
            this.cbGrid.Properties.Caption = "Show grid";
            this.cbGrid.CheckedChanged += new System.EventHandler(this.cbGrid_CheckedChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.lblZoom.Location = new System.Drawing.Point(600, 636);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(32, 13);
            this.lblZoom.TabIndex = 26;
            this.lblZoom.Text = "Zoom:";
            // 
            // seZoom
            // 
            this.seZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.seZoom.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seZoom.Location = new System.Drawing.Point(636, 633);
            this.seZoom.Name = "seZoom";
            this.seZoom.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seZoom.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.seZoom.Properties.MinValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.seZoom.Size = new System.Drawing.Size(60, 20);
            this.seZoom.TabIndex = 27;
            this.seZoom.ValueChanged += new System.EventHandler(this.seZoom_ValueChanged);
            // 
            // lblZoomPercent
            // 
            this.lblZoomPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.lblZoomPercent.Location = new System.Drawing.Point(700, 636);
            this.lblZoomPercent.Name = "lblZoomPercent";
            this.lblZoomPercent.Size = new System.Drawing.Size(11, 13);
            this.lblZoomPercent.TabIndex = 28;
            this.lblZoomPercent.Text = "%";
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnZoomOut.Location = new System.Drawing.Point(600, 662);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(50, 23);
            this.btnZoomOut.TabIndex = 29;
            this.btnZoomOut.Text = "Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnZoomIn.Location = new System.Drawing.Point(654, 662);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(50, 23);
            this.btnZoomIn.TabIndex = 30;
            this.btnZoomIn.Text = "In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOriginal
            // 
            this.btnZoomOriginal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnZoomOriginal.Location = new System.Drawing.Point(708, 662);
            this.btnZoomOriginal.Name = "btnZoomOriginal";
            this.btnZoomOriginal.Size = new System.Drawing.Size(52, 23);
            this.btnZoomOriginal.TabIndex = 31;
            this.btnZoomOriginal.Text = "100%";
            this.btnZoomOriginal.Click += new System.EventHandler(this.btnZoomOriginal_Click);
            // 
            // pnlRightLabel
            // 
            this.pnlRightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right));
            this.pnlRightLabel.Controls.Add(this.gbLabelText);
            this.pnlRightLabel.Controls.Add(this.gbLabelFont);
            this.pnlRightLabel.Controls.Add(this.gbLabelRotateAngle);
            this.pnlRightLabel.Controls.Add(this.gbLabelOpacity);
            this.pnlRightLabel.Controls.Add(this.gbLabelFlip);
            this.pnlRightLabel.Controls.Add(this.cbLabelIsLocked);
            this.pnlRightLabel.Controls.Add(this.btnLabelDelete);
            this.pnlRightLabel.Location = new System.Drawing.Point(764, 58);
            this.pnlRightLabel.Name = "pnlRightLabel";
            this.pnlRightLabel.Size = new System.Drawing.Size(240, 640);
            this.pnlRightLabel.TabIndex = 32;
            this.pnlRightLabel.Text = "Text";
            // 
            // gbLabelText
            // 
            this.gbLabelText.Controls.Add(this.memoLabelText);
            this.gbLabelText.Controls.Add(this.btnAlignLeft);
            this.gbLabelText.Controls.Add(this.btnAlignCenter);
            this.gbLabelText.Controls.Add(this.btnAlignRight);
            this.gbLabelText.Location = new System.Drawing.Point(6, 24);
            this.gbLabelText.Name = "gbLabelText";
            this.gbLabelText.Size = new System.Drawing.Size(228, 120);
            this.gbLabelText.TabIndex = 0;
            this.gbLabelText.Text = "Text";
            // 
            // memoLabelText
            // 
            this.memoLabelText.Location = new System.Drawing.Point(8, 24);
            this.memoLabelText.Name = "memoLabelText";
            this.memoLabelText.Size = new System.Drawing.Size(212, 60);
            this.memoLabelText.TabIndex = 0;
            this.memoLabelText.TextChanged += new System.EventHandler(this.memoLabelText_TextChanged);
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.Location = new System.Drawing.Point(8, 90);
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Size = new System.Drawing.Size(66, 23);
            this.btnAlignLeft.TabIndex = 1;
            this.btnAlignLeft.Text = "Left";
            this.btnAlignLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
            // 
            // btnAlignCenter
            // 
            this.btnAlignCenter.Location = new System.Drawing.Point(81, 90);
            this.btnAlignCenter.Name = "btnAlignCenter";
            this.btnAlignCenter.Size = new System.Drawing.Size(66, 23);
            this.btnAlignCenter.TabIndex = 2;
            this.btnAlignCenter.Text = "Center";
            this.btnAlignCenter.Click += new System.EventHandler(this.btnAlignCenter_Click);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.Location = new System.Drawing.Point(154, 90);
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Size = new System.Drawing.Size(66, 23);
            this.btnAlignRight.TabIndex = 3;
            this.btnAlignRight.Text = "Right";
            this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
            // 
            // gbLabelFont
            // 
            this.gbLabelFont.Controls.Add(this.lblLabelFont);
            this.gbLabelFont.Controls.Add(this.feLabelFontName);
            this.gbLabelFont.Controls.Add(this.lblLabelSize);
            this.gbLabelFont.Controls.Add(this.txtLabelFontSize);
            this.gbLabelFont.Controls.Add(this.tbLabelFontSize);
            this.gbLabelFont.Controls.Add(this.btnLabelBold);
            this.gbLabelFont.Controls.Add(this.btnLabelItalic);
            this.gbLabelFont.Controls.Add(this.btnLabelUnderline);
            this.gbLabelFont.Controls.Add(this.btnLabelStrikeout);
            this.gbLabelFont.Controls.Add(this.lblLabelColor);
            this.gbLabelFont.Controls.Add(this.ceLabelColor);
            this.gbLabelFont.Location = new System.Drawing.Point(6, 148);
            this.gbLabelFont.Name = "gbLabelFont";
            this.gbLabelFont.Size = new System.Drawing.Size(228, 160);
            this.gbLabelFont.TabIndex = 1;
            this.gbLabelFont.Text = "Font";
            // 
            // lblLabelFont
            // 
            this.lblLabelFont.Location = new System.Drawing.Point(8, 27);
            this.lblLabelFont.Name = "lblLabelFont";
            this.lblLabelFont.Size = new System.Drawing.Size(32, 13);
            this.lblLabelFont.TabIndex = 0;
            this.lblLabelFont.Text = "Name:";
            // 
            // feLabelFontName
            // 
            this.feLabelFontName.Location = new System.Drawing.Point(50, 24);
            this.feLabelFontName.Name = "feLabelFontName";
            this.feLabelFontName.Size = new System.Drawing.Size(170, 20);
            this.feLabelFontName.TabIndex = 1;
            this.feLabelFontName.TextChanged += new System.EventHandler(this.feLabelFontName_TextChanged);
            // 
            // lblLabelSize
            // 
            this.lblLabelSize.Location = new System.Drawing.Point(8, 55);
            this.lblLabelSize.Name = "lblLabelSize";
            this.lblLabelSize.Size = new System.Drawing.Size(24, 13);
            this.lblLabelSize.TabIndex = 2;
            this.lblLabelSize.Text = "Size:";
            // 
            // txtLabelFontSize
            // 
            this.txtLabelFontSize.Location = new System.Drawing.Point(50, 52);
            this.txtLabelFontSize.Name = "txtLabelFontSize";
            this.txtLabelFontSize.Size = new System.Drawing.Size(40, 20);
            this.txtLabelFontSize.TabIndex = 3;
            this.txtLabelFontSize.TextChanged += new System.EventHandler(this.txtLabelFontSize_TextChanged);
            // 
            // tbLabelFontSize
            // 
            this.tbLabelFontSize.Location = new System.Drawing.Point(94, 46);
            this.tbLabelFontSize.Name = "tbLabelFontSize";
            this.tbLabelFontSize.Properties.Maximum = 200;
            this.tbLabelFontSize.Properties.Minimum = 1;
            this.tbLabelFontSize.Size = new System.Drawing.Size(126, 45);
            this.tbLabelFontSize.TabIndex = 4;
            this.tbLabelFontSize.ValueChanged += new System.EventHandler(this.tbLabelFontSize_ValueChanged);
            // 
            // btnLabelBold
            // 
            this.btnLabelBold.Location = new System.Drawing.Point(8, 98);
            this.btnLabelBold.Name = "btnLabelBold";
            this.btnLabelBold.Size = new System.Drawing.Size(30, 23);
            this.btnLabelBold.TabIndex = 5;
            this.btnLabelBold.Text = "B";
            this.btnLabelBold.Click += new System.EventHandler(this.btnLabelBold_Click);
            // 
            // btnLabelItalic
            // 
            this.btnLabelItalic.Location = new System.Drawing.Point(42, 98);
            this.btnLabelItalic.Name = "btnLabelItalic";
            this.btnLabelItalic.Size = new System.Drawing.Size(30, 23);
            this.btnLabelItalic.TabIndex = 6;
            this.btnLabelItalic.Text = "I";
            this.btnLabelItalic.Click += new System.EventHandler(this.btnLabelItalic_Click);
            // 
            // btnLabelUnderline
            // 
            this.btnLabelUnderline.Location = new System.Drawing.Point(76, 98);
            this.btnLabelUnderline.Name = "btnLabelUnderline";
            this.btnLabelUnderline.Size = new System.Drawing.Size(30, 23);
            this.btnLabelUnderline.TabIndex = 7;
            this.btnLabelUnderline.Text = "U";
            this.btnLabelUnderline.Click += new System.EventHandler(this.btnLabelUnderline_Click);
            // 
            // btnLabelStrikeout
            // 
            this.btnLabelStrikeout.Location = new System.Drawing.Point(110, 98);
            this.btnLabelStrikeout.Name = "btnLabelStrikeout";
            this.btnLabelStrikeout.Size = new System.Drawing.Size(30, 23);
            this.btnLabelStrikeout.TabIndex = 8;
            this.btnLabelStrikeout.Text = "S";
            this.btnLabelStrikeout.Click += new System.EventHandler(this.btnLabelStrikeout_Click);
            // 
            // lblLabelColor
            // 
            this.lblLabelColor.Location = new System.Drawing.Point(8, 133);
            this.lblLabelColor.Name = "lblLabelColor";
            this.lblLabelColor.Size = new System.Drawing.Size(32, 13);
            this.lblLabelColor.TabIndex = 9;
            this.lblLabelColor.Text = "Color:";
            // 
            // ceLabelColor
            // 
            this.ceLabelColor.Location = new System.Drawing.Point(50, 130);
            this.ceLabelColor.Name = "ceLabelColor";
            this.ceLabelColor.Size = new System.Drawing.Size(170, 20);
            this.ceLabelColor.TabIndex = 10;
            this.ceLabelColor.Click += new System.EventHandler(this.ceLabelColor_Click);
            this.ceLabelColor.EditValueChanged += new System.EventHandler(this.ceLabelColor_EditValueChanged);
            // 
            // gbLabelRotateAngle
            // 
            this.gbLabelRotateAngle.Controls.Add(this.lblLabelRotate);
            this.gbLabelRotateAngle.Controls.Add(this.txtLabelRotateAngle);
            this.gbLabelRotateAngle.Controls.Add(this.tbLabelRotateAngle);
            this.gbLabelRotateAngle.Location = new System.Drawing.Point(6, 312);
            this.gbLabelRotateAngle.Name = "gbLabelRotateAngle";
            this.gbLabelRotateAngle.Size = new System.Drawing.Size(228, 80);
            this.gbLabelRotateAngle.TabIndex = 2;
            this.gbLabelRotateAngle.Text = "Rotate";
            // 
            // lblLabelRotate
            // 
            this.lblLabelRotate.Location = new System.Drawing.Point(8, 33);
            this.lblLabelRotate.Name = "lblLabelRotate";
            this.lblLabelRotate.Size = new System.Drawing.Size(34, 13);
            this.lblLabelRotate.TabIndex = 0;
            this.lblLabelRotate.Text = "Angle:";
            // 
            // txtLabelRotateAngle
            // 
            this.txtLabelRotateAngle.Location = new System.Drawing.Point(50, 30);
            this.txtLabelRotateAngle.Name = "txtLabelRotateAngle";
            this.txtLabelRotateAngle.Size = new System.Drawing.Size(40, 20);
            this.txtLabelRotateAngle.TabIndex = 1;
            this.txtLabelRotateAngle.TextChanged += new System.EventHandler(this.txtLabelRotateAngle_TextChanged);
            // 
            // tbLabelRotateAngle
            // 
            this.tbLabelRotateAngle.Location = new System.Drawing.Point(94, 24);
            this.tbLabelRotateAngle.Name = "tbLabelRotateAngle";
            this.tbLabelRotateAngle.Properties.Maximum = 360;
            this.tbLabelRotateAngle.Properties.Minimum = 0;
            this.tbLabelRotateAngle.Size = new System.Drawing.Size(126, 45);
            this.tbLabelRotateAngle.TabIndex = 2;
            this.tbLabelRotateAngle.ValueChanged += new System.EventHandler(this.tbLabelRotateAngle_ValueChanged);
            // 
            // gbLabelOpacity
            // 
            this.gbLabelOpacity.Controls.Add(this.tbLabelOpacity);
            this.gbLabelOpacity.Location = new System.Drawing.Point(6, 396);
            this.gbLabelOpacity.Name = "gbLabelOpacity";
            this.gbLabelOpacity.Size = new System.Drawing.Size(228, 76);
            this.gbLabelOpacity.TabIndex = 3;
            this.gbLabelOpacity.Text = "Opacity";
            // 
            // tbLabelOpacity
            // 
            this.tbLabelOpacity.Location = new System.Drawing.Point(8, 24);
            this.tbLabelOpacity.Name = "tbLabelOpacity";
            this.tbLabelOpacity.Properties.Maximum = 255;
            this.tbLabelOpacity.Properties.Minimum = 0;
            this.tbLabelOpacity.Size = new System.Drawing.Size(212, 45);
            this.tbLabelOpacity.TabIndex = 0;
            this.tbLabelOpacity.ValueChanged += new System.EventHandler(this.tbLabelOpacity_ValueChanged);
            // 
            // gbLabelFlip
            // 
            this.gbLabelFlip.Controls.Add(this.cbLabelFlipHorizontal);
            this.gbLabelFlip.Controls.Add(this.cbLabelFlipVertical);
            this.gbLabelFlip.Location = new System.Drawing.Point(6, 476);
            this.gbLabelFlip.Name = "gbLabelFlip";
            this.gbLabelFlip.Size = new System.Drawing.Size(228, 52);
            this.gbLabelFlip.TabIndex = 4;
            this.gbLabelFlip.Text = "Flip";
            // 
            // cbLabelFlipHorizontal
            // 
            this.cbLabelFlipHorizontal.Location = new System.Drawing.Point(8, 24);
            this.cbLabelFlipHorizontal.Name = "cbLabelFlipHorizontal";
            this.cbLabelFlipHorizontal.Size = new System.Drawing.Size(100, 19);
            this.cbLabelFlipHorizontal.TabIndex = 0;
            this.cbLabelFlipHorizontal.Properties.Caption = "Horizontal";
            this.cbLabelFlipHorizontal.CheckedChanged += new System.EventHandler(this.cbLabelFlipHorizontal_CheckedChanged);
            // 
            // cbLabelFlipVertical
            // 
            this.cbLabelFlipVertical.Location = new System.Drawing.Point(116, 24);
            this.cbLabelFlipVertical.Name = "cbLabelFlipVertical";
            this.cbLabelFlipVertical.Size = new System.Drawing.Size(100, 19);
            this.cbLabelFlipVertical.TabIndex = 1;
            this.cbLabelFlipVertical.Properties.Caption = "Vertical";
            this.cbLabelFlipVertical.CheckedChanged += new System.EventHandler(this.cbLabelFlipVertical_CheckedChanged);
            // 
            // cbLabelIsLocked
            // 
            this.cbLabelIsLocked.Location = new System.Drawing.Point(8, 540);
            this.cbLabelIsLocked.Name = "cbLabelIsLocked";
            this.cbLabelIsLocked.Size = new System.Drawing.Size(100, 19);
            this.cbLabelIsLocked.TabIndex = 5;
            this.cbLabelIsLocked.Properties.Caption = "Locked";
            this.cbLabelIsLocked.CheckedChanged += new System.EventHandler(this.cbLabelIsLocked_CheckedChanged);
            // 
            // btnLabelDelete
            // 
            this.btnLabelDelete.Location = new System.Drawing.Point(146, 538);
            this.btnLabelDelete.Name = "btnLabelDelete";
            this.btnLabelDelete.Size = new System.Drawing.Size(88, 23);
            this.btnLabelDelete.TabIndex = 6;
            this.btnLabelDelete.Text = "Delete";
            this.btnLabelDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlRightIcon
            // 
            this.pnlRightIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right));
            this.pnlRightIcon.Controls.Add(this.gbLocationAndSize);
            this.pnlRightIcon.Controls.Add(this.gbIconRotateAngle);
            this.pnlRightIcon.Controls.Add(this.gbIconOpacity);
            this.pnlRightIcon.Controls.Add(this.gbIconFlip);
            this.pnlRightIcon.Controls.Add(this.cbIconIsLocked);
            this.pnlRightIcon.Controls.Add(this.btnIconDelete);
            this.pnlRightIcon.Location = new System.Drawing.Point(764, 58);
            this.pnlRightIcon.Name = "pnlRightIcon";
            this.pnlRightIcon.Size = new System.Drawing.Size(240, 640);
            this.pnlRightIcon.TabIndex = 33;
            this.pnlRightIcon.Text = "Clipart / Image";
            // 
            // gbLocationAndSize
            // 
            this.gbLocationAndSize.Controls.Add(this.lblIconLeft);
            this.gbLocationAndSize.Controls.Add(this.txtIconLeft);
            this.gbLocationAndSize.Controls.Add(this.lblIconTop);
            this.gbLocationAndSize.Controls.Add(this.txtIconTop);
            this.gbLocationAndSize.Controls.Add(this.lblIconWidth);
            this.gbLocationAndSize.Controls.Add(this.txtIconWidth);
            this.gbLocationAndSize.Controls.Add(this.lblIconHeight);
            this.gbLocationAndSize.Controls.Add(this.txtIconHeight);
            this.gbLocationAndSize.Controls.Add(this.cbIconLockRatio);
            this.gbLocationAndSize.Controls.Add(this.btnIconResetSize);
            this.gbLocationAndSize.Location = new System.Drawing.Point(6, 24);
            this.gbLocationAndSize.Name = "gbLocationAndSize";
            this.gbLocationAndSize.Size = new System.Drawing.Size(228, 110);
            this.gbLocationAndSize.TabIndex = 0;
            this.gbLocationAndSize.Text = "Location and size";
            // 
            // lblIconLeft
            // 
            this.lblIconLeft.Location = new System.Drawing.Point(8, 27);
            this.lblIconLeft.Name = "lblIconLeft";
            this.lblIconLeft.Size = new System.Drawing.Size(28, 13);
            this.lblIconLeft.TabIndex = 0;
            this.lblIconLeft.Text = "Left:";
            // 
            // txtIconLeft
            // 
            this.txtIconLeft.Location = new System.Drawing.Point(50, 24);
            this.txtIconLeft.Name = "txtIconLeft";
            this.txtIconLeft.Size = new System.Drawing.Size(60, 20);
            this.txtIconLeft.TabIndex = 1;
            this.txtIconLeft.TextChanged += new System.EventHandler(this.txtIconLeft_TextChanged);
            // 
            // lblIconTop
            // 
            this.lblIconTop.Location = new System.Drawing.Point(118, 27);
            this.lblIconTop.Name = "lblIconTop";
            this.lblIconTop.Size = new System.Drawing.Size(26, 13);
            this.lblIconTop.TabIndex = 2;
            this.lblIconTop.Text = "Top:";
            // 
            // txtIconTop
            // 
            this.txtIconTop.Location = new System.Drawing.Point(160, 24);
            this.txtIconTop.Name = "txtIconTop";
            this.txtIconTop.Size = new System.Drawing.Size(60, 20);
            this.txtIconTop.TabIndex = 3;
            this.txtIconTop.TextChanged += new System.EventHandler(this.txtIconTop_TextChanged);
            // 
            // lblIconWidth
            // 
            this.lblIconWidth.Location = new System.Drawing.Point(8, 53);
            this.lblIconWidth.Name = "lblIconWidth";
            this.lblIconWidth.Size = new System.Drawing.Size(36, 13);
            this.lblIconWidth.TabIndex = 4;
            this.lblIconWidth.Text = "Width:";
            // 
            // txtIconWidth
            // 
            this.txtIconWidth.Location = new System.Drawing.Point(50, 50);
            this.txtIconWidth.Name = "txtIconWidth";
            this.txtIconWidth.Size = new System.Drawing.Size(60, 20);
            this.txtIconWidth.TabIndex = 5;
            this.txtIconWidth.TextChanged += new System.EventHandler(this.txtIconWidth_TextChanged);
            // 
            // lblIconHeight
            // 
            this.lblIconHeight.Location = new System.Drawing.Point(118, 53);
            this.lblIconHeight.Name = "lblIconHeight";
            this.lblIconHeight.Size = new System.Drawing.Size(38, 13);
            this.lblIconHeight.TabIndex = 6;
            this.lblIconHeight.Text = "Height:";
            // 
            // txtIconHeight
            // 
            this.txtIconHeight.Location = new System.Drawing.Point(160, 50);
            this.txtIconHeight.Name = "txtIconHeight";
            this.txtIconHeight.Size = new System.Drawing.Size(60, 20);
            this.txtIconHeight.TabIndex = 7;
            this.txtIconHeight.TextChanged += new System.EventHandler(this.txtIconHeight_TextChanged);
            // 
            // cbIconLockRatio
            // 
            this.cbIconLockRatio.Location = new System.Drawing.Point(8, 80);
            this.cbIconLockRatio.Name = "cbIconLockRatio";
            this.cbIconLockRatio.Size = new System.Drawing.Size(100, 19);
            this.cbIconLockRatio.TabIndex = 8;
            this.cbIconLockRatio.Properties.Caption = "Lock ratio";
            this.cbIconLockRatio.CheckedChanged += new System.EventHandler(this.cbIconLockRatio_CheckedChanged);
            // 
            // btnIconResetSize
            // 
            this.btnIconResetSize.Location = new System.Drawing.Point(132, 78);
            this.btnIconResetSize.Name = "btnIconResetSize";
            this.btnIconResetSize.Size = new System.Drawing.Size(88, 23);
            this.btnIconResetSize.TabIndex = 9;
            this.btnIconResetSize.Text = "Reset size";
            this.btnIconResetSize.Click += new System.EventHandler(this.btnIconResetSize_Click);
            // 
            // gbIconRotateAngle
            // 
            this.gbIconRotateAngle.Controls.Add(this.lblIconRotateAngle);
            this.gbIconRotateAngle.Controls.Add(this.txtIconRotateAngle);
            this.gbIconRotateAngle.Controls.Add(this.tbIconRotateAngle);
            this.gbIconRotateAngle.Location = new System.Drawing.Point(6, 138);
            this.gbIconRotateAngle.Name = "gbIconRotateAngle";
            this.gbIconRotateAngle.Size = new System.Drawing.Size(228, 80);
            this.gbIconRotateAngle.TabIndex = 1;
            this.gbIconRotateAngle.Text = "Rotate";
            // 
            // lblIconRotateAngle
            // 
            this.lblIconRotateAngle.Location = new System.Drawing.Point(8, 33);
            this.lblIconRotateAngle.Name = "lblIconRotateAngle";
            this.lblIconRotateAngle.Size = new System.Drawing.Size(34, 13);
            this.lblIconRotateAngle.TabIndex = 0;
            this.lblIconRotateAngle.Text = "Angle:";
            // 
            // txtIconRotateAngle
            // 
            this.txtIconRotateAngle.Location = new System.Drawing.Point(50, 30);
            this.txtIconRotateAngle.Name = "txtIconRotateAngle";
            this.txtIconRotateAngle.Size = new System.Drawing.Size(40, 20);
            this.txtIconRotateAngle.TabIndex = 1;
            this.txtIconRotateAngle.TextChanged += new System.EventHandler(this.txtIconRotateAngle_TextChanged);
            // 
            // tbIconRotateAngle
            // 
            this.tbIconRotateAngle.Location = new System.Drawing.Point(94, 24);
            this.tbIconRotateAngle.Name = "tbIconRotateAngle";
            this.tbIconRotateAngle.Properties.Maximum = 360;
            this.tbIconRotateAngle.Properties.Minimum = 0;
            this.tbIconRotateAngle.Size = new System.Drawing.Size(126, 45);
            this.tbIconRotateAngle.TabIndex = 2;
            this.tbIconRotateAngle.ValueChanged += new System.EventHandler(this.tbIconRotateAngle_ValueChanged);
            // 
            // gbIconOpacity
            // 
            this.gbIconOpacity.Controls.Add(this.tbIconOpacity);
            this.gbIconOpacity.Location = new System.Drawing.Point(6, 222);
            this.gbIconOpacity.Name = "gbIconOpacity";
            this.gbIconOpacity.Size = new System.Drawing.Size(228, 76);
            this.gbIconOpacity.TabIndex = 2;
            this.gbIconOpacity.Text = "Opacity";
            // 
            // tbIconOpacity
            // 
            this.tbIconOpacity.Location = new System.Drawing.Point(8, 24);
            this.tbIconOpacity.Name = "tbIconOpacity";
            this.tbIconOpacity.Properties.Maximum = 255;
            this.tbIconOpacity.Properties.Minimum = 0;
            this.tbIconOpacity.Size = new System.Drawing.Size(212, 45);
            this.tbIconOpacity.TabIndex = 0;
            this.tbIconOpacity.ValueChanged += new System.EventHandler(this.tbIconOpacity_ValueChanged);
            // 
            // gbIconFlip
            // 
            this.gbIconFlip.Controls.Add(this.cbIconFlipHorizontal);
            this.gbIconFlip.Controls.Add(this.cbIconFlipVertical);
            this.gbIconFlip.Location = new System.Drawing.Point(6, 302);
            this.gbIconFlip.Name = "gbIconFlip";
            this.gbIconFlip.Size = new System.Drawing.Size(228, 52);
            this.gbIconFlip.TabIndex = 3;
            this.gbIconFlip.Text = "Flip";
            // 
            // cbIconFlipHorizontal
            // 
            this.cbIconFlipHorizontal.Location = new System.Drawing.Point(8, 24);
            this.cbIconFlipHorizontal.Name = "cbIconFlipHorizontal";
            this.cbIconFlipHorizontal.Size = new System.Drawing.Size(100, 19);
            this.cbIconFlipHorizontal.TabIndex = 0;
            this.cbIconFlipHorizontal.Properties.Caption = "Horizontal";
            this.cbIconFlipHorizontal.CheckedChanged += new System.EventHandler(this.cbIconFlipHorizontal_CheckedChanged);
            // 
            // cbIconFlipVertical
            // 
            this.cbIconFlipVertical.Location = new System.Drawing.Point(116, 24);
            this.cbIconFlipVertical.Name = "cbIconFlipVertical";
            this.cbIconFlipVertical.Size = new System.Drawing.Size(100, 19);
            this.cbIconFlipVertical.TabIndex = 1;
            this.cbIconFlipVertical.Properties.Caption = "Vertical";
            this.cbIconFlipVertical.CheckedChanged += new System.EventHandler(this.cbIconFlipVertical_CheckedChanged);
            // 
            // cbIconIsLocked
            // 
            this.cbIconIsLocked.Location = new System.Drawing.Point(8, 366);
            this.cbIconIsLocked.Name = "cbIconIsLocked";
            this.cbIconIsLocked.Size = new System.Drawing.Size(100, 19);
            this.cbIconIsLocked.TabIndex = 4;
            this.cbIconIsLocked.Properties.Caption = "Locked";
            this.cbIconIsLocked.CheckedChanged += new System.EventHandler(this.cbIconIsLocked_CheckedChanged);
            // 
            // btnIconDelete
            // 
            this.btnIconDelete.Location = new System.Drawing.Point(146, 364);
            this.btnIconDelete.Name = "btnIconDelete";
            this.btnIconDelete.Size = new System.Drawing.Size(88, 23);
            this.btnIconDelete.TabIndex = 5;
            this.btnIconDelete.Text = "Delete";
            this.btnIconDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlRightShape
            // 
            this.pnlRightShape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right));
            this.pnlRightShape.Controls.Add(this.gbShapeLocationAndSize);
            this.pnlRightShape.Controls.Add(this.gbShapeRotate);
            this.pnlRightShape.Controls.Add(this.gbShapeOpacityAndColor);
            this.pnlRightShape.Controls.Add(this.gbShapeFlip);
            this.pnlRightShape.Controls.Add(this.cbShapeIsLocked);
            this.pnlRightShape.Controls.Add(this.btnShapeDelete);
            this.pnlRightShape.Location = new System.Drawing.Point(764, 58);
            this.pnlRightShape.Name = "pnlRightShape";
            this.pnlRightShape.Size = new System.Drawing.Size(240, 640);
            this.pnlRightShape.TabIndex = 34;
            this.pnlRightShape.Text = "Shape";
            // 
            // gbShapeLocationAndSize
            // 
            this.gbShapeLocationAndSize.Controls.Add(this.lblShapeLeft);
            this.gbShapeLocationAndSize.Controls.Add(this.txtShapeLeft);
            this.gbShapeLocationAndSize.Controls.Add(this.lblShapeTop);
            this.gbShapeLocationAndSize.Controls.Add(this.txtShapeTop);
            this.gbShapeLocationAndSize.Controls.Add(this.lblShapeWidth);
            this.gbShapeLocationAndSize.Controls.Add(this.txtShapeWidth);
            this.gbShapeLocationAndSize.Controls.Add(this.lblShapeHeight);
            this.gbShapeLocationAndSize.Controls.Add(this.txtShapeHeight);
            this.gbShapeLocationAndSize.Controls.Add(this.cbShapeLockRatio);
            this.gbShapeLocationAndSize.Controls.Add(this.btnShapeResetSize);
            this.gbShapeLocationAndSize.Location = new System.Drawing.Point(6, 24);
            this.gbShapeLocationAndSize.Name = "gbShapeLocationAndSize";
            this.gbShapeLocationAndSize.Size = new System.Drawing.Size(228, 110);
            this.gbShapeLocationAndSize.TabIndex = 0;
            this.gbShapeLocationAndSize.Text = "Location and size";
            // 
            // lblShapeLeft
            // 
            this.lblShapeLeft.Location = new System.Drawing.Point(8, 27);
            this.lblShapeLeft.Name = "lblShapeLeft";
            this.lblShapeLeft.Size = new System.Drawing.Size(28, 13);
            this.lblShapeLeft.TabIndex = 0;
            this.lblShapeLeft.Text = "Left:";
            // 
            // txtShapeLeft
            // 
            this.txtShapeLeft.Location = new System.Drawing.Point(50, 24);
            this.txtShapeLeft.Name = "txtShapeLeft";
            this.txtShapeLeft.Size = new System.Drawing.Size(60, 20);
            this.txtShapeLeft.TabIndex = 1;
            this.txtShapeLeft.TextChanged += new System.EventHandler(this.txtShapeLeft_TextChanged);
            // 
            // lblShapeTop
            // 
            this.lblShapeTop.Location = new System.Drawing.Point(118, 27);
            this.lblShapeTop.Name = "lblShapeTop";
            this.lblShapeTop.Size = new System.Drawing.Size(26, 13);
            this.lblShapeTop.TabIndex = 2;
            this.lblShapeTop.Text = "Top:";
            // 
            // txtShapeTop
            // 
            this.txtShapeTop.Location = new System.Drawing.Point(160, 24);
            this.txtShapeTop.Name = "txtShapeTop";
            this.txtShapeTop.Size = new System.Drawing.Size(60, 20);
            this.txtShapeTop.TabIndex = 3;
            this.txtShapeTop.TextChanged += new System.EventHandler(this.txtShapeTop_TextChanged);
            // 
            // lblShapeWidth
            // 
            this.lblShapeWidth.Location = new System.Drawing.Point(8, 53);
            this.lblShapeWidth.Name = "lblShapeWidth";
            this.lblShapeWidth.Size = new System.Drawing.Size(36, 13);
            this.lblShapeWidth.TabIndex = 4;
            this.lblShapeWidth.Text = "Width:";
            // 
            // txtShapeWidth
            // 
            this.txtShapeWidth.Location = new System.Drawing.Point(50, 50);
            this.txtShapeWidth.Name = "txtShapeWidth";
            this.txtShapeWidth.Size = new System.Drawing.Size(60, 20);
            this.txtShapeWidth.TabIndex = 5;
            this.txtShapeWidth.TextChanged += new System.EventHandler(this.txtShapeWidth_TextChanged);
            // 
            // lblShapeHeight
            // 
            this.lblShapeHeight.Location = new System.Drawing.Point(118, 53);
            this.lblShapeHeight.Name = "lblShapeHeight";
            this.lblShapeHeight.Size = new System.Drawing.Size(38, 13);
            this.lblShapeHeight.TabIndex = 6;
            this.lblShapeHeight.Text = "Height:";
            // 
            // txtShapeHeight
            // 
            this.txtShapeHeight.Location = new System.Drawing.Point(160, 50);
            this.txtShapeHeight.Name = "txtShapeHeight";
            this.txtShapeHeight.Size = new System.Drawing.Size(60, 20);
            this.txtShapeHeight.TabIndex = 7;
            this.txtShapeHeight.TextChanged += new System.EventHandler(this.txtShapeHeight_TextChanged);
            // 
            // cbShapeLockRatio
            // 
            this.cbShapeLockRatio.Location = new System.Drawing.Point(8, 80);
            this.cbShapeLockRatio.Name = "cbShapeLockRatio";
            this.cbShapeLockRatio.Size = new System.Drawing.Size(100, 19);
            this.cbShapeLockRatio.TabIndex = 8;
            this.cbShapeLockRatio.Properties.Caption = "Lock ratio";
            this.cbShapeLockRatio.CheckedChanged += new System.EventHandler(this.cbShapeLockRatio_CheckedChanged);
            // 
            // btnShapeResetSize
            // 
            this.btnShapeResetSize.Location = new System.Drawing.Point(132, 78);
            this.btnShapeResetSize.Name = "btnShapeResetSize";
            this.btnShapeResetSize.Size = new System.Drawing.Size(88, 23);
            this.btnShapeResetSize.TabIndex = 9;
            this.btnShapeResetSize.Text = "Reset size";
            this.btnShapeResetSize.Click += new System.EventHandler(this.btnShapeResetSize_Click);
            // 
            // gbShapeRotate
            // 
            this.gbShapeRotate.Controls.Add(this.lblShapeRotate);
            this.gbShapeRotate.Controls.Add(this.txtShapeRotateAngle);
            this.gbShapeRotate.Controls.Add(this.tbShapeRotateAngle);
            this.gbShapeRotate.Location = new System.Drawing.Point(6, 138);
            this.gbShapeRotate.Name = "gbShapeRotate";
            this.gbShapeRotate.Size = new System.Drawing.Size(228, 80);
            this.gbShapeRotate.TabIndex = 1;
            this.gbShapeRotate.Text = "Rotate";
            // 
            // lblShapeRotate
            // 
            this.lblShapeRotate.Location = new System.Drawing.Point(8, 33);
            this.lblShapeRotate.Name = "lblShapeRotate";
            this.lblShapeRotate.Size = new System.Drawing.Size(34, 13);
            this.lblShapeRotate.TabIndex = 0;
            this.lblShapeRotate.Text = "Angle:";
            // 
            // txtShapeRotateAngle
            // 
            this.txtShapeRotateAngle.Location = new System.Drawing.Point(50, 30);
            this.txtShapeRotateAngle.Name = "txtShapeRotateAngle";
            this.txtShapeRotateAngle.Size = new System.Drawing.Size(40, 20);
            this.txtShapeRotateAngle.TabIndex = 1;
            this.txtShapeRotateAngle.TextChanged += new System.EventHandler(this.txtShapeRotateAngle_TextChanged);
            // 
            // tbShapeRotateAngle
            // 
            this.tbShapeRotateAngle.Location = new System.Drawing.Point(94, 24);
            this.tbShapeRotateAngle.Name = "tbShapeRotateAngle";
            this.tbShapeRotateAngle.Properties.Maximum = 360;
            this.tbShapeRotateAngle.Properties.Minimum = 0;
            this.tbShapeRotateAngle.Size = new System.Drawing.Size(126, 45);
            this.tbShapeRotateAngle.TabIndex = 2;
            this.tbShapeRotateAngle.ValueChanged += new System.EventHandler(this.tbShapeRotateAngle_ValueChanged);
            // 
            // gbShapeOpacityAndColor
            // 
            this.gbShapeOpacityAndColor.Controls.Add(this.tbShapeOpacity);
            this.gbShapeOpacityAndColor.Controls.Add(this.lblShapeColor);
            this.gbShapeOpacityAndColor.Controls.Add(this.ceShapeColor);
            this.gbShapeOpacityAndColor.Location = new System.Drawing.Point(6, 222);
            this.gbShapeOpacityAndColor.Name = "gbShapeOpacityAndColor";
            this.gbShapeOpacityAndColor.Size = new System.Drawing.Size(228, 104);
            this.gbShapeOpacityAndColor.TabIndex = 2;
            this.gbShapeOpacityAndColor.Text = "Opacity and color";
            // 
            // tbShapeOpacity
            // 
            this.tbShapeOpacity.Location = new System.Drawing.Point(8, 24);
            this.tbShapeOpacity.Name = "tbShapeOpacity";
            this.tbShapeOpacity.Properties.Maximum = 255;
            this.tbShapeOpacity.Properties.Minimum = 0;
            this.tbShapeOpacity.Size = new System.Drawing.Size(212, 45);
            this.tbShapeOpacity.TabIndex = 0;
            this.tbShapeOpacity.ValueChanged += new System.EventHandler(this.tbShapeOpacity_ValueChanged);
            // 
            // lblShapeColor
            // 
            this.lblShapeColor.Location = new System.Drawing.Point(8, 77);
            this.lblShapeColor.Name = "lblShapeColor";
            this.lblShapeColor.Size = new System.Drawing.Size(32, 13);
            this.lblShapeColor.TabIndex = 1;
            this.lblShapeColor.Text = "Color:";
            // 
            // ceShapeColor
            // 
            this.ceShapeColor.Location = new System.Drawing.Point(50, 74);
            this.ceShapeColor.Name = "ceShapeColor";
            this.ceShapeColor.Size = new System.Drawing.Size(170, 20);
            this.ceShapeColor.TabIndex = 2;
            this.ceShapeColor.Click += new System.EventHandler(this.ceShapeColor_Click);
            this.ceShapeColor.EditValueChanged += new System.EventHandler(this.ceShapeColor_EditValueChanged);
            // 
            // gbShapeFlip
            // 
            this.gbShapeFlip.Controls.Add(this.cbShapeFlipHorizontal);
            this.gbShapeFlip.Controls.Add(this.cbShapeFlipVertical);
            this.gbShapeFlip.Location = new System.Drawing.Point(6, 330);
            this.gbShapeFlip.Name = "gbShapeFlip";
            this.gbShapeFlip.Size = new System.Drawing.Size(228, 52);
            this.gbShapeFlip.TabIndex = 3;
            this.gbShapeFlip.Text = "Flip";
            // 
            // cbShapeFlipHorizontal
            // 
            this.cbShapeFlipHorizontal.Location = new System.Drawing.Point(8, 24);
            this.cbShapeFlipHorizontal.Name = "cbShapeFlipHorizontal";
            this.cbShapeFlipHorizontal.Size = new System.Drawing.Size(100, 19);
            this.cbShapeFlipHorizontal.TabIndex = 0;
            this.cbShapeFlipHorizontal.Properties.Caption = "Horizontal";
            this.cbShapeFlipHorizontal.CheckedChanged += new System.EventHandler(this.cbShapeFlipHorizontal_CheckedChanged);
            // 
            // cbShapeFlipVertical
            // 
            this.cbShapeFlipVertical.Location = new System.Drawing.Point(116, 24);
            this.cbShapeFlipVertical.Name = "cbShapeFlipVertical";
            this.cbShapeFlipVertical.Size = new System.Drawing.Size(100, 19);
            this.cbShapeFlipVertical.TabIndex = 1;
            this.cbShapeFlipVertical.Properties.Caption = "Vertical";
            this.cbShapeFlipVertical.CheckedChanged += new System.EventHandler(this.cbShapeFlipVertical_CheckedChanged);
            // 
            // cbShapeIsLocked
            // 
            this.cbShapeIsLocked.Location = new System.Drawing.Point(8, 394);
            this.cbShapeIsLocked.Name = "cbShapeIsLocked";
            this.cbShapeIsLocked.Size = new System.Drawing.Size(100, 19);
            this.cbShapeIsLocked.TabIndex = 4;
            this.cbShapeIsLocked.Properties.Caption = "Locked";
            this.cbShapeIsLocked.CheckedChanged += new System.EventHandler(this.cbShapeIsLocked_CheckedChanged);
            // 
            // btnShapeDelete
            // 
            this.btnShapeDelete.Location = new System.Drawing.Point(146, 392);
            this.btnShapeDelete.Name = "btnShapeDelete";
            this.btnShapeDelete.Size = new System.Drawing.Size(88, 23);
            this.btnShapeDelete.TabIndex = 5;
            this.btnShapeDelete.Text = "Delete";
            this.btnShapeDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlRightBackground
            // 
            this.pnlRightBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right));
            this.pnlRightBackground.Controls.Add(this.btnBackgroundLibrary);
            this.pnlRightBackground.Controls.Add(this.btnBackgroundDelete);
            this.pnlRightBackground.Controls.Add(this.btnBackgroundDeleteBorder);
            this.pnlRightBackground.Controls.Add(this.gbBackgroundColor);
            this.pnlRightBackground.Controls.Add(this.gbBackgroundFlip);
            this.pnlRightBackground.Location = new System.Drawing.Point(764, 58);
            this.pnlRightBackground.Name = "pnlRightBackground";
            this.pnlRightBackground.Size = new System.Drawing.Size(240, 640);
            this.pnlRightBackground.TabIndex = 35;
            this.pnlRightBackground.Text = "Background";
            // 
            // btnBackgroundLibrary
            // 
            this.btnBackgroundLibrary.Location = new System.Drawing.Point(8, 26);
            this.btnBackgroundLibrary.Name = "btnBackgroundLibrary";
            this.btnBackgroundLibrary.Size = new System.Drawing.Size(224, 23);
            this.btnBackgroundLibrary.TabIndex = 0;
            this.btnBackgroundLibrary.Text = "Background library...";
            this.btnBackgroundLibrary.Click += new System.EventHandler(this.btnBackground_Click);
            // 
            // btnBackgroundDelete
            // 
            this.btnBackgroundDelete.Location = new System.Drawing.Point(8, 54);
            this.btnBackgroundDelete.Name = "btnBackgroundDelete";
            this.btnBackgroundDelete.Size = new System.Drawing.Size(110, 23);
            this.btnBackgroundDelete.TabIndex = 1;
            this.btnBackgroundDelete.Text = "Delete image";
            this.btnBackgroundDelete.Click += new System.EventHandler(this.btnBackgroundDelete_Click);
            // 
            // btnBackgroundDeleteBorder
            // 
            this.btnBackgroundDeleteBorder.Location = new System.Drawing.Point(122, 54);
            this.btnBackgroundDeleteBorder.Name = "btnBackgroundDeleteBorder";
            this.btnBackgroundDeleteBorder.Size = new System.Drawing.Size(110, 23);
            this.btnBackgroundDeleteBorder.TabIndex = 2;
            this.btnBackgroundDeleteBorder.Text = "Delete border";
            this.btnBackgroundDeleteBorder.Click += new System.EventHandler(this.btnBackgroundDeleteBorder_Click);
            // 
            // gbBackgroundColor
            // 
            this.gbBackgroundColor.Controls.Add(this.rbBackgroundSolid);
            this.gbBackgroundColor.Controls.Add(this.lblBackgroundColor);
            this.gbBackgroundColor.Controls.Add(this.ceBackgroundSolidColor);
            this.gbBackgroundColor.Controls.Add(this.rbBackgroundRadialGradient);
            this.gbBackgroundColor.Controls.Add(this.lblBackgroundRadialStartColor);
            this.gbBackgroundColor.Controls.Add(this.ceBackgroundRadialGradientStartColor);
            this.gbBackgroundColor.Controls.Add(this.lblBackgroundRadialEndColor);
            this.gbBackgroundColor.Controls.Add(this.ceBackgroundRadialGradientEndColor);
            this.gbBackgroundColor.Controls.Add(this.rbBackgroundLinearGradient);
            this.gbBackgroundColor.Controls.Add(this.lblBackgroundLinearStartColor);
            this.gbBackgroundColor.Controls.Add(this.ceBackgroundLinearGradientStartColor);
            this.gbBackgroundColor.Controls.Add(this.lblBackgroundLinearEndColor);
            this.gbBackgroundColor.Controls.Add(this.ceBackgroundLinearGradientEndColor);
            this.gbBackgroundColor.Controls.Add(this.lblBackgroundAngle);
            this.gbBackgroundColor.Controls.Add(this.tbBackgroundAngle);
            this.gbBackgroundColor.Location = new System.Drawing.Point(6, 84);
            this.gbBackgroundColor.Name = "gbBackgroundColor";
            this.gbBackgroundColor.Size = new System.Drawing.Size(228, 280);
            this.gbBackgroundColor.TabIndex = 3;
            this.gbBackgroundColor.Text = "Color";
            // 
            // rbBackgroundSolid
            // 
            this.rbBackgroundSolid.Location = new System.Drawing.Point(8, 24);
            this.rbBackgroundSolid.Name = "rbBackgroundSolid";
            this.rbBackgroundSolid.Size = new System.Drawing.Size(150, 19);
            this.rbBackgroundSolid.TabIndex = 0;
            this.rbBackgroundSolid.Text = "Solid";
            this.rbBackgroundSolid.Click += new System.EventHandler(this.rblBackgroundColorType_SelectedIndexChanged);
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.Location = new System.Drawing.Point(24, 49);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(32, 13);
            this.lblBackgroundColor.TabIndex = 1;
            this.lblBackgroundColor.Text = "Color:";
            // 
            // ceBackgroundSolidColor
            // 
            this.ceBackgroundSolidColor.Location = new System.Drawing.Point(96, 46);
            this.ceBackgroundSolidColor.Name = "ceBackgroundSolidColor";
            this.ceBackgroundSolidColor.Size = new System.Drawing.Size(124, 20);
            this.ceBackgroundSolidColor.TabIndex = 2;
            this.ceBackgroundSolidColor.Click += new System.EventHandler(this.ceBackgroundSolidColor_Click);
            this.ceBackgroundSolidColor.EditValueChanged += new System.EventHandler(this.ceBackgroundSolidColor_EditValueChanged);
            // 
            // rbBackgroundRadialGradient
            // 
            this.rbBackgroundRadialGradient.Location = new System.Drawing.Point(8, 74);
            this.rbBackgroundRadialGradient.Name = "rbBackgroundRadialGradient";
            this.rbBackgroundRadialGradient.Size = new System.Drawing.Size(150, 19);
            this.rbBackgroundRadialGradient.TabIndex = 3;
            this.rbBackgroundRadialGradient.Text = "Radial gradient";
            this.rbBackgroundRadialGradient.Click += new System.EventHandler(this.rblBackgroundColorType_SelectedIndexChanged);
            // 
            // lblBackgroundRadialStartColor
            // 
            this.lblBackgroundRadialStartColor.Location = new System.Drawing.Point(24, 99);
            this.lblBackgroundRadialStartColor.Name = "lblBackgroundRadialStartColor";
            this.lblBackgroundRadialStartColor.Size = new System.Drawing.Size(60, 13);
            this.lblBackgroundRadialStartColor.TabIndex = 4;
            this.lblBackgroundRadialStartColor.Text = "Start color:";
            // 
            // ceBackgroundRadialGradientStartColor
            // 
            this.ceBackgroundRadialGradientStartColor.Location = new System.Drawing.Point(96, 96);
            this.ceBackgroundRadialGradientStartColor.Name = "ceBackgroundRadialGradientStartColor";
            this.ceBackgroundRadialGradientStartColor.Size = new System.Drawing.Size(124, 20);
            this.ceBackgroundRadialGradientStartColor.TabIndex = 5;
            this.ceBackgroundRadialGradientStartColor.Click += new System.EventHandler(this.ceBackgroundRadialGradientStartColor_Click);
            this.ceBackgroundRadialGradientStartColor.EditValueChanged += new System.EventHandler(this.ceBackgroundRadialGradientStartColor_EditValueChanged);
            // 
            // lblBackgroundRadialEndColor
            // 
            this.lblBackgroundRadialEndColor.Location = new System.Drawing.Point(24, 125);
            this.lblBackgroundRadialEndColor.Name = "lblBackgroundRadialEndColor";
            this.lblBackgroundRadialEndColor.Size = new System.Drawing.Size(54, 13);
            this.lblBackgroundRadialEndColor.TabIndex = 6;
            this.lblBackgroundRadialEndColor.Text = "End color:";
            // 
            // ceBackgroundRadialGradientEndColor
            // 
            this.ceBackgroundRadialGradientEndColor.Location = new System.Drawing.Point(96, 122);
            this.ceBackgroundRadialGradientEndColor.Name = "ceBackgroundRadialGradientEndColor";
            this.ceBackgroundRadialGradientEndColor.Size = new System.Drawing.Size(124, 20);
            this.ceBackgroundRadialGradientEndColor.TabIndex = 7;
            this.ceBackgroundRadialGradientEndColor.Click += new System.EventHandler(this.ceBackgroundRadialGradientEndColor_Click);
            this.ceBackgroundRadialGradientEndColor.EditValueChanged += new System.EventHandler(this.ceBackgroundRadialGradientEndColor_EditValueChanged);
            // 
            // rbBackgroundLinearGradient
            // 
            this.rbBackgroundLinearGradient.Location = new System.Drawing.Point(8, 150);
            this.rbBackgroundLinearGradient.Name = "rbBackgroundLinearGradient";
            this.rbBackgroundLinearGradient.Size = new System.Drawing.Size(150, 19);
            this.rbBackgroundLinearGradient.TabIndex = 8;
            this.rbBackgroundLinearGradient.Text = "Linear gradient";
            this.rbBackgroundLinearGradient.Click += new System.EventHandler(this.rblBackgroundColorType_SelectedIndexChanged);
            // 
            // lblBackgroundLinearStartColor
            // 
            this.lblBackgroundLinearStartColor.Location = new System.Drawing.Point(24, 175);
            this.lblBackgroundLinearStartColor.Name = "lblBackgroundLinearStartColor";
            this.lblBackgroundLinearStartColor.Size = new System.Drawing.Size(60, 13);
            this.lblBackgroundLinearStartColor.TabIndex = 9;
            this.lblBackgroundLinearStartColor.Text = "Start color:";
            // 
            // ceBackgroundLinearGradientStartColor
            // 
            this.ceBackgroundLinearGradientStartColor.Location = new System.Drawing.Point(96, 172);
            this.ceBackgroundLinearGradientStartColor.Name = "ceBackgroundLinearGradientStartColor";
            this.ceBackgroundLinearGradientStartColor.Size = new System.Drawing.Size(124, 20);
            this.ceBackgroundLinearGradientStartColor.TabIndex = 10;
            this.ceBackgroundLinearGradientStartColor.Click += new System.EventHandler(this.ceBackgroundLinearGradientStartColor_Click);
            this.ceBackgroundLinearGradientStartColor.EditValueChanged += new System.EventHandler(this.ceBackgroundLinearGradientStartColor_EditValueChanged);
            // 
            // lblBackgroundLinearEndColor
            // 
            this.lblBackgroundLinearEndColor.Location = new System.Drawing.Point(24, 201);
            this.lblBackgroundLinearEndColor.Name = "lblBackgroundLinearEndColor";
            this.lblBackgroundLinearEndColor.Size = new System.Drawing.Size(54, 13);
            this.lblBackgroundLinearEndColor.TabIndex = 11;
            this.lblBackgroundLinearEndColor.Text = "End color:";
            // 
            // ceBackgroundLinearGradientEndColor
            // 
            this.ceBackgroundLinearGradientEndColor.Location = new System.Drawing.Point(96, 198);
            this.ceBackgroundLinearGradientEndColor.Name = "ceBackgroundLinearGradientEndColor";
            this.ceBackgroundLinearGradientEndColor.Size = new System.Drawing.Size(124, 20);
            this.ceBackgroundLinearGradientEndColor.TabIndex = 12;
            this.ceBackgroundLinearGradientEndColor.Click += new System.EventHandler(this.ceBackgroundLinearGradientEndColor_Click);
            this.ceBackgroundLinearGradientEndColor.EditValueChanged += new System.EventHandler(this.ceBackgroundLinearGradientEndColor_EditValueChanged);
            // 
            // lblBackgroundAngle
            // 
            this.lblBackgroundAngle.Location = new System.Drawing.Point(24, 236);
            this.lblBackgroundAngle.Name = "lblBackgroundAngle";
            this.lblBackgroundAngle.Size = new System.Drawing.Size(34, 13);
            this.lblBackgroundAngle.TabIndex = 13;
            this.lblBackgroundAngle.Text = "Angle:";
            // 
            // tbBackgroundAngle
            // 
            this.tbBackgroundAngle.Location = new System.Drawing.Point(96, 226);
            this.tbBackgroundAngle.Name = "tbBackgroundAngle";
            this.tbBackgroundAngle.Properties.Maximum = 360;
            this.tbBackgroundAngle.Properties.Minimum = 0;
            this.tbBackgroundAngle.Size = new System.Drawing.Size(124, 45);
            this.tbBackgroundAngle.TabIndex = 14;
            this.tbBackgroundAngle.ValueChanged += new System.EventHandler(this.tbBackgroundAngle_ValueChanged);
            // 
            // gbBackgroundFlip
            // 
            this.gbBackgroundFlip.Controls.Add(this.cbBackgroundFlipHorizontal);
            this.gbBackgroundFlip.Controls.Add(this.cbBackgroundFlipVertical);
            this.gbBackgroundFlip.Location = new System.Drawing.Point(6, 370);
            this.gbBackgroundFlip.Name = "gbBackgroundFlip";
            this.gbBackgroundFlip.Size = new System.Drawing.Size(228, 52);
            this.gbBackgroundFlip.TabIndex = 4;
            this.gbBackgroundFlip.Text = "Flip";
            // 
            // cbBackgroundFlipHorizontal
            // 
            this.cbBackgroundFlipHorizontal.Location = new System.Drawing.Point(8, 24);
            this.cbBackgroundFlipHorizontal.Name = "cbBackgroundFlipHorizontal";
            this.cbBackgroundFlipHorizontal.Size = new System.Drawing.Size(100, 19);
            this.cbBackgroundFlipHorizontal.TabIndex = 0;
            this.cbBackgroundFlipHorizontal.Properties.Caption = "Horizontal";
            this.cbBackgroundFlipHorizontal.CheckedChanged += new System.EventHandler(this.cbBackgroundFlipHorizontal_CheckedChanged);
            // 
            // cbBackgroundFlipVertical
            // 
            this.cbBackgroundFlipVertical.Location = new System.Drawing.Point(116, 24);
            this.cbBackgroundFlipVertical.Name = "cbBackgroundFlipVertical";
            this.cbBackgroundFlipVertical.Size = new System.Drawing.Size(100, 19);
            this.cbBackgroundFlipVertical.TabIndex = 1;
            this.cbBackgroundFlipVertical.Properties.Caption = "Vertical";
            this.cbBackgroundFlipVertical.CheckedChanged += new System.EventHandler(this.cbBackgroundFlipVertical_CheckedChanged);
            // 
            // ofdProject
            // 
            this.ofdProject.DefaultExt = "ewp";
            this.ofdProject.Filter = "Card files (*.ewp)|*.ewp|All files (*.*)|*.*";
            // 
            // sfdProject
            // 
            this.sfdProject.DefaultExt = "ewp";
            this.sfdProject.Filter = "Card files (*.ewp)|*.ewp|All files (*.*)|*.*";
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 702);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.gbDesignTools);
            this.Controls.Add(this.gbPublishTools);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.pnlPanelHorizontalScale);
            this.Controls.Add(this.pnlPanelVerticalScale);
            this.Controls.Add(this.txtPnlMainContainer);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.btnSheetFront);
            this.Controls.Add(this.btnSheetInside1);
            this.Controls.Add(this.btnSheetInside2);
            this.Controls.Add(this.btnSheetBack);
            this.Controls.Add(this.cbInvitationCard);
            this.Controls.Add(this.cbGrid);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.seZoom);
            this.Controls.Add(this.lblZoomPercent);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnZoomOriginal);
            this.Controls.Add(this.pnlRightLabel);
            this.Controls.Add(this.pnlRightIcon);
            this.Controls.Add(this.pnlRightShape);
            this.Controls.Add(this.pnlRightBackground);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "The card editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.cmsMain.ResumeLayout(false);
            this.gbBackgroundFlip.ResumeLayout(false);
            this.gbBackgroundFlip.PerformLayout();
            this.gbBackgroundColor.ResumeLayout(false);
            this.gbBackgroundColor.PerformLayout();
            this.pnlRightBackground.ResumeLayout(false);
            this.pnlRightBackground.PerformLayout();
            this.gbShapeFlip.ResumeLayout(false);
            this.gbShapeFlip.PerformLayout();
            this.gbShapeOpacityAndColor.ResumeLayout(false);
            this.gbShapeOpacityAndColor.PerformLayout();
            this.gbShapeRotate.ResumeLayout(false);
            this.gbShapeRotate.PerformLayout();
            this.gbShapeLocationAndSize.ResumeLayout(false);
            this.gbShapeLocationAndSize.PerformLayout();
            this.pnlRightShape.ResumeLayout(false);
            this.pnlRightShape.PerformLayout();
            this.gbIconFlip.ResumeLayout(false);
            this.gbIconFlip.PerformLayout();
            this.gbIconOpacity.ResumeLayout(false);
            this.gbIconOpacity.PerformLayout();
            this.gbIconRotateAngle.ResumeLayout(false);
            this.gbIconRotateAngle.PerformLayout();
            this.gbLocationAndSize.ResumeLayout(false);
            this.gbLocationAndSize.PerformLayout();
            this.pnlRightIcon.ResumeLayout(false);
            this.pnlRightIcon.PerformLayout();
            this.gbLabelFlip.ResumeLayout(false);
            this.gbLabelFlip.PerformLayout();
            this.gbLabelOpacity.ResumeLayout(false);
            this.gbLabelOpacity.PerformLayout();
            this.gbLabelRotateAngle.ResumeLayout(false);
            this.gbLabelRotateAngle.PerformLayout();
            this.gbLabelFont.ResumeLayout(false);
            this.gbLabelFont.PerformLayout();
            this.gbLabelText.ResumeLayout(false);
            this.gbLabelText.PerformLayout();
            this.pnlRightLabel.ResumeLayout(false);
            this.pnlRightLabel.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.txtPnlMainContainer.ResumeLayout(false);
            this.gbPublishTools.ResumeLayout(false);
            this.gbPublishTools.PerformLayout();
            this.gbDesignTools.ResumeLayout(false);
            this.gbDesignTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl pnlRightLabel;
        private DevExpress.XtraEditors.LabelControl lblLabelSize;
        private DevExpress.XtraEditors.FontEdit feLabelFontName;
        private DevExpress.XtraEditors.ComboBoxEdit ceLabelColor;
        private DevExpress.XtraEditors.TrackBarControl tbLabelFontSize;
        private DevExpress.XtraEditors.TrackBarControl tbLabelRotateAngle;
        private DevExpress.XtraEditors.LabelControl lblLabelFont;
        private DevExpress.XtraEditors.LabelControl lblLabelColor;
        private DevExpress.XtraEditors.GroupControl gbLabelRotateAngle;
        private DevExpress.XtraEditors.GroupControl gbLabelOpacity;
        private DevExpress.XtraEditors.TrackBarControl tbLabelOpacity;
        private DevExpress.XtraEditors.GroupControl gbLabelFont;
        private DevExpress.XtraEditors.GroupControl gbLabelText;
        private DevExpress.XtraEditors.MemoEdit memoLabelText;
        private DevExpress.XtraEditors.SimpleButton btnGraphic;
        private DevExpress.XtraEditors.SimpleButton btnBackground;
        private DevExpress.XtraEditors.TextEdit txtLabelFontSize;
        private DevExpress.XtraEditors.SimpleButton btnLabelBold;
        private DevExpress.XtraEditors.SimpleButton btnLabelUnderline;
        private DevExpress.XtraEditors.SimpleButton btnLabelStrikeout;
        private DevExpress.XtraEditors.SimpleButton btnLabelItalic;
        private DevExpress.XtraEditors.GroupControl pnlRightIcon;
        private DevExpress.XtraEditors.GroupControl gbLocationAndSize;
        private DevExpress.XtraEditors.TextEdit txtIconLeft;
        private DevExpress.XtraEditors.LabelControl lblIconLeft;
        private DevExpress.XtraEditors.TextEdit txtIconTop;
        private DevExpress.XtraEditors.LabelControl lblIconTop;
        private DevExpress.XtraEditors.TextEdit txtIconHeight;
        private DevExpress.XtraEditors.LabelControl lblIconHeight;
        private DevExpress.XtraEditors.TextEdit txtIconWidth;
        private DevExpress.XtraEditors.LabelControl lblIconWidth;
        private DevExpress.XtraEditors.GroupControl gbIconOpacity;
        private DevExpress.XtraEditors.TrackBarControl tbIconOpacity;
        private DevExpress.XtraEditors.GroupControl gbIconRotateAngle;
        private DevExpress.XtraEditors.TrackBarControl tbIconRotateAngle;
        private DevExpress.XtraEditors.TextEdit txtIconRotateAngle;
        private DevExpress.XtraEditors.LabelControl lblIconRotateAngle;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnUndo;
        private DevExpress.XtraEditors.SimpleButton btnCut;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnForward;
        private DevExpress.XtraEditors.SimpleButton btnRedo;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.SimpleButton btnPaste;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem frontViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem page1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem page2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOriginalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sentimentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clipartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagesStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shapesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnSaveAs;
        private DevExpress.XtraEditors.CheckEdit cbInvitationCard;
        private DevExpress.XtraEditors.SimpleButton btnSheetInside2;
        private DevExpress.XtraEditors.SimpleButton btnSheetInside1;
        private DevExpress.XtraEditors.SimpleButton btnSheetBack;
        private DevExpress.XtraEditors.SimpleButton btnSheetFront;
        private DevExpress.XtraEditors.CheckEdit cbGrid;
        private DevExpress.XtraEditors.SimpleButton btnTemplate;
        private DevExpress.XtraEditors.SimpleButton btnText;
        private DevExpress.XtraEditors.SimpleButton btnAlignRight;
        private DevExpress.XtraEditors.SimpleButton btnAlignCenter;
        private DevExpress.XtraEditors.SimpleButton btnAlignLeft;
        private System.Windows.Forms.ToolStripMenuItem arrangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveForwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveBackwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem leftAlignToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem centerAlignToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rightAlignToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem topAlignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem middleAlignToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bottomAlignToolStripMenuItem1;
        private DevExpress.XtraEditors.SimpleButton btnShape;
        private DevExpress.XtraEditors.SimpleButton btnAddImage;
        private DevExpress.XtraEditors.GroupControl gbDesignTools;
        private DevExpress.XtraEditors.GroupControl gbPublishTools;
        private System.Windows.Forms.PictureBox pbLogo;
        private DevExpress.XtraEditors.GroupControl pnlRightShape;
        private DevExpress.XtraEditors.GroupControl gbShapeLocationAndSize;
        private DevExpress.XtraEditors.TextEdit txtShapeLeft;
        private DevExpress.XtraEditors.LabelControl lblShapeLeft;
        private DevExpress.XtraEditors.TextEdit txtShapeTop;
        private DevExpress.XtraEditors.LabelControl lblShapeTop;
        private DevExpress.XtraEditors.TextEdit txtShapeHeight;
        private DevExpress.XtraEditors.LabelControl lblShapeHeight;
        private DevExpress.XtraEditors.TextEdit txtShapeWidth;
        private DevExpress.XtraEditors.LabelControl lblShapeWidth;
        private DevExpress.XtraEditors.GroupControl gbShapeOpacityAndColor;
        private DevExpress.XtraEditors.TrackBarControl tbShapeOpacity;
        private DevExpress.XtraEditors.GroupControl gbShapeRotate;
        private DevExpress.XtraEditors.TrackBarControl tbShapeRotateAngle;
        private DevExpress.XtraEditors.TextEdit txtShapeRotateAngle;
        private DevExpress.XtraEditors.LabelControl lblShapeRotate;
        private DevExpress.XtraEditors.ComboBoxEdit ceShapeColor;
        private DevExpress.XtraEditors.LabelControl lblShapeColor;
        private DevExpress.XtraEditors.MemoEdit memoLabelTextEditor;
        private DevExpress.XtraEditors.SpinEdit seZoom;
        private DevExpress.XtraEditors.LabelControl lblZoom;
        private DevExpress.XtraEditors.SimpleButton btnZoomIn;
        private DevExpress.XtraEditors.SimpleButton btnZoomOut;
        private DevExpress.XtraEditors.LabelControl lblZoomPercent;
        private DevExpress.XtraEditors.PanelControl pnlPanelVerticalScale;
        private DevExpress.XtraEditors.PanelControl pnlPanelHorizontalScale;
        private DevExpress.XtraEditors.VScrollBar vScrollBar1;
        private DevExpress.XtraEditors.HScrollBar hScrollBar1;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.SimpleButton btnSound;
        private DevExpress.XtraEditors.SimpleButton btnIconDelete;
        private DevExpress.XtraEditors.SimpleButton btnLabelDelete;
        private DevExpress.XtraEditors.SimpleButton btnShapeDelete;
        private System.Windows.Forms.ToolStripMenuItem soundsToolStripMenuItem;
        private DevExpress.XtraEditors.GroupControl pnlRightBackground;
        private DevExpress.XtraEditors.SimpleButton btnBackgroundDelete;
        private DevExpress.XtraEditors.CheckEdit cbShapeIsLocked;
        private DevExpress.XtraEditors.CheckEdit cbLabelIsLocked;
        private DevExpress.XtraEditors.CheckEdit cbIconIsLocked;
        private DevExpress.XtraEditors.SimpleButton btnZoomOriginal;
        private DevExpress.XtraEditors.GroupControl gbBackgroundColor;
        private DevExpress.XtraEditors.ComboBoxEdit ceBackgroundSolidColor;
        private DevExpress.XtraEditors.LabelControl lblBackgroundColor;
        private DevExpress.XtraEditors.ComboBoxEdit ceBackgroundLinearGradientStartColor;
        private DevExpress.XtraEditors.LabelControl lblBackgroundLinearStartColor;
        private DevExpress.XtraEditors.ComboBoxEdit ceBackgroundLinearGradientEndColor;
        private DevExpress.XtraEditors.LabelControl lblBackgroundLinearEndColor;
        private System.Windows.Forms.RadioButton rbBackgroundLinearGradient;
        private System.Windows.Forms.RadioButton rbBackgroundSolid;
        private DevExpress.XtraEditors.TrackBarControl tbBackgroundAngle;
        private DevExpress.XtraEditors.LabelControl lblBackgroundAngle;
        private DevExpress.XtraEditors.SimpleButton btnBackgroundLibrary;
        private DevExpress.XtraEditors.SimpleButton btnBackgroundDeleteBorder;
        private System.Windows.Forms.OpenFileDialog ofdProject;
        private System.Windows.Forms.SaveFileDialog sfdProject;
        private DevExpress.XtraEditors.SimpleButton btnIconResetSize;
        private DevExpress.XtraEditors.SimpleButton btnShapeResetSize;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterSerialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem caramelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moneyTwinsToolStripMenuItem;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.ToolStripMenuItem lilianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theAsphaltWorldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iMaginaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem office2003ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem style3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ultraFlatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flatToolStripMenuItem;
        private DevExpress.XtraEditors.TextEdit txtLabelRotateAngle;
        private DevExpress.XtraEditors.LabelControl lblLabelRotate;
        private DevExpress.XtraEditors.GroupControl gbIconFlip;
        private DevExpress.XtraEditors.CheckEdit cbIconFlipHorizontal;
        private DevExpress.XtraEditors.CheckEdit cbIconFlipVertical;
        private DevExpress.XtraEditors.GroupControl gbLabelFlip;
        private DevExpress.XtraEditors.CheckEdit cbLabelFlipHorizontal;
        private DevExpress.XtraEditors.CheckEdit cbLabelFlipVertical;
        private DevExpress.XtraEditors.GroupControl gbShapeFlip;
        private DevExpress.XtraEditors.CheckEdit cbShapeFlipHorizontal;
        private DevExpress.XtraEditors.CheckEdit cbShapeFlipVertical;
        private DevExpress.XtraEditors.GroupControl gbBackgroundFlip;
        private DevExpress.XtraEditors.CheckEdit cbBackgroundFlipHorizontal;
        private DevExpress.XtraEditors.CheckEdit cbBackgroundFlipVertical;
        private System.Windows.Forms.TextBox txtPnlMainContainer;
        private System.Windows.Forms.ToolStripMenuItem ecardWizardHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem moveForwardToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem moveBackwardToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem leftAlignToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem centerAlignToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem rightAlignToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem topAlignToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem middleAlignToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem bottomAlignToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip cmsBlank;
        private System.Windows.Forms.RadioButton rbBackgroundRadialGradient;
        private DevExpress.XtraEditors.ComboBoxEdit ceBackgroundRadialGradientEndColor;
        private DevExpress.XtraEditors.LabelControl lblBackgroundRadialEndColor;
        private DevExpress.XtraEditors.ComboBoxEdit ceBackgroundRadialGradientStartColor;
        private DevExpress.XtraEditors.LabelControl lblBackgroundRadialStartColor;
        private DevExpress.XtraEditors.CheckEdit cbIconLockRatio;
        private DevExpress.XtraEditors.CheckEdit cbShapeLockRatio;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;

        private System.Drawing.PointF MovingOffset;
        private bool MovingEcardObject;
        private bool MovingEcardBorder;
        private bool MouseOverEcardObject;
        private bool MouseOverEcardBorder;
    }
}
