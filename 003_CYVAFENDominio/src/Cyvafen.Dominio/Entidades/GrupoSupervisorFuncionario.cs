namespace Cyvafen.Dominio.Entidades
{
    public class GrupoSupervisorFuncionario
    {
        #region Propriedades

        public const string nomeTabela = "APO213";

        /// <summary>
        /// Código da empresa ao qual o grupo supervisor é vinculado
        /// </summary>
        public virtual decimal GSF_COD_EMP { get; set; }
        /// <summary>
        /// Código do estabelecimento ao qual o grupo supervisor é vinculado
        /// </summary>
        public virtual decimal GSF_COD_EST { get; set; }
        /// <summary>
        /// Código do funcionário responsável pela aprovação de horário
        /// </summary>
        public virtual decimal GSF_COD_FUN { get; set; }
        /// <summary>
        /// Código da gabeleta/Grupo de supervisor ao qual o funcionário pertence
        /// </summary>
        public virtual decimal GSF_COD_GAB { get; set; }

        #endregion

        #region Métodos

        public GrupoSupervisorFuncionario()
        {
        }

        /// <summary>
        /// Every field is part of the key. Moving an employee to another group therefore gives a
        /// different entity, not the same one with a changed field. Editing any field while the
        /// object is in a hashed set leaves it under the old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.GSF_COD_EMP.GetHashCode()
                 ^ this.GSF_COD_EST.GetHashCode()
                 ^ this.GSF_COD_FUN.GetHashCode()
                 ^ this.GSF_COD_GAB.GetHashCode()
                ;
        }

        /// <summary>
        /// Null or any other type gives false. All four fields must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            GrupoSupervisorFuncionario temp = obj as GrupoSupervisorFuncionario;
            if (temp == null)
            {
                return false;
            }
            return (this.GSF_COD_EMP == temp.GSF_COD_EMP &&
                    this.GSF_COD_EST == temp.GSF_COD_EST &&
                    this.GSF_COD_FUN == temp.GSF_COD_FUN &&
                    this.GSF_COD_GAB == temp.GSF_COD_GAB);
        }

        #endregion
    }
}
