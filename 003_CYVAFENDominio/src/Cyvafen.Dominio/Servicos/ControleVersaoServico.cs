/*
 * Reads the current version record and accepts it when its major number is at least 14, returning
 * the verdict together with the full version string.
 */
using System;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class ControleVersaoServico
    {
        private readonly IControleVersaoRepositorio _repositorio;

        public ControleVersaoServico(IControleVersaoRepositorio repositorio)
        {
            _repositorio = repositorio;
        }
        public ControleVersao RetornarVersaoAtual()
        {
            return _repositorio.RetornarVersaoAtual();
        }

        /// <summary>
        /// Valida se a versão do CYVAFEN é compativel com o W.PE WEB
        /// </summary>
        /// <returns>válido, versão do CYVAFEN</returns>
        public Tuple<bool, String> ValidarVersaoWebComCyvafen()
        {
            var versao = RetornarVersaoAtual().VER_NUM_VERSAO;
            // The major number is the text before the first dot, or the whole string if there is
            // none: "14.2" gives 14 and passes, "13" fails.
            var versaoMaior = int.Parse(versao.Split('.')[0]);
            if (versaoMaior >= 14)
            {
                return Tuple.Create(true, versao);
            }
            return Tuple.Create(false, versao);
        }
    }
}
