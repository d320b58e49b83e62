/*
 * Answers whether a user holds a permission (a role function) on a company-structure entity,
 * optionally scoped by a management unit, and also covers login lookup, employee, seller and user
 * searches, password and username/photo changes, attendance (entrada/salida) records,
 * authorization auditing and fingerprint matching. Permission checks first flatten the user's
 * PermisoSeguridad rows and their role's functions into PermisoFuncionUsuario rows. The private
 * UsuarioTiemePermiso then walks from the given entity up its parent structure, and optionally up
 * the UnidadGestion parents, looking for a matching row. All reads and writes go through the
 * Context inherited from BLManager, and modified entities are handed to Context.ApplyChanges or
 * DeleteObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.FingerReader;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Model;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Business manager whose queries are scoped by the Empresa and Sucursal given at construction;
    /// FilterEmpresaAndBorrados uses Empresa, and GetPuestoEmpleadoPorDefectoOExcepcionEnSucursal
    /// falls back to Sucursal.
    /// </summary>
    public class SeguridadCommonMgr : BLManager
    {
        #region Constructors

        /// <summary>
        /// The caller user, company and branch passed here become CallerUser, Empresa and Sucursal,
        /// which later methods read without further checks.
        /// </summary>
        public SeguridadCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #endregion

        /// <summary>
        /// Requires a caller user and returns every function the caller holds, one row per
        /// permission and role-function pair.
        /// </summary>
        public List<PermisoFuncionUsuario> GetAllPermisosUsuario()
        {
            if (CallerUser == null)
                throw new System.ArgumentNullException("CallerUser");

            return GetAllPermisosUsuario(CallerUser.ID);
        }

        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidad, bool recursivoEnEstructuraEmpresa, bool recursivoEnUnidadDeGestion, UnidadGestion unidadGestion = null)
        {
            // Unlike the parameterless GetAllPermisosUsuario there is no null check here, so
            // CallerUser must be set before calling.
            return UsuarioTienePermiso(nombrePermiso, entidad, recursivoEnEstructuraEmpresa, recursivoEnUnidadDeGestion, CallerUser.ID, unidadGestion);
        }

        /// <summary>
        /// Works from a permission list the caller has already built (for example by
        /// GetAllPermisosUsuario), so repeated checks avoid reloading the user. The function name
        /// is still resolved against FuncionSet on every call.
        /// </summary>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, bool recursivoEnEstructuraEmpresa, bool recursivoEnUnidadDeGestion, List<PermisoFuncionUsuario> permisosUsuario, UnidadGestion unidadGestion = null)
        {
            if (permisosUsuario == null)
                throw new System.ArgumentNullException("permisosUsuario");

            // FirstOrDefault on a long ID yields 0 when no Funcion has this name, which is why 0
            // is treated as not found. This check runs before the null check on the entity, so a
            // bad name reports first.
            var idFuncion = Context.FuncionSet.Where(x => x.Nombre == nombrePermiso).Select(x => x.IDFuncion).FirstOrDefault();
            if (idFuncion == 0)
                throw new ErrorDeProgramacionException(String.Format("No se encontró la función con nombre {0}", nombrePermiso));

            if (entidadFisica == null)
                throw new System.ArgumentNullException("entidadFisica");

            //cache de estructura de empresa y conseguir el tipo real de la entidad
            var c = Context.EmpresaSet.ToList(); //Consultamos para traer a memoria las empresas y crear el grafo en memoria...
            // Only Sucursal and Deposito instances are replaced by the copy loaded through Context
            // by ID; Single throws if that ID does not exist. Every other entity type is used as
            // passed in.
            if (typeof(Sucursal) == entidadFisica.GetType())
                entidadFisica = Context._EmptySucursalSet.Single(x => x.IDSucursal == entidadFisica.ID);
            else if (typeof(Deposito) == entidadFisica.GetType())
                entidadFisica = Context._DepositoSet.Single(x => x.IDDeposito == entidadFisica.ID);

            return UsuarioTiemePermiso(idFuncion, entidadFisica, recursivoEnEstructuraEmpresa, recursivoEnUnidadDeGestion, permisosUsuario, unidadGestion);
        }

        /// <summary>
        /// Batch form of the check: it returns one name/result pair per requested name, in input
        /// order and including duplicates. Names are resolved against permisosUsuario rather than
        /// FuncionSet, so a name the user has no row for yields false instead of throwing.
        /// </summary>
        public List<KeyValuePair<string, bool>> UsuarioTienePermisos(List<string> nombresPermisos,
            ISTEntity entidad,
            bool recursivoEnEstructuraEmpresa,
            bool recursivoEnUnidadDeGestion,
            List<PermisoFuncionUsuario> permisosUsuario,
            UnidadGestion unidadGestion = null)
        {
            if (permisosUsuario == null)
                throw new System.ArgumentNullException("permisosUsuario");
            if (entidad == null)
                throw new System.ArgumentNullException("entidad");

            //cache de estructura de empresa y conseguir el tipo real de la entidad
            var c = Context.EmpresaSet.ToList(); //Consultamos para traer a memoria las empresas y crear el grafo en memoria...
            if (typeof(Sucursal) == entidad.GetType())
                entidad = Context.EmptySucursalSet.Single(x => x.IDSucursal == entidad.ID);
            else if (typeof(Deposito) == entidad.GetType())
                entidad = Context.DepositoSet.Single(x => x.IDDeposito == entidad.ID);

            var kvs = new List<KeyValuePair<string, bool>>();

            foreach (var nombrePermiso in nombresPermisos)
            {
                // Only the first row with this function name supplies the IDFuncion; the full list
                // is still passed on so every row for that function is considered.
                var perm = permisosUsuario.Where(x => x.NombreFuncion == nombrePermiso).FirstOrDefault();
                if (perm != null)
                    kvs.Add(new KeyValuePair<string, bool>(nombrePermiso, UsuarioTiemePermiso(perm.IDFuncion, entidad, recursivoEnEstructuraEmpresa, recursivoEnUnidadDeGestion, permisosUsuario, unidadGestion)));
                else
                    kvs.Add(new KeyValuePair<string, bool>(nombrePermiso, false));
            }
            return kvs;
        }

        /// <summary>
        /// Core check shared by both public paths. The outer loop visits the entity and, when
        /// recursivoEnEstructuraEmpresa is set, each parent returned by GetParentEstructura until
        /// it returns null. For each entity, the inner loop tries the requested management unit
        /// and, when recursivoEnUnidadDeGestion is set, each UnidadGestionPadre. Example:
        /// unidadGestion U2 with parent U1 and a row for this entity scoped to U1. The U2 pass
        /// fails, the U1 pass matches, and the method returns true.
        /// </summary>
        private bool UsuarioTiemePermiso(long idFuncion, ISTEntity entidad, bool recursivoEnEstructuraEmpresa, bool recursivoEnUnidadDeGestion, List<PermisoFuncionUsuario> permisosUsuario, UnidadGestion unidadGestion = null)
        {
            while (entidad != null)
            {
                var enumEntidad = ConfiguracionCommonMgr.EstructuraToEntidad(entidad);
                var ug = unidadGestion;

                while (true)
                {
                    // -1 stands for "no management unit requested". It is also reached after
                    // climbing past the root unit, when ug becomes null.
                    var idUgconsultar = ug == null ? -1 : ug.IDUnidadGestion;

                    // A row scoped to a unit matches only when a unit is requested and the IDs are
                    // equal. A row without a unit matches any request. When no unit is requested
                    // (-1), rows of any unit match. So the final pass after climbing past the root
                    // unit accepts any row for this entity and function.
                    var matchEntidad = permisosUsuario.Where(f => f.Entidad == enumEntidad && f.IDEntidad == entidad.ID && f.IDFuncion == idFuncion &&
                        ((f.IDUnidadGestion != null && idUgconsultar != -1) ? (f.IDUnidadGestion == idUgconsultar) : true))
                        .Select(f => f.IDEntidad).FirstOrDefault();

                    // Success is detected through the projected IDEntidad being non-zero, so a row
                    // whose IDEntidad is 0 counts as no match.
                    if (matchEntidad != 0)
                        return true;

                    //Si se desea buscar en las unidadGestiones superiores, avanzamos a las unidades gestiones padres...
                    if (recursivoEnUnidadDeGestion)
                    {
                        // Ending on null means the pass with -1 has already run, which gives every
                        // unit-scoped row one last chance before moving up the structure.
                        if (ug == null)
                            break;
                        ug = ug.UnidadGestionPadre;
                    }
                    else
                        break;
                }

                // Without structure recursion only the entity itself is checked; setting it to
                // null ends the outer loop.
                if (recursivoEnEstructuraEmpresa)
                    entidad = ConfiguracionCommonMgr.GetParentEstructura(entidad);
                else
                    entidad = null;
            }

            return false;
        }

        /// <summary>
        /// Loads the user with their security permissions, roles and role functions; Single throws
        /// if idUsuario does not exist. Rows are built only for the requested function, then passed
        /// to the list overload, which resolves the name and runs the hierarchy walk.
        /// </summary>
        public bool UsuarioTienePermiso(string nombrePermiso, ISTEntity entidadFisica, bool recursivoEnEstructuraEmpresa, bool recursivoEnUnidadDeGestion, long idUsuario, UnidadGestion unidadGestion = null)
        {
            var u = Context.EmptyUsuarioSet.Include(x => x.PermisosSeguridad[0].Rol.Funciones).Single(x => x.IDUsuario == idUsuario);

            var idFunc = Context.FuncionSet.Where(x => x.Nombre == nombrePermiso).Select(x => x.IDFuncion).FirstOrDefault();
            if (idFunc == 0)
                throw new ErrorDeProgramacionException(String.Format(Messages.Seguridad_FuncionNombreNotFound, nombrePermiso));

            // One row per pair of the user's permission and the role function with this ID. The
            // unit ID is read from the UnidadGestion navigation, so a permission without a loaded
            // unit gives null.
            var permisosUsuario = u.PermisosSeguridad.SelectMany(p => p.Rol.Funciones, (p, func) => new { p, func })
                        .Where(a => a.func.IDFuncion == idFunc).Select(a => new PermisoFuncionUsuario
                        {
                            IDUsuario = u.IDUsuario,
                            NombreFuncion = a.func.Nombre,
                            IDFuncion = a.func.IDFuncion,
                            Entidad = a.p.Entidad,
                            IDEntidad = a.p.IDEntidad,
                            IDUnidadGestion = a.p.UnidadGestion == null ? (long?)null : a.p.UnidadGestion.IDUnidadGestion
                        }).ToList();

            return this.UsuarioTienePermiso(nombrePermiso, entidadFisica, recursivoEnEstructuraEmpresa, recursivoEnUnidadDeGestion, permisosUsuario, unidadGestion);
        }

        /// <summary>
        /// Flattens every permission and role-function pair into a row. For example, one permission
        /// on Sucursal 5 whose role has 3 functions yields 3 rows, all for Sucursal 5. Two
        /// permissions granting the same function produce duplicate function rows.
        /// </summary>
        public List<PermisoFuncionUsuario> GetAllPermisosUsuario(long idUsuario)
        {
            var u = Context.EmptyUsuarioSet.Include(x => x.PermisosSeguridad[0].Rol.Funciones).Single(x => x.IDUsuario == idUsuario);

            return u.PermisosSeguridad.SelectMany(p => p.Rol.Funciones, (p, func) =>
                    new PermisoFuncionUsuario
                        {
                            IDUsuario = u.IDUsuario,
                            NombreFuncion = func.Nombre,
                            IDFuncion = func.IDFuncion,
                            Entidad = p.Entidad,
                            IDEntidad = p.IDEntidad,
                            IDUnidadGestion = p.IDUnidadGestion
                        }).ToList();
        }

        /// <summary>
        /// Role-level counterpart of the permission check: it always climbs the whole parent
        /// structure and matches the role ID directly, without looking at functions or management
        /// units.
        /// </summary>
        internal bool UsuarioTieneRol(EntityID<Rol> rol, ISTEntity entidad, List<PermisoSeguridad> permisosSeguridadUsuario)
        {
            if (rol == null)
                throw new System.ArgumentNullException("rol");
            if (entidad == null)
                throw new System.ArgumentNullException("entidad");

            while (entidad != null)
            {
                var enumEntidad = ConfiguracionCommonMgr.EstructuraToEntidad(entidad);

                var permiso = permisosSeguridadUsuario
                    .Where(f => f.Entidad == enumEntidad && f.IDEntidad == entidad.ID && f.IDRol == rol.ID)
                    .FirstOrDefault();

                if (permiso != null)
                    return true;

                entidad = ConfiguracionCommonMgr.GetParentEstructura(entidad);
            }

            return false;
        }

        /// <summary>
        /// Both inputs are trimmed, so null arguments throw. The username is first compared with
        /// CodigoBarras, and only when no user of the company has that barcode are NombreUsuario
        /// and Password compared. Returns null when neither lookup finds a user.
        /// </summary>
        public Usuario GetUsuario(string username, string password)
        {
            Usuario usuarioExiste;
            username = username.Trim();
            password = password.Trim();

            //Checkeamos primero si se introdujo el codigo de barras...
            usuarioExiste = this.Context.UsuarioSet.FilterEmpresaAndBorrados(this.Empresa).Where(u => u.CodigoBarras == username).FirstOrDefault();

            if (usuarioExiste == null)
                usuarioExiste = this.Context.UsuarioSet.FilterEmpresaAndBorrados(this.Empresa).Where(u => u.NombreUsuario.Equals(username) && u.Password.Equals(password)).FirstOrDefault();

            return usuarioExiste;
        }

        #region Empleados y vendedores...

        /// <summary>
        /// Builds one deferred query from the given filters, runs it once, then fills document-type
        /// names and, optionally, thumbnails in memory. Name, surname and user name use
        /// case-insensitive starts-with matching; blank filters are left unapplied.
        /// </summary>
        public List<EmpleadoSelectionData> GetEmpleadosByFilter(
             string nombreUsuarioOrCodigoBarrasOrNumeroEmpleado
           , string nombre
           , string apellido
           , string documentoIdentidad
           , string user
           , long? idTipoEmpleado
           , bool? esVendedorMayorista
           , Zona zona
           , bool incluirFoto
           ,  bool soloHabilitados 
            )
        {
            var query = this.Context.EmptyEmpleadoSet
                .PropertyStartsWithUsingLikeIgnoreCase("Nombre", nombre)
                .PropertyStartsWithUsingLikeIgnoreCase("Apellido", apellido)
                .PropertyStartsWithUsingLikeIgnoreCase("User.NombreUsuario", user)
                .Where(e => !e.Borrado)
            ;
            if (soloHabilitados)
                query = query.Where(x => x.EmpleadoHabilitado);

            if (!documentoIdentidad.IsNullOrWhiteSpace())
            {
                // Matches the document stored either without a dash or with a dash before its last
                // character. For example, "1234567-8" and "12345678" both search for "12345678" or
                // "1234567-8". The input needs at least one character other than '-', otherwise
                // Substring receives a length of -1 and throws.
                documentoIdentidad = documentoIdentidad.Replace("-", "");
                var docIdConGuion = documentoIdentidad.Substring(0, documentoIdentidad.Length - 1) + "-" + documentoIdentidad.Substring(documentoIdentidad.Length - 1);
                query = query.Where(x => x.DocumentoIdentidad == documentoIdentidad || x.DocumentoIdentidad == docIdConGuion);
            }
            if (!nombreUsuarioOrCodigoBarrasOrNumeroEmpleado.IsNullOrWhiteSpace())
            {
                long nroEmpleado = 0;
                // A numeric value is tried as barcode or employee number, and a non-numeric value
                // as barcode or user name. A numeric user name is therefore not searched here.
                if (long.TryParse(nombreUsuarioOrCodigoBarrasOrNumeroEmpleado, out nroEmpleado))
                    query = query.Where(x => x.User.CodigoBarras == nombreUsuarioOrCodigoBarrasOrNumeroEmpleado || x.NumeroEmpleado == nroEmpleado);
                else
                    query = query.Where(x => x.User.CodigoBarras == nombreUsuarioOrCodigoBarrasOrNumeroEmpleado || x.User.NombreUsuario == nombreUsuarioOrCodigoBarrasOrNumeroEmpleado);
            }
            // Restricts the results to employees who have a Vendedor assigned to the given zone;
            // employees without a Vendedor drop out.
            if (zona != null)
                query = query.Where(x => x.Vendedor != null && x.Vendedor.IDZona == zona.ID);

            if (!idTipoEmpleado.IsNullOrMenos1())
                query = query.Where(x => x.IDTipoEmpleado == idTipoEmpleado);

            // true keeps only employees with a Vendedor, false only those without one, and null
            // applies no filter.
            if (esVendedorMayorista.HasValue)
                query = query.Where(x => (x.Vendedor != null) == esVendedorMayorista);

            // NombreZona falls back to an empty string when there is no Vendedor or zone. The
            // category name is set only when the category is enabled.
            var emps = query
                .Select(e => new EmpleadoSelectionData()
                {
                    ID = e.IDCliente,
                    NombreApellido = e.Nombre + " " + e.Apellido,
                    NumeroEmpleado = e.NumeroEmpleado,
                    DocumentoIdentidad = e.DocumentoIdentidad,
                    IDTipoDocumentoIdentidad = e.IDTipoDocIdentidad,
                    User = e.User,
                    TipoEmpleado = e.TipoEmpleado.Nombre,
                    ClasificacionClienteRetail = e.CategoriaCliente != null && e.CategoriaCliente.Habilitado ? e.CategoriaCliente.Nombre : null,
                    Vendedor = e.Vendedor,
                    NombreZona = e.Vendedor != null ? (e.Vendedor.Zona != null ? e.Vendedor.Zona.Nombre : "") : "",
                    Email = e.Email,
                    Borrado = e.Borrado,
                    EmpleadoHabilitado = e.EmpleadoHabilitado,
                    IDFoto = e.User.IDFoto,
                    FechaCreacion = e.FechaCreacion
                }).OrderBy(x => x.NumeroEmpleado).ToList();

            // All identity-document types are loaded into a dictionary keyed by ID. An employee
            // whose type ID is missing keeps TipoDocumentoIdentidad unset instead of failing.
            var tiposDocIdntidad = this.Context.EmptyTipoDocumentoIdentidadSet.ToDictionary(x => x.IDTipoDocumentoIdentidad);
            emps.ForEach(x =>
            {
                TipoDocumentoIdentidad tipDocIdent = null;
                tiposDocIdntidad.TryGetValue(x.IDTipoDocumentoIdentidad, out tipDocIdent);

                if (tipDocIdent != null)
                    x.TipoDocumentoIdentidad = tipDocIdent.Nombre;
            });

            if (incluirFoto)
            {
                // Thumbnails for all distinct photo IDs are fetched in one query. Every IDFoto
                // must have an Imagen row, because the dictionary indexer below throws
                // KeyNotFoundException otherwise.
                var idsImagenes = emps.Where(x => x.IDFoto.HasValue).Select(x => x.IDFoto).Distinct();
                var imagenes = this.Context.EmptyImagenSet.Where(x => idsImagenes.Contains(x.IDImagen)).Select(x => new
                {
                    x.IDImagen,
                    x.Thumbnail
                })
                .ToDictionary(x => x.IDImagen, x => new { x.IDImagen, x.Thumbnail });

                emps.Where(x => x.IDFoto.HasValue).ToList().ForEach(x => x.Thumbnail = imagenes[x.IDFoto.Value].Thumbnail);
            }
            return emps;
        }

        /// <summary>
        /// Lists the company's users who have an employee record, optionally filtered by user name,
        /// name or surname, employee type and enabled flag.
        /// </summary>
        public List<VendedorSelectionData> GetVendedoresSucursalByFilter(
             string nombreUsuario
           , string nombreApellido
           , long? idTipoEmpleado
           , bool soloHabilitados
            )
        {
            // nombreApellido matches when either Nombre or Apellido starts with it. The explicit
            // IDEmpresa comparison also drops users whose Empleado belongs to another company.
            var query = this.Context.UsuarioSet.FilterEmpresaAndBorrados(this.Empresa)
                .PropertiesWithORStartsWithUsingLikeIgnoreCase(nombreApellido, new[] {"Empleado.Nombre", "Empleado.Apellido"} )
                .PropertyStartsWithUsingLikeIgnoreCase("NombreUsuario", nombreUsuario)
                .Where(u => u.Empleado.IDEmpresa == (long?)this.Empresa.ID) //Solo usuarios de la empresa...
            ;
            // This equality narrows the starts-with filter above to an exact match, so a partial
            // user name only returns a user whose name is exactly that text.
            if (!nombreUsuario.IsNullOrWhiteSpace())
                query = query.Where(x => x.NombreUsuario == nombreUsuario);
            if (!idTipoEmpleado.IsNullOrMenos1())
                query = query.Where(x => x.Empleado.IDTipoEmpleado == idTipoEmpleado);
            if (soloHabilitados)
                query = query.Where(x => x.Empleado.EmpleadoHabilitado == true);

            return query.Select(u => new VendedorSelectionData()
                {
                    ID = u.IDUsuario,
                    NombreUsuario= u.NombreUsuario,
                    Nombre = u.Empleado.Nombre,
                    Apellido = u.Empleado.Apellido,
                    TipoEmpleado = u.Empleado.TipoEmpleado.Nombre,
                    NumeroEmpleado = u.Empleado.NumeroEmpleado,
                }).ToList();
        }
        #endregion

        /// <summary>
        /// A non-null id overrides every other filter, including soloHabilitados. Otherwise the
        /// text filters combine with AND, and nombre and apellido must match exactly.
        /// </summary>
        public List<UsuarioSelectionData> GetUsuariosByFilters(EntityID<Usuario> id, string nombreUsuarioOrNroEmpleadoOrCodigoBarras, string nombre
            , string apellido, bool soloHabilitados)
        {
            var query = this.Context.UsuarioSet.FilterEmpresaAndBorrados(this.Empresa).Select(u => u);

            if (id != null)
            {
                query = query.Where(x => x.IDUsuario == id.ID);
            }
            else
            {
                if (!nombreUsuarioOrNroEmpleadoOrCodigoBarras.IsNullOrWhiteSpace())
                {
                    //Si se ingresa solo un número, lo primero que hacemos es checar que el codigo de barras sea el mismo...
                    long nroEmpleado = 0;
                    // Numeric input is matched against barcode, employee number and user name;
                    // non-numeric input only against barcode and user name.
                    if (long.TryParse(nombreUsuarioOrNroEmpleadoOrCodigoBarras, out nroEmpleado))
                        query = query.Where(x => x.CodigoBarras == nombreUsuarioOrNroEmpleadoOrCodigoBarras || x.Empleado.NumeroEmpleado == nroEmpleado || x.NombreUsuario == nombreUsuarioOrNroEmpleadoOrCodigoBarras);
                    else
                        query = query.Where(x => x.CodigoBarras == nombreUsuarioOrNroEmpleadoOrCodigoBarras || x.NombreUsuario == nombreUsuarioOrNroEmpleadoOrCodigoBarras);
                }
                if (!nombre.IsNullOrWhiteSpace())
                    query = query.Where(x => x.Empleado.Nombre == nombre);
                if (!apellido.IsNullOrWhiteSpace())
                    query = query.Where(x => x.Empleado.Apellido == apellido);

                if (soloHabilitados)
                    query = query.Where(x => x.Empleado.EmpleadoHabilitado == true);
            }
            return query.Select(u => new UsuarioSelectionData()
            {
                ID = u.IDUsuario,
                NombreUsuario = u.NombreUsuario,
                Nombre = u.Empleado.Nombre,
                Apellido = u.Empleado.Apellido
            }).ToList();
        }

        /// <summary>
        /// Changes the caller's password. Blank old or new values are rejected with a
        /// BusinessException.
        /// </summary>
        public void CambiarClaveUsr(string oldPassword, string newPassword)
        {
            if (oldPassword.IsNullOrWhiteSpace())
                throw new BusinessException(Messages.CambioClaveUsr_ClaveViejaVacia, ExceptionType.Normal);
            if (newPassword.IsNullOrWhiteSpace())
                throw new BusinessException(Messages.CambioClaveUsr_ClaveNuevaVacia, ExceptionType.Normal);

            var usr = this.Context.EmptyUsuarioSet.Single(x => x.IDUsuario == CallerUser.ID);

            // The old password is accepted when it equals the stored value in any of four forms:
            // EncryptMD5 of the upper-cased text with either flag, the raw text, or the raw text
            // compared case-insensitively.
            if (StringUtils.EncryptMD5(oldPassword.ToUpper(), false) != usr.Password && StringUtils.EncryptMD5(oldPassword.ToUpper(), true) != usr.Password
                && oldPassword != usr.Password
                && oldPassword.ToUpper() != usr.Password.ToUpper() )
                throw new BusinessException(Messages.CambioClaveUsr_ClaveViejaIncorrecta, ExceptionType.Normal);

            // The new password is always stored as EncryptMD5 of its upper-cased text with the
            // flag set to true. Nothing is tracked or audited when that equals the stored value.
            newPassword = StringUtils.EncryptMD5(newPassword.ToUpper(), true);
            if (usr.Password != newPassword)
            {
                usr.StartTracking();
                usr.Password = newPassword;
                this.Context.AddAuditData(usr);
                Context.ApplyChanges(usr); 
            }
        }

        /// <summary>
        /// Renames the caller and replaces, clears or updates their photo. The name check is
        /// case-insensitive and excludes the caller, so changing only the letter case of one's own
        /// name is allowed. Returns the removed photo when imagen is null, otherwise null.
        /// </summary>
        public Imagen CambiarUsuarioYFoto(string username, Imagen imagen)
        {
            var usrExistente = this.Context.EmptyUsuarioSet.Where(x => x.NombreUsuario.ToUpper().Equals(username.ToUpper()) && x.IDUsuario != this.CallerUser.ID).FirstOrDefault();

            if (usrExistente != null)
                throw new BusinessException(Messages.Cambio_NombreUsuario.FormatString(username), ExceptionType.Validation);

            var usr = this.Context.EmptyUsuarioSet.Include(x => x.Foto).Single(x => x.IDUsuario == this.CallerUser.ID);

            Imagen fotoVieja = null;

            usr.StartTracking();

            if (usr.NombreUsuario != username)
                usr.NombreUsuario = username;

            if (imagen == null)
            {
                fotoVieja = usr.Foto;
                usr.Foto = null;
            }
            else if (imagen.IsNewEntity())
            {
                usr.Foto = imagen;
                Context.ApplyChanges(imagen);
            }
            else if (!imagen.Equals(usr.Foto))
            {
                usr.Foto.StartTracking();
                usr.Foto.Nombre = imagen.Nombre;
                usr.Foto.Descripcion = imagen.Descripcion;
                usr.Foto.Formato = imagen.Formato;
                usr.Foto.Img = imagen.Img;
                usr.Foto.Thumbnail = imagen.Thumbnail;
            }
            Context.ApplyChanges(usr);

            return fotoVieja;
        }


        /// <summary>
        /// Latest record by Entrada for this user at this branch, or null when there is none.
        /// </summary>
        public EntradaSalida GetUltimoRegistroEntradaSalida(EntityID<Usuario> usuario, EntityID<Sucursal> IDSucursal)
        {
            return GetUltimosRegistrosEntradaSalida(usuario, IDSucursal, 1).FirstOrDefault();
        }

        /// <summary>
        /// Records are sorted newest first by Entrada, then cut to cantidadRegistros; 0 gives an
        /// empty list.
        /// </summary>
        public List<EntradaSalida> GetUltimosRegistrosEntradaSalida(EntityID<Usuario> usuario, EntityID<Sucursal> IDSucursal, int cantidadRegistros)
        {
            if (usuario == null)
                throw new System.ArgumentNullException("usuario");
            if (IDSucursal == null)
                throw new System.ArgumentNullException("IDSucursal");

            return Context.EntradaSalidaSet.Include(x => x.TipoEmpleado).Where(x => x.IDUsuario == usuario.ID && x.IDSucursal == IDSucursal.ID)
                .OrderByDescending(x => x.Entrada).Take(cantidadRegistros).ToList();
        }

        /// <summary>
        /// A null sucursal or usuario becomes -1, which disables that filter. Both date bounds are
        /// inclusive and apply to Entrada only. soloActivas keeps records without a Salida.
        /// </summary>
        public List<EntradaSalida> GetEntradasSalidas(EntityID<Sucursal> sucursal, EntityID<Usuario> usuario, DateTime? fechaDesde, DateTime? fechaHasta, bool soloActivas)
        {
            var idSucursal = sucursal.GetIDOrMenos1IfNull();
            var idUsuario = usuario.GetIDOrMenos1IfNull();

            var query = this.Context.EntradaSalidaSet.Include(x => x.Usuario.Empleado).Include(x => x.TipoEmpleado)
                .Where(x => (idSucursal == -1 || x.IDSucursal == idSucursal) && (idUsuario == -1 || x.IDUsuario == idUsuario));

            if (fechaDesde.HasValue)
                query = query.Where(x => x.Entrada >= fechaDesde);

            if (fechaHasta.HasValue)
                query = query.Where(x => x.Entrada <= fechaHasta);

            if (soloActivas)
                query = query.Where(x => x.Salida == null);

            var result = query.OrderByDescending(x => x.Entrada).ToList();

            // Photos missing after the Include are filled from a single query over distinct IDs;
            // every IDFoto must exist in EmptyImagenSet for the indexer to succeed.
            var idsFotos = result.Where(x => x.Usuario.IDFoto.HasValue).Select(x => x.Usuario.IDFoto).Distinct().ToList();
            var fotos = this.Context.EmptyImagenSet.Where(x => idsFotos.Contains(x.IDImagen)).ToDictionary(x => x.IDImagen);

            result.Where(x => x.Usuario.IDFoto.HasValue).ToList().ForEach(x =>
                {
                    if (x.Usuario.Foto == null)
                        x.Usuario.Foto = fotos[x.Usuario.IDFoto.Value];
                });

            return result;
        }

        /// <summary>
        /// Open records of every user at the branch, with no date limits.
        /// </summary>
        public List<EntradaSalida> GetEntradasSalidasActivas(EntityID<Sucursal> sucursal)
        {
            return GetEntradasSalidas(sucursal, null, null, null, true);
        }


        /// <summary>
        /// Returns the TipoEmpleado of the first record whose interval covers fecha, with both ends
        /// inclusive. An open record covers any fecha from its Entrada on. Returns null when no
        /// record covers fecha.
        /// </summary>
        public TipoEmpleado GetPuestoEmpleado(EntityID<Usuario> idUsuario, EntityID<Sucursal> IDSucursal, DateTime fecha)
        {
            if (idUsuario == null)
                throw new System.ArgumentNullException("idEmpleado");
            if (IDSucursal == null)
                throw new System.ArgumentNullException("IDSucursal");

            var empSal = this.Context.EntradaSalidaSet.Include(x => x.TipoEmpleado).Where(x => x.IDUsuario == idUsuario.ID && x.IDSucursal == IDSucursal.ID).Where(x => x.Entrada <= fecha && (x.Salida == null || fecha <= x.Salida));

            return empSal.Select(x => x.TipoEmpleado).FirstOrDefault();
        }

        /// <summary>
        /// Creates a record after validation. With controlarRegistroAbierto, the previous record
        /// for the same user and branch must be closed, and, unless it is an absence record, its
        /// Salida must not be later than the new entrada.
        /// </summary>
        public void SaveEntradaSalida(EntityID<Usuario> usuario, EntityID<Sucursal> sucursal, DateTime entrada, DateTime? salida, EntityID<TipoEmpleado> IDTipoEmpleado
            , string ComentariosRegistro, bool controlarRegistroAbierto = true)
        {
            if (controlarRegistroAbierto)
            {
                var registroAnterior = GetUltimoRegistroEntradaSalida(usuario, sucursal);

                if (registroAnterior != null)
                {
                    if (registroAnterior.Salida == null)
                        throw new BusinessException(ExceptionsMsgs.EntradaSalida_RegistroPendiente, ExceptionType.Validation);
                    if (!registroAnterior.EsRegistroFalta && registroAnterior.Salida > entrada)//Si no se trata de un registro de falta, la salida anterior debe ser anterior a la entrada de este registro
                        throw new BusinessException(ExceptionsMsgs.EntradaSalida_HoraInvalida, ExceptionType.Validation);
                }
            }
            // Independently of the flag, rejects an entrada lying strictly inside any record of
            // this user, at any branch, that has no IDTipoEmpleado.
            var existeRegInCrescendoOEnMedio = Context.EmptyEntradaSalidaSet.Where(x => x.IDTipoEmpleado == null && x.IDUsuario == usuario.ID && x.Entrada < entrada && entrada < x.Salida.Value).Any();
            if (existeRegInCrescendoOEnMedio)
                throw new BusinessException(ExceptionsMsgs.EntradaSalida_RegistroDeFaltaExistente, ExceptionType.Validation);

            var es = new EntradaSalida()
            {
                Entrada = entrada,
                Salida = salida,
                IDSucursal = sucursal.ID,
                IDUsuario = usuario.ID,
                ComentariosRegistro = ComentariosRegistro.TrimOrEmpty(),
                IDTipoEmpleado = IDTipoEmpleado.GetIDOrNull()
            };
            // For an absence record the given salida is replaced. Salida becomes the ceiling of
            // the Entrada's day and Entrada its floor, both from DateTimeUtil. The ceiling is
            // taken before the next line overwrites Entrada.
            if (es.EsRegistroFalta) //En caso de que se trate de un registro de falta capamos las fechas en los tops del frame
            {
                es.Salida = DateTimeUtil.GetDateCeiling(es.Entrada); 
                es.Entrada = DateTimeUtil.GetDateFloor(es.Entrada);
            }
            this.Context.ApplyChanges(es);
        }

        /// <summary>
        /// Closes an open record. It throws if the record is missing, already has a Salida, or has
        /// an Entrada later than horaSalida; an equal time is allowed.
        /// </summary>
        public void SaveSalida(EntityID<EntradaSalida> registroEntrada, DateTime horaSalida, string ComentariosRegistro)
        {
            if (registroEntrada == null)
                throw new System.ArgumentNullException("registroEntrada");

            var entSal = Context.EmptyEntradaSalidaSet.Where(x => x.IDEntradaSalida == registroEntrada.ID).FirstOrDefault();
            if (entSal == null)
                throw new EntityNotFoundException(typeof(EntradaSalida), registroEntrada.ID);

            if (entSal.Salida != null)
                throw new BusinessException(String.Format(ExceptionsMsgs.EntradaSalida_RegistroCerrado, entSal.Salida), ExceptionType.Validation);

            if (entSal.Entrada > horaSalida)
                throw new BusinessException(ExceptionsMsgs.EntradaSalida_HoraInvalida, ExceptionType.Validation);

            entSal.Salida = horaSalida;
            // The separator is added only when both the existing and the new comments are
            // non-blank. For example, "A" plus " B " becomes "A || B".
            if (!entSal.ComentariosRegistro.IsNullOrWhiteSpace() && !ComentariosRegistro.IsNullOrWhiteSpace())
            {
                entSal.ComentariosRegistro += " || ";
            }
            if (!ComentariosRegistro.IsNullOrWhiteSpace())
                entSal.ComentariosRegistro += ComentariosRegistro.Trim();
            Context.ApplyChanges(entSal);
        }

        /// <summary>
        /// Deletes the record by ID and throws EntityNotFoundException when it does not exist.
        /// </summary>
        public void EliminarEntradaSalida(EntityID<EntradaSalida> registroEntrada)
        {
            if (registroEntrada == null)
                throw new System.ArgumentNullException("registroEntrada");

            var entSal = Context.EmptyEntradaSalidaSet.Where(x => x.IDEntradaSalida == registroEntrada.ID).FirstOrDefault();
            if (entSal == null)
                throw new EntityNotFoundException(typeof(EntradaSalida), registroEntrada.ID);

            this.Context.DeleteObject(entSal);
        }

        /// <summary>
        /// Reopens a record by clearing its Salida. This is allowed only for the latest record, by
        /// Entrada, of the same user at the same branch.
        /// </summary>
        public void EliminarSalida(EntityID<EntradaSalida> registroSalida)
        {
            if (registroSalida == null)
                throw new System.ArgumentNullException("registroSalida");

            var entSal = Context.EmptyEntradaSalidaSet.Where(x => x.IDEntradaSalida == registroSalida.ID).FirstOrDefault();
            if (entSal == null)
                throw new EntityNotFoundException(typeof(EntradaSalida), registroSalida.ID);

            var ultimoRegSal = this.GetUltimoRegistroEntradaSalida(new EntityID<Usuario>(entSal.IDUsuario), new EntityID<Sucursal>(entSal.IDSucursal));
            if (ultimoRegSal != null && !ultimoRegSal.Equals(entSal))
            {
                throw new BusinessException(ExceptionsMsgs.EntradaSalida_EliminarUltimaSalida, ExceptionType.Validation);
            }
            entSal.Salida = null;
        }

        /// <summary>
        /// Resolves an employee's position at a branch: sucursalOverride wins, otherwise the
        /// manager's Sucursal is used, and both null throws. An exception assignment in force now
        /// wins and is returned as Item1 with Item2 null. Otherwise Item1 is null and Item2 holds
        /// the fixed assignment or null.
        /// </summary>
        internal Tuple<SucursalEmpleadosVar, SucursalEmpleadosFijos> GetPuestoEmpleadoPorDefectoOExcepcionEnSucursal(EntityID<Empleado> empleadoID, Sucursal sucursalOverride = null)
        {
            var now = DateTime.Now;

            if (this.Sucursal == null && sucursalOverride == null)
                throw new System.ArgumentNullException("Sucursal");

            if (empleadoID == null)
                throw new System.ArgumentNullException("empleadoID");

            if (sucursalOverride == null)
                sucursalOverride = this.Sucursal;


            var puestosExcepcionales = Context.SucursalEmpleadosVarSet.Include(x => x.TipoEmpleado);
            // Both validity bounds are strict: the assignment must have started before now, and
            // any end must be later than now.
            var puestoExcepcion = puestosExcepcionales.Where(x => x.IDEmpleado == empleadoID.ID && x.IDSucursal == sucursalOverride.ID
                && x.VigenciaDesde < now
                && (x.VigenciaHasta == null || x.VigenciaHasta > now))
                .FirstOrDefault();


            if (puestoExcepcion != null)
                return new Tuple<SucursalEmpleadosVar, SucursalEmpleadosFijos>(puestoExcepcion, null);

            var puestoPorDefecto = Context.SucursalEmpleadosFijosSet.Include(x => x.TipoEmpleado).Where(x => x.IDEmpleado == empleadoID.ID && x.IDSucursal == sucursalOverride.ID).FirstOrDefault();

            return new Tuple<SucursalEmpleadosVar, SucursalEmpleadosFijos>(puestoExcepcion, puestoPorDefecto);
        }

        #region Autorizaciones...

        /// <summary>
        /// Null dates are widened to the extremes by GetDateFloorOrMinDate and
        /// GetDateCeilingOrMaxDate. The estado enum is compared as its stored int.
        /// </summary>
        public List<AutorizacionSelectionData> GetAutorizaciones(DateTime? fechaDesde, DateTime? fechaHasta, long? idUsuarioAutorizaAccion
            , long? idUsuarioAutorizaSistema, EstadoAuditoriaAutorizacion? estado)
        {
            fechaDesde = fechaDesde.GetDateFloorOrMinDate();
            fechaHasta = fechaHasta.GetDateCeilingOrMaxDate();

            var query = this.Context.EmptyAutorizacion.Where(aut => aut.Fecha >= fechaDesde && aut.Fecha <= fechaHasta);

            if (!idUsuarioAutorizaAccion.IsNullOrMenos1())
                query = query.Where(x => x.IDUsuarioAutorizaAccion == idUsuarioAutorizaAccion);
            if (!idUsuarioAutorizaSistema.IsNullOrMenos1())
                query = query.Where(x => x.IDUsuarioAutorizaSistema == idUsuarioAutorizaSistema);
            if (estado.HasValue)
                query = query.Where(x => x.EstadoAuditoria == (int)estado.Value);

            return query.Select(aut => new AutorizacionSelectionData()
            {
                ID = aut.IDAutorizacion,
                Entity = aut.Entidad,
                EntityID = aut.IDEntidad,
                Fecha = aut.Fecha,
                Sucursal = aut.POS.Sucursal.Nombre,
                UsuarioAutorizaAccion = aut.UsuarioAutorizaAccion.Empleado.Nombre + " " + aut.UsuarioAutorizaAccion.Empleado.Apellido,
                UsuarioAutorizaSistema = aut.UsuarioAutorizaSistema.Empleado.Nombre + " " + aut.UsuarioAutorizaSistema.Empleado.Apellido,
                TextoAutorizacion = aut.TextoAutorizacion,
                TextoAutorizacionUsuario = aut.TextoAutorizacionUsuario,
                POSNumero = aut.POS.Numero,
                EstadoAuditoriaAutorizacion = (EstadoAuditoriaAutorizacion)aut.EstadoAuditoria,
                ComentariosAuditoria = aut.ComentariosAuditoria,
                NombreUsuarioAuditoria = aut.UsuarioAuditoria.NombreUsuario
            })
            .ToList();
        }

        /// <summary>
        /// Marks the caller as the auditor and stores the new state as its int value together with
        /// the comments; throws EntityNotFoundException when the authorization does not exist.
        /// </summary>
        public void AuditarAutorizacion(EntityID<Autorizacion> autorizacionID, EstadoAuditoriaAutorizacion nuevoEstado, string comentarios)
        {
            var auto = this.Context.EmptyAutorizacion.Where(x => x.IDAutorizacion == autorizacionID.ID).FirstOrDefault();

            if (auto == null)
                throw new EntityNotFoundException(typeof (Autorizacion), autorizacionID.ID);

            auto.StartTracking();
            auto.IDUsuarioAuditoria = this.CallerUser.ID;
            auto.ComentariosAuditoria = comentarios;
            auto.EstadoAuditoria = (int) nuevoEstado;
            Context.ApplyChanges(auto);
        }
        #endregion
        #region finger print

        /// <summary>
        /// Rejects a fingerprint that matches any stored one, including the user's own fingers.
        /// Otherwise it updates this user's row for the finger, or creates one, storing the bytes
        /// as Base64.
        /// </summary>
        public void SaveFingerPrint(EntityID<Usuario> usuario, byte[] registro, int finger)
        {
            //verifico que la huella no este registrada

            var existing = SeguridadCommonMgr.GetUsuarioByMinuteae(Context, registro);
            if (existing != null) throw new BusinessException(String.Format(Messages.FingerPrint_YaRegistrada, existing.NombreUsuario), ExceptionType.Normal);


            var minutiae = this.Context.UsuarioMinutiaeSet.Where(x => x.IDUsuario == usuario.ID && x.NroDedo == finger).FirstOrDefault();

            if (minutiae != null)
            {
                minutiae.Valor = Convert.ToBase64String(registro);
            }
            else
            {
                minutiae = new UsuarioMinutiae()
                {
                    IDUsuario = usuario.ID,
                    Valor = Convert.ToBase64String(registro),
                    NroDedo = finger
                };
            }
            this.Context.ApplyChanges(minutiae);
        }

        /// <summary>
        /// Deleting a finger that has no stored record does nothing.
        /// </summary>
        public void DeleteFingerPrint(EntityID<Usuario> usuario, int finger)
        {
            var minutiae = this.Context.UsuarioMinutiaeSet.Where(x => x.IDUsuario == usuario.ID && x.NroDedo == finger).FirstOrDefault();
            if (minutiae == null)
                return;
            this.Context.DeleteObject(minutiae);
        }

        /// <summary>
        /// Scans the stored fingerprints in pages of 25 ordered by IDUsuario. The first record
        /// scoring above 80 returns its user, so the lowest matching user ID wins.
        /// </summary>
        public static Usuario GetUsuarioByMinuteae(MileLioEntities ctx, byte[] minuteae)
        {
            int page = 0;
            const int pageSize = 25;
            const int PUNTAJE_MATCH = 80;
            byte[] minutieFromDB;
            int puntaje;
            while (true)
            {
                var query = ctx.EmptyUsuarioMinutiaeSet
                    .Select(x => new
                    {
                        x.IDUsuario,
                        x.Valor
                    })
                    .OrderBy(x => x.IDUsuario).Skip(page).Take(pageSize).ToList();

                // page is a row offset for Skip, so successive pages start at 0, 25, 50 and so on.
                page += pageSize;
                foreach (var minTOComp in query)
                {
                    minutieFromDB = Convert.FromBase64String(minTOComp.Valor);
                    puntaje = FingerPrintReader.CompareFingerPrints(minuteae, minutieFromDB);

                    // A score of exactly 80 is not a match.
                    if (puntaje > PUNTAJE_MATCH)
                    {
                        return ctx.UsuarioSet.Where(u => u.IDUsuario == minTOComp.IDUsuario).FirstOrDefault();
                    }
                }
                // A short page ends the scan. When the row count is an exact multiple of 25, one
                // extra empty page is read before returning null.
                if (query.Count() < pageSize) return null;
            }
        }

        #endregion
    }
}
