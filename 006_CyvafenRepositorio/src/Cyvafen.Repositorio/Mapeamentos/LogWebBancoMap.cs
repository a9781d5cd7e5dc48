/*
 * Maps LogWebBanco with an Id and four plain columns, and passes no code to BaseMap. Its CampoLog
 * children load together with the parent and are saved or updated along with it.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class LogWebBancoMap : BaseMap<LogWebBanco>
    {
		public LogWebBancoMap()
		{
			this.Id(x => x.Id);
			this.Map(x => x.Usuario);
			this.Map(x => x.TipoAtualizacao);
			this.Map(x => x.Entidade);
			this.Map(x => x.DataAtualizacao);

            this.HasMany<CampoLog>(x => x.Campos).Not.LazyLoad().Cascade.SaveUpdate();
        }
	}
}
