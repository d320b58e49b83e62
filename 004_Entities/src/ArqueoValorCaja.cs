/*
 * Holds one line of an ArqueoCaja as a change-tracked, data-contract entity: real and theoretical
 * amounts, a value-type code, and six references to related objects. Scalar setters ignore
 * unchanged values, pass the old value to the ChangeTracker and call OnPropertyChanged, which
 * marks an unchanged entity Modified and raises PropertyChanged. Foreign-key setters drop a loaded
 * related object whose key no longer matches, and reference setters call a Fixup method that
 * updates the related collection, copies the key back and records the old reference. Reaching
 * Deleted clears every reference, and IsDeserializing turns fix-up off while the serializer fills
 * the object. TipoValorArqueo and MontoDiferencia are computed views over stored fields, not data
 * members.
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

    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(TipoMovimientoCaja))]
    [KnownType(typeof(TipoMedioPago))]
    [DataContract(IsReference = true)]
    public partial class ArqueoValorCaja : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Alias of the key field for code that works with any entity; values written through it
        /// are discarded.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDArqueoValorCaja; }
            private set { }
        }

        /// <summary>
        /// The static and instance name forms return the key property's name and must follow any
        /// rename of IDArqueoValorCaja.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDArqueoValorCaja"; }
        }

        [DataMember]
        public string IDPropertyName
        {
            get { return "IDArqueoValorCaja"; }
            private set { }
        }

        /// <summary>
        /// Both forms report a key made of one property.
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
        /// Primary key. It records no original value and cannot change once tracking is on and the
        /// state is not Added.
        /// </summary>
        [DataMember]
        public long IDArqueoValorCaja
        {
            get { return _iDArqueoValorCaja; }
            set
            {
                if (_iDArqueoValorCaja != value)
                {
                    // Example: a tracked entity in state Modified throws when its key goes from 10
                    // to 11, while a new Added entity accepts the change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDArqueoValorCaja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDArqueoValorCaja = value;
                    OnPropertyChanged("IDArqueoValorCaja");
                }
            }
        }
        private long _iDArqueoValorCaja;

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // Assigning the same value returns early, so no original value is recorded and the
                // state is left alone.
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
        /// The four amounts are stored independently; nothing in this class converts one into
        /// another.
        /// </summary>
        [DataMember]
        public decimal MontoReal
        {
            get { return _montoReal; }
            set
            {
                // Decimals compare by value, so 5.0 and 5.00 are equal, and assigning one over the
                // other records no change.
                if (_montoReal != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoReal", _montoReal);
                    _montoReal = value;
                    OnPropertyChanged("MontoReal");
                }
            }
        }
        private decimal _montoReal;

        [DataMember]
        public decimal MontoRealML
        {
            get { return _montoRealML; }
            set
            {
                if (_montoRealML != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoRealML", _montoRealML);
                    _montoRealML = value;
                    OnPropertyChanged("MontoRealML");
                }
            }
        }
        private decimal _montoRealML;

        [DataMember]
        public decimal MontoTeorico
        {
            get { return _montoTeorico; }
            set
            {
                if (_montoTeorico != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoTeorico", _montoTeorico);
                    _montoTeorico = value;
                    OnPropertyChanged("MontoTeorico");
                }
            }
        }
        private decimal _montoTeorico;

        [DataMember]
        public decimal MontoTeoricoML
        {
            get { return _montoTeoricoML; }
            set
            {
                if (_montoTeoricoML != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoTeoricoML", _montoTeoricoML);
                    _montoTeoricoML = value;
                    OnPropertyChanged("MontoTeoricoML");
                }
            }
        }
        private decimal _montoTeoricoML;

        /// <summary>
        /// Raw storage behind TipoValorArqueo; only this integer is a data member, so it is the
        /// form that is serialized.
        /// </summary>
        [DataMember]
        public int tTipoValorArqueo
        {
            get { return _tTipoValorArqueo; }
            set
            {
                if (_tTipoValorArqueo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoValorArqueo", _tTipoValorArqueo);
                    _tTipoValorArqueo = value;
                    OnPropertyChanged("tTipoValorArqueo");
                }
            }
        }
        private int _tTipoValorArqueo;

        [DataMember]
        public string Leyenda
        {
            get { return _leyenda; }
            set
            {
                if (_leyenda != value)
                {
                    ChangeTracker.RecordOriginalValue("Leyenda", _leyenda);
                    _leyenda = value;
                    OnPropertyChanged("Leyenda");
                }
            }
        }
        private string _leyenda;

        /// <summary>
        /// Non-nullable key of the owning ArqueoCaja. Clearing ArqueoCaja leaves it unchanged
        /// because FixupArqueoCaja has no null branch.
        /// </summary>
        [DataMember]
        public long IDArqueoCaja
        {
            get { return _iDArqueoCaja; }
            set
            {
                if (_iDArqueoCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoCaja", _iDArqueoCaja);
                    // Skipped while deserializing, since the reference and the key may arrive in
                    // either order.
                    if (!IsDeserializing)
                    {
                        // A loaded ArqueoCaja with a different IDArqueoCaja is dropped. After 3 is
                        // set over 2, the reference stays null until a matching object is
                        // assigned.
                        if (ArqueoCaja != null && ArqueoCaja.IDArqueoCaja != value)
                        {
                            ArqueoCaja = null;
                        }
                    }
                    _iDArqueoCaja = value;
                    OnPropertyChanged("IDArqueoCaja");
                }
            }
        }
        private long _iDArqueoCaja;

        /// <summary>
        /// Non-nullable key matched against Moneda.IDMoneda; FixupMoneda copies that value back and
        /// never resets it.
        /// </summary>
        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        private long _iDMoneda;

        /// <summary>
        /// Nullable key. When a loaded PlanPagos no longer matches, FixupPlanPagos re-enters this
        /// setter with null before the assignment below stores the requested value.
        /// </summary>
        [DataMember]
        public long? IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPlanPagos", _iDPlanPagos);
                    if (!IsDeserializing)
                    {
                        // Trace from 4 to 9: PlanPagos becomes null, its fix-up writes null here
                        // while the field still holds 4, and the outer call then stores 9.
                        if (PlanPagos != null && PlanPagos.IDPlanPagos != value)
                        {
                            PlanPagos = null;
                        }
                    }
                    _iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
                }
            }
        }
        private long? _iDPlanPagos;

        /// <summary>
        /// Nullable key matched against TipoDocVale.IDTipoDocumento; clearing TipoDocVale also
        /// clears this key.
        /// </summary>
        [DataMember]
        public long? IDTipoDocVale
        {
            get { return _iDTipoDocVale; }
            set
            {
                if (_iDTipoDocVale != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocVale", _iDTipoDocVale);
                    if (!IsDeserializing)
                    {
                        if (TipoDocVale != null && TipoDocVale.IDTipoDocumento != value)
                        {
                            TipoDocVale = null;
                        }
                    }
                    _iDTipoDocVale = value;
                    OnPropertyChanged("IDTipoDocVale");
                }
            }
        }
        private long? _iDTipoDocVale;

        /// <summary>
        /// Nullable key. Its fix-up sets or clears this value but updates no collection on the
        /// TipoMedioPago side.
        /// </summary>
        [DataMember]
        public long? IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    if (!IsDeserializing)
                    {
                        if (TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value)
                        {
                            TipoMedioPago = null;
                        }
                    }
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }
        private long? _iDTipoMedioPago;

        /// <summary>
        /// Nullable key compared with TipoMovCajaManual.IDTipoMovimientoCaja; clearing the
        /// reference also clears it.
        /// </summary>
        [DataMember]
        public long? IDTipoMovCajaManual
        {
            get { return _iDTipoMovCajaManual; }
            set
            {
                if (_iDTipoMovCajaManual != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovCajaManual", _iDTipoMovCajaManual);
                    if (!IsDeserializing)
                    {
                        if (TipoMovCajaManual != null && TipoMovCajaManual.IDTipoMovimientoCaja != value)
                        {
                            TipoMovCajaManual = null;
                        }
                    }
                    _iDTipoMovCajaManual = value;
                    OnPropertyChanged("IDTipoMovCajaManual");
                }
            }
        }
        private long? _iDTipoMovCajaManual;

        /// <summary>
        /// Audit values are tracked like any other scalar; nothing in this class fills them.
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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference, so a new array with the same bytes still counts as
                // a change and marks the entity Modified.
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
        /// While set, this entity is listed in ArqueoCaja.Valores and IDArqueoCaja holds the
        /// owner's key.
        /// </summary>
        [DataMember]
        public ArqueoCaja ArqueoCaja
        {
            get { return _arqueoCaja; }
            set
            {
                // Only a different instance counts as a change; reassigning the same object runs
                // no fix-up and raises no event.
                if (!ReferenceEquals(_arqueoCaja, value))
                {
                    // With ManualPropertySet on, only the field changes. No fix-up, key copy or
                    // notification happens, so the caller must keep the key and collections
                    // consistent.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _arqueoCaja;
                    _arqueoCaja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Fix-up runs before the event, so handlers see the updated key and
                        // collections. Each reference setter below follows this same order.
                        FixupArqueoCaja(previousValue);
                        OnNavigationPropertyChanged("ArqueoCaja");
                    }
                }
            }
        }
        private ArqueoCaja _arqueoCaja;

        /// <summary>
        /// While set, this entity is listed in Moneda.ArqueosValoresCaja.
        /// </summary>
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;

        /// <summary>
        /// While set, this entity sits in PlanPagos.ValoresArqueosCaja; clearing it also nulls
        /// IDPlanPagos.
        /// </summary>
        [DataMember]
        public PlanPagos PlanPagos
        {
            get { return _planPagos; }
            set
            {
                if (!ReferenceEquals(_planPagos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _planPagos;
                    _planPagos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPlanPagos(previousValue);
                        OnNavigationPropertyChanged("PlanPagos");
                    }
                }
            }
        }
        private PlanPagos _planPagos;

        /// <summary>
        /// Typed as TipoDocumento; membership is kept in that object's Arqueo_Valor_Caja
        /// collection.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocVale
        {
            get { return _tipoDocVale; }
            set
            {
                if (!ReferenceEquals(_tipoDocVale, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocVale;
                    _tipoDocVale = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocVale(previousValue);
                        OnNavigationPropertyChanged("TipoDocVale");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocVale;

        /// <summary>
        /// The TipoMovimientoCaja side lists this entity in its ValoresArqueosCaja collection.
        /// </summary>
        [DataMember]
        public TipoMovimientoCaja TipoMovCajaManual
        {
            get { return _tipoMovCajaManual; }
            set
            {
                if (!ReferenceEquals(_tipoMovCajaManual, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMovCajaManual;
                    _tipoMovCajaManual = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMovCajaManual(previousValue);
                        OnNavigationPropertyChanged("TipoMovCajaManual");
                    }
                }
            }
        }
        private TipoMovimientoCaja _tipoMovCajaManual;

        /// <summary>
        /// This is the only reference whose fix-up keeps no collection on the other side.
        /// </summary>
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMedioPago;
                    _tipoMedioPago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMedioPago(previousValue);
                        OnNavigationPropertyChanged("TipoMedioPago");
                    }
                }
            }
        }
        private TipoMedioPago _tipoMedioPago;

        #endregion

        #region ChangeTracking

        #region INotifyPropertyChanged

        /// <summary>
        /// Called by scalar setters only. The state is updated before listeners are notified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, and any other state becomes Modified, so resetting keys
            // during deletion leaves the entity Deleted.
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
        /// Leaves the state alone. A reference change marks the entity Modified only through a
        /// differing key written by its fix-up.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: subscribers attach through an INotifyPropertyChanged reference.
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
        /// Created on first read and subscribed to the deletion handler, so cleanup works even if
        /// no tracker was assigned.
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
                // A replaced tracker is unsubscribed so its later state changes no longer clear
                // this entity's references.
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
        /// Moving to Deleted releases every reference, which takes this entity out of the related
        /// collections through the fix-ups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's state change: when that object turns Deleted, this entity
        /// is marked deleted as well.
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
        /// Set before members are read, so the key setters and fix-ups tolerate any member order.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Re-enables fix-up and turns tracking on, after which the key setter refuses changes
        /// unless the state is Added.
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
        /// Each assignment runs its fix-up. IDPlanPagos, IDTipoDocVale, IDTipoMovCajaManual and
        /// IDTipoMedioPago become null, while IDArqueoCaja and IDMoneda keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ArqueoCaja = null;
            Moneda = null;
            PlanPagos = null;
            TipoDocVale = null;
            TipoMovCajaManual = null;
            TipoMedioPago = null;
        }

        private void FixupArqueoCaja(ArqueoCaja previousValue)
        {
            // Returns during deserialization, leaving keys, collections and original values as the
            // serializer builds them.
            if (IsDeserializing)
            {
                return;
            }

            // The previous owner stops listing this entity, so it never appears in two owners'
            // Valores collections.
            if (previousValue != null && previousValue.Valores.Contains(this))
            {
                previousValue.Valores.Remove(this);
            }

            if (ArqueoCaja != null)
            {
                // The Contains check keeps duplicates out when the owner has already added this
                // entity.
                if (!ArqueoCaja.Valores.Contains(this))
                {
                    ArqueoCaja.Valores.Add(this);
                }
                // Copying the key re-enters IDArqueoCaja. The reference already matches, so the
                // setter keeps it and only records and notifies if the number changes.
                IDArqueoCaja = ArqueoCaja.IDArqueoCaja;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the current instance, the change has been undone and
                // the entry is dropped. Example: X to Y records X, and returning to X removes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoCaja")
                    && (ChangeTracker.OriginalValues["ArqueoCaja"] == ArqueoCaja))
                {
                    ChangeTracker.OriginalValues.Remove("ArqueoCaja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArqueoCaja", previousValue);
                }
                // A newly attached owner starts tracking too, so its own edits are recorded.
                if (ArqueoCaja != null && !ArqueoCaja.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArqueoCaja.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for Moneda.ArqueosValoresCaja; with no null branch, clearing Moneda keeps
        /// IDMoneda.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ArqueosValoresCaja.Contains(this))
            {
                previousValue.ArqueosValoresCaja.Remove(this);
            }

            if (Moneda != null)
            {
                if (!Moneda.ArqueosValoresCaja.Contains(this))
                {
                    Moneda.ArqueosValoresCaja.Add(this);
                }
                IDMoneda = Moneda.IDMoneda;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }

        /// <summary>
        /// When skipKeys is true, a null reference leaves IDPlanPagos unchanged; the PlanPagos
        /// setter passes the default false.
        /// </summary>
        private void FixupPlanPagos(PlanPagos previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ValoresArqueosCaja.Contains(this))
            {
                previousValue.ValoresArqueosCaja.Remove(this);
            }

            if (PlanPagos != null)
            {
                if (!PlanPagos.ValoresArqueosCaja.Contains(this))
                {
                    PlanPagos.ValoresArqueosCaja.Add(this);
                }
                IDPlanPagos = PlanPagos.IDPlanPagos;
            }
            else if (!skipKeys)
            {
                // A cleared reference also clears the key, so the line no longer points to any
                // PlanPagos.
                IDPlanPagos = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PlanPagos")
                    && (ChangeTracker.OriginalValues["PlanPagos"] == PlanPagos))
                {
                    ChangeTracker.OriginalValues.Remove("PlanPagos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PlanPagos", previousValue);
                }
                if (PlanPagos != null && !PlanPagos.ChangeTracker.ChangeTrackingEnabled)
                {
                    PlanPagos.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupPlanPagos, using the Arqueo_Valor_Caja collection and
        /// IDTipoDocumento.
        /// </summary>
        private void FixupTipoDocVale(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Arqueo_Valor_Caja.Contains(this))
            {
                previousValue.Arqueo_Valor_Caja.Remove(this);
            }

            if (TipoDocVale != null)
            {
                if (!TipoDocVale.Arqueo_Valor_Caja.Contains(this))
                {
                    TipoDocVale.Arqueo_Valor_Caja.Add(this);
                }
                IDTipoDocVale = TipoDocVale.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocVale = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocVale")
                    && (ChangeTracker.OriginalValues["TipoDocVale"] == TipoDocVale))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocVale");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocVale", previousValue);
                }
                if (TipoDocVale != null && !TipoDocVale.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocVale.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps using TipoMovimientoCaja.ValoresArqueosCaja and IDTipoMovimientoCaja.
        /// </summary>
        private void FixupTipoMovCajaManual(TipoMovimientoCaja previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ValoresArqueosCaja.Contains(this))
            {
                previousValue.ValoresArqueosCaja.Remove(this);
            }

            if (TipoMovCajaManual != null)
            {
                if (!TipoMovCajaManual.ValoresArqueosCaja.Contains(this))
                {
                    TipoMovCajaManual.ValoresArqueosCaja.Add(this);
                }
                IDTipoMovCajaManual = TipoMovCajaManual.IDTipoMovimientoCaja;
            }
            else if (!skipKeys)
            {
                IDTipoMovCajaManual = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovCajaManual")
                    && (ChangeTracker.OriginalValues["TipoMovCajaManual"] == TipoMovCajaManual))
                {
                    ChangeTracker.OriginalValues.Remove("TipoMovCajaManual");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMovCajaManual", previousValue);
                }
                if (TipoMovCajaManual != null && !TipoMovCajaManual.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMovCajaManual.StartTracking();
                }
            }
        }

        /// <summary>
        /// Syncs only the key and the original-value record; neither the old nor the new
        /// TipoMedioPago has a collection updated here.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TipoMedioPago != null)
            {
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }
            else if (!skipKeys)
            {
                IDTipoMedioPago = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago")
                    && (ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago))
                {
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                }
                else
                {
                    // This is the only place the previous TipoMedioPago is used: it is stored as
                    // the original value.
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                }
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMedioPago.StartTracking();
                }
            }
        }

        #endregion

        #endregion

        #region ISTEntity

        /// <summary>
        /// Performs no checks, so calling it never fails for this entity.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call; no unique constraints are declared for this
        /// entity.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueKeys = new List<UniqueConstraint>();
            return uniqueKeys;
        }

        #endregion

        /// <summary>
        /// A saved entity hashes to its key, so ID 42 gives 42. With ID 0 or less the default
        /// object hash is used, so an unsaved entity's hash changes once it gets a key.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Equality is decided by IsEntityEqual; keep it consistent with GetHashCode when changing
        /// either one.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Typed view over tTipoValorArqueo. Setting it writes through that property and is
        /// tracked, and the cast accepts any stored integer, including one with no named enum
        /// member.
        /// </summary>
        public MileLio.Commons.Utils.TipoValorArqueo TipoValorArqueo
        {
            get { return (MileLio.Commons.Utils.TipoValorArqueo)tTipoValorArqueo; }
            set { tTipoValorArqueo = (int)value; }
        }

        /// <summary>
        /// Recomputed on each read: MontoReal 95.50 and MontoTeorico 100.00 give -4.50. It is not a
        /// data member, and no PropertyChanged is raised under its name.
        /// </summary>
        public decimal MontoDiferencia
        {
            get { return MontoReal - MontoTeorico; }
        }
    }
}
