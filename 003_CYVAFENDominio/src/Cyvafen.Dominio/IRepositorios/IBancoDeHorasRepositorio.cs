using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// The first two overloads differ only in the DateTime. Leaving it out selects the all-dates
    /// query, not a default date. RetonarBancoDeHorasFuncionarioAteData is documented for
    /// calculations only and takes its cutoff as dataInicio.
    /// </summary>
    public interface IBancoDeHorasRepositorio : IRepositorioBase<BancoDeHoras>
    {
        /// <summary>
        /// Este método retorna o banco de horas do mês passado por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="dataBancoDeHoras"></param>
        /// <returns></returns>
        IList<BancoDeHoras> RetonarBancoDeHorasFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataBancoDeHoras);

        /// <summary>
        /// Este método retorna todos os bancos de horas do funcionario, independente da data
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <returns></returns>
        IList<BancoDeHoras> RetonarBancoDeHorasFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);

        /// <summary>
        /// Retorna todos os bancos de horas do funcionario que tenham anterior a data. Este método é utilizado apenas para os cálculos.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <returns></returns>
        IList<BancoDeHoras> RetonarBancoDeHorasFuncionarioAteData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicio);
    }
}
