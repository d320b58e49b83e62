/*
 * Defines the order entity: a self-tracking object that holds an order's scalar fields, its
 * foreign keys to a supplier, a customer and a receiving branch, and child collections of SKU
 * lines, partial deliveries, supplies and purchase invoices. Every scalar setter records the old
 * value in the ObjectChangeTracker and raises PropertyChanged, which also moves the tracker to
 * Modified. Navigation setters and collection CollectionChanged handlers run the fixup methods,
 * which keep both sides of each association and the matching ID fields in step. The fixups are
 * skipped while IsDeserializing is true, and tracking is switched on once deserialization ends.
 * CopyTo merges this order's data into another instance and reports which child rows it added or
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    /// <summary>
    /// Serialized with DataContract and IsReference=true, so shared objects and the cycles between
    /// an order and its children are written once by reference; the KnownType list names the
    /// related entity types the serializer may meet in the graph.
    /// </summary>
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdenSKU))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(FacturaCompra))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdenInsumo))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Cliente))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdenEntregaParcial))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Proveedor))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Sucursal))]
    public class Orden : MileLio.Commons.Interfaces.ISTEntity, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {

        /// <summary>
        /// Backing field for the primary key; both ID and IDOrden read it, and only the IDOrden
        /// setter writes it.
        /// </summary>
        private long _iDOrden;
        private System.DateTime _fecha;
        /// <summary>
        /// Optional date; null means no value has been set.
        /// </summary>
        private System.Nullable<System.DateTime> _entregacompletaest;
        /// <summary>
        /// Holds TipoOrden as its integer value; this is the field that is serialized and
        /// change-tracked.
        /// </summary>
        private int _tTipoOrden;
        /// <summary>
        /// Optional supplier key; Validate requires a supplier or a customer, so this and
        /// _iDCliente may not both end up without a reference.
        /// </summary>
        private System.Nullable<long> _iDProveedor;
        private bool _finalizada;
        private long _usrCreacion;
        private System.DateTime _fechaCreacion;
        private System.Nullable<long> _usrModificacion;
        private System.Nullable<System.DateTime> _fechaModificacion;
        private System.Nullable<double> _dato1;
        private System.Nullable<double> _dato2;
        private System.Nullable<double> _dato3;
        private string _dato4;
        private string _dato5;
        private string _dato6;
        /// <summary>
        /// Held and compared by array reference, not by content.
        /// </summary>
        private byte[] _rowVersion;
        private string _nroOrdenProveedor;
        /// <summary>
        /// Required branch key; unlike the supplier and customer keys it cannot be null.
        /// </summary>
        private long _iDSucursalRecepcion;
        /// <summary>
        /// Optional customer key, the other half of the supplier-or-customer rule in Validate.
        /// </summary>
        private System.Nullable<long> _iDCliente;
        /// <summary>
        /// The child collections start null and are created on first read of their property, which
        /// also attaches the fixup handler.
        /// </summary>
        private TrackableCollection<OrdenEntregaParcial> _entregasParciales;
        private TrackableCollection<OrdenInsumo> _insumos;
        private Proveedor _proveedor;
        private TrackableCollection<OrdenSKU> _sKUs;
        private Sucursal _sucursalRecepcion;
        private Cliente _cliente;
        private TrackableCollection<FacturaCompra> _facturasCompra;
    
        /// <summary>
        /// Typed view over tTipoOrden with no DataMember of its own; writes go through the internal
        /// tTipoOrden setter, so change recording and the PropertyChanged event use the name
        /// "tTipoOrden", not "TipoOrden".
        /// </summary>
        public MileLio.Commons.Utils.TipoOrden TipoOrden
        {
            get { return  (MileLio.Commons.Utils.TipoOrden) tTipoOrden; }
            set { tTipoOrden = (int) value; }
        }

        #region ISTEntity Implementation

        /// <summary>
        /// Throws ValidationException unless at least one of the ReferenceNulleableID calls for
        /// Proveedor and Cliente has a value; an order with both sides empty is rejected and one
        /// with both filled passes.
        /// </summary>
        public void Validate()
        {
             if (!this.ReferenceNulleableID((Orden x) => x.Proveedor).HasValue 
                && !this.ReferenceNulleableID((Orden x) => x.Cliente).HasValue) 
                throw new MileLio.Commons.Exceptions.Validation.ValidationException(this, "La Orden debe tener un Proveedor o un Cliente");

        }

        /// <summary>
        /// Returns null rather than an empty list: this entity declares no unique-key constraints.
        /// </summary>
        public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Equality is delegated to IsEntityEqual instead of reference equality; GetHashCode is
        /// overridden below alongside it.
        /// </summary>
        public override bool Equals(object o)
        {
	        return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Shows the key only, so an unsaved order prints as its default ID (0 unless IDOrden was
        /// assigned).
        /// </summary>
        public override string ToString()
        {
	        return this.ID.ToString();
        }
        
        /// <summary>
        /// Merges this order into destino in place and returns an OrdenCloneReturn listing the SKU
        /// lines, deliveries and delivery SKUs that were created or deleted. Scalars are copied
        /// first, then SKUs, then partial deliveries; Insumos and FacturasCompra on destino are
        /// left as they are. Throws ArgumentNullException when destino is null.
        /// </summary>
        public OrdenCloneReturn CopyTo(Orden destino)
        {
            if (destino == null)
                throw new System.ArgumentNullException("destino");

            // Collects the rows added and removed so a caller can act on them after the merge.
            var retorno = new OrdenCloneReturn();
            destino.Dato1 = this.Dato1;
            destino.Dato2 = this.Dato2;
            destino.Dato3 = this.Dato3;
            destino.Dato4 = this.Dato4;
            destino.Dato5 = this.Dato5;
            destino.Dato6 = this.Dato6;
            destino.Entregacompletaest = this.Entregacompletaest;
            destino.Fecha = this.Fecha;
            destino.FechaCreacion = this.FechaCreacion;
            destino.FechaModificacion = this.FechaModificacion;
            destino.Finalizada = this.Finalizada;
            // If the key differs and destino is tracking in a state other than Added, the IDOrden
            // setter throws InvalidOperationException, so destino must either have the same key,
            // be untracked, or be in the Added state.
            destino.IDOrden = this.IDOrden;
            destino.IDProveedor = this.IDProveedor;
            destino.IDCliente = this.IDCliente;
            destino.IDSucursalRecepcion = this.IDSucursalRecepcion;
            destino.NroOrdenProveedor = this.NroOrdenProveedor;
            // Assigns the array reference, so both orders end up holding the same byte array.
            destino.RowVersion = this.RowVersion;
            // Goes through TipoOrden, which writes tTipoOrden; the integer is copied without an
            // explicit cast here.
            destino.TipoOrden = this.TipoOrden;
            destino.UsrCreacion = this.UsrCreacion;
            destino.UsrModificacion = this.UsrModificacion;
            // OrdenSKUs
            foreach (var linea in this.SKUs)
            {
                // Picks the destination row that will receive this source line's values.
                OrdenSKU ordenSKU = null;
                // A new source line always gets a fresh destination row, and only these fresh rows
                // are reported in SKUsNuevos.
                if (linea.IsNewEntity())
	            {
                    ordenSKU = new OrdenSKU();
                    destino.SKUs.Add(ordenSKU);
                    retorno.SKUsNuevos.Add(ordenSKU);
	            }
                else
                {
                    // Matches first by ID; SingleOrDefault throws if two destination rows share
                    // that ID. If none matches, falls back to the first row with the same
                    // IDSKUEmpresa, so a line saved under another ID can still be reused.
                    ordenSKU = destino.SKUs.SingleOrDefault(x => x.ID == linea.ID) ??
                               destino.SKUs.FirstOrDefault(x => x.IDSKUEmpresa == linea.IDSKUEmpresa);
                    // An existing source line with no counterpart in destino gets a new row, but
                    // unlike the new-entity branch it is not added to SKUsNuevos.
                    if (ordenSKU == null)
                    {
                        ordenSKU = new OrdenSKU();
                        destino.SKUs.Add(ordenSKU);
                    }
                }
                // Copio los valores
                linea.CopyTo(ordenSKU);
            }
            // OrdenSKUs
            retorno.SKUsBorrados = destino.SKUs.Where(x => x.ID != 0 && 
                                        !this.SKUs.Select(y => y.ID).Contains(x.ID)).ToList();
            // SKUsBorrados is built with ToList before removal, so RemoveWithDelete does not
            // change destino.SKUs while it is being enumerated. Rows with ID 0 are never picked.
            // For example, source IDs {5, new} against destination {5, 7}: 5 is updated, a row is
            // appended for the new line, and 7 is removed and listed here.
            retorno.SKUsBorrados.ForEach(x => destino.SKUs.RemoveWithDelete(x));
            // OrdenEntregaParcials
            foreach (var entrega in this.EntregasParciales)
            {
                // Same matching as for SKUs, except there is no second lookup by another field: a
                // delivery is matched by ID only.
                OrdenEntregaParcial ordenEntregaParcial = null;
                if (entrega.IsNewEntity())
                {
                    ordenEntregaParcial = new OrdenEntregaParcial();
                    destino.EntregasParciales.Add(ordenEntregaParcial);
                    retorno.EntregasNuevas.Add(ordenEntregaParcial);
                }
                else
                {
                    // SingleOrDefault throws if destino holds two deliveries with this ID.
                    ordenEntregaParcial = destino.EntregasParciales.SingleOrDefault(x => x.ID == entrega.ID);
                    if (ordenEntregaParcial == null)
                    {
                        ordenEntregaParcial = new OrdenEntregaParcial();
                        destino.EntregasParciales.Add(ordenEntregaParcial);
                    }
                }
                // Copio los valores
                var detalle = entrega.CopyTo(ordenEntregaParcial);
                // Entries from every delivery build up in these lists across the loop.
                retorno.EntregaSKUsNuevos.AddRange(detalle.Item1);
                retorno.EntregaSKUsBorrados.AddRange(detalle.Item2);
            }
            // OrdenEntregaParciales
            retorno.EntregasBorradas = destino.EntregasParciales.Where(x => x.ID != 0 &&
                                        !this.EntregasParciales.Select(y => y.ID).Contains(x.ID)).ToList();
            // SKUs of a delivery that is being deleted are also reported as deleted SKUs; this is
            // read before the removal below, while each such delivery still holds its SKUs here.
            foreach (var entrega in retorno.EntregasBorradas)
            {
                retorno.EntregaSKUsBorrados.AddRange(entrega.SKUs);
            }
            // Removal runs last, after every list has been built, and iterates over the
            // materialized EntregasBorradas, not over the collection it changes.
            retorno.EntregasBorradas.ForEach(x => destino.EntregasParciales.RemoveWithDelete(x));
            // Retorno
            return retorno;
        }
        /// <summary>
        /// Read-only alias of IDOrden; the empty private setter discards anything assigned to it,
        /// so the key is changed only through IDOrden.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _iDOrden;
            }
            private set { }
        }

        /// <summary>
        /// Static form of IDPropertyName, usable without an instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDOrden";
            }
        }

        /// <summary>
        /// Names the key property; its empty private setter ignores assigned values, so the name is
        /// fixed at "IDOrden".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IDPropertyName
        {
            get
            {
                return "IDOrden";
            }
            private set { }
        }

        /// <summary>
        /// The key is the single property IDOrden, as the instance HasOnePropertyID also reports.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
    
        /// <summary>
        /// Primary key setter; assigning the current value does nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOrden
        {
            get
            {
                return _iDOrden;
            }
            set
            {
                if (_iDOrden != value)
                {
                    // A key may change only while tracking is off or the order is still Added;
                    // otherwise the tracker would hold a modified key for an existing row.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDOrden' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
                }
            }
        }
    
        /// <summary>
        /// Scalar setters here all follow the same pattern: skip equal values, record the old value
        /// under the property name, assign, then raise OnPropertyChanged, which marks the order
        /// Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Entregacompletaest
        {
            get
            {
                return _entregacompletaest;
            }
            set
            {
                if (_entregacompletaest != value)
                {
                    ChangeTracker.RecordOriginalValue("Entregacompletaest", _entregacompletaest);
                    _entregacompletaest = value;
                    OnPropertyChanged("Entregacompletaest");
                }
            }
        }
    
        /// <summary>
        /// Internal setter: outside code sets the type through TipoOrden.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int tTipoOrden
        {
            get
            {
                return _tTipoOrden;
            }
            internal set
            {
                if (_tTipoOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoOrden", _tTipoOrden);
                    _tTipoOrden = value;
                    OnPropertyChanged("tTipoOrden");
                }
            }
        }
    
        /// <summary>
        /// Supplier key setter; nullable comparison treats null and a value as different.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> IDProveedor
        {
            get
            {
                return _iDProveedor;
            }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    // During deserialization the navigation is left alone, because fields arrive
                    // in no guaranteed order and the reference may not yet match.
                    if (!IsDeserializing)
                    {
                        // A loaded Proveedor whose key differs from the new ID is detached, so the
                        // reference and the key never disagree. When FixupProveedor sets this key
                        // from Proveedor itself, the IDs match and the reference is kept.
                        if (this.Proveedor != null && this.Proveedor.IDProveedor != value)
                        {
                            this.Proveedor = null;
                        }
                    }
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Finalizada
        {
            get
            {
                return _finalizada;
            }
            set
            {
                if (_finalizada != value)
                {
                    ChangeTracker.RecordOriginalValue("Finalizada", _finalizada);
                    _finalizada = value;
                    OnPropertyChanged("Finalizada");
                }
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> UsrModificacion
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaModificacion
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato1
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato2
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato3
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Compared with != on arrays, which checks references: assigning a new array with
        /// identical bytes still records a change and marks the order Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// String != compares by value, so equal text in a different instance is not a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NroOrdenProveedor
        {
            get
            {
                return _nroOrdenProveedor;
            }
            set
            {
                if (_nroOrdenProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("NroOrdenProveedor", _nroOrdenProveedor);
                    _nroOrdenProveedor = value;
                    OnPropertyChanged("NroOrdenProveedor");
                }
            }
        }
    
        /// <summary>
        /// Same reference-detaching rule as IDProveedor, checked against
        /// SucursalRecepcion.IDSucursal.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IDSucursalRecepcion
        {
            get
            {
                return _iDSucursalRecepcion;
            }
            set
            {
                if (_iDSucursalRecepcion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalRecepcion", _iDSucursalRecepcion);
                    if (!IsDeserializing)
                    {
                        if (this.SucursalRecepcion != null && this.SucursalRecepcion.IDSucursal != value)
                        {
                            this.SucursalRecepcion = null;
                        }
                    }
                    _iDSucursalRecepcion = value;
                    OnPropertyChanged("IDSucursalRecepcion");
                }
            }
        }
    
        /// <summary>
        /// Same reference-detaching rule as IDProveedor, checked against Cliente.IDCliente.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> IDCliente
        {
            get
            {
                return _iDCliente;
            }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (this.Cliente != null && this.Cliente.IDCliente != value)
                        {
                            this.Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }

        /// <summary>
        /// Lazily created on first read, with FixupEntregasParciales attached, so the getter never
        /// returns null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<OrdenEntregaParcial> EntregasParciales
        {
            get
            {
                if (_entregasParciales == null)
                {
                    _entregasParciales = new TrackableCollection<OrdenEntregaParcial>();
                    _entregasParciales.CollectionChanged += FixupEntregasParciales;
                }
                return _entregasParciales;
            }
            set
            {
                if (!ReferenceEquals(_entregasParciales, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set; otherwise adds and removes would bypass the
                    // tracker's per-item records.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Moves the fixup handler from the old collection to the new one so only the
                    // current collection drives fixups.
                    if (_entregasParciales != null)
                    {
                        _entregasParciales.CollectionChanged -= FixupEntregasParciales;
                    }
                    _entregasParciales = value;
                    if (_entregasParciales != null)
                    {
                        _entregasParciales.CollectionChanged += FixupEntregasParciales;
                    }
                    // Uses OnNavigationPropertyChanged, which raises the event without marking the
                    // order Modified.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EntregasParciales");
                }
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<OrdenInsumo> Insumos
        {
            get
            {
                if (_insumos == null)
                {
                    _insumos = new TrackableCollection<OrdenInsumo>();
                    _insumos.CollectionChanged += FixupInsumos;
                }
                return _insumos;
            }
            set
            {
                if (!ReferenceEquals(_insumos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Besides the fixup handler, each item's HandleCascadeDelete is unsubscribed
                    // from the old items and subscribed for the new ones on this order's
                    // ObjectStateChanging, the same wiring FixupInsumos applies to single adds and
                    // removes.
                    if (_insumos != null)
                    {
                        _insumos.CollectionChanged -= FixupInsumos;
                        foreach (var item in _insumos)
                        {
                            // Copies the loop variable before it is used in the delegate.
                            var localItem = item;                            
                            ChangeTracker.ObjectStateChanging -= localItem.HandleCascadeDelete;
                        }
                    }
                    _insumos = value;
                    if (_insumos != null)
                    {
                        _insumos.CollectionChanged += FixupInsumos;
                        foreach (var item in _insumos)
                        {
                            var localItem = item;                            
                            ChangeTracker.ObjectStateChanging += localItem.HandleCascadeDelete;
                        }
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Insumos");
                }
            }
        }
    
        /// <summary>
        /// Supplier navigation: swaps the reference, then lets FixupProveedor update both sides and
        /// the key.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Proveedor Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    // With ManualPropertySet the previous value is not kept and no fixup or event
                    // runs; only the field is assigned.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _proveedor;
                    _proveedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupProveedor(previousValue);
                        OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
    
        /// <summary>
        /// Lazily created like the other collections, with FixupSKUs attached.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<OrdenSKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<OrdenSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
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
    
        /// <summary>
        /// Branch navigation: same flow as Proveedor, through FixupSucursalRecepcion.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Sucursal SucursalRecepcion
        {
            get
            {
                return _sucursalRecepcion;
            }
            set
            {
                if (!ReferenceEquals(_sucursalRecepcion, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _sucursalRecepcion;
                    _sucursalRecepcion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSucursalRecepcion(previousValue);
                        OnNavigationPropertyChanged("SucursalRecepcion");
                    }
                }
            }
        }
    
        /// <summary>
        /// Customer navigation: same flow as Proveedor, through FixupCliente.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cliente Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
    
        /// <summary>
        /// Lazily created like the other collections, with FixupFacturasCompra attached.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<FacturaCompra> FacturasCompra
        {
            get
            {
                if (_facturasCompra == null)
                {
                    _facturasCompra = new TrackableCollection<FacturaCompra>();
                    _facturasCompra.CollectionChanged += FixupFacturasCompra;
                }
                return _facturasCompra;
            }
            set
            {
                if (!ReferenceEquals(_facturasCompra, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasCompra != null)
                    {
                        _facturasCompra.CollectionChanged -= FixupFacturasCompra;
                    }
                    _facturasCompra = value;
                    if (_facturasCompra != null)
                    {
                        _facturasCompra.CollectionChanged += FixupFacturasCompra;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasCompra");
                }
            }
        }
        /// <summary>
        /// Used by scalar setters: moves the tracker to Modified unless the order is Added or
        /// Deleted, whose states must be kept, then notifies listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// For navigation changes: only raises PropertyChanged and leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface event, so listeners subscribe through INotifyPropertyChanged; it
        /// forwards to the private _propertyChanged.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Created on first access with HandleObjectStateChanging attached; the setter moves that
        /// subscription from the old tracker to the new one, so a replaced tracker stops affecting
        /// this order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// When this order moves to Deleted, its references and collections are cleared before the
        /// change.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Marks this order deleted whenever the tracker raising the event is moving to Deleted; it
        /// takes the same event arguments as the state-change handlers above.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; every fixup method
        /// and the key setters check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true; 
        }
    
        /// <summary>
        /// Ending deserialization also switches tracking on, so a deserialized order records
        /// changes from that point.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Clearing each collection fires its fixup, which drops the children's back reference when
        /// it points here and records the removals; nulling Proveedor and Cliente also nulls
        /// IDProveedor and IDCliente, while IDSucursalRecepcion keeps its value.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            EntregasParciales.Clear();
            Insumos.Clear();
            Proveedor = null;
            SKUs.Clear();
            SucursalRecepcion = null;
            Cliente = null;
            FacturasCompra.Clear();
        }

        #region Association Fixup
    
        /// <summary>
        /// Keeps the supplier side, the key and the tracker in step after Proveedor changes;
        /// skipKeys=true keeps IDProveedor when the reference becomes null.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Removes this order from the previous supplier's Ordenes so it is not listed under
            // two suppliers.
            if (previousValue != null && previousValue.Ordenes.Contains(this))
            {
                previousValue.Ordenes.Remove(this);
            }
    
            if (Proveedor != null)
            {
                if (!Proveedor.Ordenes.Contains(this))
                {
                    // The Contains check stops a second copy of this order from being added to
                    // Ordenes.
                    Proveedor.Ordenes.Add(this);
                }
    
                // Runs after _proveedor is set, so the IDProveedor setter sees a matching
                // Proveedor and does not clear it.
                IDProveedor = Proveedor.IDProveedor;
            }
            else if (!skipKeys)
            {
                IDProveedor = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is back to its recorded original, the record is dropped because
                // nothing changed. Example: A to B records A; going back from B to A finds A equal
                // to the current value and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor")
                    && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                {
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A newly attached supplier that is not tracking yet starts tracking, so both
                    // sides of the association are tracked.
                    Proveedor.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupProveedor for the receiving branch, with no skipKeys: when the
        /// reference becomes null, IDSucursalRecepcion keeps its last value, since that key is a
        /// non-nullable long.
        /// </summary>
        private void FixupSucursalRecepcion(Sucursal previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Ordenes.Contains(this))
            {
                previousValue.Ordenes.Remove(this);
            }
    
            if (SucursalRecepcion != null)
            {
                if (!SucursalRecepcion.Ordenes.Contains(this))
                {
                    SucursalRecepcion.Ordenes.Add(this);
                }
    
                // The Sucursal key is IDSucursal; the IDSucursalRecepcion setter then sees a
                // matching reference and keeps it.
                IDSucursalRecepcion = SucursalRecepcion.IDSucursal;
            }
    
            // Same original-value bookkeeping as for Proveedor, stored under "SucursalRecepcion".
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalRecepcion")
                    && ChangeTracker.OriginalValues["SucursalRecepcion"] == SucursalRecepcion)
                {
                    ChangeTracker.OriginalValues.Remove("SucursalRecepcion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SucursalRecepcion", previousValue);
                }
                if (SucursalRecepcion != null && !SucursalRecepcion.ChangeTracker.ChangeTrackingEnabled)
                {
                    SucursalRecepcion.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupProveedor for the customer, working through Cliente.Orden and
        /// IDCliente.
        /// </summary>
        private void FixupCliente(Cliente previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The customer's collection of orders is the property Orden.
            if (previousValue != null && previousValue.Orden.Contains(this))
            {
                previousValue.Orden.Remove(this);
            }
    
            if (Cliente != null)
            {
                if (!Cliente.Orden.Contains(this))
                {
                    Cliente.Orden.Add(this);
                }
    
                IDCliente = Cliente.IDCliente;
            }
            else if (!skipKeys)
            {
                IDCliente = null;
            }
    
            // Same original-value bookkeeping as for Proveedor, stored under "Cliente".
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cliente.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs for each change to EntregasParciales: added items get their back reference set to
        /// this order and, if this order is tracking, start tracking and are recorded as additions;
        /// removed items are handled the other way.
        /// </summary>
        private void FixupEntregasParciales(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (OrdenEntregaParcial item in e.NewItems)
                {
                    // Sets the back reference so the child agrees with the collection it was added
                    // to.
                    item.Orden = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("EntregasParciales", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenEntregaParcial item in e.OldItems)
                {
                    // A removed item's back reference is cleared only if it still points here, so
                    // an item already moved to another order keeps its new owner.
                    if (ReferenceEquals(item.Orden, this))
                    {
                        item.Orden = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("EntregasParciales", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEntregasParciales, plus the cascade-delete subscription for each
        /// insumo.
        /// </summary>
        private void FixupInsumos(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (OrdenInsumo item in e.NewItems)
                {
                    item.Orden = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Insumos", item);
                    }
                    // Subscribed whether or not tracking is on, so the item's HandleCascadeDelete
                    // hears this order's state changes from the moment it is added.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenInsumo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Orden, this))
                    {
                        item.Orden = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Insumos", item);
                    }
                    // Unsubscribed on removal so a detached insumo no longer hears this order's
                    // state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupEntregasParciales for the SKU lines that CopyTo adds and removes.
        /// </summary>
        private void FixupSKUs(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (OrdenSKU item in e.NewItems)
                {
                    item.Orden = this;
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
                foreach (OrdenSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.Orden, this))
                    {
                        item.Orden = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
            }
        }
        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Same steps as FixupEntregasParciales for purchase invoices, recorded under
        /// "FacturasCompra".
        /// </summary>
        private void FixupFacturasCompra(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (FacturaCompra item in e.NewItems)
                {
                    item.Orden = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasCompra", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (FacturaCompra item in e.OldItems)
                {
                    if (ReferenceEquals(item.Orden, this))
                    {
                        item.Orden = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasCompra", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Hash basado en ID no en toda la entidad
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Only positive IDs are used: an order with ID 42 hashes to 42, while one with ID 0 or
            // below falls back to object's per-instance hash, so two unsaved orders hash
            // differently.
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

    }
}
