/*
 * Drives the sound selection form and its file popup through real WinForms controls, reaching
 * private controls and handlers by name through MainFormRunner. The constructor gives each test a
 * fresh project, points the files folder at the shipped Win/Files tree and makes a scratch temp
 * folder for generated audio; Dispose restores the folder setting and deletes the scratch folder.
 * A popup opened by a click is driven inside an InDialog callback. Results are then read from the
 * grid, the music label or the Project sheets. Choose and Card let the apply test compare every
 * sheet's sound and the music as one string.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DataContract;
using DevExpress.XtraEditors;
using UndoRedo;
using Win.Presentation;
using Xunit;

namespace Tests
{
    public class SoundFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps separate runs from sharing a scratch folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the setting from
        /// before the constructor overwrites it, and Dispose can put it back.
        /// </summary>
        private readonly string _filesFolder = Config.FilesFolder;

        public SoundFormTests()
        {
            // The popup lists the shipped Files\Sounds and Files\Musics.
            Directory.CreateDirectory(_folder);
            // Four levels up from the test output folder is the folder that holds Win, so this
            // path works only from that build layout.
            Config.FilesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Win/Files/");
            // A 10 x 10 bitmap gives the code a Graphics object without needing a visible window.
            Context.Graphics = Graphics.FromImage(new Bitmap(10, 10));
            // Card's strings below show that this format gives four sheets, indexes 0 to 3.
            Project.Create(BackgroundFormatEnum.HalfFoldTall);
        }

        public void Dispose()
        {
            Config.FilesFolder = _filesFolder;
            // The recursive delete also removes generated files such as long.mp3 and card.ewp.
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void AddSoundListsTheSoundsAndPutsTheChosenOneInTheRowButRefusesOneOver20Seconds()
        {
            // These are filled inside the popup callback and checked only after it returns.
            string[] files = null;
            int longMaximum = 0;
            bool refusedStaysOpen = false;
            using (SelectSoundForm form = Open())
            {
                DataGridView grid = MainFormRunner.Field<DataGridView>(form, "gridSound");
                // The current cell is set first, then the handler is called with the same column 3
                // and row 1, matching what a real click would do.
                grid.CurrentCell = grid.Rows[1].Cells[3];
                MainFormRunner.InDialog<SelectSoundPopupForm>(() => MainFormRunner.Call(form, "gridSound_CellClick", grid, new DataGridViewCellEventArgs(3, 1)), popup =>
                {
                    DataGridView list = MainFormRunner.Field<DataGridView>(popup, "gridSound");
                    // Each entry joins the popup's first two cells with a space, for example
                    // "Effects/beep.mp3 8 Kb".
                    files = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();
                    // Row 2 is long_hum.mp3, the file the test expects to be refused.
                    list.CurrentCell = list.Rows[2].Cells[0];
                    // This is read while long_hum.mp3 is the current row, and the test expects 22.
                    longMaximum = MainFormRunner.Field<TrackBarControl>(popup, "tbPlayer").Properties.Maximum;
                    // The first Select runs inside an Answer(DialogResult.OK) scope, and reading
                    // Visible straight after shows whether the popup stayed open.
                    using (MainFormRunner.Answer(DialogResult.OK))
                        MainFormRunner.Field<SimpleButton>(popup, "btnSelect").PerformClick();
                    refusedStaysOpen = popup.Visible;
                    // Row 1 is chime.mp3, and this Select is expected to close the popup and fill
                    // sheet 1's row.
                    list.CurrentCell = list.Rows[1].Cells[0];
                    MainFormRunner.Field<SimpleButton>(popup, "btnSelect").PerformClick();
                });

                Assert.Equal(new[] { "Effects/beep.mp3 8 Kb", "Effects/chime.mp3 11 Kb", "Effects/long_hum.mp3 43 Kb" }, files);
                Assert.Equal(22, longMaximum);
                Assert.True(refusedStaysOpen);
                Assert.Equal("chime.mp3", grid.Rows[1].Cells[1].Value);
                // Cell 2 holds seconds as a boxed double, so it is unboxed before the range check.
                Assert.InRange((double)grid.Rows[1].Cells[2].Value, 3, 3.1);
            }
        }

        [Fact]
        public void ChangeMusicShowsTheChosenMusicsNameAndLength()
        {
            using (SelectSoundForm form = Open())
            {
                // The music popup opens from btnChangeMusic, not from a grid cell.
                MainFormRunner.InDialog<SelectSoundPopupForm>(() => MainFormRunner.Field<SimpleButton>(form, "btnChangeMusic").PerformClick(), popup =>
                {
                    DataGridView list = MainFormRunner.Field<DataGridView>(popup, "gridSound");
                    // Row 1 of the music list is expected to be tune.mp3.
                    list.CurrentCell = list.Rows[1].Cells[0];
                    MainFormRunner.Field<SimpleButton>(popup, "btnSelect").PerformClick();
                });

                // The pattern needs exactly two decimals after the 6, so the label must format the
                // length with two digits.
                Assert.Matches(@"^Background Music : tune\.mp3 - 6\.\d\d seconds$", MainFormRunner.Field<LabelControl>(form, "lblBackgroundMusic").Text);
            }
        }

        [Fact]
        public void ChangeMusicRefusesOwnMusicOver60Seconds()
        {
            string music = Path.Combine(_folder, "long.mp3");
            // With UseShellExecute false, ffmpeg is found on PATH; it writes a 61-second mono
            // sine, and WaitForExit makes sure the file is complete before the popup reads it.
            Process.Start(new ProcessStartInfo("ffmpeg", "-v quiet -f lavfi -i sine=duration=61 -ar 22050 -ac 1 -b:a 16k -write_xing 0 " + music) { UseShellExecute = false }).WaitForExit();
            bool refusedStaysOpen = false;
            using (SelectSoundForm form = Open())
            {
                MainFormRunner.InDialog<SelectSoundPopupForm>(() => MainFormRunner.Field<SimpleButton>(form, "btnChangeMusic").PerformClick(), popup =>
                {
                    // The own-sound box is checked before SetOwnSound is given the generated file.
                    MainFormRunner.Field<CheckEdit>(popup, "cbOwnSound").Checked = true;
                    MainFormRunner.Call(popup, "SetOwnSound", music);
                    using (MainFormRunner.Answer(DialogResult.OK))
                        MainFormRunner.Field<SimpleButton>(popup, "btnSelect").PerformClick();
                    refusedStaysOpen = popup.Visible;
                });

                Assert.True(refusedStaysOpen);
                // The label still reads none, so a refused choice leaves the music unset.
                Assert.Equal("Background Music : none", MainFormRunner.Field<LabelControl>(form, "lblBackgroundMusic").Text);
            }
        }

        [Fact]
        public void RemoveClearsSoundAndMusicAndTypedSecondsStayWithin0To100()
        {
            // The sound and music are set before the form opens, so the form starts with something
            // to remove.
            Project.Instance.Sheets[1].SoundPath = "old.mp3";
            Project.Instance.MusicPath = "tune.mp3";
            using (SelectSoundForm form = Open())
            {
                DataGridView grid = MainFormRunner.Field<DataGridView>(form, "gridSound");
                grid.CurrentCell = grid.Rows[1].Cells[4];
                // The test expects a click on column 4 of row 1 to empty that row's sound name
                // cell.
                MainFormRunner.Call(form, "gridSound_CellClick", grid, new DataGridViewCellEventArgs(4, 1));
                MainFormRunner.Field<SimpleButton>(form, "btnRemoveMusic").PerformClick();
                // The test expects 150, which is over the range, to be stored as 100 in row 0.
                Type(grid, 0, "150");
                // Bad text keeps the previous value, or 0 (and then the default 5) where there is none.
                Type(grid, 0, "xyz");
                Type(grid, 1, "abc");

                // The values are compared as objects, so the seconds must be boxed doubles; a
                // boxed int 100 would not be equal to 100.0.
                Assert.Equal(new object[] { "", 100.0, 5.0 }, new[] { grid.Rows[1].Cells[1].Value, grid.Rows[0].Cells[2].Value, grid.Rows[1].Cells[2].Value });
                Assert.Equal("Background Music : none", MainFormRunner.Field<LabelControl>(form, "lblBackgroundMusic").Text);
            }
        }

        [Fact]
        public void ApplyWritesMusicAndSoundsAsOneUndoStepCloseWritesNothingAndSavedCardsKeepThem()
        {
            Project.Instance.Sheets[1].SoundPath = "old.mp3";
            Project.Instance.Sheets[1].SoundSeconds = 3;
            // The string lists four sheets and then the music, each as path=seconds; only sheet 1
            // has a sound, with the 3 seconds set just above.
            const string before = "=0;old.mp3=3;=0;=0;=0";
            // A sheet without sound gets the configured page length, 5 seconds; a removed one 0.
            const string applied = "=5;=0;chime.mp3=2.5;=5;tune.mp3=6000";
            // Clearing the history first lets CanUndo at the end prove that Apply added exactly
            // one step.
            UndoRedoHistory<Project>.Clear();
            // Close makes the same edits that Apply does below, but it must leave the project
            // unchanged.
            Choose("btnClose");
            Assert.Equal(before, Card());
            Choose("btnApply");
            // Trace: sheet 2 got chime.mp3 with 2500, which is stored as 2.5; the music keeps 6000
            // as it was given.
            Assert.Equal(applied, Card());
            string path = Path.Combine(_folder, "card.ewp");
            // The project is saved after Apply and before Undo, so the file holds the applied
            // values.
            Project.Save(path);

            UndoRedoHistory<Project>.Undo();
            Assert.Equal(before, Card());
            Assert.False(UndoRedoHistory<Project>.CanUndo);
            // Loading after the undo shows that the applied values come back from the file.
            Project.Load(path);
            Assert.Equal(applied, Card());
        }

        private static SelectSoundForm Open()
        {
            SelectSoundForm form = new SelectSoundForm();
            // Show returns at once, unlike ShowDialog, so the test can keep driving the form;
            // callers dispose it with using.
            form.Show();
            return form;
        }

        private static void Choose(string button)
        {
            using (SelectSoundForm form = Open())
            {
                DataGridView grid = MainFormRunner.Field<DataGridView>(form, "gridSound");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // AddSound writes to the grid's current row: row 1 gets an empty sound, which
                // Apply stores as 0.
                form.AddSound("", 0);
                grid.CurrentCell = grid.Rows[2].Cells[0];
                // Row 2 gets chime.mp3 at 2500, and Apply stores it as 2.5.
                form.AddSound("chime.mp3", 2500);
                form.AddMusic("tune.mp3", 6000);
                MainFormRunner.Field<SimpleButton>(form, button).PerformClick();
            }
        }

        private static string Card()
        {
            // A null SoundPath concatenates as empty, so a sheet without a sound shows as "=0" or
            // "=5".
            return string.Join(";", Project.Instance.Sheets.Select(s => s.SoundPath + "=" + s.SoundSeconds))
                + ";" + Project.Instance.MusicPath + "=" + Project.Instance.MusicSeconds;
        }

        private static void Type(DataGridView grid, int row, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[2];
            // BeginEdit(true) selects the cell's text; the text is then replaced, and EndEdit
            // commits it through the grid's own parsing and range handling.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }
    }
}
