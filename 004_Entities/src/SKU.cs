/*
 * Models one stock-keeping unit of a product as an entity that tracks its own changes, can be
 * serialized with DataContract, and keeps its associations consistent on both sides. Scalar
 * setters store the old value in the shared ObjectChangeTracker and mark the entity Modified.
 * Reference and collection setters go through the Fixup methods, which update the inverse
 * collections on Producto, Talle, Temporada, Imagen, ValorCategoria and SKUEmpresa and keep the
 * foreign-key fields in step. While DataContract deserialization runs, IsDeserializing turns the
 * fixups and key checks off, and tracking is switched on once it ends. The extended members build
 * display names and resolve category values, falling back from the SKU's own values to the
 * product's.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the serializer write shared objects and cycles as references, such
    /// as Producto holding this SKU in its SKUs. The KnownType list names the related types
    /// reachable through the navigation properties.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Imagen))]
    [KnownType(typeof(Producto))]
    [KnownType(typeof(SKUEmpresa))]
    [KnownType(typeof(Talle))]
    [KnownType(typeof(Temporada))]
    [KnownType(typeof(ValorCategoria))]
    public class SKU : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        /// <summary>
        /// A saved SKU (ID above zero) hashes by its key. Unsaved ones use the default object hash.
        /// Casting a long to int keeps only the low 32 bits in the default unchecked context, so
        /// large IDs can share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        #region Primitive Properties
    
        /// <summary>
        /// ID, IDPropertyName and HasOnePropertyID only read: their empty private setters give the
        /// data contract serializer a set accessor to call, and whatever value it passes is
        /// dropped.
        /// </summary>
        [DataMember]
	    public long ID { get { return _iDSKU; } private set { } }

        /// <summary>
        /// The names returned here must match the key property IDSKU, since callers get the key
        /// column's name from these members.
        /// </summary>
        [DataMember]
        public  static string StaticIDPropertyName { get { return "IDSKU"; } }
        [DataMember]
        public  string IDPropertyName { get { return "IDSKU"; } private set { } }

        [DataMember]
        public  static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public  bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// IDSKU is the entity key and feeds ID, Equals and GetHashCode.
        /// </summary>
        [DataMember]
        public long IDSKU
        {
            get { return _iDSKU; }
            set
            {
                if (_iDSKU != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // Once it is tracked as Unchanged, Modified or Deleted, any different value
                    // throws before the field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDSKU = value;
                    OnPropertyChanged("IDSKU");
                }
            }
        }
        private long _iDSKU;
    
        /// <summary>
        /// Each scalar setter from here through IDTemporada uses the same steps: skip when the
        /// value is unchanged, pass the old value to RecordOriginalValue, store the new one, then
        /// call OnPropertyChanged, which also moves the tracker state to Modified.
        /// </summary>
        [DataMember]
        public bool ContabilizaStock
        {
            get { return _contabilizaStock; }
            set
            {
                if (_contabilizaStock != value)
                {
                    ChangeTracker.RecordOriginalValue("ContabilizaStock", _contabilizaStock);
                    _contabilizaStock = value;
                    OnPropertyChanged("ContabilizaStock");
                }
            }
        }
        private bool _contabilizaStock;
    
        /// <summary>
        /// IDTalle is the optional foreign key behind the Talle reference. Validate still requires
        /// either it or Talle to be set.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTalle
        {
            get { return _iDTalle; }
            set
            {
                if (_iDTalle != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTalle", _iDTalle);
                    // During deserialization the Talle reference may not be restored yet, so the
                    // consistency check below is skipped.
                    if (!IsDeserializing)
                    {
                        if (Talle != null && Talle.IDTalle != value)
                        {
                            // Setting a key that disagrees with the loaded Talle drops the
                            // reference. That runs FixupTalle, which sets IDTalle to null on the
                            // way, and then this setter writes the new value. Example: with Talle
                            // 5 loaded, setting IDTalle to 7 ends with Talle null and IDTalle 7.
                            Talle = null;
                        }
                    }
                    _iDTalle = value;
                    OnPropertyChanged("IDTalle");
                }
            }
        }
        private Nullable<long> _iDTalle;
    
        /// <summary>
        /// IDProducto is a required key (0 means none, as Validate checks). FixupProducto has no
        /// branch that clears it, so setting Producto to null leaves IDProducto as it was.
        /// </summary>
        [DataMember]
        public long IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    if (!IsDeserializing)
                    {
                        if (Producto != null && Producto.IDProducto != value)
                        {
                            Producto = null;
                        }
                    }
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
                }
            }
        }
        private long _iDProducto;
    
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
        public Nullable<DateTime> FechaModificacion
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
        private Nullable<DateTime> _fechaModificacion;
    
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
        /// RowVersion is compared by array reference, so assigning a new array with the same bytes
        /// still counts as a change and is recorded.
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
        /// IDTemporada behaves like IDTalle: a key that disagrees with the loaded Temporada clears
        /// the reference before the new value is stored.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTemporada
        {
            get { return _iDTemporada; }
            set
            {
                if (_iDTemporada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTemporada", _iDTemporada);
                    if (!IsDeserializing)
                    {
                        if (Temporada != null && Temporada.IDTemporada != value)
                        {
                            Temporada = null;
                        }
                    }
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
                }
            }
        }
        private Nullable<long> _iDTemporada;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// A reference change runs FixupProducto and raises a notification without marking the
        /// entity Modified, because the key change made inside the fixup marks it instead.
        /// </summary>
        [DataMember]
        public Producto Producto
        {
            get { return _producto; }
            set
            {
                if (!ReferenceEquals(_producto, value))
                {
                    // With ManualPropertySet on, the caller wires both sides itself, so no
                    // previous value is kept and no fixup or notification runs.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _producto;
                    _producto = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupProducto(previousValue);
    			        OnNavigationPropertyChanged("Producto");
                    }
                }
            }
        }
        private Producto _producto;

        /// <summary>
        /// The getter creates the collection on first use and hooks FixupSKUsEmpresa to it, so
        /// items added from then on are wired back to this SKU.
        /// </summary>
        [DataMember]
        public TrackableCollection<SKUEmpresa> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                return _sKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUsEmpresa, value))
                {
                    // A whole collection may be swapped only while tracking is off or
                    // ManualPropertySet is on. In tracked use, callers must Add and Remove items
                    // instead.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    // Swapping moves the CollectionChanged handler and each item's cascade-delete
                    // subscription from the old collection to the new one. It does not run
                    // FixupSKUsEmpresa, so the items' SKU references are left as they are.
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                        foreach (var item in _sKUsEmpresa)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _sKUsEmpresa = value;
                    if (_sKUsEmpresa != null)
                    {
                        _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                        // localItem keeps one captured variable per pass when subscribing each
                        // item's HandleCascadeDelete.
                        foreach (var item in _sKUsEmpresa)
                        {
                            var localItem = item;
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }
        private TrackableCollection<SKUEmpresa> _sKUsEmpresa;
    
        [DataMember]
        public Talle Talle
        {
            get { return _talle; }
            set
            {
                if (!ReferenceEquals(_talle, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _talle;
                    _talle = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupTalle(previousValue);
    			        OnNavigationPropertyChanged("Talle");
                    }
                }
            }
        }
        private Talle _talle;

        /// <summary>
        /// Imagenes is many-to-many with Imagen. Swapping the collection only moves the
        /// FixupImagenes handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Imagen> Imagenes
        {
            get
            {
                if (_imagenes == null)
                {
                    _imagenes = new TrackableCollection<Imagen>();
                    _imagenes.CollectionChanged += FixupImagenes;
                }
                return _imagenes;
            }
            set
            {
                if (!ReferenceEquals(_imagenes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_imagenes != null)
                    {
                        _imagenes.CollectionChanged -= FixupImagenes;
                    }
                    _imagenes = value;
                    if (_imagenes != null)
                    {
                        _imagenes.CollectionChanged += FixupImagenes;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("Imagenes");
                }
            }
        }
        private TrackableCollection<Imagen> _imagenes;

        /// <summary>
        /// Valores holds this SKU's own category values. They take precedence over the product's
        /// values in GetValorCategoria and make up the text of Nombre.
        /// </summary>
        [DataMember]
        public TrackableCollection<ValorCategoria> Valores
        {
            get
            {
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ValorCategoria>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_valores != null)
                    {
                        _valores.CollectionChanged -= FixupValores;
                    }
                    _valores = value;
                    if (_valores != null)
                    {
                        _valores.CollectionChanged += FixupValores;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("Valores");
                }
            }
        }
        private TrackableCollection<ValorCategoria> _valores;
    
        /// <summary>
        /// Temporada follows the same pattern as Talle, with FixupTemporada keeping IDTemporada in
        /// step.
        /// </summary>
        [DataMember]
        public Temporada Temporada
        {
            get { return _temporada; }
            set
            {
                if (!ReferenceEquals(_temporada, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _temporada;
                    _temporada = value;
                    if(!ChangeTracker.ManualPropertySet)
                    {
                        FixupTemporada(previousValue);
    			        OnNavigationPropertyChanged("Temporada");
                    }
                }
            }
        }
        private Temporada _temporada;

        #endregion
    
    
        #region ChangeTracking
    
        /// <summary>
        /// Any scalar change moves Unchanged (or any state other than Added and Deleted) to
        /// Modified, even while tracking is off. Added and Deleted are kept so an insert or delete
        /// is not turned into an update.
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
        /// Unlike OnPropertyChanged, this only notifies listeners and leaves the tracker state
        /// alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is exposed only through the INotifyPropertyChanged interface, backed by the
        /// private _propertyChanged field.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker is created on first access, and this entity's Deleted handler is attached
        /// whenever it is created or replaced. Cascade-delete handlers that FixupSKUsEmpresa adds
        /// stay on the tracker that was current at the time.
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
        /// When the state is about to become Deleted, every association is cut so related objects
        /// no longer point to a deleted SKU.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Subscribed to the owning SKU's tracker for each SKUEmpresa in SKUsEmpresa, this marks
        /// that child deleted when the owning SKU is deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between OnDeserializing and OnDeserialized. The key setters and every Fixup
        /// method check it.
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
            // Tracking starts only after all members are restored, so filling them during
            // deserialization records no original values.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Setting the references to null runs their fixups, which remove this SKU from the inverse
        /// collections. The collections are emptied through TrackableCollection.Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Producto = null;
            SKUsEmpresa.Clear();
            Talle = null;
            Imagenes.Clear();
            Valores.Clear();
            Temporada = null;
        }

        #endregion
    
        #region Association Fixup
    
        /// <summary>
        /// FixupProducto keeps both sides of the Producto reference in step: it detaches this SKU
        /// from the previous product's SKUs, attaches it to the new one's, copies the key, and
        /// updates the recorded original value.
        /// </summary>
        private void FixupProducto(Producto previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // The Contains checks keep this SKU from being removed from a list it is not in, or
            // added to the same list twice.
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
        
            if (Producto != null)
            {
                if (!Producto.SKUs.Contains(this))
                {
                    Producto.SKUs.Add(this);
                }
                // Writing the key goes through the IDProducto setter, which records it and marks
                // the entity Modified. At that point Producto already equals the new value, so the
                // setter does not clear it again.
                if (IDProducto != Producto.IDProducto)
                {
                    IDProducto = Producto.IDProducto;
                }
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference now equals the recorded original, the change has been undone
                // and the entry is removed. Example: Talle A→B records A; then B→A finds the
                // stored A equals the current value and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Producto")
                    && ChangeTracker.OriginalValues["Producto"] == Producto)
                {
                    ChangeTracker.OriginalValues.Remove("Producto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Producto", previousValue);
                }
                // A related entity that is attached while this one is tracked starts tracking too,
                // so its own later changes are recorded.
                if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Producto.StartTracking();
                }
            }
        }

        /// <summary>
        /// FixupTalle works like FixupProducto, but setting Talle to null also resets IDTalle to
        /// null unless skipKeys is true. No call shown here passes true.
        /// </summary>
        private void FixupTalle(Talle previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
        
            if (Talle != null)
            {
                if (!Talle.SKUs.Contains(this))
                {
                    Talle.SKUs.Add(this);
                }
                if (IDTalle != Talle.IDTalle)
                {
                    IDTalle = Talle.IDTalle;
                }
            }
            else if (!skipKeys)
            {
                IDTalle = null;
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Talle")
                    && ChangeTracker.OriginalValues["Talle"] == Talle)
                {
                    ChangeTracker.OriginalValues.Remove("Talle");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Talle", previousValue);
                }
                if (Talle != null && !Talle.ChangeTracker.ChangeTrackingEnabled)
                {
                    Talle.StartTracking();
                }
            }
        }

        /// <summary>
        /// FixupTemporada mirrors FixupTalle for the optional Temporada reference and its
        /// IDTemporada key.
        /// </summary>
        private void FixupTemporada(Temporada previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }
        
            if (Temporada != null)
            {
                if (!Temporada.SKUs.Contains(this))
                {
                    Temporada.SKUs.Add(this);
                }
                if (IDTemporada != Temporada.IDTemporada)
                {
                    IDTemporada = Temporada.IDTemporada;
                }
            }
            else if (!skipKeys)
            {
                IDTemporada = null;
            }
        
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Temporada")
                    && ChangeTracker.OriginalValues["Temporada"] == Temporada)
                {
                    ChangeTracker.OriginalValues.Remove("Temporada");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Temporada", previousValue);
                }
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled)
                {
                    Temporada.StartTracking();
                }
            }
        }

        /// <summary>
        /// SKUsEmpresa is the one-to-many side: each SKUEmpresa holds the back reference in its SKU
        /// property, so this handler sets that reference instead of touching an inverse collection.
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (SKUEmpresa item in e.NewItems)
                {
                    // Setting item.SKU runs that entity's own logic, which may also affect this
                    // collection.
                    item.SKU = this;
                
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                    }
                    // Every added item listens for this SKU's state change so it is deleted
                    // together with it (see HandleCascadeDelete).
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (SKUEmpresa item in e.OldItems)
                {
                    // A removed item is cleared only while it still points here. If it has already
                    // been moved to another SKU, that link is kept.
                    if (ReferenceEquals(item.SKU, this))
                    {
                        item.SKU = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Imagenes and Valores are many-to-many. Each added item gets this SKU in its own SKUs
        /// list and each removed item loses it, and the addition or removal is recorded while
        /// tracking.
        /// </summary>
        private void FixupImagenes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Imagen item in e.NewItems)
                {
                    // The Contains check means this SKU is added to item.SKUs at most once, even
                    // when the other side has already added it.
                    if (!item.SKUs.Contains(this))
                    {
                        item.SKUs.Add(this);
                    }
                
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Imagenes", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Imagen item in e.OldItems)
                {
                    if (item.SKUs.Contains(this))
                    {
                        item.SKUs.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Imagenes", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// FixupValores does the same for ValorCategoria items in Valores as FixupImagenes does for
        /// Imagen.
        /// </summary>
        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (ValorCategoria item in e.NewItems)
                {
                    if (!item.SKUs.Contains(this))
                    {
                        item.SKUs.Add(this);
                    }
                
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (ValorCategoria item in e.OldItems)
                {
                    if (item.SKUs.Contains(this))
                    {
                        item.SKUs.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
                    }
                }
            }
        }

        #endregion
    
	    #region Extended Properties
	
	    /// <summary>
	    /// Nombre joins the SKU's own category values and the talle text through GetNombre. The
	    /// product's values are left out.
	    /// </summary>
	    public string Nombre { get { return GetNombre(Valores.Select(x=>x.Valor), Talle!=null? Talle.ToString():null); } }

        /// <summary>
        /// Joins the SKU's values with ", " and trims the trailing separator. Example: "Rojo",
        /// "Lana" gives "Rojo, Lana", and no values gives an empty string.
        /// </summary>
        public string CategoriasSKUString
        {
            get
            {
                IEnumerable<string> category = Valores.Select(x => x.Valor);
                string tmp = "";

                if (category != null)
                {
                    foreach (string s in category)
                        tmp += s + ", ";
                }
                if (tmp.Length > 0) tmp = tmp.Substring(0, tmp.Length - 2);

                return tmp;
            }
        }

        /// <summary>
        /// FullNombre lists the product's category values first, then the SKU's, then the talle. It
        /// reads Producto.ValoresCategoria directly.
        /// </summary>
        public string FullNombre { get { return GetFullNombre(Valores.Select(x => x.Valor), Producto.ValoresCategoria.Select(x => x.Valor), Talle != null ? Talle.ToString() : null); } }

        /// <summary>
        /// Each part is followed by ", " and the last two characters are cut at the end. Values
        /// equal to "." are skipped. Example: ["Rojo", ".", "Lana"] with talle "M" builds "Rojo,
        /// Lana, M, " and returns "Rojo, Lana, M".
        /// </summary>
        public static string GetNombre(IEnumerable<string> valoresSKU,string talle)
        {
            string result = "";

            if (valoresSKU != null)
            {
                foreach (string s in valoresSKU)
                    result += (s.Equals(".") ? string.Empty : s + ", ");
            }
            else
                result = "[Valores]";

            if (!string.IsNullOrWhiteSpace(talle))
                result += talle + ", ";

            if (result.Length > 0)
                result = result.Substring(0, result.Length - 2);
            return result;
        }
        /// <summary>
        /// Same separator handling as GetNombre but with product values in front and no skipping of
        /// ".". Example: product ["Remera"], SKU ["Rojo"], talle "L" gives "Remera, Rojo, L".
        /// </summary>
        public static string GetFullNombre(IEnumerable<string> valoresSKU, IEnumerable<string> valoresProducto, string talle)
        {
            string result = "";

            if (valoresProducto != null)
            {
                foreach (string s in valoresProducto)
                    result += s + ", ";
            }
            else
                result = "[Categorias Producto]";

            if (valoresSKU != null)
            {
                foreach (string s in valoresSKU)
                    result += s + ", ";
            }
            else
                result += "[Categorias SKU]";

            if (!string.IsNullOrWhiteSpace(talle))
                result += talle + ", ";

            if (result.Length > 0)
                result = result.Substring(0, result.Length - 2);
            return result;
        }

        /// <summary>
        /// Equality depends on the other object: if it has a key, the comparison goes to
        /// IsEntityEqual. Otherwise two SKUs are equal when their talles match (both null, or
        /// Equals) and every value in this SKU's Valores is also in the other's.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!(o is SKU))
                return false;

            SKU s = (SKU)o;
            if (s.ID > 0)
                return this.IsEntityEqual(o);

            if (Talle != null && s.Talle != null && !Talle.Equals(s.Talle))
                return false;
            else if ((Talle == null || s.Talle == null) && (Talle != null || s.Talle != null))
                return false;

            // The check runs only one way. Example: this SKU with {Rojo} and another with {Rojo,
            // Lana} and the same talle compare equal from this side.
            foreach (var item in Valores)
            {
                if (!s.Valores.Contains(item))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The text comes from Nombre, and Descripcion returns the same string.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// A SKU needs a product (a nonzero IDProducto or a Producto reference) and a talle
        /// (IDTalle or Talle). The first missing one is reported through
        /// InvalidPropertyValueException with that property's name.
        /// </summary>
        void ISTEntity.Validate()
        {
            if (IDProducto == 0 && Producto == null)
                throw new InvalidPropertyValueException(this, "Producto");
            if (IDTalle == null && Talle == null)
                throw new InvalidPropertyValueException(this, "Talle");
        }

        /// <summary>
        /// Returns null, not an empty list, meaning SKU declares no unique-key constraints.
        /// </summary>
        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            return null;
        }

        public string Descripcion { get { return ToString(); } }
	
        /// <summary>
        /// These overloads resolve against the SKU's own Producto. All of them end in the EntityID
        /// overload with the product passed on.
        /// </summary>
        public ValorCategoria GetValorCategoria(CategoriaProducto categoria)
        {
            return GetValorCategoria(categoria, Producto);
        }
        public ValorCategoria GetValorCategoria(EntityID<CategoriaProducto> categoria)
        {
            return GetValorCategoria(categoria, Producto);
        }

        /// <summary>
        /// A null category gives null. Otherwise the entity is turned into an EntityID through
        /// IDsHelper.GetEntityID.
        /// </summary>
        public ValorCategoria GetValorCategoria(CategoriaProducto categoria, Producto producto)
        {
            if(categoria == null)
                return null;

            return GetValorCategoria(IDsHelper.GetEntityID(categoria), producto);
        }
        /// <summary>
        /// Looks up the value for a category by matching categoria.ID to IDCategoria.
        /// </summary>
        public ValorCategoria GetValorCategoria(EntityID<CategoriaProducto> categoria, Producto producto)
        {
            if (categoria == null)
                return null;

            // The SKU's own values come first, so a SKU-level value overrides the product's value
            // for the same category.
            ValorCategoria valor = Valores.Where(vc => categoria.ID == vc.IDCategoria).FirstOrDefault();

            if(valor == null)
            {
                // Falls back to the product's values when the SKU has none for this category. The
                // result is null when neither list has one.
                valor = producto.ValoresCategoria.Where(vc=> categoria.ID == vc.IDCategoria).FirstOrDefault();
            }

            return valor;
        }

        /// <summary>
        /// Makes valorCategoria the SKU's value for its category, replacing any other value of that
        /// category. Null input, or a value without Categoria, throws ErrorDeProgramacionException.
        /// </summary>
        public void SetValorCategoria(ValorCategoria valorCategoria)
        {
            if (valorCategoria == null)
                throw new ErrorDeProgramacionException(" llamado a SKU.SetValorCategoria con NULL");

            if (valorCategoria.Categoria == null)
                throw new ErrorDeProgramacionException(" llamado a SKU.SetValorCategoria con un valor sin categoría");

            // The lookup also searches Producto.ValoresCategoria. When the match comes from there,
            // it is not in Valores, so the Remove below leaves Valores unchanged and the new value
            // is added as the SKU's own override.
            ValorCategoria valor = GetValorCategoria(valorCategoria.Categoria);
            if(valor != null)
            {
                // If the category already holds an equal value, nothing is changed and Valores
                // raises no collection events.
                if (valor.Equals(valorCategoria))//está seteado esa valor
                    return;
                else
                    Valores.Remove(valor);
            }

            Valores.Add(valorCategoria);
        }

        /// <summary>
        /// Returns the first SKUEmpresa whose Empresa ID, as IDsHelper.ReferenceID reads it, equals
        /// idEmpresa, or null when there is none.
        /// </summary>
        public SKUEmpresa GetSKUEmpresa(long idEmpresa)
        {
            return SKUsEmpresa.Where(x => IDsHelper.ReferenceID<SKUEmpresa, Empresa>(x, y => y.Empresa) == idEmpresa).FirstOrDefault();
        }

	    #endregion

    }
}
