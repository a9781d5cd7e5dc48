namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Maps table FOL102. An establishment is identified by company and establishment code. Every
    /// other column, including EST_COD_CGE_TODOS maintained by the database, is data that does not
    /// affect equality or hashing.
    /// </summary>
    public class Estabelecimento
    {
        #region Propriedades

        public const string nomeTabela = "FOL102";

        /// <summary>
        /// Empresa
        /// </summary>
        public virtual decimal EST_COD_EMP { get; set; }

        /// <summary>
        /// Código do estabelecimento
        /// </summary>
        public virtual decimal EST_COD_EST { get; set; }
        /// <summary>
        /// Código da CGE do estabelecimento
        /// </summary>
        public virtual decimal EST_COD_CGE { get; set; }
        /// <summary>
        /// Códigos das CGEs dos estabelecimentos. Na tela de pesquisa, trará o valor de EST_COD_CGE. 
        /// Insert ou update de EST_COD_CGE_TODOS será feito por banco de dados.
        /// </summary>
        public virtual string EST_COD_CGE_TODOS { get; set; }
        /// <summary>
        ///  Cadastra o departamento? Banco: S= Sim ou N=Faz controle por CGE
        /// </summary>
        public virtual char EST_CAD_DEP { get; set; }
        /// <summary>
        /// Contrala o pessoal por departamento dentro da CGE?
        /// </summary>
        public virtual char EST_UTI_DEP { get; set; }
        /// <summary>
        /// Contrala o pessoal por setor dentro da CGE?
        /// </summary>
        public virtual char EST_UTI_SET { get; set; }
        /// <summary>
        /// Contrala o pessoal por seção dentro da CGE?
        /// </summary>
        public virtual char EST_UTI_SEC { get; set; }
        /// <summary>
        /// Número da propriedade rural
        /// </summary>
        public virtual decimal EST_NUM_PROP { get; set; }
        /// <summary>
        /// Natureza ou ramo de atividade da empresa, código de acordo com a tabela CAE/Rais
        /// </summary>
        public virtual decimal EST_NAT_RAIS { get; set; }
        /// <summary>
        ///  Código oficial do município da sede da empresa, conforme tabela Rais em vigor
        /// </summary>
        public virtual decimal EST_MUN_RAIS { get; set; }
        /// <summary>
        /// Indica se paga ticket alimentação sobre os dias de férias
        /// </summary>
        public virtual char EST_ARD_SAL { get; set; }
        /// <summary>
        /// Percentual do adicional de pagamento do salário para empresas que pagam o salário antes do 5 dia útil do mês
        /// </summary>
        public virtual decimal EST_PER_ADT { get; set; }
        /// <summary>
        /// Número do sindicato
        /// </summary>
        public virtual decimal EST_COD_SIN { get; set; }
        /// <summary>
        /// Décimo terceiro gratificação
        /// </summary>
        public virtual decimal EST_DEC_CGED { get; set; }
        /// <summary>
        /// Descrição da atividade principal da  empresa
        /// </summary>
        public virtual string EST_DES_ATV { get; set; }
        /// <summary>
        /// Ínicio da atividade da empresa
        /// </summary>
        public virtual decimal EST_INI_ATV { get; set; }
        /// <summary>
        /// Fim da atividade da empresa
        /// </summary>
        public virtual decimal EST_FIM_ATV { get; set; }
        /// <summary>
        /// Número do motivo do fim da atividade
        /// </summary>
        public virtual decimal EST_MOT_FIM_ATV { get; set; }
        /// <summary>
        /// Última alteração do campo CGC
        /// </summary>
        public virtual decimal EST_ULT_ALT_CGC { get; set; }
        /// <summary>
        /// CNPJ anterior da empresa na Receita Federal
        /// </summary>
        public virtual decimal EST_CGC_ANT { get; set; }
        /// <summary>
        /// Última alteração de endereço da empresa
        /// </summary>
        public virtual decimal EST_ULT_ALT_END { get; set; }
        /// <summary>
        /// Forma de recolhimento do FGTS
        /// </summary>
        public virtual decimal EST_REC_FGTS { get; set; }
        /// <summary>
        /// Código da categoria do FGTS
        /// </summary>
        public virtual decimal EST_CAT_FGTS { get; set; }
        /// <summary>
        /// Código da conta do FGTS
        /// </summary>
        public virtual decimal EST_CTA_FGTS { get; set; }
        /// <summary>
        /// Código do banco referente ao recolhimento do FGTS
        /// </summary>
        public virtual decimal EST_BCO_FGTS { get; set; }
        /// <summary>
        /// Código do fim de dia para folga compensatória
        /// </summary>
        public virtual decimal EST_COD_FER { get; set; }
        /// <summary>
        /// Grupo do SPS
        /// </summary>
        public virtual decimal EST_COD_GRPS { get; set; }
        /// <summary>
        /// Nome do responsável
        /// </summary>
        public virtual string EST_NOME_RESP { get; set; }
        /// <summary>
        /// CPF do responsável
        /// </summary>
        public virtual decimal EST_CPF_RESP { get; set; }
        /// <summary>
        /// Tipo do empregador
        /// </summary>
        public virtual char EST_TPO_EMP { get; set; }
        /// <summary>
        /// Valor do Ticket Alimentação
        /// </summary>
        public virtual decimal EST_VAL_ARD_SAL { get; set; }
        /// <summary>
        /// Alíquota de recolhimento do FGTS (%)
        /// </summary>
        public virtual decimal EST_PER_FGTS { get; set; }
        /// <summary>
        /// Percentual Serviços Próprios para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_SERV_PROP { get; set; }
        /// <summary>
        /// Percentual Adm. Cozinha para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_ADM_COZ { get; set; }
        /// <summary>
        /// Percentual refeição convênio para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_REF_CONV { get; set; }
        /// <summary>
        /// Percentual refeição transportadora para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_REF_TRP { get; set; }
        /// <summary>
        /// Percentual cestas alimentação para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_CES_ALIM { get; set; }
        /// <summary>
        /// Percentual alimentação convênio para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_ALIM_CONV { get; set; }
        /// <summary>
        /// Percentual isenção 13 Filantrópicas para modelo 8.2
        /// </summary>
        public virtual decimal EST_PER_ISE_FILANT { get; set; }
        /// <summary>
        /// Utiliza CNPJ da Matriz para a grava??o do PIS
        /// </summary>
        public virtual char EST_UTI_CNPJ_MAT { get; set; }
        /// <summary>
        /// Percentual de depósito fundiário por empregador
        /// </summary>
        public virtual decimal EST_PER_FGTS_TPO { get; set; }
        /// <summary>
        /// Valor da contribuição adicional anual para sindicatos
        /// </summary>
        public virtual decimal EST_VAL_CTR_SIND_ANUAL { get; set; }
        /// <summary>
        /// Valor da contribuição adicional anual para associações profissionais
        /// </summary>
        public virtual decimal EST_VAL_CTR_ASSOC_ANUAL { get; set; }
        /// <summary>
        /// Número do Sindicato
        /// </summary>
        public virtual decimal EST_COD_SIN_2 { get; set; }
        /// <summary>
        /// Código do fim de dia para grava??o de feriados do Tipo N
        /// </summary>
        public virtual decimal EST_COD_FER_N { get; set; }
        /// <summary>
        /// Indica se a empresa possui etapas de aprova??o (S= Sim ou N= Não) 
        /// </summary>
        public virtual char EST_PART_PAT { get; set; }
        /// <summary>
        /// Sindicato responsável pelos funcionários dessa CGE para efeitos de convenção coletiva
        /// </summary>
        public virtual decimal EST_COD_SIN_FUN { get; set; }
        /// <summary>
        /// Dia do pagamento do salário do estabelecimento
        /// </summary>
        public virtual decimal EST_DIA_PAG_SAL { get; set; }
        /// <summary>
        /// Indica se possui plano de saúde.
        /// </summary>
        public virtual char EST_POSSUI_PLANO_SAUDE { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal objects always share a hash.
        /// Because of XOR, company 5 with establishment 5 hashes to 0, as does every pair with
        /// equal codes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.EST_COD_EMP.GetHashCode()
                 ^ this.EST_COD_EST.GetHashCode()
                ;
        }

        /// <summary>
        /// The cast uses "as", so an instance of a derived type with the same two codes also
        /// compares equal. Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Estabelecimento temp = obj as Estabelecimento;
            if (temp == null)
            {
                return false;
            }
            return (this.EST_COD_EMP == temp.EST_COD_EMP && this.EST_COD_EST == temp.EST_COD_EST);
        }

        #endregion
    }
}
