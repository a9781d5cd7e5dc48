using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;

namespace CyneNia
{
    /// <summary>
    /// Holds one Word instance and one document in static fields, so only one document can be
    /// handled at a time. Calling AbrirDocumento again replaces the references to the previous one.
    /// The expected order is AbrirDocumento, then SubstituirTexto or SalvarComoPDF, then
    /// FecharDocumento.
    /// </summary>
    public class Word
    {
        #region OBJETOS WORD

        private static Object _arquivoDoc = null;
        private static Microsoft.Office.Interop.Word.Application _wordApp = null;
        private static Microsoft.Office.Interop.Word.Document _documento = null;



        #endregion

        #region METODOS DA CLASSE WORD

        /// <summary>
        /// Metodo responsável por ABRIR um arquivo do Word no computador do usuário.
        /// </summary>
        /// <param name="arquivoDoc">Sempre informar o caminho e o nome do arquivo Word com extensão .doc. </param>
        /// <returns>Retorna true se o arquivo for aberto corretamente no computador do usuário.</returns>
        public static bool AbrirDocumento(string arquivoDoc)
        {
            try
            {
                //Carrega os dados recebidos para as variaveis da classe.
                _arquivoDoc = arquivoDoc;

                //Instancia uma classe generica do Word Office.
                _wordApp = new Microsoft.Office.Interop.Word.Application();

                //Atribui a uma variavel da face os documentos carregados pelo Objeto do Word Office.
                Microsoft.Office.Interop.Word.Documents docWord = _wordApp.Documents;

                // In the Open call below, the third argument (ReadOnly) is false so the file can
                // be saved back, and the twelfth (Visible) is true. Every other option keeps
                // Word's default through Type.Missing.
                object missing = System.Type.Missing;
                object falso = false;
                object trueObj = true;

                //Atribui objeto de arquivo do Word para abrir o arquivo doc em memória.
                _documento = docWord.Open(ref _arquivoDoc, ref missing, ref falso,
                           ref missing, ref missing, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing,
                           ref trueObj, ref missing, ref missing, ref missing,
                           ref missing);

                //Ativa o documento aberto na aplicação do Word.
                _documento.Activate();


                //Retorna true se o arquivo foi aberto corretamente.
                return true;
            }
            catch
            {
                //Encerra o Word iniciado quando o arquivo não pôde ser aberto.
                if (_wordApp != null)
                {
                    // Quitting and releasing the COM object here keeps a failed open from leaving
                    // a Word process running.
                    object missing = System.Type.Missing;
                    ((_Application)_wordApp).Quit(ref missing, ref missing, ref missing);
                    Marshal.ReleaseComObject(_wordApp);
                    _wordApp = null;
                }

                //Retorna false se ocorreu algum erro.
                return false;

            }

        }

        /// <summary>
        /// Metodo responsável por substituir caracteres no documento carregado.
        /// </summary>
        /// <param name="textoAtual">Caracter que será substituido.</param>
        /// <param name="textoNovo">Caracter que irá substituir o caracter antigo.</param>
        /// <returns></returns>
        public static bool SubstituirTexto(string textoAtual, string textoNovo)
        {
            // Works on the selection of Word's active window, so a document opened by
            // AbrirDocumento is required. Any failure, including having no document open, returns
            // false.
            try
            {
                //Atribui ao objeto findObject o método de Find da seleção ativa.
                Microsoft.Office.Interop.Word.Find findObject = ((_Application)_wordApp).ActiveWindow.Selection.Find;

                // Formatting left over from an earlier search would otherwise restrict which
                // matches are found and how the replacements are formatted.
                findObject.ClearFormatting();
                findObject.Replacement.ClearFormatting();

                findObject.Forward = true;
                // wdFindContinue wraps past the end of the document, so replace-all also reaches
                // text before the current selection.
                findObject.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;

                findObject.Text = textoAtual;
                findObject.Replacement.Text = textoNovo;

                object missing = System.Type.Missing;
                object replaceAllObj = WdReplace.wdReplaceAll;

                findObject.Execute(ref missing, ref missing, ref missing, ref missing, ref missing,
                           ref missing, ref missing, ref missing, ref missing, ref missing,
                           ref replaceAllObj, ref missing, ref missing, ref missing, ref missing);

                return true;
            }
            catch
            {

                return false;

            }
        }

        /// <summary>
        /// Metodo responsável por converter o documento para formato PDF.
        /// </summary>
        /// <returns>Retorna true se o arquivo em PDF for salvo corretamente.</returns>
        public static bool SalvarComoPDF()
        {
            // Saves a PDF copy beside the source file, for example "relatorio.doc" becomes
            // "relatorio.pdf". The document stays open, and FecharDocumento still saves to the
            // path held in _arquivoDoc.
            try
            {
                //Atribui ao arquivo o caminho e o nome do arquivo .doc, e substitui o formato doc para Pdf.
                string arquivoPDF = System.IO.Path.ChangeExtension(_arquivoDoc.ToString(), "pdf");

                Document documento = _documento;
                object  nomeArquivo = arquivoPDF;
                object wordFormat = WdSaveFormat.wdFormatPDF;
                object missing = System.Type.Missing;

                documento.SaveAs2(ref nomeArquivo, ref wordFormat,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing, ref missing,
                                  ref missing, ref missing, ref missing);


                return true;
            }
            catch (Exception ex)
            {
                return false;
            }



        }
        /// <summary>
        /// Este metodo deve ser chamado logo após a alteração dos campos que serão substituidos, pois encerrar o Word e retonar false caso o arquivo não tenha sido carregado corretamente. Caso o arquivo tenha sido salvo e fechado corretamente no computador do usuario o metodo retorna true.
        /// </summary>
        /// <returns></returns>
        public static bool FecharDocumento()
        {
            // On success both COM references are released and set to null, so the finally block
            // does nothing. If the save or the quit throws, the finally block quits Word without
            // saving and releases whatever is left. The return value is already decided when
            // finally runs.
            try
            {
                //Salva e fecha o documento Word.
                Document doc = _documento;
                object nomeDoc = _arquivoDoc;
                object missing = System.Type.Missing;


                // Saves over the file the document was opened from, with every other option left
                // to Word.
                doc.SaveAs2(ref nomeDoc, ref missing, ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing, ref missing, ref missing,
                            ref missing, ref missing);

                Marshal.ReleaseComObject(_documento);
                _documento = null;

                //Encerra o Word-Processing no computador do usuario.
                ((_Application)_wordApp).Quit(ref missing, ref missing, ref missing);
                Marshal.ReleaseComObject(_wordApp);
                _wordApp = null;


                return true;
            }
            catch (Exception ex)
            {

                return false;
            }
            finally
            {
                //Encerra o Word sem salvar quando o documento não pôde ser salvo e fechado.
                if (_documento != null)
                {
                    Marshal.ReleaseComObject(_documento);
                    _documento = null;
                }
                if (_wordApp != null)
                {
                    object naoSalvar = WdSaveOptions.wdDoNotSaveChanges;
                    object missing = System.Type.Missing;
                    ((_Application)_wordApp).Quit(ref naoSalvar, ref missing, ref missing);
                    Marshal.ReleaseComObject(_wordApp);
                    _wordApp = null;
                }
            }

        }

        /// <summary>
        /// Opens the file through the shell with its associated application. AbrirDocumento must
        /// have run once first; otherwise the null path throws and false is returned.
        /// </summary>
        public static bool OpeDocumento()
        {
            try
            {
                Process.Start(_arquivoDoc.ToString());
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        #endregion

    }
}
