/*
 * Lists a company's establishments behind a leading catch-all entry and fetches a single
 * establishment by company and code.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class EstabelecimentoServico
    {
        private readonly IEstabelecimentoRepositorio _repositorio;

        public EstabelecimentoServico(IEstabelecimentoRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// Retorna a lista de estabelecimento de acordo com a empresa selecionada
        /// </summary>
        /// <param name="codigoEmpresa">Codigo da Empresa</param>
        public IList<Estabelecimento> RetornarEstabelecimentos(decimal codigoEmpresa)
        {
            var list = _repositorio.RetornarEstabelecimentos(codigoEmpresa);

            var listaEstabelecimentos = new List<Estabelecimento> { new Estabelecimento { EST_COD_EST = decimal.Zero, EST_COD_CGE = decimal.Zero, EST_COD_CGE_TODOS = "Todos Estabelecimentos" } };

            foreach (var item in list)
            {
                // The repository's own objects have EST_COD_CGE_TODOS overwritten in place before
                // being added.
                item.EST_COD_CGE_TODOS = "Estabelecimento";
                listaEstabelecimentos.Add(item);
            }

            return listaEstabelecimentos;
        }

        public Estabelecimento RetornarEstabelecimento(decimal empresa, decimal estabelecimento)
        {
            return _repositorio.RetornarEstabelecimento(empresa, estabelecimento);
        }
    }
}
