/*
 * View models for the pay-slip screens. FolhaViewModel gathers the employee, company, calculation
 * bases and a list of events, and works out totals from those events on each read. Each event
 * decides whether it is an earning by asking EnvelopePagamentoDTO.EventoDTO, so that rule is
 * shared with the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Relatorio.DTO;

namespace Cyvafen.WebApp.Models
{
    public class TotaisCartaoPontoViewModel
    {
        public string Descricao { get; set; }
        public string Horario { get; set; }
    }

    public class NotificacaoViewModel
    {
        public int Id { get; set; }
        public string Titulo { get; set; }
        public string Descricao { get; set; }
        public DateTime? DataHoraNotificacao { get; set; }
        public int Status { get; set; }
    }

    public class ListaFolhaViewModel
    {
        public decimal Periodo { get; set; }
        public decimal TipoPeriodo { get; set; }
        public string PeriodoLista { get; set; }
    }

    public class FolhaViewModel
    {
        public string Periodo { get; set; }
        public FuncionarioFolhaViewModel Funcionario { get; set; }
        public InformacoesCalculoFolhaViewModel Informacoes { get; set; }
        public EmpresaFolhaViewModel Empresa { get; set; }
        /// <summary>
        /// The list is get-only and starts empty. Items arrive through Add or the list itself, and
        /// the property is never replaced.
        /// </summary>
        public List<EventosFolhaViewModel> Eventos { get; } = new List<EventosFolhaViewModel>();
        /// <summary>
        /// The totals are recomputed on every read. For example, events of 1000 (earning) and 150
        /// (deduction) give TotalVencimentos 1000, TotalDescontos 150 and TotalLiquido 850, and
        /// with no events all three are 0.
        /// </summary>
        public decimal TotalVencimentos => Eventos.Where(e => e.EVencimento).Sum(e => e.Valor);
        public decimal TotalDescontos => Eventos.Where(e => !e.EVencimento).Sum(e => e.Valor);
        public decimal TotalLiquido => TotalVencimentos - TotalDescontos;

        public void Add(EventosFolhaViewModel evento)
        {
            Eventos.Add(evento);
        }
    }

    public class FuncionarioFolhaViewModel
    {
        public string Codigo { get; set; }
        public string NomeFuncionario { get; set; }
        public string CBO { get; set; }
        public string Departamento { get; set; }
        public string Admissao { get; set; }
        public string PIS { get; set; }
    }

    public class InformacoesCalculoFolhaViewModel
    {
        public string SalarioBase { get; set; }
        public string SalarioINSS { get; set; }
        public string CalculoFGTS { get; set; }
        public string FGTSMes { get; set; }
        public string CalculoIRRF { get; set; }
        /// <summary>
        /// This is a number, while the other bases are already display text.
        /// </summary>
        public decimal FaixaIRRF { get; set; }
    }

    public class EmpresaFolhaViewModel
    {
        public string RazaoSocial { get; set; }
        public string Endereco { get; set; }
        public string NumeroEndereco { get; set; }
        public string NumeroInscricao { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
    }

    public class EventosFolhaViewModel
    {
        public decimal Codigo { get; set; }
        public string Descricao { get; set; }
        public string Referencia { get; set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// A throwaway EventoDTO is built with only Codigo set, so being an earning depends on the
        /// event code alone.
        /// </summary>
        public bool EVencimento => new EnvelopePagamentoDTO.EventoDTO { Codigo = Codigo }.EVencimento;
    }
}
