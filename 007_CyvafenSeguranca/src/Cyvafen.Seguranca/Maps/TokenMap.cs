/*
 * Maps Token to table "token", with the token text as a text column and the user as a nullable
 * "usuario" foreign key.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Seguranca.Entities;

namespace Cyvafen.Seguranca.Maps
{
    public class TokenMap : ClassMap<Token>
    {
        public TokenMap()
        {
            Table("token");

            Id(x => x.Id);
            Map(x => x.TokenGerado).CustomSqlType("text");
            Map(x => x.DataHoraGeracao);
            Map(x => x.DataHoraValidade);
            Map(x => x.Utilizado);
            Map(x => x.Cliente).Nullable();
            Map(x => x.NumeroDeSerie).Length(10).Nullable();
            // Fetched eagerly, so the user row arrives with the token.
            References<Usuario>(x => x.usuario, "usuario")
                .Not.LazyLoad()
                .Nullable();
        }
    }
}
