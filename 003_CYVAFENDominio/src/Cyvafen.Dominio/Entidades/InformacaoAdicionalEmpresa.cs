namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// With no Equals override, two instances with the same CPE_COD_EMPR compare unequal unless
    /// they are one object.
    /// </summary>
    public class InformacaoAdicionalEmpresa
    {
        #region Propriedades

        public const string nomeTabela = "EMP002";

        /// <summary>
        /// Código da empresa
        /// </summary>
        public virtual decimal CPE_COD_EMPR { get; set; }
        /// <summary>
        /// Razão social da empresa em caso de empresa estrangeira
        /// </summary>
        public virtual string CPE_RAZ_SOC { get; set; }

        #endregion
    }
}
