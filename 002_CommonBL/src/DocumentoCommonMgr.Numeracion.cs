using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Objects;
using System.Data.EntityClient;
using MileLio.Entities.Utils;
using System.Data;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using System.ComponentModel.DataAnnotations;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        /// <summary>
        /// The serie and number come back through the procedure's output parameters. They are read
        /// only after the command has run.
        /// </summary>
        public SerieNumero GetSiguienteNumeroPreimpreso(EntityID<FormularioNumerador> impresora, bool impresionEnRollo, bool doUpdate)
        {
            // Obtener el número de serie y pre-impreso de un objeto derivado de ComprobanteDeIngreso asociado a una impresora. 
            EntityCommand cmd = Context.ExecuteStoreProcedure("GetSiguienteNumeroPreimpreso", 30, new StoredProcedureParameter("ID_Impresora", impresora.ID, DbType.Int64, false, ParameterDirection.Input),
                                                                                           new StoredProcedureParameter("Impresion_Rollo", impresionEnRollo, DbType.Boolean, false, ParameterDirection.Input),
                                                                                           new StoredProcedureParameter("Do_Update", doUpdate, DbType.Boolean, false, ParameterDirection.Input),
                                                                                           new StoredProcedureParameter("Serie", "", DbType.String, false, ParameterDirection.Output),
                                                                                           new StoredProcedureParameter("Numero", 0L, DbType.Int64, false, ParameterDirection.Output));

            string serie = (string)cmd.Parameters["Serie"].Value;
            long numero = (long)cmd.Parameters["Numero"].Value;

            return new SerieNumero { Serie = serie, Numero = numero };
        }

        /// <summary>
        /// Obtiene la siguiente serie quemada
        /// </summary>
        /// <param name="serieImpresora">Es la serie quemadada</param>
        /// <returns>Retorna la serie seleccionada</returns>
        private string GetNextNumeroSerieDocumento(string serieImpresora)
        {
            //Se obtiene el vector de caracteres
            char[] digitos = serieImpresora.ToArray();
            //Se inicializa la variable de diaferencia
            string cadenaCalculo = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            //Se obtiene la cantidad de letras del abecedario
            int bases = cadenaCalculo.Length;

            // Primer paso convertir "Serie" a número
            int numero = 0;
            // Reads the serie as a base-26 number where A=1 and Z=26. "AZ" gives 1*26 + 26 = 52.
            // Characters outside A-Z add 0.
            for (int i = digitos.Length - 1; i >= 0; i--)
            {
                numero += (cadenaCalculo.IndexOf(digitos[i]) + 1) * (int)Math.Pow(bases, digitos.Length - i - 1);
            }

            int numeroIncrementado = numero;

            // Segundo paso, determinamos el nuevo nombre
            string nuevaSerie = "";
            // Writes the value back with A=0, so the result is the following serie. 1 ("A") gives
            // "B", 26 ("Z") gives "AA", and 52 ("AZ") gives "BA".
            for (int i = numeroIncrementado; i >= 0;)
            {
                int resto = i % bases;
                nuevaSerie = cadenaCalculo[resto] + nuevaSerie;
                i /= bases;
                i--;
            }

            return nuevaSerie;
        }

        /// <summary>
        /// Obtiene el número de la sucursal del numerador del documento actual
        /// </summary>
        /// <param name="tipoDocumento">Es el tipo de documento</param>
        /// <returns>Retorna el número de la sucursal</returns>
        internal SucursalNumeradorDoc GetSucursalNumeradorDocumento(EntityID<TipoDocumento> tipoDocumento)
        {
            // Only callers with a sucursal can use this. Temporary numerators are ignored.
            if (Sucursal == null)
                throw new ErrorDeProgramacionException("Este método solo puede ser llamado desde el Sales");

            return Context.EmptySucursalNumeradorDocSet
                          .Where(x => x.IDTipoDocumento == tipoDocumento.ID && x.IDSucursal == Sucursal.ID && x.EsTemporal == false)
                          .FirstOrDefault();
        }

        /// <summary>
        /// Obtiene el Siguiente número de documento que se va a generar
        /// </summary>
        /// <param name="tipoDocumento">Es el tipo de documento</param>
        public SerieNumero GetSiguienteNumeroDocumento(EntityID<TipoDocumento> tipoDocumento)
        {
            // Same rule as above: a sucursal is required and only non-temporary numerators count.
            if (Sucursal == null)
                throw new ErrorDeProgramacionException("Este método solo puede ser llamado desde el Sales");

            // Se obtiene el último número de documento
            var docFiscal = Context.EmptySucursalNumeradorDocSet
                                   .Where(x => x.IDTipoDocumento == tipoDocumento.ID 
                                            && x.IDSucursal == Sucursal.ID 
                                            && x.EsTemporal == false)
                                   .Select(x => new { x.SerieInt, x.NumeroInt })
                                   .FirstOrDefault();

            // No numerator configured for this type and sucursal gives null rather than an error.
            if (docFiscal == null)
                return null;

            // This only reads the last number and adds 1. Nothing is stored or reserved here.
            return new SerieNumero { Serie = docFiscal.SerieInt, Numero = docFiscal.NumeroInt + 1 };
        }

        /// <summary>
        /// Obtiene la siguiente serie de preimpreso
        /// </summary>
        /// <param name="idTipoDocumento">Es el tipo de documento</param>
        /// <param name="idPos">Es el pos de llegada</param>
        /// <returns>Retorna el documento</returns>
        public SerieNumero GetSiguienteNumeroPreimpreso(EntityID<TipoDocumento> idTipoDocumento, EntityID<POS> idPos)
        {
            EntityID<FormularioNumerador> impresora = null;
            TipoDocumento tipoDocumento = null;

            if (idTipoDocumento == null)
                throw new ArgumentNullException("idTipoDocumento");

            // Obtiene el tipo de documento
            tipoDocumento = Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == idTipoDocumento.ID);

            // Se le pregunta a la configuración del usuario cuál es la impresora virtual asociada al tipo de documento
            MapeoImpresoraLocal mapeo = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).FindMapeoImpresoraLocal(idTipoDocumento, idPos);

            if (mapeo == null)
                throw new BusinessException(String.Format(Commons.Properties.Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound, tipoDocumento.Nombre), 
                                            ExceptionType.Advertencia);

            // The mapping must name a virtual printer. Both null and 0 count as missing.
            if (mapeo.IDImpresoraVirtual == null || mapeo.IDImpresoraVirtual == 0)
                throw new BusinessException(Commons.Properties.Messages.ConfiguracionImpresoras_Error, ExceptionType.Advertencia);

            impresora = new EntityID<FormularioNumerador>(mapeo.IDImpresoraVirtual.Value);

            // Calls the procedure with Do_Update off and the document type's roll-printing flag.
            return GetSiguienteNumeroPreimpreso(impresora, tipoDocumento.ImpresionEnRollo, false);
        }

        /// <summary>
        /// Creates a new instance of every registered Imprimible type on each call. Each type needs
        /// a public parameterless constructor. Any failure is wrapped in a BusinessException.
        /// </summary>
        public List<Imprimible> GetImprimibleInterfaces()
        {
            // Se busca por assemblies 
            // Exceptions.BusinessException (explicita)
            try
            {
                List<Imprimible> impresoras = new List<Imprimible>();
                List<Type> extensiones = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetExtensionesTypes(typeof(Imprimible));
                foreach (Type extension in extensiones)
                {
                    impresoras.Add((Imprimible)extension.GetConstructor(Type.EmptyTypes).Invoke(null));
                }

                return impresoras;
            }
            catch (Exception e)
            {
                string message = ResourceHelper.GetExceptionMsg("GetImprimibleInterfacesException");
                throw new BusinessException(message, e, ExceptionType.Error);
            }
        }

        /// <summary>
        /// Returns the first implementation whose ID matches, or null when none does. Callers turn
        /// null into a "DLL not found" error.
        /// </summary>
        public Imprimible GetImprimible(long id)
        {
            List<Imprimible> implementaciones = GetImprimibleInterfaces();
            foreach (Imprimible impl in implementaciones)
            {
                if (impl.GetImprimibleID() == id)
                    return impl;
            }

            return null;
        }
    }
}
