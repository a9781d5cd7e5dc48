using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos {

    public class StatusDiaServico: ServicoBase<StatusDia>  {
               
        private readonly IStatusDiaRepositorio _repositorio;

        public StatusDiaServico(IStatusDiaRepositorio statusDiaRepositorio) : base(statusDiaRepositorio) {
            _repositorio = statusDiaRepositorio;
        }

        /// <summary>
        /// Alterar Status Conferido do período por funcionário.
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa selecionada</param>
        /// <param name="codigoEstabelecimento">Código do estabelecimento selecionado</param>
        /// <param name="matricula">Código da matrícula do funcionário.</param>
        /// <param name="dataMovimento">Data do movimento do funcionário</param>
        /// <returns></returns>
        public string AlterarStatusConferido(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal dataMovimento){
            // Returns "N" when no row exists for the day. A blocked day returns its raw
            // STA_STATUS_DIA and is not saved. Otherwise the status toggles, and an empty string
            // signals it was saved.
            var statusDia = RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento.ToDateTime());
            if (statusDia == null) return "N";
            switch (statusDia.Status) {
                case StatusDiaEnum.Bloqueado:
                    return statusDia.STA_STATUS_DIA.ToString();
                case StatusDiaEnum.NaoConferido:
                    statusDia.Status = StatusDiaEnum.Conferido;
                    break;
                case StatusDiaEnum.Conferido:
                    // Conferido and NaoConferido switch to each other on every call.
                    statusDia.Status = StatusDiaEnum.NaoConferido;
                    break;
                default:
                    // Any other status, including an unset one, becomes Conferido.
                    statusDia.Status = StatusDiaEnum.Conferido;
                    break;
            }
            Salvar(statusDia);
            return string.Empty;
        }

        public void AlterarStatusDiaBloqueado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal dataMovimento) {
            var statusDia = RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento.ToDateTime());
            // Nothing is created when the day has no row.
            if (statusDia == null) return;
            statusDia.Status = StatusDiaEnum.Bloqueado;
            Salvar(statusDia);
        }

        public StatusDia RetornaStatusDia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, System.DateTime dataMovimento) {
            return _repositorio.RetornarStatusDia(codigoEmpresa,codigoEstabelecimento,matricula,dataMovimento);
        }

        /// <summary>
        /// Verificar se o status foi 'Conferido' por funcionário.
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa selecionada</param>
        /// <param name="codigoEstabelecimento">Código do estabelecimento selecionado</param>
        /// <param name="matricula">Código da matrícula do funcionário.</param>
        /// <param name="dataMovimento">Data do movimento do funcionário</param>
        /// <returns>true/false</returns>
        public bool VerificaSeStatusFoiConferido(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, System.DateTime dataMovimento) {
            var statusDia = RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento);
            return VerificaSeStatusFoiConferido(statusDia);
        }

        //verifica se já foi conferida a data
        public bool VerificaSeStatusFoiConferido(StatusDia statusDia){
            // A null statusDia counts as conferido and returns true.
            if (statusDia != null)
            {
                // NUL characters are stripped because IsNullOrWhiteSpace does not treat "\0" as
                // whitespace. A field holding only NUL therefore counts as not conferido.
                var status = statusDia.STA_STATUS_DIA.ToString().Replace("\0", string.Empty);
                // Only "N" or a blank value mean not conferido. Any other code, including a
                // blocked day, returns true.
                if (statusDia.STA_STATUS_DIA.ToString().Equals("N") || string.IsNullOrWhiteSpace(status)) return false; 
            }
            return true;
        }

        /// <summary>
        /// Retorna o status dia por periodo
        /// Utilizado em : -Espelho Eletrônico
        /// </summary>
        public IList<StatusDia> RetornaStatusDia(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, System.DateTime dataInicialMovimento, System.DateTime dataFinalMovimento,
            bool conferidos = false, bool naoConferidos = false) {
            return _repositorio.RetornarStatusDiaPorPeriodo(codigoEmpresa,codigoEstabelecimento,matricula,
                                dataInicialMovimento,dataFinalMovimento, conferidos, naoConferidos);
        }

        /// <summary>
        /// Retorna o status dia por periodo
        /// Utilizado em : -Espelho Eletrônico
        /// </summary>
        public IList<StatusDia> RetornaStatusDia(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal[] matricula, System.DateTime dataInicialMovimento, System.DateTime dataFinalMovimento,
            bool conferidos = false, bool naoConferidos = false) {
            // The repository overload for several matriculas takes the array after the dates, not
            // before them.
            return _repositorio.RetornarStatusDiaPorPeriodo(codigoEmpresa,codigoEstabelecimento,
                                dataInicialMovimento,dataFinalMovimento,matricula, conferidos, naoConferidos);
        }

        /// <summary>
        /// Retorna o status do dia calculado (CONFERIDOS) por período e funcionario.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataInicialMovimento"></param>
        /// <param name="dataFinalMovimento"></param>
        /// <returns></returns>
        public IList<StatusDia> RetornaStatusDiaConferidoPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, System.DateTime dataInicialMovimento, System.DateTime dataFinalMovimento) {
            // Delegates with conferidos = true and naoConferidos = false. The filtering itself
            // happens in the repository.
            return RetornaStatusDia(codigoEmpresa,codigoEstabelecimento,matricula,
                                dataInicialMovimento,dataFinalMovimento, true, false);
        }

        /// <summary>
        /// Retorna o status do dia calculado (NÃO CONFERIDOS) por período e funcionario.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataInicialMovimento"></param>
        /// <param name="dataFinalMovimento"></param>
        /// <returns></returns>
        public IList<StatusDia> RetornaStatusDiaNaoConferidoPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, System.DateTime dataInicialMovimento, System.DateTime dataFinalMovimento) {
            // Same call with the two flags reversed.
            return RetornaStatusDia(codigoEmpresa,codigoEstabelecimento,matricula,
                                dataInicialMovimento,dataFinalMovimento, false, true);
        }

        /// <summary>
        /// X. Retorna código da escala por funcionario e período. Utilizado no relatorio Espelho de Ponto Eletronico.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataMovimento"></param>
        /// <returns></returns>
        public string RetornarCodigoEscala(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, System.DateTime dataMovimento) {
            var retorno = RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento);
            // A day with no row yields "0".
            var codigoEscala = (retorno?.STA_COD_ESC ?? 0).ToString();

            return codigoEscala;
        }

    }
}
