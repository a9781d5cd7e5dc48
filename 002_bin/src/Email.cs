using System;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Forms;

namespace CyneNia
{
	/// <summary>
	/// SMTP helpers. Each one returns the error text, and an empty string means the message was
	/// sent.
	/// </summary>
	public class Email
	{
		  /// <summary>
        /// Envio de E-mail sem anexo
        /// </summary>
        /// <param name="de">E-mail do Remetente</param>
        /// <param name="para">E-mail do Destinatário</param>
        /// <param name="cco">E-mail do Destinatário para envio oculto</param>
        /// <param name="assunto">Assunto do Email</param>
        /// <param name="conteudo">Conteúdo do Email</param>
        /// <param name="smtp">Endereço do servidor SMTP</param>
        /// <param name="porta">Número da Porta do servidor SMTP</param>
        /// <param name="usuario">Nome do Usuário para acesso ao servidor SMTP</param>
        /// <param name="senha">Senha do Usuário para acesso ao servidor SMTP</param>
        /// <returns>Retorna mensagem de erro</returns>
        public static string EnviarEmail(string de, string para, string cco, string assunto, string conteudo, string smtp, int porta, string usuario, string senha)
        {

            string erro = "";
            System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
            email.From = new System.Net.Mail.MailAddress(de);

            // The recipients in para are separated by ';'. Each piece goes to To.Add, which throws
            // on an empty piece, so para must not end with ';' or contain ";;".
            string[] _para = para.Split(';');
            foreach (var item in _para)
            {
                email.To.Add(item);
            }
            
            email.Subject = assunto;
            email.Body = conteudo;
            email.IsBodyHtml = true;

            // cco is passed in one piece. MailAddressCollection.Add accepts a comma-separated list
            // here, not ';'.
            if (!string.IsNullOrEmpty(cco))
                email.Bcc.Add(cco);

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(smtp);
            smtpClient.Credentials = new System.Net.NetworkCredential(usuario, senha);
                      
            try
            {                
                // A port of zero or below keeps SmtpClient's default port.
                if (porta > 0)
                    smtpClient.Port = porta;
                smtpClient.Send(email);
                email.Dispose();
            }
            catch (System.Net.Mail.SmtpException sme)
            {
                // The chain of InnerException is walked so the underlying socket or authentication
                // cause is included. Only SmtpException is caught; other exceptions reach the
                // caller.
                for (Exception ex = sme; ex != null; ex = ex.InnerException)
                {
                    erro += ex.ToString();
                }
            }

            return erro;
        }

		/// <summary>
        /// Envio de E-mail com anexo usando caminho do anexo
        /// </summary>
        /// <param name="de">E-mail do Remetente</param>
        /// <param name="para">E-mail do Destinatário</param>
        /// <param name="cco">E-mail do Destinatário para envio oculto</param>
        /// <param name="assunto">Assunto do Email</param>
        /// <param name="conteudo">Conteúdo do Email</param>
        /// <param name="smtp">Endereço do servidor SMTP</param>
        /// <param name="porta">Número da Porta do servidor SMTP</param>
        /// <param name="usuario">Nome do Usuário para acesso ao servidor SMTP</param>
        /// <param name="senha">Senha do Usuário para acesso ao servidor SMTP</param>
        /// <returns>Retorna mensagem de erro</returns>
        public static string EnviarEmailComArquivoAnexo(string de, string para, string cco, string assunto, string conteudo, string smtp, int porta, string usuario, string senha, string localAnexo, string nomeAnexo)
        {

            string erro = "";
            System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
            email.From = new System.Net.Mail.MailAddress(de);

            string[] _para = para.Split(';');
            foreach (var item in _para)
            {
                email.To.Add(item);
            }

            email.Subject = assunto;
            email.Body = conteudo;
            email.IsBodyHtml = true;

            if (!string.IsNullOrEmpty(cco))
                email.Bcc.Add(cco);

            // An attachment is added only when both localAnexo and nomeAnexo are non-empty.
            if (!string.IsNullOrEmpty(localAnexo))
            {
                if (!string.IsNullOrEmpty(nomeAnexo))
                {
                    System.Net.Mail.Attachment arquivoAnexo = new System.Net.Mail.Attachment(localAnexo, nomeAnexo);
                    email.Attachments.Add(arquivoAnexo);
                }
            }

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(smtp);
            smtpClient.Credentials = new System.Net.NetworkCredential(usuario, senha);

            try
            {
                if (porta > 0)
                    smtpClient.Port = porta;

                smtpClient.Send(email);
            }
            catch (System.Net.Mail.SmtpException sme)
            {
                for (Exception ex = sme; ex != null; ex = ex.InnerException)
                {
                    erro += ex.ToString();
                }
            }
            finally
            {
                // This runs on both success and failure. Disposing the message also releases the
                // attachment's file handle.
                email.Dispose();
                smtpClient.Dispose();
            }

            return erro;
        }

		 /// <summary>
        /// Envio de E-mail com anexo usando bytes onde o arquivo foi convertido em bytes
        /// </summary>
        /// <param name="de">E-mail do Remetente</param>
        /// <param name="para">E-mail do Destinatário</param>
        /// <param name="cco">E-mail do Destinatário para envio oculto</param>
        /// <param name="assunto">Assunto do Email</param>
        /// <param name="conteudo">Conteúdo do Email</param>
        /// <param name="smtp">Endereço do servidor SMTP</param>
        /// <param name="porta">Número da Porta do servidor SMTP</param>
        /// <param name="usuario">Nome do Usuário para acesso ao servidor SMTP</param>
        /// <param name="senha">Senha do Usuário para acesso ao servidor SMTP</param>
        /// <returns>Retorna mensagem de erro</returns>
        public static string EnviarEmailComAnexo(string de, string para, string cco, string assunto, string conteudo, string smtp, int porta, string usuario, string senha, byte[] anexo, string nomeAnexo)
        {

            string erro = "";
            System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
            email.From = new System.Net.Mail.MailAddress(de);

            string[] _para = para.Split(';');
            foreach (var item in _para)
            {
                email.To.Add(item);
            }

            email.Subject = assunto;
            email.Body = conteudo;
            email.IsBodyHtml = true;

            if (!string.IsNullOrEmpty(cco))
                email.Bcc.Add(cco);

            // A null anexo throws NullReferenceException, while an empty array means no
            // attachment.
            if (anexo.Length != 0)
            {
                if (!string.IsNullOrEmpty(nomeAnexo))
                {
                    MemoryStream ms = new MemoryStream(anexo);
                    // Sending as application/octet-stream with Name set gives the recipient
                    // nomeAnexo as the file name.
                    System.Net.Mime.ContentType ct = new System.Net.Mime.ContentType
                    {
                        MediaType = System.Net.Mime.MediaTypeNames.Application.Octet,
                        Name = nomeAnexo
                    };
                    // The MemoryStream belongs to the Attachment and is disposed with the message.
                    email.Attachments.Add(new System.Net.Mail.Attachment(ms, ct));
                }
            }

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(smtp);
            smtpClient.Credentials = new System.Net.NetworkCredential(usuario, senha);

            try
            {
                if (porta > 0)
                    smtpClient.Port = porta;

                smtpClient.Send(email);
                email.Dispose();
            }
            catch (System.Net.Mail.SmtpException sme)
            {
                for (Exception ex = sme; ex != null; ex = ex.InnerException)
                {
                    erro += ex.ToString();
                }
            }

            return erro;
        }

		/// <summary>
        /// Envio de E-mail Via Gmail
        /// </summary>
        /// <param name="de">E-mail do Remetente</param>
        /// <param name="para">E-mail do Destinatário</param>
        /// <param name="senha">Senha do Usuário para acesso ao Gmail</param>
        /// <param name="erroEnvio"></param>
        /// <returns>true or false</returns>
        public static bool EnviarEmailViaGmail(string de, string para, string senha, string assunto, string conteudo, ref string erroEnvio)
        {
            string userName = de;
            // para goes to the MailMessage constructor, which accepts a comma-separated list, not
            // ';'.
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(userName, para, assunto, conteudo);
            message.IsBodyHtml = true;

            // Port 587 with EnableSsl starts TLS with STARTTLS after connecting.
            System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("smtp.gmail.com", 587);
            client.EnableSsl = true;
            // Setting UseDefaultCredentials resets Credentials, so it must come before the
            // NetworkCredential assignment.
            client.UseDefaultCredentials = false;
            client.Credentials = new System.Net.NetworkCredential(userName, senha);
            try
            {
                client.Send(message);
            }
            catch (Exception e)
            {
                // Any exception is caught here, but only its top-level message is kept. Inner
                // exceptions are not included.
                erroEnvio = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gerar um e-mail com anexo para envio
        /// </summary>
        /// <param name="para">E-mail(s) Separado por ponto e vírgula ";"(obrigatório)</param>
        /// <param name="assunto">Assunto do E-mail (opcional)</param>
        /// <param name="conteudo">Conteúdo do E-mail (opcional)</param>
        /// <param name="anexo">Arquivo(s) a ser enviado(s) separado por ponto e vírgula ";" (opcional)</param>
        /// <param name="abrirCliente">Para que o cliente de e-mail abra para confirmação do envio quando ajustes de conteúdo for solicitado, caso contrário manda direto</param>
        public static void EmailComAnexo(string para, string assunto, string conteudo, string anexo, bool abrirCliente)
        {
            // Sending goes through SendFileTo.MAPI. abrirCliente picks SendMailPopup over
            // SendMailDirect.
            SendFileTo.MAPI mailClient = new SendFileTo.MAPI();
            mailClient.AddAttachment(anexo);
            mailClient.AddRecipientTo(para);
            if (!abrirCliente)
            {
                mailClient.SendMailDirect(assunto, conteudo);
            }
            else
            {
                mailClient.SendMailPopup(assunto, conteudo);
            }


        }

        public static bool ValidarEnderecoEmail(string email)
        {
            if (email.IsNullOrEmpty())
            {
                return false;
            }
            else
            {
                const string expressaoRegular = @"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";
                if (System.Text.RegularExpressions.Regex.IsMatch(email, expressaoRegular))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
	}
}
