/*
 * Builds a sorted list of country names with no duplicates from the regions of all specific
 * cultures, with accents removed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CyneNia
{
  public class Paises
  {
      /// <summary>
    /// Obtém nomes dos paises
    /// </summary>
    /// <returns></returns>
    public static IList<string> RetornarListaPaises()
    {
      List<string> nomesPais = new List<string>();
      foreach (CultureInfo cultura in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
      {
        RegionInfo pais = new RegionInfo(cultura.Name);
        string s = RetirarAcentos.RetirarAcentosTexto(pais.DisplayName);
        // Several cultures share one region, so each name is checked before it is added, and the
        // check runs after accent removal.
        if (!nomesPais.Contains(s))
        {
          nomesPais.Add(s);
        }
      }
      nomesPais.Sort();
      return nomesPais;
    }
  }
}
