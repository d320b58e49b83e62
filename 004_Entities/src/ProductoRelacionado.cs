/*
 * Represents a described, directed link from an origin product to a destination product, with
 * audit fields and a row version, and tracks its own changes. Scalar setters record original
 * values in the ObjectChangeTracker and move the state to Modified, while key and navigation
 * setters keep IDProductoOrigen/IDProductoDestino and the two Producto references consistent with
 * each other. Each navigation change runs a fixup that moves this entity between the products'
 * ProductosRelacionadosOrigen or ProductosRelacionadosDestino collections. Serialization callbacks
 * toggle IsDeserializing so fixups and key-driven reference clearing are skipped while a graph is
 * being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities {
  [KnownType(typeof(Producto))]
  [DataContract(IsReference=true)] 
  public class ProductoRelacionado : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity {
    
	#region Primitive Properties
	/// <summary>
	/// The entity is identified by the pair IDProductoOrigen and IDProductoDestino, so the
	/// single-key members report false or throw instead of returning a value.
	/// </summary>
	[IgnoreDataMember]
    public long ID { get { throw new ErrorDeProgramacionException("La entidad 'ProductoRelacionado' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'"); }  }
	[DataMember]
	static public bool StaticHasOnePropertyID => false; 
	public bool HasOnePropertyID => false;
	public string IDPropertyName
	{
		get { throw new ErrorDeProgramacionException("La entidad 'ProductoRelacionado' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'"); }
	}
    [DataMember]
    public long IDProductoOrigen
    {
        get { return _iDProductoOrigen; }
        set
        {
            // Key changes are refused once the object is tracked and past Added, because the
            // tracker would otherwise see a different row under the same entry.
            if (_iDProductoOrigen != value)
            {
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new InvalidOperationException("The property 'IDProductoOrigen' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                // Outside deserialization, a loaded product whose IDProducto no longer matches the
                // new key is dropped, e.g. ProductoOrigen with IDProducto 5 and a new key of 7
                // leaves ProductoOrigen null; during deserialization the reference may arrive
                // before or after the key, so it is left alone.
                if (!IsDeserializing)
                {
                    if (ProductoOrigen != null && ProductoOrigen.IDProducto != value)
                    {
                        ProductoOrigen = null;
                    }
                }
                _iDProductoOrigen = value;
                OnPropertyChanged("IDProductoOrigen");
            }
        }
    }
    private long _iDProductoOrigen;
    
    [DataMember]
    public long IDProductoDestino
    {
        get { return _iDProductoDestino; }
        set
        {
            if (_iDProductoDestino != value)
            {
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new InvalidOperationException("The property 'IDProductoDestino' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                // Same rule as the origin key: a mismatching ProductoDestino is cleared so the key
                // and the reference never disagree.
                if (!IsDeserializing)
                {
                    if (ProductoDestino != null && ProductoDestino.IDProducto != value)
                    {
                        ProductoDestino = null;
                    }
                }
                _iDProductoDestino = value;
                OnPropertyChanged("IDProductoDestino");
            }
        }
    }
    private long _iDProductoDestino;
    
    [DataMember]
    public string Descripcion
    {
        get { return _descripcion; }
        set
        {
            if (_descripcion != value)
            {
                // The previous value is handed to the tracker before overwriting, so the old value
                // stays available for change reporting.
                ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                _descripcion = value;
                OnPropertyChanged("Descripcion");
            }
        }
    }
    private string _descripcion;
    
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
    public byte[] RowVersion
    {
        get { return _rowVersion; }
        set
        {
            // Arrays are compared by reference here, so assigning a new array with identical bytes
            // still counts as a change and marks the entity Modified.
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
    
    [DataMember]
    public Producto ProductoOrigen
    {
        get { return _productoOrigen; }
        set
        {
            if (!object.ReferenceEquals(_productoOrigen, value))
            {
                // For an existing tracked row the relationship is identifying, so only a product
                // whose IDProducto equals the current key is accepted; null is always allowed.
                if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                {
                    if (IDProductoOrigen != value.IDProducto)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                }
                Producto previousValue = null;
                // With ManualPropertySet the field is assigned without fixup or notification,
                // leaving collections and keys untouched.
                if (!ChangeTracker.ManualPropertySet) previousValue = _productoOrigen;
                _productoOrigen = value;
                if (!ChangeTracker.ManualPropertySet)
                {
                    // Fixup runs after the field is set, because it reads ProductoOrigen to add
                    // this entity to the new product's collection and copy its key.
                    FixupProductoOrigen(previousValue);
                    OnNavigationPropertyChanged("ProductoOrigen");
                }
            }
        }
    }
    private Producto _productoOrigen;
    
    [DataMember]
    public Producto ProductoDestino
    {
        get { return _productoDestino; }
        set
        {
            if (!object.ReferenceEquals(_productoDestino, value))
            {
                // Mirrors the origin check: a tracked, non-Added relation can only point to a
                // destination with the same IDProducto.
                if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                {
                    if (IDProductoDestino != value.IDProducto)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                }
                Producto previousValue = null;
                if (!ChangeTracker.ManualPropertySet) previousValue = _productoDestino;
                _productoDestino = value;
                if (!ChangeTracker.ManualPropertySet)
                {
                    FixupProductoDestino(previousValue);
                    OnNavigationPropertyChanged("ProductoDestino");
                }
            }
        }
    }
    private Producto _productoDestino;
    
	#endregion
    
    #region ChangeTracking
    
	/// <summary>
	/// Key and scalar setters go through here, so any of them turns an Unchanged entity into
	/// Modified; Added and Deleted are kept so inserts and deletes are not downgraded.
	/// </summary>
	protected virtual void OnPropertyChanged(String propertyName)
    {
        if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
        {
            ChangeTracker.State = ObjectState.Modified;
        }
        if (_propertyChanged != null)
        {
            _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

	/// <summary>
	/// Navigation changes only notify listeners and leave the state alone; the foreign key change
	/// made by the fixup is what marks the entity Modified.
	/// </summary>
	protected virtual void OnNavigationPropertyChanged(String propertyName)
    {
        if (_propertyChanged != null)
        {
            _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
    private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;    
    
    [DataMember]
    public ObjectChangeTracker ChangeTracker
    {
        // Created on first access and subscribed at once, so HandleObjectStateChanging sees every
        // state change even on a fresh instance.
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
            // The old tracker is unsubscribed before replacing it, so a discarded tracker no
            // longer triggers clearing this entity's references.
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
    /// Moving to Deleted clears both references; through the setters and fixups this removes the
    /// entity from both products' collections.
    /// </summary>
    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
    {
        if (e.NewState == ObjectState.Deleted)
        {
            ClearNavigationProperties();
        }
    }
    /// <summary>
    /// Receives state changes from another object and follows it into Deleted, so this relation
    /// does not outlive what it was attached to.
    /// </summary>
    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    {
        if (e.NewState == ObjectState.Deleted)
        {
            ObjectWithChangeTrackerExtensions.MarkAsDeleted(this);
        }
    }
    protected bool IsDeserializing { get; private set; }
    [OnDeserializing()]
    public void OnDeserializingMethod(StreamingContext context)
    {
        IsDeserializing = true;
    }
 
    /// <summary>
    /// Tracking is switched on after deserialization, so an entity received over the wire records
    /// later edits.
    /// </summary>
    [OnDeserialized()]
    public void OnDeserializedMethod(StreamingContext context)
    {
        IsDeserializing = false;
        ChangeTracker.ChangeTrackingEnabled = true;
    }
    
    protected virtual void ClearNavigationProperties()
    {
        ProductoOrigen = null;
        ProductoDestino = null;
    }
    #endregion
    #region Association Fixup
    
    /// <summary>
    /// Returns at once while deserializing, since the serializer restores collections and keys
    /// itself and doing it again could add duplicates.
    /// </summary>
    private void FixupProductoOrigen(Producto previousValue)
    {
        if (IsDeserializing)
        {
            return;
        }
        if (previousValue != null && previousValue.ProductosRelacionadosOrigen.Contains(this))
        {
            previousValue.ProductosRelacionadosOrigen.Remove(this);
        }
        if (ProductoOrigen != null)
        {
            if (!ProductoOrigen.ProductosRelacionadosOrigen.Contains(this))
            {
                ProductoOrigen.ProductosRelacionadosOrigen.Add(this);
            }
            // This copies the product's key; for a tracked non-Added row the setter check has
            // already made them equal, so no key-change exception arises here.
            IDProductoOrigen = ProductoOrigen.IDProducto;
        }
        if (ChangeTracker.ChangeTrackingEnabled)
        {
            // If the new product is the one originally recorded, the change has been undone and
            // the stored original is removed; otherwise the previous product is recorded.
            if (ChangeTracker.OriginalValues.ContainsKey("ProductoOrigen")
                && ChangeTracker.OriginalValues["ProductoOrigen"] == ProductoOrigen)
            {
                ChangeTracker.OriginalValues.Remove("ProductoOrigen");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("ProductoOrigen", previousValue);
            }
            // A newly linked product that is not yet tracked starts tracking, so changes across
            // the graph are followed together.
            if (ProductoOrigen != null && !ProductoOrigen.ChangeTracker.ChangeTrackingEnabled)
            {
                ObjectWithChangeTrackerExtensions.StartTracking(ProductoOrigen);
            }
        }
    }
    /// <summary>
    /// Same steps as FixupProductoOrigen, against the destination side and
    /// ProductosRelacionadosDestino.
    /// </summary>
    private void FixupProductoDestino(Producto previousValue)
    {
        if (IsDeserializing)
        {
            return;
        }
        if (previousValue != null && previousValue.ProductosRelacionadosDestino.Contains(this))
        {
            previousValue.ProductosRelacionadosDestino.Remove(this);
        }
        if (ProductoDestino != null)
        {
            if (!ProductoDestino.ProductosRelacionadosDestino.Contains(this))
            {
                ProductoDestino.ProductosRelacionadosDestino.Add(this);
            }
            IDProductoDestino = ProductoDestino.IDProducto;
        }
        if (ChangeTracker.ChangeTrackingEnabled)
        {
            if (ChangeTracker.OriginalValues.ContainsKey("ProductoDestino")
                && ChangeTracker.OriginalValues["ProductoDestino"] == ProductoDestino)
            {
                ChangeTracker.OriginalValues.Remove("ProductoDestino");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("ProductoDestino", previousValue);
            }
            if (ProductoDestino != null && !ProductoDestino.ChangeTracker.ChangeTrackingEnabled)
            {
                ObjectWithChangeTrackerExtensions.StartTracking(ProductoDestino);
            }
        }
    }
    /// <summary>
    /// Hashing stays reference-based, consistent with Equals ending in a reference comparison.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
    /// <summary>
    /// A non-ISTEntity or a different runtime type gives false; a non-null navigation property that
    /// differs from the other's gives false; otherwise the result is whether o is this same
    /// instance.
    /// </summary>
    public override bool Equals(object o)
    {
      if (!(o is ISTEntity))
        return false;
      if (o == null || this.GetType() != o.GetType())
        return false;
      if (this.ProductoDestino != null && !this.ProductoDestino.Equals((o as ProductoRelacionado).ProductoDestino))
        return false;
      if (this.ProductoOrigen != null && !this.ProductoOrigen.Equals((o as ProductoRelacionado).ProductoOrigen))
        return false;
      return this == o;
    }

    /// <summary>
    /// Descripcion is normalized first so the later empty check sees the stored value; each product
    /// side passes with either a nonzero key or a loaded reference, checked destination first, then
    /// origin, then description, then origin equal to destination.
    /// </summary>
    void ISTEntity.Validate()
    {
      Descripcion = Descripcion.TrimOrEmpty();
      if (IDProductoDestino==0 && ProductoDestino==null) throw new InvalidPropertyValueException(this, "ProductoDestino");
      if (IDProductoOrigen==0 && ProductoOrigen==null) throw new InvalidPropertyValueException(this, "ProductoOrigen");
      if (string.IsNullOrEmpty(Descripcion)) throw new InvalidPropertyValueException(this, "Descripcion");
      if (ProductoOrigen != null && ProductoOrigen.Equals(ProductoDestino)) throw new InvalidPropertyValueException(this, "ProductoDestino", ProductoDestino);
    }

    /// <summary>
    /// Declares one uniqueness rule over the pair of origin and destination product IDs, read
    /// through the navigation properties rather than the key fields.
    /// </summary>
    List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
    {
      return new List<UniqueConstraint>()
      {
        new UniqueConstraint<ProductoRelacionado>(null, x => x.ProductoOrigen.IDProducto, x => x.ProductoDestino.IDProducto)
      };
    }

    /// <summary>
    /// Produces "Descripcion: origen --&gt; destino"; a null part becomes an empty string in the
    /// concatenation.
    /// </summary>
    public override string ToString()
    {
      return Descripcion + ": " + ProductoOrigen + " --> " + ProductoDestino;
    }
    #endregion
  }
}
