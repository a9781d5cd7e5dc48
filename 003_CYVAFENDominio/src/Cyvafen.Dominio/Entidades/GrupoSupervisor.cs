/*
 * Supervisor group record of table APO013 with a code and a description, where identity rests on
 * GAB_COD_GAB alone.
 */
namespace Cyvafen.Dominio.Entidades
{
    public class GrupoSupervisor
    {
        #region Propriedades

        public const string nomeTabela = "APO013";

        /// <summary>
        /// Código do grupo supervisor
        /// </summary>
        public virtual decimal GAB_COD_GAB { get; set; }
        /// <summary>
        /// Descrição do Grupo Supervisor
        /// </summary>
        public virtual string GAB_DES_GAB { get; set; }

        #endregion 

        #region Métodos

        public override int GetHashCode()
        {
            return 0
                 ^ this.GAB_COD_GAB.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            GrupoSupervisor temp = obj as GrupoSupervisor;
            if (temp == null)
            {
                return false;
            }
            // Compares hash codes, which come only from GAB_COD_GAB, so two groups with the same
            // code are equal whatever their descriptions say.
            return (this.GetHashCode() == temp.GetHashCode());
        } 
        #endregion
    }
}
