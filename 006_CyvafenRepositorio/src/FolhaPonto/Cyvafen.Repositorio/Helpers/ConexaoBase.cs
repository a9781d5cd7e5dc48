namespace Cyvafen.Repositorio.Helpers
{
    public class ConexaoBase
    {
        public class ConfiguracaoBanco
        {
            public string NomeBanco { get; set; }
            public string Endereco { get; set; }
            public string Usuario { get; set; }
            public string Senha { get; set; }
            public string Porta { get; set; }
        }
    }
}
