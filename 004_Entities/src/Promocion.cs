/*
 * Defines a promotion or commission rule entity with self-tracking changes that can be sent
 * through a data contract serializer. Each scalar setter records the old value in the change
 * tracker and raises a property change, which moves the object to Modified. The navigation setters
 * and the collection-changed handlers keep both sides of each link in step: the owning company's
 * Promociones list, and each child's back-reference to this promotion. While deserialization runs,
 * IsDeserializing is set, and this fixup is skipped until OnDeserialized turns tracking on. Helper
 * members add enum views of the stored type codes, parse the stored colour text, check required
 * texts, and expose the rule texts through IPromoRule.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using Brilania.PromocionesCommons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference keeps object identity when the graph is serialized, so the cycle from this
    /// promotion to its company and back to its Promociones list is written once rather than
    /// repeated. The KnownType entries let the serializer accept the related entity types reached
    /// through the navigation members.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PromocionEnGrupo))]
    [KnownType(typeof(PromocionAplicada))]
    [KnownType(typeof(Empresa))]
    public class Promocion : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, IPromoRule
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the key. The empty setter throws away any assignment, so the value
        /// always comes from the IDPromocion backing field.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDPromocion; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDPromocion"; }
        }

        /// <summary>
        /// The property name is fixed text, matching the static version above. The empty setter
        /// makes assignments do nothing.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDPromocion"; }
            private set { }
        }

        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }

        /// <summary>
        /// The key setter records no original value. When tracking is on, a change is allowed only
        /// for an object in the Added state; any other tracked state throws.
        /// </summary>
        [DataMember]
        public long IDPromocion
        {
            get { return _iDPromocion; }
            set
            {
                // Assigning the same value does nothing, so it can't throw even on a tracked
                // object that isn't in the Added state.
                if (_iDPromocion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDPromocion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDPromocion = value;
                    OnPropertyChanged("IDPromocion");
                }
            }
        }
        private long _iDPromocion;

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // The old value is recorded before the field changes, so the tracker keeps
                    // what the field held before this assignment.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;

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
        private string _descripcion;

        [DataMember]
        public bool Habilitada
        {
            get { return _habilitada; }
            set
            {
                if (_habilitada != value)
                {
                    ChangeTracker.RecordOriginalValue("Habilitada", _habilitada);
                    _habilitada = value;
                    OnPropertyChanged("Habilitada");
                }
            }
        }
        private bool _habilitada;

        [DataMember]
        public string MensajePantalla
        {
            get { return _mensajePantalla; }
            set
            {
                if (_mensajePantalla != value)
                {
                    ChangeTracker.RecordOriginalValue("MensajePantalla", _mensajePantalla);
                    _mensajePantalla = value;
                    OnPropertyChanged("MensajePantalla");
                }
            }
        }
        private string _mensajePantalla;

        [DataMember]
        public string TextoAccion
        {
            get { return _textoAccion; }
            set
            {
                if (_textoAccion != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoAccion", _textoAccion);
                    _textoAccion = value;
                    OnPropertyChanged("TextoAccion");
                }
            }
        }
        private string _textoAccion;

        [DataMember]
        public string TextoCADA
        {
            get { return _textoCADA; }
            set
            {
                if (_textoCADA != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoCADA", _textoCADA);
                    _textoCADA = value;
                    OnPropertyChanged("TextoCADA");
                }
            }
        }
        private string _textoCADA;

        [DataMember]
        public string TextoCondicion
        {
            get { return _textoCondicion; }
            set
            {
                if (_textoCondicion != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoCondicion", _textoCondicion);
                    _textoCondicion = value;
                    OnPropertyChanged("TextoCondicion");
                }
            }
        }
        private string _textoCondicion;

        /// <summary>
        /// Raw numeric rule type. TipoPromocion and TipoComision both read and write this same
        /// field through casts.
        /// </summary>
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }
        private int _tTipo;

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

        /// <summary>
        /// Nullable audit fields. Comparing with != on Nullable treats null and any value as
        /// different, so going from null to 5 still records null as the original.
        /// </summary>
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
        /// The array is compared by reference, not by content. A new array with the same bytes
        /// still counts as a change and marks the object Modified.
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

        /// <summary>
        /// The foreign key setter checks the loaded company. If it points at a different company,
        /// the company link is cleared, so the key and the reference never disagree after an
        /// ordinary assignment.
        /// </summary>
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // This check is skipped during deserialization, because the key and the
                    // company can arrive in either order and the pairing is not yet final.
                    if (!IsDeserializing)
                    {
                        if (Empresa != null && Empresa.IDEmpresa != value)
                        {
                            // This goes through the Empresa setter, so FixupEmpresa removes this
                            // promotion from the old company's list and records the old reference.
                            Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;

        [DataMember]
        public string Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    ChangeTracker.RecordOriginalValue("Color", _color);
                    _color = value;
                    OnPropertyChanged("Color");
                }
            }
        }
        private string _color;

        /// <summary>
        /// A second numeric type code, separate from tTipo. It is part of the unique key and
        /// decides whether TextoAccion is required in Validate.
        /// </summary>
        [DataMember]
        public int tTipoPromocionComision
        {
            get { return _tTipoPromocionComision; }
            set
            {
                if (_tTipoPromocionComision != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoPromocionComision", _tTipoPromocionComision);
                    _tTipoPromocionComision = value;
                    OnPropertyChanged("tTipoPromocionComision");
                }
            }
        }
        private int _tTipoPromocionComision;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The collection is created on first read and hooked to FixupPromocionesEnGrupo, so items
        /// added to a fresh collection get their back-reference set.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionEnGrupo> PromocionesEnGrupo
        {
            get
            {
                if (_promocionesEnGrupo == null)
                {
                    _promocionesEnGrupo = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesEnGrupo.CollectionChanged += FixupPromocionesEnGrupo;
                }
                return _promocionesEnGrupo;
            }
            set
            {
                // Setting the same instance again does nothing. A new instance is refused while
                // tracking is on, unless the tracker is in manual mode.
                if (!ReferenceEquals(_promocionesEnGrupo, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so changes to the
                    // old collection no longer reach this promotion.
                    if (_promocionesEnGrupo != null)
                    {
                        _promocionesEnGrupo.CollectionChanged -= FixupPromocionesEnGrupo;
                    }
                    _promocionesEnGrupo = value;
                    if (_promocionesEnGrupo != null)
                    {
                        _promocionesEnGrupo.CollectionChanged += FixupPromocionesEnGrupo;
                    }
                    // In manual mode no notification is raised, matching the way the Empresa
                    // setter skips fixup and notification then.
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PromocionesEnGrupo");
                }
            }
        }
        private TrackableCollection<PromocionEnGrupo> _promocionesEnGrupo;

        /// <summary>
        /// Works like PromocionesEnGrupo: created on first read, and its changes go through
        /// FixupPromocionesAplicadas.
        /// </summary>
        [DataMember]
        public TrackableCollection<PromocionAplicada> PromocionesAplicadas
        {
            get
            {
                if (_promocionesAplicadas == null)
                {
                    _promocionesAplicadas = new TrackableCollection<PromocionAplicada>();
                    _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                }
                return _promocionesAplicadas;
            }
            set
            {
                if (!ReferenceEquals(_promocionesAplicadas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_promocionesAplicadas != null)
                    {
                        _promocionesAplicadas.CollectionChanged -= FixupPromocionesAplicadas;
                    }
                    _promocionesAplicadas = value;
                    if (_promocionesAplicadas != null)
                    {
                        _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("PromocionesAplicadas");
                }
            }
        }
        private TrackableCollection<PromocionAplicada> _promocionesAplicadas;

        /// <summary>
        /// The previous company is kept only outside manual mode, because only then does
        /// FixupEmpresa run to unlink it and record it as the original value.
        /// </summary>
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    Empresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Raises the change event and sets the state. Added and Deleted stay as they are, since an
        /// unsaved or deleted object must not become Modified. Any other state becomes Modified,
        /// whether or not tracking is enabled.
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
        /// Navigation changes only notify listeners and leave the object state alone. Relationship
        /// changes are recorded separately in FixupEmpresa and in the collection handlers.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation. Subscribers must go through INotifyPropertyChanged,
        /// and the handlers are stored in the private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first access and hooked to HandleObjectStateChanging. Every property setter
        /// reads this, so the constructor's assignment to Habilitada already creates the tracker.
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
            // Replacing the tracker moves the state-change subscription to the new tracker, so
            // deletion still clears the navigation properties.
            set
            {
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// When this object becomes Deleted, its links are cut first, so no related entity keeps
        /// pointing at a deleted promotion.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's state change: when that object moves to Deleted, this
        /// promotion is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before it fills in the members. The flag makes the setters and
        /// fixup handlers skip relationship work on a half-built graph.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Once deserialization finishes, the flag is cleared and tracking is turned on, so edits
        /// made after the object is received are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clearing the collections goes through their change handlers, and setting Empresa to null
        /// goes through FixupEmpresa, so the back-references and the company's list are updated as
        /// well.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PromocionesEnGrupo.Clear();
            PromocionesAplicadas.Clear();
            Empresa = null;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps both sides of the company link in step and updates the change record. It runs only
        /// from the Empresa setter, outside manual mode.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check keeps removal harmless when the old company's list no longer
            // holds this promotion.
            if (previousValue != null && previousValue.Promociones.Contains(this))
            {
                previousValue.Promociones.Remove(this);
            }

            if (Empresa != null)
            {
                // The Contains check stops duplicates. The company's list may already hold this
                // promotion, for example when the link was made from that side.
                if (!Empresa.Promociones.Contains(this))
                {
                    Empresa.Promociones.Add(this);
                }

                // This assignment passes through the IDEmpresa setter. The company already matches
                // the value, so the setter does not clear the link again.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new company is the same one first recorded, the change has been undone,
                // and the original-value entry is dropped instead of keeping a change that no
                // longer exists.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                // A company attached to a tracked promotion starts tracking too, so its own later
                // changes are recorded.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles changes to PromocionesEnGrupo. Each added item is pointed at this promotion and,
        /// when tracking is on, started and recorded as added. Each removed item is released and
        /// recorded as removed.
        /// </summary>
        private void FixupPromocionesEnGrupo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    item.Promocion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesEnGrupo", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    // The back-reference is cleared only while it still points here. An item
                    // already moved to another promotion keeps its new owner.
                    if (ReferenceEquals(item.Promocion, this))
                    {
                        item.Promocion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesEnGrupo", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same logic as FixupPromocionesEnGrupo, applied to PromocionesAplicadas. Additions are
        /// recorded only while this promotion is tracking.
        /// </summary>
        private void FixupPromocionesAplicadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PromocionAplicada item in e.NewItems)
                {
                    item.Promocion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PromocionAplicada item in e.OldItems)
                {
                    if (ReferenceEquals(item.Promocion, this))
                    {
                        item.Promocion = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// New promotions start enabled. The assignment goes through the Habilitada setter, so the
        /// change tracker is created and the change is recorded.
        /// </summary>
        public Promocion()
        {
            Habilitada = true;
        }

        /// <summary>
        /// TipoPromocion and TipoComision are two enum views of the same tTipo value. Setting one
        /// changes what the other returns, and the cast does not check that the number is a defined
        /// value of either enum.
        /// </summary>
        public TipoReglaPromocion TipoPromocion
        {
            get { return (TipoReglaPromocion)tTipo; }
            set { tTipo = (int)value; }
        }

        public TipoReglaComision TipoComision
        {
            get { return (TipoReglaComision)tTipo; }
            set { tTipo = (int)value; }
        }


        public TipoPromocionComision TipoPromocionComision
        {
            get { return (TipoPromocionComision)tTipoPromocionComision; }
            set { tTipoPromocionComision = (int)value; }
        }


        /// <summary>
        /// The colour is stored as numbers separated by semicolons. Three parts are read as R;G;B
        /// and four as A;R;G;B. For example, "255;10;20;30" gives A=255, R=10, G=20, B=30. Empty
        /// text or any other number of parts gives black. A part that is not a number from 0 to 255
        /// makes Byte.Parse throw.
        /// </summary>
        public Color RealColor
        {
            get
            {
                if (!StringUtils.IsNullOrWhiteSpace(Color))
                {
                    // RemoveEmptyEntries means "10;;20;30" splits into three parts and is read as
                    // RGB.
                    var s = Color.Split(new String[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    if (s.Length == 3)
                        return System.Windows.Media.Color.FromRgb(Byte.Parse(s[0]), Byte.Parse(s[1]), Byte.Parse(s[2]));
                    if (s.Length == 4)
                        return System.Windows.Media.Color.FromArgb(Byte.Parse(s[0]), Byte.Parse(s[1]), Byte.Parse(s[2]), Byte.Parse(s[3]));
                }
                return Colors.Black;
            }
            set
            {
                // Always writes four parts in A;R;G;B order, so a value set here is read back
                // through the FromArgb branch.
                Color = value.A + ";" + value.R + ";" + value.G + ";" + value.B;
            }
        }

        /// <summary>
        /// A single uniqueness rule built from Nombre and tTipoPromocionComision together, so the
        /// same name can appear once for each type code.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>()
            {
                new UniqueConstraint<Promocion>(null,
                    x => x.Nombre, x => x.tTipoPromocionComision
                )
            };
        }

        /// <summary>
        /// Trims the text fields before checking them, so the checks see the trimmed values. Each
        /// assignment goes through its setter, so a trim that changes a value also records the
        /// original and marks the object Modified.
        /// </summary>
        public void Validate()
        {
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            Descripcion = StringUtils.TrimOrEmpty(Descripcion);
            MensajePantalla = StringUtils.TrimOrEmpty(MensajePantalla);
            TextoAccion = StringUtils.TrimOrEmpty(TextoAccion);
            TextoCADA = StringUtils.TrimOrEmpty(TextoCADA);
            TextoCondicion = StringUtils.TrimOrEmpty(TextoCondicion);

            // The checks run in order, and the first field that fails is reported in the
            // exception.
            if (String.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            if (String.IsNullOrEmpty(Descripcion))
                throw new InvalidPropertyValueException(this, "Descripcion");
            // MensajePantalla and TextoCADA are optional, but they are set to empty text when
            // null, so they are never null after validation passes.
            if (MensajePantalla == null)
                MensajePantalla = "";
            // TextoAccion is required only when the type code is Promocion. Other codes accept
            // empty action text.
            if (String.IsNullOrEmpty(TextoAccion) && TipoPromocionComision == TipoPromocionComision.Promocion)
                throw new InvalidPropertyValueException(this, "TextoAccion");
            if (String.IsNullOrEmpty(TextoCondicion))
                throw new InvalidPropertyValueException(this, "TextoCondicion");
            if (TextoCADA == null)
                TextoCADA = "";
        }


        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Saved entities hash by their key, cast to int, which keeps the low 32 bits in the
        /// default unchecked context. For example, an ID of 4294967297 gives 1. An entity whose key
        /// is zero or negative uses the reference-based default hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }


        /// <summary>
        /// Returns the name as stored, which can be null before Validate has run.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        #region IPromoRule

        /// <summary>
        /// The IPromoRule members pass the stored rule texts through unchanged: condition, for-each
        /// and action.
        /// </summary>
        public string ConditionText
        {
            get { return this.TextoCondicion; }
        }

        public string ForEachText
        {
            get { return this.TextoCADA; }
        }

        public string ActionText
        {
            get { return this.TextoAccion; }
        }

        #endregion
    }
}
