using System;
using System.Drawing;
using System.IO;

namespace CyneNia
{
    public class Imagem
    {
        /// <summary>
        /// Converter uma imagem para Byte []
        /// </summary>
        /// <param name="imagem">Imagem a ser gravada</param>
        /// <returns>Retorna um byte[]</returns>
        public static byte[] ConverterImageParaByte(System.Drawing.Image imagem)
        {
            MemoryStream mStream = new MemoryStream();
            // The output is always GIF, whatever the source format. GIF holds at most 256 colours,
            // so photos lose colour depth on a round trip.
            imagem.Save(mStream,
                System.Drawing.Imaging.ImageFormat.Gif);
            return mStream.ToArray();
        }

        /// <summary>
        /// Converte um byte[] para o formato de imagem
        /// </summary>
        /// <param name="imagemByte">Image imagem</param>
        /// <returns></returns>
        public static System.Drawing.Image ConverterByteParaImage(byte[] imagemByte)
        {
            // The stream is left open because GDI+ reads from it for as long as the Image lives.
            MemoryStream stream = new MemoryStream(imagemByte);
            System.Drawing.Image img = System.Drawing.Image.FromStream(stream);

            return img;
        }
    }
}
