/*
 * Opens or sends mail through a locally installed Outlook over COM interop. Each method starts an
 * Outlook Application, creates a new MailItem, fills it inside a try block, and then shows or
 * sends it. Errors raised there come back as their message text, so an empty string means success
 * and callers must check the return value.
 */
using System;
using System.Media;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace CyneNia
{
	public class EmailOutLook
	{
		# region Método de outlook

        /// <summary>
        /// Abrir OutLook 
        /// </summary>
        /// <param name="para"></param>
        /// <param name="assunto"></param>
        /// <param name="conteudo"></param>
        /// <param name="abrirOutLook">true exibir e-mail para envio; false enviar direto</param>
        /// <returns>Mensagem de erro</returns>
        public static string AbrirEmailOutLook(string para, string assunto, string conteudo, bool abrirOutLook)
        {
            string retorno = "";
            // The Application and MailItem are created before the try, so a missing or failing
            // Outlook throws to the caller instead of being returned as a message.
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            MailItem msg = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);

            try
            {

                msg.To = para;
                msg.Subject = assunto;
                msg.HTMLBody = conteudo;
                msg.BodyFormat = OlBodyFormat.olFormatHTML;

                if (abrirOutLook)
                {
                    // Display(false) does not block, so the method returns while the user may
                    // still be editing; Send() sends the item without showing it.
                    msg.Display(false);
                }
                else
                {
                    msg.Send();
                }
            }
            catch (System.Exception er)
            {
                retorno = er.Message.ToString();
            }
            // Clearing the references only lets the COM wrappers be collected later; Quit is never
            // called on Outlook.
            msg = null;
            outlookApp = null;
            return retorno;
        }

		 /// <summary>
        /// Abrir OutLook 
        /// </summary>
        /// <param name="para"></param>
        /// <param name="cc">Enviar copia aos destinatários separados por ;</param>
        /// <param name="cco">Enviar copia Oculta aos destinatários separados por ;</param>
        /// <returns>Mensagem de erro</returns>
        public static string AbrirEmailOutLook(string para, string cc, string cco)
        {
            string retorno = "";
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            MailItem msg = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);

            try
            {

                msg.To = para;
                if(!cc.IsNullOrEmpty())
                    msg.CC = cc;
                if(!cco.IsNullOrEmpty())
                    msg.BCC = cco;

                // This overload sets only recipients, leaves subject and body empty, and always
                // shows the item for the user to complete.
                msg.Display(false);
            }
            catch (System.Exception er)
            {
                retorno = er.Message.ToString();
            }
            msg = null;
            outlookApp = null;
            return retorno;
        }

        /// <summary>
        /// Abrir OutLook 
        /// </summary>
        /// <param name="para"></param>
        /// <param name="assunto"></param>
        /// <param name="conteudo"></param>
        /// <param name="anexo">Caminho do Arquivo</param>
        /// <returns>Mensagem de erro</returns>
        public static string AbrirEmailOutLookComAnexo(string para, string assunto, string conteudo, string anexo)
        {
            string retorno = "";
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            MailItem msg = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);

            try
            {
                msg.To = para;
                msg.Subject = assunto;
                msg.HTMLBody = conteudo;
                msg.BodyFormat = OlBodyFormat.olFormatHTML;
                // The file at the anexo path is attached by value at position 1; a path that
                // cannot be read throws, and the message ends up in retorno.
                msg.Attachments.Add(anexo, OlAttachmentType.olByValue, 1, null);
                // Display(true) is modal: the call blocks until the user closes the message
                // window.
                msg.Display(true);
            }
            catch (System.Exception er)
            {
                retorno = er.Message.ToString();
            }
            msg = null;
            outlookApp = null;
            return retorno;
        }


        #endregion
	}
}
