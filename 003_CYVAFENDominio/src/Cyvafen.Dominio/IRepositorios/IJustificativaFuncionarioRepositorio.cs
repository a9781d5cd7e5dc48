using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Helpers;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Justification keys are long here (RetornarJustificativaPorCodigo and RetornarUltimoId),
    /// while IJustificativaRepositorio.RetornarUltimoId returns decimal, so keep the two apart. The
    /// two RetornarJustificativaPorFuncionarioDataHora overloads differ: one takes date and time
    /// separately, the other a single DateTime.
    /// </summary>
    public interface IJustificativaFuncionarioRepositorio : IRepositorioBase<JustificativaFuncionario>
    {
        /// <summary>
        /// Este método retorna a justificativa do funcionario a partir da chave única.
        /// </summary>
        /// <param name="codigoJustificativa"></param>
        /// <returns></returns>
        JustificativaFuncionario RetornarJustificativaPorCodigo(long codigoJustificativa);

        /// <summary>
        /// Retorna todas as justificativas do funcionario durante o período selecionado.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <returns></returns>
        IList<JustificativaFuncionario> RetornarJustificativaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);

        /// <summary>
        /// Retorna a justificativa do funcionario em um determinado dia.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        IList<JustificativaFuncionario> RetornarJustificativaPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data);

        /// <summary>
        /// Retorna a justificativa do funcionario em um determinado dia.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        IList<JustificativaFuncionario> RetornarJustificativaPendentePorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data);

        /// <summary>
        /// Retorna a justificativa do funcionario em um determinado dia e hora.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <param name="data"></param>
        /// <param name="hora"></param>
        /// <returns></returns>
        JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime data, DateTime hora);

        /// <summary>
        /// Retorna a chave da próxima justificativa a ser adicionada no banco.
        /// </summary>
        long RetornarUltimoId();

        /// <summary>
        /// Retorna a justificativa do funcionario em um determinado dia e hora.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="estabelecimento"></param>
        /// <param name="matricula"></param>
        /// <param name="dataJustificativa"></param>
        JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(decimal empresa, decimal estabelecimento, decimal matricula, DateTime dataJustificativa);

        /// <summary>
        /// Every filter and paging argument defaults to 0 when omitted.
        /// </summary>
        ListaPaginada<JustificativaFuncionario> RetornarJustificativas(decimal empresa = 0, decimal estabelecimento = 0, decimal funcionario = 0, int pagina = 0, int tamanhoPagina = 0);
        /// <summary>
        /// Takes several employees at once. statusJustificativa is optional and defaults to null.
        /// </summary>
        IList<JustificativaFuncionario> RetornarJustificativasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] codigoFuncionario, StatusJustificativa? statusJustificativa = null);
        /// <summary>
        /// Takes a single matricula with a date range; the plural name refers to the
        /// justifications.
        /// </summary>
        IList<JustificativaFuncionario> RetornarJustificativasPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento);
    }
}
