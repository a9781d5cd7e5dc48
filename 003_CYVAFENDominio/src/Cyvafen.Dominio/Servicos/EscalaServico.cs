/*
 * Queries a company's Escala records, all of them or only the given codes, and resolves one
 * escala's description.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class EscalaServico
    {
        private readonly IEscalaRepositorio _repositorio;

        public EscalaServico(IEscalaRepositorio escalaRepositorio)
        {
            _repositorio = escalaRepositorio;
        }

        public IList<Escala> RetornarEscalas(decimal codigoEmpresa)
        {
            return _repositorio.RetornarEscalas(codigoEmpresa);
        }

        public IList<Escala> RetornarEscalas(decimal codigoEmpresa, decimal[] codigos)
        {
            return _repositorio.RetornarEscalas(codigoEmpresa, codigos);
        }

        public string RetonarDescricaoEscala(decimal codigoEmpresa, decimal codigoEscala)
        {
            // A missing escala and a null description both give an empty string, so callers never
            // receive null.
            return _repositorio.RetornarEscala(codigoEmpresa, codigoEscala)?.ESC_DES_ESC ?? string.Empty;
        }
    }
}
