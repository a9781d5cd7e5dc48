/*
 * Maps JustificativaFuncionario through BaseMap, identifying each row by a five-part composite key
 * and mapping sixteen further properties under their default column names.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class JustificativaFuncionarioMap : BaseMap<JustificativaFuncionario>
    {
        public JustificativaFuncionarioMap()
            : base("APO223")
        {
            // A row is identified only by all five values JFU_COD_EMP, JFU_COD_EST, JFU_COD_FUN,
            // JFU_DT_JFU and JFU_HOR_JFU together, and NHibernate compares such composite ids
            // through the entity's Equals and GetHashCode.
            CompositeId().KeyProperty(a => a.JFU_COD_EMP).KeyProperty(a => a.JFU_COD_EST).KeyProperty(a => a.JFU_COD_FUN).KeyProperty(a => a.JFU_DT_JFU).KeyProperty(a => a.JFU_HOR_JFU);
            Map(x => x.JFU_COD_JFU);
            Map(x => x.JFU_TPO_JFU);
            Map(x => x.JFU_DES_JFU);
            Map(x => x.JFU_STATUS_JFU);
            Map(x => x.JFU_NOME_SUP);
            Map(x => x.JFU_DES_JUS_SUP);
            Map(x => x.JFU_DT_REG_FUN);
            Map(x => x.JFU_HORA_REG_FUN);
            Map(x => x.JFU_DT_REG_SUP);
            Map(x => x.JFU_HORA_REG_SUP);
            Map(x => x.JFU_TPO_USU);
            Map(x => x.JFU_NOME_RH);
            Map(x => x.JFU_DES_JUS_RH);
            Map(x => x.JFU_HORA_REG_RH);
            Map(x => x.JFU_DT_REG_RH);
            Map(x => x.JFU_COD_SIT);
        }
    }
}
