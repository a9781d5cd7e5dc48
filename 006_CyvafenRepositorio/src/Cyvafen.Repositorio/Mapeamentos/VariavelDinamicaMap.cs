/*
 * Maps VariavelDinamica directly with ClassMap, naming the table APO108 and every column
 * explicitly.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class VariavelDinamicaMap : ClassMap<VariavelDinamica>
    {
        public VariavelDinamicaMap()
        {
            Table("APO108");

            CompositeId()
                .KeyProperty(v => v.EmpresaId, "VAR_COD_EMP")
                .KeyProperty(v => v.Nome, "VAR_NOME_VAR");

            // As a decimal column, VAR_VAL_VAR would get scale 2 from its VAL segment.
            Map(v => v.Valor, "VAR_VAL_VAR");

        }
    }
}
