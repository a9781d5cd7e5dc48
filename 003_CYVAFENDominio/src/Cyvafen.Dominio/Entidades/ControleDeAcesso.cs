/*
 * Maps CONTROLEDEACESSO rows: a long id, a login string, the access date and the access time in
 * two separate DateTime properties, and IP and browser strings.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class ControleDeAcesso
    {
        // Constantes
        public const String nomeTabela = "CONTROLEDEACESSO";

        // Propriedades
        public virtual long cdaId { get; set; }
        public virtual String cdaFuncionario { get; set; }
        public virtual DateTime cdaDataAcesso { get; set; }
        public virtual DateTime cdaHoraAcesso { get; set; }
        public virtual String cdaIPAcesso { get; set; }
        public virtual String cdaBrowserAcesso { get; set; }        

        // Metodos
        public ControleDeAcesso() { }
    }
}
