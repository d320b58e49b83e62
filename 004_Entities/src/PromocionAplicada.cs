/*
 * Holds one applied promotion (discount, points factor, share paid by a third party and spare data
 * fields) linked to a promotion group, a promotion and optionally an invoice, invoice line and
 * employee type, and tracks its own changes. Each scalar setter ignores unchanged values, records
 * the old value in the shared ObjectChangeTracker and calls OnPropertyChanged, which turns the
 * state into Modified unless it is Added or Deleted. Navigation setters call a Fixup method that
 * moves this object between the related objects' PromocionesAplicadas collections, copies the
 * related key into the matching ID property and records the previous reference. Key setters in
 * turn drop a loaded reference whose key no longer matches. Both directions are suspended while
 * IsDeserializing is set between the two serialization callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true writes each object once and refers to it afterwards, which this graph
    /// needs because every navigation points to an object whose PromocionesAplicadas collection
    /// points back here. The KnownType list admits those related entity types into the serialized
    /// graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(FacturaLinea))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(Promocion))]
    [KnownType(typeof(PromocionesGrupo))]
    [KnownType(typeof(TipoEmpleado))]
    public class PromocionAplicada: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID always mirrors IDPromocionAplicada; the empty private setter gives the serializer a
        /// setter to call while discarding whatever it passes, so ID cannot diverge from the key.
        /// </summary>
        [DataMember]
        public long ID 
        { 
            get 
            { 
                return IDPromocionAplicada; 
            } 
            private set { }
        }

        /// <summary>
        /// The static and instance name properties return the same key name, so code can find the
        /// key property by name with or without an instance.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName 
        { 
            get 
            { 
                return "IDPromocionAplicada"; 
            } 
        }

        [DataMember]
        public string IDPropertyName 
        { 
            get 
            { 
                return "IDPromocionAplicada"; 
            } 
            private set { }
        }

        /// <summary>
        /// Both flags return true because the key is the single IDPromocionAplicada property.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID 
        { 
            get 
            { 
                return true; 
            } 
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
        public long IDPromocionAplicada
        {
            get { return _iDPromocionAplicada; }
            set
            {
                if (_iDPromocionAplicada != value)
                {
                    // This is a key property and can only be modified when the entity is not being tracked 
                    // or is in the Added state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPromocionAplicada' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalars, no original value is recorded for the key before
                    // it is overwritten.
                    _iDPromocionAplicada = value;
                    OnPropertyChanged("IDPromocionAplicada");
                }
            }
        }
        private long _iDPromocionAplicada;
    
        [DataMember]
        public double DescuentoAplicado
        {
            get { return _descuentoAplicado; }
            set
            {
                if (_descuentoAplicado != value)
                {
                    // The old value must reach the tracker before the field is overwritten; in the
                    // other order the new value would be stored as the original.
                    ChangeTracker.RecordOriginalValue("DescuentoAplicado", _descuentoAplicado);
                    _descuentoAplicado = value;
                    OnPropertyChanged("DescuentoAplicado");
                }
            }
        }
        private double _descuentoAplicado;
    
        [DataMember]
        public long IDPromocionesGrupo
        {
            get { return _iDPromocionesGrupo; }
            set
            {
                if (_iDPromocionesGrupo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocionesGrupo", _iDPromocionesGrupo);
                    // While deserializing, a loaded group is kept even if its key differs from the
                    // incoming value, since FixupPromocionesGrupo is also suspended then.
                    if (!IsDeserializing)
                    {
                        if (PromocionesGrupo != null && PromocionesGrupo.IDPromocionesGrupo != value)
                        {
                            // Clearing the group runs FixupPromocionesGrupo with the old group,
                            // which takes this object out of that group's collection; that fixup
                            // has no branch for a null group, so the key is left alone and the
                            // assignment below stores the new value.
                            PromocionesGrupo = null;
                        }
                    }
                    _iDPromocionesGrupo = value;
                    OnPropertyChanged("IDPromocionesGrupo");
                }
            }
        }
        private long _iDPromocionesGrupo;
    
        [DataMember]
        public long IDPromocion
        {
            get { return _iDPromocion; }
            set
            {
                if (_iDPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocion", _iDPromocion);
                    if (!IsDeserializing)
                    {
                        if (Promocion != null && Promocion.IDPromocion != value)
                        {
                            // As with the group, clearing Promocion removes this object from the
                            // old promotion's collection without touching IDPromocion, which is
                            // then replaced.
                            Promocion = null;
                        }
                    }
                    _iDPromocion = value;
                    OnPropertyChanged("IDPromocion");
                }
            }
        }
        private long _iDPromocion;
    
        [DataMember]
        public Nullable<long> IDFactura
        {
            get { return _iDFactura; }
            set
            {
                // Lifted comparison on a nullable: null against null counts as unchanged, null
                // against a number as a change.
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    if (!IsDeserializing)
                    {
                        if (Factura != null && Factura.IDDocumento != value)
                        {
                            // Clearing Factura runs FixupFactura, whose null branch sets IDFactura
                            // to null through this same setter; that nested call finds Factura
                            // already null and stores null, then the outer call overwrites it.
                            // Example: IDFactura 7 with invoice 7 loaded, set to 9: Factura
                            // becomes null, IDFactura passes through null and ends at 9.
                            Factura = null;
                        }
                    }
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }
        private Nullable<long> _iDFactura;
    
        [DataMember]
        public Nullable<long> IDFacturaLinea
        {
            get { return _iDFacturaLinea; }
            set
            {
                if (_iDFacturaLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaLinea", _iDFacturaLinea);
                    if (!IsDeserializing)
                    {
                        if (FacturaLinea != null && FacturaLinea.IDFacturaLinea != value)
                        {
                            // The same nested reset happens here: FixupFacturaLinea sets
                            // IDFacturaLinea to null before this setter stores the new value.
                            FacturaLinea = null;
                        }
                    }
                    _iDFacturaLinea = value;
                    OnPropertyChanged("IDFacturaLinea");
                }
            }
        }
        private Nullable<long> _iDFacturaLinea;
    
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
                // Strings compare by value, so assigning an equal string is ignored and nothing is
                // recorded.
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
    
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays compare by reference, so assigning a different array with identical bytes
                // still counts as a change and is recorded.
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        [DataMember]
        public double FactorPuntosGenerados
        {
            get { return _factorPuntosGenerados; }
            set
            {
                if (_factorPuntosGenerados != value)
                {
                    ChangeTracker.RecordOriginalValue("FactorPuntosGenerados", _factorPuntosGenerados);
                    _factorPuntosGenerados = value;
                    OnPropertyChanged("FactorPuntosGenerados");
                }
            }
        }
        private double _factorPuntosGenerados;
    
        [DataMember]
        public double PtajePagaTercero
        {
            get { return _ptajePagaTercero; }
            set
            {
                if (_ptajePagaTercero != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajePagaTercero", _ptajePagaTercero);
                    _ptajePagaTercero = value;
                    OnPropertyChanged("PtajePagaTercero");
                }
            }
        }
        private double _ptajePagaTercero;
    
        [DataMember]
        public Nullable<long> IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    if (!IsDeserializing)
                    {
                        if (TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value)
                        {
                            // Like Factura, this goes through FixupTipoEmpleado, which first sets
                            // IDTipoEmpleado to null; the new value is stored afterwards.
                            TipoEmpleado = null;
                        }
                    }
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }
        private Nullable<long> _iDTipoEmpleado;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                // References are compared by identity, so assigning another Factura instance with
                // the same key still runs the fixup.
                if (!ReferenceEquals(_factura, value))
                {
                    Factura previousValue = null;
                    // With ManualPropertySet on, only the field changes: no fixup, no key copy, no
                    // collection update and no notification, so the caller has to keep both sides
                    // consistent.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _factura;
                    _factura = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup gets the old reference to remove this object from its
                        // collection and reads the new one from the property, so the field has to
                        // be assigned first.
                        FixupFactura(previousValue);
                        OnNavigationPropertyChanged("Factura");
                    }
                }
            }
        }
        private Factura _factura;
    
        [DataMember]
        public FacturaLinea FacturaLinea
        {
            get { return _facturaLinea; }
            set
            {
                if (!ReferenceEquals(_facturaLinea, value))
                {
                    FacturaLinea previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _facturaLinea;
                    _facturaLinea = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFacturaLinea(previousValue);
                        OnNavigationPropertyChanged("FacturaLinea");
                    }
                }
            }
        }
        private FacturaLinea _facturaLinea;
    
        [DataMember]
        public Promocion Promocion
        {
            get { return _promocion; }
            set
            {
                if (!ReferenceEquals(_promocion, value))
                {
                    Promocion previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _promocion;
                    _promocion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPromocion(previousValue);
                        OnNavigationPropertyChanged("Promocion");
                    }
                }
            }
        }
        private Promocion _promocion;
    
        [DataMember]
        public PromocionesGrupo PromocionesGrupo
        {
            get { return _promocionesGrupo; }
            set
            {
                if (!ReferenceEquals(_promocionesGrupo, value))
                {
                    PromocionesGrupo previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _promocionesGrupo;
                    _promocionesGrupo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPromocionesGrupo(previousValue);
                        OnNavigationPropertyChanged("PromocionesGrupo");
                    }
                }
            }
        }
        private PromocionesGrupo _promocionesGrupo;
    
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    TipoEmpleado previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _tipoEmpleado;
                    _tipoEmpleado = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoEmpleado(previousValue);
                        OnNavigationPropertyChanged("TipoEmpleado");
                    }
                }
            }
        }
        private TipoEmpleado _tipoEmpleado;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Scalar changes mark the object Modified, but an Added or Deleted object keeps its state,
        /// so a later edit cannot turn it into Modified.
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
        /// Navigation changes only notify listeners and leave the state alone; any state change
        /// comes from the key setters the fixups call, and only when a key value actually differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so subscribers reach it through the INotifyPropertyChanged
        /// interface; handlers go to the private event raised by both notification methods.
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

        /// <summary>
        /// Created on first read, so every setter works on a new object without setup; the tracker
        /// is serialized along with the entity.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here means the clearing on Deleted works even when no tracker
                    // was ever assigned from outside.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed first so a detached tracker moving to Deleted
                // can no longer clear this object's references.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// When the object is about to become Deleted, every navigation is set to null, which
        /// through the fixups removes it from each related object's PromocionesAplicadas
        /// collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Has the ObjectStateChanging signature; when the sender's new state is Deleted, this
        /// object is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; while set, key
        /// setters keep mismatched references and every Fixup method returns at once.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // After deserialization tracking is switched on regardless of the setting the tracker
            // carried in the stream.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each null assignment runs its fixup: Factura, FacturaLinea and TipoEmpleado also reset
        /// their nullable keys to null, while IDPromocion and IDPromocionesGrupo keep their values
        /// because those fixups have no null branch.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Factura = null;
            FacturaLinea = null;
            Promocion = null;
            PromocionesGrupo = null;
            TipoEmpleado = null;
        }
    
        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// skipKeys, false by default and never passed by the setter, would keep IDFactura
        /// unchanged when the reference is cleared.
        /// </summary>
        private void FixupFactura(Factura previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // we're just deserializing, so last writer wins
                return;
            }
    
            // The old invoice loses this object and the new one gains it only if absent, so a
            // collection never holds it twice.
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this))
            {
                previousValue.PromocionesAplicadas.Remove(this);
            }
    
            if (Factura != null)
            {
                if (!Factura.PromocionesAplicadas.Contains(this))
                {
                    Factura.PromocionesAplicadas.Add(this);
                }
                // The key follows the reference through the IDFactura setter, so the change is
                // recorded and the state updated like any edit.
                IDFactura = Factura.IDDocumento;
            }
            else if (!skipKeys)
            {
                IDFactura = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the reference now set, the change has been undone
                // and the entry is removed; otherwise previousValue is recorded. Example: invoice
                // A replaced by B records A; setting A back finds A recorded and removes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Factura")
                    && ChangeTracker.OriginalValues["Factura"] == Factura)
                {
                    ChangeTracker.OriginalValues.Remove("Factura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                }
                // An attached invoice whose tracking is off has StartTracking called on it, so
                // tracking spreads from this object to what it references.
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled)
                {
                    Factura.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupFactura, with IDFacturaLinea copied from the line and set to null
        /// when the line is cleared.
        /// </summary>
        private void FixupFacturaLinea(FacturaLinea previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // we're just deserializing, so last writer wins
                return;
            }
    
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this))
            {
                previousValue.PromocionesAplicadas.Remove(this);
            }
    
            if (FacturaLinea != null)
            {
                if (!FacturaLinea.PromocionesAplicadas.Contains(this))
                {
                    FacturaLinea.PromocionesAplicadas.Add(this);
                }
                IDFacturaLinea = FacturaLinea.IDFacturaLinea;
            }
            else if (!skipKeys)
            {
                IDFacturaLinea = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaLinea")
                    && ChangeTracker.OriginalValues["FacturaLinea"] == FacturaLinea)
                {
                    ChangeTracker.OriginalValues.Remove("FacturaLinea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaLinea", previousValue);
                }
                if (FacturaLinea != null && !FacturaLinea.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaLinea.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupFactura except that a cleared Promocion leaves the non-nullable
        /// IDPromocion at its last value.
        /// </summary>
        private void FixupPromocion(Promocion previousValue)
        {
            if (IsDeserializing)
            {
                // we're just deserializing, so last writer wins
                return;
            }
    
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this))
            {
                previousValue.PromocionesAplicadas.Remove(this);
            }
    
            if (Promocion != null)
            {
                if (!Promocion.PromocionesAplicadas.Contains(this))
                {
                    Promocion.PromocionesAplicadas.Add(this);
                }
                IDPromocion = Promocion.IDPromocion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Promocion")
                    && ChangeTracker.OriginalValues["Promocion"] == Promocion)
                {
                    ChangeTracker.OriginalValues.Remove("Promocion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Promocion", previousValue);
                }
                if (Promocion != null && !Promocion.ChangeTracker.ChangeTrackingEnabled)
                {
                    Promocion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same pattern as FixupPromocion: clearing the group keeps IDPromocionesGrupo at its last
        /// value.
        /// </summary>
        private void FixupPromocionesGrupo(PromocionesGrupo previousValue)
        {
            if (IsDeserializing)
            {
                // we're just deserializing, so last writer wins
                return;
            }
    
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this))
            {
                previousValue.PromocionesAplicadas.Remove(this);
            }
    
            if (PromocionesGrupo != null)
            {
                if (!PromocionesGrupo.PromocionesAplicadas.Contains(this))
                {
                    PromocionesGrupo.PromocionesAplicadas.Add(this);
                }
                IDPromocionesGrupo = PromocionesGrupo.IDPromocionesGrupo;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PromocionesGrupo")
                    && ChangeTracker.OriginalValues["PromocionesGrupo"] == PromocionesGrupo)
                {
                    ChangeTracker.OriginalValues.Remove("PromocionesGrupo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PromocionesGrupo", previousValue);
                }
                if (PromocionesGrupo != null && !PromocionesGrupo.ChangeTracker.ChangeTrackingEnabled)
                {
                    PromocionesGrupo.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupFactura, with IDTipoEmpleado copied from the employee type and set to
        /// null when it is cleared.
        /// </summary>
        private void FixupTipoEmpleado(TipoEmpleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // we're just deserializing, so last writer wins
                return;
            }
    
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this))
            {
                previousValue.PromocionesAplicadas.Remove(this);
            }
    
            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.PromocionesAplicadas.Contains(this))
                {
                    TipoEmpleado.PromocionesAplicadas.Add(this);
                }
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
            else if (!skipKeys)
            {
                IDTipoEmpleado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado")
                    && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
                {
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                }
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoEmpleado.StartTracking();
                }
            }
        }

        #endregion
    
        #region Overriden functions

        /// <summary>
        /// Objects with a positive ID hash by that ID cast to int, which wraps above int.MaxValue;
        /// others use the reference hash. Example: ID 42 hashes to 42, so the hash of a new object
        /// changes once it gets a key.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// No unique key constraints are declared; callers receive null, not an empty list.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Each required link is satisfied by a nonzero key or a loaded object, and the group is
        /// checked first. Example: IDPromocion 0 with Promocion null throws for "Promocion";
        /// IDPromocion 0 with a Promocion set passes.
        /// </summary>
        public void Validate()
        {
            if (IDPromocionesGrupo == 0 && PromocionesGrupo == null) throw new InvalidPropertyValueException(this, "PromocionesGrupo");
            if (IDPromocion == 0 && Promocion == null) throw new InvalidPropertyValueException(this, "Promocion");
        }

        /// <summary>
        /// Equality is delegated to the IsEntityEqual extension while GetHashCode uses ID; equal
        /// objects must still produce equal hashes.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Concatenation turns a null reference into an empty string, so with no group or promotion
        /// and a discount of 10 this yields " - : 10".
        /// </summary>
        public override string ToString()
        {
            return PromocionesGrupo + " - " + Promocion + ": " + DescuentoAplicado;
        }

        #endregion

        #region Logic

        /// <summary>
        /// The copy gets no IDPromocionAplicada, IDFactura, IDFacturaLinea or RowVersion, so it
        /// starts with no key and no invoice link; the initializer goes through the tracked setters
        /// of a fresh object.
        /// </summary>
        public PromocionAplicada Clone(bool cloneWithNavigations = false)
        {
            PromocionAplicada o = new PromocionAplicada()
            {
                Dato1 = Dato1,
                Dato2 = Dato2,
                Dato3 = Dato3,
                Dato4 = Dato4,
                Dato5 = Dato5,
                Dato6 = Dato6,
                DescuentoAplicado = DescuentoAplicado,
                FactorPuntosGenerados = FactorPuntosGenerados,
                FechaCreacion = FechaCreacion,
                FechaModificacion = FechaModificacion,
                IDPromocion = IDPromocion,
                IDPromocionesGrupo = IDPromocionesGrupo,
                IDTipoEmpleado = IDTipoEmpleado,
                PtajePagaTercero = PtajePagaTercero,
                UsrCreacion = UsrCreacion,
                UsrModificacion = UsrModificacion
            };
            // Assigning the shared Promocion runs FixupPromocion on the copy, which adds the copy
            // to that promotion's PromocionesAplicadas beside the source and copies the key again.
            // Factura, FacturaLinea and TipoEmpleado references are never copied, though
            // IDTipoEmpleado is.
            if (cloneWithNavigations) o.Promocion = this.Promocion;
            if (cloneWithNavigations) o.PromocionesGrupo = this.PromocionesGrupo;

            return o;
        }

        /// <summary>
        /// Not marked DataMember, so it is left out when the entity is serialized, and its setter
        /// records nothing in the tracker.
        /// </summary>
        public PromocionEnGrupo PromocionEnGrupoAux { get; set; }
       
        /// <summary>
        /// Pide la referencia del objeto IPromocion aplicado y devuelve su tipo de comision
        /// Por defecto es Articulo
        /// </summary>
        /// <returns>TipoPromocionComision del IPromocion asociado</returns>
        public TipoPromocionComision GetTipoPromocionComision()
        {
            // A loaded Promocion decides first; next, a TipoEmpleado reference for which IDsHelper
            // yields a value gives ComisionEspecial; only when neither applies does the method
            // fall through to Articulo.
            if (this.Promocion != null)
                return this.Promocion.TipoPromocionComision;
            if (IDsHelper.ReferenceNulleableID(this, x => x.TipoEmpleado).HasValue)
                return TipoPromocionComision.ComisionEspecial;
            return TipoPromocionComision.Articulo;
        }


        #endregion
    }
}
