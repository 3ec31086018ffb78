using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DataContract;
using Win.Presentation;
using Xunit;

namespace Tests
{
    public class SoundFormTests
    {
        [Fact]
        public void ApplyWritesEachSheetsSoundAndARemovedSoundAsZeroSeconds()
        {
            Context.Graphics = Graphics.FromImage(new Bitmap(10, 10));
            Project.Create(BackgroundFormatEnum.HalfFoldTall);
            Project.Instance.Sheets[1].SoundPath = "old.mp3";
            Project.Instance.Sheets[1].SoundSeconds = 3;
            using (SelectSoundForm form = new SelectSoundForm())
            {
                form.Show();
                DataGridView grid = (DataGridView)Field(form, "gridSound");
                grid.Rows[1].Selected = true;
                form.AddSound("", 0);
                grid.Rows[2].Selected = true;
                form.AddSound("chime.mp3", 2500);
                ((Button)Field(form, "btnApply")).PerformClick();
            }

            // A sheet without sound keeps the configured page length, 5 seconds.
            Assert.Equal(new double[] { 5, 0, 2.5, 5 }, Project.Instance.Sheets.Select(s => s.SoundSeconds));
            Assert.Equal(new[] { "", "", "chime.mp3", "" }, Project.Instance.Sheets.Select(s => s.SoundPath));
        }

        private static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
