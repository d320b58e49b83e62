/*
 * Holds one cash-register movement row as a self-tracking, serializable entity whose identity is a
 * composite of many columns instead of a single ID. Each stored property keeps a private backing
 * field. When the new value differs, the setter either refuses key changes on tracked entities or
 * records the original value in the shared ObjectChangeTracker, then calls OnPropertyChanged,
 * which marks the tracker Modified and raises PropertyChanged. Read-only properties turn the sign,
 * amount, rate and document fields into display and local-currency values. Deserialization
 * callbacks switch tracking on once the serializer has filled every member.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class VW_Movimientos_Caja : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Any read throws because the entity has no single-column key. Generic code must check
        /// HasOnePropertyID first and avoid ID when it is false.
        /// </summary>
        [IgnoreDataMember]
        public long ID { get { throw new ErrorDeProgramacionException("La entidad 'VW_Movimientos_Caja' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'"); } }

        /// <summary>
        /// Static form of HasOnePropertyID, always false, so code that holds only the type can tell
        /// that ID and IDPropertyName are unusable.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return false; } }

        /// <summary>
        /// Instance form of the same answer, for code that holds an entity rather than its type.
        /// </summary>
        public bool HasOnePropertyID { get { return false; } }

        /// <summary>
        /// Throws for the same composite-key reason as ID, so there is no single property name to
        /// hand to generic key lookups.
        /// </summary>
        public string IDPropertyName { get { throw new ErrorDeProgramacionException("La entidad 'VW_Movimientos_Caja' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'"); } }

        /// <summary>
        /// Key-column pattern shared by every key property below. A change is accepted only when
        /// tracking is off or the entity is still Added. Otherwise InvalidOperationException is
        /// thrown before the field is touched. No original value is recorded, because a key cannot
        /// change once the entity is tracked and past Added.
        /// </summary>
        [DataMember]
        public long ID_Caja
        {
            get { return _iD_Caja; }
            set
            {
                // Equal values skip the whole block, so reassigning the same number neither raises
                // PropertyChanged nor marks the entity Modified.
                if (_iD_Caja != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ID_Caja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iD_Caja = value;
                    // Reached only when tracking is off or the state is Added. OnPropertyChanged
                    // leaves Added untouched, but turns an Unchanged entity with tracking off into
                    // Modified.
                    OnPropertyChanged("ID_Caja");
                }
            }
        }
        private long _iD_Caja;
    
        [DataMember]
        public long ID_Tipo_Movimiento_Caja
        {
            get { return _iD_Tipo_Movimiento_Caja; }
            set
            {
                if (_iD_Tipo_Movimiento_Caja != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ID_Tipo_Movimiento_Caja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iD_Tipo_Movimiento_Caja = value;
                    OnPropertyChanged("ID_Tipo_Movimiento_Caja");
                }
            }
        }
        private long _iD_Tipo_Movimiento_Caja;
    
        /// <summary>
        /// Non-key pattern used by the descriptive and nullable columns. The old value is stored
        /// through RecordOriginalValue before assignment so the tracker can report what changed,
        /// and no state check blocks the edit.
        /// </summary>
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                // String != compares values ordinally, so switching between null and an empty
                // string still counts as a change and records null as the original.
                if (_descripcion != value)
                {
                    // Recording must come before the field is overwritten. Swapping these two
                    // lines would store the new value as the original.
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
        [DataMember]
        public global::System.DateTime Fecha_Hora
        {
            get { return _fecha_Hora; }
            set
            {
                // DateTime inequality compares ticks only, so a value that differs just in Kind is
                // treated as unchanged and is not assigned.
                if (_fecha_Hora != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Fecha_Hora' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _fecha_Hora = value;
                    OnPropertyChanged("Fecha_Hora");
                }
            }
        }
        private global::System.DateTime _fecha_Hora;
    
        /// <summary>
        /// Part of the key even though it is an amount. Once the entity is tracked and not Added,
        /// correcting it throws instead of recording a change.
        /// </summary>
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                // Decimal comparison ignores scale, so setting 150.00m over 150m counts as equal
                // and the stored value keeps the scale of 150m.
                if (_monto != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Monto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        private decimal _monto;
    
        [DataMember]
        public long ID_Tipo_Medio_Pago
        {
            get { return _iD_Tipo_Medio_Pago; }
            set
            {
                if (_iD_Tipo_Medio_Pago != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ID_Tipo_Medio_Pago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iD_Tipo_Medio_Pago = value;
                    OnPropertyChanged("ID_Tipo_Medio_Pago");
                }
            }
        }
        private long _iD_Tipo_Medio_Pago;
    
        [DataMember]
        public long ID_Moneda
        {
            get { return _iD_Moneda; }
            set
            {
                if (_iD_Moneda != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ID_Moneda' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iD_Moneda = value;
                    OnPropertyChanged("ID_Moneda");
                }
            }
        }
        private long _iD_Moneda;
    
        [DataMember]
        public Nullable<long> ID_Documento
        {
            get { return _iD_Documento; }
            set
            {
                // Nullable comparison: null against null is equal, null against any number is a
                // change. Clearing the link therefore records the previous document id as the
                // original.
                if (_iD_Documento != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Documento", _iD_Documento);
                    _iD_Documento = value;
                    OnPropertyChanged("ID_Documento");
                }
            }
        }
        private Nullable<long> _iD_Documento;
    
        [DataMember]
        public string Tipo_Mov_Caja_Codigo
        {
            get { return _tipo_Mov_Caja_Codigo; }
            set
            {
                if (_tipo_Mov_Caja_Codigo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Tipo_Mov_Caja_Codigo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tipo_Mov_Caja_Codigo = value;
                    OnPropertyChanged("Tipo_Mov_Caja_Codigo");
                }
            }
        }
        private string _tipo_Mov_Caja_Codigo;
    
        [DataMember]
        public string Tipo_Mov_Caja_Nombre
        {
            get { return _tipo_Mov_Caja_Nombre; }
            set
            {
                if (_tipo_Mov_Caja_Nombre != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Tipo_Mov_Caja_Nombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tipo_Mov_Caja_Nombre = value;
                    OnPropertyChanged("Tipo_Mov_Caja_Nombre");
                }
            }
        }
        private string _tipo_Mov_Caja_Nombre;
    
        /// <summary>
        /// Raw sign number read by Signo and MontoConSigno. Setting it here goes through the key
        /// guard, unlike the Signo setter further down, which writes the same field directly.
        /// </summary>
        [DataMember]
        public int Tipo_Mov_Caja_Signo
        {
            get { return _tipo_Mov_Caja_Signo; }
            set
            {
                if (_tipo_Mov_Caja_Signo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Tipo_Mov_Caja_Signo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tipo_Mov_Caja_Signo = value;
                    OnPropertyChanged("Tipo_Mov_Caja_Signo");
                }
            }
        }
        private int _tipo_Mov_Caja_Signo;
    
        [DataMember]
        public string Documento_Serie
        {
            get { return _documento_Serie; }
            set
            {
                if (_documento_Serie != value)
                {
                    ChangeTracker.RecordOriginalValue("Documento_Serie", _documento_Serie);
                    _documento_Serie = value;
                    OnPropertyChanged("Documento_Serie");
                }
            }
        }
        private string _documento_Serie;
    
        [DataMember]
        public Nullable<long> Documento_Numero
        {
            get { return _documento_Numero; }
            set
            {
                if (_documento_Numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Documento_Numero", _documento_Numero);
                    _documento_Numero = value;
                    OnPropertyChanged("Documento_Numero");
                }
            }
        }
        private Nullable<long> _documento_Numero;
    
        [DataMember]
        public bool Manual
        {
            get { return _manual; }
            set
            {
                if (_manual != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Manual' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _manual = value;
                    OnPropertyChanged("Manual");
                }
            }
        }
        private bool _manual;
    
        /// <summary>
        /// Raw number behind the Tipo_Medio_Pago enum view. This is the serialized form; the enum
        /// view has no DataMember and no setter.
        /// </summary>
        [DataMember]
        public int Tipo_Medio_Pago_Medio_Pago
        {
            get { return _tipo_Medio_Pago_Medio_Pago; }
            set
            {
                if (_tipo_Medio_Pago_Medio_Pago != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Tipo_Medio_Pago_Medio_Pago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tipo_Medio_Pago_Medio_Pago = value;
                    OnPropertyChanged("Tipo_Medio_Pago_Medio_Pago");
                }
            }
        }
        private int _tipo_Medio_Pago_Medio_Pago;

        /// <summary>Medio de pago del movimiento (Tipo_Medio_Pago_Medio_Pago como enumerado)</summary>
        public TipoMPago Tipo_Medio_Pago
        {
            // Plain cast with no range check. A number with no matching TipoMPago member comes
            // back as an undefined enum value instead of failing.
            get { return (TipoMPago)Tipo_Medio_Pago_Medio_Pago; }
        }
    
        [DataMember]
        public string Tipo_Medio_Pago_Nombre
        {
            get { return _tipo_Medio_Pago_Nombre; }
            set
            {
                if (_tipo_Medio_Pago_Nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Medio_Pago_Nombre", _tipo_Medio_Pago_Nombre);
                    _tipo_Medio_Pago_Nombre = value;
                    OnPropertyChanged("Tipo_Medio_Pago_Nombre");
                }
            }
        }
        private string _tipo_Medio_Pago_Nombre;
    
        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                if (_moneda != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Moneda' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _moneda = value;
                    OnPropertyChanged("Moneda");
                }
            }
        }
        private string _moneda;

        [DataMember]
        public string Moneda_Simbolo
        {
            get { return _moneda_Simbolo; }
            set
            {
                if (_moneda_Simbolo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Moneda_Simbolo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _moneda_Simbolo = value;
                    OnPropertyChanged("Moneda_Simbolo");
                }
            }
        }
        private string _moneda_Simbolo;
    
        [DataMember]
        public string Tipo_Documento_Nombre
        {
            get { return _tipo_Documento_Nombre; }
            set
            {
                if (_tipo_Documento_Nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Documento_Nombre", _tipo_Documento_Nombre);
                    _tipo_Documento_Nombre = value;
                    OnPropertyChanged("Tipo_Documento_Nombre");
                }
            }
        }
        private string _tipo_Documento_Nombre;
    
        [DataMember]
        public string Tipo_Documento_Prefijo
        {
            get { return _tipo_Documento_Prefijo; }
            set
            {
                if (_tipo_Documento_Prefijo != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Documento_Prefijo", _tipo_Documento_Prefijo);
                    _tipo_Documento_Prefijo = value;
                    OnPropertyChanged("Tipo_Documento_Prefijo");
                }
            }
        }
        private string _tipo_Documento_Prefijo;
    
        [DataMember]
        public long ID_Movimiento_Caja
        {
            get { return _iD_Movimiento_Caja; }
            set
            {
                if (_iD_Movimiento_Caja != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ID_Movimiento_Caja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iD_Movimiento_Caja = value;
                    OnPropertyChanged("ID_Movimiento_Caja");
                }
            }
        }
        private long _iD_Movimiento_Caja;
    
        /// <summary>
        /// Used by MontoConSignoMonedaLocal as a multiplier. As a key column, it is fixed once the
        /// entity is tracked and not Added.
        /// </summary>
        [DataMember]
        public decimal Cotizacion
        {
            get { return _cotizacion; }
            set
            {
                if (_cotizacion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Cotizacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cotizacion = value;
                    OnPropertyChanged("Cotizacion");
                }
            }
        }
        private decimal _cotizacion;
    
        [DataMember]
        public bool Extornado
        {
            get { return _extornado; }
            set
            {
                if (_extornado != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Extornado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _extornado = value;
                    OnPropertyChanged("Extornado");
                }
            }
        }
        private bool _extornado;
    
        [DataMember]
        public string Serie_Pre_Imp
        {
            get { return _serie_Pre_Imp; }
            set
            {
                if (_serie_Pre_Imp != value)
                {
                    ChangeTracker.RecordOriginalValue("Serie_Pre_Imp", _serie_Pre_Imp);
                    _serie_Pre_Imp = value;
                    OnPropertyChanged("Serie_Pre_Imp");
                }
            }
        }
        private string _serie_Pre_Imp;
    
        [DataMember]
        public Nullable<long> Numero_Pre_Imp
        {
            get { return _numero_Pre_Imp; }
            set
            {
                if (_numero_Pre_Imp != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero_Pre_Imp", _numero_Pre_Imp);
                    _numero_Pre_Imp = value;
                    OnPropertyChanged("Numero_Pre_Imp");
                }
            }
        }
        private Nullable<long> _numero_Pre_Imp;
    
        /// <summary>
        /// Three-valued: null, true and false are distinct, so moving from null to false counts as
        /// a change and records null.
        /// </summary>
        [DataMember]
        public Nullable<bool> Tipo_Documento_Manual
        {
            get { return _tipo_Documento_Manual; }
            set
            {
                if (_tipo_Documento_Manual != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Documento_Manual", _tipo_Documento_Manual);
                    _tipo_Documento_Manual = value;
                    OnPropertyChanged("Tipo_Documento_Manual");
                }
            }
        }
        private Nullable<bool> _tipo_Documento_Manual;
    
        [DataMember]
        public Nullable<long> ID_Arqueo_Apertura
        {
            get { return _iD_Arqueo_Apertura; }
            set
            {
                if (_iD_Arqueo_Apertura != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Arqueo_Apertura", _iD_Arqueo_Apertura);
                    _iD_Arqueo_Apertura = value;
                    OnPropertyChanged("ID_Arqueo_Apertura");
                }
            }
        }
        private Nullable<long> _iD_Arqueo_Apertura;
    
        [DataMember]
        public Nullable<long> ID_Plan_Pagos
        {
            get { return _iD_Plan_Pagos; }
            set
            {
                if (_iD_Plan_Pagos != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Plan_Pagos", _iD_Plan_Pagos);
                    _iD_Plan_Pagos = value;
                    OnPropertyChanged("ID_Plan_Pagos");
                }
            }
        }
        private Nullable<long> _iD_Plan_Pagos;
    
        [DataMember]
        public Nullable<long> ID_Tipo_Documento_Vale
        {
            get { return _iD_Tipo_Documento_Vale; }
            set
            {
                if (_iD_Tipo_Documento_Vale != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Tipo_Documento_Vale", _iD_Tipo_Documento_Vale);
                    _iD_Tipo_Documento_Vale = value;
                    OnPropertyChanged("ID_Tipo_Documento_Vale");
                }
            }
        }
        private Nullable<long> _iD_Tipo_Documento_Vale;
    
        [DataMember]
        public string Plan_Pagos_Nombre
        {
            get { return _plan_Pagos_Nombre; }
            set
            {
                if (_plan_Pagos_Nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Plan_Pagos_Nombre", _plan_Pagos_Nombre);
                    _plan_Pagos_Nombre = value;
                    OnPropertyChanged("Plan_Pagos_Nombre");
                }
            }
        }
        private string _plan_Pagos_Nombre;
    
        [DataMember]
        public string Batch_ID
        {
            get { return _batch_ID; }
            set
            {
                if (_batch_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("Batch_ID", _batch_ID);
                    _batch_ID = value;
                    OnPropertyChanged("Batch_ID");
                }
            }
        }
        private string _batch_ID;
    
        [DataMember]
        public string Nro_Comprobante
        {
            get { return _nro_Comprobante; }
            set
            {
                if (_nro_Comprobante != value)
                {
                    ChangeTracker.RecordOriginalValue("Nro_Comprobante", _nro_Comprobante);
                    _nro_Comprobante = value;
                    OnPropertyChanged("Nro_Comprobante");
                }
            }
        }
        private string _nro_Comprobante;
    
        [DataMember]
        public Nullable<long> ID_Factura_Medio_Pago
        {
            get { return _iD_Factura_Medio_Pago; }
            set
            {
                if (_iD_Factura_Medio_Pago != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Factura_Medio_Pago", _iD_Factura_Medio_Pago);
                    _iD_Factura_Medio_Pago = value;
                    OnPropertyChanged("ID_Factura_Medio_Pago");
                }
            }
        }
        private Nullable<long> _iD_Factura_Medio_Pago;
    
        [DataMember]
        public string Tarjeta_Credito
        {
            get { return _tarjeta_Credito; }
            set
            {
                if (_tarjeta_Credito != value)
                {
                    ChangeTracker.RecordOriginalValue("Tarjeta_Credito", _tarjeta_Credito);
                    _tarjeta_Credito = value;
                    OnPropertyChanged("Tarjeta_Credito");
                }
            }
        }
        private string _tarjeta_Credito;
    
        /// <summary>
        /// Serialized text column, separate from the numeric UsrCreacion in the audit block below,
        /// and tracked like the other non-key columns.
        /// </summary>
        [DataMember]
        public string UsuarioCreacion
        {
            get { return _usuarioCreacion; }
            set
            {
                if (_usuarioCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsuarioCreacion", _usuarioCreacion);
                    _usuarioCreacion = value;
                    OnPropertyChanged("UsuarioCreacion");
                }
            }
        }
        private string _usuarioCreacion;
        #endregion
    
        #region Navigation Properties

        /// <summary>
        /// Always null; nothing in this class stores a row version for the entity.
        /// </summary>
        public byte[] RowVersion { get { return null; } }
        /// <summary>
        /// These audit members and the other plain auto-properties below carry no DataMember. Under
        /// a DataContract only DataMember members are serialized, so their values are lost when the
        /// entity is serialized. They also bypass change tracking and PropertyChanged.
        /// </summary>
        public long UsrCreacion { get; set; }
        public Nullable<long> UsrModificacion { get; set; }
        public DateTime FechaCreacion { get; set; }
        public Nullable<DateTime> FechaModificacion { get; set; }

        /// <summary>
        /// Enum view over _tipo_Mov_Caja_Signo. The setter writes the backing field directly. It
        /// therefore skips the key guard, records nothing in the tracker, raises no PropertyChanged
        /// and leaves the state as it was.
        /// </summary>
        public Signo Signo { get { return (Signo)this._tipo_Mov_Caja_Signo; } set { this._tipo_Mov_Caja_Signo = (int)value; } }


        public decimal MontoConSigno
        {
            // Only Signo.Negativo flips the sign. Every other value, including numbers with no
            // Signo member, returns Monto as is. Example: Monto 150 with Negativo gives -150; with
            // any other sign it gives 150.
            get { return (this.Signo == Signo.Negativo ? this.Monto * -1 : this.Monto); }
        }
        public decimal MontoConSignoMonedaLocal
        {
            // Multiplies the signed amount by Cotizacion. Example: MontoConSigno -150 and
            // Cotizacion 3.5 give -525. A Cotizacion of 0 yields 0 whatever the amount.
            get { return this.MontoConSigno * this.Cotizacion; }
        }

        public string Documento
        {
            get
            {
                // A null or empty series yields empty text even when Documento_Numero has a value.
                // Otherwise series and number are joined through the {0}-{1} pattern.
                return String.IsNullOrEmpty(this.Documento_Serie) ? "" :
                    StringUtils.FormatString("{0}-{1}", this.Documento_Serie, this.Documento_Numero);
            }
        }

        
        /// <summary>
        /// Free label slot for callers; nothing in this class reads or serializes it.
        /// </summary>
        public string ReportGroup { get; set; }

        public DateTime HoraToShow { get{
            // Rebuilding from components drops fractions of a second and sets Kind to Unspecified.
            // Example: 10:15:30.789 becomes 10:15:30.000.
            return new DateTime(this.Fecha_Hora.Year, this.Fecha_Hora.Month, this.Fecha_Hora.Day, this.Fecha_Hora.Hour, this.Fecha_Hora.Minute, this.Fecha_Hora.Second); }
        }

        public override string ToString()
        {
            // string.Concat turns null parts into empty text, so a missing Documento or
            // ID_Arqueo_Apertura leaves just the surrounding separators. The amount and date are
            // formatted with the current culture.
            return string.Concat(this.Tipo_Mov_Caja_Nombre, " ",
               this.Moneda_Simbolo, " ", 
                this.MontoConSigno, " ", this.Documento, " ", this.Fecha_Hora," Apertura Caja: ", this.ID_Arqueo_Apertura);
        }

        public bool BatchIDBackgroundEven { get; set; }

        public TipoArqueo? TipoArqueo { get; set; }

        /// <summary>
        /// Card number and ticket set by callers. TarjetaCreditoNumero feeds the four-digit
        /// formatting below.
        /// </summary>
        public long? TarjetaCreditoNumero { get; set; }
        public string TarjetaCreditoNroTicket { get; set; }

        #region Calculadas
        public string TarjetaCreditoNumeroFormato4Numeros
        {
            get
            {
                // Nullable ToString gives empty text when TarjetaCreditoNumero is null, so the
                // result is then 0000. Example: 42 gives 0042, while 123456 stays 123456 because
                // PadLeft never truncates.
                return TarjetaCreditoNumero.ToString().PadLeft(4, '0');
            }
        }
        #endregion

        public bool? TarjetaCreditoAutorizacionManual { get; set; }
        public bool? TarjetaCreditoAutorizacionExterna { get; set; }

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Called by every stored setter after assignment. An Unchanged entity becomes Modified.
        /// Added stays Added so it is still treated as new, and Deleted stays Deleted so an edit
        /// cannot revive it. The state is updated before listeners run, so handlers already see it.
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
        /// Raises the event without touching ObjectState, for changes that should refresh listeners
        /// but not mark the row as edited.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference. Add and remove forward to the private event.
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
        /// <summary>
        /// Holds the subscribers. It is not a DataMember, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region ChangeTracking
            
        #region ChangeTracker
        /// <summary>
        /// Serialized with the entity, so the state and recorded original values travel with it.
        /// The getter creates a tracker on first use, so every setter's check or
        /// RecordOriginalValue call has one to work with.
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
                // The old tracker is unhooked before it is replaced, so a discarded tracker can no
                // longer clear this entity's navigation properties when it is later marked
                // Deleted. The new tracker, including one assigned by the serializer, is hooked so
                // deletion handling continues.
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
        /// Runs whenever the tracker's state is about to change. On a move to Deleted it calls
        /// ClearNavigationProperties, which does nothing here unless a subclass overrides it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the ObjectStateChanging signature: when the sender's new state is Deleted, this
        /// entity is also marked deleted through MarkAsDeleted, carrying a delete from one entity
        /// to this one.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
           if(e.NewState == ObjectState.Deleted)
           {
                this.MarkAsDeleted();
           }
        }
    
        /// <summary>
        /// True only between the two serialization callbacks below, so a subclass can tell when
        /// members are still being filled.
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
            // Tracking is switched on only after the serializer has filled every member. From here
            // on, key edits throw unless the state is Added.
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empty hook called by HandleObjectStateChanging on deletion; this class declares no
        /// navigation properties of its own to clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion

        #endregion
    
        #region Methods
        /// <summary>
        /// Returns the object-reference hash, not one built from the key columns. Two separate
        /// instances with identical key values therefore normally get different hashes in
        /// dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
