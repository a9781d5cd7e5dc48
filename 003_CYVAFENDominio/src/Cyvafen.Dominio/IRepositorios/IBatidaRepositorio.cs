using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IBatidaRepositorio : IRepositorioBase<Batida>
    {
        /// <summary>
        /// Retorna as batidas do funcionario no movimento informado.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="dataMovimento"></param>
        /// <returns></returns>
        IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataMovimento);
        /// <summary>
        /// Adds a time filter. The employee key is named matricula here but fills the same slot as
        /// codigoFuncionario.
        /// </summary>
        IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento, DateTime hora);
        /// <summary>
        /// Batch form that takes several dates at once, given as decimals.
        /// </summary>
        IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal[] datasMovimento);
    }
}
