/*
 * A self-tracking entity that links a company-data record to an address through the composite key
 * (IDDatosEmpresa, IDDireccion), with a type code, a branch name, audit columns, generic data
 * slots and a row version. Each scalar setter passes the old value to the shared
 * ObjectChangeTracker and then raises PropertyChanged, which moves the state to Modified.
 * Navigation setters swap the reference and then run a fixup. The fixup moves this entry between
 * the parents' collections, copies the parent's key into the matching foreign key and records the
 * previous reference. While DataContract deserialization runs, the IsDeserializing flag suppresses
 * those fixups and reference clearing. Equality and hashing follow the composite key once
 * IDDatosEmpresa is positive, and reference identity before that.
 */
namespace MileLio.Entities
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Utils;

    /// <summary>
    /// IsReference keeps object identity during serialization, which the graph needs because each
    /// parent's collection points back to this entry.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(DatosEmpresa))]
    [KnownType(typeof(Direccion))]
    public class DatosEmpresaDireccion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, ICloneable
    {
        /// <summary>
        /// The two key halves; each is also copied from its navigation reference by the matching
        /// fixup method.
        /// </summary>
        private long _iDDireccion;
        private long _iDDatosEmpresa;
        /// <summary>
        /// Integer storage behind tTipo, exposed as the TipoDireccion enum further down.
        /// </summary>
        private int _tTipo;
        private string _nombreSucursal;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private Nullable<long> _usrModificacion;
        private Nullable<DateTime> _fechaModificacion;
        private Nullable<double> _dato1;
        private Nullable<double> _dato2;
        private Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;

        #region Primitive Properties
    
        [IgnoreDataMember]
        public long ID
        {
            // The key is composite, so there is no single ID value; callers must check
            // HasOnePropertyID (false here) before reading ID or IDPropertyName.
            get { throw new ErrorDeProgramacionException("La entidad 'DatosEmpresaDireccion' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");}
        }
    
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return false; }
        }
        // This allows a particular instance of the object to ask the same question as the static property.
        public bool HasOnePropertyID
        {
            get { return false; }
        }
    
        public string IDPropertyName
        {
	        get { throw new ErrorDeProgramacionException("La entidad 'DatosEmpresaDireccion' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");}
        }



        [DataMember]
        public long IDDireccion
        {
            get { return _iDDireccion; }
            // Key setter: once tracking is enabled, changing the value throws unless the entity is
            // still Added. Outside deserialization, a loaded Direccion whose own key differs is
            // dropped so that the key and the reference cannot disagree.
            set
            {
                if (_iDDireccion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDireccion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (this.Direccion != null && this.Direccion.IDDireccion != value)
                        {
                            // Clearing the reference runs FixupDireccion, which removes this entry
                            // from the old address's DatosEmpresasDirecciones collection.
                            this.Direccion = null;
                        }
                    }
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }

        [DataMember]
        public long IDDatosEmpresa
        {
            get { return _iDDatosEmpresa; }
            set
            {
                if (_iDDatosEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDDatosEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Same rule as IDDireccion: a company reference with a different key is
                        // detached, so that FixupDatosEmpresa takes this entry out of its
                        // Direcciones collection.
                        if (this.DatosEmpresa != null && this.DatosEmpresa.IDDatosEmpresa != value)
                        {
                            this.DatosEmpresa = null;
                        }
                    }
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
                }
            }
        }

        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            // Only this assembly writes the raw code; other callers go through TipoDireccion,
            // which casts to and from this int.
            internal set
            {
                if (_tTipo != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker receives the pre-change value.
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }

        [DataMember]
        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            // String != compares contents, so assigning an equal string records nothing and raises
            // no event.
            set
            {
                if (_nombreSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreSucursal", _nombreSucursal);
                    _nombreSucursal = value;
                    OnPropertyChanged("NombreSucursal");
                }
            }
        }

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

        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // Nullable comparison treats null == null as equal and null != any value, so
                // clearing a set value counts as a change.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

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

        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // Arrays are compared by reference here, so a new array holding the same bytes
                // still counts as a change and is recorded.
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
    
        [DataMember]
        public DatosEmpresa DatosEmpresa
        {
            get { return _datosEmpresa; }
            set
            {
                // Identifying relationship: while tracked and not Added, a non-null parent is
                // accepted only if its key equals IDDatosEmpresa. Null is always allowed, which
                // ClearNavigationProperties relies on. With ManualPropertySet, the check, the
                // fixup and the notification are all skipped.
                if (!ReferenceEquals(_datosEmpresa, value))
                {
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it becomes an invalid state for the dependent end.
                        if (IDDatosEmpresa != value.IDDatosEmpresa)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The previous parent is captured before the overwrite so the fixup can remove
                    // this entry from its collection.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _datosEmpresa;
                    _datosEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before the notification, so listeners already see the
                        // updated collections and foreign key.
                        FixupDatosEmpresa(previousValue);
                        OnNavigationPropertyChanged("DatosEmpresa");
                    }
                }
            }
        }
        private DatosEmpresa _datosEmpresa;
    
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                // Same protocol as DatosEmpresa, checked against IDDireccion.
                if (!ReferenceEquals(_direccion, value))
                {
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it becomes an invalid state for the dependent end.
                        if (IDDireccion != value.IDDireccion)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _direccion;
                    _direccion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDireccion(previousValue);
                        OnNavigationPropertyChanged("Direccion");
                    }
                }
            }
        }
        private Direccion _direccion;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged
        /// <summary>
        /// An Added entity stays Added and a Deleted one stays Deleted; any other state becomes
        /// Modified on a scalar change.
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
        /// Navigation changes raise the event without touching the state, because the fixup records
        /// the previous reference in OriginalValues instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is exposed only through the interface and forwards to the private backing
        /// event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created lazily on first access and subscribed to state changes, so
            // reading ChangeTracker never returns null.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // When a tracker is replaced, the handler moves from the old one to the new one, so
            // only the current tracker's state changes reach this entity.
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
        private ObjectChangeTracker _changeTracker;
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches both parents; through the fixups, this also removes the
            // entry from their collections.
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When a principal it is subscribed to moves to Deleted, this dependent entry is
            // marked deleted too.
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks, while the serializer
        /// assigns members one at a time and keys and references may not yet match.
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
            // Tracking starts only after the whole object has been read, so the member assignments
            // made during deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {

            this.DatosEmpresa = null;
            this.Direccion = null;
        }
        #endregion

        #region Association Fixup
    
        /// <summary>
        /// The order is: remove from the old parent, add to the new one, copy the key, then update
        /// OriginalValues.
        /// </summary>
        private void FixupDatosEmpresa(DatosEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Direcciones.Contains(this))
            {
                ((ICollection<DatosEmpresaDireccion>)previousValue.Direcciones).Remove(this);
            }
    
            if (DatosEmpresa != null)
            {
                if (!DatosEmpresa.Direcciones.Contains(this))
                {
                    DatosEmpresa.Direcciones.Add(this);
                }
                // This copy cannot throw from the key setter. When tracked and not Added, the
                // navigation setter already required equal keys, and the key setter keeps the
                // reference because it now matches.
                if (IDDatosEmpresa != DatosEmpresa.IDDatosEmpresa)
                {
                    IDDatosEmpresa  = DatosEmpresa.IDDatosEmpresa;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A reference set back to its recorded original erases the entry. For example,
                // changing A to B records A; changing B back to A finds A stored and removes it,
                // so no change remains. Object == compares references.
                if (ChangeTracker.OriginalValues.ContainsKey("DatosEmpresa")
                    && (ChangeTracker.OriginalValues["DatosEmpresa"] == DatosEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("DatosEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DatosEmpresa", previousValue);
                }
                // A newly attached parent starts tracking so that its later changes are recorded
                // as well.
                if (DatosEmpresa != null && !DatosEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                   DatosEmpresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupDatosEmpresa for the address side and its DatosEmpresasDirecciones
        /// collection.
        /// </summary>
        private void FixupDireccion(Direccion previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.DatosEmpresasDirecciones.Contains(this))
            {
                ((ICollection<DatosEmpresaDireccion>)previousValue.DatosEmpresasDirecciones).Remove(this);
            }
    
            if (Direccion != null)
            {
                if (!Direccion.DatosEmpresasDirecciones.Contains(this))
                {
                    Direccion.DatosEmpresasDirecciones.Add(this);
                }
                if (IDDireccion != Direccion.IDDireccion)
                {
                    IDDireccion  = Direccion.IDDireccion;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion")
                    && (ChangeTracker.OriginalValues["Direccion"] == Direccion))
                {
                    ChangeTracker.OriginalValues.Remove("Direccion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                }
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled)
                {
                   Direccion.StartTracking();
                }
            }
        }

        #endregion
    
        #region Equals and GetHashCode support

        /// <summary>
        /// With IDDatosEmpresa 2 and IDDireccion 5: 2 * 397 = 794, and 794 ^ 5 = 799. Below 1, the
        /// identity hash is used, matching Equals. As a result, the hash changes once a positive
        /// key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (IDDatosEmpresa > 0)
                return unchecked(IDDatosEmpresa.GetHashCode() * 397) ^ IDDireccion.GetHashCode();
            return base.GetHashCode();
        }
        #endregion

        public DatosEmpresaDireccion()
        {
            // default(TipoDireccion) casts to 0, which equals the field's initial 0, so the tTipo
            // setter changes nothing and records nothing.
            TipoDireccion = default(TipoDireccion);
        }

        #region Extended Properties
    
        /// <summary>
        /// A cast-only view over tTipo: reads convert the stored int to the enum and writes go
        /// through tTipo's tracking setter.
        /// </summary>
        public TipoDireccion TipoDireccion {
            get { return (TipoDireccion)tTipo;  }
            set { tTipo = (int)value; }
        }

        #endregion

        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Only this instance's IDDatosEmpresa decides the mode: when it is positive, both key
            // halves must match; otherwise, only the same object is equal.
            DatosEmpresaDireccion de = o as DatosEmpresaDireccion;
            if (de == null)
                return false;
            else if(IDDatosEmpresa > 0)
                return IDDatosEmpresa == de.IDDatosEmpresa &&
                       IDDireccion == de.IDDireccion;
            else
                return (object)de == (object)this;           
        }
        public override string ToString()
        {
            // Shows the linked address's text, or an empty string when no address is attached.
            return Direccion != null ? Direccion.ToString() : "";
        }

        public object Clone()
        {
            // Only the cloned address, the type and the branch name are carried over. The keys,
            // audit columns, data slots, row version and company link keep their defaults.
            // Assigning Direccion runs the fixup, which copies the cloned address's key and adds
            // the new entry to that address's collection.
            return new DatosEmpresaDireccion()
            {
                Direccion = Direccion.Clone() as Direccion,
                TipoDireccion = this.TipoDireccion,
                NombreSucursal = this.NombreSucursal
            };
        }
    }
}
