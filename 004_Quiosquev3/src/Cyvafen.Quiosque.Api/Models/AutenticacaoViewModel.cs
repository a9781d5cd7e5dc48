/*
 * Holds a numeric CPF and PIN plus a password string.
 */
namespace Cyvafen.Quiosque.Api.Models
{
    public class AutenticacaoViewModel
    {
        public long Cpf { get; set; }
        public long Pin { get; set; }
        public string Senha { get; set; }
    }
}
