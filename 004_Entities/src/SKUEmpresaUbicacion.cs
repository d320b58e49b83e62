/*
 * Links a SKUEmpresa to a DepositoUbicacion with a quantity, audit fields, six free-form data
 * slots and a row version, as a self-tracking entity. Scalar setters record the old value in the
 * ObjectChangeTracker and then raise a change that moves the state to Modified. Navigation setters
 * run a fixup that moves this entity between the parents' collections, copies the parent key into
 * the foreign key and records the previous reference. While deserializing, those fixups and the
 * foreign-key checks are skipped, and tracking is switched on once deserialization ends.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MileLio.Entities {
  /// <summary>
  /// IsReference keeps object identity, so the cycle between this entity and its parents'
  /// collections serializes as references; the KnownType attributes declare the related types to
  /// the serializer.
  /// </summary>
  [DataContract(IsReference = true)]
  [KnownType(typeof (SKUEmpresa))]
  [KnownType(typeof (DepositoUbicacion))]
  public class SKUEmpresaUbicacion : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity, ISTEntity  {
    #region Primitive Properties
      /// <summary>
      /// Backing field shared by ID and IDSKUEmpresaUbicacion, so both always read the same key.
      /// </summary>
      private long _iDSKUEmpresaUbicacion;
    [DataMember]
    public long ID {
      get { return _iDSKUEmpresaUbicacion; }
      // The setter discards any value, so ID can only be changed through IDSKUEmpresaUbicacion.
      private set { }
    }

    /// <summary>
    /// Key property name, exposed both statically and per instance; it matches the
    /// IDSKUEmpresaUbicacion property below.
    /// </summary>
    [DataMember]
    public static string StaticIDPropertyName { get { return "IDSKUEmpresaUbicacion"; } }
    [DataMember]
    public string IDPropertyName { get { return "IDSKUEmpresaUbicacion"; } private set { } }
    [DataMember]
    public static bool StaticHasOnePropertyID { get { return true; } }
    [DataMember]
    public bool HasOnePropertyID { get { return true; } private set { } }

    [DataMember]
    public long IDSKUEmpresaUbicacion
    {
      get { return _iDSKUEmpresaUbicacion; }
      set
      {
        if (_iDSKUEmpresaUbicacion != value)
        {
          // The key can only change while tracking is off or the entity is Added; for example, a
          // tracked Unchanged entity going from 5 to 6 throws.
          if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
          {
            throw new InvalidOperationException("The property 'IDSKUEmpresaUbicacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
          }
          _iDSKUEmpresaUbicacion = value;
          OnPropertyChanged("IDSKUEmpresaUbicacion");
        }
      }
    }
      private long _iDUbicacion;
    [DataMember]
    public long IDUbicacion
    {
      get { return _iDUbicacion; }
      set
      {
        if (_iDUbicacion != value)
        {
          // Records the old value before it is overwritten, so the tracker holds what was loaded.
          ChangeTracker.RecordOriginalValue("IDUbicacion", _iDUbicacion);
          if (!IsDeserializing)
          {
            // If the loaded Ubicacion has a different key from the new foreign key, the reference
            // is dropped so the two never disagree; setting it to null runs FixupUbicacion, which
            // takes this entity out of that location's collection.
            if (Ubicacion != null && Ubicacion.IDDepositoUbicacion != value)
            {
              Ubicacion = null;
            }
          }
          _iDUbicacion = value;
          OnPropertyChanged("IDUbicacion");
        }
      }
    }
      private double _cantidad;
    [DataMember]
    public double Cantidad
    {
      get { return _cantidad; }
      set
      {
        if (_cantidad != value)
        {
          ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
          _cantidad = value;
          OnPropertyChanged("Cantidad");
        }
      }
    }
      private long _iDSKUEmpresa;
    [DataMember]
    public long IDSKUEmpresa
    {
      get { return _iDSKUEmpresa; }
      set
      {
        if (_iDSKUEmpresa != value)
        {
          ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
          if (!IsDeserializing)
          {
            // Same rule as for IDUbicacion: a SKUEmpresa whose key no longer matches is detached,
            // which also removes this entity from its Ubicaciones.
            if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
            {
              SKUEmpresa = null;
            }
          }
          _iDSKUEmpresa = value;
          OnPropertyChanged("IDSKUEmpresa");
        }
      }
    }
      /// <summary>
      /// The audit fields below follow the plain scalar pattern: record the original value, assign,
      /// then notify.
      /// </summary>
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
      private byte[] _rowVersion;
    [DataMember]
    public byte[] RowVersion
    {
      get { return _rowVersion; }
      set
      {
        // Arrays compare by reference here, so assigning a new array with the same bytes still
        // counts as a change and marks the entity Modified.
        if (_rowVersion != value)
        {
          ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
          _rowVersion = value;
          OnPropertyChanged("RowVersion");
        }
      }
    }
    
    #endregion
    #region Navigation Properties
      private DepositoUbicacion _ubicacion;
    [DataMember]
    public DepositoUbicacion Ubicacion
    {
      get { return _ubicacion; }
      set
      {
        // Assigning the same instance again does nothing, so no fixup or event runs.
        if (!ReferenceEquals(_ubicacion, value))
        {
          DepositoUbicacion previousValue = null;
          // With ManualPropertySet on, only the field is assigned; no collection fixup,
          // foreign-key sync or notification happens.
          if (!ChangeTracker.ManualPropertySet) previousValue = _ubicacion;
          _ubicacion = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            // Fixup runs before the event, so handlers see collections and the foreign key already
            // updated.
            FixupUbicacion(previousValue);
            OnNavigationPropertyChanged("Ubicacion");
          }
        }
      }
    }
      private SKUEmpresa _sKUEmpresa;
    [DataMember]
    public SKUEmpresa SKUEmpresa
    {
      get { return _sKUEmpresa; }
      set
      {
        if (!ReferenceEquals(_sKUEmpresa, value))
        {
          SKUEmpresa previousValue = null;
          if (!ChangeTracker.ManualPropertySet) previousValue = _sKUEmpresa;
          _sKUEmpresa = value;
          if (!ChangeTracker.ManualPropertySet)
          {
            FixupSKUEmpresa(previousValue);
            OnNavigationPropertyChanged("SKUEmpresa");
          }
        }
      }
    }

    #endregion

  protected virtual void OnPropertyChanged(String propertyName)
  {
    // An Added entity stays Added and a Deleted one stays Deleted; any other state becomes
    // Modified on a scalar change.
    if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
      ChangeTracker.State = ObjectState.Modified;
    if (_propertyChanged != null) {
      _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
  }

  /// <summary>
  /// Navigation changes notify listeners but leave the tracker state alone; the foreign-key setter
  /// called by the fixup is what marks the entity Modified.
  /// </summary>
  protected virtual void OnNavigationPropertyChanged(String propertyName)
  {
    if (_propertyChanged != null) {
      _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
  }
  #region INotifyPropertyChanged Members

    /// <summary>
    /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged interface.
    /// </summary>
    event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
    {
      add { _propertyChanged += value; }
      remove { _propertyChanged -= value; }
    }
      private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
  #endregion
    private ObjectChangeTracker _changeTracker;
  [DataMember]
  public ObjectChangeTracker ChangeTracker
  {
    get
    {
      // Created on first access and wired to HandleObjectStateChanging, so a Deleted transition
      // always clears the navigation properties.
      if (_changeTracker == null)
      {
        _changeTracker = new ObjectChangeTracker();
        _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
      }
      return _changeTracker;
    }
    set
    {
      // Unhooks from the old tracker, so its state changes no longer clear this entity's
      // navigation properties.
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
    // Clearing both references on delete runs each fixup, which removes this entity from its
    // location's SKUsEmpresa and its SKUEmpresa's Ubicaciones.
    if (e.NewState == ObjectState.Deleted)
    {
      ClearNavigationProperties();
    }
  }

    /// <summary>
    /// Meant to be attached to another entity's state-change event; when that entity moves to
    /// Deleted, this one is marked deleted too.
    /// </summary>
    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    {
        if (e.NewState == ObjectState.Deleted)
            this.MarkAsDeleted();
    }
    


    /// <summary>
    /// True only between the OnDeserializing and OnDeserialized callbacks; the setters and fixups
    /// read it to skip their cross-object work.
    /// </summary>
    bool _isDeserializing = false;
    protected bool IsDeserializing
    {
      get { return _isDeserializing; }
      private set { _isDeserializing = value; }
    }
    
    [System.Runtime.Serialization.OnDeserializing]
    public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
    {
      IsDeserializing = true;
    }

    [System.Runtime.Serialization.OnDeserialized]
    public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
    {
      // Tracking is turned on after all members are filled, so values set by the serializer are
      // not recorded as changes.
      IsDeserializing = false;
      ChangeTracker.ChangeTrackingEnabled = true;
    }
    
  /// <summary>
  /// Sets both references to null through their setters, so the fixups detach this entity from both
  /// parents.
  /// </summary>
  protected virtual void ClearNavigationProperties()
  {
              Ubicacion = null;
              SKUEmpresa = null;
  }


    private void FixupUbicacion(DepositoUbicacion previousValue)
    {
      // While deserializing, the serializer restores both ends of the link itself, so no
      // collection or key adjustment is made.
      if (IsDeserializing)
      {
        return;
      }

      // Takes this entity out of the old location's collection so it appears under at most one
      // location.
      if (previousValue != null && previousValue.SKUsEmpresa.Contains(this))
      {
        previousValue.SKUsEmpresa.Remove(this);
      }

      if (Ubicacion != null)
      {
        if (!Ubicacion.SKUsEmpresa.Contains(this))
        {
          Ubicacion.SKUsEmpresa.Add(this);
        }
        // Copies the location key into IDUbicacion; because the keys now match, that setter keeps
        // the Ubicacion reference.
        if (IDUbicacion != Ubicacion.IDDepositoUbicacion)
        {
          IDUbicacion = Ubicacion.IDDepositoUbicacion;
        }
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        // Returning to the recorded reference drops the entry; otherwise the previous reference is
        // recorded. For example, A then B records A, and going back to A removes the record.
        if (ChangeTracker.OriginalValues.ContainsKey("Ubicacion")
            && (ChangeTracker.OriginalValues["Ubicacion"] == Ubicacion))
        {
          ChangeTracker.OriginalValues.Remove("Ubicacion");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("Ubicacion", previousValue);
        }
        // A newly linked location that is not tracked starts tracking, so later changes on it are
        // recorded too.
        if (Ubicacion != null && !Ubicacion.ChangeTracker.ChangeTrackingEnabled)
        {
          Ubicacion.StartTracking();
        }
      }
    }

    /// <summary>
    /// Mirrors FixupUbicacion for the SKUEmpresa side, using its Ubicaciones collection and
    /// IDSKUEmpresa.
    /// </summary>
    private void FixupSKUEmpresa(SKUEmpresa previousValue)
    {
      if (IsDeserializing)
      {
        return;
      }

      if (previousValue != null && previousValue.Ubicaciones.Contains(this))
      {
        previousValue.Ubicaciones.Remove(this);
      }

      if (SKUEmpresa != null)
      {
        if (!SKUEmpresa.Ubicaciones.Contains(this))
        {
          SKUEmpresa.Ubicaciones.Add(this);
        }
        if (IDSKUEmpresa != SKUEmpresa.IDSKUEmpresa)
        {
          IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
        }
      }

      if (ChangeTracker.ChangeTrackingEnabled)
      {
        if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
            && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
        {
          ChangeTracker.OriginalValues.Remove("SKUEmpresa");
        }
        else
        {
          ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
        }
        if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
        {
          SKUEmpresa.StartTracking();
        }
      }
    }


    #region Hash
    public override int GetHashCode()
    {
      // A saved entity hashes by its key cast to int; with an ID of zero or less, the object's
      // identity hash is used, so the hash changes once a key is assigned.
      if (ID > 0) return (int) ID;
      return base.GetHashCode();
    }    
    #endregion
    #region Validacion

    public void Validate() {
    }

    #endregion
    #region Unique
    /// <summary>
    /// Declares one uniqueness rule over the SKUEmpresa reference and the location key, so one SKU
    /// should appear only once per location.
    /// </summary>
    public List<UniqueConstraint> GetUniqueKeyProperties() {
      return new List<UniqueConstraint>() {
        new UniqueConstraint<SKUEmpresaUbicacion>(null,
          x => x.SKUEmpresa,
          x => x.Ubicacion.IDDepositoUbicacion)
      };
    }
    #endregion

    public override bool Equals(object o) {
      return this.IsEntityEqual(o);
    }

    public override string ToString() {
      // Null references format as empty text; a quantity of 3.5 gives "sku @ location [3.5]" with
      // each part from that object's ToString.
      return String.Format("{0} @ {1} [{2}]", SKUEmpresa, Ubicacion, Cantidad);
    }
  }
}
