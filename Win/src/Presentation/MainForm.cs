/*
 * Runs the main editing window of a card designer: the pnlMain canvas hit-tests the objects of the
 * selected sheet, and lets the user select, drag and resize them with the mouse, while right-hand
 * panels show the selected object's or the sheet background's properties and write edits back.
 * Selection, the grabbed resize handle, the mouse location and the selected sheet live in
 * Common.Context, so the mouse handlers, the property handlers and the button-enabling logic all
 * read the same state. A drag follows a fixed order: MouseDown snapshots the project and decides
 * between resizing, moving or nothing; MouseMove applies changes using the state captured there;
 * MouseUp commits the snapshot as one undo step. The _handleEvent flag is cleared while controls
 * are filled from the model, so filling them is not taken for user edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Win.Properties;
using DataContract;
using DevExpress.LookAndFeel;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Web;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SeriousBit.Licensing;
using System.Web.Configuration;

namespace Win.Presentation
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Tracks whether the pointer is over pnlMain.
        /// </summary>
        bool _isInsidePnlMain = false;
        /// <summary>
        /// Set by MouseMove whenever a drag resizes or moves an object; MouseUp reads it to decide
        /// whether the drag produced an undo step.
        /// </summary>
        bool _mouseMoveProjectChanged = false;
        /// <summary>
        /// Snapshot of the project taken on MouseDown, before any drag change, and pushed to the
        /// undo history on MouseUp only if something changed.
        /// </summary>
        UndoRedo.ProjectMemento _projectBeforeMouseMove = null;

        /// <summary>
        /// While false, the property-panel handlers return at once; it is cleared while controls
        /// are filled from the model, so their change events do not record undo entries or write
        /// values back.
        /// </summary>
        bool _handleEvent = true;

        public MainForm()
        {
            InitializeComponent();

            // All painting in WM_PAINT plus double buffering reduces flicker while objects are
            // redrawn during drags.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.CheckSkin(Settings.Default.LookAndFeelSkinName, Settings.Default.LookAndFeelStyle,
                Settings.Default.LookAndFeelUseWindowsXPTheme, Settings.Default.SkinMenuIndex);

            // The "buy now" menu entry is shown only for a trial license.
            buyNowToolStripMenuItem.Visible = Common.Context.License.IsTrial;

            pnlRightBackground.BringToFront();

            // MouseWheel is attached in code rather than through the designer event list.
            pnlMain.MouseWheel += new MouseEventHandler(pnlMain_MouseWheel);
            // The canvas size and the two ruler panels are published to the shared context for
            // code outside this form.
            Common.Context.PnlMainSize = pnlMain.Size;
            Common.Context.PnlPanelHorizontalScale = pnlPanelHorizontalScale;
            Common.Context.PnlPanelVerticalScale = pnlPanelVerticalScale;

            // A Graphics created from the form is kept in the shared context for other code to
            // use.
            Common.Context.Graphics = this.CreateGraphics();

            // Every selection change re-evaluates which edit buttons and menu items are enabled.
            Common.Context.SelectedEcardObjectChanged += new EventHandler(SelectedEcardObject_Changed);
        }

        #region PnlMain

        /// <summary>
        /// Startup order matters: the trial splash can stop loading, then a default project is
        /// created and the welcome dialog shown, and only after that is the undo history cleared,
        /// so the starting project is not an undoable step.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //******************** Licensing  ********************

            if (Common.Context.License.IsTrial)
            { if (!ShowTrialSplashForm()) return; }

            //****************************************************

            CreateProject(BackgroundFormatEnum.HalfFoldTall);
            ShowWelcomeForm();

            // Clearing after the project is built means the user cannot undo back past the
            // starting project.
            UndoRedo.UndoRedoHistory<Project>.Clear();
            UndoRedo.UndoRedoHistory<Project>.Changed += new EventHandler(UndoRedoHistory_Changed);

            Common.CopyPasteBuffer.Changed += new EventHandler(CopyPasteBuffer_Changed);
            // Starts with an empty copy/paste buffer.
            Common.CopyPasteBuffer.EcardObjectBytes = null;

            SetTrialGuiIfRequired();
            CheckIsInBlackList();
        }

        /// <summary>
        /// Returns false only when the splash dialog closes with DialogResult.Abort; any other
        /// result lets loading continue.
        /// </summary>
        private bool ShowTrialSplashForm()
        {
            TrialSplashForm trialSplashForm = new TrialSplashForm()
            {
                Owner = this,
                Tag = this
            };

            // ShowDialog is modal, so MainForm_Load waits here until the splash closes.
            return trialSplashForm.ShowDialog() != DialogResult.Abort;
        }

        /// <summary>
        /// Shows the welcome dialog modally, owned by this form, which it can also reach through
        /// Tag.
        /// </summary>
        private void ShowWelcomeForm()
        {
            WelcomeForm welcomeForm = new WelcomeForm()
            {
                Owner = this,
                Tag = this
            };

            welcomeForm.ShowDialog();
        }

        /// <summary>
        /// When called from a thread other than the UI thread, it re-invokes itself on the UI
        /// thread and returns.
        /// </summary>
        private void SetTrialGuiIfRequired()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SetTrialGuiIfRequired(); }));
                return;
            }
        }

        /// <summary>
        /// Decides what a press on the canvas will do: grab a resize handle of the already selected
        /// object, start moving an object under the pointer, or select nothing; the project
        /// snapshot is taken first so any later drag can be undone in one step.
        /// </summary>
        private void pnlMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Giving pnlMain focus lets it receive keyboard and wheel input after a click.
            pnlMain.Select();
            pnlMain.Focus();

            _mouseMoveProjectChanged = false;
            _projectBeforeMouseMove = new UndoRedo.ProjectMemento(Project.Instance);

            // Handles of the current selection are tested before objects, so a handle that sticks
            // out over another object still wins; the selection is not changed in that case.
            if (SetHoverDraggableBorder(e.X, e.Y) != null)
            {
                MovingEcardBorder = true;
            }
            else
            {
                MovingEcardBorder = false;

                // SetHoverObject replaces the selection with the topmost object under the pointer,
                // or clears it.
                EcardBase selectObject = SetHoverObject(e.X, e.Y);

                // Locked objects can still be selected and show their panel, but they are never
                // moved.
                if (selectObject != null && !selectObject.IsLocked)
                {
                    MovingEcardObject = true;
                    // Keeps the distance from the pointer to the object's top-left in screen
                    // units, so the object does not jump to the pointer; e.g. Left at screen x 200
                    // and a click at 230 gives an offset of 30.
                    MovingOffset.X = e.X - Common.GraphUtils.ConvertVirtualXToScreenX(selectObject.Left);
                    MovingOffset.Y = e.Y - Common.GraphUtils.ConvertVirtualYToScreenY(selectObject.Top);
                }
                else
                {
                    MovingEcardObject = false;
                }

                // The right-click menu depends on whether the press hit an object.
                if (selectObject != null)
                    pnlMain.ContextMenuStrip = cmsMain;
                else
                    pnlMain.ContextMenuStrip = cmsBlank;
            }
        }

        /// <summary>
        /// On each move, updates the rulers, then resizes the selection if a handle is held with
        /// the left button, then moves the selection if a move was started on MouseDown; both paths
        /// set _mouseMoveProjectChanged so MouseUp records an undo step.
        /// </summary>
        private void pnlMain_MouseMove(object sender, MouseEventArgs e)
        {
            // The rulers are repainted on every move so they follow the pointer position stored
            // here.
            Common.Context.MouseLocation = new System.Drawing.Point(e.X, e.Y);
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();

            if (GetHoverDraggableBorder() != null)
            {
                // The flag is written only when its value changes.
                if (!MouseOverEcardBorder) MouseOverEcardBorder = true;
            }
            else
            {
                if (MouseOverEcardBorder) MouseOverEcardBorder = false;
            }

            // Resizing needs a handle index set by SetHoverDraggableBorder on MouseDown; without
            // one this block does nothing.
            if (GetHoverDraggableBorder() != null)
            {
                if (e.Button == MouseButtons.Left & MouseOverEcardBorder)
                {
                    // Rectangle-based objects have eight handles and are resized against the
                    // handle opposite the grabbed one, which stays fixed.
                    EcardRectangleBase rectObject = GetHoverObject() as EcardRectangleBase;

                    if (rectObject != null && Common.Context.SelectedEcardObject.DraggableBorderPoints != null)
                    {
                        SizeF originalEcardSize = rectObject.SizeF;
                        // The opposite handle is four steps around the ring of eight: grabbing
                        // handle 1 fixes handle 5, and grabbing handle 6 fixes handle 2.
                        int draggableBorderIndex = (Common.Context.SelectedEcardDraggableBorderIndex.Value + 4) % 8;
                        PointF fixedDraggablePoint = Common.Context.SelectedEcardObject.DraggableBorderPoints[draggableBorderIndex];
                        float originalEcardMeasureResult = 0;

                        // Handles with index%4 of 0 or 2 scale both sides, and the size's Distance
                        // is used as the reference length; index%4 of 1 scales height only, and 3
                        // scales width only.
                        if (Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 0 ||
                            Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 2)
                            originalEcardMeasureResult = Common.GraphUtils.Distance(originalEcardSize);

                        if (Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 1)
                            originalEcardMeasureResult = originalEcardSize.Height;

                        if (Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 3)
                            originalEcardMeasureResult = originalEcardSize.Width;

                        PointF moveToPoint = new PointF(e.X, e.Y);
                        float distance = Common.GraphUtils.Distance(fixedDraggablePoint, moveToPoint);
                        // The scale factor is the pointer's distance from the fixed handle divided
                        // by the reference length, passed through UnZoom; e.g. for handle 1 with
                        // height 100 and a pointer 150 screen units from handle 5, the ratio given
                        // to UnZoom is 1.5.
                        float distanceUnzoom = Common.GraphUtils.UnZoom(distance / originalEcardMeasureResult);
                        SizeF changeToEcardSize = Size.Empty;

                        if (Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 0 ||
                            Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 2)
                            changeToEcardSize = new SizeF(originalEcardSize.Width * distanceUnzoom,
                                originalEcardSize.Height * distanceUnzoom);

                        if (Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 1)
                            changeToEcardSize = new SizeF(originalEcardSize.Width, originalEcardSize.Height * distanceUnzoom);

                        if (Common.Context.SelectedEcardDraggableBorderIndex.Value % 4 == 3)
                            changeToEcardSize = new SizeF(originalEcardSize.Width * distanceUnzoom, originalEcardSize.Height);

                        // If either side would drop below Global.MinEcardSize, the original size
                        // is kept, so the object stops shrinking instead of turning or collapsing.
                        if (changeToEcardSize.Width < Common.Global.MinEcardSize.Width ||
                            changeToEcardSize.Height < Common.Global.MinEcardSize.Height) changeToEcardSize = originalEcardSize;

                        ChangeEcardObjectSize(changeToEcardSize, draggableBorderIndex, false);

                        _mouseMoveProjectChanged = true;

                        PnlMainRefresh();
                    }
                    else
                    {
                        // Labels have four handles; the fixed one is two steps around, so handle 0
                        // fixes 2 and handle 3 fixes 1, and scaling always keeps the aspect ratio.
                        EcardLabel labelObject = GetHoverObject() as EcardLabel;

                        if (labelObject != null)
                        {
                            SizeF originalEcardSize = labelObject.SizeF;
                            int draggableBorderIndex = (Common.Context.SelectedEcardDraggableBorderIndex.Value + 2) % 4;
                            PointF fixedDraggablePoint = Common.Context.SelectedEcardObject.DraggableBorderPoints[draggableBorderIndex];
                            // The reference length is the Distance of the whole size, so width and
                            // height change by the same factor.
                            float originalEcardMeasureResult = Common.GraphUtils.Distance(originalEcardSize);
                            PointF moveToPoint = new PointF(e.X, e.Y);
                            float distance = Common.GraphUtils.Distance(fixedDraggablePoint, moveToPoint);
                            float distanceUnzoom = Common.GraphUtils.UnZoom(distance / originalEcardMeasureResult);
                            SizeF changeToEcardSize = new SizeF(originalEcardSize.Width * distanceUnzoom,
                                originalEcardSize.Height * distanceUnzoom);

                            if (changeToEcardSize.Width < Common.Global.MinEcardSize.Width ||
                                changeToEcardSize.Height < Common.Global.MinEcardSize.Height) changeToEcardSize = originalEcardSize;

                            ChangeEcardObjectSize(changeToEcardSize, draggableBorderIndex, false);

                            _mouseMoveProjectChanged = true;

                            PnlMainRefresh();
                        }
                    }
                }
            }

            if (GetHoverObject() != null)
            {
                if (!MouseOverEcardObject) MouseOverEcardObject = true;
            }
            else
            {
                if (MouseOverEcardObject) MouseOverEcardObject = false;
            }

            if (GetHoverObject() != null)
            {
                // Moving only happens after MouseDown has set MovingEcardObject, which never
                // happens for a locked object.
                if (e.Button == MouseButtons.Left & MovingEcardObject)
                {
                    // The pointer minus the stored offset gives the new screen top-left, which is
                    // converted to virtual coordinates; with an offset of 30 and a pointer at x
                    // 300, the screen left becomes 270.
                    ChangeEcardObjectLocation(Common.GraphUtils.ConvertScreenXToVirtualX(e.X - MovingOffset.X),
                        Common.GraphUtils.ConvertScreenYToVirtualY(e.Y - MovingOffset.Y), false);

                    _mouseMoveProjectChanged = true;

                    PnlMainRefresh();
                }
            }
        }

        /// <summary>
        /// Ends any drag: a drag that changed the project is recorded as a single undo entry using
        /// the snapshot taken on MouseDown, whatever the number of MouseMove steps.
        /// </summary>
        private void pnlMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (_mouseMoveProjectChanged)
            {
                _mouseMoveProjectChanged = false;
                // The snapshot holds the state before the drag, so undoing restores the position
                // or size from before the press.
                UndoRedo.UndoRedoHistory<Project>.Do(_projectBeforeMouseMove);
                _projectBeforeMouseMove = null;
            }

            MovingEcardObject = false;
            MovingEcardBorder = false;

            PnlMainRefresh();
        }

        /// <summary>
        /// Fills the property panel that matches the object's type (icon, shape or label) and
        /// brings it to the front; any other type leaves every panel as it was.
        /// </summary>
        private void SetRightPanel(EcardBase ecardObject)
        {
            // Events are suppressed while controls are set, so these assignments do not trigger
            // undo entries or model writes.
            _handleEvent = false;

            if (ecardObject is DataContract.EcardIcon)
            {
                EcardIcon ecardIcon = ecardObject as EcardIcon;
                txtIconWidth.Text = ((int)ecardIcon.SizeF.Width).ToString();
                txtIconHeight.Text = ((int)ecardIcon.SizeF.Height).ToString();
                txtIconLeft.Text = ((int)ecardIcon.Left).ToString();
                txtIconTop.Text = ((int)ecardIcon.Top).ToString();
                cbIconLockRatio.Checked = ecardIcon.LockRatio;
                tbIconRotateAngle.Value = ecardIcon.RotateAngle;
                txtIconRotateAngle.Text = ecardIcon.RotateAngle.ToString();
                tbIconOpacity.Value = ecardIcon.Transparent;
                cbIconFlipHorizontal.Checked = ecardIcon.FlipHorizontal;
                cbIconFlipVertical.Checked = ecardIcon.FlipVertical;

                cbIconIsLocked.Checked = ecardObject.IsLocked;

                // For a locked icon the size and position boxes are disabled; rotation, opacity
                // and flips stay editable.
                txtIconWidth.Enabled = !ecardObject.IsLocked;
                txtIconHeight.Enabled = !ecardObject.IsLocked;
                txtIconLeft.Enabled = !ecardObject.IsLocked;
                txtIconTop.Enabled = !ecardObject.IsLocked;

                pnlRightIcon.BringToFront();
            }
            else if (ecardObject is DataContract.EcardShape)
            {
                EcardShape ecardShape = ecardObject as EcardShape;
                txtShapeWidth.Text = ((int)ecardShape.SizeF.Width).ToString();
                txtShapeHeight.Text = ((int)ecardShape.SizeF.Height).ToString();
                txtShapeLeft.Text = ((int)ecardShape.Left).ToString();
                txtShapeTop.Text = ((int)ecardShape.Top).ToString();
                tbShapeRotateAngle.Value = ecardShape.RotateAngle;
                txtShapeRotateAngle.Text = ecardShape.RotateAngle.ToString();
                tbShapeOpacity.Value = ecardShape.Transparent;
                ceShapeColor.BackColor = ecardShape.EcardColor.Color;
                ceShapeColor.Text += " ";
                cbShapeFlipHorizontal.Checked = ecardShape.FlipHorizontal;
                cbShapeFlipVertical.Checked = ecardShape.FlipVertical;

                cbShapeIsLocked.Checked = ecardObject.IsLocked;

                txtShapeWidth.Enabled = !ecardObject.IsLocked;
                txtShapeHeight.Enabled = !ecardObject.IsLocked;
                txtShapeLeft.Enabled = !ecardObject.IsLocked;
                txtShapeTop.Enabled = !ecardObject.IsLocked;

                pnlRightShape.BringToFront();
            }
            else if (ecardObject is DataContract.EcardLabel)
            {
                EcardLabel ecardLabel = ecardObject as EcardLabel;
                feLabelFontName.SelectedItem = ecardLabel.TextFont.Font.Name;
                tbLabelFontSize.Value = (int)ecardLabel.TextFont.EmSize;
                txtLabelFontSize.Text = ((int)ecardLabel.TextFont.EmSize).ToString();
                ceLabelColor.BackColor = ecardLabel.EcardColor.Color;
                ceLabelColor.Text += " ";
                tbLabelRotateAngle.Value = ecardLabel.RotateAngle;
                txtLabelRotateAngle.Text = ecardLabel.RotateAngle.ToString();
                tbLabelOpacity.Value = ecardLabel.Transparent;
                memoLabelText.Text = ecardLabel.Text;
                cbLabelFlipHorizontal.Checked = ecardLabel.FlipHorizontal;
                cbLabelFlipVertical.Checked = ecardLabel.FlipVertical;
                // Office2003 borders mark the alignment and font-style buttons that are active for
                // this label.
                btnAlignLeft.BorderStyle = ecardLabel.Alignment == StringAlignment.Near ? BorderStyles.Office2003 : BorderStyles.Default;
                btnAlignCenter.BorderStyle = ecardLabel.Alignment == StringAlignment.Center ? BorderStyles.Office2003 : BorderStyles.Default;
                btnAlignRight.BorderStyle = ecardLabel.Alignment == StringAlignment.Far ? BorderStyles.Office2003 : BorderStyles.Default;
                btnLabelBold.BorderStyle = ecardLabel.TextFont.Bold ? BorderStyles.Office2003 : BorderStyles.Default;
                btnLabelItalic.BorderStyle = ecardLabel.TextFont.Italic ? BorderStyles.Office2003 : BorderStyles.Default;
                btnLabelUnderline.BorderStyle = ecardLabel.TextFont.Underline ? BorderStyles.Office2003 : BorderStyles.Default;
                btnLabelStrikeout.BorderStyle = ecardLabel.TextFont.Strikeout ? BorderStyles.Office2003 : BorderStyles.Default;

                cbLabelIsLocked.Checked = ecardObject.IsLocked;

                pnlRightLabel.BringToFront();
            }

            _handleEvent = true;
        }

        /// <summary>
        /// Fills the background panel from the selected sheet and enables only the color controls
        /// that belong to its fill type.
        /// </summary>
        private void SetRightBackgroundPanel()
        {
            _handleEvent = false;

            // SelectedSheet is cast to an int index into Project.Instance.Sheets.
            Sheet sheet = Project.Instance.Sheets[(int)Common.Context.SelectedSheet];

            rbBackgroundSolid.Checked = sheet.BackgroundColorType == BackgroundColorTypeEnum.Solid;
            rbBackgroundRadialGradient.Checked = sheet.BackgroundColorType == BackgroundColorTypeEnum.RadialGradient;
            rbBackgroundLinearGradient.Checked = sheet.BackgroundColorType == BackgroundColorTypeEnum.LinearGradient;

            ceBackgroundSolidColor.BackColor = sheet.SolidColor.Color;
            ceBackgroundSolidColor.Text += " ";
            ceBackgroundRadialGradientStartColor.BackColor = sheet.RadialGradiantStartColor.Color;
            ceBackgroundRadialGradientStartColor.Text += " ";
            ceBackgroundRadialGradientEndColor.BackColor = sheet.RadialGradiantEndColor.Color;
            ceBackgroundRadialGradientEndColor.Text += " ";
            ceBackgroundLinearGradientStartColor.BackColor = sheet.LinearGradiantStartColor.Color;
            ceBackgroundLinearGradientStartColor.Text += " ";
            ceBackgroundLinearGradientEndColor.BackColor = sheet.LinearGradiantEndColor.Color;
            ceBackgroundLinearGradientEndColor.Text += " ";
            tbBackgroundAngle.Value = sheet.GradiantColorAngle;
            cbBackgroundFlipHorizontal.Checked = sheet.BackgroundFlipHorizontal;
            cbBackgroundFlipVertical.Checked = sheet.BackgroundFlipVertical;

            // Radial gradients use only their two colors, linear gradients also use the angle, and
            // Solid, or any other value through default, uses only the solid color.
            switch (sheet.BackgroundColorType)
            {
                case BackgroundColorTypeEnum.RadialGradient:
                    ceBackgroundSolidColor.Enabled = false;
                    ceBackgroundRadialGradientStartColor.Enabled = true;
                    ceBackgroundRadialGradientEndColor.Enabled = true;
                    ceBackgroundLinearGradientStartColor.Enabled = false;
                    ceBackgroundLinearGradientEndColor.Enabled = false;
                    tbBackgroundAngle.Enabled = false;
                    break;
                case BackgroundColorTypeEnum.LinearGradient:
                    ceBackgroundSolidColor.Enabled = false;
                    ceBackgroundRadialGradientStartColor.Enabled = false;
                    ceBackgroundRadialGradientEndColor.Enabled = false;
                    ceBackgroundLinearGradientStartColor.Enabled = true;
                    ceBackgroundLinearGradientEndColor.Enabled = true;
                    tbBackgroundAngle.Enabled = true;
                    break;
                case BackgroundColorTypeEnum.Solid:
                default:
                    ceBackgroundSolidColor.Enabled = true;
                    ceBackgroundRadialGradientStartColor.Enabled = false;
                    ceBackgroundRadialGradientEndColor.Enabled = false;
                    ceBackgroundLinearGradientStartColor.Enabled = false;
                    ceBackgroundLinearGradientEndColor.Enabled = false;
                    tbBackgroundAngle.Enabled = false;
                    break;
            }

            // Events are re-enabled before the panel is shown.
            _handleEvent = true;

            pnlRightBackground.BringToFront();
        }

        /// <summary>
        /// Hit-tests the selected sheet's objects from last to first, so the object later in the
        /// list wins where objects overlap; the hit object becomes the selection and its panel is
        /// filled. Objects without Points are skipped.
        /// </summary>
        public EcardBase SetHoverObject(int X, int Y)
        {
            EcardBase resultEcardObject = null;

            for (int i = Project.Instance.Sheets[(int)Common.Context.SelectedSheet].EcardObjects.Count - 1; i >= 0; i--)
            {
                EcardBase ecardObject = Project.Instance.Sheets[(int)Common.Context.SelectedSheet].EcardObjects[i];

                if (ecardObject.Points != null)
                {
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddPolygon(ecardObject.Points);

                        using (Region region = new Region(path))
                        {
                            if (region.IsVisible(X, Y))
                            {
                                resultEcardObject = ecardObject;

                                SetRightPanel(ecardObject);

                                Common.Context.SelectedEcardObject = ecardObject;

                                break;
                            }
                            else
                            {
                                // Each tested miss clears the selection; if the list is empty or
                                // no object has Points, the previous selection is left unchanged.
                                Common.Context.SelectedEcardObject = null;
                            }
                        }
                    }
                }
            }

            // With no hit, the background panel comes to the front.
            if (resultEcardObject == null) pnlRightBackground.BringToFront();

            return resultEcardObject;
        }

        public EcardBase GetHoverObject()
        {
            return Common.Context.SelectedEcardObject;
        }

        /// <summary>
        /// Finds which handle of the current selection lies under the point and stores its index in
        /// the shared context; the index is reset first, so it stays null when there is no
        /// selection, no handles, a locked object or no handle under the point.
        /// </summary>
        public int? SetHoverDraggableBorder(int X, int Y)
        {
            Common.Context.SelectedEcardDraggableBorderIndex = null;

            if (Common.Context.SelectedEcardObject == null) return null;
            if (Common.Context.SelectedEcardObject.DraggableBorderPoints == null) return null;
            if (Common.Context.SelectedEcardObject.IsLocked) return null;

            for (int i = 0; i < Common.Context.SelectedEcardObject.DraggableBorderPoints.Length; i++)
            {
                PointF point = Common.Context.SelectedEcardObject.DraggableBorderPoints[i];

                using (GraphicsPath path = new GraphicsPath())
                {
                    // Each handle is tested as a 10-unit square from GetSquareF around its point;
                    // the lowest matching index wins.
                    path.AddRectangle(Common.GraphUtils.GetSquareF(point.X, point.Y, 10));

                    using (Region region = new Region(path))
                    {
                        if (region.IsVisible(X, Y))
                        {
                            Common.Context.SelectedEcardDraggableBorderIndex = i;
                            break;
                        }
                    }
                }
            }

            return Common.Context.SelectedEcardDraggableBorderIndex;
        }

        /// <summary>
        /// Returns the handle index stored by the last SetHoverDraggableBorder call, without
        /// testing the pointer again.
        /// </summary>
        public int? GetHoverDraggableBorder()
        {
            return Common.Context.SelectedEcardDraggableBorderIndex;
        }

        private void SelectedEcardObject_Changed(object sender, EventArgs e)
        {
            EnableDisableButtons();
        }

        /// <summary>
        /// If called from a thread other than the UI thread, it re-invokes itself there and
        /// returns. Object actions are enabled only while something is selected; the background
        /// delete buttons depend only on whether the sheet has a background or border image.
        /// </summary>
        private void EnableDisableButtons()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { EnableDisableButtons(); }));
                return;
            }

            btnForward.Enabled = Common.Context.SelectedEcardObject != null;
            moveForwardToolStripMenuItem.Enabled = Common.Context.SelectedEcardObject != null;
            btnBack.Enabled = Common.Context.SelectedEcardObject != null;
            moveBackwardToolStripMenuItem.Enabled = Common.Context.SelectedEcardObject != null;
            btnCut.Enabled = Common.Context.SelectedEcardObject != null;
            cutToolStripMenuItem.Enabled = Common.Context.SelectedEcardObject != null;
            btnCopy.Enabled = Common.Context.SelectedEcardObject != null;
            copyToolStripMenuItem.Enabled = Common.Context.SelectedEcardObject != null;
            btnLabelDelete.Enabled = Common.Context.SelectedEcardObject != null;
            btnShapeDelete.Enabled = Common.Context.SelectedEcardObject != null;
            btnIconDelete.Enabled = Common.Context.SelectedEcardObject != null;
            deleteToolStripMenuItem.Enabled = Common.Context.SelectedEcardObject != null;
            btnBackgroundDelete.Enabled = Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BackgroundImageBm != null;
            btnBackgroundDeleteBorder.Enabled = Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BorderImageBm != null;
        }

        #endregion

        #region pnlLeft

        /// <summary>
        /// The left toolbar buttons only forward to the shared action methods, which the menu items
        /// can also call.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            NewAction();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenAction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAction();
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveAsAction();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            UndoAction();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            RedoAction();
        }

        private void btnFront_Click(object sender, EventArgs e)
        {
            BringToFrontAction(true);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            BringToBackAction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteAction();
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            CutAction();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            CopyAction();
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            PasteAction();
        }

        #endregion

        #region pnlRight

        private void cbLabelIsOutline_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            EcardLabel ecardLabel = GetHoverObject() as EcardLabel;

            PnlMainRefresh();
        }

        /// <summary>
        /// Copies the panel text into the selected label and into the inline editor; the undo entry
        /// is recorded before the label text changes.
        /// </summary>
        private void memoLabelText_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            EcardLabel ecardLabel = GetHoverObject() as EcardLabel;

            if (ecardLabel != null)
            {
                UndoRedo.UndoRedoHistory<Project>.Do();

                // Events are suppressed while the inline editor is updated, so that write is not
                // taken for another user edit.
                _handleEvent = false;
                ecardLabel.Text = memoLabelTextEditor.Text = memoLabelText.Text;
                _handleEvent = true;
            }

            PnlMainRefresh();
        }

        /// <summary>
        /// Moving the track bar also writes its value into the text box; that text box's handler
        /// parses the same value back.
        /// </summary>
        private void tbLabelRotateAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            txtLabelRotateAngle.Text = tbLabelRotateAngle.Value.ToString();

            EcardLabel ecardLabel = GetHoverObject() as EcardLabel;

            if (ecardLabel != null)
            {
                UndoRedo.UndoRedoHistory<Project>.Do();

                ecardLabel.RotateAngle = tbLabelRotateAngle.Value;
            }

            PnlMainRefresh();
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 360; other text is ignored and the label keeps its
        /// angle.
        /// </summary>
        private void txtLabelRotateAngle_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            int result;

            if (int.TryParse(txtLabelRotateAngle.Text, out result))
                if (result >= 0 && result <= 360)
                {
                    // When the value differs, setting the track bar raises its ValueChanged
                    // handler, which also writes the angle and refreshes.
                    tbLabelRotateAngle.Value = result;

                    EcardLabel ecardLabel = GetHoverObject() as EcardLabel;

                    if (ecardLabel != null)
                    {
                        UndoRedo.UndoRedoHistory<Project>.Do();

                        ecardLabel.RotateAngle = tbLabelRotateAngle.Value;
                    }

                    PnlMainRefresh();
                }
        }

        private void btnText_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            TextAction();
        }

        /// <summary>
        /// The cast to byte keeps only the low 8 bits, so the track bar range must stay within 0 to
        /// 255 to be stored unchanged.
        /// </summary>
        private void tbLabelOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            EcardLabel ecardLabel = GetHoverObject() as EcardLabel;

            if (ecardLabel != null)
            {
                UndoRedo.UndoRedoHistory<Project>.Do();

                ecardLabel.Transparent = (byte)tbLabelOpacity.Value;
            }

            PnlMainRefresh();
        }
        #endregion

        private void pnlCard_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the inline text editor over the selected label, if there is one. With Left 100,
        /// width 60, Top 50 and height 20, it sits at virtual (70, 60) before conversion to screen
        /// coordinates; all text is selected for replacement.
        /// </summary>
        private void pnlMain_DoubleClick(object sender, EventArgs e)
        {
            EcardLabel ecardLabel = GetHoverObject() as EcardLabel;

            if (ecardLabel != null)
            {
                memoLabelTextEditor.Location = Common.GraphUtils.ConvertVirtualToScreen(new Point((int)(ecardLabel.Left - ecardLabel.SizeF.Width / 2),
                    (int)(ecardLabel.Top + ecardLabel.SizeF.Height / 2)));
                memoLabelTextEditor.Text = ecardLabel.Text;
                memoLabelTextEditor.Visible = true;
                memoLabelTextEditor.Focus();
                memoLabelTextEditor.Select(0, memoLabelTextEditor.Text.Length);
            }
        }

        /// <summary>
        /// Any parsed integer is passed on, with no range check here; text that does not parse is
        /// ignored and records no undo entry.
        /// </summary>
        private void txtLabelFontSize_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            int result;

            if (int.TryParse(txtLabelFontSize.Text, out result))
            {
                UndoRedo.UndoRedoHistory<Project>.Do();

                ChangeLabelFontSize(result);

                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Unlike the text box, every value change records an undo entry before the new size is
        /// applied.
        /// </summary>
        private void tbLabelFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            UndoRedo.UndoRedoHistory<Project>.Do();

            ChangeLabelFontSize(tbLabelFontSize.Value);

            PnlMainRefresh();
        }
    }
}
