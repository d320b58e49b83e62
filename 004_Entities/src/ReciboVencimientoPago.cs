/*
 * Defines the change-tracked entity for one payment line in a receipt: an amount and exchange rate
 * applied to a sales due-date entry (Vencimiento) or a purchase due-date entry
 * (VencimientoCompra), linked to its Recibo and issuing Sucursal. Scalar setters record original
 * values in the ObjectChangeTracker and raise PropertyChanged, which moves an unchanged entity to
 * Modified. Navigation setters call Fixup methods that keep the foreign-key property, the inverse
 * collection on the related entity and the tracker's original references in step. Setting a
 * foreign key that no longer matches the loaded reference clears that reference. During
 * data-contract deserialization the IsDeserializing flag suspends that wiring, and it ends by
 * enabling change tracking.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [DataContract(IsReference = true)]
    [KnownType(typeof(Recibo))]
    [KnownType(typeof(Sucursal))]
    [KnownType(typeof(FacturaCompraVencimiento))]
    [KnownType(typeof(FacturaVencimiento))]
    public class ReciboVencimientoPago: ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        private long _iDReciboVencimientoPago;
        private long _iDRecibo;
        private long? _iDVencimiento;
        private decimal _montoPago;
        private decimal _importeDescuento;
        private decimal _valorCotizacion;
        private long _iDSucursalEmision;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private byte[] _rowVersion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private long? _iDVencimientoCompra;
        private FacturaVencimiento _vencimiento;
        private Recibo _recibo;
        private Sucursal _sucursal;
        private FacturaCompraVencimiento _vencimientoCompra;

        #region ReciboVencimientoPago ISTEntity Members
        /// <summary>
        /// Rejects the entity with InvalidPropertyValueException naming the first failing property,
        /// checked in this order: due date, receipt, amount, exchange rate. A link counts as
        /// present if either the key or the navigation object is set, so a new payment attached
        /// only to unsaved parents (keys still 0) passes. Only an exact zero MontoPago is rejected,
        /// while ValorCotizacion must be strictly positive; for example 0.5 passes and 0 fails.
        /// </summary>
        public void Validate()
        {
            if (IDVencimiento == 0 && Vencimiento == null)
                throw new InvalidPropertyValueException(this, "Vencimiento");

            if (IDRecibo == 0 && this.Recibo == null)
                throw new InvalidPropertyValueException(this, "Recibo");

            if (MontoPago == 0)
                throw new InvalidPropertyValueException(this, "MontoPago");

            if (ValorCotizacion <= 0)
                throw new InvalidPropertyValueException(this, "ValorCotizacion");
        }

        /// <summary>
        /// Declares one uniqueness rule: the pair of Recibo and Vencimiento, so the same due date
        /// should be paid at most once per receipt.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
            {
                new UniqueConstraint<ReciboVencimientoPago>(null,
                                                            x => x.Recibo,
                                                            x => x.Vencimiento)
            };
        }

        /// <summary>
        /// Read-only shortcut to the invoice of the linked due date; returns null when no
        /// Vencimiento object is loaded, even if IDVencimiento is set.
        /// </summary>
        public Factura Factura
        {
            get { return Vencimiento == null ? null : Vencimiento.Factura; }
        }

        public long IDFacturaTEMP { get; set; }

        /// <summary>
        /// With a loaded due date the text embeds the due date's own string form; otherwise only
        /// its key is shown, and a null key prints as empty. The amount uses the current culture's
        /// currency format with two decimals, so 150.5 prints as that culture's currency form of
        /// 150.50.
        /// </summary>
        public override string ToString()
        {
            return Vencimiento != null
                       ? string.Format("Pago {0:C2} Vencimiento: {1}.", MontoPago, Vencimiento)
                       : string.Format("Pago {0:C2}. Vencimiento Ref: {1}", MontoPago, IDVencimiento);
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Generic key accessor returning the same backing field as IDReciboVencimientoPago; its
        /// setter discards values so serialization can round-trip the member without changing the
        /// key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDReciboVencimientoPago; }
            private set { }
        }

        /// <summary>
        /// Names the key property for code that works with entities generically; both the static
        /// and instance forms return the same name.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDReciboVencimientoPago"; } }

        [DataMember]
        public string IDPropertyName { get { return "IDReciboVencimientoPago"; } private set { } }

        /// <summary>
        /// This entity has a single-column key, reported as true in both static and instance forms.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Primary key. Once tracking is on, it may change only while the entity is in the Added
        /// state; otherwise the setter throws instead of silently re-keying a persisted row.
        /// </summary>
        [DataMember]
        public long IDReciboVencimientoPago
        {
            get { return _iDReciboVencimientoPago; }
            set
            {
                if (_iDReciboVencimientoPago != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDReciboVencimientoPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDReciboVencimientoPago = value;
                    OnPropertyChanged("IDReciboVencimientoPago");
                }
            }
        }

        /// <summary>
        /// Foreign key to the receipt. If a loaded Recibo has a different IDDocumento, the
        /// reference is dropped first; FixupRecibo does not reset this key on null, so the new
        /// value set afterwards stands.
        /// </summary>
        [DataMember]
        public long IDRecibo
        {
            get { return _iDRecibo; }
            set
            {
                if (_iDRecibo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRecibo", _iDRecibo);
                    if (!IsDeserializing)
                    {
                        // Skipped during deserialization because members arrive in any order and
                        // the key may be read before or after the Recibo reference.
                        if (Recibo != null && Recibo.IDDocumento != value)
                        {
                            Recibo = null;
                        }
                    }
                    _iDRecibo = value;
                    OnPropertyChanged("IDRecibo");
                }
            }
        }

        /// <summary>
        /// Foreign key to the sales due date, nullable because a payment may instead point to a
        /// purchase due date through IDVencimientoCompra.
        /// </summary>
        [DataMember]
        public long? IDVencimiento
        {
            get { return _iDVencimiento; }
            set
            {
                if (_iDVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVencimiento", _iDVencimiento);
                    if (!IsDeserializing)
                    {
                        // Setting Vencimiento to null runs FixupVencimiento, which writes
                        // IDVencimiento = null through this same setter. The field is assigned
                        // only after that nested call, so for example changing the key from 5 to 8
                        // ends at 8, not null.
                        if (Vencimiento != null && Vencimiento.IDFacturaVencimiento != value)
                        {
                            Vencimiento = null;
                        }
                    }
                    _iDVencimiento = value;
                    OnPropertyChanged("IDVencimiento");
                }
            }
        }

        /// <summary>
        /// Amount paid in this line; Validate rejects zero.
        /// </summary>
        [DataMember]
        public decimal MontoPago
        {
            get { return _montoPago; }
            set
            {
                if (_montoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoPago", _montoPago);
                    _montoPago = value;
                    OnPropertyChanged("MontoPago");
                }
            }
        }

        /// <summary>
        /// Discount amount for this line; no range check is applied here.
        /// </summary>
        [DataMember]
        public decimal ImporteDescuento
        {
            get { return _importeDescuento; }
            set
            {
                if (_importeDescuento != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteDescuento", _importeDescuento);
                    _importeDescuento = value;
                    OnPropertyChanged("ImporteDescuento");
                }
            }
        }

        /// <summary>
        /// Exchange rate used for the payment; Validate requires it to be above zero.
        /// </summary>
        [DataMember]
        public decimal ValorCotizacion
        {
            get { return _valorCotizacion; }
            set
            {
                if (_valorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }

        /// <summary>
        /// Foreign key to the issuing branch. A mismatched loaded Sucursal is cleared, and
        /// FixupSucursal leaves the key alone on null, so the assigned value is kept.
        /// </summary>
        [DataMember]
        public long IDSucursalEmision
        {
            get { return _iDSucursalEmision; }
            set
            {
                if (_iDSucursalEmision != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalEmision", _iDSucursalEmision);
                    if (!IsDeserializing)
                    {
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursalEmision = value;
                    OnPropertyChanged("IDSucursalEmision");
                }
            }
        }

        /// <summary>
        /// Audit fields follow: creator, creation time, last modifier and modification time; the
        /// last two are nullable because an entity that was never modified has none.
        /// </summary>
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }

        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        [DataMember]
        public long? UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }

        /// <summary>
        /// Concurrency token. The comparison is by array reference, so assigning a new array with
        /// identical bytes still counts as a change and is recorded.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }

        /// <summary>
        /// Dato1 to Dato6 are generic numeric and text slots with no rules here beyond change
        /// recording and notification.
        /// </summary>
        [DataMember]
        public double? Dato1
        {
            get { return _dato1; }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }

        [DataMember]
        public double? Dato2
        {
            get { return _dato2; }
            set
            {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }

        [DataMember]
        public double? Dato3
        {
            get { return _dato3; }
            set
            {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }

        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }

        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
            set
            {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }

        [DataMember]
        public string Dato6
        {
            get { return _dato6; }
            set
            {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }

        // Nueva propiedad para determinar si la entidad se envia en el proceso de repplicacion o no.
        private bool _activeForReplication = true;

        /// <summary>
        /// Defaults to true for instances created in code; changes are tracked like any other
        /// scalar.
        /// </summary>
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

        /// <summary>
        /// Foreign key to the purchase due date. It uses the same clear-then-assign order as
        /// IDVencimiento, so the null written by FixupVencimientoCompra is replaced by the new
        /// value.
        /// </summary>
        [DataMember]
        public long? IDVencimientoCompra
        {
            get { return _iDVencimientoCompra; }
            set
            {
                if (_iDVencimientoCompra != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVencimientoCompra", _iDVencimientoCompra);
                    if (!IsDeserializing)
                    {
                        if (VencimientoCompra != null && VencimientoCompra.IDFacturaCompraVencimiento != value)
                        {
                            VencimientoCompra = null;
                        }
                    }
                    _iDVencimientoCompra = value;
                    OnPropertyChanged("IDVencimientoCompra");
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference to the sales due date. Replacing it with a different object runs
        /// FixupVencimiento and raises a notification, unless the tracker is in ManualPropertySet
        /// mode; then only the field changes and the key and inverse collection are left as they
        /// are.
        /// </summary>
        [DataMember]
        public FacturaVencimiento Vencimiento
        {
            get { return _vencimiento; }
            set
            {
                if (!ReferenceEquals(_vencimiento, value))
                {
                    var previousValue = _vencimiento;
                    _vencimiento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVencimiento(previousValue);
                        OnNavigationPropertyChanged("Vencimiento");
                    }
                }
            }
        }

        /// <summary>
        /// Reference to the owning receipt; same pattern as Vencimiento, with FixupRecibo syncing
        /// IDRecibo and Recibo.VencimientosPagos.
        /// </summary>
        [DataMember]
        public Recibo Recibo
        {
            get { return _recibo; }
            set
            {
                if (!ReferenceEquals(_recibo, value))
                {
                    var previousValue = _recibo;
                    _recibo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRecibo(previousValue);
                        OnNavigationPropertyChanged("Recibo");
                    }
                }
            }
        }

        /// <summary>
        /// Reference to the issuing branch; FixupSucursal only syncs IDSucursalEmision, since no
        /// inverse collection on Sucursal is maintained here.
        /// </summary>
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }

        /// <summary>
        /// Reference to the purchase due date; FixupVencimientoCompra syncs IDVencimientoCompra and
        /// the RECIBO_VENCIMIENTO_PAGO collection on the related entity.
        /// </summary>
        [DataMember]
        public FacturaCompraVencimiento VencimientoCompra
        {
            get { return _vencimientoCompra; }
            set
            {
                if (!ReferenceEquals(_vencimientoCompra, value))
                {
                    var previousValue = _vencimientoCompra;
                    _vencimientoCompra = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVencimientoCompra(previousValue);
                        OnNavigationPropertyChanged("VencimientoCompra");
                    }
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Raised by every scalar setter. An Unchanged or Modified entity becomes Modified, while
        /// Added and Deleted are kept so inserts and deletes are not downgraded to updates.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Navigation changes only notify listeners and do not change the state; the state moves
        /// when the fixup writes the matching foreign-key property.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so listeners subscribe only through the INotifyPropertyChanged
        /// interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created lazily on first access and subscribed to state changes, so every setter can use
        /// it without a null check. Replacing it unhooks the old tracker so it can no longer
        /// trigger navigation clearing on this entity.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// On deletion all four references are cleared through their setters, so this payment
        /// leaves each parent's collection. IDVencimiento and IDVencimientoCompra become null,
        /// while IDRecibo and IDSucursalEmision keep their values.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Meant to be attached to a principal's state-changing event, so deleting that principal
        /// also marks this payment deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Deserialization Methods

        /// <summary>
        /// Raises the flag before any member is set, so setters and fixups skip key and reference
        /// reconciliation on half-built objects.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Ends deserialization and turns tracking on, so edits after the object arrives are
        /// recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected bool IsDeserializing { get; private set; }

        #endregion

        #region Navigation Fixup

        /// <summary>
        /// Each assignment goes through its setter, so the fixups run and detach this entity from
        /// the related objects rather than only nulling fields.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Vencimiento = null;
            Recibo = null;
            Sucursal = null;
            VencimientoCompra = null;
        }

        /// <summary>
        /// Keeps both sides of the sales due-date link consistent. This entity moves from the old
        /// due date's PagoEnRecibo collection to the new one's, and IDVencimiento is copied from
        /// the new object or set to null when cleared and skipKeys is false. For example, switching
        /// from A to B removes this from A, adds it to B and sets IDVencimiento to B's key.
        /// </summary>
        private void FixupVencimiento(FacturaVencimiento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep this step safe to re-enter, since the collection's own
            // handlers may set this property back while adding or removing.
            if (previousValue != null && previousValue.PagoEnRecibo.Contains(this))
            {
                previousValue.PagoEnRecibo.Remove(this);
            }

            if (Vencimiento != null)
            {
                if (!Vencimiento.PagoEnRecibo.Contains(this))
                {
                    Vencimiento.PagoEnRecibo.Add(this);
                }
                IDVencimiento = Vencimiento.IDFacturaVencimiento;
            }
            else if (!skipKeys)
            {
                IDVencimiento = null;
            }
            
            // If the reference returns to the recorded original, that entry is dropped, as the
            // link is back to its first state; switching A to B and back to A leaves no
            // original-value entry. Otherwise the previous reference is recorded, and the new
            // related entity starts tracking so the whole graph is tracked together.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vencimiento")
                    && ChangeTracker.OriginalValues["Vencimiento"] == Vencimiento)
                {
                    ChangeTracker.OriginalValues.Remove("Vencimiento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Vencimiento", previousValue);
                }
                if (Vencimiento != null && !Vencimiento.ChangeTracker.ChangeTrackingEnabled)
                {
                    Vencimiento.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same pattern for the receipt through Recibo.VencimientosPagos. IDRecibo is set only when
        /// a receipt is assigned and is not reset on null, because the key is not nullable.
        /// </summary>
        private void FixupRecibo(Recibo previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.VencimientosPagos.Contains(this))
            {
                previousValue.VencimientosPagos.Remove(this);
            }

            if (Recibo != null)
            {
                if (!Recibo.VencimientosPagos.Contains(this))
                {
                    Recibo.VencimientosPagos.Add(this);
                }
                IDRecibo = Recibo.IDDocumento;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Recibo")
                    && ChangeTracker.OriginalValues["Recibo"] == Recibo)
                {
                    ChangeTracker.OriginalValues.Remove("Recibo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Recibo", previousValue);
                }
                if (Recibo != null && !Recibo.ChangeTracker.ChangeTrackingEnabled)
                {
                    Recibo.StartTracking();
                }
            }
        }

        /// <summary>
        /// Only the key and original values are maintained for the branch. Clearing the reference
        /// keeps IDSucursalEmision unchanged.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Sucursal != null)
            {
                IDSucursalEmision = Sucursal.IDSucursal;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal")
                    && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                {
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                }
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Sucursal.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupVencimiento for the purchase due date and its
        /// RECIBO_VENCIMIENTO_PAGO collection; a null reference resets IDVencimientoCompra unless
        /// skipKeys is passed.
        /// </summary>
        private void FixupVencimientoCompra(FacturaCompraVencimiento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.RECIBO_VENCIMIENTO_PAGO.Contains(this))
            {
                previousValue.RECIBO_VENCIMIENTO_PAGO.Remove(this);
            }

            if (VencimientoCompra != null)
            {
                if (!VencimientoCompra.RECIBO_VENCIMIENTO_PAGO.Contains(this))
                {
                    VencimientoCompra.RECIBO_VENCIMIENTO_PAGO.Add(this);
                }
                IDVencimientoCompra = VencimientoCompra.IDFacturaCompraVencimiento;
            }
            else if (!skipKeys)
            {
                IDVencimientoCompra = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("VencimientoCompra")
                    && ChangeTracker.OriginalValues["VencimientoCompra"] == VencimientoCompra)
                {
                    ChangeTracker.OriginalValues.Remove("VencimientoCompra");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VencimientoCompra", previousValue);
                }
                if (VencimientoCompra != null && !VencimientoCompra.ChangeTracker.ChangeTrackingEnabled)
                {
                    VencimientoCompra.StartTracking();
                }
            }
        }

        #endregion
        #region ObjectGraphHashcode

        /// <summary>
        /// A persisted entity hashes by its key, so two instances with ID 42 both hash to 42.
        /// Unsaved entities (ID 0 or below) use the default hash of the instance.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int) ID;

            return base.GetHashCode();
        }

        #endregion
    }
}
