using CyneNia;
using static Cyvafen.Dominio.Utils.DateTimeUtils;
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class GeoLocalizacao
    {
        #region Propriedades

        public const string NomeTabela = "APO224";        

        /// <summary>
        /// Código da empresa
        /// </summary>
        public virtual decimal GEO_COD_EMP { get; set; }
        /// <summary>
        /// Código do estabelecimento
        /// </summary>
        public virtual decimal GEO_COD_EST { get; set; }
        /// <summary>
        /// Código do funcionário
        /// </summary>
        public virtual decimal GEO_COD_FUN { get; set; }
        /// <summary>
        /// Data da batida
        /// </summary>
        public virtual decimal GEO_DT_BAT { get; set; }
        /// <summary>
        /// Horário da batida (Formato do BCD de hora Cyvafen). Sempre será em UTC
        /// </summary>
        public virtual decimal GEO_HOR_UTC { get; set; }
        /// <summary>
        /// Latitude e Longitude da batida
        /// </summary>
        public virtual string GEO_LAT_LON { get; set; }
        /// <summary>
        /// Lebramos aqui que esse valor vem em milisegundos
        /// </summary>
        public virtual decimal GEO_TIMEOFFSET_BAT { get; set; }
        /// <summary>
        /// Esse timestamp vem em milissegundos, representando o timestamp
        /// desde o epoch UNIX
        /// </summary>
        public virtual decimal GEO_TIMESTAMP_BAT { get; set; }
        /// <summary>
        /// Velocidade da batida
        /// </summary>
        public virtual decimal GEO_SPEED_BAT { get; set; }
        /// <summary>
        /// Vem do bat.isFromMockProvider </summary>
        public virtual char GEO_MOCKED_BAT { get; set; }
        /// <summary>
        /// Data da gravação do BAT
        /// </summary>
        public virtual decimal GEO_DT_REG { get; set; }
        /// <summary>
        /// Hora da gravação do BAT
        /// </summary>
        public virtual decimal GEO_HOR_REG { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// GEO_MOCKED_BAT starts as the character '0', not the char default '\0'.
        /// </summary>
        public GeoLocalizacao()
        {
            GEO_MOCKED_BAT = '0';
        }

        /// <summary>
        /// Chaining to this() sets the mocked flag first. Only the key fields up to the date are
        /// copied from the marcacao. GEO_HOR_UTC stays 0 until the caller sets it, and because it
        /// is part of the hash and Equals, it must be set before the object is compared or stored
        /// in a hashed set. A null marcacao throws NullReferenceException.
        /// </summary>
        public GeoLocalizacao(Marcacao marcacao): this()
        {
            GEO_COD_EMP = marcacao.MCO_COD_EMP;
            GEO_COD_EST = marcacao.MCO_COD_EST;
            GEO_COD_FUN = marcacao.MCO_COD_FUN;
            GEO_DT_BAT = marcacao.MCO_DT_BAT;
            // The registration date and hour use local clock time, not UTC like GEO_HOR_UTC. They
            // come from two separate DateTime.Now reads.
            GEO_DT_REG = Data.ConverterDateParaNumerico(DateTime.Now);
            GEO_HOR_REG = Hour.ToDecimal(DateTime.Now);
        }

        /// <summary>
        /// The key is five fields: company, establishment, employee, date and UTC hour.
        /// Coordinates, speed, timestamps and registration time are not part of identity. Equals
        /// compares the same five fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.GEO_COD_EMP.GetHashCode()
                 ^ this.GEO_COD_EST.GetHashCode()
                 ^ this.GEO_COD_FUN.GetHashCode()
                 ^ this.GEO_DT_BAT.GetHashCode()
                 ^ this.GEO_HOR_UTC.GetHashCode()
                ;
        }

        public override bool Equals(object obj)
        {
            GeoLocalizacao temp = obj as GeoLocalizacao;
            if (temp == null)
            {
                return false;
            }
            return (this.GEO_COD_EMP == temp.GEO_COD_EMP &&
                    this.GEO_COD_EST == temp.GEO_COD_EST &&
                    this.GEO_COD_FUN == temp.GEO_COD_FUN &&
                    this.GEO_DT_BAT == temp.GEO_DT_BAT &&
                    this.GEO_HOR_UTC == temp.GEO_HOR_UTC);
        }
        #endregion

    }
}
