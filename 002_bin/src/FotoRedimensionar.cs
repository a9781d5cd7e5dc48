/*
 * Scales an image to fit inside a 480 by 640 box while keeping its aspect ratio, and can then
 * recompress it as JPEG at a chosen quality. The resize always runs first; the JPEG step
 * round-trips through a temporary file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.Drawing2D;

namespace CyneNia
{
    public static class FotoRedimensionar
    {
        public static Image Redimensionar(Image image)
        {
            return ResizeImage(image, 480, 640);
        }

        public static Image RedimensionarComReducaoQualidade(Image image, int qualidade = 80)
        {
            // The JPEG step works on the scaled copy; the caller's image is only read.
            image = ResizeImage(image, 480, 640);

            return AplicarResize(image, qualidade);
        }


        private static Image ResizeImage(Image sourceImage, int maxWidth, int maxHeight)
        {
            double rateX = (double)sourceImage.Width / (double)maxWidth;
            double rateY = (double)sourceImage.Height / (double)maxHeight;
            // Dividing by the larger ratio makes the tighter side reach its limit. For example,
            // 1920x1080 gives ratios 4 and 1.6875, so rate 4 yields 480x270, while 240x320 gives
            // 0.5 and is enlarged to 480x640.
            double rate = Math.Max(rateX, rateY);

            int newWidth = (int)Math.Floor(sourceImage.Width / rate);
            int newHeight = (int)Math.Floor(sourceImage.Height / rate);

            Bitmap newImage = new Bitmap(newWidth, newHeight, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(newImage))
            {
                g.Clear(Color.Transparent);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                Rectangle rectOrigin = new Rectangle(0, 0, sourceImage.Width, sourceImage.Height);
                Rectangle rectDestine = new Rectangle(0, 0, newWidth, newHeight);
                g.DrawImage(sourceImage, rectDestine, rectOrigin, GraphicsUnit.Pixel);
            }

            return newImage;
        }


        private static Image AplicarResize(Image img, int quality)
        {
            if (quality < 0 || quality > 100)
                throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");

            EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            Guid g = Guid.NewGuid();

            string arquivo = Directory.GetCurrentDirectory() + "\\" + g + ".jpg";
            try
            {
                img.Save(arquivo, jpegCodec, encoderParams);
                // Loading the bytes into a MemoryStream frees the image from the file, so the
                // finally block can delete it; a failure to save or load returns null.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(arquivo)));
            }
            catch
            {
                return null;
            }
            finally
            {
                File.Delete(arquivo);
            }

        }

        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            // Searches the installed encoders one by one and returns null when none has the given
            // MIME type.
            for (int i = 0; i < encoders.Length; ++i)
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            return null;
        }
    }
}
