/*
 * Maps the SessaoApi entity: it passes "SESSAOAPI" to BaseMap and uses the single Id property as
 * the key.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class SessaoApiMap : BaseMap<SessaoApi>
    {
          public SessaoApiMap()
            : base("SESSAOAPI")
        {
            Id(x => x.Id);
            Map(x => x.DataValidadeSessao);
            Map(x => x.Empresa);
            Map(x => x.Estabelecimento);
            Map(x => x.Usuario);
            Map(x => x.Nome);
            Map(x => x.Cpf);
            Map(x => x.Matricula);
            // Token is the only member given an explicit length, 200.
            Map(x => x.Token).Length(200);

        }
    }
}
