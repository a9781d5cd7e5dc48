/*
 * Passes place lookups to the place repository, each scoped by company code and a TipoLocal. The
 * list method takes several codes and accepts a null TipoLocal. The single lookup and the
 * description each need one type and one code.
 */
namespace Cyvafen.Dominio.Servicos
{
    using System.Collections.Generic;
    using Enums;
    using Entidades;
    using IRepositorios;

    public class LocalServico
    {
        private readonly ILocalRepositorio _repositorio;

        public LocalServico(ILocalRepositorio localRepositorio)
        {
            _repositorio = localRepositorio;
        }

        public IList<Local> RetornaLocaisPorCodigo(decimal codigoEmpresa, decimal[] codigoLocal, TipoLocal? tipoLocal)
        {
            return _repositorio.RetornaLocaisPorCodigo(codigoEmpresa, codigoLocal, tipoLocal);
        }

        public Local RetornaLocalPorCodigo(decimal codigoEmpresa, TipoLocal tipoLocal, decimal codigoLocal)
        {
            return _repositorio.RetornarLocalPorCodigo(codigoEmpresa, tipoLocal, codigoLocal);
        }

        public string RetornaDescricaoLocal(decimal codigoEmpresa, TipoLocal tipoLocal, decimal codigoLocal)
        {
            return _repositorio.RetornaDescricaoLocal(codigoEmpresa, tipoLocal, codigoLocal);
        }
    }
}
