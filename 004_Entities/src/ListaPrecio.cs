/*
 * Adds hand-written behavior to the price-list entity: typed enum views over its integer code
 * fields, constructor defaults, validation, a walk up the chain of base lists, and conversion
 * between "R,G,B" strings and WPF colors. The enum properties and the color setters write through
 * the tracked setters, so they record original values and raise change notifications like direct
 * edits.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;
using System.Xml.Serialization;
using System.Windows.Media;


namespace MileLio.Entities
{
    public partial class ListaPrecio: MileLio.Commons.Interfaces.ISTEntity
    {
        /// <summary>
        /// A positive ID is truncated to int as the hash, so ID 42 hashes to 42; unsaved entities
        /// with ID 0 fall back to the reference hash.
        /// </summary>
        public override Int32 GetHashCode() { if (ID > 0) return (int)ID; else return base.GetHashCode(); }

        public EstadoListaPrecios EstadoListaPrecios { get { return (EstadoListaPrecios)tEstado; } set { tEstado = (int)value; } }
        public TipoListaPrecios TipoListaPrecios { get { return (TipoListaPrecios)tTipoLista; } set { tTipoLista = (int)value; } }
        /// <summary>
        /// Reading this when tTipoPrecios is null throws, because the getter uses .Value.
        /// </summary>
        public TipoPreciosLista TipoPreciosLista { get { return (TipoPreciosLista)tTipoPrecios.Value; } set { tTipoPrecios = (int)value; } }
        public TipoRedondeo TipoRedondeo { get { return (TipoRedondeo)tTipoRedondeo; } set { tTipoRedondeo = (int)value; } }

        /// <summary>
        /// Backs ActiveForReplication and starts as true, so new instances replicate by default.
        /// </summary>
        private bool _activeForReplication = true;
        public ListaPrecio()
        {
            EstadoListaPrecios = EstadoListaPrecios.MODIFICABLE;
            TipoListaPrecios = TipoListaPrecios.Relativa;
            TipoPreciosLista = TipoPreciosLista.Manual;
            TipoRedondeo = TipoRedondeo.Centena;
            // Colors are stored as "R,G,B" decimal strings, the format MediaColorFondo and
            // MediaColorFuente parse.
            ColorFondo = "255,255,255"; // Colors.White (sin cargar WPF, que Mono no trae)
            ColorFuente = "0,0,0"; // Colors.Black
            ActiveForReplication = true;
            Activa = true;
        }

        /// <summary>
        /// Devuelve las la lista actual y las de todas sus padres
        /// </summary>
        /// <returns>Devuelve una lista de Listas</returns>
        public List<ListaPrecio> SecuenciaPadres
        {
            get
            {
                var listaPreciosDependientes = new List<ListaPrecio>();
                // Steps from each list to the owning ListaPrecio of its ListaBase. For C based on
                // B, and B based on A with no base, the result is [C, B, A], with this list always
                // first.
                for (ListaPrecio lasPrecio = this; lasPrecio != null; lasPrecio = lasPrecio.ListaBase == null ? null : lasPrecio.ListaBase.ListaPrecio)
                    listaPreciosDependientes.Add(lasPrecio);
                return listaPreciosDependientes;
            }
        }

        public override bool Equals(object o) { return this.IsEntityEqual(o); }

        public override string ToString()
        {
            return Nombre;
        }

        #region ISTEntity Members
        
        void ISTEntity.Validate()
        {
            // Trimming runs before the checks, so the length limit applies to the trimmed name.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            Descripcion = StringUtils.TrimOrEmpty(Descripcion);

            if (string.IsNullOrEmpty(Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");
            else if (Nombre.Length > 300)
                throw new InvalidPropertyValueException(this, "Nombre", Nombre.Length, 300);

            // Each reference passes if either its foreign key is non-zero or the navigation object
            // is set.
            if (IDMoneda == 0 && Moneda == null)
                throw new InvalidPropertyValueException(this, "Moneda");

            if (this.IDEmpresa == 0 && Empresa == null)
                throw new InvalidPropertyValueException(this, "Empresa");

            if (this.IDTemporada == 0 && Temporada == null)
                throw new InvalidPropertyValueException(this, "Temporada");

            // A list whose prices are Relativa needs a base list.
            if (TipoPreciosLista == TipoPreciosLista.Relativa && ListaBase == null)
                throw new InvalidPropertyValueException(this, "ListaBase");
        }

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties() { return null; }
        
        #endregion

        public Color MediaColorFondo
        {
            get
            {
                // A null string gives black. For "12,34,56", the split gives three parts and the
                // color (12,34,56). Non-numeric or out-of-range parts make Convert.ToByte throw,
                // and fewer than three parts fails on indexing.
                if (ColorFondo == null) return Color.FromRgb(0, 0, 0);
                var rgb = ColorFondo.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                return Color.FromRgb(Convert.ToByte(rgb[0]), Convert.ToByte(rgb[1]), Convert.ToByte(rgb[2]));
            }
            set
            {
                ColorFondo = value.R + "," + value.G + "," + value.B;
                // The ColorFondo setter already reports "ColorFondo", so this also notifies
                // listeners bound to the Color view.
                OnPropertyChanged("MediaColorFondo");
            }
        }

        public Color MediaColorFuente
        {
            get
            {
                if (ColorFuente == null) return Color.FromRgb(0, 0, 0);
                var rgb = ColorFuente.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                return Color.FromRgb(Convert.ToByte(rgb[0]), Convert.ToByte(rgb[1]), Convert.ToByte(rgb[2]));
            }
            set
            {
                ColorFuente = value.R + "," + value.G + "," + value.B;
                OnPropertyChanged("MediaColorFuente");
            }
        }
    }

}
