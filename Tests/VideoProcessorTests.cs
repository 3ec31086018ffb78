using System;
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
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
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
