/*
 * Loads every price list with its base list in one query, turns each into selection data, then
 * links each entry to its base entry within the same list, so callers can walk the hierarchy
 * without more queries.
 */
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Data.SqlTypes;
using System.Web.UI.WebControls;
using System.Data;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr:BLManager
    {
		private List<ListaPrecioSelectionData> GetAllListaPrecioSelectionDataWithFullStructureLoaded()
		{
			var entityList = Context._EmptyListaPrecioSet.Include (x=>x.ListaBase).ToList();

			var selectionData = new List<ListaPrecioSelectionData>();

			selectionData.AddRange(entityList.Select(lista =>
				{
					var data = new ListaPrecioSelectionData();
					data.ID = lista.ID;
					data.Nombre = lista.Nombre;
					data.TipoPreciosLista = lista.TipoPreciosLista;
					// Takes the base's IDListaPrecio rather than its ID; lists with no base keep
					// null.
					data.IDListaPrecioBase = lista.ListaBase == null ? default(long?) : lista.ListaBase.IDListaPrecio;

					return data;
				}).ToList());

			foreach (var lista in selectionData)
			{
				if (lista.IDListaPrecioBase != null)
					lista.ListaPrecioBase = selectionData.SingleOrDefault(x => x.ID == lista.IDListaPrecioBase);
			}

			return selectionData;

		}
      
    }
}
