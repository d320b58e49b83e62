/*
 * Adds the hand-written behaviour of Producto: a constructor that sets defaults, an enum view over
 * the stored temporality integer, and validation to run before saving. Validate both changes
 * fields (normalising text, dropping Talleria) and throws on invalid state. Equals, GetHashCode
 * and CompareTo all work from the product's identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class Producto : IComparable
    {
        /// <summary>
        /// Each assignment goes through a tracked setter, and that setter reaches ChangeTracker, so
        /// the tracker is created here and receives these defaults like any later edit.
        /// </summary>
        public Producto()
        {
            Temporalidad = TemporalidadProducto.Estacional;
            TemporadaANivelProducto = true;
            ContabilizaStockDefecto = true;
        }

        /// <summary>
        /// Reading casts the stored tTemporalidad integer to the enum, and writing stores the
        /// enum's integer value. Tracking and serialization therefore happen on tTemporalidad.
        /// </summary>
        public TemporalidadProducto Temporalidad
        {
            get { return (TemporalidadProducto)tTemporalidad; }
            set { tTemporalidad = (int)value; }
        }

        /// <summary>
        /// Declares a single UniqueConstraint whose only key is CodigoInterno.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint>
                       {
                           new UniqueConstraint<Producto>(null, x => x.CodigoInterno)
                       };
        }

        public void Validate()
        {
            // Normalisation comes before every check below, so the emptiness and length tests see
            // the values written back here.
            Nombre = StringUtils.TrimOrEmpty(Nombre);
            DescripcionOrigen = StringUtils.TrimOrEmpty(DescripcionOrigen);
            DescripcionCompleta = StringUtils.TrimOrEmpty(DescripcionCompleta);
            DescripcionAbreviada = StringUtils.TrimOrEmpty(DescripcionAbreviada);
            Descripcion = StringUtils.TrimOrEmpty(Descripcion);
            CodigoOrigen = StringUtils.TrimOrEmpty(CodigoOrigen);
            CodigoInterno = StringUtils.TrimOrEmpty(CodigoInterno);

            // Setting Talleria to null runs FixupTalleria, which also nulls IDTalleria.
            if (!RequiereTalle)
                Talleria = null;

            if (string.IsNullOrEmpty(Nombre)) 
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
            
            if (Nombre.Length > 300) 
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre", Nombre.Length, 300);
            
            if (string.IsNullOrEmpty(CodigoInterno)) 
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "CodigoInterno");
            
            // The length limit comes from the loaded UnidadGestion, so the check is skipped when
            // only IDUnidadGestion is set.
            if (UnidadGestion != null && CodigoInterno.Length > UnidadGestion.LargoMaxCodProd) 
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "CodigoInterno", CodigoInterno.Length, UnidadGestion.LargoMaxCodProd);
            
            // A unit counts as present if its key is non-zero or its navigation object is set.
            if (IDUnidadMedida == 0 && UnidadMedida == null)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "UnidadMedida");
            
            if (IDUnidadGestion == 0 && UnidadGestion == null)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "UnidadGestion");

            if (Equals(ProductoSustituto))
                throw new Commons.Exceptions.BusinessException(
                    string.Format(Commons.Properties.ExceptionsMsgs.PropertyACanNotBeTheSameAsB,
                                  ResourceHelper.GetPropertyDisplayName(GetType().Name, "ProductoSustituto"),
                                  ResourceHelper.GetEntytyDisplayName(GetType().Name)),
                    Commons.Exceptions.ExceptionType.IsArgumentException);
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A product with a positive ID hashes to that ID (ID 42 gives 42). A product with ID 0
            // falls back to the default object hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public override string ToString()
        {
            return this.Nombre;
        }

        public ValorCategoria GetValorCategoria(EntityID<CategoriaProducto> idCategoria)
        {
            if (idCategoria == null)
                return null;
            // Returns the first value whose IDCategoria matches, or null when none does.
            return ValoresCategoria.Where(vc => idCategoria.ID == vc.IDCategoria).FirstOrDefault();
        }

        public string TemporadaString 
        {
            get
            {
                // Uses the assigned Temporada's name. Without one, the converter turns the
                // Temporalidad enum into its label.
                return Temporada != null ? Temporada.Nombre : new TemporalidadProductoLabelConverter().Convert(Temporalidad, null, null, null).ToString();
            }
        }

        public bool TieneSKUs
        {
            // SKUs is created on first read, so this never sees null.
            get { return SKUs.Any(); }
        }

        public int CompareTo(object obj)
        {
            var other = obj as Producto;
            // Orders by IDProducto. When obj is not a Producto, including null, this instance is
            // reported as coming first (-1).
            return other != null ? IDProducto.CompareTo(other.IDProducto) : -1;
        }
    }
}
