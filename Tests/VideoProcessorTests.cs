using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using VideoProcessor;
using Xunit;

namespace Tests
{
    public class VideoProcessorTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public VideoProcessorTests()
        {
            Directory.CreateDirectory(_dir);
            // Pages without a sound are filled from blank.mp3 in the working directory, as beside the exe.
            if (!File.Exists("blank.mp3"))
                Ffmpeg("-f lavfi -i anullsrc=r=44100:cl=mono -t 10 blank.mp3");
            Ffmpeg($"-f lavfi -i color=red:s=320x240 -frames:v 1 \"{_dir}/page0.jpg\"");
            Ffmpeg($"-f lavfi -i color=blue:s=320x240 -frames:v 1 \"{_dir}/page1.jpg\"");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private static void Ffmpeg(string arguments)
        {
            Run("ffmpeg", "-nostdin -y -v error " + arguments);
        }

        private static string Run(string file, string arguments)
        {
            var si = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(si))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        private string MakeMovie(string[] sounds, string music)
        {
            string movie = Path.Combine(_dir, "card.avi");
            var processor = new Processor(new[] { _dir + "/page0.jpg", _dir + "/page1.jpg" }, VideoQuiality.Poor,
                new Size(320, 240), new[] { 2f, 3f }, sounds, music, movie);
            Assert.True(processor.Start());
            return movie;
        }

        private static double Duration(string movie, string stream)
        {
            string output = Run("ffprobe", $"-v error -select_streams {stream} -show_entries stream=duration -of csv=p=0 \"{movie}\"");
            return double.Parse(output.Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Start_WithSoundAndMusic_WritesFiveSecondMovieWithAudio()
        {
            Ffmpeg($"-f lavfi -i sine=frequency=440:duration=2 \"{_dir}/sound.mp3\"");
            Ffmpeg($"-f lavfi -i sine=frequency=220:duration=5 \"{_dir}/music.mp3\"");

            string movie = MakeMovie(new[] { _dir + "/sound.mp3", null }, _dir + "/music.mp3");

            Assert.InRange(Duration(movie, "v:0"), 4.8, 5.2);
            Assert.True(Duration(movie, "a:0") > 0);
        }

        [Fact]
        public void Start_WithoutSounds_FillsFromBlankMp3()
        {
            string movie = MakeMovie(new string[] { null, "" }, null);

            Assert.InRange(Duration(movie, "v:0"), 4.8, 5.2);
            Assert.True(Duration(movie, "a:0") > 0);
        }

        [Fact]
        public void Stop_AfterFailedStart_RemovesTempFolderWithoutThrowing()
        {
            Directory.CreateDirectory(Common.Config.DataFolder);
            int folders = Directory.GetDirectories(Common.Config.DataFolder).Length;
            var processor = new Processor(new[] { _dir + "/missing.jpg" }, VideoQuiality.Poor,
                new Size(320, 240), new[] { 2f }, new string[] { null }, null, Path.Combine(_dir, "card.avi"));

            Assert.False(processor.Start());
            processor.Stop();

            Assert.Equal(folders, Directory.GetDirectories(Common.Config.DataFolder).Length);
        }
    }
}
