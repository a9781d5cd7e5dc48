/*
 * Maps UsuarioAcesso, passing DALRIRIO301 to BaseMap, keyed only by USU_NOME_USU, with password,
 * e-mail, level and module-flag properties.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class UsuarioAcessoMap : BaseMap<UsuarioAcesso>
    {
        public UsuarioAcessoMap()
            : base("DALRIRIO301")
        {
            CompositeId()
                .KeyProperty(a => a.USU_NOME_USU);

            // UsuarioMap maps a property of the same name, along with USU_COD_NIV and
            // USU_COD_EST_PAD, on a different entity.
            Map(x => x.USU_SEN_USU);
            Map(x => x.USU_EMAIL_USU);
            Map(x => x.USU_COD_NIV);
            Map(x => x.USU_NIVEL_ACESSO);
            Map(x => x.USU_COD_EST_PAD);
            Map(x => x.USU_LIB_MOD_CYVAFEN);
            Map(x => x.USU_LIB_MOD_WGEP);
            Map(x => x.USU_LIB_MOD_ADM);
            Map(x => x.USU_LIB_MOD_FER);
            Map(x => x.USU_LIB_MOD_CTB);
            Map(x => x.USU_LIB_MOD_FCX);
        }

    }
}
