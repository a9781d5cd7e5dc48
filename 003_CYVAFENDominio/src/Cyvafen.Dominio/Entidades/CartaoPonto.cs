/*
 * Carries one time-card line as plain strings, with no table constant and non-virtual properties.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class CartaoPonto
    {
        // Propriedades
        public long id { get; set; }
        public string dataMarcacao { get; set; }
        public string horario { get; set; }
        public string marcacao { get; set; }
        public string diaSemana { get; set; }
        public string codigoHorario { get; set; }
        public string codigoEscala { get; set; }
        public string descricaoHorario { get; set; }
        public string emiteOcorrencia { get; set; }
        public string conferido { get; set; }
        public string justificativaStatus { get; set; }
        public string situacao { get; set; }
        public string bloqueado { get; set; }

        // Metodos
        public CartaoPonto()
        {
            // The four flag strings start as "N" so a new line reads as unset rather than null.
            // Every other property starts null.
            this.conferido = "N";
            this.justificativaStatus = "N";
            this.emiteOcorrencia = "N";
            this.bloqueado = "N";
        }
    }
}
