/*
 * Defines a payment term entity: a code, a name, how many due dates an invoice is split into, the
 * days until the invoice falls due, a cash-payment percentage, audit fields and generic extra
 * fields. It also holds four association collections. The entity tracks its own changes through an
 * ObjectChangeTracker: each primitive setter records the previous value, and OnPropertyChanged
 * moves the state to Modified. Each collection has a Fixup handler that keeps the child's
 * back-reference pointing at this instance and records additions and removals. The serializer
 * callbacks switch fixup off while a graph is being rebuilt, then turn tracking on once it is
 * complete.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;


namespace MileLio.Entities
{
    /// <summary>
    /// IsReference makes DataContractSerializer keep object identity, so the cycles created by
    /// back-references serialize without infinite recursion. The KnownType entries list the related
    /// entity types that can appear in the graph.
    /// </summary>
    [DataContract(IsReference = true), KnownType(typeof(FacturaTerminoPago)), KnownType(typeof(TerminoPagoEmpresa))
, KnownType(typeof(ClienteMayorista))
, KnownType(typeof(Empresa))
]
    public class TerminoPago : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region constructor
        public TerminoPago()
        {
            // The defaults keep DiasEntreCuotas from dividing by zero on a freshly constructed
            // instance; an instance rebuilt by the serializer takes whatever values the data
            // carries.
            CantidadVencimientos = 1;
            DiasVencimientoFactura = 1;
        }
        #endregion

        /// <summary>
        /// Derived value that is not stored or serialized; it is recomputed from
        /// DiasVencimientoFactura and CantidadVencimientos on every read.
        /// </summary>
        public int DiasEntreCuotas
        {
            get
            {
                // The division is done in decimal and Math.Round uses to-even rounding by default.
                // For example, 90 days over 4 due dates gives 22.5, which rounds to 22, and 30
                // over 4 gives 7.5, which rounds to 8. A CantidadVencimientos of zero makes the
                // decimal division throw DivideByZeroException.
                return (int)Math.Round(DiasVencimientoFactura / (decimal)CantidadVencimientos);
            }
        }

        #region ISTEntity interfaces


        /// <summary>
        /// Explicit interface implementation, so it only runs through an ISTEntity reference. It
        /// throws on the first rule broken rather than collecting every error.
        /// </summary>
        void ISTEntity.Validate()
        {
            // Normalizing goes through the property setters, so a trim that actually changes the
            // text records the original value and marks a tracked entity Modified before any check
            // runs. Trimming first also means a whitespace-only value fails the check below.
            Codigo = StringUtils.TrimOrEmpty(Codigo);
            Nombre = StringUtils.TrimOrEmpty(Nombre);

            if (StringUtils.IsNullOrWhiteSpace(Codigo)) throw new InvalidPropertyValueException(this, "Codigo");
            if (StringUtils.IsNullOrWhiteSpace(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
            // The range is inclusive at both ends: 0 and 100 pass, while -1 or 100.5 throw with
            // the "[0..100]" hint.
            if (PtajePagoContado>100 || PtajePagoContado <0) throw new InvalidPropertyValueException(this, "PtajePagoContado","[0..100]");
            // A term paid entirely in cash cannot also be split into installments. For example,
            // PtajePagoContado 100 with CantidadVencimientos 3 throws, while 100 with 1, or 99.9
            // with 3, is accepted.
            if (PtajePagoContado == 100 && CantidadVencimientos > 1) throw new InvalidPropertyValueException(this, "CantidadVencimientos", "No puede ser mayor a 1 cuando el pago contado es 100%");
        }



        /// <summary>
        /// Returns two independent single-column constraints rather than one composite constraint,
        /// so Codigo and Nombre must each be unique on their own.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            List<UniqueConstraint> ret = new List<UniqueConstraint>();
            ret.Add(new UniqueConstraint<TerminoPago>(null, x => x.Codigo));
            ret.Add(new UniqueConstraint<TerminoPago>(null, x => x.Nombre));
            return ret;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the shared entity helper. GetHashCode below hashes by ID,
            // so the two must stay consistent when either one changes.
            return STEntityExtensions.IsEntityEqual(this,o);
        }


        #endregion

        public override string ToString()
        {
            // Returns null until Nombre has been set.
            return Nombre;
        }

        #region Object-level change tracking
        /// <summary>
        /// Backing field for the lazily created tracker; it stays null until ChangeTracker is first
        /// read or assigned.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {

            get
            {
                // First access creates a tracker and subscribes HandleObjectStateChanging. Because
                // of this, any property setter that touches ChangeTracker always has a tracker to
                // work with.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;

                }
                return _changeTracker;
            }
            set
            {
                // The handler is moved from the old tracker to the new one, so only the current
                // tracker can trigger ClearNavigationProperties and the handler is never attached
                // twice. This setter is also the path the serializer uses to restore the tracker.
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

        /// <summary>
        /// When this entity becomes Deleted, all of its associations are emptied so that it no
        /// longer holds its children.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Meant to be attached to another object's ObjectStateChanging event: once that object
        /// turns Deleted, this entity is marked deleted as well. Any other state change is ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        #region Deserialization

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. While it is set, every
        /// Fixup handler returns early, so filling collections from the stream does not rewrite
        /// back-references or record additions.
        /// </summary>
        bool _isDeserializing;
        protected bool IsDeserializing
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        #pragma warning disable 612        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read, so collection population during deserialization
            // bypasses fixup.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag must be cleared before tracking is enabled. Reading ChangeTracker here
            // creates a tracker if the stream carried none, so a deserialized entity always ends
            // up tracking.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        #pragma warning restore 612  
        #endregion
        #region NavigationProperty helpers
        // ----------------------------------
        //Clear Objects in ObjectSets
        
        protected virtual void ClearNavigationProperties()
        {
            // Each Clear goes to the matching Fixup handler through CollectionChanged, so the
            // detaching of children is handled there rather than here.
            FacturaTerminosPagos.Clear();
            Empresas.Clear();
            ClientesMayoristasDefault.Clear();
            EmpresasDefault.Clear();

        }
        #endregion

        #region Association Fixup

        // ------------------------
        // Fixup Methods

        private void FixupFacturaTerminosPagos(object sender, NotifyCollectionChangedEventArgs e)
        {
            // This pattern is shared by all four Fixup handlers: skip during deserialization,
            // attach new items, then detach old items. The foreach casts each item to the
            // collection's element type.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FacturaTerminoPago item in e.NewItems)
                {
                    // Sets the child's side of the association so both ends agree when an item is
                    // added only to this collection.
                    item.TerminoPago = this;
                    // Additions are recorded only when this entity is tracking. A child that is
                    // not yet tracking is started first, so the recorded child carries its own
                    // tracker state. The string key must match the property name.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturaTerminosPagos", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaTerminoPago item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A child that was
                    // already moved to another TerminoPago keeps its new parent.
                    if (ReferenceEquals(item.TerminoPago, this))
                    {
                        item.TerminoPago = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturaTerminosPagos", item);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as FixupFacturaTerminosPagos, applied to TerminoPagoEmpresa items and their
        /// TerminoPago property, recorded under "Empresas".
        /// </summary>
        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TerminoPagoEmpresa item in e.NewItems)
                {
                    item.TerminoPago = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TerminoPagoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.TerminoPago, this))
                    {
                        item.TerminoPago = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern, but the back-reference is ClienteMayorista.TerminoPagoDefault, recorded
        /// under "ClientesMayoristasDefault".
        /// </summary>
        private void FixupClientesMayoristasDefault(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ClienteMayorista item in e.NewItems)
                {
                    item.TerminoPagoDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ClientesMayoristasDefault", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ClienteMayorista item in e.OldItems)
                {
                    // The reference check protects a client whose default term has already been
                    // reassigned elsewhere from being reset to null.
                    if (ReferenceEquals(item.TerminoPagoDefault, this))
                    {
                        item.TerminoPagoDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ClientesMayoristasDefault", item);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern for Empresa.TerminoPagoDefault, recorded under "EmpresasDefault".
        /// </summary>
        private void FixupEmpresasDefault(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Empresa item in e.NewItems)
                {
                    item.TerminoPagoDefault = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EmpresasDefault", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Empresa item in e.OldItems)
                {
                    // Only companies whose default term is still this instance lose it when
                    // removed from the collection.
                    if (ReferenceEquals(item.TerminoPagoDefault, this))
                    {
                        item.TerminoPagoDefault = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EmpresasDefault", item);
                    }
                }
            }
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key field. The empty private setter lets the member carry
        /// DataMember while ignoring whatever value arrives in the stream.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDTerminoPago; }
            private set { }
        }

        /// <summary>
        /// Returns the name of the key property, matching IDTerminoPago below, for callers that
        /// work with keys by name without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDTerminoPago"; }
        }
        /// <summary>
        /// Instance counterpart of StaticIDPropertyName; its empty setter discards deserialized
        /// values in the same way as ID.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDTerminoPago";
            }
            private set { }
        }
        /// <summary>
        /// Reports that the key is the single property IDTerminoPago; the instance property below
        /// returns the same constant.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
        [DataMember]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
    

        [DataMember]
        public long IDTerminoPago
        {
            get { return _iDTerminoPago; }
            set
            {
                // Only a real change is guarded. Reassigning the same value never throws, even on
                // a tracked Unchanged entity.
                if (_iDTerminoPago != value)
                {
                    // For example, a loaded entity with tracking on and state Unchanged or
                    // Modified throws here, while a new entity in Added state, or any untracked
                    // entity, accepts the new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDTerminoPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDTerminoPago = value;
                    // The key change does not call RecordOriginalValue, unlike the other setters,
                    // because it is only permitted before the row exists or outside tracking.
                    OnPropertyChanged("IDTerminoPago");
                }
            }
        }
        private long _iDTerminoPago;
    
        /// <summary>
        /// This setter pattern is shared by every primitive property below. The old value is
        /// recorded before assignment, and OnPropertyChanged then marks the entity Modified.
        /// Assigning an equal value does nothing.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    // The tracker receives the value being replaced. It must be called before the
                    // field is overwritten, or the original would be lost.
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;
    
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
        /// Number of due dates. It is the divisor in DiasEntreCuotas, and Validate limits it to 1
        /// when PtajePagoContado is 100.
        /// </summary>
        [DataMember]
        public int CantidadVencimientos
        {
            get { return _cantidadVencimientos; }
            set
            {
                if (_cantidadVencimientos != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadVencimientos", _cantidadVencimientos);
                    _cantidadVencimientos = value;
                    OnPropertyChanged("CantidadVencimientos");
                }
            }
        }
        private int _cantidadVencimientos;
    
        /// <summary>
        /// Total days until the invoice falls due. It is the dividend in DiasEntreCuotas.
        /// </summary>
        [DataMember]
        public int DiasVencimientoFactura
        {
            get { return _diasVencimientoFactura; }
            set
            {
                if (_diasVencimientoFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("DiasVencimientoFactura", _diasVencimientoFactura);
                    _diasVencimientoFactura = value;
                    OnPropertyChanged("DiasVencimientoFactura");
                }
            }
        }
        private int _diasVencimientoFactura;
    
        /// <summary>
        /// Audit fields: creation values are non-nullable, while modification values stay null
        /// until first set.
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
        public System.DateTime FechaCreacion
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
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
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
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;
    
        [DataMember]
        public Nullable<double> Dato1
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
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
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
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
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
        private Nullable<double> _dato3;
    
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
        private string _dato4;
    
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
        private string _dato5;
    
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
        private string _dato6;
    
        /// <summary>
        /// Arrays are compared by reference, so assigning a new array with identical bytes still
        /// counts as a change: the old array is recorded and the entity is marked Modified.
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
    
        /// <summary>
        /// Compared with double inequality, so any difference, however small, is recorded as a
        /// change.
        /// </summary>
        [DataMember]
        public double PtajePagoContado
        {
            get { return _ptajePagoContado; }
            set
            {
                if (_ptajePagoContado != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajePagoContado", _ptajePagoContado);
                    _ptajePagoContado = value;
                    OnPropertyChanged("PtajePagoContado");
                }
            }
        }
        private double _ptajePagoContado;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<FacturaTerminoPago> FacturaTerminosPagos
        {
            get
            {
                // The collection is created and wired to its Fixup handler on first read, so
                // callers can add items without null checks.
                if (_facturaTerminosPagos == null)
                {
                    _facturaTerminosPagos = new TrackableCollection<FacturaTerminoPago>();
                    _facturaTerminosPagos.CollectionChanged += FixupFacturaTerminosPagos;
                }
                return _facturaTerminosPagos;
            }
            set
            {
                if (!ReferenceEquals(_facturaTerminosPagos, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set. That flag lets tracker code swap collections
                    // without triggering the exception or the notification.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturaTerminosPagos != null)
                    {
                        // The handler is moved from the old collection to the new one so that
                        // edits to a discarded collection no longer fix up back-references.
                        _facturaTerminosPagos.CollectionChanged -= FixupFacturaTerminosPagos;
                    }
                    _facturaTerminosPagos = value;
                    if (_facturaTerminosPagos != null)
                    {
                        _facturaTerminosPagos.CollectionChanged += FixupFacturaTerminosPagos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturaTerminosPagos");
                }
            }
        }
        private TrackableCollection<FacturaTerminoPago> _facturaTerminosPagos;
    
        /// <summary>
        /// Same lazy creation and replacement rules as FacturaTerminosPagos, wired to
        /// FixupEmpresas.
        /// </summary>
        [DataMember]
        public TrackableCollection<TerminoPagoEmpresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    _empresas = new TrackableCollection<TerminoPagoEmpresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                if (!ReferenceEquals(_empresas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged -= FixupEmpresas;
                    }
                    _empresas = value;
                    if (_empresas != null)
                    {
                        _empresas.CollectionChanged += FixupEmpresas;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
                }
            }
        }
        private TrackableCollection<TerminoPagoEmpresa> _empresas;
    
        /// <summary>
        /// Same rules, wired to FixupClientesMayoristasDefault. Its items point back through
        /// TerminoPagoDefault.
        /// </summary>
        [DataMember]
        public TrackableCollection<ClienteMayorista> ClientesMayoristasDefault
        {
            get
            {
                if (_clientesMayoristasDefault == null)
                {
                    _clientesMayoristasDefault = new TrackableCollection<ClienteMayorista>();
                    _clientesMayoristasDefault.CollectionChanged += FixupClientesMayoristasDefault;
                }
                return _clientesMayoristasDefault;
            }
            set
            {
                if (!ReferenceEquals(_clientesMayoristasDefault, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientesMayoristasDefault != null)
                    {
                        _clientesMayoristasDefault.CollectionChanged -= FixupClientesMayoristasDefault;
                    }
                    _clientesMayoristasDefault = value;
                    if (_clientesMayoristasDefault != null)
                    {
                        _clientesMayoristasDefault.CollectionChanged += FixupClientesMayoristasDefault;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ClientesMayoristasDefault");
                }
            }
        }
        private TrackableCollection<ClienteMayorista> _clientesMayoristasDefault;
    
        /// <summary>
        /// Same rules, wired to FixupEmpresasDefault. Its items point back through
        /// TerminoPagoDefault.
        /// </summary>
        [DataMember]
        public TrackableCollection<Empresa> EmpresasDefault
        {
            get
            {
                if (_empresasDefault == null)
                {
                    _empresasDefault = new TrackableCollection<Empresa>();
                    _empresasDefault.CollectionChanged += FixupEmpresasDefault;
                }
                return _empresasDefault;
            }
            set
            {
                if (!ReferenceEquals(_empresasDefault, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_empresasDefault != null)
                    {
                        _empresasDefault.CollectionChanged -= FixupEmpresasDefault;
                    }
                    _empresasDefault = value;
                    if (_empresasDefault != null)
                    {
                        _empresasDefault.CollectionChanged += FixupEmpresasDefault;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EmpresasDefault");
                }
            }
        }
        private TrackableCollection<Empresa> _empresasDefault;

        #endregion

        #region INotifyPropertyChanged Implementation
    
        // ------------------------
        // INPC
        
        private PropertyChangedEventHandler _propertyChanged;
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a new row stays an insert and a deleted
            // row stays a delete. Any other state becomes Modified. The state is updated before
            // listeners are notified, so handlers already see Modified.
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
        /// Notifies listeners only. Replacing a collection does not move the entity to Modified,
        /// unlike a scalar change.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation, so subscribers must go through an INotifyPropertyChanged
        /// reference. Both OnPropertyChanged and OnNavigationPropertyChanged raise this event.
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
    
        #endregion



        public override int GetHashCode()
        {
            // A positive ID is cast unchecked to int, keeping its low 32 bits. Otherwise the
            // reference-based hash is used, so the hash code changes when ID moves from 0 to a
            // positive value.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }
    }
}
