using System;
using System.Net;
using System.Net.Mail;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Utils
{
    /// <summary>
    /// SMTP sender whose settings are read from configuration when it is built.
    /// </summary>
    public class Email
    {
        /// <summary>
        /// Email do remetente
        /// </summary>
        public string De { get; set; }

        /// <summary>
        /// Destinatários separados por vírgula
        /// </summary>
        public string Para { get; set; }

        /// <summary>
        /// Valor da Porta SMTP
        /// </summary>
        public int ValorPorta { get; set; }

        /// <summary>
        /// Porta SMTP
        /// </summary>
        public string Porta
        {
            get
            {
                return ValorPorta.ToString();
            }
            set
            {
                // Text that is not a number leaves the port at 0, and Enviar then picks a default
                // port.
                ValorPorta = int.TryParse(value, out int result) ? result : 0;
            }
        }

        /// <summary>
        /// Usuário do servidor SMTP
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Senha do servidor SMTP
        /// </summary>
        public string Senha { get; set; }

        /// <summary>
        /// Servidor SMTP
        /// </summary>
        public string Smtp { get; set; }

        /// <summary>
        /// Habilitar protocolo de segurança SSL
        /// </summary>
        public bool Ssl { get; set; }

        /// <param name="destinatario">Email do Destinatário</param>
        public Email(string destinatario = null)
        {
            // Every key read below must be requested in this call, or its indexer lookup will not
            // find it.
            var configs = Config.RetornaValorConfig(AppConfig.Email, AppConfig.EmailSeguranca, AppConfig.PortaEmail, AppConfig.UsuarioEmail, AppConfig.SenhaEmail, AppConfig.SMTP, AppConfig.Ssl);

            De = configs[AppConfig.Email];
            // Without an explicit recipient, the configured EmailSeguranca address is used.
            Para = destinatario ?? configs[AppConfig.EmailSeguranca];
            Porta = configs[AppConfig.PortaEmail];
            Usuario = configs[AppConfig.UsuarioEmail];
            Senha = configs[AppConfig.SenhaEmail];
            Smtp = configs[AppConfig.SMTP];
            // Only the exact text "1" turns SSL on.
            Ssl = configs[AppConfig.Ssl] == "1";
        }

        /// <summary>
        /// Envia um email
        /// </summary>
        /// <param name="assunto">assunto do e-mail</param>
        /// <param name="conteudo">conteúdo do e-mail, pode estar no formato HTML</param>
        public void Enviar(string assunto, string conteudo)
        {
            // This log line is written before the guard below, so it also shows up for sends that
            // are skipped.
            LogEventos.GravarLog("Enviando email de ", De?.Trim(), " para ", Para?.Trim());

            // Without a sender or an SMTP user, nothing is sent and nothing is reported to the
            // caller.
            if (string.IsNullOrWhiteSpace(De) || string.IsNullOrWhiteSpace(Usuario)) return;

            try
            {
                // Para may hold several comma-separated addresses, which MailMessage splits. A
                // null Para throws here, and the catch below logs it.
                using (MailMessage mail = new MailMessage(De.Trim(), Para.Trim()))
                {
                    mail.Subject = assunto;
                    mail.Body = conteudo;
                    mail.IsBodyHtml = true;

                    // Configura SMTP do servidor
                    using (SmtpClient smtp = new SmtpClient())
                    {
                        // Porta SMTP
                        smtp.Port = ValorPorta > 0 ? ValorPorta : Ssl ? 465 : 587;
                        smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                        smtp.UseDefaultCredentials = false;
                        smtp.Host = Smtp;

                        // Credenciais para o cliente SMTP responder pelo e-mail de origem
                        smtp.Credentials = new NetworkCredential(Usuario, Senha);

                        smtp.EnableSsl = Ssl;

                        LogEventos.GravarLog("Usuário: ", Usuario);
                        LogEventos.GravarLog("Porta: ", smtp.Port);
                        LogEventos.GravarLog("Ssl: ", Ssl);
                        LogEventos.GravarLog("Smtp: ", smtp.Host);
                        LogEventos.GravarLog("Assunto: ", assunto);

                        smtp.Send(mail);
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures are only logged and never rethrown, so callers cannot tell whether the
                // message went out.
                LogEventos.GravarLog(exp, "Ocorreu um erro durante o envio de e-mail para o responsável do server!");
            }
        }
    }
}
