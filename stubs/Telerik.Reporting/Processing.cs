// Stand-in for Telerik Reporting (commercial, not served): a plain renderer. It binds "= Fields.X" (property paths on
// the data rows) and "= Parameters.X" values, repeats the detail section per data row, renders sub-reports, and writes
// the text of the items, line by line in layout order, into a plain PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Telerik.Reporting.Processing
{
    public class RenderingResult
    {
        public RenderingResult(byte[] documentBytes) { DocumentBytes = documentBytes; }
        public byte[] DocumentBytes { get; }
    }

    public class ReportProcessor
    {
        public RenderingResult RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo)
        {
            // Only "PDF" is accepted and deviceInfo is ignored; Telerik's processor renders many
            // other formats and applies the deviceInfo settings.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Formato não suportado: " + format);
            var linhas = new List<string>();
            Renderizar(Abrir(reportSource), linhas);
            return new RenderingResult(Pdf.Escrever(linhas));
        }

        private static Report Abrir(ReportSource fonte)
        {
            return fonte is InstanceReportSource instancia ? instancia.ReportDocument
                : fonte is TypeReportSource tipo ? (Report)Activator.CreateInstance(Type.GetType(tipo.TypeName, true)) : null;
        }

        private static void Renderizar(Report relatorio, List<string> linhas)
        {
            if (relatorio == null || !relatorio.Visible)
                return;
            relatorio.AoVincularDados();
            var dados = relatorio.DataSource is ObjectDataSource ods ? ods.DataSource : relatorio.DataSource;
            var registros = dados is Type ? new List<object>() : dados is IEnumerable lista && !(dados is string) ? lista.Cast<object>().ToList() : new List<object> { dados };

            // Report.Groups is never read. A group header or footer in Items prints once, with the
            // first row, where Telerik repeats it for each group.
            foreach (var secao in relatorio.Items.OfType<SectionBase>().Where(s => s.Visible).OrderBy(s => s.Ordem))
            {
                if (secao is DetailSection)
                    foreach (var registro in registros)
                        RenderizarSecao(secao, registro, relatorio, linhas);
                else
                    RenderizarSecao(secao, registros.FirstOrDefault(), relatorio, linhas);
            }
        }

        private static void RenderizarSecao(SectionBase secao, object registro, Report relatorio, List<string> linhas)
        {
            // Only text is kept. Items whose Y rounds to the same 0.1 mm form one line joined by
            // two spaces, so sizes, styles, X gaps and page settings are dropped, unlike Telerik's
            // laid-out pages.
            foreach (var linha in secao.Items.Where(i => i.Visible).GroupBy(i => Math.Round(i.Location.Y.EmMilimetros, 1)).OrderBy(g => g.Key))
            {
                var textos = new List<string>();
                foreach (var item in linha.OrderBy(i => i.Location.X.EmMilimetros))
                {
                    if (item is TextItemBase texto)
                        textos.Add(Convert.ToString(Avaliar(texto.Value, registro, relatorio), CultureInfo.CurrentCulture));
                    else if (item is SubReport sub)
                    {
                        if (textos.Count > 0) { linhas.Add(string.Join("  ", textos)); textos.Clear(); }
                        Renderizar(Abrir(sub.ReportSource), linhas);
                    }
                }
                if (textos.Any(t => t.Trim().Length > 0))
                    linhas.Add(string.Join("  ", textos));
            }
        }

        private static object Avaliar(string expressao, object registro, Report relatorio)
        {
            // Only plain "= Fields.a.b" and "= Parameters.x" or "= Parameters.x.Value" paths are
            // evaluated. Any other expression, such as a function or an operator, comes back as
            // its own text, where Telerik evaluates it.
            if (expressao == null || !expressao.TrimStart().StartsWith("="))
                return expressao;
            var caminho = expressao.TrimStart().Substring(1).Trim().Split('.');
            object valor;
            if (caminho[0] == "Fields")
                valor = registro;
            else if (caminho[0] == "Parameters")
            {
                valor = relatorio?.ReportParameters[caminho[1]]?.Value;
                caminho = caminho.Skip(caminho.Length > 2 && caminho[2] == "Value" ? 2 : 1).ToArray();
            }
            else
                return expressao;
            foreach (var membro in caminho.Skip(1))
            {
                if (valor == null) break;
                valor = valor.GetType().GetProperty(membro)?.GetValue(valor, null);
            }
            return valor;
        }
    }

    internal static class Pdf
    {
        private const int LinhasPorPagina = 64;

        /// <summary>Writes the lines as plain text pages (A4, Helvetica 9pt, WinAnsi encoding).</summary>
        public static byte[] Escrever(IList<string> linhas)
        {
            var paginas = new List<List<string>>();
            for (var i = 0; i == 0 || i < linhas.Count; i += LinhasPorPagina)
                paginas.Add(linhas.Skip(i).Take(LinhasPorPagina).ToList());

            var objetos = new List<byte[]>();
            var ansi = Encoding.GetEncoding(1252);
            objetos.Add(ansi.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objetos.Add(ansi.GetBytes("<< /Type /Pages /Kids [" + string.Join(" ", paginas.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + paginas.Count + " >>"));
            objetos.Add(ansi.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (var i = 0; i < paginas.Count; i++)
            {
                var conteudo = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
                foreach (var linha in paginas[i])
                    conteudo.Append('(').Append(linha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                conteudo.Append("ET");
                var fluxo = ansi.GetBytes(conteudo.ToString());
                objetos.Add(ansi.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
                objetos.Add(ansi.GetBytes("<< /Length " + fluxo.Length + " >>\nstream\n").Concat(fluxo).Concat(ansi.GetBytes("\nendstream")).ToArray());
            }

            using (var saida = new MemoryStream())
            {
                void Escrever(string texto) { var b = ansi.GetBytes(texto); saida.Write(b, 0, b.Length); }
                Escrever("%PDF-1.4\n");
                var posicoes = new List<long>();
                for (var i = 0; i < objetos.Count; i++)
                {
                    posicoes.Add(saida.Position);
                    Escrever((i + 1) + " 0 obj\n");
                    saida.Write(objetos[i], 0, objetos[i].Length);
                    Escrever("\nendobj\n");
                }
                var xref = saida.Position;
                Escrever("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var posicao in posicoes)
                    Escrever(posicao.ToString("D10") + " 00000 n \n");
                Escrever("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return saida.ToArray();
            }
        }
    }
}
