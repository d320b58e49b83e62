using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using MileLio.Commons;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities.Utils;
using System.ComponentModel;

namespace MileLio.Entities
{
  [KnownType(typeof(TerminoPago))] 
  [DataContractAttribute(IsReference=true)]
  [KnownType(typeof(Empresa))] 
 public class TerminoPagoEmpresa:ISTEntity,IObjectWithChangeTracker, INotifyPropertyChanged,ISTAuditableEntity
	{
	  #region ISTEntity Members
	  /// <summary>
	  /// Metodo de interfaz ISTEntity. Se valida que las propiedades que tiene con relacion a otras entidades se hayan cargado
	  /// apropiadamente. Si no se carga de manera adecuada, significa que el grafo que se esta enviando no es valido. 
	  /// Se debe asegurar de limpiar las propiedades de navegacion y dejar activas sus propiedades para campos Foreing Key como:
	  /// entidad2.ID_Entidad1 = entidad1.ID_Entidad1. De esta manera se puede limpiar todo un grafo de navegacion y dejar todo en "simples"
	  /// propiedades
	  /// </summary>
	  void ISTEntity.Validate()
	  {
	   	if((Empresa==null)&&(_iDEmpresa==0))
		{}
	   	if((TerminoPago==null)&&(_iDTerminoPago==0))
		{}
	  }
	  /// <summary>
	  /// Metodo usado durante el validado en el Servidor. 
	  /// Retorna una lista con las propiedades que deben ser unicas. Unique Constraint. 
	  /// </summary>
	  /// <returns></returns>
	  List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
	  {
		return null;
	   	
	  }

	  /// <summary>
		/// Implementa la comparacion entre las instancias de las entidades. Se evalua si el ID de la clase implementa
		/// el id de la clase, o si es una sola propiedad. Si no la implementa revisa cada una de las propiedades de la instancia.
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool Equals(object o)
		{
		 return this.IsEntityEqual(o);  //metodo de extension STEntityExtensions
		}
		#endregion

	#region Constructors
	public TerminoPagoEmpresa(){}
	#endregion

	#region Primitive Properties
	
	[DataMember]
	public long ID
	{
	  get 
	  { 
		  return _iD_Termino_Pago_Empresa;
		
	  }
	  private set { }
	}
	[DataMember]
	public static string StaticIDPropertyName
	{
	  get 
	  { 
		 return "ID_Termino_Pago_Empresa";
		
	  }
	}

	[DataMember]
	public  string IDPropertyName
	{
	  get 
	  { 
		 return "ID_Termino_Pago_Empresa";
		
	  }
	  private set { }
	}
	[DataMember]
	public static bool StaticHasOnePropertyID{
	  get{
		    return true;
		    
	  }
	}
	[DataMember]
	public  bool HasOnePropertyID
	{
	  get 
	  { 
		 return true;
		
	  }
	  private set { }
	}
	 [DataMember]
	public long ID_Termino_Pago_Empresa {get {	  return _iD_Termino_Pago_Empresa;
}	set	{
	if(_iD_Termino_Pago_Empresa != value)
	{
		// The key may change only while the entity is untracked or in the Added state.
		if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
		{
			throw new InvalidOperationException("The property 'ID_Termino_Pago_Empresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
		}

	
		_iD_Termino_Pago_Empresa = value;
		OnPropertyChanged("ID_Termino_Pago_Empresa");
		 
	}
}}

	 [DataMember]
	public long IDTerminoPago {get { return _iDTerminoPago; 

}
	 set 
	{
		if(_iDTerminoPago != value)
		{			ChangeTracker.RecordOriginalValue("IDTerminoPago", _iDTerminoPago);
			// Outside deserialization, a loaded TerminoPago whose key differs from the new value
			// is dropped, so the foreign key and the navigation never disagree. Setting it to null
			// runs FixupTerminoPago, which removes this link from the old term's Empresas.
			if(!IsDeserializing)
			{
				if (this.TerminoPago != null && this.TerminoPago.IDTerminoPago != value)
				{	 
					this.TerminoPago = null;
					
				} 
			}
			_iDTerminoPago = value;
			OnPropertyChanged("IDTerminoPago");
		}
	}
	}

	 [DataMember]
	public long IDEmpresa {get { return _iDEmpresa; 

}
	 set 
	{
		if(_iDEmpresa != value)
		{			ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
			if(!IsDeserializing)
			{
				if (this.Empresa != null && this.Empresa.IDEmpresa != value)
				{	 
					this.Empresa = null;
					
				} 
			}
			_iDEmpresa = value;
			OnPropertyChanged("IDEmpresa");
		}
	}
	}

	#endregion
	#region Navigation Properties
	 [DataMember]
	public Empresa Empresa   {
			get { return _empresa; }
			set
			{
			if (!object.ReferenceEquals(_empresa, value))
			{
				 Empresa previousValue = null;

				// Under ManualPropertySet only the field is written: there is no fixup, no
				// original-value record and no notification.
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

	 [DataMember]
	public TerminoPago TerminoPago   {
			get { return _terminoPago; }
			set
			{
			if (!object.ReferenceEquals(_terminoPago, value))
			{
				 TerminoPago previousValue = null;

				if (!ChangeTracker.ManualPropertySet)
				  previousValue = _terminoPago;
				
				_terminoPago = value;
				if (!ChangeTracker.ManualPropertySet)
				  {
						 // _terminoPago is assigned before the fixup runs. When the fixup copies
						 // the key, the IDTerminoPago setter sees a navigation with a matching ID
						 // and keeps it.
						 FixupTerminoPago(previousValue);
						OnNavigationPropertyChanged("TerminoPago");
					 }
			}
			}
		}


	#endregion
	#region ToString

	public  override string ToString()
	{
	    // A null navigation is concatenated as an empty string, so this never throws on missing
	    // references.
	    return TerminoPago +" - "+ Empresa;
	}

	#endregion 

	#region ChangeTracking
	
	 #region INotifyPropertyChanged Members
		
		  
		
		      protected virtual void OnPropertyChanged(string propertyName)
        {
				if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                {
                    ChangeTracker.State = ObjectState.Modified;
                }
				
	           if (_propertyChanged != null)
					   {
                   _propertyChanged(this,new PropertyChangedEventArgs(propertyName));
					   }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
          if (_propertyChanged != null)
          {  
              _propertyChanged(this,new PropertyChangedEventArgs(propertyName));
          }
        }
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
		
	
	  #region IObjectWithChangeTracker Members
	  /// <summary>
	  /// Implementacion de interfaz usada para manejar el estado de la entidad y mantener los valores envios al cliente
	  /// para enviar al servidor nada mas las diferencias. Reducion de trafico en la red.
	  /// </summary>
    [DataMember]
    public  ObjectChangeTracker ChangeTracker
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
        // The handler is moved from the old tracker to the new one, so a replaced tracker stops
        // notifying this entity.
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
    #endregion
	 
	  /// <summary>
		/// Evento usado por la interfaz IObjectWithChangeTracker. Se implementa el cambio de estado de Changed/Deleted/Added. 
		/// La limpieza de propiedades se utiliza para enviar al servidor nada más el ID de la entidad. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
    {
        if (e.NewState == ObjectState.Deleted)
        {
            ClearNavigationProperties();
        }
    }
		    
    // This entity type is the dependent end in at least one association that performs cascade deletes.
    // This event handler will process notifications that occur when the principal end is deleted.
    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    {  
        if (e.NewState == ObjectState.Deleted)
        {  
            this.MarkAsDeleted();
        }
    }

    #region Deserialization Handling

    private bool _isDeserializing;
    protected bool IsDeserializing
    {
        get { return _isDeserializing; }
        private set { _isDeserializing = value;  }
    }
    
    [OnDeserializing]
    public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
    {
        IsDeserializing = true;
    }

    [OnDeserialized]
    public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
    {
        IsDeserializing = false;
        // The deserializing flag is cleared before tracking is enabled, so only edits made after
        // the graph is rebuilt are recorded.
        ChangeTracker.ChangeTrackingEnabled = true;
        
    }

    #endregion

    #region Association Fixup

    /// <summary>
    /// Metodo que limpia todas las propiedades de navegacion estableciendolas a null. Es muy util en estos casos:
    /// order.OrderDetails[0].Order =  null; Se deja el order_details relacionado con Order a null para que el programador 
    /// establezca a cual otro order quiere relacionarlo. Cuando se limpia Order esto causa el evento de Changed (anterior)
    /// y el evento de Changing (nuevo). 
    /// </summary>
    protected virtual void ClearNavigationProperties()
    {
          // Each assignment runs its fixup, which removes this link from its parents' collections
          // and records the old references.
          this.Empresa = null;
          this.TerminoPago = null;
        
    }
    private void FixupEmpresa(Empresa previousValue)
{
    if (IsDeserializing)
    {
        return;
    }
    
    // This follows the same order as FixupTerminoPago: remove from the previous owner, then add to
    // the new one only if it is not already there.
    if (previousValue != null && previousValue.TerminosPagos.Contains(this))
    {
        previousValue.TerminosPagos.Remove(this);
    }
    
    if (Empresa != null)
    {   
        if (!Empresa.TerminosPagos.Contains(this))
        {
            Empresa.TerminosPagos.Add(this);
        }    
        // The foreign key is copied from the navigation so both stay aligned.
        IDEmpresa = Empresa.IDEmpresa;
    }
    if(ChangeTracker.ChangeTrackingEnabled) 
    {
              // A return to the original reference drops the entry. Any other value records the
              // previous one.
              if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
              if(Empresa!=null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
              {
                  Empresa.StartTracking();
              }

    }
}

			    private void FixupTerminoPago(TerminoPago previousValue)
{
    if (IsDeserializing)
    {
        return;
    }
    
    // This link leaves the previous term's collection before joining the new one. The Contains
    // checks keep the CollectionChanged fixup on TerminoPago, which reassigns the same reference,
    // from adding twice.
    if (previousValue != null && previousValue.Empresas.Contains(this))
    {
        previousValue.Empresas.Remove(this);
    }
    
    if (TerminoPago != null)
    {   
        if (!TerminoPago.Empresas.Contains(this))
        {
            TerminoPago.Empresas.Add(this);
        }    
        IDTerminoPago = TerminoPago.IDTerminoPago;
    }
    if(ChangeTracker.ChangeTrackingEnabled) 
    {
              // If the navigation returns to the recorded original (compared by reference), the
              // entry is dropped and no change remains. Otherwise the previous value is recorded.
              if (ChangeTracker.OriginalValues.ContainsKey("TerminoPago")
                    && (ChangeTracker.OriginalValues["TerminoPago"] == TerminoPago))
                {
                    ChangeTracker.OriginalValues.Remove("TerminoPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TerminoPago", previousValue);
                }
              // The newly linked term starts tracking so its own edits are recorded too.
              if(TerminoPago!=null && !TerminoPago.ChangeTracker.ChangeTrackingEnabled)
              {
                  TerminoPago.StartTracking();
              }

    }
}

    #endregion
    #endregion
	#region Nonscalar Properties


	/// <summary>
	/// Identifica la propiedad que se usara como identificador que se usa en el HashKeys para cache temporal.
	/// </summary>
	/// <returns></returns>
	public override  int GetHashCode()
	{
		// The same rule as TerminoPago applies: the hash comes from the key once it is positive
		// and changes when the key is assigned after saving.
		if(ID>0)
			return (int)ID;
		else
			return base.GetHashCode();
	}
	long _iD_Termino_Pago_Empresa;
	long _iDTerminoPago;
	long _iDEmpresa;
	  Empresa _empresa;
 	  TerminoPago _terminoPago;
	#endregion

#region IEntityWithAuditsProperties
byte[] _rowVersion;
/// <summary>
/// These audit members have no DataMember, so they are left out of the serialized contract.
/// Changing them neither records an original value nor marks the entity Modified.
/// </summary>
public byte[] RowVersion
{
 get{return _rowVersion;}
 set{_rowVersion=value;}
}
long _usrCreacion;
public long UsrCreacion
{
 get{return _usrCreacion;}
 set{_usrCreacion=value;}
}
long? _usrModificacion;
public long? UsrModificacion
{
 get{return _usrModificacion;}
 set{_usrModificacion=value;}
}
DateTime _fechaCreacion;
public DateTime FechaCreacion
{
 get{return _fechaCreacion;}
 set{_fechaCreacion=value;}
}
DateTime? _fechaModificacion;
public DateTime? FechaModificacion
{
 get{return _fechaModificacion;}
 set{_fechaModificacion=value;}
}
#endregion
		
	}
}
