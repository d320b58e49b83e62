/*
 * Holds a SKU's product descriptors together with its barcode list. The internal code and the
 * modified flag are not stored on their own: both read and write through the barcode entries, so
 * CodigosBarra must be set before either is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;

namespace MileLio.Server.BL.ParamObjects
{
    public class SKUEmpresaCodigo
    {
        public Int64 IDSKUEmpresa { get; set; }
        public Int64 IDProducto { get; set; }
        public string Producto { get; set; }
        public string ProductoCodigo { get; set; }
        public string Talle { get; set; }
        public string Calidad { get; set; }
        public bool EsSaldo { get; set; }
        public string TemporadaNombre { get; set; }

        public List<SKUEmpresaCodigoCodigoBarras> CodigosBarra { get; set; }
        /// <summary>
        /// Builds a new filtered list on each read, dropping entries whose barcode is null or
        /// whitespace; adding or removing items there leaves CodigosBarra unchanged.
        /// </summary>
        public List<SKUEmpresaCodigoCodigoBarras> CodigosBarraNotNull
        { get { return CodigosBarra.Where(x => !StringUtils.IsNullOrWhiteSpace(x.CodigoBarras)).ToList(); } }
        
        public string CodigoInterno 
        { 
            // Returns the barcode of the first internal entry, or null when no entry is internal.
            get { return CodigosBarra.Where(x => x.EsInterno).Select(x => x.CodigoBarras).FirstOrDefault(); }
            set 
            { 
                SKUEmpresaCodigoCodigoBarras codigoBarraInterno =  CodigosBarra.Where(x => x.EsInterno).FirstOrDefault();
                // With no internal entry the assigned value is silently dropped; no entry is
                // created.
                if (codigoBarraInterno != null)
                {
                    codigoBarraInterno.CodigoBarras = value;
                    codigoBarraInterno.IsModified = true;
                }
            }
        }

        public SKUEmpresaCodigo() 
        {
            this.CodigosBarra = new List<SKUEmpresaCodigoCodigoBarras>();
        }       
        /// <summary>
        /// Reads true if any entry is modified; setting copies the value to every entry, so an
        /// empty list always reads false.
        /// </summary>
        public  bool IsModified 
        { 
            get { return this.CodigosBarra.Any(x => x.IsModified); }
            set { this.CodigosBarra.ForEach(x => x.IsModified = value); } 
        }
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
      
    }
}
