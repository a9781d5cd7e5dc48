/*
 * Service for VariavelDinamica records that keeps the typed repository next to the base class, so
 * that its lookup by company and name can be reached.
 */
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.Servicos
{
    public class VariavelDinamicaServico : ServicoBase<VariavelDinamica>
    {
        private readonly IVariavelDinamicaRepositorio _repositorio;

        public VariavelDinamicaServico(IVariavelDinamicaRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }
        public bool PermitirDataRetornoValorZerado(decimal empresaId)
        {
            var variavelDinamica = _repositorio.RetornarValorPorVariavel(empresaId, "QUIOSQUE_EXTRATOBANCOHORAS");

            // Returns true only when QUIOSQUE_EXTRATOBANCOHORAS exists for the company and its
            // Valor is exactly "S". A missing row, "s" or "N" all give false.
            return variavelDinamica != null && variavelDinamica.Valor == "S";
        }
    }
}
