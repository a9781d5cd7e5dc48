using System;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos
{
    public class RelatorioAutomaticoServico : ServicoBase<RelatorioAutomatico>
    {
        private readonly IRelatorioAutomaticoRepositorio _repositorio;

        public RelatorioAutomaticoServico(IRelatorioAutomaticoRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// Método utilizado para retornar todos os dados de configuração de relatórios automáticos por empresa
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="nomePrograma"></param>
        /// <returns></returns>
        public RelatorioAutomatico RetornarConfiguracaoPorEmpresa(decimal codigoEmpresa, string nomePrograma)
        {
            return _repositorio.RetornarConfiguracaoPorEmpresa(codigoEmpresa, nomePrograma);
        }

        /// <summary>
        /// Método utilizado para retornar o nome do programa por empresa
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns> Retorna o nome do programa </returns>  
        public string RetornarNomeProgramaPorEmpresa(decimal codigoEmpresa)
        { 
            return _repositorio.RetornarNomeProgramaPorEmpresa(codigoEmpresa); 
        }

        /// <summary>
        /// Método utilizado para retornar o e-mail configurado por empresa 
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns>E-mail Configurado</returns>
        public string RetornarEmailPorEmpresa(decimal codigoEmpresa)
        {
            return _repositorio.RetornarEmailPorEmpresa(codigoEmpresa);
        }

        /// <summary>
        /// Método utilizado para retornar a data e hora do último envio do relatório por empresa
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns></returns>
        public DateTime RetornarDataHoraEnvioRelatorio(decimal codigoEmpresa)
        {
            // Each row is an object[] whose [0] is a date and [1] an hour, both decimal. The first
            // row with a positive date wins, and rows with zero are skipped.
            var lsDataHoraUltEnvio = _repositorio.RetornarDataHoraEnvioRelatorio(codigoEmpresa);
            foreach (object[] itemRelat in lsDataHoraUltEnvio)
            {
                if((decimal)itemRelat[0] > 0)
                {
                    DateTime data = ((decimal)itemRelat[0]).ToDateTime();
                    TimeSpan hora = ((decimal)itemRelat[1]).ToHour();
                    // Only the hours, minutes and seconds of the TimeSpan are used.
                    return new DateTime(data.Year, data.Month, data.Day, hora.Hours, hora.Minutes, hora.Seconds);
                }
            }
            // MinValue means no row with a send date was found.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Método que registra a data e hora do último envio do relatório
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="nomePrograma"></param>
        public void AlterarStatusEnvio(int codigoEmpresa, string nomePrograma)
        {
            // The configuration must exist. Only failures in Salvar are swallowed, so a save error
            // leaves the send time unrecorded without notice.
            var objRelatorio = _repositorio.RetornarConfiguracaoPorEmpresa(codigoEmpresa, nomePrograma);
            // Date and hour come from one DateTime.Now read, so both columns describe the same
            // instant.
            var now = DateTime.Now;
            objRelatorio.CRL_DT_ULT_ENV = now.ToInt();
            objRelatorio.CRL_HOR_ULT_ENV = Hour.ToDecimal(now);
            try
            {
                Salvar(objRelatorio);
            }
            catch (Exception) { }
        }
             
        /// <summary>
        /// Verifica se a data do último envio aponta para uma data anterior a do agendamento
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns>Se a data do último envio aponta para uma data anterior a do agendamento</returns>
        public bool VerificarDataEnvio(decimal codigoEmpresa)
        {
            // True for any send time before now, including MinValue when nothing was ever sent.
            return RetornarDataHoraEnvioRelatorio(codigoEmpresa) < DateTime.Now;
        }
    }
}
