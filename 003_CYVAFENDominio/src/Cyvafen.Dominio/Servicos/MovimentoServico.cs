/*
 * Thin service over movement records. Query methods pass company, establishment, registration and
 * period filters unchanged to the movement repository. Saving and deleting go through the base
 * class and turn any exception into a status string. One helper converts an hours-dot-minutes
 * decimal into total minutes without using the repository.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;

namespace Cyvafen.Dominio.Servicos {
    public class MovimentoServico : ServicoBase<Movimento> {
        /// <summary>
        /// This is the same repository instance handed to the base class, kept here under its
        /// specific type so the movement-only queries can be reached.
        /// </summary>
        private readonly IMovimentoRepositorio _repositorio;

        public MovimentoServico(IMovimentoRepositorio repositorio) : base(repositorio) {
            _repositorio = repositorio;
        }

        public IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, DateTime data) {
            return _repositorio.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, data);
        }

        public IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal) {
            return _repositorio.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataPeriodoInicial, dataPeriodoFinal);
        }
        
        /// <summary>
        /// This overload takes an array of registrations, so one repository call covers several
        /// employees over the same period.
        /// </summary>
        public IList<Movimento> RetornarMovimentoSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal[] matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal) {
            return _repositorio.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataPeriodoInicial, dataPeriodoFinal);
        }

        public IList<decimal> RetornarMovimentoSituacaoAgrupado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal) {
            return _repositorio.RetornarMovimentoSituacaoAgrupado(codigoEmpresa, codigoEstabelecimento, matricula, dataPeriodoInicial, dataPeriodoFinal);
        }

        public decimal RetornarTotalMinutosPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal) {
            return _repositorio.RetornarTotalMinutosPorPeriodo(codigoEmpresa, codigoEstabelecimento, matricula,
                codigoSituacao, dataPeriodoInicial, dataPeriodoFinal);
        }

        /// <summary>
        /// Unlike the other queries, this one takes int codes instead of decimal ones.
        /// </summary>
        public IList<Movimento> RetornarMovimentoPorCreditoDebito(int codigoEmpresa, int codigoEstabelecimento, int matricula, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal) {
            return _repositorio.RetornarMovimentoPorCreditoDebito(codigoEmpresa, codigoEstabelecimento, matricula, dataPeriodoInicial, dataPeriodoFinal);
        }

        public Movimento RetornarMovimentoPorSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento,
            decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial) {
            return _repositorio.RetornarMovimentoPorSituacao(codigoEmpresa, codigoEstabelecimento, matricula,
                codigoSituacao, dataPeriodoInicial);
        }

        /// <summary>
        /// Never throws: it returns the literal "sucesso" on success, otherwise a message carrying
        /// the exception's text, so callers must inspect the returned string rather than catch.
        /// </summary>
        public string SalvarMovimento(Movimento movimento) {
            try {
                Salvar(movimento);
                return "sucesso";
            } catch (System.Exception e) {
                return "Ocorreu um erro durante a transação! Motivo: "+e.Message;
            }
        }

        /// <summary>
        /// Same string contract as SalvarMovimento, but it deletes through the base class.
        /// </summary>
        public string ExcluirMovimento(Movimento movimento) {
            try {
                Excluir(movimento);
                return "sucesso";
            } catch (System.Exception e) {
                return "Ocorreu um erro durante a transação! Motivo: " + e.Message;
            }
        }

        /// <summary>
        /// Reads the value as hours before the point and minutes after it, e.g. 8.45 gives 8 * 60 +
        /// 45 = 525.
        /// </summary>
        public decimal ConverterHorasParaMinutos(decimal horas) {
            // Invariant culture makes '.' the separator whatever the current culture, so the split
            // finds the point.
            var horaPedaco = horas.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');

            var total = decimal.Parse(horaPedaco[0]);
            // The digits after the point are parsed as a whole number exactly as written, so the
            // decimal's scale matters: 1.30m gives 90 but 1.3m gives 63, and a value with no
            // fraction adds 0 minutes.
            var minutos = horaPedaco.Length > 1 ? decimal.Parse(horaPedaco[1]) : 0;

            const decimal cSAIDAHORA = 60;

            var horaAcimaMinutos = total * cSAIDAHORA;

            return horaAcimaMinutos + minutos;
        }

    }
}
