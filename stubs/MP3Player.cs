// Stand-in for MP3Player, the Windows audio device player, which the card editor cannot reach here:
// no sound comes out; the file's length is read with TagLibSharp and the position runs on a clock
// while playing, with the same events as the player.
using System;
using System.Diagnostics;

namespace Common
{
    public class OpenFileEventArgs : EventArgs
    {
        private string _fileName;

        public OpenFileEventArgs(string fileName)
        {
            _fileName = fileName;
        }

        public string FileName
        {
            get { return _fileName; }
        }
    }

    public class PlayFileEventArgs : EventArgs
    {
    }

    public class PauseFileEventArgs : EventArgs
    {
    }

    public class StopFileEventArgs : EventArgs
    {
    }

    public class ErrorEventArgs : EventArgs
    {
    }

    public class MP3Player
    {
        public delegate void OpenFileEventHandler(object sender, OpenFileEventArgs e);
        public delegate void PlayFileEventHandler(object sender, PlayFileEventArgs e);
        public delegate void PauseFileEventHandler(object sender, PauseFileEventArgs e);
        public delegate void StopFileEventHandler(object sender, StopFileEventArgs e);
        public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

        public event OpenFileEventHandler OpenFile;
        public event PlayFileEventHandler PlayFile;
        public event PauseFileEventHandler PauseFile;
        public event StopFileEventHandler StopFile;
        public event ErrorEventHandler Error;

        private string _fileName;
        private ulong _audioLength;
        private ulong _startPosition;
        private Stopwatch _clock = new Stopwatch();

        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Length of the open file in milliseconds.
        /// </summary>
        public ulong AudioLength
        {
            get { return _audioLength; }
        }

        /// <summary>
        /// Position in milliseconds; it moves on while playing and stops at the end of the file.
        /// </summary>
        public ulong CurrentPosition
        {
            get { return Math.Min(_startPosition + (ulong)_clock.ElapsedMilliseconds, _audioLength); }
        }

        /// <summary>
        /// Opens the file stopped at its start. A file that cannot be read raises Error and the
        /// exception is passed on.
        /// </summary>
        public void Open(string path)
        {
            _clock.Reset();
            _startPosition = 0;
            try
            {
                using (TagLib.File file = TagLib.File.Create(path))
                {
                    _audioLength = (ulong)file.Properties.Duration.TotalMilliseconds;
                }
            }
            catch
            {
                if (Error != null) Error(this, new ErrorEventArgs());
                throw;
            }
            _fileName = path;
            if (OpenFile != null) OpenFile(this, new OpenFileEventArgs(path));
        }

        /// <summary>
        /// Plays from the current position; with no file open it raises Error.
        /// </summary>
        public void Play()
        {
            if (_fileName == null)
            {
                if (Error != null) Error(this, new ErrorEventArgs());
                return;
            }
            _clock.Start();
            if (PlayFile != null) PlayFile(this, new PlayFileEventArgs());
        }

        public void Pause()
        {
            _startPosition = CurrentPosition;
            _clock.Reset();
            if (PauseFile != null) PauseFile(this, new PauseFileEventArgs());
        }

        public void Stop()
        {
            _startPosition = 0;
            _clock.Reset();
            if (StopFile != null) StopFile(this, new StopFileEventArgs());
        }

        /// <summary>
        /// Moves to the position in milliseconds; playing goes on from there.
        /// </summary>
        public void Seek(ulong position)
        {
            _startPosition = Math.Min(position, _audioLength);
            if (_clock.IsRunning) _clock.Restart();
        }
    }
}
