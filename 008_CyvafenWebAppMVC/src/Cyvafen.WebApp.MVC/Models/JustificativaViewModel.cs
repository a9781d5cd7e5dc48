/*
 * Form model for justifying a time mark, whose data annotations drive MVC validation messages and
 * labels. Date, hour, type and a justification text are required, while the situation code and an
 * uploaded attachment are optional. The derived viewing model adds the supervisor's reason,
 * status, name, date and hour for display.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Cyvafen.WebApp.MVC.Models
{
    public class JustificativaViewModel
    {
        public long Id { get; set; }

        [Required(ErrorMessage = "Data é obrigatório!")]
        [Display(Name = "Data")]
        public string Data { get; set; }

        [Required(ErrorMessage = "Hora é obrigatório!")]
        [DataType(DataType.Time, ErrorMessage = "Informe uma hora válida!")]
        [Display(Name = "Hora")]
        public string Hora { get; set; }

        [Required(ErrorMessage = "Tipo de Justificativa é obrigatório!")]
        [Display(Name = "Tipo Justificativa")]
        public string TipoJustificativa { get; set; }

        [Required(ErrorMessage = "Justificativa é obrigatório!")]
        [DataType(DataType.MultilineText)]
        [StringLength(100, ErrorMessage = "Informe uma justificativa com no mínimo 10 e máximo 100 caracteres.", MinimumLength = 10)]
        [Display(Name = "Justificativa")]
        public string Justificativa { get; set; }

        public string CodigoSituacao { get; set; }

        /// <summary>
        /// Binding an HttpPostedFileBase only receives a file when the form posts as
        /// multipart/form-data.
        /// </summary>
        [DataType(DataType.Upload)]
        public HttpPostedFileBase Anexo { get; set; }
    }

    /// <summary>
    /// Reuses every input field and its validation, adding only string fields for the supervisor's
    /// answer.
    /// </summary>
    public class VisualizarJustificativaViewModel : JustificativaViewModel
    {
        [DataType(DataType.MultilineText)]
        [Display(Name = "Motivo")]
        public string JustificativaSupervisor { get; set; }

        [Display(Name = "Status")]
        public string Status { get; set; }

        [Display(Name = "Supervisor")]
        public string Supervisor { get; set; }

        [Display(Name = "Data")]
        public string DataJustificativaSupervisor { get; set; }

        [Display(Name = "Hora")]
        public string HoraJustificativaSupervisor { get; set; }
    }

}
