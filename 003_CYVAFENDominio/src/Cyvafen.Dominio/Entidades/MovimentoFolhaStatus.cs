/*
 * Holds a Status character for a row of table FOL244, identified by five decimal key fields;
 * Equals and GetHashCode use exactly those five fields.
 */
using System.Linq;

namespace Cyvafen.Dominio.Entidades
{
    public class MovimentoFolhaStatus
    {
        public const string NomeTabela = "FOL244";

        public virtual decimal EmpresaId { get; set; }
        public virtual decimal EstabelecimentoId { get; set; }
        public virtual decimal FuncionarioId { get; set; }
        public virtual decimal PeriodoId { get; set; }
        public virtual decimal TipoMovimento { get; set; }
        /// <summary>
        /// Status is outside the key, so two objects that differ only in Status compare equal.
        /// </summary>
        public virtual char Status { get; set; }

        public override int GetHashCode()
        {
            // XORs the five key hashes, starting from 0. Swapped values, such as EmpresaId 1 with
            // PeriodoId 2 and the reverse, give the same hash, and Equals tells them apart.
            return new[]
            {
                EmpresaId,
                EstabelecimentoId,
                FuncionarioId,
                PeriodoId,
                TipoMovimento
            }.Aggregate(0, (hash, key) => hash ^ key.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            var other = obj as MovimentoFolhaStatus;
            return other != null &&
                   EmpresaId == other.EmpresaId &&
                   EstabelecimentoId == other.EstabelecimentoId &&
                   FuncionarioId == other.FuncionarioId &&
                   PeriodoId == other.PeriodoId &&
                   TipoMovimento == other.TipoMovimento;
        }
    }
}
