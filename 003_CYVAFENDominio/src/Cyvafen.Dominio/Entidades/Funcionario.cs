using Newtonsoft.Json;
using CyneNia;

namespace Cyvafen.Dominio.Entidades
{      
    public class Funcionario
    {
        #region Propriedades

        public const string NomeTabela = "FOL201";        

        public virtual decimal FUN_COD_EMP { get; set; }
        public virtual decimal FUN_COD_EST { get; set; }
        public virtual decimal FUN_COD_FUN { get; set; }
        public virtual decimal FUN_COD_GAB { get; set; }
        public virtual string FUN_USU_WEB { get; set; }
        /// <summary>
        /// Inserido [JsonIgnore] para não exibir senha na tela.
        /// </summary>
        [JsonIgnore]
        public virtual string FUN_SEN_WEB { get; set; }
        public virtual string FUN_NOME_FUN { get; set; }
        public virtual decimal FUN_DT_ADM { get; set; }
        public virtual decimal FUN_DT_DEM { get; set; }
        public virtual decimal FUN_COD_SIN { get; set; }
        public virtual decimal FUN_COD_DEP { get; set; }
        public virtual decimal FUN_COD_SET { get; set; }
        public virtual decimal FUN_COD_SEC { get; set; }
        /// <summary>
        /// PIS do funcionário
        /// </summary>
        public virtual decimal FUN_NUM_PIS { get; set; }
        /// <summary>
        /// Número da CTPS
        /// </summary>
        public virtual decimal FUN_NUM_CTPS { get; set; }
        /// <summary>
        /// Série da CTPS
        /// </summary>
        public virtual decimal FUN_SER_CTPS { get; set; }
        /// <summary>
        /// Estado da CTPS
        /// </summary>
        public virtual string FUN_EST_CTPS { get; set; }
        /// <summary>
        /// Código da Função/Cargo
        /// </summary>
        public virtual decimal FUN_COD_CBO { get; set; }
        /// <summary>
        /// Código Sequencial CBO
        /// </summary>
        public virtual decimal FUN_SEQ_CBO { get; set; }        
        public virtual decimal FUN_COD_ESC { get; set; }

        /// <summary>
        /// Endereço do funcionário: Rua, Av. etc e número.
        /// </summary>
        public virtual string FUN_END_FUN { get; set; }
        /// <summary>
        /// Bairro do funcionário.
        /// </summary>
        public virtual string FUN_BAI_FUN { get; set; }
        /// <summary>
        /// CEP do funcionário.
        /// </summary>
        public virtual decimal FUN_NUM_CEP { get; set; }
        /// <summary>
        /// Complemento do CEP
        /// </summary>
        public virtual decimal FUN_NUM_CCEP { get; set; }
        /// <summary>
        /// Cidade onde reside o funcionário.
        /// </summary>
        public virtual string FUN_CID_FUN { get; set; }
        /// <summary>
        /// Estado onde ele reside
        /// </summary>
        public virtual string FUN_EST_FUN { get; set; }

        /// <summary>
        /// DDD do funcionário
        /// </summary>
        public virtual decimal FUN_NUM_DDD { get; set; }
        /// <summary>
        /// Telefone do funcionário. Não inclui o DDD
        /// </summary>
        public virtual decimal FUN_NUM_FONE { get; set; }
        /// <summary>
        /// DDD do celular do funcionário
        /// </summary>
        public virtual decimal FUN_NUM_DDD_CEL { get; set; }
        /// <summary>
        /// Telefone celular do funcionário. Não inclui o DDD
        /// </summary>
        public virtual decimal FUN_NUM_FONE_CEL { get; set; }
        /// <summary>
        /// Email do funcionário
        /// </summary>
        public virtual string FUN_EMAIL_1 { get; set; }
        /// <summary>
        /// Email alternativo
        /// </summary>
        public virtual string FUN_EMAIL_2 { get; set; }
        /// <summary>
        /// N = Nunca Emitiu
        /// S = Sim
        /// E = Apenas entrada
        /// A = Apenas Saída
        /// </summary>
        public virtual string FUN_EMI_CARTAO_PONTO { get; set; }
        /// <summary>
        /// 0 - Inativo
        /// 1-  Ativo
        /// 2 - Exonerado
        /// 3 - Poss 
        /// 4 - Falec
        /// 5 - Nao Admit
        /// </summary>
        public virtual decimal FUN_SIT_FUN { get; set; }
        /// <summary>
        /// Data da última alteração  do funcionário no CVT para esse aparelho
        /// </summary>
        public virtual decimal FUN_DT_ULT_ALT_REP { get; set; }        
        public virtual decimal FUN_NUM_CPF { get; set; }

        #region Proriedades adicionadas a partir de manutenção na classe

        /// <summary>
        /// Retorna o pis formatado como xxx.xxxxx.xx-x.
        /// </summary>
        public virtual string PisFormatado
        {
            get
            {
                // Example: 12345678901 gives "123.45678.90-1". Shorter values are zero-padded, so
                // 1234 gives "000.00001.23-4". Digits beyond eleven stay in the first group, so
                // 123456789012 gives "1234.56789.01-2". Any fractional part is rounded away
                // because the pattern has no decimal point.
                return string.Format("{0:000\\.00000\\.00\\-0}", this.FUN_NUM_PIS);
            }
        }


        #endregion

        #endregion

        #region Métodos                      

        /// <summary>
        /// Leaves every field at its default: numeric fields 0, strings null and chars '\0'.
        /// </summary>
        public Funcionario()
        {
        }

        /// <summary>
        /// The key is company, establishment and employee code. Equals compares exactly these
        /// three, so both methods must change together. Name, CPF, PIS, situation and web login are
        /// not part of identity. Changing a key field while the object is in a hashed set leaves it
        /// under the old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 0 ^ this.FUN_COD_EMP.GetHashCode() ^
                        this.FUN_COD_EST.GetHashCode() ^ this.FUN_COD_FUN.GetHashCode();
        }

        /// <summary>
        /// Null or a non-Funcionario gives false. Derived instances pass the `as` check and compare
        /// on the same three fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            Funcionario temp = obj as Funcionario;
            if (temp == null)
            {
                return false;
            }
            return (this.FUN_COD_EMP == temp.FUN_COD_EMP &&
                    this.FUN_COD_EST == temp.FUN_COD_EST &&
                    this.FUN_COD_FUN == temp.FUN_COD_FUN);
        }
        #endregion
    }
}
