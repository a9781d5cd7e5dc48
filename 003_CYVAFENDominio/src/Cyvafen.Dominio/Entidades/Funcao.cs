namespace Cyvafen.Dominio.Entidades
{
    public class Funcao
    {
        # region Propriedades

        public const string nomeTabela = "FOL007";

        /// <summary>
        /// Código da função
        /// </summary>
        public virtual decimal CBO_COD_CBO { get; set; }
        /// <summary>
        /// Seria o código da função no Cbo de 1994 sem as funções retiradas em 2002
        /// </summary>
        public virtual decimal CBO_SEQ_CBO { get; set; }
        /// <summary>
        /// Descrição da função
        /// </summary>
        public virtual string CBO_DES_CBO { get; set; }
        /// <summary>
        /// Código da função no Cbo de 2002
        /// </summary>
        public virtual decimal CBO_COD_CBO_2000 { get; set; }
        /// <summary>
        /// Sequência da função no Cbo de 2002
        /// </summary>
        public virtual decimal CBO_SEQ_CBO_2000 { get; set; }
        /// <summary>
        /// Descrição do cargo
        /// </summary>
        public virtual string CBO_DES_CRG { get; set; }
        /// <summary>
        /// Técnico Responsável pelo cargo
        /// </summary>
        public virtual string CBO_RES_TEC_CRG { get; set; }
        /// <summary>
        /// Código do departamento das atividades da função
        /// </summary>
        public virtual decimal CBO_COD_DEP { get; set; }
        /// <summary>
        ///  Código do Setor das atividades da função
        /// </summary>
        public virtual decimal CBO_COD_SET { get; set; }
        /// <summary>
        ///  Código da Seção das atividades da função
        /// </summary>
        public virtual decimal CBO_COD_SEC { get; set; }
        /// <summary>
        /// Número de pontos para controle de salário
        /// </summary>
        public virtual decimal CBO_QTD_PTS { get; set; }
        /// <summary>
        /// Data da criação da portaria do cargo
        /// </summary>
        public virtual decimal CBO_DT_CRI { get; set; }
        /// <summary>
        /// Data da extinção da portaria do cargo
        /// </summary>
        public virtual decimal CBO_DT_EXT { get; set; }
        /// <summary>
        /// Salário Mínimo para cargos reajustados por SAL/TIPO/MOEDA
        /// </summary>
        public virtual decimal CBO_SAL_MIN { get; set; }
        /// <summary>
        /// Salário Máximo para cargos reajustados por SAL/TIPO/MOEDA
        /// </summary>
        public virtual decimal CBO_SAL_MAX { get; set; }
        /// <summary>
        /// Indica se o salário do cargo está dentro da jornada de trabalho
        /// máxima semanal (44 horas) ou acima
        /// </summary>
        public virtual char CBO_TPO_LIB_SAL { get; set; }
        /// <summary>
        /// Número Revisão Manual de cargos e salários
        /// </summary>
        public virtual decimal CBO_NUM_REV { get; set; }
        /// <summary>
        /// Descrição da Revisão do Manual de cargos e salários
        /// </summary>
        public virtual string CBO_DES_REV { get; set; }
        /// <summary>
        /// Data da Revisão do Manual de cargos e salários
        /// </summary>
        public virtual decimal CBO_DT_REV { get; set; }

        #endregion

        # region Métodos

        /// <summary>
        /// Identity is CBO_COD_CBO plus CBO_SEQ_CBO only. The 2002 codes, descriptions, department
        /// fields and salary range play no part in the hash or in Equals. Starting from 0 changes
        /// nothing, since x ^ 0 == x.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.CBO_COD_CBO.GetHashCode()
                 ^ this.CBO_SEQ_CBO.GetHashCode()
                ;
        }

        /// <summary>
        /// This must compare the same two fields that GetHashCode uses. Because of `as`, an
        /// instance of a derived type with the same codes compares equal, and null or any other
        /// type gives false. Decimal equality ignores scale, so 5m equals 5.00m, and their hashes
        /// match as well.
        /// </summary>
        public override bool Equals(object obj)
        {
            Funcao temp = obj as Funcao;
            if (temp == null)
            {
                return false;
            }
            return (this.CBO_COD_CBO == temp.CBO_COD_CBO && this.CBO_SEQ_CBO == temp.CBO_SEQ_CBO);
        }

        #endregion
    }
}
