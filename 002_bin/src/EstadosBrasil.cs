/*
 * Supplies a fixed list of Brazilian federative units as key/value pairs, with the two-letter
 * abbreviation as Key and the unit's name as Value.
 */
using System.Media;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CyneNia
{
	#region Classe Estados em IList

    public class EstadosBrasil
    {
        /// <summary>
        /// Retorna uma lista de Estados em IList com a chave UF e conteúdo Nome do Estado
        /// </summary>
        /// <returns></returns>
        public static IList<object> RetornarEstados()
        {
            // The items are anonymous objects stored as object, so callers can reach Key and Value
            // only through reflection, data binding or dynamic, not through static typing.
            IList<object> lista = new List<object>();

             // Entries are added in this fixed order, and the list is rebuilt on every call, so
             // each caller gets its own list and can change it without affecting others.
             lista.Add(new { Key = "AC", Value = "Acre" });
             lista.Add(new { Key = "AL", Value = "Alagoas" });
             lista.Add(new { Key = "AP", Value = "Amapa" });
             lista.Add(new { Key = "AM", Value = "Amazonas" });
             lista.Add(new { Key = "BA", Value = "Bahia" });
             lista.Add(new { Key = "CE", Value = "Ceara" });
             lista.Add(new { Key = "DF", Value = "Distrito Federal" });
             lista.Add(new { Key = "ES", Value = "Espirito Santo" });
             lista.Add(new { Key = "GO", Value = "Goias" });
             lista.Add(new { Key = "MA", Value = "Maranhao" });
             lista.Add(new { Key = "MT", Value = "Mato Grosso" });
             lista.Add(new { Key = "MS", Value = "Mato Grosso do Sul" });
             lista.Add(new { Key = "MG", Value = "Minas Gerais" });
             lista.Add(new { Key = "PA", Value = "Para" });
             lista.Add(new { Key = "PB", Value = "Paraiba" });
             lista.Add(new { Key = "PR", Value = "Parana" });
             lista.Add(new { Key = "PE", Value = "Pernambuco" });
             lista.Add(new { Key = "PI", Value = "Piaui" });
             lista.Add(new { Key = "RJ", Value = "Rio de Janeiro" });
             lista.Add(new { Key = "RN", Value = "Rio Grande do Norte" });
             lista.Add(new { Key = "RS", Value = "Rio Grande do Sul" });
             lista.Add(new { Key = "RO", Value = "Rondonia" });
             lista.Add(new { Key = "RR", Value = "Roraima" });
             lista.Add(new { Key = "SC", Value = "Santa Catarina" });
             lista.Add(new { Key = "SP", Value = "Sao Paulo" });
             lista.Add(new { Key = "SE", Value = "Sergipe" });
             lista.Add(new { Key = "TO", Value = "Tocantis" });

             // The list always holds 27 entries, the 26 states plus the Distrito Federal, and no
             // key appears twice.
             return lista;
        }
    }
    #endregion
}
