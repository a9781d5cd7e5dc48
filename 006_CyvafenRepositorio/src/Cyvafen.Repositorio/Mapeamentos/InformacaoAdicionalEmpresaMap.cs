/*
 * Maps InformacaoAdicionalEmpresa through BaseMap, keyed by CPE_COD_EMPR, with CPE_RAZ_SOC as its
 * only other mapped property.
 */
using Cyvafen.Dominio.Entidades;
using FluentNHibernate.Mapping;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class InformacaoAdicionalEmpresaMap : BaseMap<InformacaoAdicionalEmpresa>
    {
        public InformacaoAdicionalEmpresaMap() : base("EMP002")
        {
            Id(x => x.CPE_COD_EMPR);
            Map(x => x.CPE_RAZ_SOC);
        }
    }
}
