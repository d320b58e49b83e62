namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq.Expressions;
    using System.Windows.Media;

    using MileLio.Commons.Exceptions.Validation;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;

    public partial class ValorCategoria : ISTEntity
    {
        /// <summary>
        /// Nivel que ocupa en la jerarquía de valores.
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Valor del padre.
        /// </summary>
        public String PadreValor 
        {
            get
            {
                // Root values have no parent and give an empty string.
                if (ValorPadre == null)
                    return "";
                else
                    return ValorPadre.Valor;
            }
            set
            {
            }
        }

        public string HexColor
        {
            get
            {
                // For example, R=255, G=128, B=0 gives "#FF8000", with alpha left out.
                return string.Format("#{0:X2}{1:X2}{2:X2}", Color.R, Color.G, Color.B);
            }
        }

        /// <summary>
        /// Color del valor.
        /// </summary>
        public Color Color
        {
            get
            {
                // A null ColorRGB reads as black.
                if (this.ColorRGB == null)
                    return Color.FromRgb(0, 0, 0);
                String[] c = ColorRGB.Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // ColorRGB holds decimal "R,G,B", for example "255,128,0". Each part must parse to
                // 0–255, and there must be at least three parts.
                return Color.FromRgb(Convert.ToByte(c[0]), Convert.ToByte(c[1]), Convert.ToByte(c[2]));
            }
            set
            {
                // Writes and raises the change only when the colour differs, so setting the same
                // colour again does nothing.
                if (!Color.Equals(value))
                {
                    // Alpha is not stored; reading back through FromRgb always gives a fully
                    // opaque colour.
                    this.ColorRGB = value.R + "," + value.G + "," + value.B;
                    this.OnPropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Indica si el valor está seleccionado.
        /// </summary>
        public Boolean Selected { get; set; }

        /// <summary>
        /// Hijos del valor.
        /// </summary>
        public ObservableCollection<ValorCategoria> Hijos { get; set; }

        /// <summary>
        /// Proveedor codigo valor.
        /// </summary>
        public string CodigoValor
        {
            get
            {
                return Codigo + " - " + Valor;
            }
        }

        public ValorCategoria()
        {
            this.Color = Color.FromRgb(0, 0, 0);
            this.Hijos = new ObservableCollection<ValorCategoria>();
        }

        /// <summary>
        /// Compara el objeto con otro.
        /// </summary>
        /// <param name="other">Objeto a comparar.</param>
        /// <returns></returns>
        public int CompareTo(ValorCategoria other)
        {
            return Valor.CompareTo(other.Valor);
        }

        /// <summary>
        /// Valida la instancia.
        /// </summary>
        /// <exception cref="InvalidPropertyValueException">Si existe alguna propiedad con valor inválido.</exception>
        public void Validate()
        {
            // A category counts as set when either the object or its ID is present.
            if (Categoria == null && IDCategoria == 0) throw new InvalidPropertyValueException(this, "Categoria");
            if (string.IsNullOrEmpty(Valor)) throw new InvalidPropertyValueException(this, "Valor");
            if (string.IsNullOrEmpty(Codigo)) throw new InvalidPropertyValueException(this, "Codigo");
        }

        #region ISTEntity

        /// <summary>
        /// Obtiene las propiedades que conforman la clave única de este tipo de entidad.
        /// Estas propiedades tienen que cumplir además la propiedad de que eliminando una instancia y creando
        /// una nueva el conjunto tiene que ser único.
        /// </summary>
        /// <returns>Listado de propiedades únicas, agrupadas por entidad.</returns>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            var uniqueConstraints = new List<UniqueConstraint>(1);
            // A category that forbids repeated codes makes Codigo unique within it. Otherwise,
            // including when Categoria is null, only the Codigo and Valor pair must be unique.
            if (Categoria != null && !Categoria.PermiteRepetirCodigos)
                uniqueConstraints.Add(new UniqueConstraint<ValorCategoria>(StringUtils.FormatString("Ya existe el código {0}", Codigo),
                                                                              x => x.Categoria.IDCategoriaProducto,
                                                                              x => x.Codigo));
            else
                uniqueConstraints.Add(new UniqueConstraint<ValorCategoria>(null, 
                                                                     x => x.Categoria.IDCategoriaProducto,
                                                                     x => x.Codigo, 
                                                                     x => x.Valor));

            return uniqueConstraints;
        }

        #endregion
    }

    public partial class ValorCategoria
    {
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        public override String ToString()
        {
            return this.Valor;
        }

        public int CompareTo(Object obj)
        {
            // Only tells equal (0) from not equal (1); it gives no ordering.
            if (Equals(obj))
                return 0;
            else
                return 1;
        }

        public override int GetHashCode()
        {
            // Saved instances hash by ID. Unsaved ones (ID 0 or less) use the object's default
            // hash, so the hash changes once an ID is assigned.
            return (int) (ID > 0 ? ID : base.GetHashCode());
        }
    }
}
