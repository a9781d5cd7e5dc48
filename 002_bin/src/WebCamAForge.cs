using System;
using AForge.Video.DirectShow;
using AForge.Video;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace CyneNia
{
    /// <summary>
    /// Wraps one video capture source that paints its frames into a PictureBox. The device list is
    /// enumerated again on every start and every list request.
    /// </summary>
    public class WebCamAForge
    {
        // Declara a lista de dispositivos disponiveis para uso
        private FilterInfoCollection _listaDispositivos;

        // Declara a fonte de captura que será usada
        private VideoCaptureDevice _fonteVideo;

        // Declara o frame estatico que vai receber a imagem de controle
        private PictureBox _frameImage;

        /// <summary>
        /// Returns false and starts nothing when no video input device exists. Otherwise it starts
        /// the device chosen earlier by name, or the first one found.
        /// </summary>
        public Boolean IniciarWebCam(ref PictureBox picImage)
        {
            _frameImage = picImage;

            CarregarDispositivosDisponiveis();

            if (_listaDispositivos.Count == 0)
            {
                return false;
            }

            IniciarCaptura();
            return true;
        }
        public void EncerrarWebCam()
        {
            if (_fonteVideo != null)
            {
                if (_fonteVideo.IsRunning)
                {
                    _fonteVideo.Stop();
                    _fonteVideo = null;
                }
            }
        }
        public FilterInfoCollection RetornarListaDipositivos()
        {
            CarregarDispositivosDisponiveis();

            return _listaDispositivos;
        }
        /// <summary>
        /// The device list must already be loaded by IniciarWebCam or RetornarListaDipositivos. A
        /// name that matches no device leaves the current source unchanged.
        /// </summary>
        public void SetarDispositoParaCaptura(string nomeDispositivo)
        {
            for (int cont = 0; cont < _listaDispositivos.Count; cont++)
            {
                // The loop does not stop at a match, so when two devices share a name the last one
                // wins.
                if (_listaDispositivos[cont].Name == nomeDispositivo)
                {
                    _fonteVideo = new VideoCaptureDevice(_listaDispositivos[cont].MonikerString);
                }
            }
        }
        private void CarregarDispositivosDisponiveis()
        {
            // Enumera os dispositivos de captura de vídeo
            _listaDispositivos = new FilterInfoCollection(FilterCategory.VideoInputDevice);
        }
        private void IniciarCaptura()
        {
            // Define o dispositvio de captura de vídeo de acordo com a opção escolhida do usuário
            if (_fonteVideo == null)
            {
                // Used only when no device was chosen by name before starting.
                _fonteVideo = new VideoCaptureDevice(_listaDispositivos[0].MonikerString);
            }
            // Adiciona um evento que irá capturar cada novo frame que o driver do dispositvio de captura enviar 
            _fonteVideo.NewFrame += new NewFrameEventHandler(ReceberImagem);

            // Inicializa o objeto FonteVideo
            _fonteVideo.Start();
        }
        // Action que recebe uma imagem proveniente do Event NewFrame, copia a imagem
        // e atualiza a PictureBox
        private void ReceberImagem(object sender, NewFrameEventArgs eventsArgs)
        {
            // The frame belongs to the capture source and is reused after this handler returns, so
            // a copy is handed to the screen thread.
            Bitmap image = (Bitmap)eventsArgs.Frame.Clone();
            // O evento chega na thread de captura: a PictureBox é atualizada na thread da tela, liberando o frame anterior
            _frameImage.BeginInvoke(new Action(() =>
            {
                // The old image is disposed only after the new one is assigned, so the PictureBox
                // never paints a disposed bitmap.
                Image anterior = _frameImage.Image;
                _frameImage.Image = image;
                if (anterior != null)
                    anterior.Dispose();
            }));
        }

    }
}
