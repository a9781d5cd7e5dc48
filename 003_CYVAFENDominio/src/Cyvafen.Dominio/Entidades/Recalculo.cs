/*
 * Holds a recalculation request whose fields are all strings, so the caller must format the codes
 * and the date. New requests start with status "0" and module "SUPWEB".
 */
namespace Cyvafen.Dominio.Entidades
{
    public class Recalculo
    {
        public const string nomeTabela = "APO903";

        /// <summary>
        /// With no Equals override, instances compare by reference.
        /// </summary>
        public virtual int recId { get; set; }
        public virtual string recModulo { get; set; }
        public virtual string recCodigoEmpresa { get; set; }
        public virtual string recCodigoEstabelecimento { get; set; }
        public virtual string recCodigoFuncionario { get; set; }
        public virtual string recData { get; set; }
        public virtual string recODBC { get; set; }
        public virtual string recUsuarioSenha { get; set; }
        public virtual string recStatus { get; set; }

        public Recalculo()
        {
            this.recStatus = "0";
            this.recModulo = "SUPWEB";
        }
    }
}
