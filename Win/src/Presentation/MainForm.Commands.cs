/*
 * Wires the main editor window's controls to edits of the singleton Project: background settings
 * of the current sheet, sheet switching, the menu bar, the canvas context menu, toolbar buttons,
 * keyboard shortcuts, scrolling, zoom, drag and drop, file commands and edits of the targeted card
 * object. Most mutating handlers follow the same order: return when the shared _handleEvent flag
 * is false, call UndoRedoHistory<Project>.Do() before changing Project.Instance, then call
 * PnlMainRefresh. _handleEvent is cleared while code writes values into controls, so their own
 * change handlers do not act on those values, and is restored afterwards. The sheet being edited
 * is always Sheets[(int)Context.SelectedSheet]. Export, Print and Email show the trial splash
 * instead whenever the license is a trial.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Win.Business;
using Common;
using DataContract;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace Win.Presentation
{
    public partial class MainForm : XtraForm
    {

        /// <summary>
        /// Sets the gradient angle of the current sheet's background from the track bar. When
        /// GetHoverObject returns an object, the change is ignored, so the background is only
        /// edited while no card object is targeted; both flip handlers use the same guard.
        /// </summary>
        private void tbBackgroundAngle_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while code is setting control values with _handleEvent false, so
            // programmatic updates do not modify the sheet or add undo steps.
            if (!_handleEvent) return;
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject != null) return;
            // The undo step is taken before the sheet is modified, the order the mutating handlers
            // in this file keep.
            UndoRedo.UndoRedoHistory<Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].GradiantColorAngle = tbBackgroundAngle.Value;
            
            PnlMainRefresh();
        }

        /// <summary>
        /// Removes the current sheet's background image. EnableDisableButtons runs after the change
        /// so button states are recomputed from the sheet once the image is gone.
        /// </summary>
        private void btnBackgroundDelete_Click(object sender, EventArgs e)
        {
            UndoRedo.UndoRedoHistory<Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].BackgroundImage = null;
            EnableDisableButtons();
            PnlMainRefresh();
        }

        /// <summary>
        /// Same as the background delete, but clears the sheet's border image.
        /// </summary>
        private void btnBackgroundDeleteBorder_Click(object sender, EventArgs e)
        {
            UndoRedo.UndoRedoHistory<Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].BorderImage = null;
            EnableDisableButtons();
            PnlMainRefresh();
        }

        /// <summary>
        /// The color edits all hand their sender to ShowColorPopup, so one shared popup routine
        /// serves every background color field.
        /// </summary>
        private void ceBackgroundSolidColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        private void ceBackgroundBackColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        private void ceBackgroundForeColor_Click(object sender, EventArgs e)
        {
           ShowColorPopup(sender);
        }

        private void ceBackgroundRadialGradientStartColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        private void ceBackgroundRadialGradientEndColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        private void ceBackgroundLinearGradientStartColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        private void ceBackgroundLinearGradientEndColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        /// <summary>
        /// Mirrors the checkbox into the sheet's horizontal flip, with the same hover guard and
        /// undo order as tbBackgroundAngle_ValueChanged.
        /// </summary>
        private void cbBackgroundFlipHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject != null) return;
            UndoRedo.UndoRedoHistory<Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].BackgroundFlipHorizontal = cbBackgroundFlipHorizontal.Checked;
            PnlMainRefresh();
        }
        /// <summary>
        /// Vertical counterpart of the horizontal flip handler.
        /// </summary>
        private void cbBackgroundFlipVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject != null) return;
            UndoRedo.UndoRedoHistory<Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].BackgroundFlipVertical = cbBackgroundFlipVertical.Checked;
            PnlMainRefresh();
        }


        /// <summary>
        /// Only the _handleEvent guard is applied here; ChangeSheetMode does the rest.
        /// </summary>
        private void cbInvitationCard_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ChangeSheetMode();
        }

        /// <summary>
        /// The four sheet buttons select a sheet through SetSheet and repaint; the View menu's page
        /// items call the same pair.
        /// </summary>
        private void btnSheetFront_Click(object sender, EventArgs e)
        {
            SetSheet(SheetEnum.Front);
            PnlMainRefresh();
        }

        private void btnSheetInside1_Click(object sender, EventArgs e)
        {
            SetSheet(SheetEnum.Inside1);
            PnlMainRefresh();
        }

        private void btnSheetInside2_Click(object sender, EventArgs e)
        {
            SetSheet(SheetEnum.Inside2);
            PnlMainRefresh();
        }

        private void btnSheetBack_Click(object sender, EventArgs e)
        {
            SetSheet(SheetEnum.Back);
            PnlMainRefresh();
        }

        /// <summary>
        /// Dispatches File menu items by comparing the clicked item with each menu field. The first
        /// match wins, and an unknown item does nothing.
        /// </summary>
        private void fileToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The drop-down is closed first, before any of the dialogs the actions open.
            fileToolStripMenuItem.HideDropDown();

            if (e.ClickedItem == newToolStripMenuItem)
            {
                NewAction();
            }
            else if (e.ClickedItem == openToolStripMenuItem)
            {
                OpenAction();
            }
            else if (e.ClickedItem == saveToolStripMenuItem)
            {
                SaveAction();
            }
            else if (e.ClickedItem == saveAsToolStripMenuItem)
            {
                SaveAsAction();
            }
            else if (e.ClickedItem == exportToolStripMenuItem)
            {
                // Trial licenses get the splash form instead of export, print or email; the
                // toolbar buttons apply the same check.
                if (Context.License.IsTrial) ShowTrialSplashForm();
                else ExportAction();
            }
            else if (e.ClickedItem == printToolStripMenuItem)
            {
                if (Context.License.IsTrial) ShowTrialSplashForm();
                else PrintAction();
            }
            else if (e.ClickedItem == emailToolStripMenuItem)
            {
                if (Context.License.IsTrial) ShowTrialSplashForm();
                else EmailAction();
            }
            else if (e.ClickedItem == exitToolStripMenuItem)
            {
                // Exit asks only for a yes/no confirmation before Application.Exit.
                if (MessageBox.Show("Are you sure you want to exit?", "Ecard Wizard", MessageBoxButtons.YesNo) == DialogResult.Yes) Application.Exit();
            }
        }

        /// <summary>
        /// Edit menu dispatch. Each item calls the same action as the matching Ctrl shortcut in
        /// pnlMain_PreviewKeyDown.
        /// </summary>
        private void editToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            editToolStripMenuItem.HideDropDown();

            if (e.ClickedItem == undoToolStripMenuItem)
            {
                UndoAction();
            }
            else if (e.ClickedItem == redoToolStripMenuItem)
            {
                RedoAction();
            }
            else if (e.ClickedItem == cutToolStripMenuItem)
            {
                CutAction();
            }
            else if (e.ClickedItem == copyToolStripMenuItem)
            {
                CopyAction();
            }
            else if (e.ClickedItem == pasteToolStripMenuItem)
            {
                PasteAction();
            }
            else if (e.ClickedItem == deleteToolStripMenuItem)
            {
                DeleteAction();
            }
        }

        private void viewToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            viewToolStripMenuItem.HideDropDown();

            if (e.ClickedItem == gridToolStripMenuItem)
            {
                // The grid item flips the current Context.ShowGrid value rather than reading a
                // checked state.
                ShowGrid(!Context.ShowGrid);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == frontViewToolStripMenuItem)
            {
                SetSheet(SheetEnum.Front);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == page1ToolStripMenuItem)
            {
                SetSheet(SheetEnum.Inside1);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == page2ToolStripMenuItem)
            {
                SetSheet(SheetEnum.Inside2);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == backViewToolStripMenuItem)
            {
                SetSheet(SheetEnum.Back);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == zoomInToolStripMenuItem1)
            {
                // The zoom items share the zoom actions with btnZoomIn, btnZoomOut and
                // btnZoomOriginal, but without those buttons' _handleEvent guard.
                ZoomInAction();
            }
            else if (e.ClickedItem == zoomOutToolStripMenuItem)
            {
                ZoomOutAction();
            }
            else if (e.ClickedItem == zoomOriginalToolStripMenuItem)
            {
                ZoomOriginalAction();
            }
        }

        /// <summary>
        /// Nothing happens unless Context.SelectedEcardObject is set. Move forward and move
        /// backward then act on GetHoverObject, while the alignments act on the selected object.
        /// </summary>
        private void arrangeToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            arrangeToolStripMenuItem.HideDropDown();
            EcardBase ecardObject = Context.SelectedEcardObject;
            if (ecardObject == null) return;
            // The panel size for alignment comes from the project's background format, not from
            // pnlMain's on-screen size.
            Size sizePanel = Common.Global.BackgroundFormatToSize[Project.Instance.BackgroundFormat];
            
            if (e.ClickedItem == moveForwardToolStripMenuItem)
            {
                // Passing true makes BringToFrontAction record its own undo step.
                BringToFrontAction(true);
            }
            else if (e.ClickedItem == moveBackwardToolStripMenuItem)
            {
                BringToBackAction();
            }
            else if (e.ClickedItem == leftAlignToolStripMenuItem1)
            {
                LeftAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == centerAlignToolStripMenuItem1)
            {
                // Centre and middle alignment need no panel size: they write 0 to Left or Top
                // directly after an undo step. The four edge alignments go through helpers that
                // take sizePanel.
                UndoRedo.UndoRedoHistory<Project>.Do();
                ecardObject.Left = 0;
                PnlMainRefresh();
            }
            else if (e.ClickedItem == rightAlignToolStripMenuItem1)
            {
                RightAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == topAlignToolStripMenuItem)
            {
                TopAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == middleAlignToolStripMenuItem1)
            {
                UndoRedo.UndoRedoHistory<Project>.Do();
                ecardObject.Top = 0;
                PnlMainRefresh();
            }
            else if (e.ClickedItem == bottomAlignToolStripMenuItem1)
            {
                BottomAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Insert menu dispatch. Each item reaches the same action as the matching left-hand
        /// button: backgrounds, clipart, images and shapes share LeftButtonAction with different
        /// SelectGraphicTypeEnum values.
        /// </summary>
        private void insertToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            insertToolStripMenuItem.HideDropDown();

            if (e.ClickedItem == templatesToolStripMenuItem)
            {
                TemplateAction();
            }
            else if (e.ClickedItem == backgroundsToolStripMenuItem)
            {
                LeftButtonAction(SelectGraphicTypeEnum.Background);
            }
            else if (e.ClickedItem == sentimentToolStripMenuItem)
            {
                SentimentAction();
            }
            else if (e.ClickedItem == clipartToolStripMenuItem)
            {
                LeftButtonAction(SelectGraphicTypeEnum.Graphic);
            }
            else if (e.ClickedItem == textToolStripMenuItem)
            {
                TextAction();
            }
            else if (e.ClickedItem == imagesStripMenuItem)
            {
                LeftButtonAction(SelectGraphicTypeEnum.Image);
            }
            else if (e.ClickedItem == shapesToolStripMenuItem)
            {
                LeftButtonAction(SelectGraphicTypeEnum.Shape);
            }
            else if (e.ClickedItem == soundsToolStripMenuItem)
            {
                SoundAction();
            }
        }

        /// <summary>
        /// Each skin item calls CheckSkin with a skin name, a LookAndFeelStyle, a flag and an index
        /// from 0 to 11 that is distinct per item. The named skins use LookAndFeelStyle.Skin. XP
        /// also uses Skin with an empty name and is the only item passing true. The last four pass
        /// an empty name with their own style.
        /// </summary>
        private void skinStyleToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            skinToolStripMenuItem.HideDropDown();

            if (e.ClickedItem == caramelToolStripMenuItem)
            {
                CheckSkin("Caramel", LookAndFeelStyle.Skin, false, 0);
            }
            else if (e.ClickedItem == moneyTwinsToolStripMenuItem)
            {
                CheckSkin("Money Twins", LookAndFeelStyle.Skin, false, 1);
            }
            else if (e.ClickedItem == lilianToolStripMenuItem)
            {
                CheckSkin("Lilian", LookAndFeelStyle.Skin, false, 2);
            }
            else if (e.ClickedItem == theAsphaltWorldToolStripMenuItem)
            {
                CheckSkin("The Asphalt World", LookAndFeelStyle.Skin, false, 3);
            }
            else if (e.ClickedItem == iMaginaryToolStripMenuItem)
            {
                CheckSkin("iMaginary", LookAndFeelStyle.Skin, false, 4);
            }
            else if (e.ClickedItem == blackToolStripMenuItem)
            {
                CheckSkin("Black", LookAndFeelStyle.Skin, false, 5);
            }
            else if (e.ClickedItem == blueToolStripMenuItem)
            {
                CheckSkin("Blue", LookAndFeelStyle.Skin, false, 6);
            }
            else if (e.ClickedItem == xpToolStripMenuItem)
            {
                CheckSkin(string.Empty, LookAndFeelStyle.Skin, true, 7);
            }
            else if (e.ClickedItem == office2003ToolStripMenuItem)
            {
                CheckSkin(string.Empty, LookAndFeelStyle.Office2003, false, 8);
            }
            else if (e.ClickedItem == style3DToolStripMenuItem)
            {
                CheckSkin(string.Empty, LookAndFeelStyle.Style3D, false, 9);
            }
            else if (e.ClickedItem == ultraFlatToolStripMenuItem)
            {
                CheckSkin(string.Empty, LookAndFeelStyle.UltraFlat, false, 10);
            }
            else if (e.ClickedItem == flatToolStripMenuItem)
            {
                CheckSkin(string.Empty, LookAndFeelStyle.Flat, false, 11);
            }
        }

        /// <summary>
        /// Help menu dispatch to the FAQ, registration, purchase, update check and about actions.
        /// </summary>
        private void helpToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            helpToolStripMenuItem.HideDropDown();

            if (e.ClickedItem == ecardWizardHelpToolStripMenuItem)
            {
                GotoFaqAction();
            }
            else if (e.ClickedItem == enterSerialToolStripMenuItem)
            {
                RegistrationAction();
            }
            else if (e.ClickedItem == buyNowToolStripMenuItem)
            {
                BuyNowAction();
            }
            else if (e.ClickedItem == checkForUpdatesToolStripMenuItem)
            {
                ShowCheckForUpdatesFormAction();
            }
            else if (e.ClickedItem == aboutToolStripMenuItem)
            {
                ShowAboutFormAction();
            }
        }



        /// <summary>
        /// Canvas context menu: repeats the edit and arrange commands, but returns before any of
        /// them when no object is selected. Cut, copy and delete from here therefore need a
        /// selection, while the keyboard path calls those actions without this check.
        /// </summary>
        private void cmsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            cmsMain.Hide();
            EcardBase ecardObject = Context.SelectedEcardObject;
            if (ecardObject == null) return;
            Size sizePanel = Common.Global.BackgroundFormatToSize[Project.Instance.BackgroundFormat];

            if (e.ClickedItem == cutToolStripMenuItem2)
            {
                CutAction();
            }
            else if (e.ClickedItem == copyToolStripMenuItem2)
            {
                CopyAction();
            }
            else if (e.ClickedItem == deleteToolStripMenuItem2)
            {
                DeleteAction();
            }
            else if (e.ClickedItem == moveForwardToolStripMenuItem2)
            {
                BringToFrontAction(true);
            }
            else if (e.ClickedItem == moveBackwardToolStripMenuItem2)
            {
                BringToBackAction();
            }
            else if (e.ClickedItem == leftAlignToolStripMenuItem2)
            {
                LeftAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == centerAlignToolStripMenuItem2)
            {
                // Same direct centring as the Arrange menu: Left is set to 0 after an undo step.
                UndoRedo.UndoRedoHistory<Project>.Do();
                ecardObject.Left = 0;
                PnlMainRefresh();
            }
            else if (e.ClickedItem == rightAlignToolStripMenuItem2)
            {
                RightAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == topAlignToolStripMenuItem2)
            {
                TopAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
            else if (e.ClickedItem == middleAlignToolStripMenuItem2)
            {
                UndoRedo.UndoRedoHistory<Project>.Do();
                ecardObject.Top = 0;
                PnlMainRefresh();
            }
            else if (e.ClickedItem == bottomAlignToolStripMenuItem2)
            {
                BottomAlignAction(ecardObject, sizePanel);
                PnlMainRefresh();
            }
        }

        

        /// <summary>
        /// Left-hand toolbar buttons; each calls the same action as its Insert menu item.
        /// </summary>
        private void btnGraphic_Click(object sender, EventArgs e)
        {
            LeftButtonAction(SelectGraphicTypeEnum.Graphic);
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            TemplateAction();
        }

        private void btnBackground_Click(object sender, EventArgs e)
        {
            LeftButtonAction(SelectGraphicTypeEnum.Background);

        }

        private void btnShape_Click(object sender, EventArgs e)
        {
            LeftButtonAction(SelectGraphicTypeEnum.Shape);
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            LeftButtonAction(SelectGraphicTypeEnum.Image);
        }

        private void btnSound_Click(object sender, EventArgs e)
        {
            SoundAction();
        }

        /// <summary>
        /// The export, print and email buttons repeat the trial-license check of the File menu.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (Context.License.IsTrial) ShowTrialSplashForm();
            else ExportAction();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (Context.License.IsTrial) ShowTrialSplashForm();
            else PrintAction();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            if (Context.License.IsTrial) ShowTrialSplashForm();
            else EmailAction();
        }

        #region Event Functions

        /// <summary>
        /// Rotates the hovered object by 5 degrees per wheel event in the wheel's direction.
        /// Math.Sign discards the magnitude, so Delta 120 gives +5 and Delta -240 gives -5, not
        /// -10. With nothing hovered, the wheel is ignored.
        /// </summary>
        private void pnlMain_MouseWheel(object sender, MouseEventArgs e)
        {
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject != null)
            {
                UndoRedo.UndoRedoHistory<Project>.Do();
                ecardObject.RotateAngle += 5 * Math.Sign(e.Delta);
                // The three rotate text boxes and three track bars are written with _handleEvent
                // false, so their change handlers do not act on the values set here.
                _handleEvent = false;
                txtLabelRotateAngle.Text = ecardObject.RotateAngle.ToString();
                txtIconRotateAngle.Text = ecardObject.RotateAngle.ToString();
                txtShapeRotateAngle.Text = ecardObject.RotateAngle.ToString();
                tbLabelRotateAngle.Value = ecardObject.RotateAngle;
                tbIconRotateAngle.Value = ecardObject.RotateAngle;
                tbShapeRotateAngle.Value = ecardObject.RotateAngle;
                _handleEvent = true;
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// The whole selected sheet is drawn from Project.Instance on every paint of the canvas.
        /// </summary>
        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
            Project.Draw(Project.Instance, e.Graphics, (int)Context.SelectedSheet);
        }

        #endregion

        #region Key Functions

        /// <summary>
        /// Keyboard shortcuts on the canvas. Letter shortcuts require Control, while Delete and the
        /// arrow keys act whatever the modifiers. Checks run in order, so at most one action fires
        /// per key.
        /// </summary>
        private void pnlMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.N && e.Control)
                NewAction();
            else if (e.KeyCode == Keys.O && e.Control)
                OpenAction();
            else if (e.KeyCode == Keys.S && e.Control)
                SaveAction();
            else if (e.KeyCode == Keys.Z && e.Control)
                UndoAction();
            else if (e.KeyCode == Keys.Y && e.Control)
                RedoAction();
            else if (e.KeyCode == Keys.X && e.Control)
                CutAction();
            else if (e.KeyCode == Keys.C && e.Control)
                CopyAction();
            else if (e.KeyCode == Keys.V && e.Control)
                PasteAction();
            else if (e.KeyCode == Keys.Delete)
                DeleteAction();
            else if (e.KeyCode == Keys.Up)
                MoveUpAction();
            else if (e.KeyCode == Keys.Down)
                MoveDownAction();
            else if (e.KeyCode == Keys.Left)
                MoveLeftAction();
            else if (e.KeyCode == Keys.Right)
                MoveRightAction();
        }

        #endregion

        #region Resize

        /// <summary>
        /// On resize, the new size is stored in Context.PnlMainSize and SetAreaSize runs before the
        /// canvas and both rulers repaint.
        /// </summary>
        private void pnlMain_Resize(object sender, EventArgs e)
        {
            // Size, scroll and zoom all change what the rulers show, so each of those handlers
            // clears ImageCache.HorizontalScale and VerticalScale before repainting.
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            Context.PnlMainSize = pnlMain.Size;
            SetAreaSize();
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        #endregion

        #region Scroll

        /// <summary>
        /// Stores the new vertical offset in Context.ScrollY. The guard keeps code that sets
        /// vScrollBar1.Value itself from running this handler.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            Context.ScrollY = vScrollBar1.Value;
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        /// <summary>
        /// Horizontal counterpart, storing Context.ScrollX.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            Context.ScrollX = hScrollBar1.Value;
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        #endregion

        #region Draw Scale

        /// <summary>
        /// The rulers are drawn by ScaleManager onto each scale panel's Graphics.
        /// </summary>
        private void pnlPanelHorizontalScale_Paint(object sender, PaintEventArgs e)
        {
            ScaleManager.DrawHorizontalScale(e.Graphics);
        }

        private void pnlPanelVerticalScale_Paint(object sender, PaintEventArgs e)
        {

            ScaleManager.DrawVerticalScale(e.Graphics);
        }


        #endregion

        #region Zoom

        /// <summary>
        /// The zoom buttons are ignored while _handleEvent is false.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ZoomInAction();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ZoomOutAction();
        }

        private void btnZoomOriginal_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ZoomOriginalAction();
        }
        
        /// <summary>
        /// Applies the spin edit's decimal value, cast to float, as the zoom, then repaints the
        /// canvas and both rulers.
        /// </summary>
        private void seZoom_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            SetZoom((float)seZoom.Value);
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }
        #endregion

        #region Drag & Drop

        /// <summary>
        /// Each dropped file is copied to a new GUID-named file in the Temp folder under
        /// Config.FilesFolder. The object is added as a graphic from that copy, whatever the file's
        /// type. The copy has no extension, and the GUID name makes a clash with an existing file,
        /// which File.Copy would reject, practically impossible.
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            string[] filePath = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach(string path in filePath)
            {
                string temp = Config.FilesFolder + @"Temp\" + Guid.NewGuid();
                File.Copy(path, temp);
                AddEcardObject(temp, SelectGraphicTypeEnum.Graphic, null, false);
            }
        }

        /// <summary>
        /// Only file drops are accepted; for any other data the effect is left as it was.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) e.Effect = DragDropEffects.All;
        }

        #endregion

        #region Style

        /// <summary>
        /// Like the View menu item, this flips Context.ShowGrid instead of reading cbGrid.Checked.
        /// </summary>
        private void cbGrid_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;
            ShowGrid(!Context.ShowGrid);
            PnlMainRefresh();
        }

        #endregion

        #region File Functions

        /// <summary>
        /// Unsaved changes are found by comparing the project's current serialized string with
        /// Context.OriginalSerializedProject; any difference in the string counts as a change.
        /// </summary>
        private void NewAction()
        {
            if (Context.OriginalSerializedProject != Serializer.SaveToString(DataContract.Project.Instance))
            {
                DialogResult result = MessageBox.Show("Do you want to Save current Card?", "Ecard Wizard", MessageBoxButtons.YesNoCancel);
                // Cancel aborts, Yes saves first (a failed save aborts too), and No discards the changes.
                if (result == DialogResult.Cancel) return;
                if (result == DialogResult.Yes && !SaveAction()) return;
            }
            // Reached when nothing changed, on No, or after a successful save.
            ShowWelcomeForm();
        }

        /// <summary>
        /// Same unsaved-changes prompt as NewAction, followed by an open dialog. A chosen path that
        /// does not exist is ignored without a message.
        /// </summary>
        private void OpenAction()
        {
            if (Context.OriginalSerializedProject != Serializer.SaveToString(DataContract.Project.Instance))
            {
                DialogResult result = MessageBox.Show("Do you want to Save current Card?", "Ecard Wizard", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel) return;
                if (result == DialogResult.Yes && !SaveAction()) return;
            }
            if (ofdProject.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(ofdProject.FileName)) return;
                OpenProject(ofdProject.FileName);
            }
        }

        /// <summary>
        /// Public; New and Open use its result to stop when saving fails.
        /// </summary>
        public bool SaveAction()
        {
            // A project with no file path yet goes through Save As so the user can pick one.
            // False when the save failed.
            if (string.IsNullOrEmpty(Project.Instance.FilePath))
                return SaveAsAction();
            else
            {
                try
                {
                    Project.Save(Project.Instance.FilePath);
                    // Only this path reports success; SaveAsAction shows a message only on
                    // failure.
                    MessageBox.Show(string.Format("Card successfully saved at\n{0}", Project.Instance.FilePath), "Ecard Wizard", MessageBoxButtons.OK);
                }
                catch (Exception ex)
                {
                    // Failures are logged with the full exception text and reported to the user
                    // with the path only.
                    CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file {0}\n {1}", Project.Instance.FilePath, ex.ToString()));
                    MessageBox.Show(string.Format("Card could not be saved at\n{0}", Project.Instance.FilePath), "Ecard Wizard", MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// False when the save failed; a cancelled dialog saves nothing and is no failure.
        /// </summary>
        private bool SaveAsAction()
        {
            // Saves to the chosen file, and on failure shows the same message as SaveAction.
            if (sfdProject.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Project.Save(sfdProject.FileName);
                }
                catch (Exception ex)
                {
                    CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", sfdProject.FileName, ex.ToString()));
                    MessageBox.Show(string.Format("Card could not be saved at\n{0}", sfdProject.FileName), "Ecard Wizard", MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Edit Functions

        /// <summary>
        /// Undo clears the selection and the draggable-border index before restoring, so neither
        /// refers to an object from the state being replaced. SetSheet is then re-run on the
        /// current sheet after the restore.
        /// </summary>
        private void UndoAction()
        {
            if (UndoRedo.UndoRedoHistory<DataContract.Project>.CanUndo)
            {
                Context.SelectedEcardObject = null;
                Context.SelectedEcardDraggableBorderIndex = null;
                UndoRedo.UndoRedoHistory<DataContract.Project>.Undo();
                SetSheet(Context.SelectedSheet);
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Mirror of UndoAction using Redo.
        /// </summary>
        private void RedoAction()
        {
            if (UndoRedo.UndoRedoHistory<DataContract.Project>.CanRedo)
            {

                Context.SelectedEcardObject = null;
                Context.SelectedEcardDraggableBorderIndex = null;
                UndoRedo.UndoRedoHistory<DataContract.Project>.Redo();
                SetSheet(Context.SelectedSheet);
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Moves the hovered object to the front of the current sheet's object list. putInUndoRedo
        /// is false only in the call from PasteAction, which has already taken an undo step, so
        /// paste and reorder share one step.
        /// </summary>
        private void BringToFrontAction(bool putInUndoRedo)
        {
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject == null) return;
            if (putInUndoRedo) UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects.BringToFront(ecardObject);
            PnlMainRefresh();
        }

        /// <summary>
        /// Like BringToFrontAction, but always records an undo step and sends the object to the
        /// back.
        /// </summary>
        private void BringToBackAction()
        {
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject == null) return;
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects.BringToBack(ecardObject);
            PnlMainRefresh();
        }

        /// <summary>
        /// Removes the hovered object from the current sheet and clears the selection.
        /// pnlRightBackground is then brought to the front of its sibling controls.
        /// </summary>
        private void DeleteAction()
        {
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject == null) return;
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects.Remove(ecardObject);
            Context.SelectedEcardObject = null;
            pnlRightBackground.BringToFront();
            PnlMainRefresh();
        }

        /// <summary>
        /// Copy runs first because DeleteAction removes the object and clears
        /// Context.SelectedEcardObject.
        /// </summary>
        private void CutAction()
        {
            CutCopyPasteManager.Copy();
            DeleteAction();
        }

        private void CopyAction()
        {
            CutCopyPasteManager.Copy();
        }

        /// <summary>
        /// The undo step is taken before pasting. If the paste leaves an object selected, it is
        /// placed at the virtual point under the panel's centre: for an 800x600 pnlMain, the screen
        /// point (400, 300) is converted. The object then gets the right panel and is brought to
        /// front without a second undo step.
        /// </summary>
        private void PasteAction()
        {

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            CutCopyPasteManager.Paste();
            if (Context.SelectedEcardObject != null)
            {
                Context.SelectedEcardObject.Left = GraphUtils.ConvertScreenXToVirtualX(Context.PnlMainSize.Width / 2);
                Context.SelectedEcardObject.Top = GraphUtils.ConvertScreenYToVirtualY(Context.PnlMainSize.Height / 2);
                SetRightPanel(Context.SelectedEcardObject);
                BringToFrontAction(false);
            }
            // Keyboard focus goes back to the canvas, whose PreviewKeyDown handles the shortcuts.
            pnlMain.Select();
            pnlMain.Focus();
        }
        #endregion

        #region Set Attributes Right Panel

        /// <summary>
        /// Sizes outside 1 to 9999 are ignored. The text box and track bar show the size truncated
        /// to an integer, so 12.7 shows as 12 while the hovered label receives 12.7.
        /// </summary>
        private void ChangeLabelFontSize(float size)
        {
            if (size < 1 || size > 9999) return;
            // The previous flag is restored rather than set to true, so a call made while events
            // are already suppressed leaves them suppressed.
            bool prev = _handleEvent;
            _handleEvent = false;
            txtLabelFontSize.Text = ((int)size).ToString();
            tbLabelFontSize.Value = (int)size;
            _handleEvent = prev;
            EcardLabel ecardLabel = GetHoverObject() as EcardLabel;
            if (ecardLabel != null)
            {
                ecardLabel.ChangedFontSize(size);
            }
        }

        /// <summary>
        /// Rejects sizes below Global.MinEcardSize or above 9999 in either dimension. Otherwise it
        /// resizes the hovered object, passing staticBorderIndex through, and shows the new values
        /// in the fields for its type. A label has no size fields; its font size fields are
        /// refreshed instead, read back from TextFont.EmSize after Resize.
        /// </summary>
        private void ChangeEcardObjectSize(SizeF size, int staticBorderIndex, bool doRefresh)
        {
            if (size.Width < Global.MinEcardSize.Width || size.Height < Global.MinEcardSize.Height || size.Width > 9999 || size.Height > 9999) return;
            bool prev = _handleEvent;
            _handleEvent = false;
            EcardBase ecardObject = GetHoverObject();
            // The flag must be restored on this early return as well, or every later guarded
            // handler would stay disabled.
            if (ecardObject == null) { _handleEvent = prev; return; }
            ecardObject.Resize(size.Width, size.Height, staticBorderIndex);
            if (ecardObject is EcardIcon)
            {
                txtIconWidth.Text = ((int)ecardObject.SizeF.Width).ToString();
                txtIconHeight.Text = ((int)ecardObject.SizeF.Height).ToString();
                txtIconLeft.Text = ((int)ecardObject.Left).ToString();
                txtIconTop.Text = ((int)ecardObject.Top).ToString();
            }
            else if (ecardObject is EcardShape)
            {
                txtShapeWidth.Text = ((int)ecardObject.SizeF.Width).ToString();
                txtShapeHeight.Text = ((int)ecardObject.SizeF.Height).ToString();
                txtShapeLeft.Text = ((int)ecardObject.Left).ToString();
                txtShapeTop.Text = ((int)ecardObject.Top).ToString();
            }
            else if (ecardObject is EcardLabel)
            {
                txtLabelFontSize.Text = ((int)(ecardObject as EcardLabel).TextFont.EmSize).ToString();
                tbLabelFontSize.Value = (int)(ecardObject as EcardLabel).TextFont.EmSize;
            }
            _handleEvent = prev;
            if (doRefresh) PnlMainRefresh();
        }

        /// <summary>
        /// Moves the hovered object to left and top. Icons and shapes get their position fields
        /// updated, while labels get none. Shown values are truncated, so 10.9 displays as 10.
        /// </summary>
        private void ChangeEcardObjectLocation(float left, float top, bool doRefresh)
        {
            bool prev = _handleEvent;
            _handleEvent = false;
            EcardBase ecardObject = GetHoverObject();
            if (ecardObject == null) { _handleEvent = prev; return; }
            ecardObject.Left = left;
            ecardObject.Top = top;
            if (ecardObject is EcardIcon)
            {
                txtIconLeft.Text = ((int)ecardObject.Left).ToString();
                txtIconTop.Text = ((int)ecardObject.Top).ToString();
            }
            else if (ecardObject is EcardShape)
            {
                txtShapeLeft.Text = ((int)ecardObject.Left).ToString();
                txtShapeTop.Text = ((int)ecardObject.Top).ToString();
            }
            if (doRefresh) PnlMainRefresh();
            _handleEvent = prev;
            if (doRefresh) PnlMainRefresh();

        }

        #endregion
    }
}
