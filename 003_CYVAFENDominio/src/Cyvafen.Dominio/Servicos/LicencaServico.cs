/*
 * Decides whether web modules are active by reading the licence entry from the repository and
 * parsing its value as a TipoPlano. When no entry exists, the answer is false.
 */
using System;
using System.Threading.Tasks;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.Servicos
{
    public class LicencaServico
    {
        private readonly ILicencaRepositorio _licencaRepositorio;

        public LicencaServico(ILicencaRepositorio licencaRepositorio)
        {
            _licencaRepositorio = licencaRepositorio;
        }

        public async Task<bool> ModulosWebAtivo()
        {
            var licenca = await _licencaRepositorio.RetonarTipoPlano();

            if (licenca != null)
            {
                // LIC_VAL_VAR must hold an integer, or Parse throws. "2" gives Master and returns
                // true, while "0" gives Inicial and returns false. An out-of-range "7" casts
                // without error and returns false.
                TipoPlano plano = (TipoPlano)Int32.Parse(licenca.LIC_VAL_VAR);
                return plano == TipoPlano.Pleno || plano == TipoPlano.Master;
            }
            return false;
        }
    }
}
