/*
 * Maps Funcionario, passing "FOL201" to BaseMap. It has a three-part key and a list of plain
 * properties, two of which carry extra column settings.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class FuncionarioMap : BaseMap<Funcionario>
    {
        public FuncionarioMap() : base("FOL201")
        {
            // The key order is FUN_COD_EMP, FUN_COD_EST, FUN_COD_FUN, and all three must be set
            // before saving. Two rows may share any two of these values, but not all three.
            CompositeId()
                .KeyProperty(a => a.FUN_COD_EMP)
                .KeyProperty(b => b.FUN_COD_EST)
                .KeyProperty(c=> c.FUN_COD_FUN);

            Map(x => x.FUN_BAI_FUN);
            Map(x => x.FUN_CID_FUN);
            Map(x => x.FUN_NOME_FUN);
            Map(x => x.FUN_COD_CBO);
            Map(x => x.FUN_COD_DEP);
            Map(x => x.FUN_COD_ESC);
            Map(x => x.FUN_COD_GAB);
            Map(x => x.FUN_COD_SIN);
            Map(x => x.FUN_COD_SEC);
            Map(x => x.FUN_COD_SET);
            Map(x => x.FUN_DT_ADM);
            Map(x => x.FUN_DT_DEM);
            Map(x => x.FUN_EMAIL_1);
            Map(x => x.FUN_EMAIL_2);
            Map(x => x.FUN_END_FUN);
            // Length(2) declares a two-character column for FUN_EST_CTPS, which schema generation
            // uses.
            Map(x => x.FUN_EST_CTPS).Length(2);
            Map(x => x.FUN_EST_FUN);
            Map(x => x.FUN_NUM_CCEP);
            Map(x => x.FUN_NUM_CEP);
            Map(x => x.FUN_NUM_CTPS);
            Map(x => x.FUN_NUM_DDD);
            Map(x => x.FUN_NUM_DDD_CEL);
            Map(x => x.FUN_NUM_FONE);
            Map(x => x.FUN_NUM_FONE_CEL);
            Map(x => x.FUN_NUM_PIS);
            Map(x => x.FUN_SEQ_CBO);
            Map(x => x.FUN_SER_CTPS);
            Map(x => x.FUN_EMI_CARTAO_PONTO);
            Map(x => x.FUN_SIT_FUN);

            Map(x => x.FUN_DT_ULT_ALT_REP);
            Map(x => x.FUN_USU_WEB);
            Map(x => x.FUN_SEN_WEB);
            // Not.Nullable marks FUN_NUM_CPF as required. NHibernate's nullability check then
            // refuses to save a Funcionario whose FUN_NUM_CPF is null.
            Map(x => x.FUN_NUM_CPF).Not.Nullable();
        }
    }
}
