/*
 * Builds one fixed-width barcode segment from a value and a ConfiguracionCodBarrasItem. It cuts up
 * to Digitos characters starting at the 1-based DigitosDesde, then pads the result to Digitos with
 * CaracterRelleno as TipoRelleno says. It raises a BusinessException when the value cannot be cut,
 * using a message chosen by TipoItemCodigo.
 */
#region Usings

using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using System.Data.Objects;
using MileLio.Common.BL.Model;
using MileLio.Commons.Exceptions;
using System.Data.Objects.DataClasses;

#endregion

namespace MileLio.Server.BL
{
    #region Helpers

    internal partial class ProductoMgr : ServerBLManager
    {
        private string FillCodigo (string value, string entityNameForError, ConfiguracionCodBarrasItem item)
        {
            // DigitosDesde is 1-based, so zero or negative values are rejected before any cutting.
            if(item.DigitosDesde < 1)
                throw new BusinessException("Error en la configuración de código de barra, el dígito desde debe ser mayor a 0", ExceptionType.HasToBeAbleToFix);

            bool invalidLen = false;
            try
            {
                // Example: "123456" with DigitosDesde 3 and Digitos 2 gives "34". "12" with
                // DigitosDesde 3 falls to Substring(2) and gives "", which is then padded to full
                // width.
                if(value.Length >= item.DigitosDesde - 1 + item.Digitos)
                    value = value.Substring(item.DigitosDesde-1, item.Digitos);
                else
                    value = value.Substring(item.DigitosDesde-1);
            }
            catch
            {
                // Substring throws when the value is shorter than DigitosDesde-1, so "1" with
                // DigitosDesde 3 lands here. A null value, failing on Length, also lands here.
                invalidLen = true;
            }

            int digitos = item.Digitos;
            if(!invalidLen && value.Length <= digitos)
            {
                string relleno = "";
                // Padding length is the shortfall: Digitos 4 and value "AB" give two pad
                // characters.
                int len = digitos - value.Length;
                for(int i=0; i<len; i++)
                {
                    relleno += item.CaracterRelleno;
                }
                switch(item.TipoRelleno)
                {
                    // Ninguno returns the cut value unpadded, so it may be shorter than Digitos.
                    case ConfigCodBarraTipoRelleno.Ninguno:
                        return value;
                    // Izquierda puts the padding first: "AB" with pad '0' becomes "00AB".
                    case ConfigCodBarraTipoRelleno.Izquierda:
                        return relleno+value;              
                    // Centro appends the padding after the value: "AB" becomes "AB00".
                    case ConfigCodBarraTipoRelleno.Centro:
                        return value+relleno;

                    default:
                        throw new ErrorDeProgramacionException( "Tipo de Relleno no fefinido" );
                }
            }

            // The message carries the value, DigitosDesde, Digitos and the item's text.
            if (invalidLen)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_InvalidLength", value, item.DigitosDesde, item.Digitos) + item, ExceptionType.HasToBeAbleToFix);

            // The message is picked by item kind. Only ValorCategoria also names the item's
            // category.
            switch (item.TipoItemCodigo)
            {
                case TipoItemCodigo.Categoria:
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_CalidadTooLong", entityNameForError, value, value.Length, digitos), ExceptionType.HasToBeAbleToFix);

                case TipoItemCodigo.CodigoInterno:
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_CodigoTooLong", entityNameForError, value, value.Length, digitos), ExceptionType.HasToBeAbleToFix);
                
                case TipoItemCodigo.Talle:
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_TalleTooLong", entityNameForError, value, value.Length, digitos), ExceptionType.HasToBeAbleToFix);

                case TipoItemCodigo.ValorCategoria:
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_CategoriaTooLong", entityNameForError, value, item.Categoria.Nombre, value.Length, digitos), ExceptionType.HasToBeAbleToFix);
                
                case TipoItemCodigo.Temporada:
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_TemporadaTooLong", entityNameForError, value, value.Length, digitos), ExceptionType.HasToBeAbleToFix);
                
                default:
                    throw new ErrorDeProgramacionException("Error al generar Codigo de Barras, falta case en el switch para generar mensaje de error apropiado.");
            }
        }
    }

    #endregion
}
