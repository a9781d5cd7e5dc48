/*
 * Maps BancoDeHoras to table APO211 through BaseMap, keyed by BCH_COD_EMP, BCH_COD_EST,
 * BCH_COD_FUN and BCH_DT_BCH. It maps the credit, debit and previous-balance columns plus five
 * code/balance pairs.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class BancoDeHorasMap : BaseMap<BancoDeHoras>
    {
        public BancoDeHorasMap()
            : base("APO211")
        {
            this.CompositeId()
               .KeyProperty(x => x.BCH_COD_EMP)
               .KeyProperty(x => x.BCH_COD_EST)
               .KeyProperty(x => x.BCH_COD_FUN)
               .KeyProperty(x => x.BCH_DT_BCH);

            this.Map(x => x.BCH_DT_VEN);
            this.Map(x => x.BCH_HOR_CRE);
            this.Map(x => x.BCH_HOR_DEB);
            this.Map(x => x.BCH_HOR_DEB_DSR);
            this.Map(x => x.BCH_SDO_ANT);
            // The five BCH_DET code and balance pairs are separate fixed properties rather than a
            // collection, so a sixth pair needs its own property and its own Map calls.
            this.Map(x => x.BCH_DET_COD_SIT_1);
            this.Map(x => x.BCH_DET_SDO_SIT_1);
            this.Map(x => x.BCH_DET_COD_SIT_2);
            this.Map(x => x.BCH_DET_SDO_SIT_2);
            this.Map(x => x.BCH_DET_COD_SIT_3);
            this.Map(x => x.BCH_DET_SDO_SIT_3);
            this.Map(x => x.BCH_DET_COD_SIT_4);
            this.Map(x => x.BCH_DET_SDO_SIT_4);
            this.Map(x => x.BCH_DET_COD_SIT_5);
            this.Map(x => x.BCH_DET_SDO_SIT_5);
        }
    }
}
