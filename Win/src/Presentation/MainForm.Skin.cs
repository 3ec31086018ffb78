using System;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using SeriousBit.Licensing;

namespace Win.Presentation
{
    /// <summary>
    /// Summary description for Main form.
    /// </summary>
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Sets a skin to the application.
        /// </summary>
        /// <param name="skinName">The name of the skin.</param>
        /// <param name="style">The default Style.</param>
        /// <param name="useWindowsXPTheme">Use Windows XP Theme or not.</param>
        /// <param name="skinMenuIndex">The index of the skin menu item.
        /// <para>Used to set the skin on the next application start.</para>
        /// </param>
        private void CheckSkin(string skinName, DevExpress.LookAndFeel.LookAndFeelStyle style, bool useWindowsXPTheme, int skinMenuIndex)
        {
            this.defaultLookAndFeel1.LookAndFeel.SkinName = skinName;
            this.defaultLookAndFeel1.LookAndFeel.Style = style;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = useWindowsXPTheme;

            // Clear every skin entry first so that exactly one stays checked once the entry at
            // skinMenuIndex is set. skinMenuIndex must be within
            // skinToolStripMenuItem.DropDownItems and point at a ToolStripMenuItem, or the check
            // throws.
            this.caramelToolStripMenuItem.Checked = false;
            this.moneyTwinsToolStripMenuItem.Checked = false;
            this.lilianToolStripMenuItem.Checked = false;
            this.theAsphaltWorldToolStripMenuItem.Checked = false;
            this.iMaginaryToolStripMenuItem.Checked = false;
            this.blackToolStripMenuItem.Checked = false;
            this.blueToolStripMenuItem.Checked = false;
            this.xpToolStripMenuItem.Checked = false;
            this.office2003ToolStripMenuItem.Checked = false;
            this.style3DToolStripMenuItem.Checked = false;
            this.ultraFlatToolStripMenuItem.Checked = false;
            this.flatToolStripMenuItem.Checked = false;
            (this.skinToolStripMenuItem.DropDownItems[skinMenuIndex] as ToolStripMenuItem).Checked = true;

            // Persist all four values so the same skin and checked entry come back on the next
            // start.
            Win.Properties.Settings.Default.LookAndFeelSkinName = skinName;
            Win.Properties.Settings.Default.LookAndFeelStyle = style;
            Win.Properties.Settings.Default.LookAndFeelUseWindowsXPTheme = useWindowsXPTheme;
            Win.Properties.Settings.Default.SkinMenuIndex = skinMenuIndex;
            try
            {
                // A failed save is only logged. The skin is already applied for this session but
                // will not be restored on the next start.
                Win.Properties.Settings.Default.Save();
            }
            catch (System.Exception exc)
            {
                CLogger.WriteLog(ELogLevel.ERROR, String.Format("Error while saving Settings\n{0}", exc.ToString()));
            }
        }

        private void txtPnlMainContainer_Resize(object sender, EventArgs e)
        {
            // Only the size follows the container. The panel's location is left unchanged.
            this.pnlMain.Size = this.txtPnlMainContainer.ClientSize;
        }
    }
}
