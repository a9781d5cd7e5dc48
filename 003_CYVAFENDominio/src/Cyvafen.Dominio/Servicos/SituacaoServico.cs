/*
 * Service over situation codes that answers two yes/no questions: whether a situation counts as
 * leave and whether it issues an occurrence. Each question can be asked by code, fetched from the
 * repository, or with an already loaded entity. The remaining methods forward lookups and filtered
 * lists to the repository.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Servicos
{
    public class SituacaoServico : ServicoBase<Situacao>
    {
        private readonly ISituacaoRepositorio _repositorio;

        public SituacaoServico(ISituacaoRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }

        public bool VerificaSituacaoAfastamento(decimal codigoSituacao) {
            var situacao = RetornarSituacaoPorCodigo(codigoSituacao);
            return VerificaSituacaoAfastamento(situacao);
        }

        /// <summary>
        /// True only for type codes 'A', 'F', 'E', 'S' and 'O'; a null situation or any other code
        /// gives false.
        /// </summary>
        public bool VerificaSituacaoAfastamento(Situacao situacao) {
            if (situacao != null) {
                switch (situacao.SIT_TPO_SIT) {
                    case 'A':
                    case 'F':
                    case 'E':
                    case 'S':
                    case 'O':
                        return true;
                }
            }
            return false;
        }

        public bool VerificarSeContemOcorrencia(decimal codigoSituacao)
        {
            // The result is cast to int? and compared with the char 'S' promoted to its numeric
            // code. A null result gives false because a lifted comparison with null is false.
            return (int?)_repositorio.VerificarSeContemOcorrencia(codigoSituacao) == 'S';
        }

        public bool VerificarSeContemOcorrencia(Situacao situacao)
        {
            // A null situation propagates through ?. to a null int?, which compares false.
            return (int?)situacao?.SIT_EMI_OCOR == 'S';
        }

        public Situacao RetornarSituacaoPorCodigo(decimal codigoSituacao)
        {
            return _repositorio.RetornarSituacaoPorCodigo(codigoSituacao);
        }

        public IList<Situacao> RetornarSituacaoComPrioridade()
        {
            return _repositorio.RetornarSituacaoComPrioridade();
        }
        
        public string RetornarDescricaoSituacao(decimal codigoSituacao)
        {
            return _repositorio.RetornarDescricaoSituacao(codigoSituacao);
        }

        public IList<Situacao> RetornarSituacoes(decimal[] codigosSituacao, bool? emiteOcorrencia = null, bool? totalizaCartaoPonto = null)
        {
            return _repositorio.RetornarSituacoes(codigosSituacao, emiteOcorrencia, totalizaCartaoPonto);
        }
    }
}
