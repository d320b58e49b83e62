/*
 * Presents one or more invoice lines (FacturaLinea) as a single display row that implements the
 * same line interfaces. AgruparLineas groups a tracked collection by product ID, unit price,
 * discount and promotion-rule discount. It builds one group per key, except that lines whose
 * product code is TXT each get a group of their own. Getters either read the first inner line or
 * sum or take the maximum over all inner lines. Setters copy a value to every inner line, write
 * only the first, or refuse when more than one line is grouped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities.PresentationModelDefinitions
{
    /// <summary>
    /// Clase que agrupa lineas de una factura para mostrarlas agrupadas por Producto, Precio, Descuento y Descuento de promociones
    /// </summary>
    public class FacturaLineaGroup : IFacturaLinea, IFacturaLineaUI
    {

        /// <summary>
        /// Backing list for every member below. The getters that call First, Sum or Max need it to
        /// be non-empty, which the constructor checks.
        /// </summary>
        private List<FacturaLinea> _LineasInternas;
        public List<FacturaLinea> LineasInternas
        {
            get { return _LineasInternas; }
            set
            {
                _LineasInternas = value;
            }
        }

        public int Index
        {
            get
            {
                // Returns the smallest Index among the inner lines, so the group sorts where its
                // earliest line sits. For example, lines with Index 5 and 2 give 2.
                return
               LineasInternas.OrderBy(x => x.Index).First().Index;
            }
            set
            {
            }
        }

        public decimal Impuesto
        {
            get { return LineasInternas.First().Impuesto; }
        }

        public decimal PrecioUnitario
        {
            get
            {
                // Groups built by AgruparLineas share PrecioUnitario because it is part of the
                // grouping key, so the first line speaks for all of them.
                return LineasInternas.First().PrecioUnitario;
            }
            set
            {
                // Writing to every inner line keeps the group's lines equal on a field that is
                // part of the grouping key.
                LineasInternas.ForEach(x => x.PrecioUnitario = value);
            }
        }

        public decimal Descuento
        {
            get
            {
                return LineasInternas.First().Descuento;
            }
            set
            {
                LineasInternas.ForEach(x => x.Descuento = value);
            }
        }

        public double DescuentoPromoReglas
        {
            get
            {
                return LineasInternas.First().DescuentoPromoReglas;
            }
            set
            {
                LineasInternas.ForEach(x => x.DescuentoPromoReglas = value);
            }
        }

        public decimal PrecioUnitarioImpuestoInc
        {
            get
            {
                return LineasInternas.First().PrecioUnitarioImpuestoInc;
            }
            set
            {
                LineasInternas.ForEach(x => x.PrecioUnitarioImpuestoInc = value);
            }
        }

        public decimal TotalLinea
        {
            get
            {
                // Sums the inner totals. For example, two lines of 100 and 50 give 150.
                return LineasInternas.Sum(x => x.TotalLinea);
            }
            set
            {
                // A grouped total cannot be split back across its lines, so assigning it throws
                // NotSupportedException.
                throw new NotSupportedException("No es posible asignar el total de una línea agrupada");
            }
        }

        public decimal ImporteLineaDescIncludios
        {
            get
            {
                return LineasInternas.Sum(x => x.ImporteLineaDescIncludios);
            }
        }

        public double FactorPuntosGeneradosPromociones
        {
            get
            {
                return LineasInternas.First().FactorPuntosGeneradosPromociones;
            }
        }

        public double Cantidad
        {
            get
            {
                // Quantity is the sum of the inner quantities. For example, 2 and 1.5 give 3.5.
                return LineasInternas.Sum(x => x.Cantidad);
            }
            set
            {
                // Quantity can only be set when the group holds a single line. Otherwise a
                // BusinessException marked ExceptionType.Visible is thrown.
                if (LineasInternas.Count == 1)
                    LineasInternas.First().Cantidad = value;

                else
                    throw new BusinessException("No es posible ingresar la cantidad para una línea agrupada", ExceptionType.Visible);
            }
        }


        public string TextoLinea
        {
            get
            {
                // A single line keeps its own text. A real group is labelled with the product's
                // internal code and name, read through Producto.
                if (LineasInternas.Count == 1)
                    return LineasInternas.First().TextoLinea;

                else
                    return Producto.CodigoInterno + " - " + Producto.Nombre;
            }
        }

        public bool IsVale
        {
            get
            {
                return LineasInternas.First().IsVale;
            }
        }

        public FacturaLineaGroup(List<FacturaLinea> lineas)
        {
            // The list is stored first and then checked. A null or empty list throws
            // ArgumentNullException, so a constructed group always holds at least one line.
            LineasInternas = lineas;

            if (lineas == null || lineas.Count == 0)
                throw new System.ArgumentNullException("lineas", "lineas no puede ser vacio para generar las LineasInternas de las Lineas Agrupadas");
        }

        public bool IsPromocion
        {
            get
            {
                // Both values come from the first line. For example, DescuentoPromoReglas 0 with
                // factor 1.0 gives false, and factor 1.5 gives true.
                return DescuentoPromoReglas > 0 || FactorPuntosGeneradosPromociones > 1;
            }
        }

        // metodo que agrupa lineas en LineasInternas basandose en prod, precio, desc y desc de promociones
        public static List<FacturaLineaGroup> AgruparLineas(TrackableCollection<FacturaLinea> lineas)
        {
            List<FacturaLineaGroup> salida = new List<FacturaLineaGroup>();

            // The key is an anonymous type, so lines only join when all four values match. The
            // same product at two prices makes two groups. GroupBy keeps groups in order of first
            // appearance.
            var list = lineas.GroupBy
                (x => new { x.Producto.ID, x.PrecioUnitario, x.Descuento, x.DescuentoPromoReglas }).ToList();

            foreach (var grupo in list)
            {
                //separando lineas de producto TXT
                if (grupo.First().CodigoProducto.ToUpper().Equals("TXT"))
                {
                    // TXT product lines are compared in upper case and wrapped one per group, so
                    // free-text lines are never merged. The continue stops the whole group from
                    // also being added.
                    foreach (var linea in grupo.ToList())
                        salida.Add(new FacturaLineaGroup(new List<FacturaLinea> { linea }));
                    continue;
                }
                
                // Every other key yields one group holding all of its matching lines.
                salida.Add(new FacturaLineaGroup(grupo.ToList()));
            }

            return salida;
        }

        public decimal DescuentoUsuarioYPromoReglas
        {
            get { return LineasInternas.First().DescuentoUsuarioYPromoReglas; }
        }

        public decimal PrecioLineaImpuestoInc
        {
            get
            {
                // Sums the tax-inclusive line prices over all inner lines.
                return LineasInternas.Sum(x => x.PrecioLineaImpuestoInc);
            }
        }

        public decimal ImporteLinea
        {
            get { return LineasInternas.Sum(x => x.ImporteLinea); }
        }

        public decimal TotalImpuesto
        {
            get
            {
                // Sums the tax of every inner line, so the group's tax matches the total of its
                // lines.
                return this.LineasInternas.Sum(x => x.TotalImpuesto);
            }
        }

        public Nullable<long> IDFacturaOrigenVenta
        {
            get
            {
                return LineasInternas.First().IDFacturaOrigenVenta;
            }
            set
            {
                // Only the first inner line receives the origin invoice ID. The others keep
                // whatever they already hold.
                LineasInternas.First().IDFacturaOrigenVenta = value;
            }
        }

        public string CodigoSKU
        {
            get
            {
                return LineasInternas.First().CodigoProducto;
            }
        }

        public string CodigoProducto
        {
            get
            {
                return LineasInternas.First().CodigoProducto;
            }
        }

        public string NombreProducto
        {
            get
            {
                return LineasInternas.First().NombreProducto;
            }
        }

        public string TextoLote
        {
            get
            {
                StringBuilder s = new StringBuilder();
                // Each inner line's lot text goes on its own line, so a group of three lines
                // yields three text lines.
                LineasInternas.ForEach(x => s.AppendLine(x.TextoLote));

                return s.ToString();
            }
        }

        public string Talle
        {
            get
            {
                StringBuilder s = new StringBuilder();
                LineasInternas.ForEach(x => s.Append(x.Talle + " "));

                return "Varios";
            }
        }

        public bool IsValeAutoGenerado
        {
            get
            {
                return LineasInternas.First().IsValeAutoGenerado;
            }
        }

        public bool IsValeMedioPago
        {
            get { return LineasInternas.First().IsValeMedioPago; }
        }

        public bool CambiarPrecio
        {
            get { return LineasInternas.First().CambiarPrecio; }
        }

        public bool CambiarDescripcion
        {
            get { return LineasInternas.First().CambiarDescripcion; }
        }

        public string MonedaSimbolo
        {
            get { return LineasInternas.First().MonedaSimbolo; }
        }

        public string Comentario
        {
            get
            {
                return LineasInternas.First().Comentario;
            }
            set
            {
                // The comment is copied to every inner line, so reading it back from the first
                // line returns the same value.
                LineasInternas.ForEach(x => x.Comentario = value);
            }
        }

        public int CantLineasInternas
        {
            // Number of lines represented by this row. It is 1 for TXT lines and for ungrouped
            // products.
            get { return LineasInternas.Count; }
        }

        public Imagen ImagenPrincipal
        {
            get { return this.Producto?.ImagenPrincipal; }
        }

        public Producto Producto
        {
            get
            {
                // Producto is null when the first line has no SKUEmpresa or no ProductoEmpresa.
                // ImagenPrincipal uses the null-conditional operator to handle that case.
                if (SKUEmpresa == null || SKUEmpresa.ProductoEmpresa == null)
                    return null;
                else
                    return SKUEmpresa.ProductoEmpresa.Producto;
            }
        }

        public SKUEmpresa SKUEmpresa
        {
            get
            {
                // Product data for the whole group comes from the first inner line's SKUEmpresa.
                return LineasInternas.First().SKUEmpresa;
            }
        }

        public decimal DescuentoAutorizado
        {
            get
            {
                // Reads the largest authorized discount among the inner lines. For example, 5 and
                // 10 give 10.
                return LineasInternas.Max(x => x.DescuentoAutorizado);
            }
            set
            {
                // Writes only the first line, so a later read still returns any larger value held
                // by another line. For example, setting 3 when another line has 10 still reads 10.
                LineasInternas.First().DescuentoAutorizado = value;
            }
        }

        public List<Autorizacion> AutorizacionesPendientes
        {
            get
            {
                return LineasInternas.First().AutorizacionesPendientes;
            }
        }

        public bool PrecioManual
        {
            get
            {
                return LineasInternas.First().PrecioManual;
            }
            set
            {
                // The manual-price flag is read from and written to the first inner line only.
                LineasInternas.First().PrecioManual = value;
            }
        }

        public decimal PrecioUnitarioListaImpuestoInc
        {
            get { return LineasInternas.First().PrecioUnitarioListaImpuestoInc; }
        }

        public decimal PrecioOriginalTemp { 
            get
            {
                // The temporary original price is read from and written to the first inner line
                // only.
                return LineasInternas.First().PrecioOriginalTemp; 
            }
            set
            {
                LineasInternas.First().PrecioOriginalTemp = value;
            }
        }
    }
}
