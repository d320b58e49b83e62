/*
 * Login checks: ValidateUser finds the user of an enabled employee by barcode or user name and
 * compares the password, while the two Check methods ask SeguridadCommonMgr for a login permission
 * and throw a warning BusinessException when it is denied.
 */
using System;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Exceptions;

namespace MileLio.Common.BL
{
    public class LoginCommonMgr
    {

        public Usuario ValidateUser(string usuario, string password, MileLioEntities Context)
        {
            Usuario ret;
            // The login may be either the barcode or the user name; only users whose Empleado is
            // enabled are considered, and the first match is taken.
            ret = Context.UsuarioSet.Include(x => x.Empleado.Areas)
                         .Where(u => (u.CodigoBarras == usuario || u.NombreUsuario == usuario) && u.Empleado.EmpleadoHabilitado)
                         .FirstOrDefault();
            if (ret == null) return null;

            // Null on either side is treated as empty, so a null password matches a stored
            // password that is null or empty. Case is ignored: "Abc" matches a stored "aBC".
            if (password == null) password = "";
            var upass = ret.Password;
            if (upass == null) upass = "";
            if (upass.Equals(password) || upass.ToUpper().Equals(password.ToUpper())) return ret;

            return null;
        }

        
        public void CheckSalesLogin(Usuario usuario, Sucursal sucursal, MileLioEntities Context)
        {
            var permiso = new SeguridadCommonMgr(Context,usuario, sucursal.Empresa,sucursal).UsuarioTienePermiso(FuncionesSeguridadCodes.LOGIN_SALES, sucursal, true, true); 

            if (!permiso)
                throw new BusinessException(string.Format(Messages.Facade_NoPermiso_EntrarSucursal, sucursal.Nombre), ExceptionType.MessageWarningType);
        }

        public void CheckManagerLogin(Usuario usuario, Sucursal sucursal, Empresa empresa, MileLioEntities Context)
        {

            // The permission target is the most specific scope given: the branch, else the
            // company, else the first GrupoComercial; the error message follows the same order.
            // First throws InvalidOperationException if EmptyGrupoComercialSet is empty.
            ISTEntity aEntity = sucursal;
            if (aEntity == null) aEntity = empresa;
            if (aEntity == null) aEntity = Context.EmptyGrupoComercialSet.First();
           
            var permiso = new SeguridadCommonMgr(Context,usuario, empresa, sucursal).UsuarioTienePermiso(FuncionesSeguridadCodes.LOGIN_MANAGER, aEntity, true, true);

            if (!permiso)
            {
                if (sucursal != null) 
                    throw new BusinessException(string.Format(Messages.Facade_NoPermiso_EntrarSucursal, sucursal.Nombre), ExceptionType.MessageWarningType);
                else if (empresa != null) 
                    throw new BusinessException(string.Format(Messages.Facade_NoPermiso_EntrarEmpresa, empresa.Nombre), ExceptionType.MessageWarningType);
                else throw new BusinessException(string.Format(Messages.Facade_NoPermiso_EntrarGrupoComercial, Context.EmptyGrupoComercialSet.First().Nombre), ExceptionType.MessageWarningType);

            }
        }

    }
}
