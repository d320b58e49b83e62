using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
	[DataContract(IsReference=true)]
	[KnownType(typeof(GadgetWindowUsuario))]
	[KnownType(typeof(Usuario))]
	public partial class GadgetUsuario : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity
	{
		#region ISTEntity

		[DataMember]
		public long ID
		{
			get
			{
				return this._iDGadgetUsuario;
			}
			private set
			{
				this._iDGadgetUsuario = value;
			}
		}

		[DataMember]
		public static string StaticIDPropertyName
		{
			get
			{
				return "IDGadgetUsuario";
			}
		}

		[DataMember]
		public string IDPropertyName
		{
			get
			{
				return "IDGadgetUsuario";
			}
			private set { }
		}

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
		#endregion

		#region Primitive Properties

		[DataMember]
        public long IDGadgetUsuario
		{
			get
			{
                return _iDGadgetUsuario;
			}
			set
			{
                if (_iDGadgetUsuario != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property '" + "IDGadgetUsuario" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					this._iDGadgetUsuario = value;
					OnPropertyChanged("IDGadgetUsuario");
				}
			}
		}
        private long _iDGadgetUsuario;

		[DataMember]
        public Nullable<long> IDGadgetWindow
		{
			get
			{
                return _iDGadgetWindow;
			}
			set
			{
                if (_iDGadgetWindow != value)
				{
                    ChangeTracker.RecordOriginalValue("IDGadgetWindow", _iDGadgetWindow);
					if (!IsDeserializing)
					{
						if (this.GadgetWindow != null && this.GadgetWindow.IDGadgetWindowUsuario != value)
						{
							this.GadgetWindow = null;
						}
					}
                    _iDGadgetWindow = value;
					OnPropertyChanged("IDGadgetWindow");
				}
			}
		}
        private Nullable<long> _iDGadgetWindow;

		[DataMember]
		public int PosicionX
		{
			get
			{
                return _posicionX;
			}
			set
			{
                if (_posicionX != value)
				{
                    ChangeTracker.RecordOriginalValue("PosicionX", _posicionX);
                    _posicionX = value;
					OnPropertyChanged("PosicionX");
				}
			}
		}
        private int _posicionX;

		[DataMember]
		public int PosicionY
		{
			get
			{
                return _posicionY;
			}
			set
			{
                if (_posicionY != value)
				{
                    ChangeTracker.RecordOriginalValue("PosicionY", _posicionY);
                    _posicionY = value;
					OnPropertyChanged("PosicionY");
				}
			}
		}
        private int _posicionY;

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
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
					if (!IsDeserializing)
					{
						if (this.Usuario != null && this.Usuario.IDUsuario != value)
						{
							this.Usuario = null;
						}
					}
                    _iDUsuario = value;
					OnPropertyChanged("IDUsuario");
				}
			}
		}
        private long _iDUsuario;

		[DataMember]
		public long ImplGadget
		{
			get
			{
                return _implGadget;
			}
			set
			{
                if (_implGadget != value)
				{
                    ChangeTracker.RecordOriginalValue("ImplGadget", _implGadget);
                    _implGadget = value;
					OnPropertyChanged("ImplGadget");
				}
			}
		}
        private long _implGadget;

		[DataMember]
		public double Width
		{
			get
			{
                return _width;
			}
			set
			{
                if (_width != value)
				{
                    ChangeTracker.RecordOriginalValue("Width", _width);
                    _width = value;
					OnPropertyChanged("Width");
				}
			}
		}
        private double _width;

		[DataMember]
		public double Height
		{
			get
			{
                return _height;
			}
			set
			{
                if (_height != value)
				{
                    ChangeTracker.RecordOriginalValue("Height", _height);
                    _height = value;
					OnPropertyChanged("Height");
				}
			}
		}
        private double _height;

		[DataMember]
		public string Settings
		{
			get
			{
                return _settings;
			}
			set
			{
                if (_settings != value)
				{
                    ChangeTracker.RecordOriginalValue("Settings", _settings);
                    _settings = value;
					OnPropertyChanged("Settings");
				}
			}
		}
        private string _settings;

		[DataMember]
		public int tGadgetType
		{
			get
			{
                return _tGadgetType;
			}
			internal set
			{
                if (_tGadgetType != value)
				{
                    ChangeTracker.RecordOriginalValue("tGadgetType", _tGadgetType);
                    _tGadgetType = value;
					OnPropertyChanged("tGadgetType");
				}
			}
		}
        private int _tGadgetType;

		[DataMember]
		public int Pagina
		{
			get
			{
                return _pagina;
			}
			set
			{
                if (_pagina != value)
				{
                    ChangeTracker.RecordOriginalValue("Pagina", _pagina);
                    _pagina = value;
					OnPropertyChanged("Pagina");
				}
			}
		}
        private int _pagina;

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
		public System.DateTime FechaCreacion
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
        public Nullable<System.DateTime> FechaModificacion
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
        private Nullable<System.DateTime> _fechaModificacion;

		[DataMember]
		public byte[] RowVersion
		{
			get
			{
                return _rowVersion;
			}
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

		#endregion Primitive Properties

		#region Navigation Properties

		[DataMember]
        public GadgetWindowUsuario GadgetWindow
		{
			get 
			{ 
				return _gadgetWindow; 
			}
			set
			{
                if (!ReferenceEquals(_gadgetWindow, value))
				{
					GadgetWindowUsuario previousValue = null;
					if (!ChangeTracker.ManualPropertySet) previousValue = this._gadgetWindow;
                    _gadgetWindow = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupGadgetWindow(previousValue);
						OnNavigationPropertyChanged("GadgetWindow");
					}
				}
			}
		}
        private GadgetWindowUsuario _gadgetWindow;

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
					if (!ChangeTracker.ManualPropertySet) previousValue = this._usuario;
                    _usuario = value;
					if (!ChangeTracker.ManualPropertySet)
					{
						FixupUsuario(previousValue);
						OnNavigationPropertyChanged("Usuario");
					}
				}
			}
		}
        private Usuario _usuario;

		#endregion Navigation Properties

		#region ChangeTracking
    
	    #region INotifyPropertyChanged
		protected virtual void OnPropertyChanged(String propertyName)
		{
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
				ChangeTracker.State = ObjectState.Modified;
			}
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
    
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
    
		event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
		private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region Change Tracking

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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                    ClearNavigationProperties();
            }
        }
    
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
				this.MarkAsDeleted();
			}
		}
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }
		 
        protected virtual void ClearNavigationProperties()
        {
            GadgetWindow = null;
            Usuario = null;
        }

        #endregion
    
        #region Association Fixup

        private void FixupGadgetWindow(GadgetWindowUsuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.GadgetsUsuario.Contains(this))
            {
                previousValue.GadgetsUsuario.Remove(this);
            }
    
            if (GadgetWindow != null)
            {
                if (!GadgetWindow.GadgetsUsuario.Contains(this))
                {
                    GadgetWindow.GadgetsUsuario.Add(this);
                }
                IDGadgetWindow = GadgetWindow.IDGadgetWindowUsuario;
            }
            else if (!skipKeys)
            {
                IDGadgetWindow = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("GadgetWindow")
                    && ChangeTracker.OriginalValues["GadgetWindow"] == GadgetWindow)
                {
                    ChangeTracker.OriginalValues.Remove("GadgetWindow");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("GadgetWindow", previousValue);
                }
                if (GadgetWindow != null && !GadgetWindow.ChangeTracker.ChangeTrackingEnabled)
                {
                    GadgetWindow.StartTracking();
                }
            }
        }
        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Gadgets.Contains(this))
            {
                previousValue.Gadgets.Remove(this);
            }
    
            if (Usuario != null)
            {
                if (!Usuario.Gadgets.Contains(this))
                {
                    Usuario.Gadgets.Add(this);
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

        #endregion
    
		#endregion ChangeTracking
	}
}
