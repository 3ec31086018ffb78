/*
 * Shows a dialog that lists the audio files under a sound or music folder, lets the user preview
 * them through an MP3Player, and passes the chosen path and its length to the SelectSoundForm held
 * in Tag. Selecting a grid row or browsing for an own file opens that file in the player. The
 * player's events then size the track bar in seconds and start or stop the one-second timer that
 * moves it. The length limits checked on Select read the length of whichever file the player
 * opened last.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.DataContract;

using Win.Properties;

namespace Win.Presentation
{
	public partial class SelectSoundPopupForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Picks sound or music mode, which sets the folder, the captions, the length limit and
		/// whether AddSound or AddMusic is called.
		/// </summary>
		private bool      _isSound;
		private string    _folder;
		private MP3Player _mplayer;
		private MainDS    _ds;

		/// <summary>
		/// Limits are in seconds. SelectFile multiplies them by 1000 to compare with AudioLength in
		/// milliseconds.
		/// </summary>
		private int _MAX_SOUND_LENGTH = 20;
		private int _MAX_MUSIC_LENGTH = 60;

		/// <summary>
		/// Cleared while the timer moves the track bar, so that tbPlayer_ValueChanged does not seek
		/// the player back to the position it just reported.
		/// </summary>
		private bool _handleEvents = true;

		public SelectSoundPopupForm(bool isSound)
		{
			InitializeComponent();
			gridSound.AutoGenerateColumns = false;

			_isSound            = isSound;
			_folder             = isSound ? "Sounds" : "Musics";
			this.Text           = isSound ? "Add Sound" : "Add Music";
			cbOwnSound.Text        = isSound ? "Use own sound" : "Use own music";

			_mplayer            = new MP3Player();
			_mplayer.OpenFile  += new MP3Player.OpenFileEventHandler(_mplayer_OpenFile);
			_mplayer.PlayFile  += new MP3Player.PlayFileEventHandler(_mplayer_PlayFile);
			_mplayer.StopFile  += new MP3Player.StopFileEventHandler(_mplayer_StopFile);
			_mplayer.PauseFile += new MP3Player.PauseFileEventHandler(_mplayer_PauseFile);
			_mplayer.Error     += new MP3Player.ErrorEventHandler(_mplayer_Error);
		}

		private void SelectSoundPopupForm_Load(object sender, EventArgs e)
		{
			_ds = new MainDS();

			// The folder name and a backslash are appended directly to Config.FilesFolder, and the
			// search then includes every subfolder.
			string folderFullName = string.Format("{0}{1}\\", Config.FilesFolder, _folder);
			string[] files        = Directory.GetFiles(folderFullName, "*.*", SearchOption.AllDirectories);
			Array.Sort(files);
			MainDS.FileRow fRow;
			FileInfo       fi;
			for (int i = 0; i < files.Length; i++)
			{
				fRow        = _ds.File.NewFileRow();
				fi          = new FileInfo(files[i]);
				// Shows only the immediate parent folder and the file name, e.g.
				// "Birds\chirp.mp3".
				fRow.Name   = Path.Combine(fi.Directory.Name, fi.Name);
				// Integer division truncates, so a 1,500-byte file shows "1 Kb" and anything under
				// 1024 bytes shows "0 Kb".
				fRow.Size   = string.Format("{0} Kb", fi.Length / 1024);
				fRow.Path   = files[i];
				_ds.File.AddFileRow(fRow);
			}

			gridSound.DataSource = _ds.File;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			SelectFile();
		}

		private void SelectFile()
		{
			// A 20 s sound limit allows up to 20,000 ms. The length comes from the file last
			// opened in the player, not necessarily the selected row.
			if (_isSound && (int)_mplayer.AudioLength > _MAX_SOUND_LENGTH * 1000)
			{
				MessageBox.Show(string.Format("Max sound duration is {0} seconds.\r\nPlease select another audio file.", _MAX_SOUND_LENGTH), "Ecard Wizard");
				return;
			}
			// Likewise a music limit of 60 s allows up to 60,000 ms.
			if (!_isSound && (int)_mplayer.AudioLength > _MAX_MUSIC_LENGTH * 1000)
			{
				MessageBox.Show(string.Format("Max music duration is {0} seconds.\r\nPlease select another audio file.", _MAX_MUSIC_LENGTH), "Ecard Wizard");
				return;
			}

			// Returns without action when no grid row is selected, even when the own-sound box is
			// checked.
			if (gridSound.SelectedRows.Count < 1) return;
			string path = cbOwnSound.Checked ? txtOwnSoundPath.Text : ((gridSound.SelectedRows[0].DataBoundItem as DataRowView).Row as MainDS.FileRow).Path;

			// Tag must hold the SelectSoundForm that receives the path and the length in
			// milliseconds.
			if (_isSound)
				(Tag as SelectSoundForm).AddSound(path, (int)_mplayer.AudioLength);
			else
				(Tag as SelectSoundForm).AddMusic(path, (int)_mplayer.AudioLength);
			Close();
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			_mplayer.Play();
		}

		private void gridSound_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			_mplayer.Play();
		}

		private void btnPlayerPause_Click(object sender, EventArgs e)
		{
			_mplayer.Pause();
		}

		private void btnPlayerStop_Click(object sender, EventArgs e)
		{
			_mplayer.Stop();
		}

		private void tbPlayer_ValueChanged(object sender, EventArgs e)
		{
			if (!_handleEvents) return;
			// The track bar counts whole seconds, so a value of 7 seeks to 7000 ms.
			_mplayer.Seek((ulong)tbPlayer.Value * 1000);
		}

		private void _mplayer_OpenFile(object sender, OpenFileEventArgs e)
		{
			// Sets the maximum in whole seconds, truncating, e.g. 12,800 ms gives 12.
			tbPlayer.Properties.Maximum = (int)(_mplayer.AudioLength / 1000);

			Text          = e.FileName;
			tbPlayer.Value   = 0;
			tmrPlayer.Enabled = false;
		}

		private void _mplayer_StopFile(object sender, StopFileEventArgs e)
		{
			Text              = "Stopped";
			tmrPlayer.Enabled = false;
			tbPlayer.Value       = 0;
		}

		private void _mplayer_PauseFile(object sender, PauseFileEventArgs e)
		{
			Text              = "Paused";
			tmrPlayer.Enabled = false;
		}

		private void _mplayer_PlayFile(object sender, PlayFileEventArgs e)
		{
			tbPlayer.Properties.Maximum = (int)(_mplayer.AudioLength / 1000);

			Text              = "Playing " + _mplayer.FileName;
			tmrPlayer.Enabled = true;
		}

		private void _mplayer_Error(object sender, Common.ErrorEventArgs eea)
		{
		}

		private void tmrPlayer_Tick(object sender, EventArgs e)
		{
			_handleEvents    = false;
			// Reading the position in whole seconds moves the bar once per one-second tick.
			tbPlayer.Value = (int)(_mplayer.CurrentPosition / 1000);
			_handleEvents    = true;
		}

		private void gridSound_SelectionChanged(object sender, EventArgs e)
		{
			if (gridSound.SelectedRows.Count < 1) return;
			string path = ((gridSound.SelectedRows[0].DataBoundItem as DataRowView).Row as MainDS.FileRow).Path;
			// Opening the file makes it the one that Play, Seek and the length checks in
			// SelectFile use.
			_mplayer.Open(path);
		}
		
		private void cbOwnSound_CheckedChanged(object sender, EventArgs e)
		{
			txtOwnSoundPath.Enabled  = cbOwnSound.Checked;
			btnOwnSoundBrowse.Enabled = cbOwnSound.Checked;
			// The grid is disabled while an own file is used, so the path comes from
			// txtOwnSoundPath.
			gridSound.Enabled          = !cbOwnSound.Checked;
		}

		private void btnOwnSoundBrowse_Click(object sender, EventArgs e)
		{
			if (ofdOwnSound.ShowDialog() == DialogResult.OK)
			{
				if (!File.Exists(ofdOwnSound.FileName)) return;
				SetOwnSound(ofdOwnSound.FileName);
			}
		}

		private void SetOwnSound(string path)
		{
			try
			{
				_mplayer.Open(path);

        // If Open throws, this line is skipped and the box keeps its previous path.
        txtOwnSoundPath.Text = path;
			}
			catch (Exception e)
			{
				MessageBox.Show("Error while opening file.", "Ecard Wizard");
        CLogger.WriteLog(ELogLevel.ERROR, e.ToString());
			}
		}

		private void SelectSoundPopupForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops playback so that the audio does not continue after the dialog closes.
			_mplayer.Stop();
		}
	}
}
