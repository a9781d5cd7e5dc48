namespace Cyvafen.Dominio.Entidades
{
    public class Justificativa
    {
        #region Propriedades

        public const string nomeTabela = "APO018";

        /// <summary>
        /// Código da Justificativa
        /// </summary>
        public virtual decimal JUS_COD_JUS { get; set; }

        /// <summary>
        /// Descrição da Justificativa
        /// </summary>
        public virtual string JUS_DES_JUS { get; set; }

        /// <summary>
        /// Tipo da Justificativa
        /// A - Administrativa
        /// C - Constatação
        /// H - Hora extra
        /// R - Regularização
        /// </summary>
        public virtual char JUS_TPO_JUS { get; set; }
        #endregion Propriedades
        #region Métodos

        public override int GetHashCode()
        {
            // Only JUS_COD_JUS feeds the hash; the description and the type are ignored. Decimal
            // scale makes no difference: 5m and 5.00m hash alike.
            return 0
                 ^ this.JUS_COD_JUS.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            // A null argument or one of another type makes this null and ends in false. Subclass
            // instances still pass.
            Justificativa temp = obj as Justificativa;
            if (temp == null)
            {
                return false;
            }
            return (this.GetHashCode() == temp.GetHashCode());
        }
        #endregion
    }
}
