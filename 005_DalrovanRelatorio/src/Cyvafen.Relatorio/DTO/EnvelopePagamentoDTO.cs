/*
 * Models a pay slip: company, employee, pay-basis figures, period, message and a list of payroll
 * events, with running totals kept by Add. Each event is classed as an earning or a deduction by
 * its code, and Add feeds its amount into TotalVencimentos or TotalDescontos. TotalLiquido is
 * recomputed from both totals on every read. Amounts use ValorDTO, a nullable decimal whose
 * arithmetic keeps "no value" apart from zero, so an empty amount shows as blank text.
 */
namespace Cyvafen.Relatorio.DTO
{
    using System.Collections.Generic;

    public class EnvelopePagamentoDTO
    {
        public EnvelopePagamentoDTO.EmpresaDTO Empresa { get; set; }
        public EnvelopePagamentoDTO.FuncionarioDTO Funcionario { get; set; }
        public List<EnvelopePagamentoDTO.EventoDTO> Eventos { get; set; }
        public EnvelopePagamentoDTO.CalculoDTO Calculo { get; set; }
        public string Periodo { get; set; }
        public EnvelopePagamentoDTO.ValorDTO TotalVencimentos { get; set; }
        public EnvelopePagamentoDTO.ValorDTO TotalDescontos { get; set; }
        public EnvelopePagamentoDTO.ValorDTO TotalLiquido { get { return TotalVencimentos - TotalDescontos; } }
        public string Mensagem { get; set; }

        /// <summary>
        /// Appends the event and adds its amount to the matching total; events put straight into
        /// Eventos skip the totals. Example: code 100 with 1500, then code 600 with 200, leave
        /// TotalVencimentos 1500, TotalDescontos 200 and TotalLiquido 1300.
        /// </summary>
        public void Add(EnvelopePagamentoDTO.EventoDTO evento)
        {
            Eventos.Add(evento);
            if (evento.EVencimento)
            {
                TotalVencimentos += evento.Vencimento;
            }
            else
            {
                TotalDescontos += evento.Desconto;
            }
        }

        /// <summary>
        /// Every nested object starts non-null, so Add and the totals work without further setup;
        /// both totals start with a null value.
        /// </summary>
        public EnvelopePagamentoDTO()
        {
            Empresa = new EmpresaDTO(); 
            Funcionario = new FuncionarioDTO();
            Eventos = new List<EventoDTO>();
            Calculo = new CalculoDTO();
            TotalVencimentos = new ValorDTO();
            TotalDescontos = new EnvelopePagamentoDTO.ValorDTO();

        }

        #region "Subclasses"
        public class ValorDTO
        {
            public decimal? Valor { get; set; }

            /// <summary>
            /// Blank when there is no value; otherwise fixed-point text using the current culture's
            /// default number of decimal digits and its decimal separator.
            /// </summary>
            public string ValorExibicao { get { return Valor == null ? string.Empty : Valor.Value.ToString("F"); } }

            public ValorDTO(decimal? valor = null)
            {
                Valor = valor;
            }

            /// <summary>
            /// The result is null only when both sides are null; a single missing side counts as
            /// zero, so 10 minus no value gives 10.
            /// </summary>
            public static ValorDTO operator -(ValorDTO v1, ValorDTO v2)
            {
                return new ValorDTO(v1.Valor == null && v2.Valor == null ? null : (decimal?)v1.Valor.GetValueOrDefault() -  v2.Valor.GetValueOrDefault());
            }
            public static ValorDTO operator +(ValorDTO v1, ValorDTO v2)
            {
                return new ValorDTO(v1.Valor == null && v2.Valor == null ? null : (decimal?)v1.Valor.GetValueOrDefault() + v2.Valor.GetValueOrDefault());
            }
        }

        public class EmpresaDTO
        {
            public string RazaoSocial { get; set; }
            public string Endereco { get; set; }
            public string NumeroEndereco { get; set; }
            public string NumeroInscricao { get; set; }
            public string Bairro { get; set; }
            public string Cep { get; set; }
            public string Cidade { get; set; }
            public string Estado { get; set; }

            public EmpresaDTO()
            {

            }
        }

        public class FuncionarioDTO
        {
            public string Codigo { get; set; }
            public string NomeFuncionario { get; set; }
            public string CBO { get; set; }
            public string Departamento { get; set; }
            public string Admissao { get; set; }
            public string PIS { get; set; }
            public string Cargo { get; set; }

            public FuncionarioDTO()
            {

            }

        }

        public class EventoDTO
        {
            public decimal Codigo { get; set; }
            public string Descricao { get; set; }
            public decimal Valor { get; set; }
            public ValorDTO Referencia { get; set; }
            /// <summary>
            /// Vencimento and Desconto are mutually exclusive: exactly one carries Valor and the
            /// other is an empty ValorDTO, which is what lets Add route the amount.
            /// </summary>
            public ValorDTO Vencimento { get { return EVencimento ? new ValorDTO(Valor) : new ValorDTO(); } }
            public ValorDTO Desconto { get { return EVencimento ? new ValorDTO() : new ValorDTO(Valor) ; } }
            /// <summary>
            /// Codes below 500, plus code 906, are earnings; every other code, including 500
            /// itself, is a deduction.
            /// </summary>
            public bool EVencimento { get { return Codigo < 500 || Codigo == 906; } }

            public EventoDTO() {
                Referencia = new ValorDTO();
            }
        }

        public class CalculoDTO
        {
            public ValorDTO SalarioBase { get; set; }
            public ValorDTO SalarioINSS { get; set; }
            public ValorDTO CalculoFGTS { get; set; }
            public ValorDTO FGTSMes { get; set; }
            public ValorDTO CalculoIRRF { get; set; }
            public decimal FaixaIRRF { get; set; }

            public CalculoDTO()
            {
                SalarioBase = new ValorDTO();
                SalarioINSS = new ValorDTO();
                CalculoFGTS = new ValorDTO();
                FGTSMes = new ValorDTO();
                CalculoIRRF = new ValorDTO();
            }
        }
        #endregion
    }
}
