/*
 * Represents one reprint of a document as a self-tracking entity: it holds the printed series and
 * number, the copy (Via), the reason, the POS and audit fields. Each scalar setter passes the old
 * value to the ChangeTracker and calls OnPropertyChanged, which marks the entity Modified unless
 * it is Added or Deleted. Foreign-key setters drop a loaded reference whose key no longer matches.
 * Navigation setters run a Fixup method that keeps the inverse collection on Documento,
 * MotivoReimpresionDocumento or POS in step, copies the related key into the foreign-key property
 * and records the original reference. While a serializer fills the object, IsDeserializing turns
 * all fixup off, and tracking is enabled once it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using MileLio.Entities;
using MileLio.Commons;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;

namespace MileLio.Entities
{
    /// <summary>
    /// No Metadata documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(MotivoReimpresionDocumento))]
    [KnownType(typeof(POS))]
    public class ReimpresionDocumento : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Reads the same backing field as IDReimpresionDocumento; the empty setter discards any
        /// value assigned to it, including one from the serializer.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDReimpresionDocumento; }
            private set { }
        }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDReimpresionDocumento"; } }
        /// <summary>
        /// The empty private setters on these instance mirrors discard any assignment, so they
        /// always return the constants given by their static counterparts.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDReimpresionDocumento"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
        [DataMember]
        public long IDReimpresionDocumento
        {
            get
            {
                return _iDReimpresionDocumento;
            }
            set
            {
                // Assigning the current value is a no-op, so no event is raised and the state does
                // not change.
                if (_iDReimpresionDocumento != value)
                {
                    // Once tracking is on, the key can be changed only in the Added state; for
                    // example, an entity loaded as Unchanged with key 10 throws here if it is
                    // given 11.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDReimpresionDocumento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
    				_iDReimpresionDocumento = value;
                    OnPropertyChanged("IDReimpresionDocumento");
                }
            }
        }
        private long _iDReimpresionDocumento;
    
        [DataMember]
        public DateTime FechaHora
        {
            get
            {
                return _fechaHora;
            }
            set
            {
                if (_fechaHora != value)
                {
                    // The old value goes to the tracker before the field is overwritten, and every
                    // scalar setter below follows this same order.
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }
        private DateTime _fechaHora;
    
        [DataMember]
        public string SeriePreImpOriginal
        {
            get
            {
                return _seriePreImpOriginal;
            }
            set
            {
                if (_seriePreImpOriginal != value)
                {
                    ChangeTracker.RecordOriginalValue("SeriePreImpOriginal", _seriePreImpOriginal);
                    _seriePreImpOriginal = value;
                    OnPropertyChanged("SeriePreImpOriginal");
                }
            }
        }
        private string _seriePreImpOriginal;
    
        [DataMember]
        public long NumeroPreImpOriginal
        {
            get
            {
                return _numeroPreImpOriginal;
            }
            set
            {
                if (_numeroPreImpOriginal != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImpOriginal", _numeroPreImpOriginal);
                    _numeroPreImpOriginal = value;
                    OnPropertyChanged("NumeroPreImpOriginal");
                }
            }
        }
        private long _numeroPreImpOriginal;
    
        [DataMember]
        public long IDMotivo
        {
            get
            {
                return _iDMotivo;
            }
            set
            {
                if (_iDMotivo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMotivo", _iDMotivo);
                    // If the loaded Motivo has IDMotivoReimpDoc 5 and IDMotivo is set to 7, the
                    // reference is cleared, FixupMotivo removes this entity from that motive's
                    // collection, and IDMotivo ends as 7. The check is skipped while
                    // deserializing, when the reference and the key can arrive in either order.
                    if (!IsDeserializing)
                    {
                        if (Motivo != null && Motivo.IDMotivoReimpDoc != value)
                        {
                            Motivo = null;
                        }
                    }
                    _iDMotivo = value;
                    OnPropertyChanged("IDMotivo");
                }
            }
        }
        private long _iDMotivo;
    
        [DataMember]
        public long IDDocumento
        {
            get
            {
                return _iDDocumento;
            }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDMotivo: a loaded Documento whose IDDocumento differs
                        // from the new value is detached before the key is stored.
                        if (Documento != null && Documento.IDDocumento != value)
                        {
                            Documento = null;
                        }
                    }
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
        private long _iDDocumento;
    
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
        private long _usrCreacion;
    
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
        private DateTime _fechaCreacion;
    
        /// <summary>
        /// Lifted comparison on a nullable: null against null counts as equal, and null against any
        /// value counts as a change.
        /// </summary>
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
        private Nullable<long> _usrModificacion;
    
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
        private Nullable<DateTime> _fechaModificacion;
    
        /// <summary>
        /// Lifted double comparison, so assigning NaN when the field already holds NaN still counts
        /// as a change, because NaN != NaN is true.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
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
            get
            {
                return _dato2;
            }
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
            get
            {
                return _dato3;
            }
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
            get
            {
                return _dato4;
            }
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
            get
            {
                return _dato5;
            }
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
            get
            {
                return _dato6;
            }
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
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Arrays are compared by reference, so assigning a new array with identical bytes
                // still records an original value and marks the entity Modified.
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
        public string Comentario
        {
            get
            {
                return _comentario;
            }
            set
            {
                if (_comentario != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentario", _comentario);
                    _comentario = value;
                    OnPropertyChanged("Comentario");
                }
            }
        }
        private string _comentario;
    
        /// <summary>
        /// Part of the unique key built in GetUniqueKeyProperties together with SeriePreImpOriginal
        /// and NumeroPreImpOriginal.
        /// </summary>
        [DataMember]
        public int Via
        {
            get
            {
                return _via;
            }
            set
            {
                if (_via != value)
                {
                    ChangeTracker.RecordOriginalValue("Via", _via);
                    _via = value;
                    OnPropertyChanged("Via");
                }
            }
        }
        private int _via;
    
        [DataMember]
        public long IDPos
        {
            get
            {
                return _iDPos;
            }
            set
            {
                if (_iDPos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPos", _iDPos);
                    if (!IsDeserializing)
                    {
                        // Same rule as for IDMotivo, checked against POS.IDPOS.
                        if (POS != null && POS.IDPOS != value)
                        {
                            POS = null;
                        }
                    }
                    _iDPos = value;
                    OnPropertyChanged("IDPos");
                }
            }
        }
        private long _iDPos;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public Documento Documento
        {
            get
            {
                return _documento;
            }
            set
            {
                // Reference equality is used here, so an equal but distinct Documento instance
                // still counts as a change.
                if (!ReferenceEquals(_documento, value))
                {
                    Documento previousValue = null;
                    // With ManualPropertySet on, only the field is assigned: no inverse-collection
                    // update, no key copy, no original value and no event.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _documento;
                    }
                    _documento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDocumento(previousValue);
                        OnNavigationPropertyChanged("Documento");
                    }
                }
            }
        }
        private Documento _documento;
    
        [DataMember]
        public MotivoReimpresionDocumento Motivo
        {
            get
            {
                return _motivo;
            }
            set
            {
                if (!ReferenceEquals(_motivo, value))
                {
                    MotivoReimpresionDocumento previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _motivo;
                    }
                    _motivo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMotivo(previousValue);
                        OnNavigationPropertyChanged("Motivo");
                    }
                }
            }
        }
        private MotivoReimpresionDocumento _motivo;
    
        [DataMember]
        public POS POS
        {
            get
            {
                return _pOS;
            }
            set
            {
                if (!ReferenceEquals(_pOS, value))
                {
                    POS previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        previousValue = _pOS;
                    }
                    _pOS = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPOS(previousValue);
                        OnNavigationPropertyChanged("POS");
                    }
                }
            }
        }
        private POS _pOS;

        #endregion
        #region Change Tracking
    
        /// <summary>
        /// An Unchanged entity becomes Modified, while Added and Deleted keep their state. The
        /// event fires even when the state does not change.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName) {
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
        /// Unlike OnPropertyChanged, this leaves the state alone; the state changes only when the
        /// fixup writes the foreign-key property.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
    	/// <summary>
    	/// Implemented explicitly, so handlers can be attached only through an
    	/// INotifyPropertyChanged reference.
    	/// </summary>
    	event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
    	
    	[DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created lazily, so the first setter call on a fresh entity creates a tracker and
            // subscribes to its state changes.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The handler is moved from the old tracker to the new one, so only the current
            // tracker's state changes reach HandleObjectStateChanging. Assigning null is allowed,
            // and the next read then creates a fresh tracker.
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
        /// Moving to Deleted clears all three references through their setters, so the fixups
        /// remove this entity from each related object's collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    	
    	/// <summary>
    	/// Meant to be subscribed to another object's tracker; when that object moves to Deleted,
    	/// this entity is marked deleted as well.
    	/// </summary>
    	internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    	{
    		if (e.NewState == ObjectState.Deleted)
    		{
                this.MarkAsDeleted();
    		}
    	}
    	
    	/// <summary>
    	/// Set only by the serialization callbacks below; while it is true, the fixups return at
    	/// once and foreign-key setters keep their references.
    	/// </summary>
    	protected bool IsDeserializing { get; private set; }
    	
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
    	}
    
        /// <summary>
        /// Tracking is switched on only after every member has been read, so the values the
        /// serializer set are not recorded as changes. The fixups are not rerun here, so inverse
        /// collections come from the serialized data as is.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each assignment goes through its setter, so each runs its fixup and raises its
        /// navigation event in turn.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Documento = null;
            Motivo = null;
            POS = null;
        }

        #endregion
   
    	#region Association Fixup
    
        /// <summary>
        /// Keeps the link two-sided: this entity leaves the previous Documento's collection, joins
        /// the new one's, and takes its IDDocumento. Setting Documento to null removes this entity
        /// from the old collection but leaves IDDocumento unchanged.
        /// </summary>
        private void FixupDocumento(Documento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ReimpresionesDocumentos.Contains(this))
            {
                previousValue.ReimpresionesDocumentos.Remove(this);
            }
            if (Documento != null)
            {
                if (!Documento.ReimpresionesDocumentos.Contains(this))
                {
                    Documento.ReimpresionesDocumentos.Add(this);
                }
                // The keys already match at this point, so the IDDocumento setter does not clear
                // the reference. A new Documento with key 0 sets IDDocumento to 0, which Validate
                // still accepts because the reference is present.
                IDDocumento = Documento.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker stored A when Documento changed from A to B, then setting it back
                // to A finds the entry equal to the current value and removes it, so the reference
                // no longer counts as changed. Otherwise the previous value is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Documento") && (ChangeTracker.OriginalValues["Documento"] == Documento))
                {
                    ChangeTracker.OriginalValues.Remove("Documento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                }
                // A newly attached Documento that is not yet tracking starts tracking, so its
                // later changes are recorded too.
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled)
                {
                    Documento.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupDocumento, using the motive's ReimpresionesDocumento collection and
        /// IDMotivoReimpDoc as the key copied into IDMotivo.
        /// </summary>
        private void FixupMotivo(MotivoReimpresionDocumento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ReimpresionesDocumento.Contains(this))
            {
                previousValue.ReimpresionesDocumento.Remove(this);
            }
            if (Motivo != null)
            {
                if (!Motivo.ReimpresionesDocumento.Contains(this))
                {
                    Motivo.ReimpresionesDocumento.Add(this);
                }
                IDMotivo = Motivo.IDMotivoReimpDoc;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Motivo") && (ChangeTracker.OriginalValues["Motivo"] == Motivo))
                {
                    ChangeTracker.OriginalValues.Remove("Motivo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Motivo", previousValue);
                }
                if (Motivo != null && !Motivo.ChangeTracker.ChangeTrackingEnabled)
                {
                    Motivo.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupDocumento, using POS.ReimpresionesDocumentos and copying IDPOS into
        /// IDPos.
        /// </summary>
        private void FixupPOS(POS previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ReimpresionesDocumentos.Contains(this))
            {
                previousValue.ReimpresionesDocumentos.Remove(this);
            }
            if (POS != null)
            {
                if (!POS.ReimpresionesDocumentos.Contains(this))
                {
                    POS.ReimpresionesDocumentos.Add(this);
                }
                IDPos = POS.IDPOS;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("POS") && (ChangeTracker.OriginalValues["POS"] == POS))
                {
                    ChangeTracker.OriginalValues.Remove("POS");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                }
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled)
                {
                    POS.StartTracking();
                }
            }
        }

    	#endregion

        /// <summary>
        /// A positive ID is cast to int (for example, 42 gives 42), while an ID of zero or less
        /// falls back to the reference hash. The hash therefore changes when a key is assigned, so
        /// the entity should not sit in a hash-based collection across that change.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID > 0)
                return (int)this.ID;
            return base.GetHashCode();
        }

        #region Funciones override
        /// <summary>
        /// Normalizes Comentario through its setter, which records a change if the value differs.
        /// It then requires each of the motive and the document to be set either by key or by
        /// reference, checking Motivo first: IDMotivo 0 with Motivo null throws naming "Motivo".
        /// IDPos is not checked here.
        /// </summary>
        public void Validate()
        {
            this.Comentario = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.Comentario);

            if (this.IDMotivo == 0 && Motivo == null)
                throw new InvalidPropertyValueException(this, "Motivo");
            if (this.IDDocumento == 0 && Documento == null)
                throw new InvalidPropertyValueException(this, "Documento");
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var res = new List<UniqueConstraint>();
            // Declares that no two reprints may share the same combination of SeriePreImpOriginal,
            // NumeroPreImpOriginal and Via.
            res.Add(new UniqueConstraint<ReimpresionDocumento>(null, x => x.SeriePreImpOriginal, x => x.NumeroPreImpOriginal, x => x.Via));
            return res;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to STEntityExtensions.IsEntityEqual, so any change to it must
            // stay consistent with GetHashCode above.
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        public override string ToString()
        {
            // Uses the linked document's SerieYNroInterno when it is loaded; otherwise it returns
            // " @ " followed by FechaHora in the default format, even when only IDDocumento is
            // set.
            return Documento != null ? Documento.SerieYNroInterno : " @ " + FechaHora;
        }
        #endregion
    }
}
