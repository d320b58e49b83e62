using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using System.Data.Objects;
using System.Data.EntityClient;
using MileLio.Common.BL.Model;
using MileLio.Commons.Interfaces;
using MileLio.Server.BL.ParamObjects;
using MileLio.Common.BL.ParamObjects;
using System.Data.SqlClient;
using System.Data;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Clase que encapsula toda la lógica de negocio relacionada con la administración de
    /// productos y sus atributos relacionados, incluyendo categorías, marcas y modelos.
    /// </summary>
    internal partial class ProductoMgr : ServerBLManager
    {
        [System.Diagnostics.DebuggerStepThrough]
        internal ProductoMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
            // EmptyLote is static, so it is shared by all instances and loaded only on the first
            // construction. The stored lot with Numero long.MinValue is used; if none exists, a
            // new unsaved Lote with that number and a far expiry date stands in.
            if (EmptyLote == null)
            {
                EmptyLote = Context.LoteSet.Where(x => x.Numero == long.MinValue).FirstOrDefault();

                if (EmptyLote == null)
                    EmptyLote = new Lote()
                    {
                        Numero = long.MinValue,
                        FechaVencimiento = new DateTime(9999, 1, 1)
                    };
            }
        }

        private static Lote EmptyLote;
        private static EntityID<Calidad> CalidadPrimeraID;

        #region Categorias relacioandas methods

        /// <summary>
        /// Obtiene un lista de todas las categorías de producto del nivel 1, es decir, las categorías
        /// de producto que no tienen categorías de producto como padre.
        /// </summary>
        /// <returns>Una lista con todas las categorías de producto del nivel 1</returns>
        internal List<CategoriaProducto> GetAllFstLevelCategorias()
        {
            // All categories are loaded and the top-level ones, those without parent, are picked
            // in memory.
            List<CategoriaProducto> result = Context.CategoriaProductoSet.ToList();

            return result.Where(x => !x.IDCatProdpadre.HasValue).ToList();
        }

        /// <summary>
        /// Guarda en la base de datos una nueva categoría de producto.
        /// </summary>
        /// <param name="cat">La categoría de producto a guardar.</param>
        internal void SaveNewCategoria(CategoriaProducto cat)
        {
            // For numeric categories every value must parse as a long; this runs before padding
            // and before anything is saved.
            if (cat.EsNumerico)
            {
                foreach (var categoria in cat.Valores)
                {
                    long N;
                    if (!long.TryParse(categoria.Valor, out N))
                        throw new BusinessException(ResourceHelper.
                        GetExceptionMsg("invalidaConvertionTipoCategoria"));
                }
            }

            // Codes shorter than CantidadDigitos are left-padded with zeros. With CantidadDigitos
            // 4, "7" becomes "0007" and a null code becomes "0000". Longer codes are kept as they
            // are.
            if (cat.Valores != null && cat.Valores.Count > 0)
            {
                //si no ha cumplido la cantidad de digitos le agrega ceros a la izquierda
                foreach (ValorCategoria categoria in cat.Valores)
                {
                    if (categoria.Codigo == null)
                        categoria.Codigo = "";

                    if (categoria.Codigo.Length < cat.CantidadDigitos)
                    {
                        var cero = "";
                        for (int i = 0; i < cat.CantidadDigitos - categoria.Codigo.Length; i++)
                        {
                            cero += "0";
                        }
                        categoria.Codigo = cero + categoria.Codigo;
                    }
                }
            }

            // Duplicates are checked after padding, so with CantidadDigitos 2 the codes "7" and
            // "07" collide. Without values in hand, the values stored for the category are checked
            // instead.
            if (!cat.PermiteRepetirCodigos)
            {
                string codigo = null;
                if (cat.Valores == null)
                {
                    var res = Context._EmptyValorCategoriaSet.Where(x => x.IDCategoria == cat.IDCategoriaProducto)
                            .Select(x => x.Codigo).GroupBy(x => x).FirstOrDefault(x => x.Count() > 1);
                    if (res != null)
                        codigo = res.Key;
                }
                else
                {
                    // Grouping uses default string equality, which is case-sensitive.
                    var res = cat.Valores.GroupBy(x => x.Codigo).FirstOrDefault(x => x.Count() > 1);
                    if (res != null)
                        codigo = res.First().Codigo;
                }

                if (codigo != null)
                    throw new BusinessException(ResourceHelper.
                    GetExceptionMsg("codigoCategoriaRepetido", codigo));
            }
            Context.ApplyChanges<CategoriaProducto>(cat);
        }


        /// <summary>
        /// Metodo que se encarga de hacer el update de una Categoria de producto
        /// </summary>
        /// <param name="idCategoria">ID de la categoria a editar</param>
        /// <param name="Codigo">String del codigo de la categoria</param>
        /// <param name="Nombre">String con el nombre de la categoria</param>
        /// <param name="CantidadDigitos">Int con la cantidad de digitos</param>
        /// <param name="EsNumerico">Bool de si es numerico o no</param>
        /// <param name="PermiteRepetirCodigos">Bool de si permite repetir codigos o no</param>
        internal void UpdateCategoria(EntityID<CategoriaProducto> idCategoria, string Codigo, string Nombre,
        int CantidadDigitos, bool EsNumerico, bool PermiteRepetirCodigos)
        {
            // Overwrites all fields. Existing values are not re-padded or checked for duplicates
            // when CantidadDigitos or PermiteRepetirCodigos change.
            var categoria = Context._EmptyCategoriaProductoSet.Where(x =>
                x.IDCategoriaProducto == idCategoria.ID).FirstOrDefault();

            if (categoria == null)
                throw new EntityNotFoundException(typeof(CategoriaProducto), idCategoria.ID);

            // Tracking starts before the assignments so ApplyChanges sees them as modifications.
            categoria.StartTracking();

            categoria.Codigo = Codigo;
            categoria.Nombre = Nombre;
            categoria.CantidadDigitos = CantidadDigitos;
            categoria.EsNumerico = EsNumerico;
            categoria.PermiteRepetirCodigos = PermiteRepetirCodigos;
            Context.ApplyChanges<CategoriaProducto>(categoria);
        }

        /// <summary>
        /// Metodo que se encarga de eliminar una Categoria de producto
        /// </summary>
        /// <param name="categoriaID">El ID de la categoria a eliminar</param>
        internal void DeleteCategoria(EntityID<CategoriaProducto> categoriaID)
        {
            if (categoriaID == null) throw new ArgumentNullException("categoriaID");

            var categoria = Context._EmptyCategoriaProductoSet.Where(x => x.IDCategoriaProducto == categoriaID.ID)
                .FirstOrDefault();

            // Deletion is refused while the category has active children or appears in any
            // management unit structure. Any error from DeleteObject is reported as in use.
            if (categoria != null)
            {
                //no se puede borrar una categoria q tenga hijas activas
                if (categoria.TieneHijasActivas)
                {
                    string msg = ResourceHelper.GetExceptionMsg("categoriaWithChildren");
                    throw new BusinessException(msg, ExceptionType.CantDeleteDueToHijos);
                }

                var query = Context.EstructuraUnidadGestionSet.Where(e => e.Categoria
                    .IDCategoriaProducto == categoriaID.ID);
                if (query.Count() > 0) //si la categoria esta siendo usada no se puede borrar
                {
                    string msg = string.Format(ResourceHelper.GetExceptionMsg("couldNotDelete"),
                        ResourceHelper.GetEntytyDisplayName(typeof(CategoriaProducto).Name), categoria);

                    throw new BusinessException(msg, ExceptionType.CantDeleteBecauseIsBeingUsed);
                }

                try
                {
                    Context.DeleteObject(categoria);
                }
                catch (Exception e)
                {
                    string msg = string.Format(ResourceHelper.GetExceptionMsg("couldNotDelete"),
                        ResourceHelper.GetEntytyDisplayName(typeof(CategoriaProducto).Name), categoria);

                    throw new BusinessException(msg, e, ExceptionType.CantDeleteBecauseIsBeingUsed);
                }
            }
            else
            {
                throw new EntityNotFoundException(typeof(CategoriaProducto), categoriaID.ID);
            }
        }
        #endregion
    }
}
