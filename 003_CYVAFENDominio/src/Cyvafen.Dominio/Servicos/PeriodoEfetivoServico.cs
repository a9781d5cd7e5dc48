/*
 * Service over effective periods that adds only a query for a company's closed periods, forwarded
 * to the repository; general listing, saving and deleting come from the base class.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos {
    public class PeriodoEfetivoServico : ServicoBase<PeriodoEfetivo> {
        private IPeriodoEfetivoRepositorio _repositorio;

        public PeriodoEfetivoServico(IPeriodoEfetivoRepositorio repositorio) : base(repositorio) {
            _repositorio = repositorio;
        }

        /// <summary>
        /// Retorna os períodos encerrados da empresa, com paginação opcional
        /// </summary>
        public IList<PeriodoEfetivo> RetornarPeriodosEncerrados(decimal empresa,
                    int page = 0, int pageSize = 0) {

            // page and pageSize pass through untouched, including their defaults of 0.
            return _repositorio.RetornarPeriodosEncerrados(empresa, page, pageSize);
        }
    }
}
