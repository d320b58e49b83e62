/*
 * Models one installment of a purchase invoice as a self-tracking entity: amount owed, amount
 * paid, due date, settlement date, and links to the invoice, a branch and the receipt payments
 * applied to it. Scalar setters record the prior value in ObjectChangeTracker and raise a
 * notification that moves the entity to Modified. Navigation setters run fixup methods that keep
 * the foreign key IDs, the invoice's Vencimientos collection and the receipts' back references in
 * step. The deserialization callbacks switch fixup off until the whole graph has arrived, then
 * enable tracking. OrdenCloneReturn is a plain holder of six lists of new and deleted order rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;


using System.ComponentModel;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    #region Entities

    /// <summary>
    /// KnownType lets the data contract serializer resolve the related entity types inside a graph,
    /// and IsReference=true keeps object identity, so the cycle installment → invoice →
    /// Vencimientos → installment serializes as references instead of recursing.
    /// </summary>
    [KnownType(typeof(Sucursal))]
    [DataContract(IsReference=true)]
    [KnownType(typeof(FacturaCompra))]
    [KnownType(typeof(ReciboVencimientoPago))]
    public class FacturaCompraVencimiento : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Validate throws InvalidPropertyValueException on the first rule that fails, so nothing
        /// is changed when validation fails. Equal Cuota and TotalCuotas passes, and MontoPago may
        /// be anywhere from 0 to Monto inclusive.
        /// </summary>
        public void Validate()
        {
            // Passes when either the foreign key is nonzero or an invoice object is attached; it
            // fails only when both are missing.
            if (IDFacturaCompra == 0 && FacturaCompra == null)
                throw new InvalidPropertyValueException(this, "Factura");
            if (Cuota > TotalCuotas)
                throw new InvalidPropertyValueException(this, "Cuota", Cuota, StringUtils.FormatString("< Total Cuotas: {0}", new object[] { TotalCuotas }));
            if (MontoPago > Monto)
                throw new InvalidPropertyValueException(this, "MontoPago", MontoPago, StringUtils.FormatString("<= Monto: {0:C2}", new object[] { Monto }));
            if (MontoPago < 0)
                throw new InvalidPropertyValueException(this, "MontoPago", MontoPago, ">= 0");

            // Only a fully paid installment gets a date, and an existing date is kept. Example:
            // Monto 1000, MontoPago 1000, FechaSaldado null gives today's date, recorded and
            // notified through the FechaSaldado setter. With MontoPago 600 the date is left alone,
            // even if it was set before.
            if (MontoPago == Monto && !FechaSaldado.HasValue)
                FechaSaldado = DateTime.Today;
        }
        /// <summary>
        /// An empty list means this entity declares no unique keys beyond its primary key.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>();
        }
        /// <summary>
        /// Computed and not a DataMember, so it is never serialized. The setter works backwards
        /// from the current Monto: with Monto 1000, setting 300 stores MontoPago 700 through the
        /// MontoPago setter, so tracking and notification still apply. Set Monto first, or the
        /// result is based on the old amount.
        /// </summary>
        public decimal ImportePendiente 
        {
            get { return Monto - MontoPago; }
            set { MontoPago = Monto - value; }
        }
        #endregion

        #region Primitive Properties

        /// <summary>
        /// Read-only view of the key field. The empty private setter gives the serializer a set
        /// accessor, and any value it passes is discarded; the key itself arrives through
        /// IDFacturaCompraVencimiento.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDFacturaCompraVencimiento;
            }
            private set { }
        }
        /// <summary>
        /// Returns the key property's name as text, so code that only has the type can find the
        /// key. The instance member below returns the same text.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDFacturaCompraVencimiento"; } }
        [DataMember]
        public string IDPropertyName { get { return "IDFacturaCompraVencimiento"; } private set { } }
        /// <summary>
        /// Reports a single-column key, both statically and per instance.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        /// <summary>
        /// The key setter does not record an original value. Once tracking is on, it only accepts
        /// changes while the entity is Added. Assigning the same value is a no-op even when
        /// tracked.
        /// </summary>
        [DataMember]
        public global::System.Int64 IDFacturaCompraVencimiento
        {
            get { return _iDFacturaCompraVencimiento; }
            set
            {
                if (_iDFacturaCompraVencimiento != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFacturaCompraVencimiento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFacturaCompraVencimiento = value;
                    OnPropertyChanged("IDFacturaCompraVencimiento");
                }
            }
        }
        private global::System.Int64 _iDFacturaCompraVencimiento;

        /// <summary>
        /// After recording the old key, an attached invoice whose IDDocumento differs from the new
        /// key is detached. That keeps the key and the reference from disagreeing, and
        /// FixupFacturaCompra then removes this installment from the old invoice's Vencimientos.
        /// The check is skipped while deserializing, because members arrive in no fixed order.
        /// </summary>
        [DataMember]
        public global::System.Int64 IDFacturaCompra
        {
            get
            {
                return _iDFacturaCompra;
            }
            set
            {
                if (_iDFacturaCompra != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaCompra", _iDFacturaCompra);
                    if (!IsDeserializing)
                    {
                        if (FacturaCompra != null && FacturaCompra.IDDocumento != value)
                        {
                            FacturaCompra = null;
                        }
                    }
                    _iDFacturaCompra = value;
                    OnPropertyChanged("IDFacturaCompra");
                }
            }
        }
        private global::System.Int64 _iDFacturaCompra;

        /// <summary>
        /// No range check here; Validate relates Cuota to TotalCuotas.
        /// </summary>
        [DataMember]
        public global::System.Int32 Cuota
        {
            get
            {
                return _cuota;
            }
            set
            {
                if (_cuota != value)
                {
                    ChangeTracker.RecordOriginalValue("Cuota", _cuota);
                    _cuota = value;
                    OnPropertyChanged("Cuota");
                }
            }
        }
        private global::System.Int32 _cuota;

        [DataMember]
        public global::System.Int32 TotalCuotas
        {
            get
            {
                return _totalCuotas;
            }
            set
            {
                if (_totalCuotas != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalCuotas", _totalCuotas);
                    _totalCuotas = value;
                    OnPropertyChanged("TotalCuotas");
                }
            }
        }
        private global::System.Int32 _totalCuotas;

        [DataMember]
        public global::System.Decimal Monto
        {
            get
            {
                return _monto;
            }
            // Same compare, record, assign, notify pattern as the other scalars. Changing Monto
            // also changes ImportePendiente, but only "Monto" is announced.
            set
            {
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        private global::System.Decimal _monto;

        [DataMember]
        public global::System.Decimal MontoPago
        {
            get
            {
                return _montoPago;
            }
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
        private global::System.Decimal _montoPago;

        [DataMember]
        public global::System.DateTime FechaVencimiento
        {
            get
            {
                return _fechaVencimiento;
            }
            set
            {
                if (_fechaVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaVencimiento", _fechaVencimiento);
                    _fechaVencimiento = value;
                    OnPropertyChanged("FechaVencimiento");
                }
            }
        }
        private global::System.DateTime _fechaVencimiento;

        /// <summary>
        /// Null means not yet settled; Validate fills it once the installment is fully paid.
        /// </summary>
        [DataMember]
        public global::System.Nullable<System.DateTime> FechaSaldado
        {
            get
            {
                return _fechaSaldado;
            }
            set
            {
                if (_fechaSaldado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaSaldado", _fechaSaldado);
                    _fechaSaldado = value;
                    OnPropertyChanged("FechaSaldado");
                }
            }
        }
        private global::System.Nullable<System.DateTime> _fechaSaldado;

        /// <summary>
        /// Follows the same rule as IDFacturaCompra: a branch object whose IDSucursal no longer
        /// matches the new key is dropped, except during deserialization.
        /// </summary>
        [DataMember]
        public global::System.Int64 IDSucursalImputacion
        {
            get
            {
                return _iDSucursalImputacion;
            }
            set
            {
                if (_iDSucursalImputacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalImputacion", _iDSucursalImputacion);
                    if (!IsDeserializing)
                    {
                        if (SucursalImputacion != null && SucursalImputacion.IDSucursal != value)
                        {
                            SucursalImputacion = null;
                        }
                    }
                    _iDSucursalImputacion = value;
                    OnPropertyChanged("IDSucursalImputacion");
                }
            }
        }
        private global::System.Int64 _iDSucursalImputacion;

        [DataMember]
        public global::System.Boolean ActiveForReplication
        {
            get
            {
                return _activeForReplication;
            }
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
        private global::System.Boolean _activeForReplication;

        [DataMember]
        public global::System.Int64 UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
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
        private global::System.Int64 _usrCreacion;

        [DataMember]
        public global::System.DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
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
        private global::System.DateTime _fechaCreacion;

        [DataMember]
        public global::System.Nullable<System.Int64> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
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
        private global::System.Nullable<System.Int64> _usrModificacion;

        [DataMember]
        public global::System.Nullable<System.DateTime> FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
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
        private global::System.Nullable<System.DateTime> _fechaModificacion;

        /// <summary>
        /// The != check compares array references. Assigning a new array with identical bytes still
        /// records an original value and marks the entity Modified.
        /// </summary>
        [DataMember]
        public global::System.Byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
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
        private global::System.Byte[] _rowVersion;

        /// <summary>
        /// Nullable comparison treats two nulls as equal, so clearing an already null value records
        /// nothing.
        /// </summary>
        [DataMember]
        public global::System.Nullable<System.Double> Dato1
        {
            get
            {
                return _dato1;
            }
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
        private global::System.Nullable<System.Double> _dato1;

        [DataMember]
        public global::System.Nullable<System.Double> Dato2
        {
            get
            {
                return _dato2;
            }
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
        private global::System.Nullable<System.Double> _dato2;

        [DataMember]
        public global::System.Nullable<System.Double> Dato3
        {
            get
            {
                return _dato3;
            }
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
        private global::System.Nullable<System.Double> _dato3;

        /// <summary>
        /// Strings compare by value here, so assigning an equal string is ignored.
        /// </summary>
        [DataMember]
        public global::System.String Dato4
        {
            get
            {
                return _dato4;
            }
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
        private global::System.String _dato4;

        [DataMember]
        public global::System.String Dato5
        {
            get
            {
                return _dato5;
            }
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
        private global::System.String _dato5;

        [DataMember]
        public global::System.String Dato6
        {
            get
            {
                return _dato6;
            }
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
        private global::System.String _dato6;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Compared by reference, so an equal but distinct invoice object still counts as a change.
        /// While ChangeTracker.ManualPropertySet is on, only the field is swapped: no fixup, no
        /// original-value entry and no notification.
        /// </summary>
        [DataMember]
        public MileLio.Entities.FacturaCompra FacturaCompra
        {
            get
            {
                return _facturaCompra;
            }
            set
            {
                if (!ReferenceEquals(_facturaCompra, value))
                {
                    // The previous invoice has to be captured before the field is overwritten,
                    // because FixupFacturaCompra needs it to remove this installment from that
                    // invoice's collection.
                    MileLio.Entities.FacturaCompra previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _facturaCompra;

                    _facturaCompra = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFacturaCompra(previousValue);

                        OnNavigationPropertyChanged("FacturaCompra");
                    }
                }
            }
        }
        private MileLio.Entities.FacturaCompra _facturaCompra;

        /// <summary>
        /// Same pattern as FacturaCompra; the fixup syncs IDSucursalImputacion and records the
        /// original reference.
        /// </summary>
        [DataMember]
        public MileLio.Entities.Sucursal SucursalImputacion
        {
            get
            {
                return _sucursalImputacion;
            }
            set
            {
                if (!ReferenceEquals(_sucursalImputacion, value))
                {
                    MileLio.Entities.Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _sucursalImputacion;

                    _sucursalImputacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalImputacion(previousValue);

                        OnNavigationPropertyChanged("SucursalImputacion");
                    }
                }
            }
        }
        private MileLio.Entities.Sucursal _sucursalImputacion;

        /// <summary>
        /// The getter creates the collection on first use and hooks FixupRECIBO_VENCIMIENTO_PAGO,
        /// so callers never see null. Replacing the whole collection is refused while tracking is
        /// on, unless ManualPropertySet is set. The handler is moved from the old collection to the
        /// new one, so only the current collection drives fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<MileLio.Entities.ReciboVencimientoPago> RECIBO_VENCIMIENTO_PAGO
        {
            get
            {
                if (_rECIBO_VENCIMIENTO_PAGO == null)
                {
                    _rECIBO_VENCIMIENTO_PAGO = new TrackableCollection<MileLio.Entities.ReciboVencimientoPago>();
                    _rECIBO_VENCIMIENTO_PAGO.CollectionChanged += FixupRECIBO_VENCIMIENTO_PAGO;
                }
                return _rECIBO_VENCIMIENTO_PAGO;
            }
            set
            {
                if (!ReferenceEquals(_rECIBO_VENCIMIENTO_PAGO, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_rECIBO_VENCIMIENTO_PAGO != null)
                    {
                        _rECIBO_VENCIMIENTO_PAGO.CollectionChanged -= FixupRECIBO_VENCIMIENTO_PAGO;
                    }
                    _rECIBO_VENCIMIENTO_PAGO = value;
                    if (_rECIBO_VENCIMIENTO_PAGO != null)
                    {
                        _rECIBO_VENCIMIENTO_PAGO.CollectionChanged += FixupRECIBO_VENCIMIENTO_PAGO;
                    }
                    // Only notifies; navigation changes do not move the entity's state.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("RECIBO_VENCIMIENTO_PAGO");
                }
            }
        }
        private TrackableCollection<MileLio.Entities.ReciboVencimientoPago> _rECIBO_VENCIMIENTO_PAGO;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Moves Unchanged to Modified but keeps Added and Deleted, which already imply a write.
        /// This happens whether or not ChangeTrackingEnabled is on. The key setter also comes
        /// through here.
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
        /// Unlike OnPropertyChanged, it leaves the state untouched; reference changes are kept in
        /// OriginalValues by the fixups instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation, so subscribers must go through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion INotifyPropertyChanged
    
        #region IObjectWithChangeTracker
    
        /// <summary>
        /// Created on first access, so it is never null through the getter. The setter moves the
        /// ObjectStateChanging subscription from the old tracker to the new one; without that,
        /// deletion would stop clearing navigation properties after a tracker is replaced.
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
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        #endregion IObjectWithChangeTracker

        #region ObjectState

        /// <summary>
        /// On a move to Deleted, the entity detaches from its invoice and branch and empties its
        /// receipt collection before the state changes.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion ObjectState

        #region Association Fixup

        /// <summary>
        /// Meant to be subscribed to another entity's ObjectStateChanging. It marks this entity
        /// deleted when that entity is deleted, cascading the delete.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
			{
                this.MarkAsDeleted();
            }
        }

        #endregion Association Fixup

        #endregion ChangeTracking

        #region Deserialization Methods
    
        /// <summary>
        /// While set, foreign key setters skip the reference check and every fixup returns early,
        /// because related members may not be populated yet.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are set. It clears the flag and turns tracking on, so a
        /// deserialized entity records later edits immediately.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected Boolean IsDeserializing { get; private set; }

        #endregion


        #region Methods

        /// <summary>
        /// Each step goes through the normal setters or collection events. Nulling FacturaCompra
        /// removes this installment from the invoice's Vencimientos, and clearing the collection
        /// runs its change handler. The getter creates the collection if it is absent, so Clear
        /// never hits null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            FacturaCompra = null;
            SucursalImputacion = null;
            RECIBO_VENCIMIENTO_PAGO.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Moves this installment from the old invoice's Vencimientos to the new one's, adding it
        /// only if absent. It then aligns IDFacturaCompra, keeps the original-value record, and
        /// starts tracking on the new invoice so the graph is tracked consistently. Assigning null
        /// only removes the installment from the old invoice and records the change;
        /// IDFacturaCompra keeps its value.
        /// </summary>
        private void FixupFacturaCompra(FacturaCompra previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Vencimientos.Contains(this))
            {
                previousValue.Vencimientos.Remove(this);
            }
    
            if (FacturaCompra != null)
            {
                if (!FacturaCompra.Vencimientos.Contains(this))
                {
                    FacturaCompra.Vencimientos.Add(this);
                }
                // Example: the invoice has IDDocumento 42 and IDFacturaCompra is 0. The setter
                // receives 42, finds FacturaCompra.IDDocumento equal to 42 and keeps the
                // reference, because the field was assigned before this fixup ran.
                if (IDFacturaCompra != FacturaCompra.IDDocumento)
                {
                    IDFacturaCompra = FacturaCompra.IDDocumento;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The == here compares object references. If the reference returns to the recorded
                // original (A → B → A), the entry is removed as a net no-change; otherwise the
                // previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaCompra")
                        && (ChangeTracker.OriginalValues["FacturaCompra"] == FacturaCompra))
                {
                    ChangeTracker.OriginalValues.Remove("FacturaCompra");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaCompra", previousValue);
                }
                if (FacturaCompra != null && !FacturaCompra.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaCompra.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same sequence as FixupFacturaCompra, except no reverse collection on Sucursal is
        /// updated.
        /// </summary>
        private void FixupSucursalImputacion(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (SucursalImputacion != null)
            {
                if (IDSucursalImputacion != SucursalImputacion.IDSucursal)
                {
                    IDSucursalImputacion = SucursalImputacion.IDSucursal;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalImputacion")
                        && (ChangeTracker.OriginalValues["SucursalImputacion"] == SucursalImputacion))
                {
                    ChangeTracker.OriginalValues.Remove("SucursalImputacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalImputacion", previousValue);
                }
                if (SucursalImputacion != null && !SucursalImputacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalImputacion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Added receipts get this installment as their VencimientoCompra, are put under tracking,
        /// and are logged as collection additions. A removed receipt has its back reference cleared
        /// only if it still points here, so a receipt already moved to another installment keeps
        /// its new owner. The removal is logged either way.
        /// </summary>
        private void FixupRECIBO_VENCIMIENTO_PAGO(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (MileLio.Entities.ReciboVencimientoPago item in e.NewItems)
                {
                    item.VencimientoCompra = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RECIBO_VENCIMIENTO_PAGO", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MileLio.Entities.ReciboVencimientoPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.VencimientoCompra, this))
                    {
                        item.VencimientoCompra = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RECIBO_VENCIMIENTO_PAGO", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A saved entity (ID &gt; 0) hashes by its key cast to int, for example ID 5 gives 5.
        /// Otherwise the base reference hash is used, so the hash changes when the key is first
        /// assigned. Equals is not overridden here.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Holds the rows an order clone added or removed at three levels: order SKUs, partial
    /// deliveries and delivery SKUs. The constructor creates all six lists, so callers can add to
    /// them without null checks unless a setter replaces one.
    /// </summary>
    public class OrdenCloneReturn
    {
        public OrdenCloneReturn()
        {
            SKUsNuevos = new List<OrdenSKU>();
            SKUsBorrados = new List<OrdenSKU>();
            EntregasNuevas = new List<OrdenEntregaParcial>();
            EntregasBorradas = new List<OrdenEntregaParcial>();
            EntregaSKUsNuevos = new List<OrdenEntregaParcialSKU>();
            EntregaSKUsBorrados = new List<OrdenEntregaParcialSKU>();
        }
    
        public List<OrdenSKU> SKUsNuevos { get; set; }
        public List<OrdenSKU> SKUsBorrados { get; set; }
        public List<OrdenEntregaParcial> EntregasNuevas { get; set; }
        public List<OrdenEntregaParcial> EntregasBorradas { get; set; }
        public List<OrdenEntregaParcialSKU> EntregaSKUsNuevos { get; set; }
        public List<OrdenEntregaParcialSKU> EntregaSKUsBorrados { get; set; }
    }
    #endregion

}
