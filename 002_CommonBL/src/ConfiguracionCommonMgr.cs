/*
 * Holds configuration services for a branch-scoped business layer. Parameter values are resolved
 * by climbing the structure chain Deposito → Sucursal → Empresa → GrupoComercial until an instance
 * is found. Per-POS printer mappings are stored as XML in a branch property, read back, and
 * validated against document types, numbering forms and installed printers. It also loads
 * extension assemblies from a configured folder into a process-wide type cache, and offers user
 * gadget storage, filtered selection lists for several catalogs, and database maintenance
 * commands. The extension types and the electronic-invoicing parameter dictionary are static, so
 * they are shared by every manager instance once built.
 */
namespace MileLio.Common.BL
{
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Properties;
    using MileLio.Commons.Utils;
    using MileLio.Entities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Objects;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Xml.Serialization;
    using MileLio.Common.BL.Model;
    using MileLio.Entities.Utils;
    using System.Xml;
    using MileLio.Common.Utils;
    using System.Text;

    /// <summary>
    /// Manager scoped by the caller user, Empresa and Sucursal given to BLManager; methods that
    /// need Empresa or Sucursal throw when the one they need is null.
    /// </summary>
    public class ConfiguracionCommonMgr : BLManager
    {
        /// <summary>
        /// Only forwards its arguments to BLManager; Empresa and Sucursal may be passed as null,
        /// and each method checks for the one it needs.
        /// </summary>
        [DebuggerStepThrough]
        public ConfiguracionCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        public Moneda GetMonedaLocal()
        {
            // The local currency is read from the Empresa row, so an Empresa is required.
            if (this.Empresa == null)
            {
                throw new ErrorDeProgramacionException("NO SE PUEDE OBTENER LA MONEDA LOCAL SI NO SE SETEA LA EMPRESA EN EL MANAGER");
            }
            // First throws if no EmptyEmpresaSet row matches the manager's Empresa ID.
            return Context.EmptyEmpresaSet.Where(x => x.IDEmpresa == this.Empresa.ID).Select(x => x.Moneda).First();
        }

        /// <summary>
        /// Resolves a parameter by its code for structure entity e; with recursivo the search
        /// climbs to parent entities until an instance is found, without it only e itself is
        /// checked and null is returned if it has none.
        /// </summary>
        public ParametroInst GetValorParametro(ISTEntity e, string codParametro, bool recursivo)
        {
            // Instanciaciones is loaded eagerly because the loop below filters them in memory at
            // each level.
            var param = Context.ParametroSet.Include(x => x.Instanciaciones).FirstOrDefault(p => p.Codigo == codParametro);
            if (param == null)
            {
                throw new ErrorDeProgramacionException(String.Format(ExceptionsMsgs.ParameterNotFound, codParametro));
            }
            // Example: recursivo true and e is a Sucursal with no instance; GetParentEstructura
            // moves to its Empresa, and if that has one it is returned; past GrupoComercial e
            // becomes null and the loop ends with null.
            while (e != null)
            {
                // An instance matches on both the entity kind and the entity ID, since IDs of
                // different structure levels may coincide.
                var entidad = EstructuraToEntidad(e);
                var pi = param.Instanciaciones.Where(p => p.Entidad == entidad && e.ID == p.IDEntidadSistema).FirstOrDefault();
                if (recursivo && pi == null)
                {
                    e = GetParentEstructura(e);
                }
                else
                {
                    // String and LOV values may not be loaded with the instance, so Valor is
                    // loaded on demand before returning.
                    if (pi != null && (pi.Parametro.TipoParametro == TipoParametro.String || pi.Parametro.TipoParametro == TipoParametro.LOV) && pi.Valor == null)
                    {
                        Context.LoadPropertiesIfNull(pi, x => x.Valor);
                    }
                    return pi;
                }
            }
            return null;
        }



        /// <summary>
        /// Same climb as the overload by code, but on an already loaded Parametro whose
        /// Instanciaciones must be populated, and without loading String or LOV values.
        /// </summary>
        public ParametroInst GetValorParametro(Parametro param, ISTEntity e, bool recursivo)
        {
            if (param == null)
            {
                throw new ArgumentNullException("param");
            }
            while (e != null)
            {
                var entidad = EstructuraToEntidad(e);
                var pi = param.Instanciaciones.Where(p => p.Entidad == entidad && e.ID == p.IDEntidadSistema).FirstOrDefault();
                if (recursivo && pi == null)
                {
                    e = GetParentEstructura(e);
                }
                else
                {
                    return pi;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the footer from the branch (climbing to Empresa and GrupoComercial) and splits it
        /// on '#'; with no parameter or a null Sucursal the result is an empty list.
        /// </summary>
        internal List<string> GetFacturaFooterLines()
        {
            var value = "";
            var param = this.GetValorParametro(Sucursal, ParametrosCodes.FACTURA_FOOTER, true);
            if (param != null)
            {
                 value = param.GetString();
                
            }
            // RemoveEmptyEntries drops gaps, e.g. "Gracias##Vuelva#" yields ["Gracias", "Vuelva"].
            List<string> lines = value.Split(new[] { "#" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            return lines;
        }


   
        /// <summary>
        /// Returns the electronic-invoicing connection string and, through _idEmpresa, the FE
        /// company ID; both must be present or a validation BusinessException is thrown.
        /// </summary>
        public string GetEFacturaConnectionString(MileLioEntities ctx, out int _idEmpresa)
        {
            // The manager is built on ctx, but the parameters come from the static cache filled by
            // GetParametrosFacturacionElectronica, so once that cache exists ctx is not queried
            // again.
            var pars = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetParametrosFacturacionElectronica();
            _idEmpresa = 0;
            // Concatenating with "" turns a null value into "", so a missing value fails TryParse
            // and leaves 0, which is rejected below.
            int.TryParse(pars[ParametrosCodes.FE_ID_EMPRESA] + "", out _idEmpresa);
            if (_idEmpresa == 0)
            {
                throw new BusinessException("No se pudo obtener el parámetro IDImpresaFE", ExceptionType.ValidationError);
            }
            // A direct cast: a non-string value would throw here, while a null value is caught by
            // the blank check.
            var connectionString = (string)pars[ParametrosCodes.FE_CONNECTION_STRING];
            if (connectionString.IsNullOrWhiteSpace())
            {
                throw new BusinessException("No se pudo obtener el parámetro ConnectionString", ExceptionType.ValidationError);
            }
            return connectionString;
        }


        /// <summary>
        /// Maps a structure entity to its Entidad enum value, which is how parameter instances
        /// record the level they belong to.
        /// </summary>
        public static Entidad EstructuraToEntidad(ISTEntity e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Only GrupoComercial, Empresa, Sucursal and Deposito are supported; any other
            // ISTEntity type is reported as a programming error.
            if (e is GrupoComercial)
            {
                return Entidad.GrupoComercial;
            }
            else if (e is Empresa)
            {
                return Entidad.Empresa;
            }
            else if (e is Sucursal)
            {
                return Entidad.Sucursal;
            }
            else if (e is Deposito)
            {
                return Entidad.Deposito;
            }
            else
            {
                throw new ErrorDeProgramacionException("No hay un valor correspondiente a la " + e.GetType() + "en el enum Entidad.");
            }
        }

        /// <summary>
        /// Returns the next level up the structure chain, or null for GrupoComercial, which ends
        /// the parameter climb.
        /// </summary>
        public static ISTEntity GetParentEstructura(ISTEntity e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            if (e is GrupoComercial)
            {
                return null;
            }
            else if (e is Empresa)
            {
                // The parent navigation property must already be loaded; a null one is treated as
                // unloaded data rather than as having no parent.
                if ((e as Empresa).GrupoComercial == null)
                {
                    throw new ErrorDeProgramacionException("Datos no cargados");
                }
                return (e as Empresa).GrupoComercial;
            }
            else if (e is Sucursal)
            {
                if ((e as Sucursal).Empresa == null)
                {
                    throw new ErrorDeProgramacionException("Datos no cargados");
                }
                return (e as Sucursal).Empresa;
            }
            else if (e is Deposito)
            {
                if ((e as Deposito).Sucursal == null)
                {
                    throw new ErrorDeProgramacionException("Datos no cargados");
                }
                return (e as Deposito).Sucursal;
            }
            else
            {
                throw new ErrorDeProgramacionException("No hay un valor correspondiente a la " + e.GetType() + "en el enum Entidad.");
            }
        }

        /// <summary>
        /// Validates the mapping first, so an invalid configuration throws before anything is
        /// written, then stores it as XML for this branch and POS.
        /// </summary>
        public void SaveMapeoImpresoraLocal(List<MapeoImpresoraLocal> mapa, EntityID<POS> idPos)
        {
            CheckConfiguracionImpresoras(idPos, mapa);
            if (Sucursal == null) throw new ArgumentNullException("Sucursal");


            // primero serializamos el docuemtno a guardar.
            var xmlS = new XmlSerializer(typeof(List<MapeoImpresoraLocal>));
            // The serializer writes UTF-8 bytes into the memory stream, which are then decoded
            // back into a string for storage.
            var ms = new System.IO.MemoryStream();
            var w = new XmlTextWriter(ms, Encoding.UTF8);
            xmlS.Serialize(w, mapa);
            ms = (MemoryStream)w.BaseStream;
            // UTF8Encoding.GetString decodes the raw bytes; any byte-order mark written by the
            // writer is kept as a character.
            var docXML = UTF8ByteArrayToString(ms.ToArray());
            // Removes that exact XML declaration text when present, so only the serialized list is
            // stored.
            docXML = docXML.Replace(@"<?xml version=""1.0"" encoding=""utf-8""?>", "");
            // Closing failures are only logged so they cannot prevent the save below.
            try
            {
                ms.Close();
                w.Close();
            }
            catch (Exception e)
            {
                LogHelper.LogUnhandledException(e);
            }
            // The property is keyed by name, Sucursal ID and POS ID; GetMapeoImpresoraLocal reads
            // the same key.
            Context.SavePropiedadSucursal("PROPIEDAD_SUCURSAL_MAPEO_IMPRESORAS", docXML, Sucursal.ID, idPos.ID);
        }

        /// <summary>
        /// Decodes bytes as UTF-8 with a default UTF8Encoding instance.
        /// </summary>
        private string UTF8ByteArrayToString(Byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        /// <summary>
        /// Encodes the XML string back to UTF-8 bytes so the XmlSerializer can read it from a
        /// stream.
        /// </summary>
        private Byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

        /// <summary>
        /// Tells whether the form's document type prints on roll paper; an empty mapping is a
        /// configuration error, while a form missing from the mapping simply yields false.
        /// </summary>
        public bool IsImpresionRollo(EntityID<FormularioNumerador> idFormulario, EntityID<POS> pos)
        {
            var mapa = this.GetMapeoImpresoraLocal(pos);
            if (mapa == null || mapa.IsEmpty())
            {
                throw new BusinessException("Mapeo no definido", ExceptionType.BadConfiguration);
            }

            var mapeoForm = mapa.Where(x => x.IDImpresoraVirtual == idFormulario.ID).FirstOrDefault();
            if (mapeoForm == null) return false;

            // First throws if the mapped document type no longer exists.
            var tipoDoc = Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == mapeoForm.IDTipoDocumento).First();

            return tipoDoc.ImpresionEnRollo;

        }


        /// <summary>
        /// Reads this POS's printer mapping from the branch property; a blank property gives an
        /// empty list, so callers get an empty list instead of null for an unconfigured POS.
        /// </summary>
        public List<MapeoImpresoraLocal> GetMapeoImpresoraLocal(EntityID<POS> pos)
        {
            if (Sucursal == null)
                throw new ArgumentNullException("Sucursal");

            if (pos == null) throw new ArgumentNullException("pos");

            string xmlMapeo = Context.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_MAPEO_IMPRESORAS", Sucursal.ID, pos.ID, false);

            if (xmlMapeo.IsNullOrWhiteSpace())
            {
                return new List<MapeoImpresoraLocal>();
            }
            // A leading '?' is stripped before deserializing.
            if (xmlMapeo.StartsWith("?")) xmlMapeo = xmlMapeo.Substring(1);

            var xmlDocument = new XmlSerializer(typeof(List<MapeoImpresoraLocal>));
            var ms = new System.IO.MemoryStream(StringToUTF8ByteArray(xmlMapeo));
            var res = xmlDocument.Deserialize(ms) as List<MapeoImpresoraLocal>;
            try
            {
                ms.Close();
            }
            catch (Exception e)
            {
                LogHelper.LogUnhandledException(e);
            }
            return res;
        }

        /// <summary>
        /// Finds the mapping entry for a document type; returns null when the type is not mapped,
        /// and when several entries match only the first is used.
        /// </summary>
        public MapeoImpresoraLocal FindMapeoImpresoraLocal(EntityID<TipoDocumento> idTipoDocumento, EntityID<POS> idPos)
        {
            var mapa = this.GetMapeoImpresoraLocal(idPos);
            return mapa.Where(x => x.IDTipoDocumento == idTipoDocumento.ID).FirstOrDefault();
        }

        /// <summary>
        /// Same as the overload by document type, but matches on the virtual printer (form) ID.
        /// </summary>
        public MapeoImpresoraLocal FindMapeoImpresoraLocal(EntityID<FormularioNumerador> idFormulario, EntityID<POS> idPos)
        {
            var mapa = this.GetMapeoImpresoraLocal(idPos);
            return mapa.Where(x => x.IDImpresoraVirtual == idFormulario.ID).FirstOrDefault();
        }

        /// <summary>
        /// Validates a printer mapping, loading the stored one when none is passed, and returns it
        /// unchanged; each rule violation throws a ValidationError BusinessException.
        /// </summary>
        public List<MapeoImpresoraLocal> CheckConfiguracionImpresoras(EntityID<POS> idPos, List<MapeoImpresoraLocal> mapa = null)
        {

            if (mapa == null) mapa = GetMapeoImpresoraLocal(idPos);

            // All document types are loaded once so the grouping checks below run in memory.
            var tipoDocs = Context.EmptyTipoDocumentoSet.ToList();


            foreach (var m in mapa)
            {
                #region COMIENZO COMPROBACIONES 

                // A mapped virtual printer must correspond to an existing numbering form.
                if (m.IDImpresoraVirtual.HasValue && !Context.EmptyFormularioNumeradorSet.Any(x => x.IDImpresora == m.IDImpresoraVirtual))
                    throw new BusinessException(String.Format(Messages.ConfiguracionImpresoras_IDImpresoraNotFound, m.IDImpresoraVirtual), ExceptionType.ValidationError);


                // Ordinary entries must reference an existing document type; special printer
                // entries may not.
                if (m.IsImpresoraEspecial == false && !Context.EmptyTipoDocumentoSet.Any(x => x.IDTipoDocumento == m.IDTipoDocumento))
                    throw new BusinessException(String.Format(Messages.ConfiguracionImpresoras_IDTipoDocNotFound, m.IDTipoDocumento), ExceptionType.ValidationError);


                // A special printer entry must use customized or report printing.
                if (m.IsImpresoraEspecial && !m.IsImpresionCustomizada && !(m.IsImpresionReporte))
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Impresion, ExceptionType.ValidationError);

                // obtengo el tipo de doc 
                if (m.IDTipoDocumento > 0)
                {
                    TipoDocumento tipoDoc = tipoDocs.Where(x => x.ID == m.IDTipoDocumento).FirstOrDefault();
                    // A non-manual document on an ordinary entry must also use customized or
                    // report printing.
                    if (!tipoDoc.Manual && m.IsImpresoraEspecial == false && !m.IsImpresionCustomizada && !m.IsImpresionReporte)
                        throw new BusinessException(Messages.ConfiguracionImpresoras_Impresion, ExceptionType.ValidationError);
                }


                // verifico que la impresera este en el sistema o que se llame Impresora Fiscal
                bool existImpreActivaEnSist = m.NombreImpresoraSistema.IsNullOrWhiteSpace() ? true : false;
                foreach (string nombreImp in PrinterSettings.InstalledPrinters)
                {
                    if (nombreImp == m.NombreImpresoraSistema)
                    {
                        existImpreActivaEnSist = true;
                        break;
                    }
                }
                // The name "Impresora Fiscal" is accepted even when no such printer is installed.
                if (existImpreActivaEnSist == false && m.NombreImpresoraSistema != "Impresora Fiscal")
                    throw new BusinessException(String.Format(Messages.ConfiguracionImpresoras_SystemImpresoraNotFound, m.NombreImpresoraSistema), ExceptionType.ValidationError);

                #endregion


            }

            // un formulario no se puede repetir en las impresoras
            var agruparPorImpSis = from m in mapa
                                   group m by m.IDImpresoraVirtual into g
                                   select new
                                   {
                                       // Groups entries by form: each group pairs the form ID with
                                       // the document types joined from its entries and the
                                       // distinct system printer names they use.
                                       ImpresoraVirtual = g.Key,
                                       TiposDocumentos = (from tipoDoc in tipoDocs
                                                          from x in g
                                                          where x.IDTipoDocumento == tipoDoc.IDTipoDocumento
                                                          select tipoDoc),
                                       ImpresorasSistema = (from x in g
                                                            select x.NombreImpresoraSistema).Distinct()
                                   };

            // Groups without a form ID are skipped here; each form must have all its documents on
            // roll or all off roll, and exactly one system printer name.
            foreach (var x in agruparPorImpSis.ToList().Where(x => x.ImpresoraVirtual.HasValue))
            {
                if (x.TiposDocumentos.Select(q => q.ImpresionEnRollo).Distinct().Count() > 1)
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Formulario_ConYSinImpRollo, ExceptionType.ValidationError);

                // Null and empty names count as distinct values, so an entry with null and another
                // with "" in the same form also fail.
                if (x.ImpresorasSistema.Count() > 1)
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Formulario_ImpresoraAsignadaMasUnFormulario, ExceptionType.ValidationError);
            }

            // un formulario con un doc fiscal no puede tener otros docs asociados

            foreach (var x in agruparPorImpSis.ToList().Where(x => x.TiposDocumentos.Any(y => y.Fiscal)))
            {
                // The count is over joined entries, so two entries mapping the same fiscal
                // document to one form also count as 2 and throw; this check includes the group
                // with no form ID.
                if (x.TiposDocumentos.Count() > 1)
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Formulario_FiscalRepetido, ExceptionType.ValidationError);
            }


            // una impresora sistema no se puede pasar para imprimir en rollo y no en rollo
            var agruparPorImpreSistema = from m in mapa
                                         where m.NombreImpresoraSistema != null && m.NombreImpresoraSistema != ""
                                         group m by m.NombreImpresoraSistema into g
                                         select new
                                         {
                                             // Entries with no system printer name are left out of
                                             // the per-printer rules.
                                             ImpresorasSistema = g.Key,
                                             TiposDocumentos = (from tipoDoc in tipoDocs
                                                                from x in g
                                                                where x.IDTipoDocumento == tipoDoc.IDTipoDocumento
                                                                select tipoDoc)
                                         };

            // This query is deferred and is evaluated again by each loop.
            foreach (var x in agruparPorImpreSistema)
            {
                // A system printer cannot receive both roll and non-roll documents.
                if (x.TiposDocumentos.Select(q => q.ImpresionEnRollo).Distinct().Count() > 1)
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Imresora_ConYSinImpRollo, ExceptionType.ValidationError);

            }

            // una impresora sistema no puede tener documentos correlativos y no correlativos
            foreach (var x in agruparPorImpreSistema)
            {
                // A system printer cannot mix documents whose PreImpresoCorrelativo values differ.
                if (x.TiposDocumentos.Select(q => q.PreImpresoCorrelativo).Distinct().Count() > 1)
                    throw new BusinessException(Messages.ConfiguracionImpresoras_Imresora_CorrelativoYNoCorrelativo, ExceptionType.ValidationError);

            }


            return mapa;
        }

        /// <summary>
        /// Reports whether a document type can be printed from this POS; reason is always assigned,
        /// empty on success and a formatted message naming the document otherwise.
        /// </summary>
        public bool CanPrint(TipoDocumento tipoDocumento, out string reason, EntityID<POS> idPos
            )
        {
            if (tipoDocumento == null) throw new ArgumentNullException("tipoDocumento");

            var mapeoImpresora = FindMapeoImpresoraLocal(tipoDocumento.GetEntityID(), idPos);
            if (mapeoImpresora == null)
            {
                reason = StringUtils.FormatString(Messages.BadPrinterConfiguration_MapeoNotFound, tipoDocumento.Nombre);
                return false;
            }

            // Fiscal documents need port, serial number and model all filled in.
            if (tipoDocumento.Modo == ModoTipoDocumento.Fiscal &&
                (mapeoImpresora.PuertoImpresora.IsNullOrWhiteSpace() || mapeoImpresora.NumeroSerieImpresora.IsNullOrWhiteSpace() || mapeoImpresora.ModeloImpresora.IsNullOrWhiteSpace()))
            {
                reason = StringUtils.FormatString(Messages.BadPrinterConfiguration_Fiscal_NoSeriePuertoModelo, tipoDocumento.Nombre);
                return false;
            }

            // Non-fiscal documents need a system printer name.
            if (tipoDocumento.Modo == ModoTipoDocumento.NoFiscal && mapeoImpresora.NombreImpresoraSistema.IsNullOrWhiteSpace())
            {
                reason = StringUtils.FormatString(Messages.BadPrinterConfiguration_Normal_NoImpresora, tipoDocumento.Nombre);
                return false;
            }

            // Every mode also needs a numbering form matching the mapping's virtual printer ID.
            var formulario = Context.EmptyFormularioNumeradorSet.Where(x => x.IDImpresora == mapeoImpresora.IDImpresoraVirtual).FirstOrDefault();
            if (formulario == null)
            {
                reason = StringUtils.FormatString(Messages.BadPrinterConfiguration_NoFormulario, tipoDocumento.Nombre);
                return false;
            }

            reason = "";
            return true;
        }

        /// <summary>
        /// Looks up the entry mapped to the fixed document-type ID -1000 and requires a system
        /// printer name on it.
        /// </summary>
        public bool CanPrintTicketCambio(long idPos)
        {
            var mapeoImpresora = FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(-1000L), new EntityID<POS>(idPos));
            if (mapeoImpresora == null || mapeoImpresora.NombreImpresoraSistema.IsNullOrWhiteSpace())
                return false;

            return true;
        }

        /// <summary>
        /// Same check as CanPrintTicketCambio but for the fixed document-type ID -2000.
        /// </summary>
        public bool CanPrintVoucherTC(long idPos)
        {
            var mapeoImpresora = FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(-2000L), new EntityID<POS>(idPos));
            if (mapeoImpresora == null || mapeoImpresora.NombreImpresoraSistema.IsNullOrWhiteSpace())
                return false;

            return true;
        }

        /// <summary>
        /// Returns the entry for document-type ID -1000, the same key CanPrintTicketCambio checks,
        /// or null.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraTicketCambio(long idPos)
        {
            return FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(-1000L), new EntityID<POS>(idPos));
        }

        /// <summary>
        /// Returns the entry for document-type ID -2000, the same key CanPrintVoucherTC checks, or
        /// null.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraVouchersTC(long idPos)
        {
            return FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(-2000L), new EntityID<POS>(idPos));
        }

        /// <summary>
        /// Returns the entry for the fixed document-type ID -3000, or null.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraEtiquetas(long idPos)
        {
            return FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(-3000L), new EntityID<POS>(idPos));
        }

        /// <summary>
        /// Loads the caller's gadget windows with their gadgets and menu image included.
        /// </summary>
        public List<GadgetWindowUsuario> GetUserGadegtWindows()
        {
            var res = Context.GadgetWindowUsuarioSet
                .Include(x => x.GadgetsUsuario)
                .Include(x => x.ImagenMenu)
                .Where(x => x.Usuario.IDUsuario == CallerUser.IDUsuario).ToList();
            return res;
        }
        public GadgetWindowUsuario CreateNewGadgetWindow()
        {
            // With no OrderBy, "last" is the last row in the order the database returns.
            var lastWindow = Context.GadgetWindowUsuarioSet.Where(x => x.Usuario.IDUsuario == CallerUser.IDUsuario).ToList().LastOrDefault();
            int numero = 1;
            // Example: if the last window's Numero is 3, the new one is number 4 named "Gadgets
            // 4"; with no window, or a last Numero of -1111, it starts at 1.
            if (lastWindow != null && lastWindow.Numero != -1111) numero = lastWindow.Numero + 1;
            // The window is only built here; this method does not call ApplyChanges or save it.
            return new GadgetWindowUsuario()
            {
                Numero = numero,
                Nombre = "Gadgets " + numero,
                Usuario = this.CallerUser
            };
        }

        /// <summary>
        /// ApplyChanges brings the window into the context so DeleteObject can mark it; nothing is
        /// saved here.
        /// </summary>
        public void DeleteUserGadegtWindow(GadgetWindowUsuario window)
        {
            Context.ApplyChanges(window);
            Context.DeleteObject(window);
        }


        /// <summary>
        /// NaN sizes become 0 before the gadget is applied to the context; a new gadget is stamped
        /// with its type and the caller as owner.
        /// </summary>
        public void SaveUserGadget(GadgetUsuario e, GadgetType type)
        {
            try
            {
                if (Double.IsNaN(e.Height)) e.Height = 0;
                if (Double.IsNaN(e.Width)) e.Width = 0;


                if (e.IsNewEntity())
                {
                    e.GadgetType = type;
                    e.IDUsuario = CallerUser.ID;
                }

                Context.ApplyChanges(e);
            }
            catch (OptimisticConcurrencyException)
            {
                throw new ConcurrencyException(e, null);
            }
        }

        public List<GadgetUsuario> GetUserGadgets(GadgetType type, int? pagina = null)
        {
            // The type is compared as an int because the stored column tGadgetType holds the
            // enum's numeric value.
            var t = (int)type;
            if (!pagina.HasValue)
            {
                return Context.GadgetUsuarioSet.Where(x => x.IDUsuario == CallerUser.IDUsuario && x.tGadgetType == t).ToList();
            }
            else
            {
                return Context.GadgetUsuarioSet.Where(x => x.IDUsuario == CallerUser.IDUsuario && x.tGadgetType == t && x.Pagina == pagina.Value).ToList();
            }
        }

        /// <summary>
        /// Updates the stored settings of a gadget found by ID or by user, gadget and type; returns
        /// null when none exists and saves nothing itself.
        /// </summary>
        public GadgetUsuario SaveGadgetSettings(Empresa empresa, Usuario usuario, long gadgetID, long gadgetUsuarioID, string settings, GadgetType type)
        {
            var gadgetUsuario = GetGadgetUsuario(empresa, usuario, gadgetID, gadgetUsuarioID, type);
            if (gadgetUsuario != null)
            {
                // Settings is assigned only when it differs, so an unchanged value leaves the
                // property untouched.
                if (gadgetUsuario.Settings == null || !gadgetUsuario.Settings.Equals(settings))
                    gadgetUsuario.Settings = settings;
            }
            return gadgetUsuario;
        }
        private GadgetUsuario GetGadgetUsuario(Empresa empresa, Usuario usuario, long gadgetID, long gadgetUsuarioID, GadgetType type)
        {
            // A positive gadgetUsuarioID wins; otherwise the gadget is found by user, ImplGadget
            // and type, and empresa is not used.
            if (gadgetUsuarioID > 0)
                return Context.GadgetUsuarioSet.FirstOrDefault(x => x.IDGadgetUsuario == gadgetUsuarioID);
            var t = (int)type;
            return Context.GadgetUsuarioSet.Where(g => g.IDUsuario == usuario.IDUsuario
                                                        && g.ImplGadget == gadgetID
                                                        && g.tGadgetType == t).FirstOrDefault();
        }

        /// <summary>
        /// Lists images of a category (its enum name stored in Dato4), optionally with an exact
        /// name; a blank name returns the whole category.
        /// </summary>
        public List<ImagenSelectionData> GetImagenesByNombre(CategoriaImagen categoria, string nombre)
        {
            // The blank check is computed before the query so it enters the filter as a constant.
            var emptyNombre = string.IsNullOrWhiteSpace(nombre);
            var cat = categoria.ToString();
            var res = Context.ImagenSet.FilterEmpresaAndBorrados(this.Empresa)
                .Where(i => i.Dato4 == cat && (emptyNombre || i.Nombre == nombre))
                .Select(i => new ImagenSelectionData()
                {
                    ID = i.IDImagen,
                    Nombre = i.Nombre,
                    Descripcion = i.Descripcion,
                    CategoriaStr = i.Dato4,
                    Img = i.Thumbnail,
                    Thumbnail = i.Thumbnail,
                    Formato = (FormatoImagen)i.tFormato
                }).ToList();
            return res;
        }

        public Byte[] GetFullSizeImage(long imageID)
        {
            // Returns null when no image has that ID.
            return Context.EmptyImagenSet.Where(i => i.IDImagen == imageID).Select(i => i.Img).FirstOrDefault();
        }

        public Byte[] GetThumbnailImage(long imageID)
        {
            return Context.EmptyImagenSet.Where(i => i.IDImagen == imageID).Select(i => i.Thumbnail).FirstOrDefault();
        }

        /// <summary>
        /// Both filters are exact matches, and a blank one is ignored; results are limited to the
        /// Empresa and exclude deleted rows.
        /// </summary>
        public List<AreaSelectionData> GetAreasByFilters(string codigo, string nombre)
        {
            var emptyCodigo = string.IsNullOrWhiteSpace(codigo);
            var emptyNombre = string.IsNullOrWhiteSpace(nombre);
            var res = Context.AreaSet.FilterEmpresaAndBorrados(this.Empresa)
                .Where(a => (emptyCodigo || a.Codigo == codigo) && (emptyNombre || a.Nombre == nombre))
                .Select(a => new AreaSelectionData()
                {
                    ID = a.IDArea,
                    Codigo = a.Codigo,
                    Nombre = a.Nombre
                }).ToList();
            return res;
        }

        /// <summary>
        /// A blank falla returns all faults of the Empresa; otherwise the match is exact.
        /// </summary>
        public List<FallaMercaderiaSelectionData> GetFallasByFilters(string falla)
        {
            var emptyFalla = string.IsNullOrWhiteSpace(falla);
            var res = Context.FallaMercaderiaSet.FilterEmpresaAndBorrados(this.Empresa)
                .Where(a => (emptyFalla || a.Falla == falla)).Select(a => new FallaMercaderiaSelectionData()
                {
                    ID = a.IDFallaSKU,
                    Falla = a.Falla,
                    Tipo = a.TipoFalla.Nombre
                }).ToList();
            return res;
        }

        /// <summary>
        /// A non-blank text matches records whose Nombre or Codigo starts with it, ignoring case.
        /// </summary>
        public List<TemporadaSelectionData> GetTemporadasByFilters(string nombreOCodigo)
        {
            var t = Context.TemporadaSet.FilterEmpresaAndBorrados(this.Empresa);
            if (!nombreOCodigo.IsNullOrWhiteSpace())
            {
                t = t.PropertiesWithORStartsWithUsingLikeIgnoreCase(nombreOCodigo, "Nombre", "Codigo");
            }
            var res = t.Select(a => new TemporadaSelectionData()
                {
                    ID = a.IDTemporada,
                    Codigo = a.Codigo,
                    Nombre = a.Nombre
                }).ToList();
            return res;
        }

        /// <summary>
        /// Exact, optional matches on code and name, as in GetAreasByFilters.
        /// </summary>
        public List<MonedaSelectionData> GetMonedasByFilters(string codigo, string nombre)
        {
            var emptyCodigo = string.IsNullOrWhiteSpace(codigo);
            var emptyNombre = string.IsNullOrWhiteSpace(nombre);
            var res = Context.MonedaSet.FilterEmpresaAndBorrados(this.Empresa)
                .Where(a => (emptyCodigo || a.Codigo == codigo) && (emptyNombre || a.Nombre == nombre))
                .Select(a => new MonedaSelectionData()
                {
                    ID = a.IDMoneda,
                    Codigo = a.Codigo,
                    Nombre = a.Nombre,
                    Simbolo = a.Simbolo
                }).ToList();
            return res;
        }

        /// <summary>
        /// Code and name are prefix filters ignoring case; a null tax number becomes -1, and any
        /// negative value disables that filter.
        /// </summary>
        public List<ProveedorSelectionData> GetProveedoresByFilters(string codigo, string nombre, long? numRegImpositivo)
        {
            var numReg = numRegImpositivo.HasValue ? numRegImpositivo.Value : -1;
            var res = Context.ProveedorSet
                .FilterEmpresaAndBorrados(this.Empresa)
                .PropertyStartsWithUsingLikeIgnoreCase("Codigo", codigo)
                .PropertyStartsWithUsingLikeIgnoreCase("Nombre", nombre)
                .Where(a =>(numReg < 0 || a.NumRegImpositivo == numReg))
                .Select(a => new ProveedorSelectionData()
                {
                    ID = a.IDProveedor,
                    Codigo = a.Codigo,
                    Nombre = a.Nombre,
                    NumRegImp = a.NumRegImpositivo != null ? a.NumRegImpositivo : null
                }).ToList();
            return res;
        }

        /// <summary>
        /// Marks a supplier for deletion only when no orders or pedidos reference it; a missing ID
        /// throws EntityNotFoundException.
        /// </summary>
        internal void DeleteProveedor(EntityID<Proveedor> IDProveedor)
        {
            if (IDProveedor == null)
                throw new ArgumentNullException("entityID");

            var p = Context.ProveedorSet.Where(x => x.IDProveedor == IDProveedor.ID).FirstOrDefault();

            if (p == null)
                throw new EntityNotFoundException(typeof(Proveedor), IDProveedor.ID);

            if (Context.EmptyOrdenSet.Where(x => x.IDProveedor == IDProveedor.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ConfiguracionCommonMgr_DeleteProveedor_Ordenes, ExceptionType.ValidationError);

            if (Context.EmptyPedidoSet.Where(x => x.IDProveedor == IDProveedor.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ConfiguracionCommonMgr_DeleteProveedor_Pedidos, ExceptionType.ValidationError);

            Context.DeleteObject(p);
        }

        /// <summary>
        /// Exact, optional match on name, as in GetFallasByFilters.
        /// </summary>
        public List<TalleriaSelectionData> GetTalleriasByFilters(string nombre)
        {
            var emptyNombre = string.IsNullOrWhiteSpace(nombre);
            var res = Context.TalleriaProductoSet.FilterEmpresaAndBorrados(this.Empresa)
                .Where(a => (emptyNombre || a.Nombre == nombre))
                .Select(a => new TalleriaSelectionData()
                {
                    ID = a.IDTalleria,
                    Nombre = a.Nombre,
                    Talles = a.Talles
                }).ToList();
            return res;
        }

        /// <summary>
        /// With an Empresa, only banks of its country are listed; without one every country is
        /// included.
        /// </summary>
        internal List<Banco> GetBancos(bool includeBorrados)
        {
            var query = Context._BancoSet.Where(x => true);

            if (Empresa != null)
                query = query.Where(x => x.IDPais == Empresa.IDPais);

            if (!includeBorrados) query = query.Where(x => x.Borrado == false);
            return query.ToList();
        }

        /// <summary>
        /// Instantiates each extension type implementing IShopping through its parameterless
        /// constructor and returns the first whose CodeName matches, or null.
        /// </summary>
        public IShopping GetInterfazShopping(string codeName)
        {
            if (codeName.IsNullOrWhiteSpace()) return null;
            var ts = this.GetExtensionesTypes(typeof(IShopping));
            foreach (var t in ts)
            {
                var shop = t.GetConstructor(Type.EmptyTypes).Invoke(null) as IShopping;
                if (shop.CodeName == codeName)
                {
                    return shop;
                }
            }
            return null;
        }


        /// <summary>
        /// Guards the loading of the static extension type list across threads.
        /// </summary>
        private static readonly object _ExtensionesTypesLock = new object();

        /// <summary>
        /// Returns the cached extension types, optionally filtered; null when the extension-folder
        /// parameter was never found.
        /// </summary>
        public List<Type> GetExtensionesTypes(Type baseType = null)
        {
            lock (_ExtensionesTypesLock)
            {
                // A list with zero or one type counts as not loaded, so a new load is attempted on
                // every such call.
                if (ExtensionesTypes == null || ExtensionesTypes.Count <= 1)
                {
                    LoadExtensionesFiles();
                }
            }
            if (baseType == null) return ExtensionesTypes;
            if (ExtensionesTypes == null)
                return null;
            else if (baseType.IsInterface)
                return ExtensionesTypes.Where(x => x.GetInterface(baseType.Name) == baseType).ToList();
            else
                return ExtensionesTypes.Where(x => x.BaseType == baseType).ToList();
        }

        /// <summary>
        /// Builds the extension type list from DLLs in the configured folder; if the folder
        /// parameter is missing the list is left unchanged.
        /// </summary>
        private void LoadExtensionesFiles()
        {
            // The parameter is resolved from the most specific structure available: Sucursal, else
            // Empresa, else the first GrupoComercial.
            ISTEntity parent = Sucursal;
            if (parent == null) parent = Empresa;
            if (parent == null) parent = Context.EmptyGrupoComercialSet.First();
            ParametroInst pi = GetValorParametro(parent, ParametrosCodes.DIR_DLLS_EXTENSION, true);
            if (pi != null)
            {
                var path = pi.GetString();
                // Example: "C:\Ext" becomes "C:\Ext\Sales\" in the Comercio application and
                // "C:\Ext\Manager\" otherwise; separators are then adapted to the platform.
                if (!path.EndsWith(@"\")) path = path + @"\";
                path = path + (ApplicationHelper.GetCurrentApplication() == ApplicationID.Comercio ? @"Sales\" : @"Manager\");
                path = path.Replace('\\', Path.DirectorySeparatorChar);
                // The list is replaced before scanning, so types from earlier loads are dropped.
                ExtensionesTypes = new List<Type>();
                if (Directory.Exists(path))
                {
                    String[] dlls = Directory.GetFiles(path, @"*.dll", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (String dll in dlls)
                    {
                        try
                        {
                            // These two DLL names are skipped and never loaded.
                            if (dll.ToUpper().Contains(@"H71532.DLL"))
                            {
                                continue;
                            }
                            if (dll.ToUpper().Contains(@"NAD2010WIN.DLL"))
                            {
                                continue;
                            }
                            var t = Assembly.LoadFrom(dll);
                            // If GetTypes throws, none of that DLL's types are added.
                            var ty = t.GetTypes();
                            foreach (var type in ty.ToList())
                                if (type != null)
                                    ExtensionesTypes.Add(type);

                        }
                        catch (ReflectionTypeLoadException e)
                        {
                            // Loader messages are gathered so the log shows why individual types
                            // failed.
                            var errors = new List<string>();
                            if (e.LoaderExceptions != null) errors = e.LoaderExceptions.Select(x => x.Message).ToList();
                            WindowExtensions.BreakIntoDebugger();
                            var err = LogHelper.LogUnhandledException(e, StringUtils.FormatString("Error al cargar la extension '{0}' ", dll) + "\n" + errors.Flatten(Environment.NewLine));
                            // Support is mailed only outside development and testing machines; in
                            // every case the loop moves on to the next DLL.
                            if (!ApplicationHelper.EsPCDesarrolloOTesting())
                            {
                                MailUtils.SendMailToSupport(err.Item1, "INFO: " + err.Item2, true);
                            }
                        }
                        catch (Exception e)
                        {
                            var err = LogHelper.LogUnhandledException(e, StringUtils.FormatString("Error al cargar la extension '{0}'", dll));
                            if (!ApplicationHelper.EsPCDesarrolloOTesting())
                            {
                                MailUtils.SendMailToSupport(err.Item1, "INFO: " + err.Item2, true);
                            }
                        }
                    }
                }
                // ACA SE PUEDE AGREGAR CODIGO HARDCODEADO PARA CARGAR EXTENCIONES
                Type type1 = Type.GetType("MileLio.ImpresionFiscal.ImpresionFiscal,ImpresionFiscal");
                if (type1 != null)
                    ExtensionesTypes.Add(type1);

            }
        }

        /// <summary>
        /// Returns the newest row of each business variable (optionally one name,
        /// case-insensitive), filled with the value effective now.
        /// </summary>
        public List<VariableNegocioSelectionData> GetVariablesNegocioByFilters(string nombre)
        {
            var emptyNombre = StringUtils.IsNullOrWhiteSpace(nombre);
            // Per name, keeps the greatest ValidoDesde; e.g. rows valid from day 1 and day 3 keep
            // day 3.
            var firstQuery = Context.EmptyVariableNegocioSet.FilterEmpresa(this.Empresa)
                .Where(x => emptyNombre || x.Nombre.ToUpper() == nombre.ToUpper())
                .GroupBy(x => x.Nombre).Select(g => new { Nombre = g.Key, ValidoDesde = g.Max(x => x.ValidoDesde) });

            // Joining back on name and date picks the full row for that newest version.
            var vns = Context.EmptyVariableNegocioSet.Join(firstQuery, val => new { val.Nombre, val.ValidoDesde }, var => new { var.Nombre, var.ValidoDesde }, (val, var) => new VariableNegocioSelectionData()
                {
                    ID = val.IDVariableNegocio,
                    IDEmpresa = val.IDEmpresa,
                    Empresa = val.Empresa.Nombre,
                    Nombre = val.Nombre,
                    UltimoValorNum = val.ValorNum,
                    UltimoValorStr = val.ValorStr,
                    UltimoValorFecha = val.ValorFecha
                }).ToList();

            // Current values come from ComisionesCommonMgr and are matched to the result by name;
            // names without an effective value keep ActualValue unset.
            var variables = new ComisionesCommonMgr(Context, CallerUser, Empresa, Sucursal).GetAllEffectiveVariablesNegocioForDate(DateTime.Now);
            variables.ForEach(x =>
            {
                var v = vns.FirstOrDefault(y => y.Nombre == x.Nombre);
                if (v != null) v.ActualValue = x.Value;
            });
            return vns;
        }

        /// <summary>
        /// Prefix match on code ignoring case, ordered by code.
        /// </summary>
        public List<CuentaContableSelectionData> GetCuentasContablesByFilter(string codigo)
        {
            var query = Context.EmptyCuentaContableSet.FilterEmpresaAndBorrados(this.Empresa).PropertyStartsWithUsingLikeIgnoreCase("Codigo", codigo);

            var res = query.OrderBy(c => c.Codigo).Select(c => new CuentaContableSelectionData()
            {
                ID = c.IDCuentaContable,
                Codigo = c.Codigo,
                Nombre = c.Nombre,
                Descripcion = c.Descripcion,
                IDEmpresa = c.IDEmpresa
            });

            return res.ToList();
        }

        /// <summary>
        /// Collects the distinct numbering forms of this POS's mapped documents, filtered by the
        /// requested kind (all, manual only, or non-manual only); blank defaults to all.
        /// </summary>
        public List<FormularioNumerador> GetFormulariosDeDocumentosPOS(EntityID<POS> idPos, string codigoValorParam)
        {
            if (StringUtils.IsNullOrWhiteSpace(codigoValorParam)) codigoValorParam = ParametrosValues.INGRESO_NUMERADORES_APERTURA_CAJA_TODOS;
            var mapa = this.GetMapeoImpresoraLocal(idPos);
            var idsForms = mapa.Select(m => m.IDImpresoraVirtual).ToList();
            var idsTiposDocs = mapa.Select(m => m.IDTipoDocumento).ToList();
            var forms = Context.EmptyFormularioNumeradorSet.Where(x => idsForms.Contains(x.IDImpresora)).ToList();
            var tiposDocs = Context.EmptyTipoDocumentoSet.Where(x => idsTiposDocs.Contains(x.IDTipoDocumento)).ToList();
            var formsResult = new List<FormularioNumerador>();
            foreach (var m in mapa)
            {
                // Entries whose document type is not found are skipped.
                var tipoDoc = tiposDocs.Where(x => x.ID == m.IDTipoDocumento).SingleOrDefault();
                if (tipoDoc != null)
                {
                    // es preimpreso
                    if (tipoDoc.Fiscal || tipoDoc.EsCFE || !m.IDImpresoraVirtual.HasValue) continue;
                    // es preimpreso manual
                    if (codigoValorParam == ParametrosValues.INGRESO_NUMERADORES_APERTURA_CAJA_MANUALES && !tipoDoc.Manual)
                        continue;
                    if (codigoValorParam == ParametrosValues.INGRESO_NUMERADORES_APERTURA_CAJA_TODOS_NO_MANUALES && tipoDoc.Manual)
                        continue;

                    // A mapped form ID with no matching form row is treated as a configuration
                    // error.
                    var form = forms.FirstOrDefault(x => x.ID == m.IDImpresoraVirtual);
                    if (form == null) throw new BusinessException("Los formularios configurados no corresponden con la Sucursal Actual. Verifique la configuración de impresoras.", ExceptionType.ValidationError);
                    // A form shared by several documents is added once.
                    if (!formsResult.Contains(form)) formsResult.Add(form);
                }
            }
            return formsResult;

        }

        /// <summary>
        /// Returns only employee types with HabilitadoControlHorario set.
        /// </summary>
        internal List<TipoEmpleado> GetAllTipoEmpleadosHabilitadosParaControlHorario()
        {
            return this.Context.EmptyTipoEmpleadoSet.Where(x => x.HabilitadoControlHorario).ToList();
        }

        /// <summary>
        /// Deleted cash movement types are excluded unless requested.
        /// </summary>
        internal List<TipoMovimientoCaja> GetAllTipoMovimientoCaja(bool includeBorrados)
        {
            var query = Context._TipoMovimientoCajaSet.Where(x => true);

            if (!includeBorrados) query = query.Where(x => x.Borrado == false);
            return query.ToList();
        }

        /// <summary>
        /// Runs the two table-creation procedures in order, products before SKUs.
        /// </summary>
        public void CreateCategoriasTables()
        {
            Context.ExecuteStoreProcedure("Create_Producto_Categorias_Table", 180);
            Context.ExecuteStoreProcedure("Create_SKU_Categorias_Table", 180);
        }

        /// <summary>
        /// Runs PostgreSQL REINDEX and ANALYZE on the dbo schema and several pg_catalog tables,
        /// then reindexes the whole current database.
        /// </summary>
        public void ReIndex(bool showException)
        {
            try
            {
                Context.ExecuteStoreCommand(@"REINDEX SCHEMA dbo");
                Context.ExecuteStoreCommand(@"ANALYZE");
                Context.ExecuteStoreCommand(@"REINDEX TABLE pg_catalog.pg_subscription_rel");
                Context.ExecuteStoreCommand(@"REINDEX TABLE pg_catalog.pg_replication_origin");
                Context.ExecuteStoreCommand(@"REINDEX TABLE pg_catalog.pg_publication_rel");
                Context.ExecuteStoreCommand(@"REINDEX TABLE pg_catalog.pg_publication");
                Context.ExecuteStoreCommand(@"REINDEX TABLE pg_catalog.pg_subscription");
            }
            catch
            {
                // Failures in the first block are rethrown only when showException is true.
                if (showException) throw;
            }
            var cn = Context.GetSqlConnection();
            // The current database name is kept so the connection can be switched back in finally.
            var oldBD = cn.Database;
            try
            {
                cn.ChangeDatabase(oldBD); // las tablas de factura electrónica están en la base principal
                Context.ExecuteStoreCommand(@"REINDEX DATABASE " + oldBD);
                Context.ExecuteStoreCommand(@"ANALYZE");
            }
            catch
            {
            }
            finally
            {
                // Only an open connection can change database, so the switch back is skipped
                // otherwise.
                if (cn.State == ConnectionState.Open) cn.ChangeDatabase(oldBD);
            }
        }

        /// <summary>
        /// Builds once, then returns, a static dictionary of every parameter whose code starts with
        /// "FE_", each resolved from the Sucursal upward to its value object or null.
        /// </summary>
        internal Dictionary<string, object> GetParametrosFacturacionElectronica()
        {
            // Because the cache is static, the first caller's Sucursal decides the values that all
            // later managers get.
            if (_parametrosFE == null)
            {
                _parametrosFE = new Dictionary<string, object>();
                var ps = Context.ParametroSet.Include(x => x.Instanciaciones).Where(x => x.Codigo.StartsWith("FE_")).ToList();
                var cmgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
                foreach (var p in ps)
                {
                    // With a null Sucursal every value is null, since the climb has no starting
                    // entity.
                    var pi = cmgr.GetValorParametro(p, Sucursal, true);
                    // Dictionary.Add throws on a repeated Codigo.
                    _parametrosFE.Add(p.Codigo, pi == null ? null : pi.ValorObj);
                }
            }
            return _parametrosFE;
        }

        /// <summary>
        /// Process-wide cache built by GetParametrosFacturacionElectronica; nothing in this class
        /// resets it.
        /// </summary>
        private static Dictionary<string, object> _parametrosFE = null;
        /// <summary>
        /// Process-wide list filled by LoadExtensionesFiles under _ExtensionesTypesLock and read by
        /// GetExtensionesTypes.
        /// </summary>
        private static List<Type> ExtensionesTypes = null;
    }
}
