/*
 * Holds one changed field of a log entry, with its name and the values before and after as
 * strings, under a long Id.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class CampoLog
    {
        // Propriedades
        public virtual long Id { get; set; }
        public virtual string NomeCampo { get; set; }
        public virtual string ValorAnterior { get; set; }
        public virtual string NovoValor { get; set; }

        // Metodos
        public CampoLog() { }

    }
}
