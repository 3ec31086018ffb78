using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace Win.Presentation
{
    partial class MainForm
    {

        #region Actions

        /// <summary>
        /// Each call takes an undo snapshot before the selection is checked, even when nothing is
        /// selected. _handleEvent is false while the text boxes are filled, which marks the change
        /// as coming from code.
        /// </summary>
        private void MoveUpAction()
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            if (Common.Context.SelectedEcardObject != null)
            {
                // Virtual y grows downward (the card's top edge is at negative y), so moving up
                // subtracts 1.
                Common.Context.SelectedEcardObject.Top = Common.Context.SelectedEcardObject.Top - 1;
                _handleEvent = false;
                txtIconTop.Text = Common.Context.SelectedEcardObject.Top.ToString();
                txtShapeTop.Text = Common.Context.SelectedEcardObject.Top.ToString();
                _handleEvent = true;
                PnlMainRefresh();
            }
            // Focus goes back to the panel, so the next key press is not taken by a text box.
            pnlMain.Select(); pnlMain.Focus();
        }

        /// <summary>
        /// Same as MoveUpAction, with +1 on Top.
        /// </summary>
        private void MoveDownAction()
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            if (Common.Context.SelectedEcardObject != null)
            {
                Common.Context.SelectedEcardObject.Top = Common.Context.SelectedEcardObject.Top + 1;
                _handleEvent = false;
                txtIconTop.Text = Common.Context.SelectedEcardObject.Top.ToString();
                txtShapeTop.Text = Common.Context.SelectedEcardObject.Top.ToString();
                _handleEvent = true;
                PnlMainRefresh();
            }
            pnlMain.Select(); pnlMain.Focus();
        }

        /// <summary>
        /// Same pattern on Left: left subtracts 1, right adds 1.
        /// </summary>
        private void MoveLeftAction()
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            if (Common.Context.SelectedEcardObject != null)
            {
                Common.Context.SelectedEcardObject.Left = Common.Context.SelectedEcardObject.Left - 1;
                _handleEvent = false;
                txtIconLeft.Text = Common.Context.SelectedEcardObject.Left.ToString();
                txtShapeLeft.Text = Common.Context.SelectedEcardObject.Left.ToString();
                _handleEvent = true;
                PnlMainRefresh();
            }
            pnlMain.Select(); pnlMain.Focus();
        }

        private void MoveRightAction()
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            if (Common.Context.SelectedEcardObject != null)
            {
                Common.Context.SelectedEcardObject.Left = Common.Context.SelectedEcardObject.Left + 1;
                _handleEvent = false;
                txtIconLeft.Text = Common.Context.SelectedEcardObject.Left.ToString();
                txtShapeLeft.Text = Common.Context.SelectedEcardObject.Left.ToString();
                _handleEvent = true;
                PnlMainRefresh();
            }
            pnlMain.Select(); pnlMain.Focus();
        }

        /// <summary>
        /// Applies the invitation-card box to the project. The undo snapshot is taken before
        /// anything changes.
        /// </summary>
        private void ChangeSheetMode()
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            if (cbInvitationCard.Checked)
            {
                if (MessageBox.Show("Page #2 and #4 will be removed.\nAre you sure you want to proceed?",
                    "Change to Invitation Card", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // An invitation card shows only Front and Inside2, so the selection moves off
                    // Inside1 and Back.
                    if (Common.Context.SelectedSheet == DataContract.SheetEnum.Inside1 || Common.Context.SelectedSheet == DataContract.SheetEnum.Back)
                    {
                        Common.Context.SelectedSheet = DataContract.SheetEnum.Front;
                    }
                }
                else
                {
                    // Declining unchecks the box again, with _handleEvent false so the change is
                    // not taken as user input.
                    _handleEvent = false;
                    cbInvitationCard.Checked = false;
                    _handleEvent = true;
                }
            }
            DataContract.Project.Instance.IsInvitationCard = cbInvitationCard.Checked;
            if (DataContract.Project.Instance.IsInvitationCard) // Only two sheets ( Front and Inside2 )
            {
                // Replacing the sheets drops whatever was on Inside1 and Back. Unchecking the box
                // later does not bring it back.
                DataContract.Project.Instance.Sheets[(int)DataContract.SheetEnum.Inside1] = new DataContract.Sheet();
                DataContract.Project.Instance.Sheets[(int)DataContract.SheetEnum.Back] = new DataContract.Sheet();
            }
            // SetSheet disables the Inside1 and Back buttons and menu items according to
            // IsInvitationCard.
            SetSheet(Common.Context.SelectedSheet);
            PnlMainRefresh();
        }

        /// <summary>
        /// Selects a sheet and brings the sheet buttons, menu items, thumbnails and right panel in
        /// line with the project. It also clears the object selection.
        /// </summary>
        private void SetSheet(DataContract.SheetEnum sheet)
        {
            Common.Context.SelectedSheet = sheet;
            DataContract.Sheet selectedSheet = (DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet]);
            _handleEvent = false;
            btnSheetFront.BorderStyle = Common.Context.SelectedSheet == DataContract.SheetEnum.Front ?
                DevExpress.XtraEditors.Controls.BorderStyles.Office2003 : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            btnSheetInside1.BorderStyle = Common.Context.SelectedSheet == DataContract.SheetEnum.Inside1 ?
                DevExpress.XtraEditors.Controls.BorderStyles.Office2003 : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            btnSheetInside2.BorderStyle = Common.Context.SelectedSheet == DataContract.SheetEnum.Inside2 ?
                 DevExpress.XtraEditors.Controls.BorderStyles.Office2003 : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            btnSheetBack.BorderStyle = Common.Context.SelectedSheet == DataContract.SheetEnum.Back ?
                DevExpress.XtraEditors.Controls.BorderStyles.Office2003 : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            pnlMain.Focus();
            frontViewToolStripMenuItem.Checked = Common.Context.SelectedSheet == DataContract.SheetEnum.Front;
            page1ToolStripMenuItem.Checked = Common.Context.SelectedSheet == DataContract.SheetEnum.Inside1;
            page2ToolStripMenuItem.Checked = Common.Context.SelectedSheet == DataContract.SheetEnum.Inside2;
            backViewToolStripMenuItem.Checked = Common.Context.SelectedSheet == DataContract.SheetEnum.Back;
            btnSheetInside1.Enabled = !DataContract.Project.Instance.IsInvitationCard;
            btnSheetBack.Enabled = !DataContract.Project.Instance.IsInvitationCard;
            page1ToolStripMenuItem.Enabled = !DataContract.Project.Instance.IsInvitationCard;
            backViewToolStripMenuItem.Enabled = !DataContract.Project.Instance.IsInvitationCard;
            // Written with _handleEvent false, so updating the box here is not taken as a user
            // change.
            cbInvitationCard.Checked = DataContract.Project.Instance.IsInvitationCard;
            _handleEvent = true;

            // The selected object belongs to the previous sheet, so the selection is cleared.
            Common.Context.SelectedEcardObject = null;
            SetRightBackgroundPanel();

            // Draw thumbnails:
            float zoom = Common.Context.Zoom;
            // DrawThumbnail takes no zoom or scroll. The shared Context is therefore set to zoom
            // 1, no scroll and the full area while the thumbnails are drawn, and restored
            // afterwards.
            int scrollX = Common.Context.ScrollX;
            int scrollY = Common.Context.ScrollY;
            Size pnlMainSize = Common.Context.PnlMainSize;
            Common.Context.Zoom = 1f;
            Common.Context.ScrollX = 0;
            Common.Context.ScrollY = 0;
            Common.Context.PnlMainSize = Common.Context.AreaSize;
            // Each thumbnail is 4 px smaller than its button on both axes, leaving room for the
            // border; a 64x48 button gets 60x44. The old image is disposed before it is replaced.
            if (btnSheetFront.Image != null) btnSheetFront.Image.Dispose();
            btnSheetFront.Image = DataContract.Project.DrawThumbnail(DataContract.Project.Instance, (int)DataContract.SheetEnum.Front, ( btnSheetFront.Width - 4 ), ( btnSheetFront.Height - 4 ));
            if (btnSheetInside1.Image != null) btnSheetInside1.Image.Dispose();
            btnSheetInside1.Image = DataContract.Project.DrawThumbnail(DataContract.Project.Instance, (int)DataContract.SheetEnum.Inside1, ( btnSheetInside1.Width - 4 ), ( btnSheetInside1.Height - 4 ));
            if (btnSheetInside2.Image != null) btnSheetInside2.Image.Dispose();
            btnSheetInside2.Image = DataContract.Project.DrawThumbnail(DataContract.Project.Instance, (int)DataContract.SheetEnum.Inside2, ( btnSheetInside2.Width - 4 ), ( btnSheetInside2.Height - 4 ));
            if (btnSheetBack.Image != null) btnSheetBack.Image.Dispose();
            btnSheetBack.Image = DataContract.Project.DrawThumbnail(DataContract.Project.Instance, (int)DataContract.SheetEnum.Back, ( btnSheetBack.Width - 4 ), ( btnSheetBack.Height - 4 ));
            Common.Context.Zoom = zoom;
            Common.Context.ScrollX = scrollX;
            Common.Context.ScrollY = scrollY;
            Common.Context.PnlMainSize = pnlMainSize;
        }

        private void TemplateAction()
        {
            SelectTemplateForm frm = new SelectTemplateForm();
            frm.Owner = this;
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        private void LeftButtonAction(DataContract.SelectGraphicTypeEnum selectGraphicType)
        {
            // Images need a file picked and previewed first. Every other type opens
            // SelectEcardObjectForm for that type.
            if (selectGraphicType == DataContract.SelectGraphicTypeEnum.Image)
                // In case of images we have to show special dialog to use:
            {
                AddImageForm frm = new AddImageForm();
                frm.Owner = this;
                // For thread safe invocation:
                frm.Tag = this;
                frm.ShowDialog();
            }
            else
            {
                SelectEcardObjectForm frm = new SelectEcardObjectForm(selectGraphicType);
                frm.Owner = this;
                // For thread safe invocation:
                frm.Tag = this;
                frm.ShowDialog();
            }
        }

        private void SentimentAction()
        {
            SelectSentimentForm frm = new SelectSentimentForm();
            frm.Owner = this;
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        /// <summary>
        /// Adds an empty label at the centre of the visible panel, not the centre of the card. The
        /// label is returned so the caller can edit it.
        /// </summary>
        internal DataContract.EcardLabel TextAction()
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.EcardLabel ecardObject = new DataContract.EcardLabel();
            // The panel centre is converted to virtual coordinates, so zoom and scroll count.
            // Integer division: a panel 701 px wide gives screen x 350.
            ecardObject.Left = Common.GraphUtils.ConvertScreenXToVirtualX(Common.Context.PnlMainSize.Width / 2);
            ecardObject.Top = Common.GraphUtils.ConvertScreenYToVirtualY(Common.Context.PnlMainSize.Height / 2);
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].EcardObjects.Add(ecardObject);
            PnlMainRefresh();
            return ecardObject;
        }

        private void SoundAction()
        {
            SelectSoundForm frm = new SelectSoundForm();
            frm.Owner = this;
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        private void ExportAction()
        {
            ExportForm frm = new ExportForm(ExportForm.ExportFormMode.Export);
            frm.Owner = this;
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        private void PrintAction()
        {
            ExportForm frm = new ExportForm(ExportForm.ExportFormMode.Print);
            frm.Owner = this;
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        private void EmailAction()
        {
            ExportForm frm = new ExportForm(ExportForm.ExportFormMode.Email);
            frm.Owner = this;
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        private void ZoomInAction()
        {
            // The ruler images are dropped so the scale panels redraw at the new zoom.
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            seZoom.Focus();
            // Zoom moves in steps of 10 points; 125% becomes 135%. SetZoom ignores any result
            // outside 30 to 300, so at 295% zooming in does nothing rather than clamping.
            SetZoom(Common.Context.Zoom * 100f + 10f);
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        private void ZoomOutAction()
        {
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            seZoom.Focus();
            SetZoom(Common.Context.Zoom * 100f - 10f);
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        private void ZoomOriginalAction()
        {
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            seZoom.Focus();
            SetZoom(100f);
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        private void GotoFaqAction()
        {
            // Process.Start on an address opens it in the default browser.
            System.Diagnostics.Process.Start(Common.Config.FaqUrl);
        }

        private void BuyNowAction()
        {
            System.Diagnostics.Process.Start(Common.Config.BuyNowUrl);
        }

        private void RegistrationAction()
        {
            RegistrationForm frm = new RegistrationForm() { Owner = this , Tag = this};
            frm.ShowDialog();
        }

        private void ShowCheckForUpdatesFormAction()
        {
            CheckForUpdatesForm frm = new CheckForUpdatesForm() { Owner = this, Tag = this };
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        private void ShowAboutFormAction()
        {
            AboutForm frm = new AboutForm() { Owner = this , Tag = this};
            // For thread safe invocation:
            frm.Tag = this;
            frm.ShowDialog();
        }

        /// <summary>
        /// Places the object so its rotated box touches the left card edge, with Left as its centre
        /// and the card centred on the origin. l is the diagonal and k its angle. Half the box
        /// width is the larger of |l*cos(a-k)|/2 and |l*cos(a+k)|/2, each truncated to an int.
        /// Example: 100x50 at 0 degrees gives 50, so on a 550 wide card Left = -275 + 50 = -225; at
        /// 90 degrees it gives 25.
        /// </summary>
        private void LeftAlignAction(DataContract.EcardBase ecardObject, Size size)
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            double radians = Math.PI * ecardObject.RotateAngle / 180.0;
            double width = ecardObject.SizeF.Width;
            double height = ecardObject.SizeF.Height;
            double k = Math.Atan2(height, width);
            double l = Math.Sqrt(width * width + height * height);
            ecardObject.Left = (float)(-size.Width / 2 + Math.Max(Math.Abs((int)(l * Math.Cos(radians - k) / 2)), Math.Abs((int)(l * Math.Cos(radians + k) / 2))));
        }

        /// <summary>
        /// Mirror of LeftAlignAction: 100x50 at 0 degrees on a 550 wide card gives Left = 275 - 50
        /// = 225.
        /// </summary>
        private void RightAlignAction(DataContract.EcardBase ecardObject, Size size)
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            double radians = Math.PI * ecardObject.RotateAngle / 180.0;
            double width = ecardObject.SizeF.Width;
            double height = ecardObject.SizeF.Height;
            double k = Math.Atan2(height, width);
            double l = Math.Sqrt(width * width + height * height);
            ecardObject.Left = (float)(size.Width / 2 - Math.Max(Math.Abs((int)(l * Math.Cos(radians - k) / 2)), Math.Abs((int)(l * Math.Cos(radians + k) / 2))));
        }

        /// <summary>
        /// Uses sines for the half height. Example: 100x50 at 0 degrees gives |l*sin(-k)|/2 = 25,
        /// so on a 425 high card Top = -212 + 25 = -187. size.Height / 2 is integer division: 425
        /// gives 212.
        /// </summary>
        private void TopAlignAction(DataContract.EcardBase ecardObject, Size size)
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            double radians = Math.PI * ecardObject.RotateAngle / 180.0;
            double width = ecardObject.SizeF.Width;
            double height = ecardObject.SizeF.Height;
            double k = Math.Atan2(height, width);
            double l = Math.Sqrt(width * width + height * height);
            ecardObject.Top = (float)(-size.Height / 2 + Math.Max(Math.Abs((int)(l * Math.Sin(radians - k) / 2)), Math.Abs((int)(l * Math.Sin(radians + k) / 2))));
        }

        /// <summary>
        /// Mirror of TopAlignAction: the same object gets Top = 212 - 25 = 187.
        /// </summary>
        private void BottomAlignAction(DataContract.EcardBase ecardObject, Size size)
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            double radians = Math.PI * ecardObject.RotateAngle / 180.0;
            double width = ecardObject.SizeF.Width;
            double height = ecardObject.SizeF.Height;
            double k = Math.Atan2(height, width);
            double l = Math.Sqrt(width * width + height * height);
            ecardObject.Top = (float)(size.Height / 2 - Math.Max(Math.Abs((int)(l * Math.Sin(radians - k) / 2)), Math.Abs((int)(l * Math.Sin(radians + k) / 2))));
        }
        #endregion

        /// <summary>
        /// The scrollable area is the card plus 200 px on each side and 100 px above and below,
        /// times the zoom, and never smaller than the panel. Example: 550x425 at 150% gives
        /// 1425x937. In an 800x600 panel the vertical bar then runs from -168 to 768 with
        /// LargeChange 601, so its value stays within -168..168.
        /// </summary>
        private void SetAreaSize()
        {
            ImageCache.HorizontalScale = null;
            ImageCache.VerticalScale = null;
            // _handleEvent is false so setting the bar values is not taken as user scrolling.
            _handleEvent = false;
            Size size = Common.Global.BackgroundFormatToSize[DataContract.Project.Instance.BackgroundFormat];
            Size areaSize = size + new Size(400, 200);
            areaSize = new Size((int)(areaSize.Width * Common.Context.Zoom), (int)(areaSize.Height * Common.Context.Zoom));
            areaSize = new Size(Math.Max(areaSize.Width, pnlMain.Width), Math.Max(areaSize.Height, pnlMain.Height));
            Common.Context.AreaSize = areaSize;
            vScrollBar1.Enabled = (Common.Context.AreaSize.Height > pnlMain.Height);
            hScrollBar1.Enabled = (Common.Context.AreaSize.Width > pnlMain.Width);
            vScrollBar1.Minimum = (int)(-(Common.Context.AreaSize.Height - pnlMain.Height) / 2f);
            vScrollBar1.Maximum = (int)((Common.Context.AreaSize.Height - pnlMain.Height) / 2f + pnlMain.Height);
            // The +1 makes the highest reachable value, Maximum - LargeChange + 1, equal (area -
            // panel) / 2, which mirrors Minimum.
            vScrollBar1.LargeChange = pnlMain.Height + 1;
            hScrollBar1.Minimum = (int)(-(Common.Context.AreaSize.Width - pnlMain.Width) / 2f);
            hScrollBar1.Maximum = (int)((Common.Context.AreaSize.Width - pnlMain.Width) / 2f + pnlMain.Width);
            hScrollBar1.LargeChange = pnlMain.Width + 1;
            // When the area equals the panel there is nothing to scroll, so the offset is reset.
            if (Common.Context.AreaSize.Width == pnlMain.Width) Common.Context.ScrollX = 0;
            if (Common.Context.AreaSize.Height == pnlMain.Height) Common.Context.ScrollY = 0;
            // The old offset is clamped into the new range and stored back, so a zoom change keeps
            // the view where it can.
            vScrollBar1.Value = Common.Context.ScrollY = Math.Max(vScrollBar1.Minimum, Math.Min(vScrollBar1.Maximum - vScrollBar1.LargeChange + 1, Common.Context.ScrollY));
            hScrollBar1.Value = Common.Context.ScrollX = Math.Max(hScrollBar1.Minimum, Math.Min(hScrollBar1.Maximum - hScrollBar1.LargeChange + 1, Common.Context.ScrollX));
            _handleEvent = true;
        }

        /// <summary>
        /// Thread safe method for adding to current project new ecard object
        /// </summary>
        /// <param name="imagePath">Path to image to insert into project</param>
        /// <param name="selectGraphicType">Graphic Type to add</param>
        /// <param name="graphicType">Image::Image / Background::Border</param>
        /// <param name="lockRatio">Lock image ration on image size change</param>
        public void AddEcardObject(string imagePath, DataContract.SelectGraphicTypeEnum selectGraphicType, string graphicType, bool lockRatio)
        {
            // Returns at once. The object is added later on the UI thread, so callers cannot
            // expect it on the sheet when this returns. A background thread does not keep the
            // process alive.
            System.Threading.Thread thread = new System.Threading.Thread(AddEcardObject_Threaded);
            thread.IsBackground = true;
            thread.Start(new object[] { imagePath, selectGraphicType, graphicType, lockRatio });
        }

        /// <summary>
        /// Thread for adding to current project new ecard object
        /// </summary>
        /// <param name="data">Path to image to insert into project, Graphic Type to add, Image::Image / Background::Border, Lock image ration on image size change</param>
        private void AddEcardObject_Threaded(object data)
        {
            // The project is changed on the UI thread only, where it is painted and edited.
            if (this.InvokeRequired)
            {
                // Invoke runs this method again on the UI thread with the same data. This thread
                // waits for it and then ends.
                this.Invoke(new System.Threading.ParameterizedThreadStart(AddEcardObject_Threaded), new object[] { data });
                return;
            }
            // data must be the four-element array built by AddEcardObject, in that order; any
            // other shape throws InvalidCastException.
            string imagePath = (string)((object[])data)[0];
            DataContract.SelectGraphicTypeEnum selectGraphicType = (DataContract.SelectGraphicTypeEnum)((object[])data)[1];
            string graphicType = (string)((object[])data)[2];
            bool lockRatio = (bool)((object[])data)[3];
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            // Types other than these three change nothing on the sheet.
            switch (selectGraphicType)
            {
                case DataContract.SelectGraphicTypeEnum.Graphic:
                    {
                        DataContract.EcardIcon ecardObject = new DataContract.EcardIcon(imagePath);
                        ecardObject.Left = Common.GraphUtils.ConvertScreenXToVirtualX(Common.Context.PnlMainSize.Width / 2);
                        ecardObject.Top = Common.GraphUtils.ConvertScreenYToVirtualY(Common.Context.PnlMainSize.Height / 2);
                        DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].EcardObjects.Add(ecardObject);
                        break;
                    }
                case DataContract.SelectGraphicTypeEnum.Background:
                    {
                        // Any graphicType other than the Borders name sets the background image.
                        if (graphicType == DataContract.BackgroundEnum.Borders.ToString())
                        {
                            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BorderImage = imagePath;
                            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].LockBorderRation = lockRatio;
                        }
                        else
                        {
                            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BackgroundImage = imagePath;
                            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].LockBackgroundRation = lockRatio;
                        }
                        break;
                    }
                case DataContract.SelectGraphicTypeEnum.Shape:
                    {
                        DataContract.EcardShape ecardObject = new DataContract.EcardShape(imagePath);
                        ecardObject.Left = Common.GraphUtils.ConvertScreenXToVirtualX(Common.Context.PnlMainSize.Width / 2);
                        ecardObject.Top = Common.GraphUtils.ConvertScreenYToVirtualY(Common.Context.PnlMainSize.Height / 2);
                        DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].EcardObjects.Add(ecardObject);
                        break;
                    }
            }
            EnableDisableButtons();
            PnlMainRefresh();
        }

        /// <summary>
        /// Thread safe method for adding to current project new ecard object, basing on image in <paramref name="image"/>
        /// </summary>
        /// <param name="image">Path to image to insert into project</param>
        /// <param name="selectGraphicType">Graphic Type to add</param>
        public void AddEcardObject(System.Drawing.Image image, DataContract.SelectGraphicTypeEnum selectGraphicType)
        {
            // Unlike the path overload, this runs on the calling thread. AddImageForm calls it on
            // the UI thread.
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();

            // In this system's separators: the picture is saved by libgdiplus under Mono, which reads
            // no '\' in a path.
            string newIconFile = (Common.Config.FilesFolder + "Temp\\" + Guid.NewGuid() + ".png").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            try
            {
                image.Save(newIconFile, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception ex)
            {
                Common.CLogger.WriteLog(Common.ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", newIconFile, ex.ToString()));
                // A failed save is only logged. Nothing is added, but the undo snapshot has
                // already been taken.
                return;
            }

            DataContract.EcardIcon ecardObject = new DataContract.EcardIcon(newIconFile);
            ecardObject.Left = Common.GraphUtils.ConvertScreenXToVirtualX(Common.Context.PnlMainSize.Width / 2);
            ecardObject.Top = Common.GraphUtils.ConvertScreenYToVirtualY(Common.Context.PnlMainSize.Height / 2);
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].EcardObjects.Add(ecardObject);
            SetRightPanel(ecardObject);
            Common.Context.SelectedEcardObject = ecardObject;

            int areaWidth = Common.Global.BackgroundFormatToSize[DataContract.Project.Instance.BackgroundFormat].Width;
            int areaHeight = Common.Global.BackgroundFormatToSize[DataContract.Project.Instance.BackgroundFormat].Height;
            float objectWidth = ecardObject.SizeF.Width;
            float objectHeight = ecardObject.SizeF.Height;
            // Scaling keeps the aspect ratio. On a 550x425 card, 1100x300 becomes 550x150 and
            // 400x850 becomes 200x425. The height check runs on the height already reduced by the
            // width step.
            if (objectWidth > areaWidth || objectHeight > areaHeight)
            {
                // Scale object to fit to current sheet:
                if (objectWidth > areaWidth)
                {
                    objectHeight = objectHeight * areaWidth / objectWidth;
                    objectWidth = areaWidth;
                }
                if (objectHeight > areaHeight)
                {
                    objectWidth = objectWidth * areaHeight / objectHeight;
                    objectHeight = areaHeight;
                }
                // Need to adjust new object size to fit it on active sheet
                ChangeEcardObjectSize(new SizeF((int)objectWidth, (int)objectHeight), -1, false);
            }
            EnableDisableButtons();
            PnlMainRefresh();
        }

        private void ShowGrid(bool showGrid)
        {
            _handleEvent = false;
            Common.Context.ShowGrid = showGrid;
            cbGrid.Checked = showGrid;
            gridToolStripMenuItem.Checked = showGrid;
            _handleEvent = true;
        }

        /// <summary>
        /// Sets zoom to value that fills all main panel area
        /// </summary>
        private void SetMaxFitZoom()
        {
            // Example: an 800x600 panel and a 550x425 card give min(1.45, 1.41), which is 141%.
            // The 100 to 200 clamp means a small panel still opens at 100%.
            float pnlMainWidth = pnlMain.Width;
            float pnlMainHeight = pnlMain.Height;
            Size size = Common.Global.BackgroundFormatToSize[DataContract.Project.Instance.BackgroundFormat];
            float newZoomValue = Math.Min(pnlMainWidth / size.Width, pnlMainHeight / size.Height);
            newZoomValue = Math.Min(newZoomValue, 2f); // Max zoom: 200%
            newZoomValue = Math.Max(newZoomValue, 1f); // Min zoom: 100%
            SetZoom(100f * newZoomValue);
        }

        /// <summary>
        /// Validate if new zoom is acceptable, change zoom, refresh screen
        /// </summary>
        /// <param name="newZoom"></param>
        private void SetZoom(float newZoom)
        {
            // Requests outside 30 to 300 are ignored, not clamped.
            if (newZoom > 300 || newZoom < 30) return;
            _handleEvent = false;
            seZoom.Value = (decimal)newZoom;
            // Context keeps the zoom as a factor: 150 becomes 1.5. SetAreaSize depends on it, so
            // it is set first.
            Common.Context.Zoom = newZoom / 100f;
            SetAreaSize();
            _handleEvent = true;
        }

        private void pnlMain_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pnlMain_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Open project file, sizes, zoom and display, refresh everythings, etc
        /// </summary>
        /// <param name="filePath"></param>
        public void OpenProject(string filePath)
        {
            // Order matters. The sheet buttons are sized for the format before SetSheet draws
            // thumbnails from their size, and the zoom fit sets the scroll range before the
            // offsets are reset to 0, which centres the card.
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.Project.Load(filePath);
            SetSheetSize();
            SetMaxFitZoom();
            SetSheet(DataContract.SheetEnum.Front);
            this.hScrollBar1.Value = Common.Context.ScrollX = 0;
            this.vScrollBar1.Value = Common.Context.ScrollY = 0;
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        /// <summary>
        /// Opens template, so after save it will require providing file path
        /// </summary>
        /// <param name="filePath"></param>
        public void OpenTemplate(string filePath)
        {
            // The serialized copy is taken last, so it matches the project after FilePath and
            // IsTemplate have changed.
            OpenProject(filePath);
            DataContract.Project.Instance.FilePath = null;
            DataContract.Project.Instance.IsTemplate = false;
            Common.Context.OriginalSerializedProject = Common.Serializer.SaveToString(DataContract.Project.Instance);
        }

        /// <summary>
        /// Create empty project, refresh
        /// </summary>
        /// <param name="backgroundFormat"></param>
        public void CreateProject(DataContract.BackgroundFormatEnum backgroundFormat)
        {
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.Project.Create(backgroundFormat);
            SetSheetSize();
            SetMaxFitZoom();
            SetSheet(DataContract.SheetEnum.Front);
            this.hScrollBar1.Value = Common.Context.ScrollX = 0;
            this.vScrollBar1.Value = Common.Context.ScrollY = 0;
            PnlMainRefresh();
            pnlPanelHorizontalScale.Refresh();
            pnlPanelVerticalScale.Refresh();
        }

        private void SetSheetSize()
        {
            // Tall formats get portrait 48x64 sheet buttons and all others landscape 64x48.
            var size = (DataContract.Project.Instance.BackgroundFormat == DataContract.BackgroundFormatEnum.QuarterFoldTall
                || DataContract.Project.Instance.BackgroundFormat == DataContract.BackgroundFormatEnum.HalfFoldTall) ?
                new Size(48, 64) : new Size(64, 48);
            btnSheetFront.Size = size;
            btnSheetInside1.Size = size;
            btnSheetInside2.Size = size;
            btnSheetBack.Size = size;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user asks. Closes for shutdown, Application.Exit and similar
            // reasons go through without a prompt.
            if (e.CloseReason == CloseReason.UserClosing)
                if (MessageBox.Show("Are you sure you want to exit?", "Ecard Wizard", MessageBoxButtons.YesNo) == DialogResult.No)
                    e.Cancel = true;
        }

        public void PnlMainRefresh()
        {
            // Callable from any thread. Invoke blocks the caller until the panel has repainted.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { PnlMainRefresh(); }));
                return;
            }
            this.pnlMain.Refresh();
        }

        /// <summary>
        /// Change undo/redo buttons enable on change
        /// </summary>
        private void UndoRedoHistory_Changed(object sender, EventArgs e)
        {
            // The event may be raised off the UI thread, so it is raised again there with the same
            // arguments.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(UndoRedoHistory_Changed), new object[] { sender, e });
                return;
            }
            this.btnUndo.Enabled = UndoRedo.UndoRedoHistory<DataContract.Project>.CanUndo;
            this.btnRedo.Enabled = UndoRedo.UndoRedoHistory<DataContract.Project>.CanRedo;
        }

        /// <summary>
        /// Handle change event for copy/paste buffer
        /// </summary>
        private void CopyPasteBuffer_Changed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(CopyPasteBuffer_Changed), new object[] { sender, e });
                return;
            }
            // Paste is enabled only while the buffer holds an object.
            this.btnPaste.Enabled = (Common.CopyPasteBuffer.EcardObjectBytes != null);
            this.pasteToolStripMenuItem.Enabled = (Common.CopyPasteBuffer.EcardObjectBytes != null);
        }

        static void ShowColorPopup(object sender)
        {
            // sender must be a ComboBoxEdit; otherwise cb is null and the next line throws.
            DevExpress.XtraEditors.ComboBoxEdit cb = sender as DevExpress.XtraEditors.ComboBoxEdit;
            AdobeColorPicker.frmColorPicker f = new AdobeColorPicker.frmColorPicker(cb.BackColor);
            if (f.ShowDialog() == DialogResult.OK)
            {
                cb.BackColor = f.PrimaryColor;
                cb.Text += " ";
            }
        }

        #region CheckForBlackList

        /// <summary>
        /// Trial licences are not checked. A full licence is checked on a background thread, which
        /// retries every minute until one request succeeds.
        /// </summary>
        private void CheckIsInBlackList()
        {
            if (Common.Context.License.IsTrial)
                return;
            System.Threading.Thread thread = new System.Threading.Thread(CheckIsInBlackList_Threaded);
            thread.IsBackground = true;
            thread.Start();
        }

        private void CheckIsInBlackList_Threaded()
        {
            while (true)
            {
                try
                {
                    string black = Common.HttpRequestHelper.Request(Common.Config.ImageLibraryUrl + "a.txt", Encoding.UTF8, "GET", null);
                    // The list is comma-separated, with leading and trailing CR, LF and commas
                    // trimmed. "12,34,\r\n" gives 12 and 34. Entries are compared exactly, so "12,
                    // 34" would not match 34.
                    string[] blackList = black.Trim("\r\n,".ToCharArray()).Split(",".ToCharArray());
                    for (int index = 0; index < blackList.Length; index++)
                    {
                        if (blackList[index] == Common.Context.License.UserSerialId.ToString())
                        {
                            // These run on the background thread.
                            Common.Context.License.IsTrial = true;
                            Common.Context.License.UserSerialIsInBlackList = true;
                            SetTrialGuiIfRequired();
                        }
                    }
                    // One successful read ends the loop, whether or not the serial was found.
                    return;
                }
                catch (Exception ex)
                {
                    // Failures are logged at DEBUG and retried after 60000 ms, one minute.
                    Common.CLogger.WriteLog(Common.ELogLevel.DEBUG, ex.ToString());
                }
                System.Threading.Thread.Sleep(60000);
            }

        }

        #endregion
    }
}
