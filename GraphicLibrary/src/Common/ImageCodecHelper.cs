/*
 * Saves an image as JPEG at a chosen quality by looking up the installed JPEG encoder and passing
 * it a single Quality parameter.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing;

namespace Common
{
    public class ImageCodecHelper
    {
        public static void SaveJpeg(Image image, string newPath, long quality)
        {
            // Encoder parameter for image quality
            EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            // JPEG image codec
            ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");

            // With no JPEG encoder available the method returns without saving or logging
            // anything.
            if (jpegCodec == null)
                return;

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            try
            {
                image.Save(newPath, jpegCodec, encoderParams);
            } catch(Exception ex)
            {
                // Save failures are logged with the path and not rethrown, so callers cannot tell
                // the file was not written.
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", newPath, ex.ToString()));

            }
        }

        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            // Returns the first encoder whose MIME type matches exactly, or null.
            for (int i = 0; i < codecs.Length; i++)
                if (codecs[i].MimeType == mimeType)
                    return codecs[i];
            return null;
        }
    }
}
