/*
 * Maps a row of table APO904 as a name and value string pair; because GetHashCode always returns
 * 0, Equals treats any two non-null Licenca instances as equal.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class Licenca
    {
        public const string nomeTabela = "APO904";
        public virtual string LIC_NOME_VAR { get; set; }
        public virtual string LIC_VAL_VAR { get; set; }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Licenca;

            if (other == null)
                return false;

            return GetHashCode() == other.GetHashCode();
        }
    }
}
