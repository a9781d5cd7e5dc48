/*
 * Flat geolocation record whose numeric fields are named like database columns.
 */
namespace Cyvafen.Quiosque.Api.Models
{
    public class GeoLocalizacaoViewModel
    {
        public decimal GEO_COD_EMP { get; set; }
        public decimal GEO_COD_EST { get; set; }
        public decimal GEO_COD_FUN { get; set; }
        public decimal GEO_DT_BAT { get; set; }
        public decimal GEO_HOR_UTC { get; set; }
        public decimal GEO_LONGITUDE_BAT { get; set; }
        public decimal GEO_LATITUDE_BAT { get; set; }
        public decimal GEO_TIMEOFFSET_BAT { get; set; }
        public decimal GEO_TIMESTAMP_BAT { get; set; }
        public decimal GEO_SPEED_BAT { get; set; }
        /// <summary>
        /// The only non-decimal field, a flag for a mocked location.
        /// </summary>
        public bool GEO_MOCKED_BAT { get; set; }
    }
}
