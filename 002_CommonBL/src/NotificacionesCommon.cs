/*
 * Creates and saves Notificacion records at several points in a Remito's life: when it is
 * confirmed, when it must be sent, when it has been sent, and when it was received with
 * differences. Each public method first loads or queries the Remito with its depots, branches and
 * lines. It then fills a Notificacion with the company, the origin and destination branches, a
 * type, a deadline, and a title and message formatted from resource strings. The area comes from
 * GetAreaNotificacion for one of the static area codes, and the finished record goes to
 * SaveNotificacion. Those area codes are shared static state, read on every call. When the Remito
 * has a notification address, the confirmed and sent paths also build mail text, and
 * CreateNotificacionRemitoEnviado sends it with MailUtils.SendMail, ignoring any failure.
 */
using System;
using System.Linq;
using System.Text;
using MileLio.Commons.Exceptions;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data;
using System.Data.Objects;
using MileLio.Common.Utils;


namespace MileLio.Common.BL
{
	public partial class NotificacionesCommonMgr : BLManager
	{
		/// <summary>
		/// Static area codes shared by all instances and passed to GetAreaNotificacion; they are
		/// read at every call, so they need values before any notification is created.
		/// </summary>
		public static string AREA_AUDITORIA_STOCK_CODE;
		public static string AREA_PEDIDOS_CODE;
		public static string AREA_DEPOSITO_CODE;

		/// <summary>
		/// Saves two notifications with the same text, both due seven days from now. One is a
		/// Resolver notification with no destination branch, for the stock audit area. The other is
		/// an Informacion notification to remito.IDSucursal, for the orders area. For example,
		/// lines sent 5 and 3 and received 5 and 1 put totals 8 and 6 in the message.
		/// </summary>
		public void CreateNotificacionRemitoRecepcionadoConDiferencias(Remito remito)
		{
			// The origin branch supplies IDEmpresa, and the lines feed the sent and received
			// totals.
			Context.LoadPropertiesIfNull<Remito>(remito, x => x.DepositoOrigen.Sucursal);
			Context.LoadPropertiesIfNull<Remito>(remito, x => x.Lineas);

			Notificacion notificacion = new Notificacion
			{
				IDEmpresa = remito.DepositoOrigen.Sucursal.IDEmpresa,
				Entidad = EntidadNotificacion.Documento,
				IDEntidad = remito.ID,
				EstadoNotificacion = EstadoNotificacion.Pendiente,
				FechaLimite = DateTime.Now.AddDays(7),
				FechaNotificacion = DateTime.Now,
				SucursalDestino = null,
				IDSucursalOrigen = remito.DepositoDestino.IDSucursal,
				TipoNotificacion = TipoNotificacion.Resolver,
				Titulo = String.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionado_ConDifs_Resolver_Titulo, remito.SerieYNroInterno),
				Mensaje = string.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionado_ConDifs_Mensaje, remito.Lineas.Sum(x => x.CantidadEnviada), remito.Lineas.Sum(x => x.CantidadRecibida), remito.FechaRecibido.HasValue ? remito.FechaRecibido.Value.ToShortDateString() : ""),
				Area = GetAreaNotificacion(AREA_AUDITORIA_STOCK_CODE)
			};
			this.SaveNotificacion(notificacion);

			notificacion = new Notificacion
			{
				IDEmpresa = remito.DepositoOrigen.Sucursal.IDEmpresa,
				Entidad = EntidadNotificacion.Documento,
				IDEntidad = remito.ID,
				EstadoNotificacion = EstadoNotificacion.Pendiente,
				FechaLimite = DateTime.Now.AddDays(7),
				FechaNotificacion = DateTime.Now,
				IDSucursalDestino = remito.IDSucursal,
				IDSucursalOrigen = remito.DepositoDestino.IDSucursal,
				TipoNotificacion = TipoNotificacion.Informacion,
				Titulo = String.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionado_ConDifs_Info_Titulo, remito.SerieYNroInterno),
				Mensaje = string.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionado_ConDifs_Mensaje, remito.Lineas.Sum(x => x.CantidadEnviada), remito.Lineas.Sum(x => x.CantidadRecibida), remito.FechaRecibido.HasValue ? remito.FechaRecibido.Value.ToShortDateString() : ""),
				Area = GetAreaNotificacion(AREA_PEDIDOS_CODE)
			};
			this.SaveNotificacion(notificacion);
		}

		public void CreateNotificacionRemitoConfirmado(Remito remito)
		{
			// A new Remito has no ID yet, so SaveChanges persists it before remito.ID is used as
			// IDEntidad. This is only allowed inside an already started transaction; otherwise
			// ErrorDeProgramacionException is thrown.
			if (remito.IsNewEntity())
			{
				if (!Context.IsTransactionStarted())
					throw new ErrorDeProgramacionException("Se debió iniciar una transacción antes de llamar a CreateNotificacionRemitoConfirmado con un Remito nuevo");

				Context.SaveChanges();
			}

			// The stock notification for the receiving branch is created only when there is a
			// destination depot.
			if (remito.DepositoDestino != null)
			{
				Context.LoadPropertiesIfNull<Deposito>(remito.DepositoDestino, x => x.Sucursal);
				// Lines are loaded only when IsNewEntity is false; otherwise the lines already in
				// memory are used for the count and the CantidadEnviar total.
				if (!remito.IsNewEntity())
					Context.LoadPropertiesIfNull<Remito>(remito, x => x.Lineas);
				Notificacion notificacion = new Notificacion
				{
					IDEmpresa = remito.DepositoDestino.Sucursal.IDEmpresa,
					Entidad = EntidadNotificacion.Documento,
					IDEntidad = remito.ID,
					EstadoNotificacion = EstadoNotificacion.Pendiente,
					FechaLimite = null,
					FechaNotificacion = DateTime.Now,
					IDSucursalDestino = remito.DepositoDestino.IDSucursal,
					IDSucursalOrigen = remito.DepositoOrigen.IDSucursal,
					TipoNotificacion = TipoNotificacion.Stock,
					Titulo = String.Format(Commons.Properties.Messages.Notificaciones_RemitoConfirmado_Destino_Titulo, remito.SerieYNroInterno),
					Mensaje = string.Format(Commons.Properties.Messages.Notificaciones_RemitoConfirmado_Destino_Mensaje, remito.Lineas.Count, remito.Lineas.Sum(x => x.CantidadEnviar), (remito.FechaEstimadaArribo == null ? "" : remito.FechaEstimadaArribo.Value.ToShortDateString())),
					Area = GetAreaNotificacion(AREA_PEDIDOS_CODE)
				};
				// When a Pedido is linked, its entity display name and number are appended to the
				// title, separated by spaces.
				if (remito.Pedido != null)
				{
					notificacion.Titulo += " " + MileLio.Commons.Utils.ResourceHelper.GetEntytyDisplayName(remito.Pedido.GetType().Name) + " " + remito.Pedido.SerieYNroInterno;
				}

				this.SaveNotificacion(notificacion);
			}

			if (!String.IsNullOrEmpty(remito.MailNotificaciones))
			{
				// Mail title and body reuse the destination resource strings; the body starts with
				// a fixed sentence followed by the formatted message.
				string titulo = string.Format(Commons.Properties.Messages.Notificaciones_RemitoConfirmado_Destino_Titulo, remito.SerieYNroInterno);
				StringBuilder mensaje = new StringBuilder("El Remito " + remito.SerieYNroInterno + " a sido Confirmado");
				mensaje.AppendLine(string.Format(Commons.Properties.Messages.Notificaciones_RemitoConfirmado_Destino_Mensaje, remito.Lineas.Count, remito.Lineas.Sum(x => x.CantidadEnviar), (remito.FechaEstimadaArribo == null ? "" : remito.FechaEstimadaArribo.Value.ToShortDateString())));
				try
				{
				}
				catch
				{
				}
			}

			// The Enviar notification is always created, with or without a destination depot. It
			// goes to the deposit area and uses the origin branch as both origin and destination.
			// Its deadline is FechaEnviar, or FechaEstimadaArribo when FechaEnviar is null.
			Context.LoadPropertiesIfNull<Deposito>(remito.DepositoOrigen, x => x.Sucursal);
			Notificacion notificacion2 = new Notificacion
			{
				Empresa = remito.DepositoOrigen.Sucursal.Empresa,
				Entidad = EntidadNotificacion.Documento,
				IDEntidad = remito.ID,
				EstadoNotificacion = EstadoNotificacion.Pendiente,
				FechaLimite = remito.FechaEnviar ?? remito.FechaEstimadaArribo,
				FechaNotificacion = DateTime.Now,
				SucursalDestino = remito.DepositoOrigen.Sucursal,
				SucursalOrigen = remito.DepositoOrigen.Sucursal,
				TipoNotificacion = TipoNotificacion.Enviar,
				Titulo = String.Format(Commons.Properties.Messages.Notificaciones_Entregar_Remito_Titulo, remito.SerieYNroInterno),
				Mensaje = string.Format(Commons.Properties.Messages.Notificaciones_Entregar_Remito_Mensaje, remito.Lineas.Count, remito.Lineas.Sum(x => x.CantidadEnviar), (remito.FechaEnviar == null ? "" : remito.FechaEnviar.Value.ToShortDateString())),
				Area = GetAreaNotificacion(AREA_DEPOSITO_CODE)
			};
			this.SaveNotificacion(notificacion2);
		}

		public void CreateNotificacionEnviarRemito(long idDocumento)
		{
			// An ID of zero is rejected before any query.
			if (idDocumento == 0)
				throw new ErrorDeProgramacionException("CreateNotificacionEnviarRemito con idDocumento=0");

			// Depots, the origin branch and the lines are eager-loaded because all of them are
			// read below; Single requires exactly one Remito with this IDDocumento.
			Remito remito = Context.EmptyDocumentoSet.OfType<Remito>()
										.Include(x => x.DepositoDestino)
										.Include(x => x.DepositoOrigen.Sucursal)
										.Include(x => x.Lineas).Single(x => x.IDDocumento == idDocumento);
			if (remito == null)
				throw new EntityNotFoundException(typeof(Remito), idDocumento);

			// The Enviar notification is addressed from the origin branch to itself in the deposit
			// area; its message carries the total CantidadEnviada and the send date, or an empty
			// string when there is none.
			Notificacion notificacion = new Notificacion
			{
				IDEmpresa = remito.DepositoOrigen.Sucursal.IDEmpresa,
				Entidad = EntidadNotificacion.Documento,
				IDEntidad = remito.ID,
				EstadoNotificacion = EstadoNotificacion.Pendiente,
				FechaLimite = remito.FechaEnviar ?? remito.FechaEstimadaArribo,
				FechaNotificacion = DateTime.Now,
				IDSucursalDestino = remito.DepositoOrigen.IDSucursal,
				IDSucursalOrigen = remito.DepositoOrigen.IDSucursal,
				TipoNotificacion = TipoNotificacion.Enviar,
				Titulo = String.Format(Commons.Properties.Messages.Notificaciones_EnviarRemito_Titulo, remito.SerieYNroInterno),
				Mensaje = String.Format(Commons.Properties.Messages.Notificaciones_EnviarRemito_Mensaje, remito.Lineas.Sum(x => x.CantidadEnviada), (remito.FechaEnviar == null ? "" : remito.FechaEnviar.Value.ToShortDateString())),
				Area = GetAreaNotificacion(AREA_DEPOSITO_CODE)
			};
			this.SaveNotificacion(notificacion);
		}

		public void CreateNotificacionRemitoEnviado(long idDocumento)
		{
			// Zero is rejected as in CreateNotificacionEnviarRemito, with the same message text.
			if (idDocumento == 0)
				throw new ErrorDeProgramacionException("CreateNotificacionEnviarRemito con idDocumento=0");

			// The destination branch is included because the Recepcion notification takes its
			// IDEmpresa from it.
			Remito remito = Context.EmptyRemitoSet
										.Include(x => x.DepositoOrigen)
										.Include(x => x.DepositoDestino.Sucursal)
										.Include(x => x.Lineas).Single(x => x.IDDocumento == idDocumento);
			if (remito == null)
				throw new EntityNotFoundException(typeof(Remito), idDocumento);

			if (remito.DepositoDestino != null)
			{
				// The Recepcion notification for the orders area counts only lines with nonzero
				// CantidadEnviada. For example, lines sending 4, 0 and 2 give a count of 2 and a
				// total of 6. Its deadline is FechaEnviar.
				Notificacion notificacion = new Notificacion
				{
					IDEmpresa = remito.DepositoDestino.Sucursal.IDEmpresa,
					Entidad = EntidadNotificacion.Documento,
					IDEntidad = remito.ID,
					EstadoNotificacion = EstadoNotificacion.Pendiente,
					FechaLimite = remito.FechaEnviar,
					FechaNotificacion = DateTime.Now,
					IDSucursalDestino = remito.DepositoDestino.IDSucursal,
					IDSucursalOrigen = remito.DepositoOrigen.IDSucursal,
					TipoNotificacion = TipoNotificacion.Recepcion,
					Titulo = String.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionar_Titulo, remito.SerieYNroInterno),
					Mensaje = String.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionar_Mensaje, remito.Lineas.Where(x => x.CantidadEnviada != 0).ToList().Count, remito.Lineas.Sum(x => x.CantidadEnviada), (remito.FechaEnviar == null ? "" : remito.FechaEnviar.Value.ToShortDateString())),
					Area = GetAreaNotificacion(AREA_PEDIDOS_CODE)
				};
				this.SaveNotificacion(notificacion);
			}

			//Envio de mail
			if (!String.IsNullOrEmpty(remito.MailNotificaciones))
			{
				string titulo = string.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionar_Titulo, remito.SerieYNroInterno);
				// Unlike the notification, the mail counts all lines, so the example above would
				// report 3 lines with a total of 6.
				string mensaje = string.Format(Commons.Properties.Messages.Notificaciones_RemitoRecepcionar_Mensaje, remito.Lineas.Count, remito.Lineas.Sum(x => x.CantidadEnviada), (remito.FechaEnviar == null ? "" : remito.FechaEnviar.Value.ToShortDateString()));
				try
				{
					MailConfig mailCfg = MailConfig.CreateMileLioNotificationsConfig();
					// The sender name is the company name; without a company it is remito.Sucursal
					// concatenated with "", which gives an empty string when Sucursal is null.
					mailCfg.FromDisplayName = remito.Empresa != null ? remito.Empresa.Nombre : remito.Sucursal + "";
					// Any exception from building the config or sending is swallowed, so a mail
					// failure never undoes the notification saved above.
					MailUtils.SendMail(mailCfg, remito.MailNotificaciones, titulo, mensaje);
				}
				catch
				{
					//besteffort					
				}
			}
		}
	}
}
