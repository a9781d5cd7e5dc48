/*
 * Base class map for entities: sets the table, select-before-update and dynamic updates. The
 * parameterless form uses the entity's type name upper-cased.
 */
using System;
using FluentNHibernate.Mapping;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class BaseMap<T> : ClassMap<T> where T : class
    {
        public BaseMap(string nomeTabela)
        {
            this.Table(nomeTabela);
            this.SelectBeforeUpdate();
            this.DynamicUpdate();
        }

        public BaseMap()
            : this(typeof(T).Name.ToUpper())
        {
        }
    }
}
