/*
 * Maps Notificacao with ntfId as identifier and passes no code to BaseMap. Title and description
 * are required, and both date-time values use NHibernate's Timestamp type.
 */
using FluentNHibernate.Mapping;
using System;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class NotificacaoMap : BaseMap<Notificacao>
    {
        public NotificacaoMap()
        {
            this.Id(x => x.ntfId);
            this.Map(x => x.funCodigoEmpresa);
            this.Map(x => x.funCodigoEstabelecimento);
            this.Map(x => x.funCodigoFuncionario);

            this.Map(x => x.ntfTitulo).Not.Nullable();
            this.Map(x => x.ntfDescricao).Not.Nullable();
            this.Map(x => x.ntfDataHoraNotificacao).CustomType("Timestamp");
            this.Map(x => x.ntfDataHoraNotificacaoLida).CustomType("Timestamp"); 
            // Status is limited to a single character.
            this.Map(x => x.Status).Length(1);
        }
    }
}
