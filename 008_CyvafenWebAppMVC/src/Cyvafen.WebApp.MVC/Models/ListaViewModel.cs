/*
 * Three plain classes of settable properties each describe one row of a list. Only Id is a number,
 * a long; every other value, dates and times included, is a string, so any formatting has to be
 * done before a row is filled.
 */
namespace Cyvafen.WebApp.MVC.Models
{
    public class ListaCartaoPontoViewModel
    {
        public long Id { get; set; }
        public string Data { get; set; }
        public string DataSemDiaSemana { get; set; }
        public string Horario { get; set; }
        public string Marcacao { get; set; }
        public string Ocorrencia { get; set; }
        public string Conferido { get; set; }
        public string JustificativaStatus { get; set; }
    }

    public class ListaBancoDeHorasViewModel
    {
        public string Data { get; set; }
        public string Credito { get; set; }
        public string Debito { get; set; }
        public string Saldo { get; set; }
    }

    public class ListaJustificativaViewModel
    {
        public long Id { get; set; }
        public string Data { get; set; }
        public string DataSemDiaSemana { get; set; }
        public string Hora { get; set; }
        public string Justificativa { get; set; }
        public string Status { get; set; }
    }
}
