/*
 * Extends ServicoBase for justification entries with lookups for all entries and for the
 * desconsideracao entries, plus an existence check by text and type. Salvar overrides the base so
 * that new records get a key before the base save runs.
 */
namespace Cyvafen.Dominio.Servicos
{
    using Entidades;
    using IRepositorios;
    using System.Collections.Generic;

    public class JustificativaServico : ServicoBase<Justificativa>
    {
        private readonly IJustificativaRepositorio _repositorio;

        public JustificativaServico(IJustificativaRepositorio repositorio) : base(repositorio) 
        {
            _repositorio = repositorio;
        }

        public IList<Justificativa> RetornarTodasJustificativas()
        {
            return _repositorio.RetornarTodasJustificativas();
        }

        public IList<Justificativa> RetornarTodasJustificativasDesconsideracao()
        {
            return _repositorio.RetornarTodasJustificativasDesconsideracao();
        }

        /// <summary>
        /// Returns true when the repository finds at least one entry with this text and type
        /// character. The returned list is read through Count, so it must not be null.
        /// </summary>
        public bool VerificarJustificativaInformada(string justificativa, char tipoJustificativa)
        {
            var result = _repositorio.RetornarJustificativaPorJustificativa(justificativa, tipoJustificativa);
            if (result.Count > 0)
                return true;

            return false;
        }

        public override Justificativa Salvar(Justificativa justificativa)
        {
            // A zero key marks a new record, which gets a generated key. Any other key is kept.
            if (justificativa.JUS_COD_JUS == 0)
                justificativa.JUS_COD_JUS = RetornarNovoId();

            return base.Salvar(justificativa);
        }

        /// <summary>
        /// Returns the last id plus one, so 7 gives 8. If the repository call throws for any
        /// reason, 1 is used.
        /// </summary>
        private decimal RetornarNovoId()
        {
            try
            {
                return _repositorio.RetornarUltimoId() + 1;
            }
            catch
            {
                return 1;
            }
        }
    }
}
