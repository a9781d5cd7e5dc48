using System;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class FuncionarioDadosServico
    {
        private readonly IFuncionarioDadosRepositorio _repositorio;

        public FuncionarioDadosServico(IFuncionarioDadosRepositorio funcionarioRepositorio)
        {
            _repositorio = funcionarioRepositorio;
        }

        /// <summary>
        /// Retorna se a modalidade que o usuario esta logando é liberada (W.PE Marcação):
        /// </summary>
        public bool VerificarModuloMarcacaoLiberado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            // Only the exact character 'S' counts as released. Any other value, lowercase 's'
            // included, gives false.
            return _repositorio.VerificarModuloMarcacaoLiberado(codigoEmpresa, codigoEstabelecimento, matricula) == 'S';
        }

        /// <summary>
        /// Retorna se a modalidade que o usuario esta logando é liberada (Quiosque App)
        /// </summary>
        public async System.Threading.Tasks.Task<bool> VerificarQuiosqueAppLiberado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            // The rule is the same as for marcação: only 'S' releases the Quiosque App.
            return await _repositorio.VerificarQuiosqueAppLiberado(codigoEmpresa, codigoEstabelecimento, matricula) == 'S';
        }

        /// <summary>
        /// Efetua o login do funcionario através do PIN
        /// </summary>
        public async System.Threading.Tasks.Task<FuncionarioDados> AutenticacaoPorPin(decimal pin)
        {
            // The PIN is passed to the repository as a decimal, so any leading zeros in the typed
            // PIN are not kept.
            return await _repositorio.AutenticacaoPorPin(pin);
        }
    }
}
