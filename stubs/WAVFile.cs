// Stand-in for EricOulashin.WAVFile, the WAV library the card editor's video processor uses to mix
// a card's page sounds with its background music. The mixing is done with NAudio.Core.
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace EricOulashin
{
	public class WAVFile
	{
		/// <summary>
		/// Mixes the WAV files (one sample rate and channel count) into one 16-bit WAV file as long as
		/// the longest input. No temporary files are needed, so tempFolder is not used.
		/// </summary>
		public static void MergeAudioFiles(string[] files, string output, string tempFolder)
		{
			WaveFileReader[] readers = new WaveFileReader[files.Length];
			try
			{
				MixingSampleProvider mixer = null;
				for (int i = 0; i < files.Length; i++)
				{
					readers[i] = new WaveFileReader(files[i]);
					ISampleProvider input = readers[i].ToSampleProvider();
					if (mixer == null)
						mixer = new MixingSampleProvider(input.WaveFormat);
					mixer.AddMixerInput(input);
				}

				WaveFileWriter.CreateWaveFile16(output, mixer);
			}
			finally
			{
				foreach (WaveFileReader reader in readers)
					if (reader != null)
						reader.Dispose();
			}
		}
	}
}
