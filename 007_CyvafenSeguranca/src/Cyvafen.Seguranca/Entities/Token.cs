/*
 * Persisted token record whose constructor sets the generation time, a five-minute expiry and
 * unused status. The properties are virtual so NHibernate proxies can override them.
 */
using System;

namespace Cyvafen.Seguranca.Entities
{
    public class Token
    {

        public virtual long Id { get; set; }
        public virtual string TokenGerado { get; set; }
        public virtual DateTime DataHoraGeracao { get; set; }
        public virtual DateTime DataHoraValidade { get; set; }
        public virtual int Utilizado { get; set; }
        public virtual DateTime DataHoraUtilizado { get; set; }
        public virtual string Cliente { get; set; }
        public virtual int NumeroDeSerie { get; set; }
        /// <summary>
        /// TokenMap loads this without lazy loading, so it stays readable after the repository
        /// closes its session.
        /// </summary>
        public virtual Usuario usuario { get; set; }

        public Token()
        {
            DataHoraGeracao = DateTime.Now;

            // Tempo de validade definido como 5 minutos
            DataHoraValidade = DateTime.Now.AddMinutes(5);
            Utilizado = (int)Enum.TokenUtilizado.NaoUtilizado;
        }

    }
}
