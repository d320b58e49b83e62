/*
 * Wraps branch-side billing, voucher, cash-count, replication, employee-exception and
 * credit-validator operations so that each runs in a data context and its errors are rethrown
 * through BLExceptionHandler. Most methods either open a fresh context with CreateNewContext or
 * take one from GetContext(qHelper) and hand it back to DisposeIfNeeded in a finally block. They
 * then build a manager with the caller user, Sucursal and Pos (or Empresa), delegate the work, and
 * call SaveChanges when data must persist. The multi-step writes (return documents, late-payment
 * invoice, cash count) open the connection and run inside one DbTransaction so that all their
 * saves commit together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Data.Common;
using System.Data;
using System.Data.Sql;

using System.Data.SqlClient;


using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Model;
using MileLio.Commons.Interfaces;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Properties;

namespace MileLio.Branch.BL
{
	public partial class BranchFacade : CommonFacade
	{
		#region Facturacion
		/// <summary>
		/// Saves the generated documents, then reserves print numbering for any whose document type
		/// is manual, and commits both saves in one transaction.
		/// </summary>
		public List<Factura> GenerarDocumentosDevolucionIVAPromo(List<ConsultaMediosPagoData> data)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					// BeginTransaction needs an open connection, so the connection is opened first
					// if the context has not already done so.
					if (entities.Connection.State != ConnectionState.Open)
						entities.Connection.Open();

					using (DbTransaction tran = entities.Connection.BeginTransaction())
					{
						var mgr = new FacturacionMgr(entities, CallerUser, Sucursal, Pos);
						var res = mgr.GenerarDocumentosDevolucionIVAPromo(data);

						// This first save gives each document the database ID that
						// PreparePrintDocument receives through m.ID.
						entities.SaveChanges();

						foreach (var m in res)
						{
							// Resets each document's tracked changes after the save, before the
							// print-numbering step reads it.
							m.AcceptChanges();

							if (m.TipoDocumento.Manual)
							{
								var numerosImpresion = new DocumentoCommonMgr(entities, CallerUser, Empresa, Sucursal).PreparePrintDocument(new EntityID<Documento>(m.ID),
										IDsHelper.GetEntityID<TipoDocumento>(m.TipoDocumento), IDsHelper.GetEntityID<POS>(Pos), m.CantLineas, m.FechaDocumento, m.SerieInterna, m.NumeroInterno);
							}
						}

						// This second save persists whatever PreparePrintDocument added to the
						// context, inside the same transaction.
						entities.SaveChanges();
						// Commit happens only after both saves; an exception earlier leaves the
						// transaction uncommitted when the using block disposes it.
						tran.Commit();

						return res;
					}
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Follows the same two-save transaction as the return documents, for a single invoice
		/// built from the given due-date IDs.
		/// </summary>
		public Factura CreateFacturaForMora(EntityID<Cliente> cliente, EntityID<Moneda> moneda, EntityID<TipoDocumento> tipoDocumento,
			EntityID<TerminoPago> terminoPago, EntityID<Usuario> idUsuarioVendedor, List<long> VencimientosIds, QueryHelper qHelper = null)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					if (entities.Connection.State != ConnectionState.Open)
						entities.Connection.Open();

					using (DbTransaction tran = entities.Connection.BeginTransaction())
					{
						var mgr = new FacturacionMgr(entities, CallerUser, Sucursal, Pos);
						// A null idUsuarioVendedor makes the calling user the seller.
						Factura res = mgr.CreateFacturaForMora(cliente, moneda, tipoDocumento, terminoPago, idUsuarioVendedor ?? IDsHelper.GetEntityID<Usuario>(CallerUser),
							VencimientosIds);

						entities.SaveChanges();
						res.AcceptChanges();

						if (res.TipoDocumento.Manual)
						{
							var numerosImpresion = new DocumentoCommonMgr(entities, CallerUser, Empresa, Sucursal).PreparePrintDocument(new EntityID<Documento>(res.ID),
								IDsHelper.GetEntityID<TipoDocumento>(res.TipoDocumento), IDsHelper.GetEntityID<POS>(Pos), res.CantLineas, res.FechaDocumento, res.SerieInterna, res.NumeroInterno);
						}

						entities.SaveChanges();
						tran.Commit();

						return res;
					}
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns true only when CheckDocumentoManualExistente yields a value; exceptions here are
		/// not routed through BLExceptionHandler.
		/// </summary>
		public bool ExisteFacturaManual(Factura f)
		{
			using (var entities = CreateNewContext())
			{
				if (new DocumentoCommonMgr(entities, CallerUser, Empresa, Sucursal).CheckDocumentoManualExistente(f).HasValue)
					return true;
				else
					return false;
			}
		}
		#endregion Facturacion

		#region DNIs y Vales

		/// <summary>
		/// Read-only lookup; the two flags decide whether cancelled and used vouchers are included.
		/// </summary>
		public List<ValeSelectionData> GetVales(string documentoIdentidad, bool includeCancelados, bool includeUtilizados)
		{
			
			try
			{
				using (var entities = CreateNewContext())
				{

					return new DocumentoMgr(entities, CallerUser, Sucursal, Pos).GetVales(documentoIdentidad, includeCancelados, includeUtilizados);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// The manager takes the currency before the amount and date, and gets null as its last
		/// argument; this method calls no SaveChanges itself.
		/// </summary>
		public Vale CreateVale(EntityID<Cliente> idCliente, DateTime fechaDoc,
			EntityID<Moneda> idMoneda, decimal montoIVAInc, EntityID<TipoDocumento> idTipoDoc, QueryHelper qHelper)
		{
			// The context comes from qHelper when one is given, and the finally block passes both
			// to DisposeIfNeeded so the release depends on that helper.
			var ctx = GetContext(qHelper);
			try
			{
				var mgr = new DocumentoMgr(ctx, CallerUser, Sucursal, Pos);
				Vale vale = mgr.CreateVale(idCliente, idMoneda,
					montoIVAInc, fechaDoc, idTipoDoc, null);
				return vale;
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, ctx);
			}
		}

		/// <summary>
		/// Same context handling as CreateVale, with the caller supplying the series and number for
		/// a manual voucher.
		/// </summary>
		public Vale CreateValeManual(Factura factura, EntityID<Moneda> idMoneda, EntityID<TipoDocumento> idTipoDoc, decimal monto, SerieNumero numero, QueryHelper qHelper)
		{
			var ctx = GetContext(qHelper);
			try
			{
				var mgr = new DocumentoMgr(ctx, CallerUser, Sucursal, Pos);
				Vale vale = mgr.CreateValeManual(factura, idMoneda, idTipoDoc, monto, numero);
				return vale;
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, ctx);
			}
		}

		#endregion DNIs y Vales

		#region ArqueosYCajas

		/// <summary>
		/// Lists the cash registers the configuration manager returns for the facade's branch.
		/// </summary>
		public List<Caja> GetAllCajasDeSucursal(QueryHelper qHelper = null)
		{
			var ctx = GetContext(qHelper);
			try
			{
				return new ConfiguracionMgr(ctx, CallerUser, Sucursal, Pos).GetAllCajasDeSucursal();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, ctx);
			}
		}

		#endregion

		#region Compensacion Medios Pago	
		/// <summary>
		/// All movements the manager creates are written by one SaveChanges with no explicit
		/// transaction, then each has its tracked changes reset.
		/// </summary>
		public List<MovimientoCaja> CompensarMediosPago(EntityID<TipoMedioPago> medioPago,
			EntityID<Moneda> moneda, EntityID<PlanPagos> planPagos, decimal monto, string descripcion, List<CompensacionMedioPagoItem> items)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					var res = new FacturacionMgr(entities, CallerUser, Sucursal, Pos).CompensarMediosPago(
										medioPago, moneda, planPagos, monto, descripcion, items);

					entities.SaveChanges();
					res.ForEach(x => x.AcceptChanges());

					return res;
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion Compensacion Medios Pago

		#region arqueos
		/// <summary>
		/// Returns the ID and date of the current cash opening as reported by the billing manager.
		/// </summary>
		public Tuple<EntityID<ArqueoCaja>, DateTime> GetAperturaCajaActual()
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					return new FacturacionMgr(entities, CallerUser, Sucursal, Pos).GetAperturaCajaActual();
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Only builds the DTO for the given count type; nothing is saved here.
		/// </summary>
		public ArqueoCajaDTO CreateNewArqueoCaja(TipoArqueo tipoArqueoCaja, QueryHelper qHelper = null)
		{
			var ctx = GetContext(qHelper);
			try
			{
				return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).CreateNewArqueoCaja(tipoArqueoCaja);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, ctx);
			}
		}

		/// <summary>
		/// res is declared outside the try so the exception handler can receive the cash count even
		/// when a later step fails.
		/// </summary>
		public ArqueoCaja SaveArqueoCaja(ArqueoCajaDTO arqueo, bool deleteFacturasSuspendidas)
		{
			ArqueoCaja res = null;
			try
			{
				using (var entities = CreateNewContext())
				{
					if (entities.Connection.State != ConnectionState.Open)
						entities.Connection.Open();

					using (DbTransaction tran = entities.Connection.BeginTransaction())
					{
						res = new FacturacionMgr(entities, CallerUser, Sucursal, Pos).SaveArqueoCaja(arqueo, deleteFacturasSuspendidas);
						entities.SaveChanges();

						// The notification manager may create a notification for an opening or
						// closing with differences; it returns null when none is created.
						Notificacion notificacionGenerada = new NotificacionesCommonMgr(
							entities, CallerUser, Empresa, Sucursal).CreateNotificacionAperturaCierreCajaConDiferencias(res);
						if (notificacionGenerada != null)
						{
							// When a notification exists, tracking is restarted so the audit-state
							// change is recorded and ApplyChanges writes it in a second save
							// within the same transaction.
							res.StartTracking();
							res.EstadoAuditoria = EstadoAuditoria.Anulado;
							entities.ApplyChanges<ArqueoCaja>(res);
							entities.SaveChanges();
						}

						// For example, with no notification there is one save and then this
						// commit; with one there are two saves before it.
						tran.Commit();
					}

					return res;
				}
			}
			catch (Exception ex)
			{
				// res is still null here if the failure happened before the manager returned.
				throw BLExceptionHandler.HandleException(ex, res);
			}
		}

		/// <summary>
		/// Asks the billing manager whether the register tied to the facade's Pos is open.
		/// </summary>
		public bool IsCajaDelPOSAbierta(QueryHelper qHelper = null)
		{
			var ctx = GetContext(qHelper);
			try
			{
				var mgr = new FacturacionMgr(ctx, CallerUser, Sucursal, Pos);
				return mgr.IsCajaDelPOSAbierta();
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, ctx);
			}
		}

		/// <summary>
		/// Records the handover of the given closings with a date and comments, saved in one
		/// SaveChanges without an explicit transaction.
		/// </summary>
		public void SaveEntregasCajas(List<EntityID<ArqueoCaja>> cierresCaja, DateTime fecha, string comentarios)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					new FacturacionMgr(entities, CallerUser, Sucursal, Pos).SaveEntregasCajas(cierresCaja, fecha, comentarios);
					entities.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

        /// <summary>
        /// Read-only check, in a fresh context, for cash counts with differences that are still
        /// unaudited.
        /// </summary>
        public bool HayArqueosConDiferenciasNoAuditados()
        {
            try
            {
                using (var entities = CreateNewContext())
                {
                    return new FacturacionMgr(entities, CallerUser, Sucursal, Pos).HayArqueosConDiferenciasNoAuditados();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

		/// <summary>
		/// Fills the passed DTO from the previous count; no SaveChanges is called, so only the
		/// in-memory object changes.
		/// </summary>
		public void AddValoresUltimoArqueoToNewArqueo(ArqueoCajaDTO newArqueo)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					new FacturacionMgr(entities, CallerUser, Sucursal, Pos).AddValoresUltimoArqueoToNewArqueo(newArqueo);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion aperturaCierreDeCaja

		#region Administrar Replication

		/// <summary>
		/// The optional callback receives status text from the merge sync; the flag selects the
		/// complete verbose output level.
		/// </summary>
		public void InvokeReplicationSyncAgent(Action<string> ReplicationStatusCallBack = null, bool outputVervoseLevelComplete = false)
		{
			try
			{
                 using (var entities = CreateNewContext())
                 {
					 new ReplicationMgr(entities, CallerUser, Empresa, Sucursal)
						 .InvokeReplicationSyncAgentReplMerge(ReplicationStatusCallBack, outputVervoseLevelComplete);
                 }
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// The manager takes the callback first and the installer path second, the reverse of this
		/// method's parameters.
		/// </summary>
		public void InvokeSyncCFE(string pathInstaladorCFE, Action<string> ReplicationStatusCallBack = null)
        {
			try
			{
				using (var entities = CreateNewContext())
				{
					new ReplicationMgr(entities, CallerUser, Empresa, Sucursal).SincronizarCFE(ReplicationStatusCallBack,pathInstaladorCFE);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns the status of the last merge session from a fresh context.
		/// </summary>
		public MyMergeSessionStatus GetLastMergeSessionStatus()
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					return new ReplicationMgr(entities, CallerUser, Empresa, Sucursal).GetLastMergeSessionStatus();
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion aperturaCierreDeCaja

		#region Sucursal
		/// <summary>
		/// Always throws, so employees cannot be saved through this facade; the exception is not
		/// passed through BLExceptionHandler.
		/// </summary>
		public override void SaveEmpleado(Empleado e, EntityID<Sucursal> idSucursal = null)
		{
			throw new ErrorDeProgramacionException("No se puede llamar guardar un Empleado en esta aplicación");
		}

		/// <summary>
		/// The date bounds are nullable and passed unchanged to the branch manager.
		/// </summary>
		public List<SucursalEmpleadosVar> GetExcepcionesEmpleado(EntityID<Empleado> empleado, EntityID<TipoEmpleado> tipoEmpleado,
			DateTime? fechaDesde, DateTime? fechaHasta, QueryHelper qHelper = null)
		{
			var ctx = GetContext(qHelper);
			try
			{
				return new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetExcepcionesEmpleado(
					empleado, tipoEmpleado, fechaDesde, fechaHasta);
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
			finally
			{
				DisposeIfNeeded(qHelper, ctx);
			}
		}

		public SucursalEmpleadosVar SaveExcepcionEmpleado(EntityID<Empleado> empleado, EntityID<TipoEmpleado> tipoEmpleado, DateTime desde, DateTime? hasta, string comentarios)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					// The branch ID always comes from the facade's Sucursal, not from the caller.
					SucursalEmpleadosVar excepcion = new SucursalEmpleadosVar() {
						IDSucursal = Sucursal.ID, IDEmpleado = empleado.ID, IDTipoEmpleado = tipoEmpleado.ID, VigenciaDesde = desde,
						VigenciaHasta = hasta, Comentarios = comentarios
					};
					// ApplyChanges on this newly built object adds it to the context so the save
					// inserts it.
					entities.ApplyChanges<SucursalEmpleadosVar>(excepcion);
					entities.SaveChanges();

					excepcion.AcceptChanges();

					// Se hace de nuevo el get, para que la lista de días venga cargada (sino no se actualiza la lista en la UI)
					excepcion = entities.SucursalEmpleadosVarSet.Where(x => x.IDSucursalEmpleadosVar == excepcion.ID).First();

					// The returned object is the reloaded row, not the instance built above.
					return excepcion;
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// ApplyChanges attaches the passed exception to this fresh context so DeleteObject can
		/// mark it for deletion before the save.
		/// </summary>
		public void DeleteExcepcionEmpleado(SucursalEmpleadosVar excepcion)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					entities.ApplyChanges<SucursalEmpleadosVar>(excepcion);
					entities.DeleteObject(excepcion);
					entities.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}
		#endregion Sucursal

		#region Config

		/// <summary>
		/// Reads the validator class name from the branch parameter VALIDADOR_TX_CREDITO and passes
		/// it, with the editable flag, to the overload that builds the validator.
		/// </summary>
		public CreditValidator CreateCreditValidator(bool editable = false)
		{
			try
			{
				using (var entities = CreateNewContext())
				{
					var className = new ConfiguracionCommonMgr(entities, CallerUser, Empresa, Sucursal)
						.GetValorParametro(Sucursal, ParametrosCodes.VALIDADOR_TX_CREDITO, true);
					return CreateCreditValidator(className, editable);
				}
			}
			catch (Exception ex)
			{
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		#endregion
	}
}
