/*
 * Reads settings via Config.RetornaValorConfig and passes them to lower-level calls.
 * ColetarMarcacao forwards the log and install paths, plus a logging flag, to its overload.
 * RecalculoCartaoPonto sends the ODBC name, the credentials and one employee's day to
 * ChamadaCobol.Recalculo, then logs the text left in the buffer. Neither method keeps state, and
 * each call reads its settings afresh.
 */
using System;
using System.Text;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;

namespace DALRIRIO.Servico.CyvaFen
{
    public sealed partial class CyvaFenServico
    {
        #region [Coleta]
        /// <summary>
        /// Coleta as marcações com os caminhos de log e de instalação das configurações.
        /// </summary>
        public static string ColetarMarcacao()
        {
            var configs = Config.RetornaValorConfig(AppConfig.LocalLogColeta, AppConfig.LocalInstalacaoCyvafen, AppConfig.GravarLogColeta);
            // The flag is true only for the exact text "1", so values such as "true" or "01" give
            // false.
            return ColetarMarcacao(configs[AppConfig.LocalLogColeta], configs[AppConfig.LocalInstalacaoCyvafen], configs[AppConfig.GravarLogColeta] == "1");
        }
        #endregion

        #region [RecalculoCartaoPonto]
        /// <summary>
        /// Recalcula o dia do funcionário pela DLL de recálculo (APOHORCW).
        /// </summary>
        private static void RecalculoCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime data)
        {
            var configs = Config.RetornaValorConfig(AppConfig.NomeOdbc, AppConfig.UsuarioSenhaBancoDados);
            // Output buffer with an initial capacity of 512 characters, handed to the call;
            // whatever text it holds afterwards is logged.
            var retorno = new StringBuilder(512);

            // The explicit decimal-to-int casts drop any fraction, so 12.7 becomes "12", and they
            // throw OverflowException past the int range.
            ChamadaCobol.Recalculo(configs[AppConfig.NomeOdbc], configs[AppConfig.UsuarioSenhaBancoDados], ((int)codigoEmpresa).ToString(),
                                   ((int)codigoEstabelecimento).ToString(), ((int)matricula).ToString(), DateTimeUtils.Date.ToInt(data).ToString(), retorno);

            LogEventos.GravarLog("Recálculo: ", retorno.ToString());
        }
        #endregion
    }
}
