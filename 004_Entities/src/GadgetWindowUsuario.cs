/*
 * Defines a self-tracking entity for a user's gadget window, holding a name, a number, a layout,
 * owner and menu-image keys, audit fields and a row version. Each scalar setter records the old
 * value in the ObjectChangeTracker and then calls OnPropertyChanged, which marks an Unchanged
 * object Modified and raises PropertyChanged. Setting either parent reference runs a fixup that
 * keeps the parent's back-collection and the matching foreign key in step. Adding to or removing
 * from GadgetsUsuario sets each child's GadgetWindow and subscribes or unsubscribes its
 * cascade-delete handler on this tracker. While the object is being deserialized, IsDeserializing
 * suppresses these fixups, and change tracking is switched on once deserialization ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
/// <summary>
/// IsReference = true makes the DataContract serializer keep object identity, so the two-way links
/// between this window, its parents and its children can round-trip without duplicating objects.
/// The KnownType entries name the related types that appear in the graph.
/// </summary>
[DataContract(IsReference = true)]
[KnownType(typeof(GadgetUsuario))]
[KnownType(typeof(Imagen))]
[KnownType(typeof(Usuario))]
public class GadgetWindowUsuario: IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
{
    public const int HOME_GADGET_WINDOW_NUMBER = -1 * 1111;

    /// <summary>
    /// Mirrors the key property. The empty private setter gives the serializer something to call,
    /// and any incoming value is discarded, so ID always reflects IDGadgetWindowUsuario.
    /// </summary>
    [DataMember] 
    public long ID
    { 
        get { return IDGadgetWindowUsuario; }
        private set { }
    }
    
    /// <summary>
    /// Gives the key property name without needing an instance. IDPropertyName returns the same
    /// text per instance.
    /// </summary>
    [DataMember] 
    public static string StaticIDPropertyName
    {
        get { return "IDGadgetWindowUsuario"; }
    }

    [DataMember] 
    public string IDPropertyName
    {
        get { return "IDGadgetWindowUsuario"; }
        private set { }
    }
    
    [DataMember] 
    public static bool StaticHasOnePropertyID
    {
        get { return true; }
    }
    
    /// <summary>
    /// True because the key is the single column IDGadgetWindowUsuario.
    /// </summary>
    [DataMember] 
    public bool HasOnePropertyID
    {
        get { return true; }
        private set { }
    }
    private long _iDGadgetWindowUsuario;

    [DataMember]
    public long IDGadgetWindowUsuario
    {
        get
        {
            return _iDGadgetWindowUsuario;
        }
        set
        {
            // Assigning the same value does nothing, so no notification is raised and the state is
            // not changed.
            if (_iDGadgetWindowUsuario != value)
            {
                // The key may be changed freely while tracking is off or the object is Added;
                // otherwise the assignment throws. Unlike the other scalars, no original value is
                // recorded for the key.
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new InvalidOperationException("The property '" + "IDGadgetWindowUsuario" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                _iDGadgetWindowUsuario = value;
                OnPropertyChanged("IDGadgetWindowUsuario");
            }
        }
    }
    private string _nombre;

    [DataMember]
    public string Nombre
    {
        get
        {
            return _nombre;
        }
        set
        {
            // Strings compare by value here, so reassigning equal text records nothing and does
            // not mark the object Modified.
            if (_nombre != value)
            {
                ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                _nombre = value;
                OnPropertyChanged("Nombre");
            }
        }
    }
    private int _numero;

    [DataMember]
    public int Numero
    {
        get
        {
            return _numero;
        }
        set
        {
            if (_numero != value)
            {
                ChangeTracker.RecordOriginalValue("Numero", _numero);
                _numero = value;
                OnPropertyChanged("Numero");
            }
        }
    }
    private string _layout;

    [DataMember]
    public string Layout
    {
        get
        {
            return _layout;
        }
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
    private long _iDUsuario;

    [DataMember]
    public long IDUsuario
    {
        get
        {
            return _iDUsuario;
        }
        set
        {
            if (_iDUsuario != value)
            {
                // The old value is recorded before the navigation check, so the tracker keeps the
                // owner key as it was before this change.
                ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                if (!IsDeserializing)
                {
                    // Drops a loaded Usuario whose key no longer matches, so the reference and the
                    // foreign key cannot disagree. Setting Usuario to null runs FixupUsuario,
                    // which removes this window from the old user's GadgetWindows and leaves
                    // IDUsuario untouched.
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
    private Nullable<long> _iDImagenMenu;

    [DataMember]
    public Nullable<long> IDImagenMenu
    {
        get
        {
            return _iDImagenMenu;
        }
        set
        {
            if (_iDImagenMenu != value)
            {
                ChangeTracker.RecordOriginalValue("IDImagenMenu", _iDImagenMenu);
                if (!IsDeserializing)
                {
                    // Clearing ImagenMenu runs FixupImagenMenu, which sets IDImagenMenu to null
                    // through this same setter. The outer assignment below then stores the new
                    // value. For example, changing 5 to 7 while the image has ID 5 clears the
                    // image, briefly writes null, and ends at 7.
                    if (ImagenMenu != null && ImagenMenu.IDImagen != value)
                    {
                        ImagenMenu = null;
                    }
                }
                _iDImagenMenu = value;
                OnPropertyChanged("IDImagenMenu");
            }
        }
    }
    private long _usrCreacion;

    [DataMember]
    public long UsrCreacion
    {
        get
        {
            return _usrCreacion;
        }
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
    private DateTime _fechaCreacion;

    [DataMember]
    public DateTime FechaCreacion
    {
        get
        {
            return _fechaCreacion;
        }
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
        get
        {
            return _usrModificacion;
        }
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
    private Nullable<DateTime> _fechaModificacion;

    [DataMember]
    public Nullable<DateTime> FechaModificacion
    {
        get
        {
            return _fechaModificacion;
        }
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
    private byte[] _rowVersion;

    [DataMember]
    public byte[] RowVersion
    {
        get
        {
            return _rowVersion;
        }
        set
        {
            // byte[] is compared by reference, so assigning a new array with the same bytes still
            // counts as a change.
            if (_rowVersion != value)
            {
                ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                _rowVersion = value;
                OnPropertyChanged("RowVersion");
            }
        }
    }

    #region Enumerable Properties

    private TrackableCollection<GadgetUsuario> _gadgetsUsuario;
    [DataMember]
    public TrackableCollection<GadgetUsuario> GadgetsUsuario
    {
        get
        {
            // The collection is created on first read and hooked to FixupGadgetsUsuario, so items
            // added before any explicit assignment still get fixed up.
            if (_gadgetsUsuario == null)
            {
                _gadgetsUsuario = new TrackableCollection<GadgetUsuario>();
                _gadgetsUsuario.CollectionChanged += FixupGadgetsUsuario;
            }
            return _gadgetsUsuario;
        }
        set
        {
            if (!ReferenceEquals(_gadgetsUsuario, value))
            {
                // The collection can be replaced only while tracking is off or during a manual
                // property set.
                if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                {
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                }
                // Cascade-delete subscriptions move from the old items to the new ones, so only
                // the current children follow this window into the Deleted state.
                if (_gadgetsUsuario != null)
                {
                    _gadgetsUsuario.CollectionChanged -= FixupGadgetsUsuario;
                    foreach (GadgetUsuario item in _gadgetsUsuario)
                    {
                        ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                }
                _gadgetsUsuario = value;
                if (_gadgetsUsuario != null)
                {
                    _gadgetsUsuario.CollectionChanged += FixupGadgetsUsuario;
                    foreach (GadgetUsuario item in _gadgetsUsuario)
                    {
                        ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                }
                if (!ChangeTracker.ManualPropertySet)
                    OnNavigationPropertyChanged("GadgetsUsuario");
            }
        }
    }

    #endregion

    #region Parent Properties
    private Imagen _imagenMenu;
    [DataMember]
    public Imagen ImagenMenu
    {
        get
        {
            return _imagenMenu;
        }
        set
        {
            if (!ReferenceEquals(_imagenMenu, value))
            {
                Imagen previousValue = null;
                // During a manual property set, the reference is stored without fixup or
                // notification, so previousValue is captured only when the fixup will use it.
                if (!ChangeTracker.ManualPropertySet)
                   previousValue = _imagenMenu;
                _imagenMenu = value;
                if (!ChangeTracker.ManualPropertySet)
                {
                    FixupImagenMenu(previousValue);
                    OnNavigationPropertyChanged("ImagenMenu");
                }
            }
        }
    }
    private Usuario _usuario;
    [DataMember]
    public Usuario Usuario
    {
        get
        {
            return _usuario;
        }
        set
        {
            if (!ReferenceEquals(_usuario, value))
            {
                Usuario previousValue = null;
                if (!ChangeTracker.ManualPropertySet)
                   previousValue = _usuario;
                _usuario = value;
                if (!ChangeTracker.ManualPropertySet)
                {
                    FixupUsuario(previousValue);
                    OnNavigationPropertyChanged("Usuario");
                }
            }
        }
    }
    #endregion

    #region INotifyPropertyChanged

    protected virtual void OnPropertyChanged(String propertyName)
    {
        // Added and Deleted are kept as they are, because an Added object still needs inserting
        // and a Deleted one stays deleted. Any other state becomes Modified.
        // OnNavigationPropertyChanged only notifies and never touches the state.
        if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
        {
            ChangeTracker.State = ObjectState.Modified;
        }
        if (_propertyChanged != null)
        {
            _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    
    protected virtual void OnNavigationPropertyChanged(String propertyName)
    {
        if (_propertyChanged != null)
        {
            _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    private event PropertyChangedEventHandler _propertyChanged;
    /// <summary>
    /// The event is implemented explicitly, so subscribers must go through the
    /// INotifyPropertyChanged interface.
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

    #region ChangeTracking
    private ObjectChangeTracker _changeTracker;
    [DataMember]
    public ObjectChangeTracker ChangeTracker
    {
        get
        {
            // The tracker is created on first access, so every setter that reads ChangeTracker
            // ensures one exists.
            if (_changeTracker == null)
            {
                _changeTracker = new ObjectChangeTracker();
                _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
            return _changeTracker;
        }
        set
        {
            // HandleObjectStateChanging is moved to the new tracker, so only the current tracker
            // can trigger ClearNavigationProperties.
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
    #endregion ChangeTracking

    #region ChangeTrackingMembers

    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
    {
        // When this window becomes Deleted, its children and both parent references are cleared,
        // and the parent setters run their fixups to remove it from the parents' collections.
        if (e.NewState == ObjectState.Deleted)
        {
            ClearNavigationProperties();
        }
    }

    // This entity type is the dependent end in at least one association that performs cascade deletes.
    // This event handler will process notifications that occur when the principal end is deleted.
    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    {
        // Reacts only to a transition to Deleted. Other state changes of the principal are
        // ignored.
        if (e.NewState == ObjectState.Deleted)
        {
            this.MarkAsDeleted();
        }
    }
    /// <summary>
    /// Set only by the serialization callbacks below. The fixups and the key setters check it so
    /// that a graph arriving from the serializer is taken as it is.
    /// </summary>
    protected bool IsDeserializing { get; private set; }

    [OnDeserializing()]
    public void OnDeserializingMethod(StreamingContext context)
    {
        IsDeserializing = true;
    }

    [OnDeserialized()]
    public void OnDeserializedMethod(StreamingContext context)
    {
        IsDeserializing = false;
        // Tracking is enabled after deserialization, so edits made after a round trip are
        // recorded.
        ChangeTracker.ChangeTrackingEnabled = true;
    }

    protected virtual void ClearNavigationProperties()
    {
        GadgetsUsuario.Clear();
        this.ImagenMenu = null;
        this.Usuario = null;
    }

    #endregion

    #region Association Fixup


    /// <summary>
    /// Removes this window from the previous image's collection, adds it to the new image's
    /// collection if it is not already there, and copies the image key. When the image is cleared
    /// and skipKeys is false, IDImagenMenu becomes null. The property setter always passes the
    /// default.
    /// </summary>
    private void FixupImagenMenu(Imagen previousValue, bool skipKeys = false)
    {
        if (IsDeserializing)
        {
            return;
        }
    
        if (previousValue != null && previousValue.GadgetWindowsUsuarios.Contains(this))
        {
            previousValue.GadgetWindowsUsuarios.Remove(this);
        }
    
        if (ImagenMenu != null)
        {
            if (!ImagenMenu.GadgetWindowsUsuarios.Contains(this))
            {
                ImagenMenu.GadgetWindowsUsuarios.Add(this);
            }
            IDImagenMenu = ImagenMenu.IDImagen;
        }
        else if (!skipKeys)
        {
            IDImagenMenu = null;
        }
    
        if (ChangeTracker.ChangeTrackingEnabled)
        {
            // If the recorded original is the very reference now set, the entry is removed, so
            // that going A to B and back to A leaves no pending change. Otherwise the previous
            // reference is recorded.
            if (ChangeTracker.OriginalValues.ContainsKey("ImagenMenu")
                && ChangeTracker.OriginalValues["ImagenMenu"] == ImagenMenu)
            {
                ChangeTracker.OriginalValues.Remove("ImagenMenu");
            }
            else
            {
                ChangeTracker.RecordOriginalValue("ImagenMenu", previousValue);
            }
            // The new parent is made to start tracking, so its own changes join the tracked graph.
            if (ImagenMenu != null && !ImagenMenu.ChangeTracker.ChangeTrackingEnabled)
            {
                ImagenMenu.StartTracking();
            }
        }
    }
    
    /// <summary>
    /// Works like FixupImagenMenu, except that clearing Usuario leaves IDUsuario unchanged because
    /// the key is a non-nullable long.
    /// </summary>
    private void FixupUsuario(Usuario previousValue)
    {
        if (IsDeserializing)
        {
            return;
        }
    
        if (previousValue != null && previousValue.GadgetWindows.Contains(this))
        {
            previousValue.GadgetWindows.Remove(this);
        }
    
        if (Usuario != null)
        {
            if (!Usuario.GadgetWindows.Contains(this))
            {
                Usuario.GadgetWindows.Add(this);
            }
            IDUsuario = Usuario.IDUsuario;
        }
    
        if (ChangeTracker.ChangeTrackingEnabled)
        {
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
    
    private void FixupGadgetsUsuario(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (IsDeserializing)
        {
            return;
        }
        if (e.NewItems != null)
        {
            foreach (GadgetUsuario item in e.NewItems)
            {
                // Points each added child at this window. The child is made to start tracking and
                // the addition is recorded only while this object tracks changes.
                item.GadgetWindow = this;
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    if (! item.ChangeTracker.ChangeTrackingEnabled)
                    {
                        item.StartTracking();
                    }
                    ChangeTracker.RecordAdditionToCollectionProperties("GadgetsUsuario", item);
                }
                // The child's HandleCascadeDelete is subscribed to this tracker, so deleting the
                // window marks each child as Deleted.
                ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
            }
        }
        
        if (e.OldItems != null)
        {
            foreach (GadgetUsuario item in e.OldItems)
            {
                // A removed child is detached only if it still points here, so a child already
                // moved to another window keeps its new parent.
                if (ReferenceEquals(item.GadgetWindow, this))
                {
                    item.GadgetWindow = null;
                }
                if (ChangeTracker.ChangeTrackingEnabled)
                {
                    ChangeTracker.RecordRemovalFromCollectionProperties("GadgetsUsuario", item);
                }
                ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
            }
        }
    }

    #endregion

    public override int GetHashCode()
    {
        // A positive ID is cast to int, so ID 42 gives 42. An ID of zero or less falls back to the
        // reference-based hash.
        return ID > 0 ? (int)ID : base.GetHashCode();
    }

    /// <summary>
    /// Normalises and then checks the object. Nombre goes through TrimOrEmpty and a null Layout
    /// becomes "". Both go through the setters, so a real change records an original value and can
    /// mark the object Modified.
    /// </summary>
    public void Validate()
    {
        Nombre          = Nombre.TrimOrEmpty();
        Layout          = Layout ?? "";

        // Throws if Nombre is empty after normalising.
        if(string.IsNullOrEmpty(Nombre))
            throw new InvalidPropertyValueException(this, "Nombre");
        // Requires an owner given either by key or by reference. For example, IDUsuario 0 with
        // Usuario set passes, because FixupUsuario copied the user's key when the reference was
        // assigned.
        if(IDUsuario==0 && Usuario == null)
            throw new InvalidPropertyValueException(this, "Usuario");

    }
    
    public List<UniqueConstraint> GetUniqueKeyProperties()
    {
        // No unique constraints are declared for this entity, so callers receive null rather than
        // an empty list.
        return null;
    }
    
    /// <summary>
    /// Copies the scalar fields only, through the destination's setters. Navigation properties and
    /// GadgetsUsuario are not copied, and the RowVersion array is shared rather than duplicated.
    /// </summary>
    public void CopyTo(GadgetWindowUsuario destino)
    {
        destino.FechaCreacion = FechaCreacion;
        destino.FechaModificacion = FechaModificacion;
        // Throws if destino is tracked and not Added with a different key, under the rule enforced
        // in the IDGadgetWindowUsuario setter.
        destino.IDGadgetWindowUsuario = IDGadgetWindowUsuario;
        destino.IDImagenMenu = IDImagenMenu;
        // If destino has a loaded Usuario with another key, its setter drops that reference.
        destino.IDUsuario = IDUsuario;
        destino.Layout = Layout;
        destino.Nombre = Nombre;
        destino.Numero = Numero;
        destino.RowVersion = RowVersion;
        destino.UsrCreacion = UsrCreacion;
        destino.UsrModificacion = UsrModificacion;
    }

}
}
