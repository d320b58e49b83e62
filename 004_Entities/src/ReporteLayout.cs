/*
 * Represents a serializable, change-tracked report layout record that links to one Usuario and
 * holds a collection of TipoDocumento items. Every scalar setter ignores unchanged values, passes
 * the old value to the ChangeTracker, stores the new one and calls OnPropertyChanged, which moves
 * an existing entity to Modified and raises PropertyChanged. Navigation setters instead run fixup
 * methods that keep both ends of each relation and the IDUsuario foreign key in step, and they
 * skip that work while IsDeserializing is set. A tracker switch to Deleted clears the navigation
 * properties, and deserialization ends by turning change tracking on.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// KnownType lets the data contract serializer accept the related Usuario and TipoDocumento
    /// graphs, and IsReference = true writes shared objects once by reference, so the two-way link
    /// between a layout and its user's ReporteesLayout collection can serialize without looping.
    /// </summary>
    [KnownType(typeof (Usuario))]
    [KnownType(typeof (TipoDocumento))]
    [DataContract(IsReference = true)]
    public class ReporteLayout : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IReporteLayout
    {
        /// <summary>
        /// Backing fields; _iDReporteLayout feeds both ID and IDReporteLayout, while the collection
        /// and tracker fields start null and are created on first read.
        /// </summary>
        private long _iDReporteLayout;
        private string _nombre;
        private long _tTipo;
        private string _layout;
        private long? _iDUsuario;
        private long _usrCreacion;
        private DateTime _fechaCreacion;
        private long? _usrModificacion;
        private DateTime? _fechaModificacion;
        private double? _dato1;
        private double? _dato2;
        private double? _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        private byte[] _rowVersion;
        private Usuario _usuario;
        private TrackableCollection<TipoDocumento> _tipo_Documento;
        private ObjectChangeTracker _changeTracker;

        #region Primitive Properties

        [DataMember]
        public long ID
        {
            // Reads the same field as IDReporteLayout; the empty private setter means a value
            // arriving for ID during deserialization is dropped, and only IDReporteLayout fills
            // the field.
            get { return _iDReporteLayout; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName { get { return "IDReporteLayout"; } }

        [DataMember]
        public  string IDPropertyName { get { return "IDReporteLayout"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }

        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDReporteLayout
        {
            get { return _iDReporteLayout; }
            set
            {
                // The key is not passed to RecordOriginalValue; instead it may only change while
                // tracking is off or the entity is still Added, so a freshly added entity can
                // receive its generated id but a loaded, tracked one throws.
                if (_iDReporteLayout != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new
                          InvalidOperationException("The property 'IDReporteLayout' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDReporteLayout = value;
                    OnPropertyChanged("IDReporteLayout");
                }
            }
        }
    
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
    
        [DataMember]
        public long tTipo
        {
            get { return _tTipo; }
            // Only code in the same assembly may write tTipo directly; other callers go through
            // TipoReporte, which casts the enum to and from this number.
            internal set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }
    
        [DataMember]
        public string Layout
        {
            get { return _layout; }
            set
            {
                if (_layout != value)
                {
                    ChangeTracker.RecordOriginalValue("Layout", _layout);
                    _layout = value;
                    OnPropertyChanged("Layout");
                }
            }
        }
    
        [DataMember]
        public long? IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                // The old key is recorded first, then a loaded Usuario whose own IDUsuario no
                // longer matches is dropped so the reference and the key cannot disagree; during
                // deserialization that check is skipped because members arrive in no guaranteed
                // order.
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    if (!IsDeserializing)
                    {
                        if (Usuario != null && Usuario.IDUsuario != value)
                        {
                            Usuario = null;
                        }
                    }
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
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
    
        [DataMember]
        public double? Dato1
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
        public double? Dato2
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
        public double? Dato3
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
                // The comparison is by array reference, so assigning a new array with identical
                // bytes still counts as a change and marks the entity Modified.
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
        public Usuario Usuario
        {
            get { return _usuario; }
            set
            {
                // When ManualPropertySet is true, only the field is replaced: no previous value is
                // kept, no fixup runs and no notification is raised. Otherwise the field is
                // assigned before FixupUsuario, so that when the fixup writes IDUsuario, the
                // IDUsuario setter sees the matching Usuario and does not clear it again.
                if (!ReferenceEquals(_usuario, value))
                {
                    Usuario previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _usuario;
                    _usuario = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuario(previousValue);
                        OnNavigationPropertyChanged("Usuario");
                    }
                }
            }
        }
    
        [DataMember]
        public  TrackableCollection<TipoDocumento> Tipo_Documento
        {
            get
            {
                // Created lazily and wired to FixupTipo_Documento, so items added to the returned
                // collection immediately get their back-reference set.
                if (_tipo_Documento == null)
                {
                    _tipo_Documento = new TrackableCollection<TipoDocumento>();
                    _tipo_Documento.CollectionChanged += FixupTipo_Documento;
                }
                return _tipo_Documento;
            }
            set
            {
                if (!ReferenceEquals(_tipo_Documento, value))
                {
                    // Replacing the whole collection is refused while tracking is active unless
                    // ManualPropertySet is true; the old collection is unhooked so its later edits
                    // no longer drive fixup for this entity.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_tipo_Documento != null)
                    {
                       _tipo_Documento.CollectionChanged -= FixupTipo_Documento;
                    }
                    _tipo_Documento = value;
                    if (_tipo_Documento != null)
                    {
                        _tipo_Documento.CollectionChanged += FixupTipo_Documento;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Tipo_Documento");
                }
            }
        }
    
        #endregion
        #region ChangeTracking
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily; both here and in the setter the state-change handler is moved
                // along with the tracker, so whichever tracker is current triggers
                // ClearNavigationProperties on deletion.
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
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a move to Deleted, the Usuario link and the Tipo_Documento contents are cleared,
            // which through FixupUsuario also sets IDUsuario to null.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Marks this entity deleted when the sending object's tracker moves to Deleted; it is
        /// internal and is not subscribed anywhere in this class.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod; the IDUsuario setter and
        /// both fixup methods check it to avoid rebuilding relations from partially filled objects.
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
    	    // After the serializer has filled every member, tracking is enabled, so edits made by
    	    // the receiver from this point are recorded.
    	    ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Virtual so derived entities can clear further relations; setting Usuario to null here
        /// runs the normal fixup, removing this layout from the old user's collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Usuario = null;
            Tipo_Documento.Clear();
        }

        #endregion


        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Example: an Unchanged entity whose Nombre is edited becomes Modified, while an Added
            // entity stays Added and a Deleted one stays Deleted.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state untouched, so reassigning
        /// Usuario or Tipo_Documento alone does not mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference; both notify methods raise the private _propertyChanged event.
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
    
        #endregion

    
        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the Usuario relation consistent. Example: moving from user A to user
        /// B removes this layout from A.ReporteesLayout, adds it to B.ReporteesLayout if absent,
        /// and copies B.IDUsuario into IDUsuario. Setting null clears IDUsuario unless skipKeys is
        /// true, and the Contains checks keep repeated calls from adding duplicates.
        /// </summary>
        private void FixupUsuario(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ReporteesLayout.Contains(this))
            {
                previousValue.ReporteesLayout.Remove(this);
            }
    
            if (Usuario != null)
            {
                if (!Usuario.ReporteesLayout.Contains(this))
                {
                    Usuario.ReporteesLayout.Add(this);
                }
                if (IDUsuario != Usuario.IDUsuario)
                {
                    IDUsuario = Usuario.IDUsuario;
                }
            }
            else if (!skipKeys)
            {
                IDUsuario = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original Usuario equals the new one, the change has been undone
                // and the entry is removed; otherwise the previous user is recorded. A newly
                // linked user that is not yet tracked starts tracking as well.
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario")
                    && ChangeTracker.OriginalValues["Usuario"] == Usuario)
                {
                    ChangeTracker.OriginalValues.Remove("Usuario");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                }
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled)
                {
                    Usuario.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs for every change to Tipo_Documento: added items point their Reporte_Layout at this
        /// layout and, when tracking is on, start tracking and are recorded as additions.
        /// </summary>
        private void FixupTipo_Documento(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (TipoDocumento item in e.NewItems)
                {
                    item.Reporte_Layout = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Tipo_Documento", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (TipoDocumento item in e.OldItems)
                {
                    // A removed item's back-reference is cleared only if it still points here, so
                    // an item already moved to another layout keeps its new owner; the removal is
                    // recorded either way when tracking is on.
                    if (ReferenceEquals(item.Reporte_Layout, this))
                    {
                        item.Reporte_Layout = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Tipo_Documento", item);
                    }
                }
            }
        }

        #endregion

        #region Extensiones

        /// <summary>
        /// Obtiene el Identificador único para este ReporteLayout.
        /// El identificador de un objeto se representa como un <see cref="System.Int64"/>, que
        /// es el de la entidad ORM Persistible, salvo que sea el único objeto creado con esta identidad en memoria,
        /// pues en tal caso se devuelve el hashcode de memoria del objeto.
        /// </summary>
        public override int GetHashCode()
        {
            // Example: a saved layout with ID 42 hashes to 42, while an unsaved one with ID 0
            // falls back to the reference-based base hash; the hash therefore changes once a key
            // is assigned.
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        #region Propiedades Calculables

        public TipoReporte TipoReporte
        {
            // Converts between the numeric tTipo and the TipoReporte enum by plain casts, so tTipo
            // holds the enum's underlying number.
            get { return (TipoReporte) tTipo; }
            set { tTipo = (int) value; }
        }

        #endregion

        #endregion



        /// <summary>
        /// Returns a single constraint built from the Nombre and Usuario selectors; a new list is
        /// made on every call, and the method is virtual so derived entities can return their own.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
                       {


                         new UniqueConstraint<ReporteLayout>(null,
                         x => x.Nombre, x => x.Usuario)

                       };
        }

        public void Validate()
        {
            // Layout is checked first and only for null, so an empty Layout passes, while Nombre
            // must be neither null nor empty.
            if (Layout == null)
                throw new InvalidPropertyValueException(this, "Layout");
            if (string.IsNullOrEmpty(Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, matching GetHashCode's use of the entity
            // key.
            return this.IsEntityEqual(o);

        }

        public override string ToString()
        {
            // Returns Nombre as is, which may be null before the entity is validated.
            return Nombre;
        }

        /// <summary>
        /// Copies the scalar values onto an existing instance; RowVersion and the navigation
        /// properties are not assigned. Assigning IDReporteLayout throws if the clone is tracked
        /// and not in the Added state, and each assignment goes through the clone's setters, so a
        /// clone's tracker records the old values and its state may become Modified.
        /// </summary>
        public void CopyTo(ReporteLayout clone)
        {
            clone.Dato1 = Dato1;
            clone.Dato2 = Dato2;
            clone.Dato3 = Dato3;
            clone.Dato4 = Dato4;
            clone.Dato5 = Dato5;
            clone.Dato6 = Dato6;
            clone.IDReporteLayout = IDReporteLayout;
            clone.Nombre = Nombre;
            clone.TipoReporte = TipoReporte;
            clone.Layout = Layout;
            clone.IDUsuario = IDUsuario;
            clone.UsrCreacion = UsrCreacion;
            clone.FechaCreacion = FechaCreacion;
            clone.UsrModificacion = UsrModificacion;
            clone.FechaModificacion = FechaModificacion;
        }
    }
}
