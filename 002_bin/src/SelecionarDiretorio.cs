using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace CyneNia
{
    public class SelecionarDiretorio
    {
        /// <summary>
        /// Classe responsavel por fazer que o usuario do seleciona o diretorio onde deve ser buscado arquivo de carga ou gravado o mesmo
        /// </summary>
        /// <returns></returns>
        public static string RetornarDiretorioSelecionado()
        {
            // Returns an empty string when the dialog is cancelled.
            string diretorioPadrao = string.Empty;

            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();

            folderBrowser.ShowNewFolderButton = false;
            // The dialog starts at the folder of the entry executable. The second assignment
            // leaves the new-folder button enabled.
            folderBrowser.SelectedPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            folderBrowser.ShowNewFolderButton = true;


            DialogResult result = folderBrowser.ShowDialog();

            if (result == DialogResult.OK)
            {

                diretorioPadrao = folderBrowser.SelectedPath;


            }

            return diretorioPadrao;
        }
    }
}
