/*
 * Maps MovimentoBancoDeHora under the code APO214 given to BaseMap. The five key properties
 * together identify one row. The remaining six properties map to columns of the same name, with
 * default types and no length or not-null settings.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;


namespace Cyvafen.Repositorio.Mapeamentos
{
    public class MovimentoBancoDeHoraMap : BaseMap<MovimentoBancoDeHora>
    {
        public MovimentoBancoDeHoraMap()
            : base("APO214")
        {
            this.CompositeId()
               .KeyProperty(a => a.MBH_COD_EMP)
               .KeyProperty(b => b.MBH_COD_EST)
               .KeyProperty(c => c.MBH_COD_FUN)
               .KeyProperty(c => c.MBH_DT_MTO)
               .KeyProperty(c => c.MBH_SEQ_MTO);

            this.Map(x => x.MBH_HOR_MTO);
            this.Map(x => x.MBH_COD_SIT_EXT);
            this.Map(x => x.MBH_COD_SIT_BCH);
            this.Map(x => x.MBH_MIN_MTO);
            this.Map(x => x.MBH_ORI_MTO);
            this.Map(x => x.MBH_DES_OBS);
        }
    }
}
