using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// matricula is int here, not decimal; an explicit decimal-to-int cast truncates fractions and
    /// throws OverflowException when out of range.
    /// </summary>
    public interface IMarcacaoTemporariaRepositorio : IRepositorioBase<MarcacaoTemporaria>
    {
        /// <summary>
        /// retorna multiplas marcacoes temporarias
        /// </summary>
        /// <param name="matricula"></param>
        /// <param name="dataMovimento"></param>
        /// <returns></returns>
        IList<MarcacaoTemporaria> RetornarMarcacaoDoDia(int matricula, DateTime dataMovimento);
    }
}
