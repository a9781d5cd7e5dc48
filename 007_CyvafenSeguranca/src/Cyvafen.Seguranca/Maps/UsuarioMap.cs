/*
 * Maps Usuario to table "usuario". String columns are capped at 100 characters, and Senha holds
 * the encrypted password compared at login.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Seguranca.Entities;

namespace Cyvafen.Seguranca.Maps
{
    public class UsuarioMap : ClassMap<Usuario>
    {
        public UsuarioMap()
        {
            Table("usuario");

            Id(x => x.Id);
            Map(x => x.Nome).Length(100);
            Map(x => x.Email).Length(100);
            Map(x => x.Senha).Length(100);
            Map(x => x.DataHoraCadastro);
            // Nullable to match the DateTime? property.
            Map(x => x.DataHoraUltimoAcesso).Nullable();
            Map(x => x.IP).Length(100);
            Map(x => x.Liberado);
        }
    }
}
