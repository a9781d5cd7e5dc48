/*
 * Maps a time-card field definition with a description, an abbreviation and five situation codes,
 * identified by MCP_COD_CPO alone.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class MovimentoCartaoPonto
    {
        public const string nomeTabela = "APO015";

        public virtual decimal MCP_COD_CPO { get; set; }
        public virtual String MCP_DES_CPO { get; set; }
        public virtual String MCP_APE_CPO { get; set; }
        public virtual decimal MCP_COD_SIT_1 { get; set; }
        public virtual decimal MCP_COD_SIT_2 { get; set; }
        public virtual decimal MCP_COD_SIT_3 { get; set; }
        public virtual decimal MCP_COD_SIT_4 { get; set; }
        public virtual decimal MCP_COD_SIT_5 { get; set; }

        #region Implementação da Igualdade

        public override int GetHashCode()
        {
            // Only the code takes part in the hash, so the description, abbreviation and situation
            // codes can change without altering it.
            return 0 ^ this.MCP_COD_CPO.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as MovimentoCartaoPonto;
            if (other == null) return false;
            return GetHashCode() == other.GetHashCode();
        }
        #endregion
    }
}
