/*
 * Handlers for the editing panel that apply control edits to e-card labels, icons, shapes and the
 * selected sheet's background. Most follow one path: return if the shared _handleEvent flag is
 * false, find the target through GetHoverObject or Common.Context.SelectedEcardObject, call
 * UndoRedoHistory.Do before changing the model, write the control's value into the object, then
 * call PnlMainRefresh to redraw. Where one handler sets another control in code, it clears
 * _handleEvent first and restores it afterwards, so the other control's handler returns at once
 * and records no undo step of its own. Background handlers act only when GetHoverObject returns
 * null, and then write to the sheet indexed by Common.Context.SelectedSheet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;

namespace Win.Presentation
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Takes the new label colour from the editor's BackColor rather than its edit value,
        /// wrapped in a SerializableColor for the model.
        /// </summary>
        private void ceLabelColor_EditValueChanged(object sender, EventArgs e)
        {
            // While _handleEvent is false the change came from code, not the user, so nothing is
            // recorded or applied.
            if (!_handleEvent) return;

            // The as-cast gives null when nothing is hovered or the object is not a label; the
            // model is then left alone, but the panel is still refreshed.
            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                // Do runs before the assignment, so anything it captures from the project is the
                // state before this edit.
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.EcardColor = new DataContract.SerializableColor(ceLabelColor.BackColor);
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Passes the font name selected in the editor to the label's ChangedFontName; a null
        /// selection is passed through as null by the cast.
        /// </summary>
        private void feLabelFontName_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.ChangedFontName((string)feLabelFontName.SelectedItem);
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Toggles bold on the label's font rather than reading a button state, so every click
        /// flips the current value.
        /// </summary>
        private void btnLabelBold_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.TextFont.Bold = !label.TextFont.Bold;
                // Bold text can be wider than regular text, so the label is re-measured after the
                // style changes; the underline and strikeout handlers skip this step.
                label.MeasureSize();
                // Office2003 border marks the button as pressed and Default as released, so the
                // button mirrors the font flag just set.
                btnLabelBold.BorderStyle = (label.TextFont.Bold ? BorderStyles.Office2003 : BorderStyles.Default);
                // Focus goes back to the label text box so typing can continue after a style
                // click.
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        private void btnLabelItalic_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.TextFont.Italic = !label.TextFont.Italic;
                label.MeasureSize();
                btnLabelItalic.BorderStyle = (label.TextFont.Italic ? BorderStyles.Office2003 : BorderStyles.Default);
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Same toggle pattern as bold, without re-measuring the label.
        /// </summary>
        private void btnLabelUnderline_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.TextFont.Underline = !label.TextFont.Underline;
                btnLabelUnderline.BorderStyle = (label.TextFont.Underline ? BorderStyles.Office2003 : BorderStyles.Default);
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        private void btnLabelStrikeout_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.TextFont.Strikeout = !label.TextFont.Strikeout;
                btnLabelStrikeout.BorderStyle = (label.TextFont.Strikeout ? BorderStyles.Office2003 : BorderStyles.Default);
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// The three alignment buttons act as a group: the clicked one gets the Office2003 border
        /// and the other two get Default, so exactly one shows as pressed.
        /// </summary>
        private void btnAlignLeft_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                // Near is left alignment for left-to-right text; the center and right handlers use
                // Center and Far.
                label.Alignment = System.Drawing.StringAlignment.Near;
                btnAlignLeft.BorderStyle = BorderStyles.Office2003;
                btnAlignCenter.BorderStyle = BorderStyles.Default;
                btnAlignRight.BorderStyle = BorderStyles.Default;
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        private void btnAlignCenter_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.Alignment = System.Drawing.StringAlignment.Center;
                btnAlignLeft.BorderStyle = BorderStyles.Default;
                btnAlignCenter.BorderStyle = BorderStyles.Office2003;
                btnAlignRight.BorderStyle = BorderStyles.Default;
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        private void btnAlignRight_Click(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.Alignment = System.Drawing.StringAlignment.Far;
                btnAlignLeft.BorderStyle = BorderStyles.Default;
                btnAlignCenter.BorderStyle = BorderStyles.Default;
                btnAlignRight.BorderStyle = BorderStyles.Office2003;
                memoLabelText.Focus();
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Lock state is written to the selected object, not the hovered one, and only when that
        /// object is a label; otherwise nothing happens, not even a refresh.
        /// </summary>
        private void cbLabelIsLocked_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            if (Common.Context.SelectedEcardObject is DataContract.EcardLabel)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();

                Common.Context.SelectedEcardObject.IsLocked = cbLabelIsLocked.Checked;
                if (cbLabelIsLocked.Checked)
                {
                    // Clearing the draggable border index when locking drops any border handle
                    // that was active on the object.
                    Common.Context.SelectedEcardDraggableBorderIndex = null;
                }
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Keeps the label's text and the panel's memoLabelText box in step with the editor that
        /// raised the event, which is read through the sender.
        /// </summary>
        private void memoLabelTextEditor_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();

                // The guard is off while memoLabelText is written, so any handler on that box
                // returns at once instead of recording a second undo step.
                _handleEvent = false;
                label.Text = (sender as MemoEdit).Text;
                memoLabelText.Text = (sender as MemoEdit).Text;
                _handleEvent = true;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// The overlay text editor is hidden as soon as it loses focus; its text has already
        /// reached the model through the TextChanged handler.
        /// </summary>
        private void memoLabelTextEditor_Leave(object sender, EventArgs e)
        {
            memoLabelTextEditor.Visible = false;
        }

        /// <summary>
        /// Clicking the colour editor opens the shared popup; the chosen colour arrives later
        /// through EditValueChanged.
        /// </summary>
        private void ceLabelColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        /// <summary>
        /// The model copies the checkbox state rather than toggling, so the label always ends with
        /// the flip the box shows.
        /// </summary>
        private void cbLabelFlipHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.FlipHorizontal = cbLabelFlipHorizontal.Checked;
            }
            PnlMainRefresh();
        }

        private void cbLabelFlipVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardLabel label = GetHoverObject() as DataContract.EcardLabel;
            if (label != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                label.FlipVertical = cbLabelFlipVertical.Checked;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Applies the width box, and when the ratio lock is on derives the height from the icon's
        /// current SizeF ratio.
        /// </summary>
        private void txtIconWidth_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                int w;
                int h;
                // Both boxes must hold whole numbers; if either is empty or non-numeric, nothing
                // is recorded or changed.
                if (int.TryParse(txtIconWidth.Text, out w) && int.TryParse(txtIconHeight.Text, out h))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    if (cbIconLockRatio.Checked)
                    {
                        float xRate = icon.SizeF.Width;
                        float yRate = icon.SizeF.Height;
                        // The typed height is replaced. Example: SizeF 200×100 and width 50 give h
                        // = (int)(50 × 100 / 200) = 25; 33 gives 16.5, which the int cast
                        // truncates to 16.
                        h = (int)(w * yRate / xRate);
                    }
                    // The new size goes through ChangeEcardObjectSize, and this handler calls no
                    // PnlMainRefresh of its own, unlike the position handlers.
                    ChangeEcardObjectSize(new Size(w, h), -1, true);
                }
            }
        }

        /// <summary>
        /// Writes the top position only when the box parses as a whole number; the panel is
        /// refreshed either way.
        /// </summary>
        private void txtIconTop_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                int y;
                if (int.TryParse(txtIconTop.Text, out y))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    icon.Top = y;
                }
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Mirror of the width handler: the height comes from the box and, with the ratio lock on,
        /// the width is derived.
        /// </summary>
        private void txtIconHeight_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                int w;
                int h;
                if (int.TryParse(txtIconWidth.Text, out w) && int.TryParse(txtIconHeight.Text, out h))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    if (cbIconLockRatio.Checked)
                    {
                        float xRate = icon.SizeF.Width;
                        float yRate = icon.SizeF.Height;
                        // Example: SizeF 200×100 and height 30 give w = (int)(30 × 200 / 100) =
                        // 60.
                        w = (int)(h * xRate / yRate);
                    }
                    ChangeEcardObjectSize(new Size(w, h), -1, true);
                }
            }
        }

        /// <summary>
        /// Same as the top handler, for the left position.
        /// </summary>
        private void txtIconLeft_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                int x;
                if (int.TryParse(txtIconLeft.Text, out x))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    icon.Left = x;
                }
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 360 inclusive; any other text changes neither the
        /// trackbar nor the icon, and no refresh happens.
        /// </summary>
        private void txtIconRotateAngle_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            int angle;
            if (int.TryParse(txtIconRotateAngle.Text, out angle) && angle >= 0 && angle <= 360)
            {
                // The object's angle is read back from the trackbar, so the model always gets the
                // value the trackbar accepted. The guard keeps the trackbar's handler from recording
                // a second undo step.
                _handleEvent = false;
                tbIconRotateAngle.Value = angle;
                _handleEvent = true;

                DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
                if (icon != null)
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    icon.RotateAngle = tbIconRotateAngle.Value;
                }
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Trackbar counterpart of the angle text box; the icon gets the trackbar value directly.
        /// </summary>
        private void tbIconRotateAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            // The trackbar value is mirrored into the text box so both controls show the same
            // angle, with the guard off so the text box's handler records no second undo step.
            _handleEvent = false;
            txtIconRotateAngle.Text = tbIconRotateAngle.Value.ToString();
            _handleEvent = true;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                icon.RotateAngle = tbIconRotateAngle.Value;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// The trackbar value is cast to byte, so values above 255 would wrap; the trackbar range
        /// has to stay within 0 to 255 for the opacity to be kept as set.
        /// </summary>
        private void tbIconOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                icon.Transparent = (byte)tbIconOpacity.Value;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Like the label lock, but also disables the size and position boxes while the icon is
        /// locked, and enables them again when it is unlocked.
        /// </summary>
        private void cbIconIsLocked_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            if (Common.Context.SelectedEcardObject is DataContract.EcardIcon)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();

                Common.Context.SelectedEcardObject.IsLocked = cbIconIsLocked.Checked;
                if (cbIconIsLocked.Checked)
                {
                    Common.Context.SelectedEcardDraggableBorderIndex = null;
                }
                txtIconWidth.Enabled = !cbIconIsLocked.Checked;
                txtIconHeight.Enabled = !cbIconIsLocked.Checked;
                txtIconLeft.Enabled = !cbIconIsLocked.Checked;
                txtIconTop.Enabled = !cbIconIsLocked.Checked;
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Stores the ratio lock on the selected icon; no PnlMainRefresh follows, since the ratio
        /// is only used when a size is next typed.
        /// </summary>
        private void cbIconLockRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            if (Common.Context.SelectedEcardObject is DataContract.EcardIcon)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                (Common.Context.SelectedEcardObject as DataContract.EcardIcon).LockRatio = cbIconLockRatio.Checked;
            }
        }

        /// <summary>
        /// No _handleEvent check here, and it acts on the selected object, not the hovered one; if
        /// that object is not an icon, nothing happens.
        /// </summary>
        private void btnIconResetSize_Click(object sender, EventArgs e)
        {
            DataContract.EcardIcon icon = Common.Context.SelectedEcardObject as DataContract.EcardIcon;
            if (icon == null) return;

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            // ResetSize is left to the icon itself; the handler only records the undo step first
            // and redraws afterwards.
            icon.ResetSize();
            PnlMainRefresh();
        }

        /// <summary>
        /// As with labels, the icon takes the checkbox state rather than a toggle.
        /// </summary>
        private void cbIconFlipHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                icon.FlipHorizontal = cbIconFlipHorizontal.Checked;
            }
            PnlMainRefresh();
        }

        private void cbIconFlipVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardIcon icon = GetHoverObject() as DataContract.EcardIcon;
            if (icon != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                icon.FlipVertical = cbIconFlipVertical.Checked;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Same rule as the icon width handler, using the shape's SizeF and its own ratio lock box.
        /// </summary>
        private void txtShapeWidth_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                int w;
                int h;
                if (int.TryParse(txtShapeWidth.Text, out w) && int.TryParse(txtShapeHeight.Text, out h))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    if (cbShapeLockRatio.Checked)
                    {
                        float xRate = shape.SizeF.Width;
                        float yRate = shape.SizeF.Height;
                        h = (int)(w * yRate / xRate);
                    }
                    ChangeEcardObjectSize(new Size(w, h), -1, true);
                }
            }
        }

        /// <summary>
        /// Writes the shape's top position only on a whole-number parse; the refresh runs even when
        /// parsing fails.
        /// </summary>
        private void txtShapeTop_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                int y;
                if (int.TryParse(txtShapeTop.Text, out y))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    shape.Top = y;
                }
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Same rule as the icon height handler, applied to the shape.
        /// </summary>
        private void txtShapeHeight_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                int w;
                int h;
                if (int.TryParse(txtShapeWidth.Text, out w) && int.TryParse(txtShapeHeight.Text, out h))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    if (cbShapeLockRatio.Checked)
                    {
                        float xRate = shape.SizeF.Width;
                        float yRate = shape.SizeF.Height;
                        w = (int)(h * xRate / yRate);
                    }
                    ChangeEcardObjectSize(new Size(w, h), -1, true);
                }
            }
        }

        /// <summary>
        /// Writes the shape's left position only on a whole-number parse, then refreshes.
        /// </summary>
        private void txtShapeLeft_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                int x;
                if (int.TryParse(txtShapeLeft.Text, out x))
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    shape.Left = x;
                }
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Same 0 to 360 rule and order as the icon angle box: the trackbar is set first and the
        /// shape reads its angle back from it.
        /// </summary>
        private void txtShapeRotateAngle_TextChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            int angle;
            if (int.TryParse(txtShapeRotateAngle.Text, out angle) && angle >= 0 && angle <= 360)
            {
                // The guard is off while the trackbar is set, so its ValueChanged handler returns
                // at once.
                _handleEvent = false;
                tbShapeRotateAngle.Value = angle;
                _handleEvent = true;

                DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
                if (shape != null)
                {
                    UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                    shape.RotateAngle = tbShapeRotateAngle.Value;
                }
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Counterpart of the shape angle box, with the same pair of guards as the icon version.
        /// </summary>
        private void tbShapeRotateAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            // The text box is updated under the guard, so the text handler does not run and record
            // its own undo step.
            _handleEvent = false;
            txtShapeRotateAngle.Text = tbShapeRotateAngle.Value.ToString();
            _handleEvent = true;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                shape.RotateAngle = tbShapeRotateAngle.Value;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Same byte cast rule as the icon opacity: the trackbar must stay within 0 to 255.
        /// </summary>
        private void tbShapeOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                shape.Transparent = (byte)tbShapeOpacity.Value;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Shape colour is read from the editor's BackColor, as for labels.
        /// </summary>
        private void ceShapeColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                shape.EcardColor = new DataContract.SerializableColor(ceShapeColor.BackColor);
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Locks the selected shape and enables or disables its size and position boxes, as the
        /// icon lock does.
        /// </summary>
        private void cbShapeIsLocked_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            if (Common.Context.SelectedEcardObject is DataContract.EcardShape)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();

                Common.Context.SelectedEcardObject.IsLocked = cbShapeIsLocked.Checked;
                if (cbShapeIsLocked.Checked)
                {
                    Common.Context.SelectedEcardDraggableBorderIndex = null;
                }
                txtShapeWidth.Enabled = !cbShapeIsLocked.Checked;
                txtShapeHeight.Enabled = !cbShapeIsLocked.Checked;
                txtShapeLeft.Enabled = !cbShapeIsLocked.Checked;
                txtShapeTop.Enabled = !cbShapeIsLocked.Checked;
                PnlMainRefresh();
            }
        }

        /// <summary>
        /// Stores the shape's ratio lock without redrawing, as the icon version does.
        /// </summary>
        private void cbShapeLockRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            if (Common.Context.SelectedEcardObject is DataContract.EcardShape)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                (Common.Context.SelectedEcardObject as DataContract.EcardShape).LockRatio = cbShapeLockRatio.Checked;
            }
        }

        /// <summary>
        /// Like the icon reset: no guard check, and it works on the selected shape only.
        /// </summary>
        private void btnShapeResetSize_Click(object sender, EventArgs e)
        {
            DataContract.EcardShape shape = Common.Context.SelectedEcardObject as DataContract.EcardShape;
            if (shape == null) return;

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            shape.ResetSize();
            PnlMainRefresh();
        }

        /// <summary>
        /// Opens the shared colour popup for the shape colour editor.
        /// </summary>
        private void ceShapeColor_Click(object sender, EventArgs e)
        {
            ShowColorPopup(sender);
        }

        /// <summary>
        /// The shape takes the checkbox state directly for horizontal flip.
        /// </summary>
        private void cbShapeFlipHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                shape.FlipHorizontal = cbShapeFlipHorizontal.Checked;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Same as the horizontal flip handler, for vertical flip.
        /// </summary>
        private void cbShapeFlipVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardShape shape = GetHoverObject() as DataContract.EcardShape;
            if (shape != null)
            {
                UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
                shape.FlipVertical = cbShapeFlipVertical.Checked;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// The sender is compared with each radio button, so this handler is attached to the three
        /// background-type buttons and turns them into one exclusive group.
        /// </summary>
        private void rblBackgroundColorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            // Sheet background settings are changed only when GetHoverObject returns null; with an
            // object hovered the event is ignored entirely.
            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            // Do runs before the radio buttons and the sheet type are changed, so the type before
            // this edit is what comes first.
            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();

            // The sender's radio button becomes checked and the others are cleared with the guard
            // off, so these programmatic changes do not re-enter this handler or record extra undo
            // steps.
            _handleEvent = false;
            // If the sender is none of the three buttons, all three end up unchecked; no branch
            // below matches, and the sheet keeps its previous type.
            rbBackgroundSolid.Checked = (sender == rbBackgroundSolid);
            rbBackgroundRadialGradient.Checked = (sender == rbBackgroundRadialGradient);
            rbBackgroundLinearGradient.Checked = (sender == rbBackgroundLinearGradient);
            _handleEvent = true;

            // The checked button sets the sheet's BackgroundColorType; the switch below then reads
            // the type back from the sheet rather than from the buttons.
            if (rbBackgroundSolid.Checked) DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BackgroundColorType = DataContract.BackgroundColorTypeEnum.Solid;
            else if (rbBackgroundRadialGradient.Checked) DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BackgroundColorType = DataContract.BackgroundColorTypeEnum.RadialGradient;
            else if (rbBackgroundLinearGradient.Checked) DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BackgroundColorType = DataContract.BackgroundColorTypeEnum.LinearGradient;

            // Enables only the editors that belong to the active type. For example, LinearGradient
            // turns on both linear colours and the angle trackbar and turns off the solid and
            // radial editors.
            switch (DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].BackgroundColorType)
            {
                case DataContract.BackgroundColorTypeEnum.RadialGradient:
                    ceBackgroundSolidColor.Enabled = false;
                    ceBackgroundRadialGradientStartColor.Enabled = true;
                    ceBackgroundRadialGradientEndColor.Enabled = true;

                    ceBackgroundLinearGradientStartColor.Enabled = false;
                    ceBackgroundLinearGradientEndColor.Enabled = false;
                    tbBackgroundAngle.Enabled = false;
                    break;
                case DataContract.BackgroundColorTypeEnum.LinearGradient:
                    ceBackgroundSolidColor.Enabled = false;
                    ceBackgroundRadialGradientStartColor.Enabled = false;
                    ceBackgroundRadialGradientEndColor.Enabled = false;

                    ceBackgroundLinearGradientStartColor.Enabled = true;
                    ceBackgroundLinearGradientEndColor.Enabled = true;
                    tbBackgroundAngle.Enabled = true;
                    break;
                case DataContract.BackgroundColorTypeEnum.Solid:
                // Solid and any unlisted type share this branch, so an unexpected value shows the
                // solid colour editor.
                default:
                    ceBackgroundSolidColor.Enabled = true;
                    ceBackgroundRadialGradientStartColor.Enabled = false;
                    ceBackgroundRadialGradientEndColor.Enabled = false;

                    ceBackgroundLinearGradientStartColor.Enabled = false;
                    ceBackgroundLinearGradientEndColor.Enabled = false;
                    tbBackgroundAngle.Enabled = false;
                    break;
            }
            PnlMainRefresh();
        }

        /// <summary>
        /// Follows the background rule: it returns when an object is hovered, and otherwise records
        /// an undo step and redraws without writing a sheet property.
        /// </summary>
        private void ddlBackgroundHatchStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            PnlMainRefresh();
        }

        /// <summary>
        /// Writes the solid background colour to the selected sheet, taken from the editor's
        /// BackColor.
        /// </summary>
        private void ceBackgroundSolidColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            // SelectedSheet is cast to int for the index, so it must point at an existing sheet or
            // the indexer fails.
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].SolidColor = new DataContract.SerializableColor(ceBackgroundSolidColor.BackColor);
            PnlMainRefresh();
        }

        /// <summary>
        /// Same pattern as the solid colour handler, for the radial gradient start colour.
        /// </summary>
        private void ceBackgroundRadialGradientStartColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].RadialGradiantStartColor = new DataContract.SerializableColor(ceBackgroundRadialGradientStartColor.BackColor);
            PnlMainRefresh();
        }

        /// <summary>
        /// Same pattern, for the radial gradient end colour.
        /// </summary>
        private void ceBackgroundRadialGradientEndColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].RadialGradiantEndColor = new DataContract.SerializableColor(ceBackgroundRadialGradientEndColor.BackColor);
            PnlMainRefresh();
        }

        /// <summary>
        /// Same pattern, for the linear gradient start colour.
        /// </summary>
        private void ceBackgroundLinearGradientStartColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].LinearGradiantStartColor = new DataContract.SerializableColor(ceBackgroundLinearGradientStartColor.BackColor);
            PnlMainRefresh();
        }

        /// <summary>
        /// Same pattern, for the linear gradient end colour.
        /// </summary>
        private void ceBackgroundLinearGradientEndColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            DataContract.Project.Instance.Sheets[(int)Common.Context.SelectedSheet].LinearGradiantEndColor = new DataContract.SerializableColor(ceBackgroundLinearGradientEndColor.BackColor);
            PnlMainRefresh();
        }

        /// <summary>
        /// Like the hatch style handler, this one and the fore colour handler record an undo step
        /// and redraw without setting a sheet property.
        /// </summary>
        private void ceBackgroundBackColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            PnlMainRefresh();
        }

        private void ceBackgroundForeColor_EditValueChanged(object sender, EventArgs e)
        {
            if (!_handleEvent) return;

            DataContract.EcardBase ecard = GetHoverObject();
            if (ecard != null)
            {
                return;
            }

            UndoRedo.UndoRedoHistory<DataContract.Project>.Do();
            PnlMainRefresh();
        }
    }
}
