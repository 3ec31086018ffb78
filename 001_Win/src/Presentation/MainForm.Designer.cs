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

        private DevExpress.XtraEditors.GroupControl pnlRightLabel;
        private DevExpress.XtraEditors.LabelControl lblLabelSize;
        private DevExpress.XtraEditors.FontEdit feLabelFontName;
        private DevExpress.XtraEditors.ComboBoxEdit ceLabelColor;
        private DevExpress.XtraEditors.TrackBarControl tbLabelFontSize;
        private DevExpress.XtraEditors.TrackBarControl tbLabelRotateAngle;
        private DevExpress.XtraEditors.LabelControl lblLabelFont;
        private DevExpress.XtraEditors.LabelControl lblLabelColor;
        private DevExpress.XtraEditors.GroupControl grLabelRotaleAngleAndOpacity;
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
        private DevExpress.XtraEditors.GroupControl grIconRotaleAngle;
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
