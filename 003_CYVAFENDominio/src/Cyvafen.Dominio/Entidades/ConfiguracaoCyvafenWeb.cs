/*
 * Maps table DALRIRIO801 rows holding a login name, password, first-access and blocked flags and a
 * last-access timestamp, with default reference equality.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class ConfiguracaoCyvafenWeb
    {
        // Constantes
        public const String nomeTabela = "DALRIRIO801";

        // Propriedades
        public virtual int cfgId { get; set; }
        public virtual String cfgUsuario { get; set; }
        public virtual String cfgSenha { get; set; }
        public virtual bool cfgPrimeiroAcesso { get; set; }
        public virtual DateTime cfgDataHoraUltimoAcesso { get; set; }
        public virtual bool cfgUsuarioBloqueado { get; set; }
        

        // Metodos
        public ConfiguracaoCyvafenWeb() { }

        /// <summary>
        /// Copies every property from the source except cfgDataHoraUltimoAcesso, which is set to
        /// the local DateTime.Now at the moment of construction. A null source throws
        /// NullReferenceException.
        /// </summary>
        public ConfiguracaoCyvafenWeb(ConfiguracaoCyvafenWeb configuracaoCyvafenWeb)
        {
            this.cfgId = configuracaoCyvafenWeb.cfgId;
            this.cfgUsuario = configuracaoCyvafenWeb.cfgUsuario;
            this.cfgSenha = configuracaoCyvafenWeb.cfgSenha;
            this.cfgPrimeiroAcesso = configuracaoCyvafenWeb.cfgPrimeiroAcesso;
            this.cfgDataHoraUltimoAcesso = DateTime.Now;
            this.cfgUsuarioBloqueado = configuracaoCyvafenWeb.cfgUsuarioBloqueado;
        }
    }
}
