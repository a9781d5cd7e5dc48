/*
 * Runs a minimal SMTP server on the loopback interface for tests. One background thread accepts
 * connections and serves them one after another, answering every command with a success code. The
 * body of each DATA section is queued in Mensagens for tests to read, and Porta gives the port the
 * operating system picked.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Cyvafen.Tests
{
    /// <summary>
    /// A local SMTP sink on 127.0.0.1 for the tests: accepts every mail and keeps its text.
    /// </summary>
    public sealed class SmtpSink
    {
        /// <summary>
        /// Created on first use of the class, which starts the listener and the accept thread once
        /// per process.
        /// </summary>
        public static readonly SmtpSink Instancia = new SmtpSink();

        /// <summary>
        /// Port 0 asks the operating system for a free port, which Porta reads back after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// A concurrent queue, because the accept thread writes it while test threads read it.
        /// </summary>
        public ConcurrentQueue<string> Mensagens { get; } = new ConcurrentQueue<string>();
        public int Porta => ((IPEndPoint)_listener.LocalEndpoint).Port;

        private SmtpSink()
        {
            _listener.Start();
            // Each client is served on this same thread, so a second connection waits until the
            // first ends. IsBackground lets the process exit while the loop blocks in
            // AcceptTcpClient.
            new Thread(() => { while (true) Atender(_listener.AcceptTcpClient()); }) { IsBackground = true }.Start();
        }

        private void Atender(TcpClient cliente)
        {
            using (cliente)
            using (var stream = cliente.GetStream())
            using (var leitor = new StreamReader(stream, Encoding.UTF8))
            using (var escritor = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                // The writer's UTF8Encoding(false) keeps a byte-order mark from preceding this
                // greeting. Replies end in CRLF and are flushed at once, because the client waits
                // for each one.
                escritor.WriteLine("220 localhost SMTP sink");
                string linha;
                while ((linha = leitor.ReadLine()) != null)
                {
                    // Only the first four characters, upper-cased, choose the reply.
                    var comando = linha.Length >= 4 ? linha.Substring(0, 4).ToUpperInvariant() : linha.ToUpperInvariant();
                    if (comando == "DATA")
                    {
                        escritor.WriteLine("354 end with <CRLF>.<CRLF>");
                        var mensagem = new StringBuilder();
                        // Collects lines until a lone dot; if the client closes mid-message, what
                        // was read is still queued.
                        while ((linha = leitor.ReadLine()) != null && linha != ".")
                            mensagem.AppendLine(linha);
                        Mensagens.Enqueue(mensagem.ToString());
                        escritor.WriteLine("250 OK");
                    }
                    else if (comando == "QUIT")
                    {
                        escritor.WriteLine("221 bye");
                        return;
                    }
                    else
                    {
                        // Every other command, such as MAIL or RCPT, gets a 250 reply. The loop
                        // ends when the client closes the stream.
                        escritor.WriteLine(comando == "EHLO" ? "250 localhost" : "250 OK");
                    }
                }
            }
        }
    }
}
