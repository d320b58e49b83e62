/*
 * Describes import formats for tokenized rows and turns each row into a selection-data object.
 * Each concrete format supplies its field list, which the base constructor indexes by Nombre, and
 * a GetData method. GetData walks the rows, pulls each value through the typed token helpers using
 * the field's name and required flag, and collects the results. Callers pass orderedFields, the
 * column names in row order, and tokenList, one string array per row. Any failure while reading
 * rows is rethrown as a BusinessException naming the 1-based row number.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using MileLio.Commons.Utils;
using System.Diagnostics;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{

    public abstract class DataImportFormatType
    {
        /// <summary>
        /// Keyed by DataImportFormatField.Nombre. It is filled once in the constructor and only
        /// read afterwards.
        /// </summary>
        private Dictionary<string, DataImportFormatField> FieldMap;
        /// <summary>
        /// Called from the base constructor before the derived constructor body runs, so overrides
        /// may rely only on the argument, not on fields set in their own constructor.
        /// </summary>
        abstract protected List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto);
        public abstract List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto);
		private DataImportType _dataImportType;
		public DataImportType DataImportType
		{
			get => _dataImportType;
			set => _dataImportType = value;
		}

		public DataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
        {
            FieldMap = new Dictionary<string, DataImportFormatField>();
            // Dictionary.Add throws ArgumentException when two fields share a Nombre, so the names
            // within each format must be unique.
            foreach (DataImportFormatField field in GetFieldList(allCategoriasProducto))
            {
                FieldMap.Add(field.Nombre, field);
            }
        }

		public DataImportFormatField GetField(string fieldName)
		{
			// An unknown name breaks into an attached debugger and then yields null. The token
			// helpers read field.Nombre right away, so a misspelled name surfaces as an exception
			// inside GetData, and its catch reports it with the line number.
			if (FieldMap.ContainsKey(fieldName))
				return FieldMap[fieldName];

			if (Debugger.IsAttached)
				Debugger.Break();
			return null;
		}

		public List<DataImportFormatField> GetFields()
		{
			// ToList returns a new list, so callers may change it without affecting FieldMap.
			return FieldMap.Values.ToList();
		}

		protected decimal? GetDecimalTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName)
		{
			var field = GetField(fieldName);
			// All four helpers follow this pattern. The name passed in must match a Nombre from
			// GetFieldList, not a Mapeo value.
			return StringUtils.GetDecimalTokenFromOrderedFields(tokens, orderedFields, field.Nombre, field.Requerido);
		}

		protected string GetStringTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName)
		{
			var field = GetField(fieldName);
			return StringUtils.GetStringTokenFromOrderedFields(tokens, orderedFields, field.Nombre, field.Requerido);
		}

		protected bool? GetBooleanTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName)
		{
			var field = GetField(fieldName);
			return StringUtils.GetBooleanTokenFromOrderedFields(tokens, orderedFields, field.Nombre, field.Requerido);
		}

		protected long? GetLongTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName)
		{
			var field = GetField(fieldName);
			return StringUtils.GetLongTokenFromOrderedFields(tokens, orderedFields, field.Nombre, field.Requerido);
		}
	}

    public class ChequesImportFormatType : DataImportFormatType
    {
		public ChequesImportFormatType(List<CategoriaProducto> allCategoriasProducto) : base(allCategoriasProducto) { }

		/// <summary>
		/// Every Mapeo here equals its Nombre. GetData reads these columns by the same names.
		/// </summary>
		protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
		{
			return new List<DataImportFormatField>
			{
				new DataImportFormatField("FechaEmision", "FechaEmision", true),
				new DataImportFormatField("FechaPagoDiferido", "FechaPagoDiferido", false, "Fecha de Pago Diferido si es que aplica"),
				new DataImportFormatField("Serie", "Serie", true),
				new DataImportFormatField("Numero", "Numero", true),
				new DataImportFormatField("PagueseA", "PagueseA", false),
				new DataImportFormatField("Importe", "Importe", true),
				new DataImportFormatField("MonedaCod", "MonedaCod", true, "Código de Moneda: UYU, USD"),
				new DataImportFormatField("BancoNombre", "BancoNombre", true, "Nombre Completo del Banco"),
				new DataImportFormatField("ProveedorCod", "ProveedorCod", false)
			};
		}

		public override List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
		{
			int lineNumber = 0;

			try
			{
				List<EntitySelectionData> list = new List<EntitySelectionData>(tokenList.Count);

				DateTime? fechaVencDt, fechaEmidt;
				foreach (string[] tokens in tokenList)
				{
					lineNumber++;

					// When one of these dates comes back null, FechaPagoDiferido is stored as
					// null. FechaEmision instead fails at its .Value below, and the catch reports
					// that with the line number.
					fechaVencDt = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaPagoDiferido"));
					fechaEmidt = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaEmision"));

					long? numero = GetLongTokenFromOrderedFields(tokens, orderedFields, "Numero");
					// Numero gets its own check and message. Importe relies on .Value throwing
					// when it is missing.
					if (!numero.HasValue)
						throw new BusinessException("No se encontró el número de Cheque", ExceptionType.Error);
					
					ChequeEmitidoSelectionData sel = new ChequeEmitidoSelectionData()
														 {
															FechaEmision = fechaEmidt.Value,
															FechaPagoDiferido = fechaVencDt,
															Serie = GetStringTokenFromOrderedFields(tokens, orderedFields, "Serie"),
															Numero = numero.Value,
															PagueseA = GetStringTokenFromOrderedFields(tokens, orderedFields, "PagueseA"),
															Importe = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Importe").Value,
															MonedaCod = GetStringTokenFromOrderedFields(tokens, orderedFields, "MonedaCod"),
															BancoNombre = GetStringTokenFromOrderedFields(tokens, orderedFields, "BancoNombre"),
															ProveedorCod = GetStringTokenFromOrderedFields(tokens, orderedFields, "ProveedorCod")
														};

					list.Add(sel);
				}

				return list;
			}
			catch (Exception ex)
			{
				// Wraps every failure, including the BusinessException thrown above. For a failure
				// on the third row, the message reads Error en línea 3, then a newline, then the
				// inner message; only that message text is carried over.
				throw new BusinessException(string.Concat("Error en línea ", lineNumber, "\n", ex.Message), ExceptionType.Error);
			}
		}
    }

    public class FacturaLineasDataImportFormatType : DataImportFormatType
    {
		public FacturaLineasDataImportFormatType(List<CategoriaProducto> allCategoriasProducto) : base(allCategoriasProducto) { }

		/// <summary>
		/// The import column CodigoBarras maps to the CodigoSKU property, but tokens are looked up
		/// by the name CodigoBarras.
		/// </summary>
		protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
		{
			return new List<DataImportFormatField>
			{
				  new DataImportFormatField("CodigoBarras", "CodigoSKU", true, "Código de barras del artículo completo"),
				  new DataImportFormatField("Cantidad", "Cantidad", true)
			};
		}

		public override List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
		{
			int lineNumber = 0;

			try
			{
				List<EntitySelectionData> list = new List<EntitySelectionData>(tokenList.Count);
				foreach (string[] tokens in tokenList)
				{
					lineNumber++;

					FacturaSelectionData.FacturaLineaSelectionData sel = new FacturaSelectionData.FacturaLineaSelectionData()
					{
						Cantidad = (double)GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Cantidad").Value,
						CodigoSKU = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras")
					};

					list.Add(sel);
				}

				return list;
			}
			catch (Exception ex)
			{
				throw new BusinessException(string.Concat("Error en línea ", lineNumber, "\n", ex.Message), ExceptionType.Error);
			}
		}
    }

    public class PlanDiarioDataImportFormat : DataImportFormatType
    {
		public PlanDiarioDataImportFormat(List<CategoriaProducto> allCategoriasProducto) : base(allCategoriasProducto) { }

		protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
		{
			// The first four columns are required. The nine COD_CAT_PLAN columns are optional and
			// are stored as whatever the string helper returns, which may be null.
			return new List<DataImportFormatField>
			{
				  new DataImportFormatField("CodigoSucursal", "CodigoSucursal", true, ""),
				  new DataImportFormatField("Fecha", "Fecha", true, ""),
				  new DataImportFormatField("VentaIVAIncl", "VentaIvaIncl", true, "Venta IVA Incluido sin Recargos"),
				  new DataImportFormatField("Ganancia", "Ganancia", true, "Venta sin IVA - Costo (sin recargos)"),
				  new DataImportFormatField("COD_CAT_PLAN_1", "COD_CAT_PLAN_1", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_2", "COD_CAT_PLAN_2", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_3", "COD_CAT_PLAN_3", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_4", "COD_CAT_PLAN_4", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_5", "COD_CAT_PLAN_5", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_6", "COD_CAT_PLAN_6", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_7", "COD_CAT_PLAN_7", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_8", "COD_CAT_PLAN_8", false, ""),
				  new DataImportFormatField("COD_CAT_PLAN_9", "COD_CAT_PLAN_9", false, "")
			};
		}

		public override List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
		{
			int lineNumber = 0;

			try
			{
				List<EntitySelectionData> list = new List<EntitySelectionData>(tokenList.Count);

				DateTime? fecha;
				foreach (string[] tokens in tokenList)
				{
					lineNumber++;

					fecha = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "Fecha"));
					// When no date comes back, the row stops with an ArgumentNullException naming
					// Fecha, and the catch rewraps it with the line number.
					if (!fecha.HasValue)
						throw new ArgumentNullException("Fecha");

					// VentaIVAIncl and Ganancia are read through .Value, so a row lacking either
					// one fails in the same way as a missing date.
					ImportPlanDiarioSelectionData sel = new ImportPlanDiarioSelectionData()
					{
						CodigoSucursal = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoSucursal"),
						Fecha = fecha.Value,
						VentaIvaIncl = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "VentaIVAIncl").Value,
						Ganancia = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Ganancia").Value,
						COD_CAT_PLAN_1 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_1"),
						COD_CAT_PLAN_2 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_2"),
						COD_CAT_PLAN_3 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_3"),
						COD_CAT_PLAN_4 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_4"),
						COD_CAT_PLAN_5 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_5"),
						COD_CAT_PLAN_6 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_6"),
						COD_CAT_PLAN_7 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_7"),
						COD_CAT_PLAN_8 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_8"),
						COD_CAT_PLAN_9 = GetStringTokenFromOrderedFields(tokens, orderedFields, "COD_CAT_PLAN_9"),
					};

					list.Add(sel);
				}

				return list;
			}
			catch (Exception ex)
			{
				throw new BusinessException(string.Concat("Error en línea ", lineNumber, "\n", ex.Message), ExceptionType.Error);
			}
		}
    }

    public class PreciosProductosDataImportFormatType : DataImportFormatType
    {
		public PreciosProductosDataImportFormatType(List<CategoriaProducto> allCategoriasProducto) : base(allCategoriasProducto) { }

		protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
		{
			// The mappings with a SkuEmpresa prefix correspond to properties of the nested
			// SKUEmpresaSelectionData that GetData builds.
			return new List<DataImportFormatField>
			{
				  new DataImportFormatField("ProductoCodigo", "SkuEmpresa.ProductoCodigo", true, ""),
				  new DataImportFormatField("CodigoCalidad", "SkuEmpresa.CalidadCod", true, ""),
				  new DataImportFormatField("Costo", "Costo", false, ""),
				  new DataImportFormatField("PrecioLista1", "PrecioLista1", false, ""),
				  new DataImportFormatField("PrecioLista2", "PrecioLista2", false, ""),
				  new DataImportFormatField("PrecioLista3", "PrecioLista3", false, ""),
				  new DataImportFormatField("PrecioLista4", "PrecioLista4", false, ""),
				  new DataImportFormatField("PrecioLista5", "PrecioLista5", false, ""),
				  new DataImportFormatField("PrecioLista6", "PrecioLista6", false, "")
			};
		}

		public override List<EntitySelectionData> GetData(List<string> orderedFields, List<string[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
		{
			int lineNumber = 0;

			try
			{
				List<EntitySelectionData> list = new List<EntitySelectionData>(tokenList.Count);
				foreach (string[] tokens in tokenList)
				{
					lineNumber++;

					ImportProductoSelectionData sel = new ImportProductoSelectionData();
					SKUEmpresaSelectionData skuSel = new SKUEmpresaSelectionData();

					skuSel.ProductoCodigo = GetStringTokenFromOrderedFields(tokens, orderedFields, "ProductoCodigo");
					skuSel.CalidadCod = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoCalidad");
					// The cost and all six prices stay nullable, so a row may leave any of them
					// empty.
					sel.PrecioLista1 = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioLista1");
					sel.PrecioLista2 = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioLista2");
					sel.PrecioLista3 = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioLista3");
					sel.PrecioLista4 = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioLista4");
					sel.PrecioLista5 = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioLista5");
					sel.PrecioLista6 = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioLista6");
					sel.Costo = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Costo");
					sel.SkuEmpresa = skuSel;

					list.Add(sel);
				}

				return list;
			}
			catch (Exception ex)
			{
				throw new BusinessException(string.Concat("Error en línea ", lineNumber, "\n", ex.Message), ExceptionType.Error);
			}
		}
    }

    /// <summary>
    /// Describes one import column. Nombre is the key for FieldMap and the token helpers, Mapeo
    /// holds the target path such as SkuEmpresa.ProductoCodigo, Requerido is passed on to
    /// StringUtils, and Descripcion is free text.
    /// </summary>
    public class DataImportFormatField
    {
        public DataImportFormatField(string name, string mapping, bool required)
        {
            this.Nombre = name;
            this.Mapeo = mapping;
            this.Requerido = required;
        }
        
        public DataImportFormatField(string name, string mapping, bool required, string desc)
        {
            this.Nombre = name;
            this.Mapeo = mapping;
            this.Requerido = required;
            this.Descripcion = desc;
        }

		private string _nombre;
		private string _mapeo;
		private bool _requerido;
		private string _descripcion;

		public string Nombre
		{
			get => _nombre;
			set => _nombre = value;
		}

		public string Mapeo
		{
			get => _mapeo;
			set => _mapeo = value;
		}

		public bool Requerido
		{
			get => _requerido;
			set => _requerido = value;
		}

		public string Descripcion
		{
			get => _descripcion;
			set => _descripcion = value;
		}

		/// <summary>
		/// Equality compares Nombre alone. A field whose Nombre is null equals only itself, since
		/// this class does not overload ==, so == compares references.
		/// </summary>
		public override bool Equals(object obj)
		{
			var field = obj as DataImportFormatField;
			if (field == null)
				return false;

			if (Nombre == null)
				return field == this;

			return Nombre.Equals(field.Nombre);
		}

		/// <summary>
		/// Hashes Nombre, so fields that are equal by Equals produce the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return Nombre.GetHashCode();
		}

		public override string ToString()
        {
			// A null Nombre is printed as an empty string.
			if (Nombre == null)
				return "";

            return Nombre;
        }
    }

}
