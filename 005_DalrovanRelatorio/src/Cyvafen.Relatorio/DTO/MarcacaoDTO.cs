/*
 * Represents one day's row of time punches, with up to nine text columns and the date, weekday and
 * schedule labels shown beside them.
 */
namespace Cyvafen.Relatorio.DTO
{
    public class MarcacaoDTO
    {
        /// <summary>
        /// The backing fields start empty, so an unset column reads as blank text rather than null.
        /// </summary>
        private string _col_1 = string.Empty;
        private string _col_2 = string.Empty;
        private string _col_3 = string.Empty;
        private string _col_4 = string.Empty;
        private string _col_5 = string.Empty;
        private string _col_6 = string.Empty;
        private string _col_7 = string.Empty;
        private string _col_8 = string.Empty;
        private string _col_9 = string.Empty;

        public string DescricaoMarcacao { get; set; }
        public string DataMarcacao { get; set; }
        public string DiaSemana { get; set; }
        public string Horario { get; set; }
        /// <summary>
        /// The parts are joined with one space; a null part counts as empty, so a missing weekday
        /// leaves a trailing space.
        /// </summary>
        public string DataDiaSemana { get { return DataMarcacao + " " + DiaSemana; } }
        /// <summary>
        /// A column holding exactly "0" reads as blank; any other value, including null once
        /// assigned, is returned as stored. Col_2 to Col_9 follow the same rule.
        /// </summary>
        public string Col_1 { get { return _col_1 != "0" ?_col_1 : string.Empty; } set { _col_1 = value; } }
        public string Col_2 { get { return _col_2 != "0" ?_col_2 : string.Empty; } set { _col_2 = value; } }
        public string Col_3 { get { return _col_3 != "0" ?_col_3 : string.Empty; } set { _col_3 = value; } }
        public string Col_4 { get { return _col_4 != "0" ?_col_4 : string.Empty; } set { _col_4 = value; } }
        public string Col_5 { get { return _col_5 != "0" ?_col_5 : string.Empty; } set { _col_5 = value; } }
        public string Col_6 { get { return _col_6 != "0" ?_col_6 : string.Empty; } set { _col_6 = value; } }
        public string Col_7 { get { return _col_7 != "0" ?_col_7 : string.Empty; } set { _col_7 = value; } }
        public string Col_8 { get { return _col_8 != "0" ?_col_8 : string.Empty; } set { _col_8 = value; } }
        public string Col_9 { get { return _col_9 != "0" ?_col_9 : string.Empty; } set { _col_9 = value; } }
    }
}
