/*
 * Lets the user pick a sound and a duration in seconds for each of four pages, plus one background
 * music track, and then writes them into the shared Project.Instance. On load, each sheet's
 * SoundPath and SoundSeconds are copied into a row of a new MainDS Sound table that is bound to
 * the grid. Edits change only those rows and the _musicPath and _musicSeconds fields. Apply
 * records an undo step and then copies everything back; Close drops the edits. The grid's button
 * columns and the Change Music button open a SelectSoundPopupForm modally, and AddSound and
 * AddMusic are public ways to update the selected row or the music.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.DataContract;
using DevExpress.XtraEditors;
using DataContract;
using System.IO;

namespace Win.Presentation
{
    public partial class SelectSoundForm : XtraForm
    {
        public SelectSoundForm()
        {
            InitializeComponent();

            // With automatic columns off, binding fills only the designer's five columns by
            // DataPropertyName, so table columns such as Path never show up in the grid.
            gridSound.AutoGenerateColumns = false;
            // Column 2 is Seconds, shown with two decimals: 5 displays as 5.00.
            gridSound.Columns[SOUND_SECONDS_INDEX].DefaultCellStyle.Format = "n2";
        }

        /// <summary>
        /// This is the working copy, rebuilt on every Load; Apply reads rows 0 to 3 of its Sound
        /// table by index.
        /// </summary>
        MainDS _ds;
        
        void SelectSoundForm_Load(object sender, EventArgs e)
        {
            _ds = new MainDS();
            MainDS.SoundRow sound;

            // Rows are added in order, so row i matches Sheets[i] and SheetEnum value i.
            for (int i = 0; i < 4; i++)
            {
                sound = _ds.Sound.NewSoundRow();
                _ds.Sound.AddSoundRow(sound);

                if (!String.IsNullOrEmpty(Project.Instance.Sheets[i].SoundPath))
                {
                    FileInfo f = new FileInfo(Project.Instance.Sheets[i].SoundPath);
                    sound.Sound = f.Name;
                }
                sound.Path = Project.Instance.Sheets[i].SoundPath ?? "";
                // A stored duration of 0 counts as unset, so the row shows
                // Common.Config.PageDefaultAviLenght instead.
                sound.Seconds = Project.Instance.Sheets[i].SoundSeconds == 0 ? Common.Config.PageDefaultAviLenght : Project.Instance.Sheets[i].SoundSeconds;
                sound.Page = ((SheetEnum)i).ToString();
            }

            // The grid rows exist only after binding, and the loop below indexes them.
            gridSound.DataSource = _ds.Sound;

            for (int i = 0; i < 4; i++)
            {
                // A button cell shows its own Value only when UseColumnTextForButtonValue is off;
                // otherwise the column text "Add Sound" wins.
                if (!String.IsNullOrEmpty(Project.Instance.Sheets[i].SoundPath))
                {
                    (gridSound.Rows[i].Cells[SOUND_EDIT_INDEX] as DataGridViewButtonCell).UseColumnTextForButtonValue = false;
                    (gridSound.Rows[i].Cells[SOUND_EDIT_INDEX] as DataGridViewButtonCell).Value = "Change Sound";
                }

                // Hidden rows still exist, and Apply writes them back unchanged.
                if (Project.Instance.IsInvitationCard && (i == (int)SheetEnum.Inside1 || i == (int)SheetEnum.Back))
                    gridSound.Rows[i].Visible = false;
            }

            // MusicSeconds is passed as milliseconds, which matches what AddMusic stores in
            // _musicSeconds.
            AddMusic(Project.Instance.MusicPath, (int)Project.Instance.MusicSeconds);
        }

        /// <summary>
        /// Upper bound, in seconds, that CellEndEdit clamps typed durations to.
        /// </summary>
        int MAX_PAGE_DURATION = 100;
        const int SOUND_SECONDS_INDEX = 2;
        const int SOUND_EDIT_INDEX = 3;
        const int SOUND_REMOVE_INDEX = 4;
        
        private void gridSound_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header (row -1) acts on no row.
            if (e.RowIndex < 0) return;
            // Both buttons act through the first selected row, not through e.RowIndex.
            if (e.ColumnIndex == SOUND_EDIT_INDEX)
            {
                ShowSelectSoundPopupForm(true);
            }

            if (e.ColumnIndex == SOUND_REMOVE_INDEX)
            {
                // Removing a sound is AddSound with an empty path, which clears Sound and sets
                // Seconds to null.
                AddSound("", 0);
            }
        }

        /// <summary>
        /// Does nothing when no row is selected. A path sets the file name and Seconds from
        /// milliseconds, so 2500 becomes 2.5. An empty path clears the row and resets the button to
        /// "Add Sound".
        /// </summary>
        public void AddSound(string path, int milliseconds)
        {
            if (gridSound.SelectedRows.Count < 1) return;

            (((gridSound.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row) as MainDS.SoundRow).Path = path;

            if (!String.IsNullOrEmpty(path))
            {
                FileInfo f = new FileInfo(path);
                (((gridSound.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row) as MainDS.SoundRow).Sound = f.Name;

                (gridSound.SelectedRows[0].Cells[SOUND_EDIT_INDEX] as DataGridViewButtonCell).UseColumnTextForButtonValue = false;
                (gridSound.SelectedRows[0].Cells[SOUND_EDIT_INDEX] as DataGridViewButtonCell).Value = "Change Sound";

                (((gridSound.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row) as MainDS.SoundRow).Seconds = milliseconds / 1000f;
            }
            else 
            {
                (((gridSound.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row) as MainDS.SoundRow).Sound = "";
                (((gridSound.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row) as MainDS.SoundRow).SetSecondsNull();

                (gridSound.SelectedRows[0].Cells[SOUND_EDIT_INDEX] as DataGridViewButtonCell).UseColumnTextForButtonValue = false;
                (gridSound.SelectedRows[0].Cells[SOUND_EDIT_INDEX] as DataGridViewButtonCell).Value = "Add Sound";
            }            
        }

        string _musicPath;
        /// <summary>
        /// Despite the name, this holds milliseconds, and Apply stores it unchanged in
        /// MusicSeconds.
        /// </summary>
        double _musicSeconds;

        public void AddMusic(string path, int milliseconds)
        {
            _musicPath = path;
            _musicSeconds = milliseconds;
            
            if (!String.IsNullOrEmpty(path))
            {
                FileInfo m = new FileInfo(path);
                // For example, 125000 ms shows as "Background Music : song.mp3 - 125.00 seconds".
                lblBackgroundMusic.Text = String.Format("Background Music : {0} - {1:0.00} seconds", m.Name, milliseconds / 1000f);                
            }
            else 
            {
                lblBackgroundMusic.Text = String.Format("Background Music : {0}", "none");
            }
        }

        private void btnChangeMusic_Click(object sender, EventArgs e)
        {
            ShowSelectSoundPopupForm(false);            
        }

        private void ShowSelectSoundPopupForm(bool isSound)
        {
            SelectSoundPopupForm f = new SelectSoundPopupForm(isSound);
            // The popup gets this form through Tag. ShowDialog blocks until it closes, and it is
            // disposed right after.
            f.Owner = Owner;
            f.Tag = this;
            f.ShowDialog();
            f.Dispose();
        }

        private void btnRemoveMusic_Click(object sender, EventArgs e)
        {
            // A null path takes the same "none" branch as an empty one.
            AddMusic(null, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Do() is called before any project field is changed.
            UndoRedo.UndoRedoHistory<Project>.Do();

            Project.Instance.MusicPath = _musicPath;
            Project.Instance.MusicSeconds = _musicSeconds;

            Project.Instance.Sheets[0].SoundPath = _ds.Sound[0].Path;
            // A null Seconds, left by a removed sound, is stored as 0, which Load turns back into
            // the default length.
            Project.Instance.Sheets[0].SoundSeconds = _ds.Sound[0].IsSecondsNull() ? 0 : _ds.Sound[0].Seconds;

            Project.Instance.Sheets[1].SoundPath = _ds.Sound[1].Path;
            Project.Instance.Sheets[1].SoundSeconds = _ds.Sound[1].IsSecondsNull() ? 0 : _ds.Sound[1].Seconds;
            
            Project.Instance.Sheets[2].SoundPath = _ds.Sound[2].Path;
            Project.Instance.Sheets[2].SoundSeconds = _ds.Sound[2].IsSecondsNull() ? 0 : _ds.Sound[2].Seconds;
            
            Project.Instance.Sheets[3].SoundPath = _ds.Sound[3].Path;
            Project.Instance.Sheets[3].SoundSeconds = _ds.Sound[3].IsSecondsNull() ? 0 : _ds.Sound[3].Seconds;
 
            Close();
        }

        private void gridSound_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == SOUND_SECONDS_INDEX)
            {
                //b :focus has lost from datagrid and nulls have inserted into datatable.
                double time;
                // Unparsable text falls back to the row's current Seconds, or 0 if null.
                // ParsingApplied stops the grid's own conversion, so "abc" typed over 3.5 keeps
                // 3.5.
                if (!double.TryParse(e.Value.ToString(), out time))
                {
                    e.Value = _ds.Sound[e.RowIndex].IsSecondsNull() ? 0 : _ds.Sound[e.RowIndex].Seconds;
                    e.ParsingApplied = true;
                }
            }
        }

        private void gridSound_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Mono's grid parses typed text without raising CellParsing: hand the text on to it here.
            DataGridViewCellParsingEventArgs p = new DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, gridSound.EditingControl.Text, typeof(double), null);
            gridSound_CellParsing(sender, p);
            // Text that parsed needs no replacement, so the error is left as it is.
            if (!p.ParsingApplied) return;
            // Puts the fallback value in the editor and commits it, which ends the failed edit.
            gridSound.EditingControl.Text = p.Value.ToString();
            gridSound.EndEdit();
        }

        private void gridSound_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == SOUND_SECONDS_INDEX)
            {
                // An empty cell leaves the value null and skips the clamp.
                if (gridSound.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && gridSound.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != DBNull.Value)
                {
                    double d = double.Parse(gridSound.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    // Values are clamped to 0 through MAX_PAGE_DURATION, and 0 then means the
                    // default: 150 becomes 100, and -2 becomes 0 and then PageDefaultAviLenght.
                    d = Math.Min(d, MAX_PAGE_DURATION);
                    d = Math.Max(d, 0);
                    d = d == 0 ? Common.Config.PageDefaultAviLenght : d;
                    // The value goes back as a string, and the grid parses it again into the bound
                    // Seconds column.
                    gridSound.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = d.ToString();
                }
            }
        }
    }
}
