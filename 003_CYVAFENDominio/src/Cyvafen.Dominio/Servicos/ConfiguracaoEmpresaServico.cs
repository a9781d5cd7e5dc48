/*
 * Reads company configuration through its repository and turns the raw rows, which are object
 * arrays indexed by column position, into a ConfiguracaoEmpresa, a message or a flag. The methods
 * keep no state beyond the repository. RetornarPeriodo calls itself to fall back from the Quiosque
 * or Supervisor period to the Ponto one.
 */
using System;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.IRepositorios;
using System.Collections.Generic;

namespace Cyvafen.Dominio.Servicos
{
    public class ConfiguracaoEmpresaServico
    {
        private readonly IConfiguracaoEmpresaRepositorio _repositorio;

        public ConfiguracaoEmpresaServico(IConfiguracaoEmpresaRepositorio configuracaoEmpresaRepositorio)
        {
            _repositorio = configuracaoEmpresaRepositorio;
        }

        /// <summary>Retorna o Periodo (Dia Inicial e Dia Final) da Competencia</summary>
        /// <param name="codigoEmpresa">Código da Empresa</param>
        /// <param name="modulo">Módulo que sera utilizado o Periodo</param>
        public ConfiguracaoEmpresa RetornarPeriodo(decimal codigoEmpresa, Modulo modulo)
        {
            IList<object> periodoList = new List<object>();
            // Any Modulo other than the three handled leaves the list empty, and null is returned.
            switch (modulo)
            {
                case Modulo.Quiosque:
                    periodoList = _repositorio.RetornarPeriodoQuiosque(codigoEmpresa);
                    break;
                case Modulo.Supervisor:
                    periodoList = _repositorio.RetornarPeriodoSupervisor(codigoEmpresa);
                    break;
                case Modulo.Ponto:
                    periodoList = _repositorio.RetornarPeriodo(codigoEmpresa);
                    break;
            }

            // Positions 0, 1 and 2 hold the start date, the end date and a char flag, and the
            // casts expect exactly those boxed types.
            foreach (object[] item in periodoList)
            {
                var periodoIni = (decimal)item[0];
                var periodoFim = (decimal)item[1];

                // The first row with both dates above zero wins.
                if (periodoIni > decimal.Zero && periodoFim > decimal.Zero)
                    return new ConfiguracaoEmpresa { CFG_DT_INI = periodoIni, CFG_DT_FIM = periodoFim, CFG_UTI_SCRIPT_APU = (char)item[2] };

                // For Quiosque or Supervisor, the first row without a full period switches to the
                // Ponto period, while for Ponto the next row is tried. A query that returns no
                // rows gets no fallback and yields null.
                if (modulo != Modulo.Ponto)
                    return RetornarPeriodo(codigoEmpresa, Modulo.Ponto);
            }
            return null;

        }

        public ConfiguracaoEmpresa RetornarCodigoCreditoDebito(decimal codigoEmpresa)
        {
            var retornoDados = _repositorio.RetornarCodigoCreditoDebito(codigoEmpresa);
            ConfiguracaoEmpresa retorno = null;
            // Each row replaces retorno, so only the last one counts, and no rows give null.
            foreach (object[] item in retornoDados)
            {
                retorno = new ConfiguracaoEmpresa { CFG_SIT_SOMA_BCH = (decimal)item[0], CFG_SIT_DIMI_BCH = (decimal)item[1] };
            }
            return retorno;
        }

        /// <summary>
        /// Verifica se a situação está configurada como FERIAS/RECSAO
        /// </summary>
        /// <returns>Mensagem Informando que a situação está configurada como Férias/Rescisão</returns>
        public String RetornarFeriasRecisao(decimal codigoEmpresa, decimal codigoSituacao)
        {
            var retorno = _repositorio.RetornarFeriasRecisao(codigoEmpresa, codigoSituacao);
            if (retorno != null)
            {
                // Returns the message on the first row where either column is nonzero. A null
                // result or no rows give an empty string.
                foreach (object[] item in retorno)
                {
                    var cfgFer = (decimal)item[0];
                    var cfgRes = (decimal)item[1];
                    if (!(cfgFer == decimal.Zero && cfgRes == decimal.Zero))
                        return "Afastamento de Férias/Rescisão. Alteração não permitida pelo W.PE!";
                }
            }
            return String.Empty;
        }

        public bool RetornarSituacaoDeDispensaPonto(decimal codigoEmpresa, decimal codigoSituacao)
        {
            // True whenever the repository returns a value, whatever that value is.
            return _repositorio.RetornarSituacaoDeDispensaPonto(codigoEmpresa, codigoSituacao).HasValue;
        }

        /// <summary>
        /// Verifica se a situação passada como parametro é de demissão de acordo com a configuração da empresa
        /// </summary>
        /// <returns>Retorna se a situação passada é de demissão</returns>
        public bool RetornarSituacaoDemissao(decimal codigoEmpresa, decimal codigoSituacao)
        {
            return _repositorio.RetornarSituacaoDemissao(codigoEmpresa, codigoSituacao).HasValue;
        }

        public ConfiguracaoEmpresa RetornarConfiguracaoPorEmpresa(decimal codigoEmpresa)
        {
            return _repositorio.RetornarConfiguracaoPorEmpresa(codigoEmpresa);
        }

        public bool RetornarModuloSupervisorStatus(decimal codigoEmpresa)
        {
            var retorno = _repositorio.RetornarModuloSupervisorStatus(codigoEmpresa);
            // Only the first row is read. Anything in column 1 other than exactly "S",
            // case-sensitive and including blank, yields true, and no rows also yield true.
            foreach (var item in retorno)
            {
                var values = (object[])item;
                var valor = values[1].ToString();
                return string.IsNullOrWhiteSpace(valor) || !valor.Equals("S");
            }
            return true;
        }
    }
}
