/*
 * Renders a Telerik report to bytes in the requested format and writes it into a subfolder named
 * after the report type, returning "type/fileName". SalvarRelatorio calls MontarDiretorio, which
 * starts rendering and name building and makes sure the folder exists. SalvarRelatorio then awaits
 * both results and writes the bytes. The one ReportProcessor is shared by all calls.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Telerik.Reporting;
using Telerik.Reporting.Processing;

namespace Cyvafen.Relatorio
{
    public class UtilsRelatorio
    {
        /// <summary>
        /// Created on first access, then reused by every render.
        /// </summary>
        private static Lazy<ReportProcessor> _reportRender = new Lazy<ReportProcessor>(() => new ReportProcessor());

        public static async Task<String> SalvarRelatorio(string tipoRelatorio, string diretorio, string formatoArquivo, bool numeroAleatorio, Report instance, params Object[] nomesArquivo)
        {
            Task<RenderingResult> asyncResult;
            Task<String> task;
            // diretorio must already end with a separator, because plain concatenation is used:
            // "C:/out/" plus "Vendas" gives "C:/out/Vendas/".
            diretorio = MontarDiretorio(tipoRelatorio, diretorio, formatoArquivo, numeroAleatorio, instance, nomesArquivo, out asyncResult, out task);
            String fileName = await task;
            var result = await asyncResult;

            // FileMode.Create overwrites an existing file, so without the random suffix the same
            // type and name parts replace the earlier output.
            using (FileStream fs = new FileStream(diretorio + fileName, FileMode.Create))
            {
                fs.Write(result.DocumentBytes, 0, result.DocumentBytes.Length);
            }
            return tipoRelatorio + "/" + fileName;
        }

        private static String MontarDiretorio(string tipoRelatorio, string diretorio, string formatoArquivo, bool numeroAleatorio, Report instance, Object[] nomesArquivo,
            out Task<RenderingResult> asyncReport, out Task<String> asyncFileName)
        {
            asyncReport = MontarRelatorio(formatoArquivo, instance);
            asyncFileName = MontarNomeArquivo(tipoRelatorio, formatoArquivo, numeroAleatorio, nomesArquivo);
            diretorio = diretorio + tipoRelatorio + "/";

            if (!Directory.Exists(diretorio))
            {
                Directory.CreateDirectory(diretorio);
            }
            return diretorio;
        }

        private static async Task<RenderingResult> MontarRelatorio(string formatoArquivo, Report instance)
        {
            // RenderReport runs before Task.FromResult wraps its result, so rendering blocks the
            // caller inside MontarDiretorio.
            return await Task.FromResult(_reportRender.Value.RenderReport(formatoArquivo, new InstanceReportSource { ReportDocument = instance }, null));
        }

        private static async Task<string> MontarNomeArquivo(string tipoRelatorio, string formatoArquivo, bool numeroAleatorio, Object[] nomesArquivo)
        {
            return await Task.Run(() =>
            {
                StringBuilder stb = new StringBuilder();
                stb.Append(tipoRelatorio);
                foreach (var item in nomesArquivo)
                {
                    // Spaces, hyphens and slashes become underscores and apostrophes are dropped,
                    // so "Joao-D'Avila" becomes "Joao_DAvila". A null item throws.
                    stb.Append('_').Append(item.ToString().Replace(" ", "_").Replace("-", "_").Replace("'", String.Empty).Replace("/", "_"));
                }
                if (numeroAleatorio)
                {
                    // Random.Next returns a non-negative int.
                    stb.Append('_').Append(new Random().Next());
                }
                stb.Append('.').Append(formatoArquivo);
                return stb.ToString();
            });
        }
    }
}
