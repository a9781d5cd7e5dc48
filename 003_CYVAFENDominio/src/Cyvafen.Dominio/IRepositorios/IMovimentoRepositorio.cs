using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornarMovimentoSituacao has three overloads: one matricula over a period, several
    /// matriculas over a period, or one matricula on one date. Periods here are DateTime, while
    /// RetornarSomaMovimentoPorCodigoSituacao takes decimals.
    /// </summary>
    public interface IMovimentoRepositorio : IRepositorioBase<Movimento>
    {
        /// <summary>
        /// Retorna o total em minutos de um funcionário, de acordo com uma situação e um período, que é passado por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="codigoSituacao"></param>
        /// <param name="dataPeriodoInicial"></param>
        /// <param name="dataPeriodoFinal"></param>
        decimal RetornarTotalMinutosPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal);

        /// <summary>
        /// Retorna um objeto do tipo movimento do funcionario durante o período selecionado.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataPeriodoInicial"></param>
        /// <param name="dataPeriodoFinal"></param>
        /// <returns></returns>
        IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal);
        
        /// <summary>
        /// Retorna um objeto do tipo movimento do funcionario durante o período selecionado.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matriculas"></param>
        /// <param name="dataPeriodoInicial"></param>
        /// <param name="dataPeriodoFinal"></param>
        /// <returns></returns>
        IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matriculas, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal);

        /// <summary>
        /// Single-day overload; passing two DateTimes selects the period overload instead.
        /// </summary>
        IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime data);
        
        /// <summary>
        /// Retorna um objeto do tipo movimento do funcionario durante o período selecionado.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataPeriodoInicial"></param>
        /// <param name="dataPeriodoFinal"></param>
        /// <returns></returns>
        IList<decimal> RetornarMovimentoSituacaoAgrupado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal);

        /// <summary>
        /// Retorna a soma em minutos das do tipo "Crédito" ou "Débito do Fac".
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataPeriodoInicial"></param>
        /// <param name="dataPeriodoFinal"></param>
        IList<Movimento> RetornarMovimentoPorCreditoDebito(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal);

        /// <summary>
        /// Retorna o movimento de acordo com o objeto situacao.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="codigoSituacao"></param>
        /// <param name="dataPeriodoInicial"></param>
        Movimento RetornarMovimentoPorSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial);

        /// <summary>
        /// Retorna o total em minutos HORAS EXTRAS de um funcionário, de acordo com uma situação e um período, que é passado por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="codigoSituacao"></param>
        /// <param name="dataPeriodoInicial"></param>
        /// <param name="dataPeriodoFinal"></param>
        decimal RetornarTotalMinutosExtraPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal);

        /// <summary>
        /// With error set to true, any call made through this interface fails to compile.
        /// Implementing classes must still define the member, and a call typed to such a class
        /// still compiles.
        /// </summary>
        [Obsolete("Método utilizado até a versão 12 apenas. A partir da ver 13 é utilizado as informações da tabela APO214.", true)]
        decimal RetornarSomaMovimentoPorCodigoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataBancoHoras, decimal dataLimite, decimal codigoSituacao);
    }
}
