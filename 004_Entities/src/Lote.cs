/*
 * Lote is a self-tracking entity for data-contract serialization. Each scalar setter ignores equal
 * values; otherwise it records the old value in the ObjectChangeTracker, stores the new one and
 * calls OnPropertyChanged, which also moves the entity to Modified. The two child collections are
 * TrackableCollections whose CollectionChanged handlers set or clear each child's Lote
 * back-reference and, while tracking is on, log additions and removals. Deserialization suspends
 * that fixup through IsDeserializing and switches tracking on at the end. When the tracker is
 * about to enter Deleted, both collections are cleared, and Validate rejects a non-positive
 * Numero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Collections.Specialized;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;
using MileLio.Commons.Interfaces;
 

namespace MileLio.Entities
{
/// <summary>
/// KnownType lets DataContractSerializer resolve the child types in the navigation collections.
/// IsReference=true preserves object identity, so each child's Lote back-reference is serialized as
/// a reference rather than as a nested copy that would recurse.
/// </summary>
[KnownType(typeof(UnidadFisica))]
[KnownType(typeof(SKUEmpresa))]
[DataContract(IsReference=true)]
public class Lote: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
{
#region Primitive Properties

    /// <summary>
    /// Read-only alias of the IDLote key. The empty private setter gives the serializer a set
    /// accessor, so any incoming ID value is discarded and only IDLote carries the key.
    /// </summary>
    [DataMember]
    public long ID
    {
        get
        {
            return _iDLote;
        }
        private set { }
    }
    /// <summary>
    /// Static form of IDPropertyName, for callers that have no instance; both return the same key
    /// property name.
    /// </summary>
    [DataMember]
    public static string StaticIDPropertyName
    {
        get
        {
            return "IDLote";
        }
    }
    [DataMember]
    public string IDPropertyName
    {
        get
        {
            return "IDLote";
        }
        private set { }
    }
    /// <summary>
    /// Static form of HasOnePropertyID: the key is the single IDLote column.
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

    /// <summary>
    /// The key can change freely until tracking starts, or while the entity is Added. A tracked
    /// entity in any other state throws on a differing value. Unlike the other scalars, no original
    /// value is recorded for the key.
    /// </summary>
    [DataMember]
    public long IDLote
    {
        get
        {
            return _iDLote;
        }
        set
        {
            if(_iDLote != value)
            {
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new System.InvalidOperationException("The property 'IDLote' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                _iDLote = value;
                OnPropertyChanged("IDLote");
            }
        }
    }
    private long _iDLote;

    /// <summary>
    /// Setter pattern shared by every scalar below. The old value is captured before it is
    /// overwritten, so the tracker can report what changed. An equal value returns early, so
    /// reassigning the same number neither records anything nor marks the entity Modified.
    /// </summary>
    [DataMember]
    public long Numero
    {
        get
        {
            return _numero;
        }
        set
        {
            if(_numero != value)
            {
                ChangeTracker.RecordOriginalValue("Numero", (object)_numero);
                _numero = value;
                OnPropertyChanged("Numero");
            }
        }
    }
    private long _numero;

    [DataMember]
    public System.DateTime FechaVencimiento
    {
        get
        {
            return _fechaVencimiento;
        }
        set
        {
            if(_fechaVencimiento != value)
            {
                ChangeTracker.RecordOriginalValue("FechaVencimiento", (object)_fechaVencimiento);
                _fechaVencimiento = value;
                OnPropertyChanged("FechaVencimiento");
            }
        }
    }
    private System.DateTime _fechaVencimiento;

    /// <summary>
    /// Lifted nullable comparison: null to null counts as equal and returns early, while null to 0
    /// counts as a change.
    /// </summary>
    [DataMember]
    public Nullable<double> Cantidad
    {
        get
        {
            return _cantidad;
        }
        set
        {
            if(_cantidad != value)
            {
                ChangeTracker.RecordOriginalValue("Cantidad", (object)_cantidad);
                _cantidad = value;
                OnPropertyChanged("Cantidad");
            }
        }
    }
    private Nullable<double> _cantidad;

    [DataMember]
    public long UsrCreacion
    {
        get
        {
            return _usrCreacion;
        }
        set
        {
            if(_usrCreacion != value)
            {
                ChangeTracker.RecordOriginalValue("UsrCreacion", (object)_usrCreacion);
                _usrCreacion = value;
                OnPropertyChanged("UsrCreacion");
            }
        }
    }
    private long _usrCreacion;

    [DataMember]
    public System.DateTime FechaCreacion
    {
        get
        {
            return _fechaCreacion;
        }
        set
        {
            if(_fechaCreacion != value)
            {
                ChangeTracker.RecordOriginalValue("FechaCreacion", (object)_fechaCreacion);
                _fechaCreacion = value;
                OnPropertyChanged("FechaCreacion");
            }
        }
    }
    private System.DateTime _fechaCreacion;

    [DataMember]
    public Nullable<long> UsrModificacion
    {
        get
        {
            return _usrModificacion;
        }
        set
        {
            if(_usrModificacion != value)
            {
                ChangeTracker.RecordOriginalValue("UsrModificacion", (object)_usrModificacion);
                _usrModificacion = value;
                OnPropertyChanged("UsrModificacion");
            }
        }
    }
    private Nullable<long> _usrModificacion;

    [DataMember]
    public Nullable<System.DateTime> FechaModificacion
    {
        get
        {
            return _fechaModificacion;
        }
        set
        {
            if(_fechaModificacion != value)
            {
                ChangeTracker.RecordOriginalValue("FechaModificacion", (object)_fechaModificacion);
                _fechaModificacion = value;
                OnPropertyChanged("FechaModificacion");
            }
        }
    }
    private Nullable<System.DateTime> _fechaModificacion;

    [DataMember]
    public Nullable<double> Dato1
    {
        get
        {
            return _dato1;
        }
        set
        {
            if(_dato1 != value)
            {
                ChangeTracker.RecordOriginalValue("Dato1", (object)_dato1);
                _dato1 = value;
                OnPropertyChanged("Dato1");
            }
        }
    }
    private Nullable<double> _dato1;

    [DataMember]
    public Nullable<double> Dato2
    {
        get
        {
            return _dato2;
        }
        set
        {
            if(_dato2 != value)
            {
                ChangeTracker.RecordOriginalValue("Dato2", (object)_dato2);
                _dato2 = value;
                OnPropertyChanged("Dato2");
            }
        }
    }
    private Nullable<double> _dato2;

    [DataMember]
    public Nullable<double> Dato3
    {
        get
        {
            return _dato3;
        }
        set
        {
            if(_dato3 != value)
            {
                ChangeTracker.RecordOriginalValue("Dato3", (object)_dato3);
                _dato3 = value;
                OnPropertyChanged("Dato3");
            }
        }
    }
    private Nullable<double> _dato3;

    [DataMember]
    public string Dato4
    {
        get
        {
            return _dato4;
        }
        set
        {
            if(_dato4 != value)
            {
                ChangeTracker.RecordOriginalValue("Dato4", (object)_dato4);
                _dato4 = value;
                OnPropertyChanged("Dato4");
            }
        }
    }
    private string _dato4;

    [DataMember]
    public string Dato5
    {
        get
        {
            return _dato5;
        }
        set
        {
            if(_dato5 != value)
            {
                ChangeTracker.RecordOriginalValue("Dato5", (object)_dato5);
                _dato5 = value;
                OnPropertyChanged("Dato5");
            }
        }
    }
    private string _dato5;

    [DataMember]
    public string Dato6
    {
        get
        {
            return _dato6;
        }
        set
        {
            if(_dato6 != value)
            {
                ChangeTracker.RecordOriginalValue("Dato6", (object)_dato6);
                _dato6 = value;
                OnPropertyChanged("Dato6");
            }
        }
    }
    private string _dato6;

    /// <summary>
    /// The byte array is compared by reference. Assigning a new array with identical contents still
    /// records the old array and marks the entity Modified.
    /// </summary>
    [DataMember]
    public byte[] RowVersion
    {
        get
        {
            return _rowVersion;
        }
        set
        {
            if(_rowVersion != value)
            {
                ChangeTracker.RecordOriginalValue("RowVersion", (object)_rowVersion);
                _rowVersion = value;
                OnPropertyChanged("RowVersion");
            }
        }
    }
    private byte[] _rowVersion;

#endregion

#region Navigation Properties

    /// <summary>
    /// The getter creates the collection on first read and hooks the fixup handler, so it never
    /// returns null. The setter refuses replacement while tracking is enabled, unless
    /// ManualPropertySet is on. The handler is moved from the old collection to the new one, so
    /// later edits to the discarded collection no longer touch back-references.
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
                if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                {
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                }
                if (_sKUsEmpresa != null)
                {
                    _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                }
                _sKUsEmpresa = value;
                if (_sKUsEmpresa != null)
                {
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("SKUsEmpresa");
            }
        }
    }
    private TrackableCollection<SKUEmpresa> _sKUsEmpresa;

    /// <summary>
    /// Same lazy creation and replacement rules as SKUsEmpresa, wired to FixupUnidadesFisicas.
    /// </summary>
    [DataMember]
    public TrackableCollection<UnidadFisica> UnidadesFisicas
    {
        get
        {
            if (_unidadesFisicas == null)
            {
                _unidadesFisicas = new TrackableCollection<UnidadFisica>();
                _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
            }
            return _unidadesFisicas;
        }
        set
        {
            if (!ReferenceEquals(_unidadesFisicas, value))
            {
                if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                {
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                }
                if (_unidadesFisicas != null)
                {
                    _unidadesFisicas.CollectionChanged -= FixupUnidadesFisicas;
                }
                _unidadesFisicas = value;
                if (_unidadesFisicas != null)
                {
                    _unidadesFisicas.CollectionChanged += FixupUnidadesFisicas;
                }
                if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("UnidadesFisicas");
            }
        }
    }
    private TrackableCollection<UnidadFisica> _unidadesFisicas;

#endregion

#region ChangeTracking
    #region INotifyPropertyChanged Members
    /// <summary>
    /// State transition for scalar edits. For example, Unchanged or Modified becomes Modified,
    /// while Added and Deleted are kept, so a new entity is still inserted and a deleted one still
    /// removed.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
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
    /// Navigation changes raise the notification only. Collection edits are logged by the fixup
    /// handlers, so the state is not forced to Modified here.
    /// </summary>
    protected virtual void OnNavigationPropertyChanged(String propertyName)
    {
        if (_propertyChanged != null)
        {
            _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    #endregion

    #region IChangeTrackingMembers
    /// <summary>
    /// The interface event is implemented explicitly and forwards to the private _propertyChanged,
    /// which both notification methods invoke.
    /// </summary>
    event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
    {
       add { _propertyChanged += value; }
       remove { _propertyChanged -= value; }
    }

    private event PropertyChangedEventHandler _propertyChanged;

    /// <summary>
    /// The tracker is created lazily on first access. Because nearly every setter reads it, the
    /// first real change creates it. Assigning a new tracker moves the HandleObjectStateChanging
    /// subscription, so only the current tracker can trigger clearing on delete.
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
    private ObjectChangeTracker _changeTracker;

    /// <summary>
    /// Runs before the state change is applied. On Deleted it empties both child collections, so a
    /// deleted Lote keeps no references to its children.
    /// </summary>
    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
    {
        if (e.NewState == ObjectState.Deleted)
        {
            ClearNavigationProperties();
        }
    }
    // This entity type is the dependent end in at least one association that
    // performs cascade deletes. This event handler will process notifications
    // that occur when the principal end is deleted.
    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    {
        // Only a transition to Deleted cascades; other state changes of the principal are ignored.
        if (e.NewState == ObjectState.Deleted)
        {
            this.MarkAsDeleted();
        }
    }
    /// <summary>
    /// True only between the OnDeserializing and OnDeserialized callbacks. The fixup handlers read
    /// it to skip back-reference and tracking work while the graph is being rebuilt.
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

            // Tracking is turned on only after every member has been filled in. Values assigned
            // during deserialization are therefore not recorded as changes, while every edit
            // afterwards is.
            ChangeTracker.ChangeTrackingEnabled = true;
    }

    /// <summary>
    /// Virtual so derived types can clear extra navigation properties. It is called from
    /// HandleObjectStateChanging when the new state is Deleted.
    /// </summary>
    protected virtual void ClearNavigationProperties()
    {
        SKUsEmpresa.Clear();
        UnidadesFisicas.Clear();
    }
    #endregion
#endregion

#region Association Fixup

    /// <summary>
    /// Keeps both ends of the link in step. Each added item gets Lote = this. If this entity is
    /// tracked, the item starts tracking too and the addition is logged under "SKUsEmpresa".
    /// Removed items are logged the same way. During deserialization the handler returns at once,
    /// because the serialized graph already carries both ends.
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
                item.Lote = this;
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Starts tracking on a child that is not yet tracked, so its own later
                        // edits are recorded as well.
                        item.StartTracking();
                    }
                    ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                }
            }
        }

        if (e.OldItems != null)
        {
            foreach (SKUEmpresa item in e.OldItems)
            {
                // The back-reference is cleared only if it still points here. If the item was
                // already reassigned to another Lote, that newer link is left intact.
                if (ReferenceEquals(item.Lote, this))
                {
                    item.Lote = null;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                }
            }
        }
    }

    /// <summary>
    /// Same fixup as FixupSKUsEmpresa, applied to UnidadFisica items and logged under
    /// "UnidadesFisicas".
    /// </summary>
    private void FixupUnidadesFisicas(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (IsDeserializing)
        {
            return;
        }
        
        if (e.NewItems != null)
        {
            foreach (UnidadFisica item in e.NewItems)
            {
                item.Lote = this;
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled)
                    {
                        item.StartTracking();
                    }
                    ChangeTracker.RecordAdditionToCollectionProperties("UnidadesFisicas", item);
                }
            }
        }

        if (e.OldItems != null)
        {
            foreach (UnidadFisica item in e.OldItems)
            {
                if (ReferenceEquals(item.Lote, this))
                {
                    item.Lote = null;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesFisicas", item);
                }
            }
        }
    }

#endregion

    /// <summary>
    /// A positive key is truncated to int by an unchecked cast; for example, ID 5 gives 5, and
    /// 4294967301 also gives 5. An unsaved entity with ID 0 falls back to the reference-based hash,
    /// so the hash changes once a key is assigned.
    /// </summary>
    public override int GetHashCode()
    {
        return ID > 0 ? (int)ID : base.GetHashCode();
    }

    /// <summary>
    /// Numero = 0 equals the field default, so it returns early. Cantidad goes from null to 0, so
    /// it passes through RecordOriginalValue and OnPropertyChanged and creates the tracker on the
    /// way.
    /// </summary>
    public Lote()
    {
        this.Numero = 0;
        this.Cantidad = 0;
    }
    #region ISEntity

        /// <summary>
        /// No unique constraints are declared, and the method returns null rather than an empty
        /// list.
        /// </summary>
        public System.Collections.Generic.List<UniqueConstraint> GetUniqueKeyProperties()
        {
           return  null;
        }

        /// <summary>
        /// Throws InvalidPropertyValueException naming Numero, its value and the allowed range
        /// "[1..]". For example, 0 and -3 throw, 1 passes, and long.MinValue is exempt. A freshly
        /// constructed Lote has Numero 0, so it fails until Numero is set.
        /// </summary>
        public void Validate()
        {
            #region Validación de Número

            if (Numero <= 0 && Numero != long.MinValue)
                throw new InvalidPropertyValueException(this, "Numero",
                                                        Numero,
                                                        "[1..]");

            #endregion

        }
        /// <summary>
        /// Equality is delegated to the IsEntityEqual helper instead of reference identity.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
        public override string ToString()
        {
            // Concatenation formats FechaVencimiento with the current culture's default date
            // format, giving for example "12 (" followed by the date and ")".
            return Numero + " (" + FechaVencimiento + ")";
        }


    #endregion
}

}
