/*
 * Represents the stock settings of one SKUEmpresa at one Sucursal: an order point, minimum and
 * maximum stock, order quantity and quotas, two notes, audit fields, spare Dato fields, a row
 * version and a Borrado flag. Every scalar setter ignores equal values, stores the old value in
 * the ChangeTracker, and then calls OnPropertyChanged, which marks the object Modified unless it
 * is Added or Deleted. The SKUEmpresa and Sucursal references and their foreign key IDs are kept
 * in step with each other, and with each parent's collection, by the Fixup methods.
 * LugaresExhibicion does the same for its child items through a collection-changed handler. While
 * data contract deserialization runs, IsDeserializing turns all fixups off, and
 * OnDeserializedMethod turns change tracking on once the object is complete.
 */
namespace MileLio.Entities
{
    
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MileLio.Commons.Utils;
using System.Data.Entity;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using System.Linq;

    /// <summary>
    /// IsReference=true makes the DataContractSerializer keep object identity. This entity appears
    /// both on its own and inside SKUEmpresa.Sucursales and Sucursal.SKUs, so that cyclic graph is
    /// written as references instead of recursing.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(SKUSucLugarExhib))]
    [KnownType(typeof(Sucursal))]
    public class SKUSucursal: ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes the same field as IDSKUSucursal. Its setter is private and empty, so a value
        /// read back during deserialization is thrown away, and the key is restored only through
        /// IDSKUSucursal.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDSKUSucursal; }
            private set { }
        }
    
        /// <summary>
        /// Static form of IDPropertyName, so callers can get the key property's name without an
        /// instance. It returns the same string.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDSKUSucursal"; } }
    
        /// <summary>
        /// The empty private setter lets the serializer read this member back without changing
        /// anything.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDSKUSucursal"; } private set { } }
    
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        /// <summary>
        /// Always true: the key is the single property IDSKUSucursal.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMember]
        public  long IDSKUSucursal
        {
            get { return _iDSKUSucursal; }
            set
            {
                if (_iDSKUSucursal != value)
                {
                    // A key may only change while tracking is off or the object is Added. For
                    // example, an entity that is tracked and Unchanged throws here when set to a
                    // different ID. Unlike the other setters, this one does not record an original
                    // value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSKUSucursal' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSKUSucursal = value;
                    OnPropertyChanged("IDSKUSucursal");
                }
            }
        }
        private long _iDSKUSucursal;
    
        [DataMember]
        public  Nullable<double> CantidadPedir
        {
            get { return _cantidadPedir; }
            set
            {
                // Nullable comparison treats two nulls as equal, so changing null to null records
                // nothing and raises no event.
                if (_cantidadPedir != value)
                {
                    // The old value must be recorded before the field is overwritten; if the order
                    // were swapped, the new value would be stored as the original.
                    ChangeTracker.RecordOriginalValue("CantidadPedir", _cantidadPedir);
                    _cantidadPedir = value;
                    OnPropertyChanged("CantidadPedir");
                }
            }
        }
        private Nullable<double> _cantidadPedir;
    
        [DataMember]
        public  Nullable<double> CuotaPedirUnidades
        {
            get { return _cuotaPedirUnidades; }
            set
            {
                if (_cuotaPedirUnidades != value)
                {
                    ChangeTracker.RecordOriginalValue("CuotaPedirUnidades", _cuotaPedirUnidades);
                    _cuotaPedirUnidades = value;
                    OnPropertyChanged("CuotaPedirUnidades");
                }
            }
        }
        private Nullable<double> _cuotaPedirUnidades;
    
        [DataMember]
        public  Nullable<decimal> CuotaPedirMonto
        {
            get { return _cuotaPedirMonto; }
            set
            {
                if (_cuotaPedirMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("CuotaPedirMonto", _cuotaPedirMonto);
                    _cuotaPedirMonto = value;
                    OnPropertyChanged("CuotaPedirMonto");
                }
            }
        }
        private Nullable<decimal> _cuotaPedirMonto;
    
        [DataMember]
        public  string NotaCliente
        {
            get { return _notaCliente; }
            set
            {
                // For strings, != compares contents, so assigning an equal string built elsewhere
                // counts as no change.
                if (_notaCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("NotaCliente", _notaCliente);
                    _notaCliente = value;
                    OnPropertyChanged("NotaCliente");
                }
            }
        }
        private string _notaCliente;
    
        [DataMember]
        public  string NotaVendedor
        {
            get { return _notaVendedor; }
            set
            {
                if (_notaVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("NotaVendedor", _notaVendedor);
                    _notaVendedor = value;
                    OnPropertyChanged("NotaVendedor");
                }
            }
        }
        private string _notaVendedor;
    
        [DataMember]
        public  Nullable<double> PuntoPedido
        {
            get { return _puntoPedido; }
            set
            {
                if (_puntoPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("PuntoPedido", _puntoPedido);
                    _puntoPedido = value;
                    OnPropertyChanged("PuntoPedido");
                }
            }
        }
        private Nullable<double> _puntoPedido;
    
        [DataMember]
        public  Nullable<double> StockMaximo
        {
            get { return _stockMaximo; }
            set
            {
                if (_stockMaximo != value)
                {
                    ChangeTracker.RecordOriginalValue("StockMaximo", _stockMaximo);
                    _stockMaximo = value;
                    OnPropertyChanged("StockMaximo");
                }
            }
        }
        private Nullable<double> _stockMaximo;
    
        [DataMember]
        public  Nullable<double> StockMinimo
        {
            get { return _stockMinimo; }
            set
            {
                if (_stockMinimo != value)
                {
                    ChangeTracker.RecordOriginalValue("StockMinimo", _stockMinimo);
                    _stockMinimo = value;
                    OnPropertyChanged("StockMinimo");
                }
            }
        }
        private Nullable<double> _stockMinimo;
    
        [DataMember]
        public  long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    // The original foreign key is recorded before the reference is cleared.
                    // Clearing the reference runs FixupSKUEmpresa, which records the old
                    // SKUEmpresa separately.
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // This is skipped while deserializing, because the related object may not have
                    // received its own ID yet.
                    if (!IsDeserializing)
                    {
                        // A loaded SKUEmpresa whose ID no longer matches is dropped, so the
                        // reference and the foreign key never disagree. Example: with
                        // SKUEmpresa.IDSKUEmpresa = 7, setting 9 nulls SKUEmpresa, which takes
                        // this out of that object's Sucursales, and then stores 9.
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
        private long _iDSKUEmpresa;
    
        [DataMember]
        public  long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Same rule as IDSKUEmpresa: a loaded Sucursal with a different IDSucursal is
                    // dropped, unless deserialization is running.
                    if (!IsDeserializing)
                    {
                        if (Sucursal != null && Sucursal.IDSucursal != value)
                        {
                            Sucursal = null;
                        }
                    }
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }
        private long _iDSucursal;
    
        /// <summary>
        /// UsrCreacion and FechaCreacion are non-nullable, while the modification pair below is
        /// nullable. A new object therefore carries zero and DateTime.MinValue until they are set.
        /// </summary>
        [DataMember]
        public  long UsrCreacion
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
        public  System.DateTime FechaCreacion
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
        public  Nullable<long> UsrModificacion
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
        public  Nullable<System.DateTime> FechaModificacion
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
        public  Nullable<double> Dato1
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
        public  Nullable<double> Dato2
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
        public  Nullable<double> Dato3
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
        public  string Dato4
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
        public  string Dato5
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
        public  string Dato6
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
        public  byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still counts as a change and marks the object Modified.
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
        public  bool Borrado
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

        #endregion

        #region Navigation Properties

        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                // Only a different instance counts as a change. Reassigning the same object does
                // nothing, even if its ID has changed.
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    SKUEmpresa previousValue = null;
                    // When ManualPropertySet is on, only the field is assigned. There is no fixup
                    // and no notification, so neither the parent's Sucursales nor IDSKUEmpresa is
                    // updated.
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
        private SKUEmpresa _sKUEmpresa;
    
        [DataMember]
        public TrackableCollection<SKUSucLugarExhib> LugaresExhibicion
        {
            // The collection is created on first read, with the fixup handler attached, so the
            // getter never returns null and items added through it are linked back to this object.
            get
            {
                if (_lugaresExhibicion == null)
                {
                    _lugaresExhibicion = new TrackableCollection<SKUSucLugarExhib>();
                    _lugaresExhibicion.CollectionChanged += FixupLugaresExhibicion;
                }
                return _lugaresExhibicion;
            }
            set
            {
                if (!ReferenceEquals(_lugaresExhibicion, value))
                {
                    // The collection may only be replaced while tracking is off or
                    // ManualPropertySet is on. Otherwise the replacement would skip the recorded
                    // additions and removals.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so edits to a
                    // detached collection no longer touch this object.
                    if (_lugaresExhibicion != null)
                    {
                        _lugaresExhibicion.CollectionChanged -= FixupLugaresExhibicion;
                    }
                    _lugaresExhibicion = value;
                    if (_lugaresExhibicion != null)
                    {
                        _lugaresExhibicion.CollectionChanged += FixupLugaresExhibicion;
                    }
                    // This uses OnNavigationPropertyChanged, so swapping the collection does not
                    // change the object's state.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("LugaresExhibicion");
                }
            }
        }
        private TrackableCollection<SKUSucLugarExhib> _lugaresExhibicion;
    
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // Same pattern as SKUEmpresa: only a different instance runs FixupSucursal, and
                // ManualPropertySet skips both the fixup and the notification.
                if (!ReferenceEquals(_sucursal, value))
                {
                    Sucursal previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sucursal;
                    _sucursal = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursal(previousValue);
                        OnNavigationPropertyChanged("Sucursal");
                    }
                }
            }
        }
        private Sucursal _sucursal;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter. Unchanged or Modified becomes Modified, Added stays Added
        /// and Deleted stays Deleted. The state is set even when change tracking is disabled.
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
        /// This only raises the event and never changes state. A reference swap makes the object
        /// Modified only through the foreign key setter that the fixup may call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Explicit interface implementation: handlers can only subscribe through an
        /// INotifyPropertyChanged reference, not through SKUSucursal directly.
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
        
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first access and subscribed to HandleObjectStateChanging,
            // so every setter can use ChangeTracker without a null check.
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
                // ChangeTracker is a DataMember, so deserialization assigns it through this
                // setter. The state handler is moved to the new tracker, and a replaced tracker no
                // longer drives this object.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the object becomes Deleted, all its references are cleared, which removes it
            // from both parents' collections and unlinks its LugaresExhibicion items.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// An internal handler with the ObjectStateChanging signature. When subscribed to another
        /// object's tracker, it calls MarkAsDeleted on this object when that tracker moves to
        /// Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Association Fixup
    
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            // During deserialization the graph is only partly built, so both sides are left
            // exactly as the serializer filled them.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep the parent collections free of duplicates. Example: moving
            // from SKUEmpresa A to B removes this from A.Sucursales, adds it to B.Sucursales, and
            // copies B.IDSKUEmpresa into the foreign key.
            if (previousValue != null && previousValue.Sucursales.Contains(this))
            {
                previousValue.Sucursales.Remove(this);
            }
    
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.Sucursales.Contains(this))
                {
                    SKUEmpresa.Sucursales.Add(this);
                }
                // Copying the parent's ID goes through the IDSKUEmpresa setter, which records the
                // old key and marks this object Modified.
                if (IDSKUEmpresa != SKUEmpresa.IDSKUEmpresa)
                {
                    IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original reference erases the entry, so that part no
                // longer counts as changed. Example: A to B records A; moving back from B to A
                // finds A stored and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                // A newly attached parent gets StartTracking called on it if its own tracking is
                // off, so the object reached through this reference is tracked too.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Mirror of FixupSKUEmpresa, using Sucursal.SKUs and IDSucursal, with the same
            // duplicate checks, original-value handling and StartTracking call.
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
    
            if (Sucursal != null)
            {
                if (!Sucursal.SKUs.Contains(this))
                {
                    Sucursal.SKUs.Add(this);
                }
                if (IDSucursal != Sucursal.IDSucursal)
                {
                    IDSucursal = Sucursal.IDSucursal;
                }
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
    
        private void FixupLugaresExhibicion(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SKUSucLugarExhib item in e.NewItems)
                {
                    // Each added item gets its back-reference set to this object. The item's own
                    // setter then takes over any further linking on its side.
                    item.SKUSucursal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only while tracking is on, after the item
                        // itself has been made to track.
                        ChangeTracker.RecordAdditionToCollectionProperties("LugaresExhibicion", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SKUSucLugarExhib item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // moved to another SKUSucursal keeps its new parent.
                    if (ReferenceEquals(item.SKUSucursal, this))
                    {
                        item.SKUSucursal = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LugaresExhibicion", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Always returns null rather than an empty list, so callers must check for null before
        /// looping.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while GetHashCode below depends only on ID.
            return this.IsEntityEqual(o);
        }
        
        public override int GetHashCode()
        {
            // A positive key is used directly as the hash. The cast is unchecked, so 42 gives 42
            // and 4294967297 gives 1. An ID of zero or less falls back to the object's default
            // hash.
            if (ID > 0) return (int)ID; else return base.GetHashCode();
        }

        #region Serialization

        /// <summary>
        /// This is set only by the two serializer callbacks below. It gates the three Fixup methods
        /// and the nulling of references in the foreign key setters.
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
            // Tracking is enabled only after the whole object has been read. Values the serializer
            // assigned are therefore not recorded as changes, while edits made afterwards are.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
    
        protected virtual void ClearNavigationProperties()
        {
            // Each step goes through its setter or Clear, so the fixups remove this object from
            // SKUEmpresa.Sucursales and Sucursal.SKUs, and the collection handler clears the
            // back-references of the children.
            SKUEmpresa = null;
            LugaresExhibicion.Clear();
            Sucursal = null;
        }

        public void Validate()
        {
        }
        public override string ToString()
        {
            // String concatenation turns null references and null values into empty text. Example:
            // with no Sucursal and PuntoPedido 5, the Sucursal part and the Stk values come out
            // blank, but "P Pedido 5" still appears.
            return SKUEmpresa + " - " + Sucursal +": P Pedido " + this.PuntoPedido + " | Stk Min " + this.StockMinimo + " | Stk Max "+ this.StockMaximo;
        }
    }

}
