/*
 * Runs business-layer queries and actions over documents and report layouts, all through the
 * shared Context and the manager's Empresa, Sucursal and caller user. AnulacionFormulario records
 * are filtered by date and optionally by Sucursal or POS, then projected into selection rows
 * sorted by date. Document numbers come from a stored procedure that returns the series and the
 * number as output parameters. Report layouts are gathered from classes in the reports assembly
 * and from database rows, and returned as one list. Voiding a document first checks that it exists
 * and, for a Remito, that its state allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons;
using MileLio.Entities.Utils;
using System.Data.EntityClient;
using System.Data;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
	public partial class DocumentoCommonMgr : BLManager
	{
		#region internal

		internal List<AnulacionFormularioSelectionData> GetAnulacionesFormularios(DateTime? fechaDesde, DateTime? fechaHasta, EntityID<Sucursal> sucursalID, EntityID<POS> posID)
		{
			// Both date bounds are inclusive.
			var filtered = Context.EmptyAnulacionFormularioSet.Where(a => a.FechaHora >= fechaDesde && a.FechaHora <= fechaHasta);
			if (sucursalID != null)
			{
				// posID is only used when sucursalID is given, so a POS without a Sucursal does
				// not filter anything.
				if (posID != null)
					filtered = filtered.Where(x => x.IDPOS == posID.ID);
				else
				{
					// Loads the IDPOS values of the Sucursal's POSs into memory, so the next
					// filter becomes a Contains over that list; Single throws if no Sucursal row
					// matches the ID.
					var poss = Context.EmptySucursalSet.Where(x => x.IDSucursal == sucursalID.ID).Select(x => x.POSs).Single().Select(x => x.IDPOS).ToList();
					filtered = filtered.Where(x => poss.Contains(x.IDPOS));
				}
			} 
				
			var query = from r in filtered
						select new AnulacionFormularioSelectionData()
						{
							ID = r.IDAnulacionFormulario,
							Fecha = r.FechaHora,
							Sucursal = r.POS.Sucursal.Nombre,
							POS = r.POS.Numero,
							IDPos = r.IDPOS,
							IDFormulario = r.IDFormulario,
							Motivo = r.MotivoReimpresionDocumento.Motivo,
							SerieOriginal = r.SeriePreImpOriginal,
							NumeroOriginal = r.NumeroPreImpOriginal,
							Comentario = r.Comentario,
							UsuarioID = r.UsrCreacion,
							UsuarioNombre = this.Context.EmptyUsuarioSet.FirstOrDefault(x => x.IDUsuario == r.UsrCreacion).NombreUsuario
						};

			return query.OrderBy(x => x.Fecha).ToList();
		}

		#endregion

		#region public

		public Common.BL.ParamObjects.SerieNumero GetNextNumeroTipoDocumento(EntityID<TipoDocumento> idTipoDoc, EntityID<Sucursal> idSucursal)
		{
			try
			{
				var parameters = new StoredProcedureParameter[]{	
						new StoredProcedureParameter("ID_TIPO_DOCUMENTO",idTipoDoc.ID,DbType.Int64,false,ParameterDirection.Input),
						new StoredProcedureParameter("ID_Sucursal",idSucursal.ID,DbType.Int64,false,ParameterDirection.Input),
						new StoredProcedureParameter("NUM_TEMP",false,DbType.Boolean,false,ParameterDirection.Input),
						new StoredProcedureParameter("Return_Serie",null,DbType.String,true,ParameterDirection.Output),
						new StoredProcedureParameter("Return_Numero",null,DbType.Int64,true,ParameterDirection.Output)
					};
				// Runs TakeNextNumeroDocumento with NUM_TEMP false; the procedure assigns the
				// values, and this code only reads them back from the output parameters.
				EntityCommand ec = this.Context.ExecuteStoreProcedure("TakeNextNumeroDocumento", 15, parameters);
				return new SerieNumero()
				{
					Serie = (string)ec.Parameters["Return_Serie"].Value,
					Numero = long.Parse("" + ec.Parameters["Return_Numero"].Value)
				};
			}
			catch (Exception ex)
			{
				// Any failure, from the database or from parsing, leaves as the exception returned
				// by BLExceptionHandler.
				throw BLExceptionHandler.HandleException(ex);
			}
		}

		public List<IReporteLayout> GetAllReprteLayout(string nombre, TipoReporte? tipoReporte, bool soloDB, bool includeXMLLayout)
		{
			List<IReporteLayout> l = new List<IReporteLayout>();

			#region xml layouts

			if (!soloDB)
			{
				// Scans the assembly that holds FacturaReport and creates an instance of each type
				// implementing IReporteLayout through its parameterless constructor.
				Assembly loadedAssembly = Assembly.GetAssembly(typeof(MileLio.Reports.Documentos.FacturaReport));
				Type[] loadedTypes = loadedAssembly.GetTypes();
				Type t = typeof(IReporteLayout);
				foreach (var type in loadedTypes)
				{
					if (!t.IsAssignableFrom(type))
						continue;

					var constructor = type.GetConstructor(new Type[0]);
					var reportLayout = constructor.Invoke(new object[0]) as IReporteLayout;
					if (reportLayout == null)
						continue;
					// The name filter is a case-insensitive prefix match, e.g. "fac" keeps
					// "Factura A"; the database query below uses the same rule.
					if (!string.IsNullOrEmpty(nombre) && !reportLayout.Nombre.ToUpper().StartsWith(nombre.ToUpper()))
						continue;
					if (tipoReporte.HasValue && !(reportLayout.TipoReporte == tipoReporte.Value))
						continue;

					l.Add(reportLayout);
				}
			}

			#endregion

			#region DB Layouts

			// -1 stands for no type filter, so the query can use a plain integer comparison.
			int tReporte = tipoReporte == null ? -1 : (int)tipoReporte.Value; //en vez de nulo me numero invalido 
			// Evaluated outside the query so the provider receives a constant flag rather than a
			// null check on nombre.
			bool emptyNombre = string.IsNullOrEmpty(nombre); //expresion magica
			var reportList = Context.ReporteLayoutSet.FilterEmpresaAndBorrados(Empresa)
										.Where(x =>
												 (emptyNombre || x.Nombre.ToUpper().StartsWith(nombre.ToUpper()))
												   &&
												 (tReporte == -1 || x.tTipo == tReporte)
											 ).OrderBy(x => x.Nombre);
			List<ReporteLayout> reportLayouts = null;
			if (includeXMLLayout == true)
				reportLayouts = reportList.ToList();
			else
			{
				// Without the XML layout, only the ID, name, type and user columns are fetched;
				// ToList moves to memory so ReporteLayout objects can be built from them.
				var query = (from x in reportList
							 select new
							 {
								 x.IDReporteLayout,
								 x.Nombre,
								 TipoReporte = (MileLio.Commons.Utils.TipoReporte)x.tTipo,
								 x.IDUsuario
							 }).ToList() //aca entramos a memoria
						.Select(x => new ReporteLayout()
											{
												IDReporteLayout = x.IDReporteLayout,
												Nombre = x.Nombre,
												TipoReporte = x.TipoReporte,
												IDUsuario = x.IDUsuario
											});
				reportLayouts = query.ToList();
			}
			// Database layouts are appended after the assembly ones and stay in name order among
			// themselves.
			reportLayouts.ForEach(r => l.Add(r));

			#endregion

			return l;
		}

		public void DeleteReporteLayout(ReporteLayout reporte)
		{
			// Deletion goes through a GenericCommonMgr built on the same context, user, company
			// and branch.
			new GenericCommonMgr(this.Context,this.CallerUser, this.Empresa, this.Sucursal).DeleteObject(reporte);
		}

		#region Anular Documento

		public void AnularDocumento(EntityID<Documento> idDocumento)
		{
			if (idDocumento == null)
				throw new ArgumentNullException("idDocumento");

			// Loads the document with its stock movements included.
			var doc = Context.EmptyDocumentoSet.Include(x => x.MovimientosStock).Where(x => x.IDDocumento == idDocumento.ID).FirstOrDefault();

			if (doc == null)
				throw new EntityNotFoundException(typeof(Documento), idDocumento.ID);

			if (doc is Remito)
			{
				Remito r = doc as Remito;
				// A Remito that is Terminado, Facturado or Anulado cannot be voided; the message
				// shows the state's label from EstadoRemitoLabelConverter.
				if (r.EstadoRemito == EstadoRemito.Terminado || r.EstadoRemito == EstadoRemito.Facturado || r.EstadoRemito == EstadoRemito.Anulado)
				{
					throw new BusinessException(StringUtils.FormatString(ExceptionsMsgs.AnularDocumento_EstadoInvalido, new EstadoRemitoLabelConverter().Convert(r.EstadoRemito, null, null, null)), ExceptionType.Error);
				}
			}
		}
		#endregion

		#endregion

		#region protected

		#endregion
	}
}
