/*
 * Holds a Valor string per company and Nome in table APO108; equality is keyed by EmpresaId plus
 * Nome, and Valor plays no part.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class VariavelDinamica
    {
        public const string NomeTabela = "APO108";

        public virtual long EmpresaId { get; set; }
        public virtual string Nome { get; set; }
        public virtual string Valor { get; set; }

        public override int GetHashCode()
        {
            // Nome must be non-null before hashing, or this throws a NullReferenceException.
            return 0
                   ^ EmpresaId.GetHashCode()
                   ^ Nome.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as VariavelDinamica;

            return other != null && EmpresaId == other.EmpresaId && Nome == other.Nome;
        }
    }
}
