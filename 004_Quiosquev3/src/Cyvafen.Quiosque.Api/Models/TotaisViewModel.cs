/*
 * Builds daily total lines and period totals for display. MontarTotaisDoDia filters movements by
 * their situation, labels each one's origin and formats its hours. TotaisModel copies total hours
 * and descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Utils;
using Newtonsoft.Json;


namespace Cyvafen.Quiosque.Api.Models
{
    public class TotaisDoDiaModel
    {
        public string Situacao { get; set; }
        public string Horas { get; set; }
        public string Origem { get; set; }
        [JsonIgnore]
        public IList<TotaisDoDiaModel> ListaTotaisDoDia { get; set; }
        public TotaisDoDiaModel()
        {
            ListaTotaisDoDia = new List<TotaisDoDiaModel>();
        }
        /// <summary>
        /// Appends to this instance's list and returns it, so calling it twice on one object
        /// accumulates results. A null movement list throws.
        /// </summary>
        public IList<TotaisDoDiaModel> MontarTotaisDoDia(IList<Movimento> listaMovimentos, IList<Situacao> listaSituacoes)
        {
            foreach (Movimento item in listaMovimentos)
            {
                // Takes the first situation with the movement's code; if none matches, the
                // movement is still kept with a blank description.
                var situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == item.MTO_COD_SIT);
                int? sitAcu = situacao?.SIT_ACU_SCRIPT;

                // Skips movements whose situation flag equals the character S, compared as its
                // code 83.
                if (sitAcu != 'S')
                {
                    var totais = new TotaisDoDiaModel
                    {
                        Situacao = string.Format("{0} - {1}", item.MTO_COD_SIT.ToString(), situacao?.SIT_DES_SIT)
                    };

                    // '\0' and G both map to Ger; any other code leaves Origem null.
                    switch (item.MTO_ORI_SIT)
                    {
                        case '\0':
                            totais.Origem = "Ger";
                            break;

                        case 'B':
                            totais.Origem = "Bio";
                            break;

                        case 'D':
                            totais.Origem = "Dig";
                            break;

                        case 'I':
                            totais.Origem = "Des";
                            break;

                        case 'R':
                            totais.Origem = "Rel";
                            break;

                        case 'G':
                            totais.Origem = "Ger";
                            break;
                    }

                    // Replaces comma decimals with a dot, so 8,5 is returned as 8.5.
                    totais.Horas = item.MTO_HOR_SIT.ToString().Replace(",", ".");
                    ListaTotaisDoDia.Add(totais);
                }
            }

            return ListaTotaisDoDia;
        }
    }

    public class TotaisModel
    {
        public string Descricao { get; set; }
        public string Horas { get; set; }
        [JsonIgnore]
        public IList<TotaisModel> ListaTotais { get; set; }
        public TotaisModel()
        {
            ListaTotais = new List<TotaisModel>();
        }
        /// <summary>
        /// Throws on a null list and copies each total's hours and description text.
        /// </summary>
        public TotaisModel(IList<Total> listaTotais) : this()
        {
            if (listaTotais == null)
                throw new ArgumentException("Lista não pode ser nula!", nameof(listaTotais));

            foreach (Total item in listaTotais)
            {
                ListaTotais.Add(new TotaisModel
                {
                    Horas = item.totalHora,
                    Descricao = item.situacaoDescricao
                });
            }
        }
    }
}
