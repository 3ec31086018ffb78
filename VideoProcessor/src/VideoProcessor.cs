using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using Common;

namespace VideoProcessor
{
	/// <summary>
	/// The members are ordered by increasing bitrate; GetVideoBitrate and GetAudioBitrate map any
	/// value outside these four to the Poor rates.
	/// </summary>
	public enum VideoQuiality
	{
		Poor,Low,Medium,Hi
	}

	public class Processor
	{
		#region Fields

		private string _dataDirectoryName;
		private string[] _cardPageFileNames;
		private VideoQuiality _videoQuiality;
		private Size _size;
		private string _frameImageFileNameTemplate;
		private float[] _pageTimeDuration;
		private int _frameIndex = 0;
		private string[] _soundFileNames;
		private string _musicFileName;
		private string _videoFileName;
		private bool _showCmdWindow = false;

		private static int FRAME_COUNT_PER_SECOND = 25;
		private static int JPEG_IMAGE_QUALITY = 99;

		#endregion Fields

		#region Constructors

		public Processor(string[] cardPageFileNames, VideoQuiality videoQuiality, Size size, float[] pageTimeDuration, string[] soundFileNames, string musicFileName, string videoFileName)
		{
			_cardPageFileNames = cardPageFileNames;
			_videoQuiality = videoQuiality;
			// Width and height are rounded down to even numbers because the encoder's common pixel
			// formats need even dimensions. For example, 641x481 becomes 640x480.
			_size = new Size((size.Width / 2) * 2, (size.Height / 2) * 2);
			_pageTimeDuration = pageTimeDuration;
			_soundFileNames = soundFileNames;
			_musicFileName = musicFileName;
			_videoFileName = videoFileName;
		}

		#endregion Constructors

		#region Methods
			
		/// <summary>
		/// Each step reads files written by the step before it, so the order is fixed: video
		/// frames, video.avi, per-page sounds, music, mixed audio, then the mux. If an exception is
		/// thrown, the temp directory is left in place and false is returned; Stop removes the
		/// directory.
		/// </summary>
		public bool Start()
		{
			try
			{
				CreateTempDirectory();
				CreateFrames();
				ConvertImagesToAVI();
				CutSound();
				SetSoundQuality();
				CombineSound();
				CutMusic();
				SetMusicQuality();
				MergeSoundAndMusic();
				MergeAudioAndVideo();
				DeleteTempDirectory();
			}
			catch (Exception exception)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, exception.ToString());
				return false;
			}

			// A run with no exception can still return false if the encoder produced no output
			// file, because the encoder's exit code is never checked.
			return File.Exists(_videoFileName);
		}

		/// <summary>
		/// Before Start has run, _dataDirectoryName is null, so the delete throws; the exception is
		/// caught and logged here.
		/// </summary>
		public void Stop()
		{
			try
			{
				DeleteTempDirectory();
			}
			catch (Exception exception)
			{
				CLogger.WriteLog(Common.ELogLevel.ERROR, exception.ToString());
			}
		}
		
		/// <summary>
		/// Создает директорию, где будут храниться временные файлы
		/// </summary>
		private void CreateTempDirectory()
		{
			// A fresh GUID folder keeps concurrent runs from overwriting each other's numbered
			// frame and sound files. The folder goes on ffmpeg's command lines, so it is joined with '/'.
			_dataDirectoryName = Path.Combine(Common.Config.DataFolder, Guid.NewGuid().ToString()).Replace('\\', '/');

			Directory.CreateDirectory(_dataDirectoryName);

			_frameImageFileNameTemplate = Path.Combine(_dataDirectoryName, "image{0}.jpg");

			// The old output is removed first so that the File.Exists check in Start reflects only
			// this run.
			if (File.Exists(_videoFileName)) 
				File.Delete(_videoFileName);
		}

		/// <summary>
		/// Создает фреймы для видеоролика
		/// </summary>
		private void CreateFrames()
		{
			// Получим массив картинок для таблиц
			Bitmap[] images = new Bitmap[_cardPageFileNames.Length];

			// The crossfade needs decoded bitmaps, while still frames are plain file copies. The
			// card list must not be empty, and _pageTimeDuration must have at least as many
			// entries as there are cards.
			for (int i = 0; i < _cardPageFileNames.Length; i++)
				images[i] = (Bitmap)Image.FromFile(_cardPageFileNames[i]);

			// Для каждой пары стоящих рядом картинок (1-я и 2-я, 2-я и 3-я, 3-я и 4-я и т. д.)
			// добавить заданное количество кадров картинки 1, постепенно перемешивая картинки 1 и 2
			for (int i = 0; i < _cardPageFileNames.Length - 1; i++)
			{
				// Добавить 80% кадров картинки 1
				CreateFramesInternal(_cardPageFileNames[i], (int)(_pageTimeDuration[i] * FRAME_COUNT_PER_SECOND * 0.8F));

				// Добавить 20% промежуточных кадров между картинкой 1 и картинкой 2
				CreateIntermediateFramesInternal(images[i], images[i + 1], (int)(_pageTimeDuration[i] * FRAME_COUNT_PER_SECOND * 0.2F));
			}

			// Добавить кадров последней картинки
			CreateFramesInternal(_cardPageFileNames[_cardPageFileNames.Length - 1], (int)(_pageTimeDuration[_cardPageFileNames.Length - 1] * FRAME_COUNT_PER_SECOND));

			for (int i = 0; i < images.Length; i++)
				images[i].Dispose();
		}

		/// <summary>
		/// Добавляет в список фреймов заданное количество фреймов
		/// </summary>
		/// <param name="path">путь к исходной картинке</param>
		/// <param name="frameCount">количество добавляемых в список фреймов</param>
		private void CreateFramesInternal(string path, int frameCount)
		{
			// The frame count comes from a truncating cast. For example, 4 s at 25 fps gives 80
			// still frames plus 20 blend frames; any fraction of a frame is dropped.
			for (int i = 0; i < frameCount; i++)
			{
				// Frame files must be numbered contiguously from 0, because the image2 pattern
				// image%d.jpg is read in sequence.
				if (File.Exists(String.Format(_frameImageFileNameTemplate, _frameIndex)))
					File.Delete(String.Format(_frameImageFileNameTemplate, _frameIndex));

				File.Copy(path, String.Format(_frameImageFileNameTemplate, _frameIndex));

				_frameIndex++;
			}
		}

		/// <summary>
		/// Добавляет в список фреймов заданное количество фреймов,
		///	постепенно перемешивая картинки first и second
		///	начиная с картинки first
		/// </summary>
		/// <param name="first">первая картинка</param>
		/// <param name="second">вторая картинка</param>
		/// <param name="frameCount">количество добавляемых в очередь фреймов</param>
		private void CreateIntermediateFramesInternal(Bitmap first, Bitmap second, int frameCount)
		{
			// The blend weight runs from 0 up to (frameCount-1)/frameCount and never reaches 1.
			// With 20 frames, the last blend frame is 95% second image, and the next page's still
			// frames complete the change.
			for (int i = 0; i < frameCount; i++)
			{
                // вычисляем пропорцию смешивания картинок
                float matrix33 = (float)i / frameCount;

				// Копировать первый кадр
				Image middle = (Image)first.Clone();

				// создаем матрицу трансформации картинки, отвечающую за ее прозрачность - пропорцию смешивания
				System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
				// Matrix33 scales the alpha of the second image, so drawing it over the clone of
				// the first produces the crossfade at this weight.
				colorMatrix.Matrix33 = matrix33;

				// создаем лист атрибутов трансформации картинки
				System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
				// устанавливает цветовую матрицу, отвечающую за ее трансформацию
				attributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

				using (Graphics grfx = Graphics.FromImage(middle))
				{
					// The second image is drawn at its own size. Pages are expected to share one
					// size, or the edges of the first image show through.
					grfx.DrawImage(second, new Rectangle(0, 0, second.Width, second.Height), 0, 0, second.Width, second.Height, GraphicsUnit.Pixel, attributes);

					ImageCodecHelper.SaveJpeg(middle, String.Format(_frameImageFileNameTemplate, _frameIndex), JPEG_IMAGE_QUALITY);
				}
				middle.Dispose();
				attributes.Dispose();

				_frameIndex++;
			}
		}

		/// <summary>
		/// Конвертация файлов изображений в формат AVI с помощью программы ffmpeg
		/// </summary>
		private void ConvertImagesToAVI()
		{
			int bitrate = GetVideoBitrate();

			// Frames are read at ffmpeg's default input rate of 25 fps, which matches
			// FRAME_COUNT_PER_SECOND. -s scales the frames to the even size set in the
			// constructor.
			string commandline = String.Format("-f image2 -i \"{3}/image%d.jpg\" -s {0}x{1} -b {2}k \"{3}/video.avi\"", 
				_size.Width, _size.Height, bitrate, _dataDirectoryName);

            ProcessStartInfo si = new ProcessStartInfo("ffmpeg", commandline);
            if (!_showCmdWindow)
			{
				si.CreateNoWindow = true;
				si.UseShellExecute = false;
				si.RedirectStandardError = true;
				si.RedirectStandardOutput = true;
				si.StandardErrorEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
			}

			Process process = Process.Start(si);
			if (!_showCmdWindow)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("ConvertImagesToAVI, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, process.StandardError.ReadToEnd()));
				CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("ConvertImagesToAVI, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, process.StandardOutput.ReadToEnd()));
			}

			// The redirected streams are read to the end above, so by the time this wait is
			// reached the process has already closed its output.
			process.WaitForExit();
		}

		/// <summary>
		/// Вырезать все звуки c нужным окончанием
		/// </summary>
		private void CutSound()
		{
			// _soundFileNames must be at least as long as _pageTimeDuration. Every page gets a
			// clip exactly as long as its display time, so after joining, each sound starts when
			// its page appears.
			for (int i = 0; i < _pageTimeDuration.Length; i++)
			{
				string commandLine = "";
				if (!String.IsNullOrEmpty(_soundFileNames[i]))
				{
					// The card keeps its sound paths joined with backslashes, which ffmpeg here
					// cannot open: they go on the command line joined with '/'.
					commandLine = String.Format("-ss 00:00:00 -t {0} -i \"{1}\" \"{2}/sound_cutted{3}.wav\"", 
						_pageTimeDuration[i], EscapeArgument(_soundFileNames[i].Replace('\\', '/')), _dataDirectoryName, i);
				}
				else
				{
					// For a page without a sound, blank.mp3 fills its time slot. The path is
					// relative, so it is resolved against the process working directory.
					commandLine = String.Format("-ss 00:00:00 -t {0} -i \"blank.mp3\" \"{1}/sound_cutted{2}.wav\"", _pageTimeDuration[i], _dataDirectoryName, i);
				}

                ProcessStartInfo si = new ProcessStartInfo("ffmpeg", commandLine);
				if (!_showCmdWindow)
				{
					si.CreateNoWindow = true;
					si.UseShellExecute = false;
					si.RedirectStandardError = true;
					si.RedirectStandardOutput = true;
					si.StandardErrorEncoding =  System.Text.Encoding.GetEncoding("windows-1251");
					si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				}

				Process process = Process.Start(si);
				if (!_showCmdWindow)
				{
					CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("CutSound, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, process.StandardError.ReadToEnd()));
					CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("CutSound, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, process.StandardOutput.ReadToEnd()));
				}

				process.WaitForExit();
			}
		}

		/// <summary>
		/// Задать качество обрезанным звукам
		/// </summary>
		private void SetSoundQuality()
		{
			for (int i = 0; i < _pageTimeDuration.Length; i++)
			{
				// Converting every clip to the same channel count, sample rate and bitrate lets
				// their MP3 bytes be joined directly in CombineSound.
				ConvertWavToMp3(Path.Combine(_dataDirectoryName, String.Format("sound_cutted{0}.wav", i)), Path.Combine(_dataDirectoryName, String.Format("sound_quality{0}.mp3", i)));
			}
		}

		/// <summary>
		/// Соединить все звуки в один
		/// </summary>
		private void CombineSound()
		{
			try
			{
				// The clips are joined in page order: shorter names first, so sound_quality2 comes
				// before sound_quality10 (GetFiles does not sort under Mono).
				string[] soundFiles = Directory.GetFiles(_dataDirectoryName, "sound_quality*.mp3");
				Array.Sort(soundFiles, (a, b) => a.Length != b.Length ? a.Length.CompareTo(b.Length) : String.CompareOrdinal(a, b));
				string soundFile = Path.Combine(_dataDirectoryName, "sound.mp3");

				// The MP3 files are concatenated byte by byte rather than remuxed, which relies on
				// every clip sharing the settings applied in SetSoundQuality.
				using (FileStream fs = File.Create(soundFile))
				using (BinaryWriter bwriter = new BinaryWriter(fs))
				{
					// создаем общий файл со звуком

					for (int i = 0; i < soundFiles.Length; i++) 
						bwriter.Write(File.ReadAllBytes(soundFiles[i]));
				}
			}
			catch (Exception exception)
			{
				// A failure while joining is only logged. The conversion below still runs, and a
				// missing sound.wav then shows up in MergeSoundAndMusic.
				CLogger.WriteLog (Common.ELogLevel.ERROR, exception.ToString());
			}

            // Конвертируем файл со звуком в формат Wav
			string str = String.Format("-i \"{0}/sound.mp3\" \"{0}/sound.wav\"", _dataDirectoryName);
            ProcessStartInfo si = new ProcessStartInfo("ffmpeg", str);
			if (!_showCmdWindow)
			{
				si.CreateNoWindow = true;
				si.UseShellExecute = false;
				si.RedirectStandardError = true;
				si.RedirectStandardOutput = true;
				si.StandardErrorEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
			}

			Process proc = Process.Start(si);
			if (!_showCmdWindow)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("CombineSound, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, proc.StandardError.ReadToEnd()));
				CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("CombineSound, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, proc.StandardOutput.ReadToEnd()));
			}

			proc.WaitForExit();
		}

		/// <summary>
		/// Вырезать музыку c нужным окончанием
		/// </summary>
		private void CutMusic()
		{
			// The music is cut to the total of all page durations. For example, pages of 3, 4 and
			// 5 s give 12 s.
			float pageDuration = 0;

			for (int i = 0; i < _pageTimeDuration.Length; i++) 
				pageDuration += _pageTimeDuration[i];

			string commandLine = "";
			if (!String.IsNullOrEmpty(_musicFileName))
			{
				commandLine = String.Format("-ss 00:00:00 -t {0} -i \"{1}\" \"{2}/music_cutted.wav\"", 
					pageDuration, EscapeArgument(_musicFileName.Replace('\\', '/')), _dataDirectoryName);
			}
			else
			{
				commandLine = String.Format("-ss 00:00:00 -t {0} -i \"blank.mp3\" \"{1}/music_cutted.wav\"", pageDuration, _dataDirectoryName);
			}

            ProcessStartInfo si = new ProcessStartInfo("ffmpeg", commandLine);
			if (!_showCmdWindow)
			{
				si.CreateNoWindow = true;
				si.UseShellExecute = false;
				si.RedirectStandardError = true;
				si.RedirectStandardOutput = true;
				si.StandardErrorEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
			}

			Process process = Process.Start(si);
			if (!_showCmdWindow)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("CutMusic, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, process.StandardError.ReadToEnd()));
				CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("CutMusic, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, process.StandardOutput.ReadToEnd()));
			}

			process.WaitForExit();
		}

		/// <summary>
		/// Задать качество обрезанной музыке
		/// </summary>
		private void SetMusicQuality()
		{
			// Only the sample format is changed here; the .wav extension keeps a PCM output even
			// though -ab is passed.
			string commandLine = String.Format("-i \"{0}/music_cutted.wav\" -ac 1 -ar 44100 -ab {1}k \"{0}/music.wav\"", 
				_dataDirectoryName, GetAudioBitrate());
            ProcessStartInfo si = new ProcessStartInfo("ffmpeg", commandLine);
			if (!_showCmdWindow)
			{
				si.CreateNoWindow = true;
				si.UseShellExecute = false;
				si.RedirectStandardError = true;
				si.RedirectStandardOutput = true;
				si.StandardErrorEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
			}

			Process process = Process.Start(si);
			if (!_showCmdWindow)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("SetMusicQuality, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, process.StandardError.ReadToEnd()));
				CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("SetMusicQuality, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, process.StandardOutput.ReadToEnd()));
			}

			process.WaitForExit();
		}

		private void MergeSoundAndMusic()
		{
			// Определить, все ли звуки - пустые файлы
			bool allFilesEmpty = true;

			// The merge branch is chosen only from whether the names are empty, not from whether
			// the files exist or contain audio.
			for (int i = 0; i < _soundFileNames.Length; i++)
			{
				allFilesEmpty &= String.IsNullOrEmpty(_soundFileNames[i]);
			}

			if (allFilesEmpty)
				// Если все звуки - пустые файлы, просто создается копия файла музыки
				File.Copy(Path.Combine(_dataDirectoryName, "music.wav"), Path.Combine(_dataDirectoryName, "music_result.wav"));
			else 
			{
				// Without music, music.wav holds only the blank clip, so the page sounds are used
				// as they are.
				if (String.IsNullOrEmpty(_musicFileName))
					// Если музыка - пустой файл, просто создается копия файла композитного звука
					File.Copy(Path.Combine(_dataDirectoryName, "sound.wav"), Path.Combine(_dataDirectoryName, "music_result.wav"));
				else 
					// Иначе происходит объединение файлов композитного звука и фоновой музыки
					EricOulashin.WAVFile.MergeAudioFiles(new string[] { 
							Path.Combine(_dataDirectoryName, "sound.wav"), Path.Combine(_dataDirectoryName, "music.wav")}, 
						Path.Combine(_dataDirectoryName, "music_result.wav"), 
						Path.Combine(_dataDirectoryName, "temp"));
			}
			
			// The mixed track is encoded once more with the quality bitrate, and
			// MergeAudioAndVideo then copies this stream unchanged.
			ConvertWavToMp3(Path.Combine(_dataDirectoryName, "music_result.wav"), Path.Combine(_dataDirectoryName, "music_result.mp3"));
		}

		/// <summary>
		/// Соединить аудио и видео
		/// </summary>
		private void MergeAudioAndVideo()
		{
			// The video is re-encoded at the same bitrate, while the audio stream is copied as is.
			string commandLine = String.Format("-i \"{0}/video.avi\" -i \"{0}/music_result.mp3\" -b {2}k -acodec copy \"{1}\"", 
				_dataDirectoryName, EscapeArgument(_videoFileName), GetVideoBitrate());
            ProcessStartInfo si = new ProcessStartInfo("ffmpeg", commandLine);
			if (!_showCmdWindow)
			{
				si.CreateNoWindow = true;
				si.UseShellExecute = false;
				si.RedirectStandardError = true;
				si.RedirectStandardOutput = true;
				si.StandardErrorEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
			}

			Process process = Process.Start(si);
			if (!_showCmdWindow)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("MergeAudioAndVideo, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, process.StandardError.ReadToEnd()));
				CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("MergeAudioAndVideo, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, process.StandardOutput.ReadToEnd()));
			}

			process.WaitForExit();
		}

		/// <summary>
		/// Удаляет директорию, в которой содержались временные файлы
		/// </summary>
		private void DeleteTempDirectory()
		{
			Directory.Delete(_dataDirectoryName, true);
		}

		/// <summary>
		/// Получить битрейт видео в зависимости от заданного качества
		/// </summary>
		private int GetVideoBitrate()
		{
			int bitrate = 0;
			switch (_videoQuiality)
			{
				case VideoQuiality.Poor:
				default:
					bitrate = 500;
					break;
				case VideoQuiality.Low:
					bitrate = 600;
					break;
				case VideoQuiality.Medium:
					bitrate = 1000;
					break;
				case VideoQuiality.Hi:
					bitrate = 1300;
					break;
			}

			// The base rate is scaled by frame area relative to 500x300. For example, Medium at
			// 800x600 gives 1000 * 1.6 * 2 = 3200 kbit/s.
			bitrate = (int)((float)bitrate * _size.Width / 500 * _size.Height / 300);

			return bitrate;
		}

		/// <summary>
		/// Получить битрейт аудио в зависимости от заданного качества
		/// </summary>
		private int GetAudioBitrate()
		{
			int bitrate = 0;
			switch (_videoQuiality)
			{
				case VideoQuiality.Poor:
				default:
					bitrate = 32;
					break;
				case VideoQuiality.Low:
					bitrate = 64;
					break;
				case VideoQuiality.Medium:
					bitrate = 128;
					break;
				case VideoQuiality.Hi:
					bitrate = 192;
					break;
			}

			return bitrate;
		}

		/// <summary>
		/// Конвертировать файл из WAV-формата в MP3 с заданным качеством
		/// </summary>
		/// <param name="originalWavFile">исходный файл</param>
		/// <param name="targetMp3File">конечный файл</param>
		private void ConvertWavToMp3(string originalWavFile, string targetMp3File)
		{
			string commandLine = String.Format("-i \"{0}\" -ac 1 -ar 44100 -ab {1}k \"{2}\"", 
				originalWavFile, GetAudioBitrate(), targetMp3File);
            ProcessStartInfo si = new ProcessStartInfo("ffmpeg", commandLine);
			if (!_showCmdWindow)
			{
				si.CreateNoWindow = true;
				si.UseShellExecute = false;
				si.RedirectStandardError = true;
				si.RedirectStandardOutput = true;
				si.StandardErrorEncoding = System.Text.Encoding.GetEncoding("windows-1251");
				si.StandardOutputEncoding = System.Text.Encoding.GetEncoding("windows-1251");
			}

			Process process = Process.Start(si);
			if (!_showCmdWindow)
			{
				CLogger.WriteLog (Common.ELogLevel.ERROR, String.Format("ConvertWavToMp3, Command: {0} {1}\r\nStandardError: {2}", si.FileName, si.Arguments, process.StandardError.ReadToEnd()));
				CLogger.WriteLog (Common.ELogLevel.INFO, String.Format("ConvertWavToMp3, Command: {0} {1}\r\nStandardOutput: {2}", si.FileName, si.Arguments, process.StandardOutput.ReadToEnd()));
			}

			process.WaitForExit();
        }

		/// <summary>
		/// Экранирует кавычки в значении, подставляемом в командную строку внутри кавычек
		/// </summary>
		private static string EscapeArgument(string value)
		{
			// Null and empty values are returned unchanged.
			if (String.IsNullOrEmpty(value))
				return value;

			// A backslash before a quote keeps it literal inside a quoted argument under the
			// Windows command-line parsing rules.
			return value.Replace("\"", "\\\"");
		}
        #endregion Methods
    }
	
}
