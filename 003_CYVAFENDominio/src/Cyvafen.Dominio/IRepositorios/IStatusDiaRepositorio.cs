using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// The two RetornarStatusDiaPorPeriodo overloads order their parameters differently. One takes
    /// a single matricula before the dates; the other takes an optional matricula array after them.
    /// conferidos and naoConferidos both default to false. StatusDiaEnum values are char codes such
    /// as 'S' and 'N'.
    /// </summary>
    public interface IStatusDiaRepositorio : IRepositorioBase<StatusDia>
    {
        /// <summary>
        /// Retrona o status do dia passado por parâmetro do funcionário.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataMovimento"></param>
        StatusDia RetornarStatusDia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento);

        /// <summary>
        /// Retorna todos os Status Dia do funcionário por período.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataInicialMovimento"></param>
        /// <param name="dataFinalMovimento"></param>
        /// <param name="conferidos"></param>
        /// <param name="naoConferidos"></param>
        /// <returns></returns>
        IList<StatusDia> RetornarStatusDiaPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, bool conferidos = false, bool naoConferidos = false);

        /// <summary>
        /// Retorna todos os Status Dia do funcionário por período.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="dataInicialMovimento"></param>
        /// <param name="dataFinalMovimento"></param>
        /// <param name="matricula"></param>
        /// <param name="conferidos"></param>
        /// <param name="naoConferidos"></param>
        /// <returns></returns>
        IList<StatusDia> RetornarStatusDiaPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, DateTime dataInicialMovimento, DateTime dataFinalMovimento, decimal[] matricula = null, bool conferidos = false, bool naoConferidos = false);
    }
}
