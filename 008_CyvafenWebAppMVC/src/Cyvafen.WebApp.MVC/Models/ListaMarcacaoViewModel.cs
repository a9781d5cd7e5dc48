/*
 * Plain row model for a list of marks: sequence number plus date, hour and status as strings.
 */
namespace Cyvafen.WebApp.MVC.Models
{
    public class ListaMarcacaoViewModel
    {
        public int Sequencia { get; set; }

        public string Data { get; set; }
        public string Hora { get; set; }
        public string Status { get; set; }
    }
}
