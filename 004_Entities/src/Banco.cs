/*
 * Keeps a Banco record as a self-tracking entity with one reference, Pais, and six child
 * collections. Scalar setters record the old value and mark the entity Modified. Each collection
 * is created on first read with a CollectionChanged handler. The handler points added items back
 * at this entity, starts their tracking and logs the addition, then undoes the back-reference and
 * logs removal for items taken out. FacturaMedioPago and ReciboMedioPago each have two
 * collections, one linked through the item's ChequeBanco and one through TarjetaCreditoBanco.
 * Deserialization suppresses this until it finishes and turns tracking on, and a move to Deleted
 * clears Pais and empties every collection.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    [KnownType(typeof(Pais))]
    [KnownType(typeof(FacturaMedioPago))]
    [KnownType(typeof(IdentificacionTarjetaBanco))]
    [KnownType(typeof(PromocionFinanciera))]
    [KnownType(typeof(ReciboMedioPago))]
    [DataContract(IsReference = true)]
    public partial class Banco : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Returns the IDBanco field. The private setter ignores its argument, leaving IDBanco as
        /// the only way to change the key.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDBanco; }
            private set { }
        }

        /// <summary>
        /// Key name as text, identical to IDPropertyName below. Both strings must follow any rename
        /// of IDBanco.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDBanco"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDBanco"; }
            private set { }
        }

        /// <summary>
        /// Constant true because the key is the single IDBanco column. The instance
        /// HasOnePropertyID gives the same answer.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// Key setter: it records no original value, and once tracking is enabled it rejects any
        /// change unless the state is Added. Example: a Banco just received from the serializer has
        /// tracking on, so setting IDBanco from 3 to 4 throws unless its state is Added. Assigning
        /// the current value passes silently.
        /// </summary>
        [DataMember]
        public long IDBanco
        {
            get { return _iDBanco; }
            set
            {
                if (_iDBanco != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDBanco' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDBanco = value;
                    OnPropertyChanged("IDBanco");
                }
            }
        }
        private long _iDBanco;

        /// <summary>
        /// Validate later trims this value and rejects an empty result. The setter itself accepts
        /// null and whitespace.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

        /// <summary>
        /// Non-nullable key for Pais. Trace from 2 to 9 with Pais 2 attached: Pais is set to null,
        /// and FixupPais removes this bank from that country's Bancos. Because FixupPais has no
        /// branch that clears the key, the key is not re-entered, and 9 is then stored. Only one
        /// IDPais notification is raised.
        /// </summary>
        [DataMember]
        public long IDPais
        {
            get { return _iDPais; }
            set
            {
                if (_iDPais != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPais", _iDPais);
                    if (!IsDeserializing)
                    {
                        if (Pais != null && Pais.IDPais != value)
                        {
                            Pais = null;
                        }
                    }
                    _iDPais = value;
                    OnPropertyChanged("IDPais");
                }
            }
        }
        private long _iDPais;

        /// <summary>
        /// A plain flag recorded like any other scalar. Nothing in this class reads it, so setting
        /// it changes no reference or collection.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }
        private bool _borrado;

        /// <summary>
        /// The creator and creation date are non-nullable, while the modifier and modification date
        /// below are nullable. The setters apply no audit rule of their own.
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
        private long _usrCreacion;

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
        private DateTime _fechaCreacion;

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
        private long? _usrModificacion;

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
        private DateTime? _fechaModificacion;

        /// <summary>
        /// Compared by array reference: a new array with identical bytes still records the old
        /// array and marks the entity Modified, while the same instance is ignored.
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
        private byte[] _rowVersion;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Identity comparison. Under ManualPropertySet only the field is written, with no fix-up
        /// or notification. Otherwise FixupPais receives the previous country so it can move this
        /// bank between the two countries' Bancos collections.
        /// </summary>
        [DataMember]
        public Pais Pais
        {
            get { return _pais; }
            set
            {
                if (!ReferenceEquals(_pais, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _pais;
                    _pais = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPais(previousValue);
                        OnNavigationPropertyChanged("Pais");
                    }
                }
            }
        }
        private Pais _pais;

        /// <summary>
        /// Created on first read with FixupFacturasMedioPagoCheque attached, so the getter never
        /// returns null and every Add or Remove runs the fix-up. The setter moves that handler from
        /// the old instance to the new one, so a replaced collection stops driving this entity.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMedioPagoCheque
        {
            get
            {
                if (_facturasMedioPagoCheque == null)
                {
                    _facturasMedioPagoCheque = new TrackableCollection<FacturaMedioPago>();
                    _facturasMedioPagoCheque.CollectionChanged += FixupFacturasMedioPagoCheque;
                }
                return _facturasMedioPagoCheque;
            }
            set
            {
                if (!ReferenceEquals(_facturasMedioPagoCheque, value))
                {
                    // Replacing the instance is refused while tracking is on unless
                    // ManualPropertySet is set. Example: after deserialization, assigning a new
                    // collection throws, while Add, Remove and Clear on the existing one still
                    // work.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasMedioPagoCheque != null)
                    {
                        _facturasMedioPagoCheque.CollectionChanged -= FixupFacturasMedioPagoCheque;
                    }
                    _facturasMedioPagoCheque = value;
                    if (_facturasMedioPagoCheque != null)
                    {
                        _facturasMedioPagoCheque.CollectionChanged += FixupFacturasMedioPagoCheque;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasMedioPagoCheque");
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _facturasMedioPagoCheque;

        /// <summary>
        /// Second FacturaMedioPago collection. Its handler links items through TarjetaCreditoBanco
        /// instead of ChequeBanco, so membership here and in FacturasMedioPagoCheque depends on
        /// different properties of the item.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMedioPagoTC
        {
            get
            {
                if (_facturasMedioPagoTC == null)
                {
                    _facturasMedioPagoTC = new TrackableCollection<FacturaMedioPago>();
                    _facturasMedioPagoTC.CollectionChanged += FixupFacturasMedioPagoTC;
                }
                return _facturasMedioPagoTC;
            }
            set
            {
                if (!ReferenceEquals(_facturasMedioPagoTC, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasMedioPagoTC != null)
                    {
                        _facturasMedioPagoTC.CollectionChanged -= FixupFacturasMedioPagoTC;
                    }
                    _facturasMedioPagoTC = value;
                    if (_facturasMedioPagoTC != null)
                    {
                        _facturasMedioPagoTC.CollectionChanged += FixupFacturasMedioPagoTC;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasMedioPagoTC");
                }
            }
        }
        private TrackableCollection<FacturaMedioPago> _facturasMedioPagoTC;

        /// <summary>
        /// Items are linked through their Banco property, with the same lazy creation and
        /// replacement rules as the collections above.
        /// </summary>
        [DataMember]
        public TrackableCollection<IdentificacionTarjetaBanco> IdentificacionesTarjetaBanco
        {
            get
            {
                if (_identificacionesTarjetaBanco == null)
                {
                    _identificacionesTarjetaBanco = new TrackableCollection<IdentificacionTarjetaBanco>();
                    _identificacionesTarjetaBanco.CollectionChanged += FixupIdentificacionesTarjetaBanco;
                }
                return _identificacionesTarjetaBanco;
            }
            set
            {
                if (!ReferenceEquals(_identificacionesTarjetaBanco, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_identificacionesTarjetaBanco != null)
                    {
                        _identificacionesTarjetaBanco.CollectionChanged -= FixupIdentificacionesTarjetaBanco;
                    }
                    _identificacionesTarjetaBanco = value;
                    if (_identificacionesTarjetaBanco != null)
                    {
                        _identificacionesTarjetaBanco.CollectionChanged += FixupIdentificacionesTarjetaBanco;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("IdentificacionesTarjetaBanco");
                }
            }
        }
        private TrackableCollection<IdentificacionTarjetaBanco> _identificacionesTarjetaBanco;

        /// <summary>
        /// Linked through PromocionFinanciera.Banco, with the same lifecycle as the other
        /// collections.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionFinanciera> PromocionesFinancieras
        {
            get
            {
                if (_promocionesFinancieras == null)
                {
                    _promocionesFinancieras = new TrackableCollection<PromocionFinanciera>();
                    _promocionesFinancieras.CollectionChanged += FixupPromocionesFinancieras;
                }
                return _promocionesFinancieras;
            }
            set
            {
                if (!ReferenceEquals(_promocionesFinancieras, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesFinancieras != null)
                    {
                        _promocionesFinancieras.CollectionChanged -= FixupPromocionesFinancieras;
                    }
                    _promocionesFinancieras = value;
                    if (_promocionesFinancieras != null)
                    {
                        _promocionesFinancieras.CollectionChanged += FixupPromocionesFinancieras;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PromocionesFinancieras");
                }
            }
        }
        private TrackableCollection<PromocionFinanciera> _promocionesFinancieras;

        /// <summary>
        /// ReciboMedioPago items added here get TarjetaCreditoBanco set to this bank, like
        /// FacturasMedioPagoTC.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReciboMedioPago> Recibo_Medio_Pago
        {
            get
            {
                if (_recibo_Medio_Pago == null)
                {
                    _recibo_Medio_Pago = new TrackableCollection<ReciboMedioPago>();
                    _recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                }
                return _recibo_Medio_Pago;
            }
            set
            {
                if (!ReferenceEquals(_recibo_Medio_Pago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_recibo_Medio_Pago != null)
                    {
                        _recibo_Medio_Pago.CollectionChanged -= FixupRecibo_Medio_Pago;
                    }
                    _recibo_Medio_Pago = value;
                    if (_recibo_Medio_Pago != null)
                    {
                        _recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Recibo_Medio_Pago");
                }
            }
        }
        private TrackableCollection<ReciboMedioPago> _recibo_Medio_Pago;

        /// <summary>
        /// Links its ReciboMedioPago items through ChequeBanco, like FacturasMedioPagoCheque. The
        /// trailing 1 is the only difference in name from Recibo_Medio_Pago, so the handler is what
        /// tells the two apart.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReciboMedioPago> Recibo_Medio_Pago1
        {
            get
            {
                if (_recibo_Medio_Pago1 == null)
                {
                    _recibo_Medio_Pago1 = new TrackableCollection<ReciboMedioPago>();
                    _recibo_Medio_Pago1.CollectionChanged += FixupRecibo_Medio_Pago1;
                }
                return _recibo_Medio_Pago1;
            }
            set
            {
                if (!ReferenceEquals(_recibo_Medio_Pago1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_recibo_Medio_Pago1 != null)
                    {
                        _recibo_Medio_Pago1.CollectionChanged -= FixupRecibo_Medio_Pago1;
                    }
                    _recibo_Medio_Pago1 = value;
                    if (_recibo_Medio_Pago1 != null)
                    {
                        _recibo_Medio_Pago1.CollectionChanged += FixupRecibo_Medio_Pago1;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Recibo_Medio_Pago1");
                }
            }
        }
        private TrackableCollection<ReciboMedioPago> _recibo_Medio_Pago1;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Scalar setters come through here. The tracker moves to Modified from any state other
        /// than Added or Deleted, and then listeners are told. Example: editing Nombre on a Deleted
        /// Banco leaves it Deleted but still raises Nombre.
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
        /// Used by Pais and by collection replacement. It notifies listeners but leaves State
        /// unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscribers need an INotifyPropertyChanged reference, because the event exists only as
        /// this explicit implementation over _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region IObjectWithChangeTracker

        /// <summary>
        /// Lazily built, so reading it always yields a tracker. Swapping trackers moves the
        /// ObjectStateChanging subscription, so only the current tracker's Deleted transition
        /// empties this bank's collections.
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

        /// <summary>
        /// A move to Deleted runs ClearNavigationProperties, which detaches Pais and empties all
        /// six collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Follows another object's state event. When that event reports Deleted, this bank is
        /// marked deleted as well through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This property is used to suppress graph fix-up when the object is being deserialized.
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Before members arrive, fix-up is turned off, so the collection handlers and FixupPais
        /// leave received links untouched.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After members arrive, fix-up is allowed again and tracking is enabled, so later edits
        /// are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Pais goes through its setter and FixupPais. Each collection getter creates an empty
        /// collection if none exists yet, so Clear never meets null. What Clear reports to the
        /// fix-up handlers depends on TrackableCollection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Pais = null;
            FacturasMedioPagoCheque.Clear();
            FacturasMedioPagoTC.Clear();
            IdentificacionesTarjetaBanco.Clear();
            PromocionesFinancieras.Clear();
            Recibo_Medio_Pago.Clear();
            Recibo_Medio_Pago1.Clear();
        }

        /// <summary>
        /// Moves this bank from the previous country's Bancos to the new one's, with a Contains
        /// check against duplicates. Unlike the nullable-key fix-ups, setting Pais to null leaves
        /// IDPais at its last value, because the key is non-nullable and no branch clears it.
        /// </summary>
        private void FixupPais(Pais previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Bancos.Contains(this))
            {
                previousValue.Bancos.Remove(this);
            }

            if (Pais != null)
            {
                if (!Pais.Bancos.Contains(this))
                {
                    Pais.Bancos.Add(this);
                }
                // The copy runs through IDPais's setter, whose mismatch check passes because the
                // value comes from Pais itself, so Pais stays attached.
                IDPais = Pais.IDPais;
            }

            // With tracking on, returning to the country stored as original removes that entry;
            // otherwise the previous country is recorded. A country attached while untracked is
            // then started so its own edits are recorded.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Pais")
                    && (ChangeTracker.OriginalValues["Pais"] == Pais))
                {
                    ChangeTracker.OriginalValues.Remove("Pais");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Pais", previousValue);
                }
                if (Pais != null && !Pais.ChangeTracker.ChangeTrackingEnabled)
                {
                    Pais.StartTracking();
                }
            }
        }

        /// <summary>
        /// Added items are pointed at this bank through ChequeBanco, started if untracked and
        /// logged as additions; removed items are handled below. Example: adding F to
        /// FacturasMedioPagoCheque sets F.ChequeBanco to this bank and, with tracking on, records F
        /// under FacturasMedioPagoCheque.
        /// </summary>
        private void FixupFacturasMedioPagoCheque(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.ChequeBanco = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMedioPagoCheque", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    // The back-reference is cleared only while it still points here. An item
                    // already reassigned to another Banco keeps that link, and its removal is
                    // still logged.
                    if (ReferenceEquals(item.ChequeBanco, this))
                    {
                        item.ChequeBanco = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMedioPagoCheque", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove steps as above, but through each item's TarjetaCreditoBanco, logged
        /// under FacturasMedioPagoTC.
        /// </summary>
        private void FixupFacturasMedioPagoTC(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.TarjetaCreditoBanco = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMedioPagoTC", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.TarjetaCreditoBanco, this))
                    {
                        item.TarjetaCreditoBanco = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMedioPagoTC", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps, through IdentificacionTarjetaBanco.Banco.
        /// </summary>
        private void FixupIdentificacionesTarjetaBanco(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IdentificacionTarjetaBanco item in e.NewItems)
                {
                    item.Banco = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("IdentificacionesTarjetaBanco", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (IdentificacionTarjetaBanco item in e.OldItems)
                {
                    if (ReferenceEquals(item.Banco, this))
                    {
                        item.Banco = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("IdentificacionesTarjetaBanco", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps, through PromocionFinanciera.Banco, logged under PromocionesFinancieras.
        /// </summary>
        private void FixupPromocionesFinancieras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionFinanciera item in e.NewItems)
                {
                    item.Banco = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesFinancieras", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionFinanciera item in e.OldItems)
                {
                    if (ReferenceEquals(item.Banco, this))
                    {
                        item.Banco = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesFinancieras", item);
                    }
                }
            }
        }

        /// <summary>
        /// ReciboMedioPago items here are linked and unlinked through TarjetaCreditoBanco.
        /// </summary>
        private void FixupRecibo_Medio_Pago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    item.TarjetaCreditoBanco = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.TarjetaCreditoBanco, this))
                    {
                        item.TarjetaCreditoBanco = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
        }

        /// <summary>
        /// ReciboMedioPago items here are linked and unlinked through ChequeBanco, logged under
        /// Recibo_Medio_Pago1.
        /// </summary>
        private void FixupRecibo_Medio_Pago1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    item.ChequeBanco = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Recibo_Medio_Pago1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChequeBanco, this))
                    {
                        item.ChequeBanco = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago1", item);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// The trimmed text is written back through the Nombre setter, so if trimming changed it,
        /// the old value is recorded and the entity can become Modified. A null, empty or
        /// whitespace-only name then throws InvalidPropertyValueException naming Nombre.
        /// </summary>
        public void Validate()
        {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            if (string.IsNullOrEmpty(Nombre))
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
        }

        /// <summary>
        /// No unique constraints are declared, so a fresh empty list is returned each time.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// Key-based hash once ID is positive, identity hash before. The long-to-int cast keeps
        /// only the low 32 bits in the default unchecked context, so keys 2 and 4294967298 collide.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Delegates to IsEntityEqual. It has to agree with GetHashCode for dictionaries and sets
        /// to work.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Returns Nombre as is, so a bank with no name yet gives null here.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }
    }
}
