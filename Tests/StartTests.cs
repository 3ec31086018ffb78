/*
 * Starts the main window and the welcome screen with real forms and checks the card they produce.
 * One test reads the pixels drawn in the main panel, and the other checks that a double-click in
 * the fold picker changes the project's format. MainFormRunner creates the main form with a given
 * format and reaches private controls and protected handlers by name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DataContract;
using DevExpress.XtraEditors;
using Win.Presentation;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheNewCardInItsFrame()
        {
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.QuarterFoldWide))
            {
                Assert.Equal(BackgroundFormatEnum.QuarterFoldWide, Project.Instance.BackgroundFormat);
                Assert.Equal(4, Project.Instance.Sheets.Length);

                PanelControl pnlMain = MainFormRunner.Field<PanelControl>(form, "pnlMain");
                using (Bitmap bitmap = new Bitmap(pnlMain.Width, pnlMain.Height))
                {
                    // The panel is drawn into a bitmap of its own size, and the converted screen
                    // points are then used directly as pixel coordinates.
                    pnlMain.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    // The card is 550 x 425 about the virtual origin: its top and left edges.
                    Point top = Point.Round(GraphUtils.ConvertVirtualToScreen(new PointF(0, -212)));
                    // Half of 550 is 275, the left edge; half of 425 is 212.5, and the test uses
                    // -212 for the top edge.
                    Point left = Point.Round(GraphUtils.ConvertVirtualToScreen(new PointF(-275, 0)));
                    Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(top.X, top.Y).ToArgb());
                    Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(left.X, left.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void DoubleClickOnALayoutInTheWelcomeScreensPickerCreatesThatCard()
        {
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
            using (WelcomeForm welcome = new WelcomeForm { Owner = form, Tag = form })
            {
                // New card on the welcome screen opens the fold picker; there the user's first press
                // focuses a layout and the second makes it a double-click.
                welcome.Shown += delegate { MainFormRunner.Field<SimpleButton>(welcome, "btnNew").PerformClick(); };
                // ShowDialog blocks until the welcome form closes, so New is clicked from its
                // Shown handler, and the fold picker that opens is driven in InDialog's callback.
                MainFormRunner.InDialog<SelectFoldForm>(() => welcome.ShowDialog(), fold =>
                {
                    PictureEdit layout = MainFormRunner.Field<PictureEdit>(fold, "peQuarterFoldWide");
                    // The mouse-down and the double-click are raised directly on the layout
                    // picture, in that order.
                    MainFormRunner.Call(layout, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    MainFormRunner.Call(layout, "OnDoubleClick", EventArgs.Empty);
                });
            }

            // This is checked after both forms are disposed, so the double-click must already have
            // created the quarter-fold wide card.
            Assert.Equal(BackgroundFormatEnum.QuarterFoldWide, Project.Instance.BackgroundFormat);
        }
    }
}
