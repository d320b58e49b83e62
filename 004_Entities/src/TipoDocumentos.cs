/*
 * Adds the hand-written side of TipoDocumento: constructor defaults, enum views over the stored
 * integer columns, flags derived from Modo, validation, uniqueness rules and identity. Validate
 * trims the text fields before checking them, so it changes the entity as well as checking it.
 */
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using System.Linq.Expressions;

namespace MileLio.Entities
{
    public partial class TipoDocumento
    {
        /// <summary>
        /// Defaults go through the tracked setters, so only those differing from the field's zero
        /// value reach RecordOriginalValue and OnPropertyChanged. A new instance starts Fiscal,
        /// ticket printing, stock-moving, sales, one copy and zero form lines.
        /// </summary>
        public TipoDocumento()
        {
            Tipo = TipoDoc.Fiscal;

            ModoImpresion = ModoImpresion.Ticket;

            MueveStock = true;

            AdmiteCancelacion = false;
            CalculaImpuestos = false;
            GeneraAsiento = false;
            Ventas = true;
            EsContado = false;
            CantViasImprimir = 1;
            CantLineasFormulario = 0;
        }

        /// <summary>
        /// Casts without checking, so an int outside the enum's defined members comes back as an
        /// unnamed TipoDoc value.
        /// </summary>
        public TipoDoc Tipo
        {
            get
            {
                return (TipoDoc)tTipo;
            }
            set
            {
                tTipo = (int)value;
            }
        }

        public ModoImpresion ModoImpresion
        {
            get
            {
                return (ModoImpresion)tModoImpresion;
            }
            set
            {
                tModoImpresion = (int)value;
            }
        }

        public bool ImpresionEnRollo
        {
            get
            {
                return CantLineasFormulario == 0;
            }
        }



        public ModoTipoDocumento Modo
        {
            get
            {
                return (ModoTipoDocumento)tModo;
            }
            set
            {
                tModo = (int)value;
            }
        }

        /// <summary>
        /// True for Manual, ManualExpo and ManualCFE. Setting false always writes Comercial, so a
        /// ManualExpo type loses its EsExpo and EsCFE flags; setting true writes plain Manual.
        /// </summary>
        public bool Manual
        {
            get
            {
                return Modo == ModoTipoDocumento.Manual || Modo == ModoTipoDocumento.ManualExpo || Modo == ModoTipoDocumento.ManualCFE;
            }
            set
            {
                if (value) Modo = ModoTipoDocumento.Manual;
                else Modo = ModoTipoDocumento.Comercial;
            }
        }

        public bool EsExpo
        {
            get
            {
                return Modo == ModoTipoDocumento.Expo || Modo == ModoTipoDocumento.ManualExpo;
            }
        }

        public bool Fiscal
        {
            get
            {
                return Modo == ModoTipoDocumento.Factura;
            }
            set
            {
                if (value) Modo = ModoTipoDocumento.Factura;
                else Modo = ModoTipoDocumento.Comercial;
            }
        }

        /// <summary>
        /// Expo and ManualExpo count as CFE as well as export, so EsExpo implies EsCFE.
        /// </summary>
        public bool EsCFE
        {
            get
            {
                return (Modo == ModoTipoDocumento.CFE || Modo == ModoTipoDocumento.ManualCFE || Modo == ModoTipoDocumento.Expo || Modo == ModoTipoDocumento.ManualExpo);
            }
        }

        public CondicionIVA CondicionIVA
        {
            get
            {
                return (CondicionIVA)tCondicionIVA;
            }
            set
            {
                tCondicionIVA = (int)value;
            }
        }

        /// <summary>
        /// Trims Nombre, Codigo and Prefijo in place, then throws InvalidPropertyValueException at
        /// the first broken rule, in the order written.
        /// </summary>
        public void Validate()
        {
            Nombre = Nombre.TrimOrEmpty();
            Codigo = Codigo.TrimOrEmpty();
            Prefijo = Prefijo.TrimOrEmpty();

            if (Nombre.IsEmpty()) throw new InvalidPropertyValueException(this, "Nombre");
            if (Codigo.IsEmpty()) throw new InvalidPropertyValueException(this, "Codigo");
            if (Prefijo.IsEmpty()) throw new InvalidPropertyValueException(this, "Prefijo");

            // Both 0 and 20 are accepted.
            if (CantViasImprimir < 0 || CantViasImprimir > 20) throw new InvalidPropertyValueException(this, "CantViasImprimir", CantViasImprimir, "[0..20]");

            // Si no tiene entrada o salida, no puede mover stock.
            if (!IDsHelper.ReferenceNulleableID<TipoDocumento, TipoMovimientoStock>(this, x => x.TipoMovimientoStockEntrada).HasValue ||
                !IDsHelper.ReferenceNulleableID<TipoDocumento, TipoMovimientoStock>(this, x => x.TipoMovimientoStockSalida).HasValue)
            {
                // Example: entry type set, exit type missing, MueveStock true: the second lookup
                // has no value, so this throws.
                if (MueveStock) throw new InvalidPropertyValueException(this, "MueveStock", MueveStock, "[FALSE]");
            }

            //Si es un formulario manual debe tener la cantidad de lineas mayor a 0
            if (Modo == ModoTipoDocumento.Manual && CantLineasFormulario == 0) throw new InvalidPropertyValueException(this, "CantLineasFormulario", CantLineasFormulario, "[>0]");

            //Si es contado exige la caja de movimientos
            if (Tipo == TipoDoc.Fiscal && EsContado && !IDsHelper.ReferenceNulleableID<TipoDocumento, TipoMovimientoCaja>(this, x => x.TipoMovimientoCaja).HasValue)
                throw new InvalidPropertyValueException(this, "TipoMovimientoCaja");
        }


        /// <summary>
        /// Three single-property constraints, so Codigo, Nombre and Prefijo must each be unique on
        /// their own, not as a combination.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            System.Collections.Generic.List<UniqueConstraint> l = new System.Collections.Generic.List<UniqueConstraint>();

            l.Add(new UniqueConstraint<TipoDocumento>(null, x => x.Codigo));
            l.Add(new UniqueConstraint<TipoDocumento>(null, x => x.Nombre));
            l.Add(new UniqueConstraint<TipoDocumento>(null, x => x.Prefijo));

            return l;
        }

        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        /// <summary>
        /// Positive keys hash to the key cast to int, which in an unchecked context keeps the low
        /// 32 bits: key 4294967297 hashes to 1. Keys of 0 or less use the default object hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID; else return base.GetHashCode();
        }

        public override string ToString()
        {
            return Nombre;
        }

        public TipoDocumentoRemitoDestino TipoDocumentoRemitoDestino
        {
            get
            {
                // A null stored value reads as Factura; the setter always stores a number.
                return (TipoDocumentoRemitoDestino)(tTipoDocDestino ?? (int)TipoDocumentoRemitoDestino.Factura);
            }
            set
            {
                tTipoDocDestino = (int)value;
            }
        }

        public bool EsCredito
        {
            get
            {
                return !EsContado;
            }
        }
    }
}
