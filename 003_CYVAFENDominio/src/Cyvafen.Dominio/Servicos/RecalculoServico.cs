/*
 * Service over recalculation records. It lists pending and completed entries, deletes all
 * completed ones and saves a single entry, all through its specific repository. The two methods
 * ending in ComLog swallow every exception and report the outcome as a bool.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class RecalculoServico: ServicoBase<Recalculo>
    {
        private readonly IRecalculoRepositorio _repositorio;

        public RecalculoServico(IRecalculoRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }
        public IList<Recalculo> RetornarTodosNaoRecalculados()
        {
            return _repositorio.RetornarTodosNaoRecalculados();
        }
        public void Recalcular()
        {
            var recalculos = _repositorio.RetornarTodosNaoRecalculados();
        }

        public IList<Recalculo> RetornarTodosRecalculados()
        {
            return _repositorio.RetornarTodosRecalculados();
        }

        public void ExcluirTodosRecalculados()
        {
            _repositorio.ExcluirTodosRecalculados();
        }

        /// <summary>
        /// Returns false on any exception instead of propagating it, so callers get no detail of
        /// the failure.
        /// </summary>
        public bool ExcluirTodosRecalculadosComLog()
        {
            try
            {
                _repositorio.ExcluirTodosRecalculados();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Recalculo RetornaPorId(int id) {
            return _repositorio.RetornaPorId(id);
        }

        /// <summary>
        /// Saves through the repository directly rather than the base class Salvar, so an override
        /// of Salvar would not apply here.
        /// </summary>
        public bool SalvarInformacaoRecalculoComLog(Recalculo recalculo)
        {
            try
            {
                _repositorio.Salvar(recalculo);
                return true;
            }
            catch
            {
                return false;
            }
        }
       
    }
}
