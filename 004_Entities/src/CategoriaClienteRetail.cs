/*
 * Represents a retail customer category: a set of scalar fields, an optional link to a price list,
 * and two child collections (customers and branch entries), serialized as a DataContract graph.
 * Every scalar setter except the key setter works the same way. It ignores equal values, records
 * the old value in ChangeTracker, and then calls OnPropertyChanged, which marks the entity
 * Modified unless it is Added or Deleted. The ListaPrecio setter and the two collection handlers
 * keep both ends of each association and the IDListaPrecio foreign key in step. All of that fixup
 * is skipped while IsDeserializing is set, and tracking is switched on once deserialization
 * finishes. A move to the Deleted state clears every navigation property, and Validate,
 * GetUniqueKeyProperties, Equals and GetHashCode supply the entity rules.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

#pragma warning disable 1591

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the DataContract serializer keep object identity, so the cycle
    /// category → ListaPrecio → CategoriasClientesRetail → category is written once instead of
    /// recursing. The KnownType entries let it handle the related types.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ListaPrecio))]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(CategoriaClienteRetailSucursal))]
    public class CategoriaClienteRetail : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID and IDCategoriaClienteRetail share this one backing field, so they always read the
        /// same value.
        /// </summary>
        private long _iDCategoriaClienteRetail;
        
        [DataMember]
        public long ID
        {
            get { return _iDCategoriaClienteRetail; }
            // The private setter discards what it is given, so deserializing ID changes nothing.
            // The key changes only through IDCategoriaClienteRetail.
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCategoriaClienteRetail"; } }
        
        [DataMember]
        public string IDPropertyName { get { return "IDCategoriaClienteRetail"; } private set { } }
        
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
            
        /// <summary>
        /// Always reports a single key property, matching StaticHasOnePropertyID.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
        
        [DataMember]
        public long IDCategoriaClienteRetail
        {
            get { return _iDCategoriaClienteRetail; }
            set
            {
                // An unchanged value is a no-op, so assigning the same key never throws, even on a
                // tracked entity.
                if (_iDCategoriaClienteRetail != value)
                {
                    // The key may change only when tracking is off or the entity is still Added;
                    // for example, a tracked Unchanged or Modified entity throws here. Unlike the
                    // other setters, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDCategoriaClienteRetail' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDCategoriaClienteRetail = value;
                    OnPropertyChanged("IDCategoriaClienteRetail");
                }
            }
        }
    
        private string _nombre;
        
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // receives the pre-change value.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
    
        private Nullable<decimal> _creditoMaximo;
        
        [DataMember]
        public Nullable<decimal> CreditoMaximo
        {
            get { return _creditoMaximo; }
            set
            {
                // Nullable comparison is lifted, so null → 0 counts as a change, while 5 → 5 does
                // not.
                if (_creditoMaximo != value)
                {
                    ChangeTracker.RecordOriginalValue("CreditoMaximo", _creditoMaximo);
                    _creditoMaximo = value;
                    OnPropertyChanged("CreditoMaximo");
                }
            }
        }
    
        private string _descripcion;
        
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
    
        private double _descuento;
        
        [DataMember]
        public double Descuento
        {
            get { return _descuento; }
            set
            {
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }
    
        private bool _habilitado;
        
        [DataMember]
        public bool Habilitado
        {
            get { return _habilitado; }
            set
            {
                if (_habilitado != value)
                {
                    ChangeTracker.RecordOriginalValue("Habilitado", _habilitado);
                    _habilitado = value;
                    OnPropertyChanged("Habilitado");
                }
            }
        }
    
        private decimal _limiteCompraMonto;
        
        [DataMember]
        public decimal LimiteCompraMonto
        {
            get { return _limiteCompraMonto; }
            set
            {
                if (_limiteCompraMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteCompraMonto", _limiteCompraMonto);
                    _limiteCompraMonto = value;
                    OnPropertyChanged("LimiteCompraMonto");
                }
            }
        }
    
        private int _limiteCompraUnidades;
        
        [DataMember]
        public int LimiteCompraUnidades
        {
            get { return _limiteCompraUnidades; }
            set
            {
                if (_limiteCompraUnidades != value)
                {
                    ChangeTracker.RecordOriginalValue("LimiteCompraUnidades", _limiteCompraUnidades);
                    _limiteCompraUnidades = value;
                    OnPropertyChanged("LimiteCompraUnidades");
                }
            }
        }
    
        private Nullable<long> _iDListaPrecio;
        
        [DataMember]
        public Nullable<long> IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    // Recorded before the reference check below, because that check can re-enter
                    // this setter.
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // While deserializing, ListaPrecio and the key are left exactly as they
                    // arrive, and no reconciliation is done.
                    if (!IsDeserializing)
                    {
                        // Drops a referenced price list whose key no longer matches. Example: with
                        // ListaPrecio.IDListaPrecio = 5 and the value set to 7, ListaPrecio
                        // becomes null and its fixup removes this entity from list 5. That fixup
                        // also re-enters this setter with null, raising IDListaPrecio once for
                        // null, before the next lines store 7 and raise it again.
                        if (ListaPrecio != null && ListaPrecio.IDListaPrecio != value)
                        {
                            ListaPrecio = null;
                        }
                    }
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }
    
        private long _usrCreacion;
        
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
    
        private System.DateTime _fechaCreacion;
        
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
    
        private Nullable<long> _usrModificacion;
        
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
    
        private Nullable<System.DateTime> _fechaModificacion;
        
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
    
        private Nullable<double> _dato1;
        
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
    
        private Nullable<double> _dato2;
        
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
    
        private Nullable<double> _dato3;
        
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
    
        private string _dato4;
        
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
    
        private string _dato5;
        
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
    
        private string _dato6;
        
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
    
        /// <summary>
        /// byte[] is compared by reference, so assigning a new array with identical bytes still
        /// records a change and raises the event.
        /// </summary>
        private byte[] _rowVersion;
        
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
    
        private bool _borrado;
        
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

        #endregion

        #region Navigation Properties
    
        private ListaPrecio _listaPrecio;
        
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                // ReferenceEquals is used because Equals is overridden with entity equality, and
                // only a different instance should trigger fixup.
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    // The old reference is kept so FixupListaPrecio can remove this entity from
                    // the previous list's CategoriasClientesRetail.
                    var previousValue = _listaPrecio;
                    _listaPrecio = value;
                    // When ManualPropertySet is true, only the field is assigned: no
                    // back-reference, no key copy and no event.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecio(previousValue);
                        OnNavigationPropertyChanged("ListaPrecio");
                    }
                }
            }
        }
    
        private TrackableCollection<Cliente> _clientes;
        
        [DataMember]
        public TrackableCollection<Cliente> Clientes
        {
            get
            {
                // Created lazily and hooked to FixupClientes, so items added to a fresh collection
                // still get their back-reference set.
                if (_clientes == null)
                {
                    _clientes = new TrackableCollection<Cliente>();
                    _clientes.CollectionChanged += FixupClientes;
                }
                return _clientes;
            }
            set
            {
                if (!ReferenceEquals(_clientes, value))
                {
                    // A whole new collection can be assigned only when tracking is off or
                    // ManualPropertySet is true; otherwise it throws. Assigning a collection does
                    // not run per-item fixup for the items already in it.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_clientes != null)
                    {
                        // Unhooks the old collection so its later changes no longer fix up this
                        // entity.
                        _clientes.CollectionChanged -= FixupClientes;
                    }
                    _clientes = value;
                    if (_clientes != null)
                    {
                        _clientes.CollectionChanged += FixupClientes;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Clientes");
                }
            }
        }
    
        private TrackableCollection<CategoriaClienteRetailSucursal> _sucursales;
        
        [DataMember]
        public TrackableCollection<CategoriaClienteRetailSucursal> Sucursales
        {
            get
            {
                // Lazily created and hooked to FixupSucursales, mirroring Clientes.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<CategoriaClienteRetailSucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    // Same rule as Clientes: replacing the collection throws while tracking is on,
                    // unless ManualPropertySet is true.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged -= FixupSucursales;
                    }
                    _sucursales = value;
                    if (_sucursales != null)
                    {
                        _sucursales.CollectionChanged += FixupSucursales;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, and any other state becomes Modified. For example, an
            // Added entity stays Added when its Nombre is edited.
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
        /// Navigation changes only notify listeners; they do not change ObjectState, because the
        /// fixup code records those changes separately.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// An explicit interface implementation, so PropertyChanged can only be subscribed through
        /// an INotifyPropertyChanged reference.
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
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily on first access. Since every setter reads ChangeTracker, the
                // constructor's Habilitado assignment already creates it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Handlers are moved to the new tracker, so only the current tracker's transition
                // to Deleted clears navigation properties.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition into Deleted clears links; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the entity state changes.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any state other than Deleted on the notifying side leaves this entity untouched.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are written, so the IDListaPrecio setter and the fixup handlers
            // skip association work while the graph is being rebuilt.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
             IsDeserializing = false;
             // The flag is cleared first and tracking is then enabled, so a received graph starts
             // recording changes from its deserialized state.
             ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        protected virtual void ClearNavigationProperties()
        {
            // Setting ListaPrecio to null runs the normal fixup, which removes this entity from
            // the price list and nulls IDListaPrecio.
            ListaPrecio = null;
            Clientes.Clear();
            Sucursales.Clear();
        }

        #endregion

        #region Association Fixup
    
        private void FixupListaPrecio(ListaPrecio previousValue, bool skipKeys = false)
        {
            // Deserialized graphs already carry both ends of the link, so no reconciliation is
            // done here.
            if (IsDeserializing)
            {
                return;
            }
    
            // The previous price list is detached first, so this entity is never listed under two
            // price lists.
            if (previousValue != null && previousValue.CategoriasClientesRetail.Contains(this))
            {
                previousValue.CategoriasClientesRetail.Remove(this);
            }
    
            if (ListaPrecio != null)
            {
                // The Contains check avoids adding a duplicate when the other end already holds
                // this entity.
                if (!ListaPrecio.CategoriasClientesRetail.Contains(this))
                {
                    ListaPrecio.CategoriasClientesRetail.Add(this);
                }
                // Copying the key here re-enters the IDListaPrecio setter. Because the IDs now
                // match, that setter does not null the reference again.
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
            else if (!skipKeys)
            {
                // The only call in this file uses the default skipKeys = false, so clearing the
                // reference also clears the foreign key.
                IDListaPrecio = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the originally recorded list removes the entry, so it no longer
                // counts as changed. Example: A → B records A; a later B → A removes that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio")
                    && ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio)
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                }
                // A newly referenced price list is made to track too, so the graph is tracked as a
                // whole.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecio.StartTracking();
                }
            }
        }
    
        private void FixupClientes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Cliente item in e.NewItems)
                {
                    // Each added customer gets its CategoriaCliente pointed at this category.
                    item.CategoriaCliente = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked customer starts tracking before the addition is recorded,
                        // so the tracker always holds tracked items.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Clientes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Cliente item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a customer
                    // already moved to another category keeps its new category.
                    if (ReferenceEquals(item.CategoriaCliente, this))
                    {
                        item.CategoriaCliente = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Clientes", item);
                    }
                }
            }
        }
    
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CategoriaClienteRetailSucursal item in e.NewItems)
                {
                    // Each added branch entry gets its CategoriaClienteRetail pointed at this
                    // category.
                    item.CategoriaClienteRetail = this;
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // As with Clientes, the item starts tracking before its addition to
                        // Sucursales is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CategoriaClienteRetailSucursal item in e.OldItems)
                {
                    // The back-reference is nulled only when it still refers to this instance.
                    if (ReferenceEquals(item.CategoriaClienteRetail, this))
                    {
                        item.CategoriaClienteRetail = null;
                    }
    
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Computes object Hash Code. If its ID property is defined, this
        /// is the hashcode of such value. Otherwise the behavior of 
        /// <c>Object.GetHashCode()</c> is preserved.
        /// </summary>
        public override int GetHashCode()
        {
            // Positive IDs hash to the ID cast to int, which keeps only the low 32 bits in an
            // unchecked context. For example, 4294967297 becomes 1. IDs of zero or below fall back
            // to the object hash.
            if (ID > 0) return (int)ID;

            return base.GetHashCode();
        }
        #region Init

    	public CategoriaClienteRetail()
    	{
    		// Habilitado differs from the field default of false, so this records false as its
    		// original value and runs OnPropertyChanged. Descuento = 0.0 equals the default, so
    		// that setter does nothing.
    		Habilitado = true;
            Descuento = 0.0;
    
        }
        
    
        #endregion
        #region custom
    
        // Validations
    
        
        /// <summary>
        /// This is the main validation method
        /// </summary>
        public
        void Validate()
        {
            // Nombre is written back through its setter. Trimming "  Mayorista " to "Mayorista"
            // therefore records a change and raises PropertyChanged, so Validate can modify the
            // entity.
            Nombre = Nombre.TrimOrEmpty();
            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
    		// The range is inclusive: 0 and 100 pass, while 100.5 or -0.1 throws with the allowed
    		// range given as "[0..100]".
    		if ((Descuento < 0) || (Descuento > 100))
                throw new InvalidPropertyValueException(this, "Descuento", Descuento, "[0..100]");
            // A null CreditoMaximo passes; only a negative value fails.
            if ((CreditoMaximo.HasValue && CreditoMaximo < 0))
                throw new InvalidPropertyValueException(this, "CreditoMaximo", CreditoMaximo, "[0..]");
    		// Zero is allowed for both purchase limits; only negative amounts or unit counts
    		// throw.
    		if ((LimiteCompraMonto < 0))
                throw new InvalidPropertyValueException(this, "LimiteCompraMonto", LimiteCompraMonto, "[0..]");
    		if ((LimiteCompraUnidades < 0))
                throw new InvalidPropertyValueException(this, "LimiteCompraUnidades", LimiteCompraUnidades, "[0..]");
        }
    
        /// <summary>
        /// Defines a set of properties that must be unique to garantee 'Entity Unicity" (I mean
        /// defines how its called 'the entity key')
        /// 
        /// Sample:
        /// return new List<UniqueConstraint>()
        ///  {
        ///      new UniqueConstraint<CustomEntity>(ce => ce.UniqueProperty1),
        ///       new UniqueConstraint<CustomEntity>
        ///            (ce => ce.UniqueProperty2, ce => ce.UniqueProperty3),
        /// };
        /// 
        /// </summary>
        public
        List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Nombre is the single property declared unique for this entity. The first constructor
            // argument is passed as null.
            return new List<UniqueConstraint>()
            {
                new UniqueConstraint<CategoriaClienteRetail>(null, ce => ce.Nombre),
            };
        }
        /// <summary>
        /// Default equality for entities. Uses STEntityExtensions.IsEntityEqual. If you want a different behavior
        /// override it.
        /// </summary>
        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual instead of reference identity.
            return this.IsEntityEqual(o);
        }    
        public override string ToString()
        {
            // Returns Nombre as stored, so this can be null until Validate has normalized it.
            return Nombre;
        }
        #endregion
    }
}
#pragma warning restore 1591
