/*
 * Maps Personalizacao under the code APO902. It is identified by the single property PER_NUM_SER
 * rather than a composite key, and has seventeen further columns named after their properties.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class PersonalizacaoMap : BaseMap<Personalizacao>
    {
        public PersonalizacaoMap()
            : base("APO902")
        {
            this.Id(x => x.PER_NUM_SER);
            // None of these columns is given a length, a not-null rule or a custom type, so their
            // sizes and nullability follow NHibernate's defaults.
            this.Map(x => x.PER_NOME_EMP);
            this.Map(x => x.PER_LIC_REDE);
            this.Map(x => x.PER_TPO_COPIA);
            this.Map(x => x.PER_UTI_CVT);
            this.Map(x => x.PER_BANCO_DADOS);
            this.Map(x => x.PER_COL_ONLINE);
            this.Map(x => x.PER_MOT_TRO_HOR_DSR);
            this.Map(x => x.PER_CONSID_MAT);
            this.Map(x => x.PER_CNPJ);
            this.Map(x => x.PER_TPO_CON_FUN);
            this.Map(x => x.PER_FAB_REP);
            this.Map(x => x.PER_PORTARIA_1510);
            this.Map(x => x.PER_UTI_SUP_WEB);
            this.Map(x => x.PER_UTI_QUIO_WEB);
            this.Map(x => x.PER_UTI_QUIO_MOB);
            this.Map(x => x.PER_UTI_WACESSO);
         
            this.Map(x => x.PER_QTD_APP);
        }
    }
}
