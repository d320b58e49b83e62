/*
 * Recibo is a serializable, self-tracking receipt document that links a cash session, an optional
 * customer or supplier, a collector user, and three child collections. Scalar setters act only on
 * a real change: they record the old value with ChangeTracker and then raise a property
 * notification. Foreign-key setters also drop a loaded reference whose key no longer matches.
 * Navigation setters call Fixup methods that keep inverse collections, keys and original values in
 * step. Collection handlers maintain the child back-references. All fixups return early while
 * IsDeserializing is set. Validate normalizes the receipt and enforces its amount and ownership
 * rules, throwing on the first rule broken.
 */
#pragma warning disable 1591

namespace MileLio.Entities
{
    #region Usings
	using System;
	using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
	using System.Runtime.Serialization;
    using System.Linq;
    using MileLio.Commons.Exceptions;
	using MileLio.Commons.Utils;

using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    #endregion

    /// <summary>
    /// The KnownType entries let the data-contract serializer resolve these related types when they
    /// appear in the graph. IsReference = true preserves object identity, so the cycles between a
    /// receipt and the collections of its customer, supplier or cash session serialize each object
    /// once.
    /// </summary>
    [KnownType(typeof(Proveedor))]
	[KnownType(typeof(Cliente))]
	[KnownType(typeof(ReciboVencimientoPago))]
	[DataContract(IsReference = true)]
	[KnownType(typeof(ArqueoCaja))]
	[KnownType(typeof(ReciboDocumentoPago))]
	[KnownType(typeof(Usuario))]
	[KnownType(typeof(ReciboMedioPago))]
    public class Recibo : Documento, ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        public Recibo()
        {
            // The field initializer has already made _activeForReplication true, so this
            // assignment finds the value unchanged and records nothing with the change tracker.
            ActiveForReplication = true;
        }

        #region Primitive Properties
        [DataMember]
        public System.Nullable<long> IDCliente
        {
            get { return _iDCliente; }
            set
            {
                // The original value is recorded before any side effect, so ChangeTracker keeps
                // the key as it was before this assignment.
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (this.Cliente != null && this.Cliente.IDCliente != value)
                        {
                            // Clearing the reference runs FixupCliente, which detaches this
                            // receipt from the old customer and nulls IDCliente through a nested
                            // call to this setter. The next line then writes the requested key.
                            // For example, with a loaded Cliente whose IDCliente is 7, setting
                            // IDCliente to 9 first passes through null and ends at 9 with no
                            // Cliente.
                            this.Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        private System.Nullable<long> _iDCliente;

        [DataMember]
        public long IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        // FixupArqueoApertura has no branch that clears the key, so dropping the
                        // mismatched cash session leaves the key alone until the next line
                        // overwrites it.
                        if (ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value)
                        {
                            ArqueoApertura = null;
                        }
                    }
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private long _iDArqueoApertura;

        [DataMember]
        public decimal MontoTotal
        {
            get { return _montoTotal; }
            set
            {
                if (_montoTotal != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoTotal", _montoTotal);
                    _montoTotal = value;
                    OnPropertyChanged("MontoTotal");
                }
            }
        }
        private decimal _montoTotal;

        [DataMember]
        public decimal MontoPendienteAsignar
        {
            get { return _montoPendienteAsignar; }
            set
            {
                if (_montoPendienteAsignar != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoPendienteAsignar", _montoPendienteAsignar);
                    _montoPendienteAsignar = value;
                    OnPropertyChanged("MontoPendienteAsignar");
                }
            }
        }
        private decimal _montoPendienteAsignar;

        [DataMember]
        public decimal ImporteDescuentoTotal
        {
            get { return _importeDescuentoTotal; }
            set
            {
                if (_importeDescuentoTotal != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteDescuentoTotal", _importeDescuentoTotal);
                    _importeDescuentoTotal = value;
                    OnPropertyChanged("ImporteDescuentoTotal");
                }
            }
        }
        private decimal _importeDescuentoTotal;

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }
        private string _observaciones;

        [DataMember]
        public System.Nullable<long> IDUsuarioCobrador
        {
            get { return _iDUsuarioCobrador; }
            set
            {
                if (_iDUsuarioCobrador != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioCobrador", _iDUsuarioCobrador);
                    if (!IsDeserializing)
                    {
                        // Nulling UsuarioCobrador makes FixupUsuarioCobrador set this key to null
                        // through a nested call, before the outer setter stores the requested
                        // value.
                        if (this.UsuarioCobrador != null && this.UsuarioCobrador.IDUsuario != value)
                        {
                            this.UsuarioCobrador = null;
                        }
                    }
                    _iDUsuarioCobrador = value;
                    OnPropertyChanged("IDUsuarioCobrador");
                }
            }
        }
        private System.Nullable<long> _iDUsuarioCobrador;

        [DataMember]
        public bool ActiveForReplication
        {
            get { return _activeForReplication; }
            set
            {
                if (_activeForReplication != value)
                {
                    ChangeTracker.RecordOriginalValue("ActiveForReplication", _activeForReplication);
                    _activeForReplication = value;
                    OnPropertyChanged("ActiveForReplication");
                }
            }
        }
        private bool _activeForReplication = true;

        [DataMember]
        public long IDSucursalRecibo
        {
            get { return _iDSucursalRecibo; }
            set
            {
                // This key has no navigation property of its own. When it is 0, Validate fills it
                // from the document's Sucursal and then requires the two to agree.
                if (_iDSucursalRecibo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalRecibo", _iDSucursalRecibo);
                    _iDSucursalRecibo = value;
                    OnPropertyChanged("IDSucursalRecibo");
                }
            }
        }
        private long _iDSucursalRecibo;

        [DataMember]
        public System.Nullable<long> IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    if (!IsDeserializing)
                    {
                        // This follows the same sequence as IDCliente: FixupProveedor removes the
                        // receipt from the old supplier's RECIBO collection and nulls the key, and
                        // then the new key is stored.
                        if (this.Proveedor != null && this.Proveedor.IDProveedor != value)
                        {
                            this.Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
        private System.Nullable<long> _iDProveedor;

        #endregion
        #region Navigation Properties
		[DataMember]
		public ArqueoCaja ArqueoApertura
		{
			get { return _arqueoApertura; }
			set
			{
				// Reference equality is used, so assigning the same instance again does nothing.
				// When ManualPropertySet is on, only the field changes: previousValue stays null,
				// and neither the fixup nor the notification runs.
				if (!ReferenceEquals(_arqueoApertura, value))
				{
					ArqueoCaja previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _arqueoApertura;
					_arqueoApertura = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						// The fixup receives the old cash session so it can remove this receipt
						// from that session's Recibos before adding the receipt to the new one.
						FixupArqueoApertura(previousValue);
						OnNavigationPropertyChanged("ArqueoApertura");
					}
				}
			}
		}
		private ArqueoCaja _arqueoApertura;

		[DataMember]
		public Cliente Cliente
		{
			get { return _cliente; }
			set
			{
				if (!ReferenceEquals(_cliente, value))
				{
					Cliente previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _cliente;
					_cliente = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupCliente(previousValue);
						OnNavigationPropertyChanged("Cliente");
					}
				}
			}
		}
		private Cliente _cliente;

		[DataMember]
		public TrackableCollection<ReciboDocumentoPago> DocumentosPagos
		{
			get
			{
				// The collection is created and subscribed lazily, so the getter never returns
				// null and CantLineas and ClearNavigationProperties can use it freely.
				if (_documentosPagos == null)
				{
					_documentosPagos = new TrackableCollection<ReciboDocumentoPago>();
					_documentosPagos.CollectionChanged += FixupDocumentosPagos;
				}
				return _documentosPagos;
			}
			set
			{
				if (!ReferenceEquals(_documentosPagos, value))
				{
					// Replacing a collection is refused while tracking is on, unless
					// ManualPropertySet is set. Items in a swapped-in collection raise no
					// CollectionChanged, so FixupDocumentosPagos does not run for them.
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					// The handler is moved from the old instance to the new one, so edits to a
					// collection no longer owned by this receipt stop touching it.
					if (_documentosPagos != null)
					{
						_documentosPagos.CollectionChanged -= FixupDocumentosPagos;
					}
					_documentosPagos = value;
					if (_documentosPagos != null)
					{
						_documentosPagos.CollectionChanged += FixupDocumentosPagos;
					}

                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("DocumentosPagos");
				}
			}
		}
		private TrackableCollection<ReciboDocumentoPago> _documentosPagos;

		[DataMember]
		public Usuario UsuarioCobrador
		{
			get { return _usuarioCobrador; }
			set
			{
				if (!ReferenceEquals(_usuarioCobrador, value))
				{
					Usuario previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _usuarioCobrador;
					_usuarioCobrador = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUsuarioCobrador(previousValue);
						OnNavigationPropertyChanged("UsuarioCobrador");
					}
				}
			}
		}
		private Usuario _usuarioCobrador;

		[DataMember]
		public TrackableCollection<ReciboMedioPago> MediosPago
		{
			get
			{
				if (_mediosPago == null)
				{
					_mediosPago = new TrackableCollection<ReciboMedioPago>();
					_mediosPago.CollectionChanged += FixupMediosPago;
				}
				return _mediosPago;
			}
			set
			{
				if (!ReferenceEquals(_mediosPago, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					// Along with the collection handler, each old item's HandleCascadeDelete is
					// detached from this receipt's ObjectStateChanging and each new item's is
					// attached. Only items currently held therefore react to this receipt's state
					// changes.
					if (_mediosPago != null)
					{
						_mediosPago.CollectionChanged -= FixupMediosPago;
						foreach (var item in _mediosPago)
						{
							var deletableItem = item;
							ChangeTracker.ObjectStateChanging -= deletableItem.HandleCascadeDelete;
						}
					}
					_mediosPago = value;
					if (_mediosPago != null)
					{
						_mediosPago.CollectionChanged += FixupMediosPago;
						foreach (var item in _mediosPago)
						{
							var deletableItem = item;
							ChangeTracker.ObjectStateChanging += deletableItem.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("MediosPago");
				}
			}
		}
		private TrackableCollection<ReciboMedioPago> _mediosPago;

		[DataMember]
		public TrackableCollection<ReciboVencimientoPago> VencimientosPagos
		{
			get
			{
				if (_vencimientosPagos == null)
				{
					_vencimientosPagos = new TrackableCollection<ReciboVencimientoPago>();
					_vencimientosPagos.CollectionChanged += FixupVencimientosPagos;
				}
				return _vencimientosPagos;
			}
			set
			{
				if (!ReferenceEquals(_vencimientosPagos, value))
				{
					if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

					// This follows the same swap as MediosPago: the collection handler and each
					// item's cascade-delete subscription move from the old items to the new ones.
					if (_vencimientosPagos != null)
					{
						_vencimientosPagos.CollectionChanged -= FixupVencimientosPagos;
						foreach (var item in _vencimientosPagos)
						{
							var deletableItem = item;
							ChangeTracker.ObjectStateChanging -= deletableItem.HandleCascadeDelete;
						}
					}
					_vencimientosPagos = value;
					if (_vencimientosPagos != null)
					{
						_vencimientosPagos.CollectionChanged += FixupVencimientosPagos;
						foreach (var item in _vencimientosPagos)
						{
							var deletableItem = item;
							ChangeTracker.ObjectStateChanging += deletableItem.HandleCascadeDelete;
						}
					}
					if (!ChangeTracker.ManualPropertySet)
						OnNavigationPropertyChanged("VencimientosPagos");
				}
			}
		}
		private TrackableCollection<ReciboVencimientoPago> _vencimientosPagos;

		[DataMember]
		public Proveedor Proveedor
		{
			get { return _proveedor; }
			set
			{
				if (!ReferenceEquals(_proveedor, value))
				{
					Proveedor previousValue = null;
					if (!ChangeTracker.ManualPropertySet)
						previousValue = _proveedor;
					_proveedor = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupProveedor(previousValue);
						OnNavigationPropertyChanged("Proveedor");
					}
				}
			}
		}
		private Proveedor _proveedor;
		#endregion
		#region ChangeTracking
        /// <summary>
        /// The base class clears its own references first. References here are set to null through
        /// their setters, so the fixups detach this receipt from inverse collections. Collections
        /// are cleared in place rather than replaced, because assigning a new collection throws
        /// while tracking is enabled.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            ArqueoApertura = null;
            Cliente = null;
            DocumentosPagos.Clear();
            UsuarioCobrador = null;
            MediosPago.Clear();
            VencimientosPagos.Clear();
            Proveedor = null;
        }
		/// <summary>
		/// This keeps the cash-session link consistent on both sides. It removes the receipt from
		/// the previous session's Recibos, adds it to the new one without duplicates, and copies
		/// the session's key. A null session leaves IDArqueoApertura untouched, since that key is a
		/// non-nullable long.
		/// </summary>
		private void FixupArqueoApertura(ArqueoCaja previousValue)
		{
            if (IsDeserializing)
            {
                return;
            }
			if (previousValue != null && previousValue.Recibos.Contains(this))
			{
				previousValue.Recibos.Remove(this);
			}

            if (ArqueoApertura != null)
            {
                if (!ArqueoApertura.Recibos.Contains(this))
                {
                    ArqueoApertura.Recibos.Add(this);
                }
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // `==` here compares object references. For example, with original session A,
                // setting B records A; setting A again finds the entry equal to the current value
                // and removes it, so the property no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoApertura")
                    && (ChangeTracker.OriginalValues["ArqueoApertura"] == ArqueoApertura))
                {
                    ChangeTracker.OriginalValues.Remove("ArqueoApertura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArqueoApertura", previousValue);
                }
                // Tracking is started on a newly attached, untracked entity, so changes made to it
                // afterwards are also recorded.
                if (ArqueoApertura != null && !ArqueoApertura.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArqueoApertura.StartTracking();
                }
            }
        }

        /// <summary>
        /// skipKeys, when true, keeps IDCliente as it is when the customer is cleared. Calls in
        /// this file use the default false, so clearing the customer also nulls the key.
        /// </summary>
        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
		{
            if (IsDeserializing)
            {
                return;
            }
			if (previousValue != null && previousValue.Recibos.Contains(this))
			{
				previousValue.Recibos.Remove(this);
			}

            if (Cliente != null)
            {
                if (!Cliente.Recibos.Contains(this))
                {
                    Cliente.Recibos.Add(this);
                }
                IDCliente = Cliente.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && (ChangeTracker.OriginalValues["Cliente"] == Cliente))
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }

		/// <summary>
		/// Unlike the other reference fixups, this one touches no inverse collection. It only syncs
		/// IDUsuarioCobrador, does the original-value bookkeeping and starts tracking on the user.
		/// </summary>
		private void FixupUsuarioCobrador(Usuario previousValue, bool skipKeys = false)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (UsuarioCobrador != null)
            {
                IDUsuarioCobrador = UsuarioCobrador.IDUsuario;
            }
            else if (!skipKeys)
            {
                IDUsuarioCobrador = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioCobrador")
                    && (ChangeTracker.OriginalValues["UsuarioCobrador"] == UsuarioCobrador))
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioCobrador");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioCobrador", previousValue);
                }
                if (UsuarioCobrador != null && !UsuarioCobrador.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioCobrador.StartTracking();
                }
            }
        }

        /// <summary>
        /// The supplier's inverse collection is named RECIBO. Otherwise the steps match
        /// FixupCliente, including nulling IDProveedor when the supplier is cleared and skipKeys is
        /// false.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
		{
            if (IsDeserializing)
            {
                return;
            }
			if (previousValue != null && previousValue.RECIBO.Contains(this))
			{
				previousValue.RECIBO.Remove(this);
			}

            if (Proveedor != null)
            {
                if (!Proveedor.RECIBO.Contains(this))
                {
                    Proveedor.RECIBO.Add(this);
                }
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                IDProveedor = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
                    && (ChangeTracker.OriginalValues["Proveedor"] == Proveedor))
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Proveedor.StartTracking();
                }
            }
        }

        /// <summary>
        /// This runs after the collection has changed. Each added item gets this receipt as its
        /// Recibo, has tracking started if needed, and is logged as an addition.
        /// </summary>
        private void FixupDocumentosPagos(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboDocumentoPago item in e.NewItems)
                {
                    item.Recibo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DocumentosPagos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboDocumentoPago item in e.OldItems)
                {

                    // The back-reference is cleared only if it still points here. An item that was
                    // already reassigned to another receipt therefore keeps its new owner.
                    if (ReferenceEquals(item.Recibo, this))
                    {
                        item.Recibo = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentosPagos", item);
                    }
                }
            }
        }

        private void FixupMediosPago(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    item.Recibo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MediosPago", item);
                    }
                    // The subscription is made whether or not tracking is enabled. The removal
                    // branch undoes it, so a removed item stops receiving this receipt's state
                    // changes.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboMedioPago item in e.OldItems)
                {

                    if (ReferenceEquals(item.Recibo, this))
                    {
                        item.Recibo = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MediosPago", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// This handles VencimientosPagos the same way as FixupMediosPago: it sets or clears
        /// back-references, logs the changes while tracking, and pairs HandleCascadeDelete
        /// subscribe on add with unsubscribe on remove.
        /// </summary>
        private void FixupVencimientosPagos(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboVencimientoPago item in e.NewItems)
                {
                    item.Recibo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("VencimientosPagos", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboVencimientoPago item in e.OldItems)
                {

                    if (ReferenceEquals(item.Recibo, this))
                    {
                        item.Recibo = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("VencimientosPagos", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

		#endregion

        #region Extensions
        /// <summary>
        /// The base rules run first. Observaciones is then replaced with its TrimOrEmpty result.
        /// Each rule after that throws on the first violation, naming the offending property.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            Observaciones = Observaciones.TrimOrEmpty() ;
            if (IDMoneda == 0 && IDMoneda != null && Moneda == null)
                throw new InvalidPropertyValueException(this, "Moneda");

            if (IDProveedor == 0 && IDProveedor != null && IDCliente == 0 && IDCliente != null &&  Cliente == null)
                throw new InvalidPropertyValueException(this, "Cliente", "Proveedor o Cliente != NUll");

            // A cash session is required. A zero key is accepted only when a session object is
            // attached, so the receipt can reference a session that has no key yet.
            if (IDArqueoApertura == 0 && ArqueoApertura == null)
                throw new InvalidPropertyValueException(this, "ArqueoApertura");

            // The amounts must satisfy these ranges. For example, with MontoTotal 100, a
            // MontoPendienteAsignar of 120 throws. An ImporteDescuentoTotal of exactly 100 passes,
            // because only values greater than the total are rejected.
            if (MontoTotal < 0)
                throw new InvalidPropertyValueException(this, "MontoTotal", MontoTotal, "> 0");

            if (MontoPendienteAsignar < 0)
                throw new InvalidPropertyValueException(this, "MontoPendienteAsignar", MontoPendienteAsignar, "> 0 ");

            if (MontoPendienteAsignar > MontoTotal)
                throw new InvalidPropertyValueException(this, "MontoPendienteAsignar", MontoPendienteAsignar, "<=" + MontoTotal);

            if (ImporteDescuentoTotal > MontoTotal)
                throw new InvalidPropertyValueException(this, "ImporteDescuentoTotal", ImporteDescuentoTotal, "<=" + MontoTotal);

            // A missing branch key is derived from the document's Sucursal through
            // IDsHelper.ReferenceID. The key is then compared again, so a preset key that
            // disagrees with the branch throws ErrorDeProgramacionException.
            if (IDSucursalRecibo == 0)
                IDSucursalRecibo = IDsHelper.ReferenceID<Recibo, Sucursal>(this, x => x.Sucursal);

            if (IDSucursalRecibo != IDsHelper.ReferenceID<Recibo, Sucursal>(this, x => x.Sucursal))
                    throw new ErrorDeProgramacionException("El IDSucursalRecibo es distinto a la Sucursal real del Documento");

            // The sum is checked only when there is at least one payment method and every
            // ValorCotizacion is exactly 1, with a tolerance of 1. For example, amounts of 100 and
            // 50.50 give 150.50: a MontoTotal of 151 passes (difference 0.50), while 152 throws
            // (difference 1.50).
            if (MediosPago.Count > 0 && !MediosPago.Any(x => x.ValorCotizacion != 1))
            {
                var suma = MediosPago.Sum(x => x.Monto * x.ValorCotizacion);
                if (Math.Abs(suma - MontoTotal) > 1)
                {
                    throw new InvalidPropertyValueException(this, "SumaMediosPago", suma, "MontoTotal = " + MontoTotal);
                }
            }
        }
        #endregion


        /// <summary>
        /// The line count is the number of DocumentosPagos. The lazy getter makes this 0 for a new
        /// receipt instead of failing.
        /// </summary>
        public override int CantLineas
        {
            get
            {
               return DocumentosPagos.Count();
            }
        }

        /// <summary>
        /// A positive ID is used directly as the hash, so an ID of 42 hashes to 42. In the default
        /// unchecked context, an ID above int.MaxValue keeps only its low 32 bits. A zero or
        /// negative ID falls back to the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;

            return base.GetHashCode();
        }
    }
}
#pragma warning restore 1591
