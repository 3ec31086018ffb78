/*
 * Runs the video Processor end to end with ffmpeg. A start that fails on a missing picture must
 * leave no extra folder in the data folder after Stop. An eleven-page movie must play a page's
 * sound at that page's time. Volume measures the rendered audio by running ffmpeg's volumedetect
 * filter on one second of the movie.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using VideoProcessor;
using Xunit;

namespace Tests
{
    public class VideoProcessorTests : IDisposable
    {
        /// <summary>
        /// A Guid name gives each test instance its own folder, which Dispose deletes with its
        /// contents.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public VideoProcessorTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void Stop_AfterFailedStart_RemovesTempFolderWithoutThrowing()
        {
            // The data folder may not exist yet; creating it lets the count below start from a
            // real value.
            Directory.CreateDirectory(Common.Config.DataFolder);
            int folders = Directory.GetDirectories(Common.Config.DataFolder).Length;
            var processor = new Processor(new[] { _dir + "/missing.jpg" }, VideoQuiality.Poor,
                new Size(320, 240), new[] { 2f }, new string[] { null }, null, Path.Combine(_dir, "card.avi"));

            Assert.False(processor.Start());
            processor.Stop();

            // Equal counts mean that any folder the failed start made was removed by Stop.
            Assert.Equal(folders, Directory.GetDirectories(Common.Config.DataFolder).Length);
        }

        /// <summary>
        /// The mean volume of the movie's sound for the second from start on, in dB.
        /// </summary>
        private static double Volume(string movie, int start)
        {
            var si = new ProcessStartInfo("ffmpeg", "-ss " + start + " -t 1 -i \"" + movie + "\" -af volumedetect -f null -") { UseShellExecute = false, RedirectStandardError = true };
            using (Process process = Process.Start(si))
                return double.Parse(Regex.Match(process.StandardError.ReadToEnd(), @"mean_volume: (\S+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void PageSoundsPlayInPageOrderPastTenPages()
        {
            string page = Path.Combine(_dir, "page.jpg");
            new Bitmap(64, 48).Save(page, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Only sounds[10], the eleventh page, has a sound; the other entries stay null.
            string[] sounds = new string[11];
            sounds[10] = Path.GetFullPath(LibraryServer.Folder + "../../Win/Files/Sounds/Effects/chime.mp3");
            string movie = Path.Combine(_dir, "card.avi");
            // Each page lasts 1 second, so page 11's chime should begin at second 10.
            var processor = new Processor(Enumerable.Repeat(page, 11).ToArray(), VideoQuiality.Poor,
                new Size(64, 48), Enumerable.Repeat(1f, 11).ToArray(), sounds, null, movie);

            Assert.True(processor.Start());
            // Second 10 must be more than 20 dB louder than second 2, which has no sound.
            Assert.True(Volume(movie, 10) > Volume(movie, 2) + 20);
        }
    }
}
