/*
 * Looks up establishments: all establishments of one company, or a single one by company and
 * establishment codes.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IEstabelecimentoRepositorio : IRepositorioBase<Estabelecimento>
    {
        IList<Estabelecimento> RetornarEstabelecimentos(decimal codigoEmpresa);
        Estabelecimento RetornarEstabelecimento(decimal empresa, decimal estabelecimento);
    }
}
