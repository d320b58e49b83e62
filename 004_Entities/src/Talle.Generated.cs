/*
 * Defines a size entity: a required code, up to three value strings, an order number, audit and
 * extra data fields, a row version and a flag, plus three related collections. Every scalar setter
 * records the old value with the change tracker and goes through OnPropertyChanged, which marks
 * the entity Modified unless it is Added or Deleted. Each collection is created on first read and
 * wired to a fixup handler that keeps the related entity's reference back to this one in step and
 * records additions and removals while tracking is on. Deleting the entity empties its
 * collections, and CurvaTallesItems children subscribe to this entity's tracker so they follow it
 * into the Deleted state. Equality, sorting and the display name are all derived from the key,
 * Orden and the three values.
 */
namespace MileLio.Entities
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Runtime.Serialization;
	using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;

	[DataContract(IsReference = true)]
	[KnownType(typeof(CurvaTallesItem))]
	[KnownType(typeof(SKU))]
	[KnownType(typeof(TalleriaProducto))]
    public class Talle : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity, System.IComparable
    {
		#region Fields

		/// <summary>
		/// Backing field for both ID and IDTalle, so the two always read the same key.
		/// </summary>
		private long _iDTalle;
		private string _codigo;
		private string _valor1;
		private string _valor2;
		private string _valor3;
		private int _orden;
		private long _usrCreacion;
		private System.DateTime _fechaCreacion;
		private long? _usrModificacion;
		private System.Nullable<System.DateTime> _fechaModificacion;
		private double? _dato1;
		private double? _dato2;
		private double? _dato3;
		private string _dato4;
		private string _dato5;
		private string _dato6;
		private byte[] _rowVersion;
		private bool _borrado;
		private TrackableCollection<CurvaTallesItem> _curvaTallesItems;
		private TrackableCollection<SKU> _sKUs;
		private TrackableCollection<TalleriaProducto> _talleriasProducto;

		#endregion
		#region Primitive Properties

		/// <summary>
		/// Reads the same field as IDTalle; its setter ignores the assigned value, so the key can
		/// only be changed through IDTalle.
		/// </summary>
		[DataMember]
		public long ID
		{	
			get { return _iDTalle; }
			private set { }
		}
		/// <summary>
		/// Returns the name of the key property, which must match the IDTalle property below if
		/// either is renamed.
		/// </summary>
		[DataMember]		
		public static string StaticIDPropertyName
		{	
			get { return "IDTalle"; }
		}		
		[DataMember]		
		public string IDPropertyName
		{	
			get { return "IDTalle"; }
			private set { }
		}		
		/// <summary>
		/// True because the key is the single IDTalle value.
		/// </summary>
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
        [DataMember]
	    public long IDTalle
	    {
	        get { return _iDTalle; }
            set
            {
                // Comparing first means assigning the current value neither throws nor raises a
                // change.
                if (_iDTalle != value)
                {
                    // Once tracking is enabled, the key may change only while the entity is Added;
                    // for example a loaded entity in Unchanged state with IDTalle 5 throws when
                    // set to 6.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IDTalle" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalar setters, no original value is recorded for the key.
                    _iDTalle = value;
                    OnPropertyChanged("IDTalle");
                }
            }
        }
		[DataMember]
		public string Codigo
		{
			  get { return _codigo; }
			  set
			  {
					// Every scalar setter follows this order: act only on a real change, record
					// the old value before overwriting it (recording afterwards would store the
					// new one), then notify, which may switch the state to Modified.
					if (_codigo != value)
					{
						  ChangeTracker.RecordOriginalValue("Codigo", _codigo);
						  _codigo = value;
						  OnPropertyChanged("Codigo");
					}
			  }
		}
		[DataMember]
		public string Valor1
		{
			  get { return _valor1; }
			  set
			  {
					if (_valor1 != value)
					{
						  ChangeTracker.RecordOriginalValue("Valor1", _valor1);
						  _valor1 = value;
						  OnPropertyChanged("Valor1");
					}
			  }
		}
		[DataMember]
		public string Valor2
		{
			  get { return _valor2; }
			  set
			  {
					if (_valor2 != value)
					{
						  ChangeTracker.RecordOriginalValue("Valor2", _valor2);
						  _valor2 = value;
						  OnPropertyChanged("Valor2");
					}
			  }
		}
		[DataMember]
		public string Valor3
		{
			  get { return _valor3; }
			  set
			  {
					if (_valor3 != value)
					{
						  ChangeTracker.RecordOriginalValue("Valor3", _valor3);
						  _valor3 = value;
						  OnPropertyChanged("Valor3");
					}
			  }
		}
		/// <summary>
		/// Orden is the primary sort key used by CompareTo.
		/// </summary>
		[DataMember]
		public int Orden
		{
			  get { return _orden; }
			  set
			  {
					if (_orden != value)
					{
						  ChangeTracker.RecordOriginalValue("Orden", _orden);
						  _orden = value;
						  OnPropertyChanged("Orden");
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
		public System.Nullable<System.DateTime> FechaModificacion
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
		/// <summary>
		/// For a byte array the inequality test compares references, so assigning a new array with
		/// identical bytes still counts as a change and is recorded.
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

		#endregion
		#region Navigation Properties
		
		[DataMember]
		public TrackableCollection<CurvaTallesItem> CurvaTallesItems
		{
			get
			{
				// The getter never returns null; the fixup handler is attached once, when the
				// collection is first created.
				if (_curvaTallesItems == null)
				{
					_curvaTallesItems = new TrackableCollection<CurvaTallesItem>();
					_curvaTallesItems.CollectionChanged += FixupCurvaTallesItems;
				}
				return _curvaTallesItems;
			}
			set
			{
				// Replacing the whole collection is allowed only when tracking is off or
				// ManualPropertySet is on; the old items lose their cascade-delete subscription
				// and the new items gain it, so only items in the current collection follow this
				// entity into deletion.
				if (!ReferenceEquals(_curvaTallesItems, value))
				{
				    if (ChangeTracker.ChangeTrackingEnabled)
				    {
				        if (!ChangeTracker.ManualPropertySet)
				        {
				            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
				        }
				    }
				    if (_curvaTallesItems != null)
					{
						_curvaTallesItems.CollectionChanged -= FixupCurvaTallesItems;
						foreach (CurvaTallesItem item in _curvaTallesItems)
						{
							var localItem = item;
							ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
						}
					}
					_curvaTallesItems = value;
					if (_curvaTallesItems != null)
					{
						_curvaTallesItems.CollectionChanged += FixupCurvaTallesItems;
						foreach (CurvaTallesItem item in _curvaTallesItems)
						{
							var localItem = item;
							ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
						}
					}
					// Uses the navigation notification, which does not change the entity's state.
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CurvaTallesItems");
				}
			}
		}

		[DataMember]
		public TrackableCollection<SKU> SKUs
		{
			get
			{
				if (_sKUs == null)
				{
					_sKUs = new TrackableCollection<SKU>();
					_sKUs.CollectionChanged += FixupSKUs;
				}
				return _sKUs;
			}
			set
			{
				// Same rules as CurvaTallesItems, except that SKU items are never subscribed to
				// cascade deletes here.
				if (!ReferenceEquals(_sKUs, value))
				{
    				if (ChangeTracker.ChangeTrackingEnabled)
				    {
				        if (!ChangeTracker.ManualPropertySet)
				        {
				            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
				        }
				    }
				    if (_sKUs != null)
					{
						_sKUs.CollectionChanged -= FixupSKUs;
					}
					_sKUs = value;
					if (_sKUs != null)
					{
						_sKUs.CollectionChanged += FixupSKUs;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
				}
			}
		}

		[DataMember]
		public TrackableCollection<TalleriaProducto> TalleriasProducto
		{
			get
			{
				if (_talleriasProducto == null)
				{
					_talleriasProducto = new TrackableCollection<TalleriaProducto>();
					_talleriasProducto.CollectionChanged += FixupTalleriasProducto;
				}
				return _talleriasProducto;
			}
			set
			{
				if (!ReferenceEquals(_talleriasProducto, value))
				{
				    if (ChangeTracker.ChangeTrackingEnabled)
				    {
				        if (!ChangeTracker.ManualPropertySet)
				        {
				            throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
				        }
				    }
				    if (_talleriasProducto != null)
					{
						_talleriasProducto.CollectionChanged -= FixupTalleriasProducto;
					}
					_talleriasProducto = value;
					if (_talleriasProducto != null)
					{
						_talleriasProducto.CollectionChanged += FixupTalleriasProducto;
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TalleriasProducto");
				}
			}
		}

		#endregion
		#region ChangeTracking

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Exposed only through an explicit interface event, so subscribers must go through
		/// INotifyPropertyChanged.
		/// </summary>
		private PropertyChangedEventHandler _propertyChanged;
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

		protected virtual void OnPropertyChanged(String propertyName)
		{
			// Added and Deleted are left as they are so a property change cannot turn a new or
			// deleted entity into a Modified one.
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
		/// Raises the same event as OnPropertyChanged but never touches the tracker state.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region ObjectChangeTracker

		private ObjectChangeTracker _changeTracker;
		
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				// Created on first access with this entity's delete handler already attached, so
				// the handler is present from the start.
				if(_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// Moves the delete handler from the old tracker to the new one so exactly one
				// tracker drives ClearNavigationProperties.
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

		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// Only the transition into Deleted matters; it empties all three collections so the
			// deleted entity keeps no links to related entities.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		/// <summary>
		/// True between the OnDeserializing and OnDeserialized callbacks; the fixup handlers return
		/// early in that window, so filling the collections during deserialization neither rewrites
		/// back references nor records additions.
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
			// Tracking starts after deserialization, so from this point setters record original
			// values and collection fixups record changes.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		// This entity type is the dependent end in at least one association that performs cascade deletes.
		// This event handler will process notifications that occur when the principal end is deleted.
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			// Other state changes of the principal are ignored; only Deleted propagates to this
			// entity.
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}

		protected virtual void ClearNavigationProperties()
		{
			// Reading each property here creates the collection if it was still null before
			// clearing it.
			CurvaTallesItems.Clear();
			SKUs.Clear();
			TalleriasProducto.Clear();
		}

		#endregion

		#endregion
		#region Association Fixup

		private void FixupCurvaTallesItems(object sender, NotifyCollectionChangedEventArgs e)
		{
            // Skipped during deserialization, see IsDeserializing.
            if (IsDeserializing)
            {
                return;
            }

		    if (e.NewItems != null)
		    {
		        foreach (CurvaTallesItem item in e.NewItems)
		        {
					// Points each added item back at this entity so both ends of the link agree.
					item.Talle = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked child starts tracking before the addition is recorded, so
                        // its own later changes are recorded too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CurvaTallesItems", item);
                    }
					// Subscribed whether or not tracking is on, so the child is marked deleted
					// whenever this entity becomes Deleted.
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
		        }
		    }

		    if (e.OldItems != null)
		    {
		        foreach (CurvaTallesItem item in e.OldItems)
		        {
					// The back reference is cleared only if it still points here; an item already
					// assigned to another Talle keeps that reference.
					if (ReferenceEquals(item.Talle, this))
					{
						item.Talle = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CurvaTallesItems", item);
                        // Removing an item from this collection while tracking also deletes it,
                        // except items in the Added state, which are only detached.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
					// Ends the cascade link so a removed item no longer follows this entity into
					// deletion.
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
		        }
		    }
		}

		/// <summary>
		/// Works like FixupCurvaTallesItems, but a removed SKU is only detached and never marked
		/// deleted, and no cascade subscription is made.
		/// </summary>
		private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

		    if (e.NewItems != null)
		    {
		        foreach (SKU item in e.NewItems)
		        {
					item.Talle = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
		        }
		    }

		    if (e.OldItems != null)
		    {
		        foreach (SKU item in e.OldItems)
		        {
					if (ReferenceEquals(item.Talle, this))
					{
						item.Talle = null;
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
		        }
		    }
		}

		private void FixupTalleriasProducto(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

		    if (e.NewItems != null)
		    {
		        foreach (TalleriaProducto item in e.NewItems)
		        {
					// Both sides of this link are collections; the Contains checks keep each Talle
					// at most once in the other side's Talles list when adding and removing.
					if (!item.Talles.Contains(this))
					{
					    item.Talles.Add(this);
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TalleriasProducto", item);
                    }
		        }
		    }

		    if (e.OldItems != null)
		    {
		        foreach (TalleriaProducto item in e.OldItems)
		        {
					if (item.Talles.Contains(this))
					{
                    item.Talles.Remove(this);
					}
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TalleriasProducto", item);
                    }
		        }
		    }
		}

		#endregion
		
        #region Equals

        public override int GetHashCode()
        {
            // A positive key gives the hash directly, e.g. ID 42 hashes to 42.
            if (ID > 0)
            {
                return (int)ID;
            }

            // Without a key, the three values are combined with a multiplier of 31, null counting
            // as empty; unchecked lets the multiplication wrap instead of throwing.
            unchecked
            {
                return ((Valor1 ?? string.Empty).GetHashCode() * 31 + (Valor2 ?? string.Empty).GetHashCode()) * 31 + (Valor3 ?? string.Empty).GetHashCode();
            }
        }

        public override bool Equals(object o)
        {
            var ent = (o as Talle);
                
            // The choice depends on this instance's key only: with IDTalle of zero or less, two
            // Talles are equal when all three values match, e.g. both have Valor1 "M" and null
            // Valor2 and Valor3; otherwise comparison goes to IsEntityEqual.
            if (ent == null)
                return false;
            else if (IDTalle <= 0)
                return (Valor1 == ent.Valor1 && Valor2 == ent.Valor2 && Valor3 == ent.Valor3);
            else
                return this.IsEntityEqual(o);
        }

        #endregion

        #region ISTEntity Methods

		void ISTEntity.Validate()
		{
			// Trimming comes first so whitespace-only values fail the checks below; the trimmed
			// values go through the setters, so a value that actually changes is recorded by the
			// tracker.
			Codigo = StringUtils.TrimOrEmpty(Codigo);
			Valor1 = StringUtils.TrimOrEmpty(Valor1);
			Valor2 = StringUtils.TrimOrEmpty(Valor2);
			Valor3 = StringUtils.TrimOrEmpty(Valor3);
            if (string.IsNullOrEmpty(Codigo)) throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Codigo");
            if (string.IsNullOrEmpty(Valor1)) throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Valor1");
            // CantValores is read after trimming and counts up to the last filled slot, so a gap
            // is rejected: Valor1 "38", Valor2 empty and Valor3 "A" gives 3 and throws for Valor2.
            if (CantValores > 1 && string.IsNullOrEmpty(Valor2)) throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Valor2");
            if (CantValores > 2 && string.IsNullOrEmpty(Valor3)) throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Valor3");
		}

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            // Codigo is the single property declared unique for this entity.
            return new List<UniqueConstraint>
            {
                new UniqueConstraint<Talle>(null, x => x.Codigo)
            };
        }
        
        #endregion

        #region IComparable Members

        /// <summary>
        /// Compara este objeto con otro
        /// </summary>
        /// <param name="obj">El otro objeto a comparar</param>
        /// <returns>1 si el objeto no es un Talle; si no, la comparación por Orden (-1 si el orden coincide y no son iguales)</returns>
        public int CompareTo(object obj)
        {
            // Anything that is not a Talle sorts before this one, since the method returns 1.
            if (obj is Talle)
            {
                Talle other = (Talle)obj;
                if (other == null) return -1;

                // Orden decides the order, e.g. Orden 2 against 5 gives -1.
                int result = this.Orden.CompareTo(other.Orden);
                // A tie on Orden yields 0 only when the two Talles are also Equal; unequal ones
                // with the same Orden get -1, so such a pair is never reported as identical.
                if (result == 0 && !this.Equals(other)) result = -1;
                return result;
            }

            return 1;
        }

        #endregion

        /// <summary>
        /// The display text is the same as Nombre.
        /// </summary>
        public override string ToString()
        {
            return this.Nombre;
        }


        public string Nombre
        {
            get
            {
                // Joins the values with dashes up to CantValores, e.g. Valor1 "40" and Valor2
                // "Largo" with Valor3 empty gives "40-Largo"; with Valor2 empty and Valor3 "X" it
                // gives "40--X".
                string sValor = Valor1;
                if (CantValores >= 2)
                {
                    sValor += "-" + Valor2;
                }
                if (CantValores == 3)
                {
                    sValor += "-" + Valor3;
                }
                return sValor;
            }
        }

        public int CantValores
        {
            get
            {
                // The count reflects the highest non-empty slot, not how many slots are filled:
                // Valor1 empty and Valor3 "X" still give 3.
                if (!string.IsNullOrEmpty(Valor3)) return 3;
                if (!string.IsNullOrEmpty(Valor2)) return 2;
                if (!string.IsNullOrEmpty(Valor1)) return 1;
                return 0;
            }
        }
	}
}
