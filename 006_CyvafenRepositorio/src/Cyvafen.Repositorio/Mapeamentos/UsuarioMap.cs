/*
 * Maps Usuario, passing FOL301 to BaseMap, keyed only by USU_NOME_USU, with many further
 * properties.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
	public class UsuarioMap : BaseMap<Usuario>
	{
		public UsuarioMap()
		    : base("FOL301")
		{
		    CompositeId()
                .KeyProperty(a => a.USU_NOME_USU);
            Map(x => x.USU_SEN_USU);
            Map(x => x.USU_COD_IMP);
            Map(x => x.USU_COD_NIV);
            Map(x => x.USU_FLAG_CONS);
            Map(x => x.USU_COD_GAB);
            Map(x => x.USU_ABO_SIT);
            Map(x => x.USU_ABO_AFA);
            // Mapped as a decimal column named USU_ABO_HOR, this would get scale 2 from its HOR
            // segment.
            Map(x => x.USU_ABO_HOR);
            Map(x => x.USU_ABO_ESC);
            Map(x => x.USU_ABO_ABO);
            Map(x => x.USU_ABO_EXT);
            Map(x => x.USU_ABO_MAR);
            Map(x => x.USU_CTA_COR);
            Map(x => x.USU_HIS_SAL);
            Map(x => x.USU_HIS_FUN);
            Map(x => x.USU_COD_EST_PAD);
            Map(x => x.USU_UTI_CYVAFEN);
            Map(x => x.USU_UTI_WGEP);
		}

	}
}
