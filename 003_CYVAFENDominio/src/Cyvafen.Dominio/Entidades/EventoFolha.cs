/*
 * Holds one payroll event row of table FOL002 (company code, event code, description) and gives it
 * key-based identity, so two instances loaded separately count as equal and hash alike when both
 * codes match, whatever their descriptions.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class EventoFolha
    {
        #region Propriedades

        public const string nomeTabela = "FOL002";

        /// <summary>
        /// Código da empresa
        /// </summary>
        public virtual decimal EVE_COD_EMP { get; set; }
        /// <summary>
        /// Código do evento
        /// </summary>
        public virtual decimal EVE_COD_EVE { get; set; }
        /// <summary>
        /// Descrição do evento
        /// </summary>
        public virtual string EVE_DES_EVE { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// XOR of the two key hashes; swapped codes such as company 1 event 2 and company 2 event 1
        /// hash alike, and Equals tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.EVE_COD_EMP.GetHashCode()
                 ^ this.EVE_COD_EVE.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            EventoFolha temp = obj as EventoFolha;
            if (temp == null)
            {
                return false;
            }
            return (this.EVE_COD_EMP == temp.EVE_COD_EMP && this.EVE_COD_EVE == temp.EVE_COD_EVE);
        }

        #endregion
    }
}
