/*
 * Holds one selectable company SKU row. The constructor starts both attribute-value lists empty.
 * Every other value is filled in by whoever loads the row. Several properties have a second name
 * that reads and writes the same value, so code using either spelling sees the same data.
 * FirstCodigoBarrasAdicional is computed on each read from the imported barcode list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Datos de seleccion de un SKU de la empresa (fila de ALL_SKU_INFO mas datos calculados)
    /// </summary>
    public partial class SKUEmpresaSelectionData : EntitySelectionData<SKUEmpresa>
    {
        /// <summary>
        /// Only the two attribute-value lists are created here, so callers can add to them at once.
        /// CodigosBarra, Talle and Thumbnail stay null until they are assigned.
        /// </summary>
        public SKUEmpresaSelectionData()
        {
            ValoresProdcutoTupla = new List<TuplaCategoriaValor>();
            ValoresSKUTupla = new List<TuplaCategoriaValor>();
        }

        #region Datos de ALL_SKU_INFO

        /// <summary>
        /// This property has no field of its own: it reads and writes the inherited ID. Setting
        /// ID_SKU_Empresa and reading ID gives the same number, and the reverse also holds.
        /// </summary>
        public long ID_SKU_Empresa { get { return ID; } set { ID = value; } }
        public long ID_SKU { get; set; }
        public long ID_Producto { get; set; }
        public long ID_Producto_Empresa { get; set; }
        public long ID_Calidad { get; set; }
        public long ID_Unidad_Gestion { get; set; }
        public long ID_Talle { get; set; }
        public long? ID_Temporada { get; set; }
        public long? ID_Imagen_Principal { get; set; }
        public long ID_Codigo_Barra { get; set; }
        public string Nombre_Producto { get; set; }
        public string Codigo_Interno { get; set; }
        public string CALIDAD_COD { get; set; }
        public string Calidad_Nombre { get; set; }
        public string TEMPORADA_NOMBRE { get; set; }
        public string Codigo_Barras { get; set; }
        public bool COD_BARRA_ES_INTERNO { get; set; }
        public bool Es_Saldo { get; set; }
        public bool A_Liquidar { get; set; }
        public bool Saldo_Nivel_Producto { get; set; }
        public bool TAG_ON { get; set; }
        public bool Importado { get; set; }
        public int Estado { get; set; }
        public double Impuesto_Tasa { get; set; }

        // Los mismos datos bajo los nombres con que los leen / escriben otras partes
        public long IDSKU { get { return ID_SKU; } set { ID_SKU = value; } }
        /// <summary>
        /// Each alias below forwards to a property above it, so both names always hold one value.
        /// For example, setting EsSaldo to true makes Es_Saldo true. ID_Imagen and IDImagen both
        /// point at ID_Imagen_Principal, so three names share that single value.
        /// </summary>
        public long IDProducto { get { return ID_Producto; } set { ID_Producto = value; } }
        public long ID_Unidad_Medida { get { return ID_Unidad_Gestion; } set { ID_Unidad_Gestion = value; } }
        public long? ID_Imagen { get { return ID_Imagen_Principal; } set { ID_Imagen_Principal = value; } }
        public long? IDImagen { get { return ID_Imagen_Principal; } set { ID_Imagen_Principal = value; } }
        public string CodigoInterno { get { return Codigo_Interno; } set { Codigo_Interno = value; } }
        public string Nombre_Calidad { get { return Calidad_Nombre; } set { Calidad_Nombre = value; } }
        public string Nombre_Temporada { get { return TEMPORADA_NOMBRE; } set { TEMPORADA_NOMBRE = value; } }
        public bool EsSaldo { get { return Es_Saldo; } set { Es_Saldo = value; } }
        public double ImpuestoTasa { get { return Impuesto_Tasa; } set { Impuesto_Tasa = value; } }

        #endregion

        public Talle Talle { get; set; }
        public double StockSucursal { get; set; }
        public byte[] Thumbnail { get; set; }
        public List<TuplaCategoriaValor> ValoresProdcutoTupla { get; set; }
        public List<TuplaCategoriaValor> ValoresSKUTupla { get; set; }

        #region Datos de importacion

        public string ProductoCodigo { get; set; }
        public string Producto { get; set; }
        public string CalidadCod { get; set; }
        public string TalleCodeAux { get; set; }
        public DateTime? FechaInicioVenta { get; set; }
        /// <summary>
        /// The list may be null; FirstCodigoBarrasAdicional checks for null before filtering it.
        /// </summary>
        public List<Tuple<string, bool, long>> CodigosBarra { get; set; }

        /// <summary>
        /// Primer codigo de barras que no es el interno (Item2 indica si el codigo es interno)
        /// </summary>
        public string FirstCodigoBarrasAdicional
        {
            // A null list returns null. Otherwise the first entry whose Item2 is false gives its
            // Item1. For [("A", true, 1), ("B", false, 2), ("C", false, 3)] the result is "B". If
            // every entry has Item2 true, FirstOrDefault returns null.
            get { return CodigosBarra == null ? null : CodigosBarra.Where(x => !x.Item2).Select(x => x.Item1).FirstOrDefault(); }
        }

        #endregion
    }
}
