/*
 * A dialog for picking one of four fold layouts, shown as pictures, and passing the choice on.
 * Entering a picture, by click or Tab, stores its format in _backgroundFormat and calls SetBorder
 * so only that picture shows a simple border. OK or a double-click on any picture runs
 * CreateProject. CreateProject requires Tag to hold a WelcomeForm and Owner to be a MainForm
 * before the dialog is shown. Cancel only closes the dialog.
 */
using System;
using DataContract;
using Win.Properties;

namespace Win.Presentation
{
    public partial class SelectFoldForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The current choice, read by CreateProject and SetBorder; only the constructor and the
        /// Enter handlers change it.
        /// </summary>
        private BackgroundFormatEnum _backgroundFormat;

        public SelectFoldForm()
        {
            InitializeComponent();
            
            // Matches the focus given to peHalfFoldTall below, so pressing OK without touching a
            // picture still creates a HalfFoldTall project.
            _backgroundFormat = BackgroundFormatEnum.HalfFoldTall;
            peHalfFoldTall.Focus();
            peHalfFoldTall.Select();
            SetBorder();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CreateProject();
        }

        private void peHalfFoldTall_DoubleClick(object sender, EventArgs e)
        {
            CreateProject();
        }

        private void peHalfFoldWide_DoubleClick(object sender, EventArgs e)
        {
            CreateProject();
        }

        private void peQuarterFoldTall_DoubleClick(object sender, EventArgs e)
        {
            CreateProject();
        }

        private void peQuarterFoldWide_DoubleClick(object sender, EventArgs e)
        {
            CreateProject();
        }

        /// <summary>
        /// Closes the WelcomeForm held in Tag, hands the stored format to the owning MainForm, then
        /// closes this dialog.
        /// </summary>
        private void CreateProject()
        {
            (Tag as WelcomeForm).Close();
            (Owner as MainForm).CreateProject(_backgroundFormat);
            Close();
        }

        private void peHalfFoldTall_Enter(object sender, EventArgs e)
        {
            _backgroundFormat = BackgroundFormatEnum.HalfFoldTall;
            SetBorder();
        }

        private void peHalfFoldWide_Enter(object sender, EventArgs e)
        {
            _backgroundFormat = BackgroundFormatEnum.HalfFoldWide;
            SetBorder();
        }

        private void peQuarterFoldTall_Enter(object sender, EventArgs e)
        {
            _backgroundFormat = BackgroundFormatEnum.QuarterFoldTall;
            SetBorder();
        }

        private void peQuarterFoldWide_Enter(object sender, EventArgs e)
        {
            _backgroundFormat = BackgroundFormatEnum.QuarterFoldWide;
            SetBorder();
        }
            
        /// <summary>
        /// A picture gets a Simple border when its format equals _backgroundFormat and Default
        /// otherwise. For example, after peQuarterFoldWide_Enter, only peQuarterFoldWide shows
        /// Simple.
        /// </summary>
        private void SetBorder()
        {
            peHalfFoldTall.BorderStyle = _backgroundFormat == BackgroundFormatEnum.HalfFoldTall ? DevExpress.XtraEditors.Controls.BorderStyles.Simple : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            peHalfFoldWide.BorderStyle = _backgroundFormat == BackgroundFormatEnum.HalfFoldWide ? DevExpress.XtraEditors.Controls.BorderStyles.Simple : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            peQuarterFoldTall.BorderStyle = _backgroundFormat == BackgroundFormatEnum.QuarterFoldTall ? DevExpress.XtraEditors.Controls.BorderStyles.Simple : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            peQuarterFoldWide.BorderStyle = _backgroundFormat == BackgroundFormatEnum.QuarterFoldWide ? DevExpress.XtraEditors.Controls.BorderStyles.Simple : DevExpress.XtraEditors.Controls.BorderStyles.Default;
        }
    }
}
