/*
 * Carries one punch occurrence for a day: the company, establishment, department, sector and
 * section codes with their names, the employee, the schedule code, and the expected and recorded
 * punch times as text.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class OcorrenciaDoDiaDTO
    {
        public decimal Id { get; set; }
        public decimal CodigoEmpresa { get; set; }
        public decimal CodigoEstabelecimento { get; set; }
        public decimal CodigoDepartamento { get; set; }
        public string NomeDepartamento { get; set; }
        public decimal CodigoSetor { get; set; }
        public string NomeSetor { get; set; }
        public decimal CodigoSecao { get; set; }
        public string NomeSecao { get; set; }
        public decimal MatriculaFuncionario { get; set; }
        public string NomeFuncionario { get; set; }
        public decimal CodigoHorario { get; set; }
        public decimal DataMarcacao { get; set; }
        public string HoraMarcacao { get; set; }
        public string HoraMarcacaoEfetuada { get; set; }
        public string DiaSemana { get; set; }

        /// <summary>
        /// The three unit codes start at zero, the same value an unset decimal would hold.
        /// </summary>
        public OcorrenciaDoDiaDTO()
        {
            CodigoDepartamento = decimal.Zero;
            CodigoSetor = decimal.Zero;
            CodigoSecao = decimal.Zero;
        }
    }
}
