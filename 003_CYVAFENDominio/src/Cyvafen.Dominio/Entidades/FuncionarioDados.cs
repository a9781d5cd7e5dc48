namespace Cyvafen.Dominio.Entidades
{
    public class FuncionarioDados
    {
        #region Propriedades
        public const string nomeTabela = "APO201";

        /// <summary>
        /// Código da empresa
        /// </summary>
        public virtual decimal DFU_COD_EMP { get; set; }
        /// <summary>
        /// Código do estabelecimento
        /// </summary>
        public virtual decimal DFU_COD_EST { get; set; }
        /// <summary>
        /// Código do funcionario
        /// </summary>
        public virtual decimal DFU_COD_FUN { get; set; }
        /// <summary>
        /// Utiliza PIN para o CVT Web (S= Sim, N=Não)
        /// </summary>
        public virtual char DFU_UTI_CVT_WEB { get; set; }
        /// <summary>
        /// PIN para uso no CVT Web
        /// </summary>
        public virtual decimal DFU_PIN_FUN { get; set; }
        /// <summary>
        /// Utiliza no aplicativo 100% jornada S = sim, N = não
        /// </summary>
        public virtual char DFU_UTI_APP { get; set; }

        #endregion

        #region Métodos
        
        /// <summary>
        /// The key is company, establishment and employee, the same three fields as Funcionario's
        /// key. The PIN and the S/N flags are not part of identity. Equals must stay on these same
        /// fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.DFU_COD_EMP.GetHashCode()
                 ^ this.DFU_COD_EST.GetHashCode()
                 ^ this.DFU_COD_FUN.GetHashCode()
                ;
        }

        /// <summary>
        /// Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            FuncionarioDados temp = obj as FuncionarioDados;
            if (temp == null)
            {
                return false;
            }
            return (this.DFU_COD_EMP == temp.DFU_COD_EMP &&
                    this.DFU_COD_EST == temp.DFU_COD_EST &&
                    this.DFU_COD_FUN == temp.DFU_COD_FUN);
        }
        #endregion

    }
}
