/*
 * Supplies display labels for the ArticuloRemito.AccionesDiferenciasRemito actions by position:
 * Values and labels are parallel arrays, so the label at index i belongs to the value at index i.
 */
using MileLio.Commons.Utils;
using MileLio.Common.BL.Model;
namespace MileLio.Common.BL.Model
{
    public class AccionesDiferenciasRemitoLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// Adding or reordering an action needs the same change in labels; for example index 3
        /// pairs GENERAR_REMITO_SOBRA with the resource string of the same name.
        /// </summary>
        public static readonly ArticuloRemito.AccionesDiferenciasRemito[] Values = new ArticuloRemito.AccionesDiferenciasRemito[] {  
                    
                        ArticuloRemito.AccionesDiferenciasRemito.GENERAR_ABONO_FALTA,
                        ArticuloRemito.AccionesDiferenciasRemito.GENERAR_ABONO_Y_ENVIAR,
                        ArticuloRemito.AccionesDiferenciasRemito.RECHAZAR_FALTA,
                        ArticuloRemito.AccionesDiferenciasRemito.GENERAR_REMITO_SOBRA,
                        ArticuloRemito.AccionesDiferenciasRemito.DEVOLVER_MERCADERIA,
                        ArticuloRemito.AccionesDiferenciasRemito.RECHAZAR_SOBRANTE
                        
                                        
                    };

        private static readonly string[] labels = new string[]{
                                       
                        MileLio.Commons.Properties.Enums.AccionesDiferenciasRemito_GENERAR_ABONO_FALTA,
                        MileLio.Commons.Properties.Enums.AccionesDiferenciasRemito_GENERAR_ABONO_Y_ENVIAR,
                        MileLio.Commons.Properties.Enums.AccionesDiferenciasRemito_RECHAZAR_FALTA,
                        MileLio.Commons.Properties.Enums.AccionesDiferenciasRemito_GENERAR_REMITO_SOBRA,
                        MileLio.Commons.Properties.Enums.AccionesDiferenciasRemito_DEVOLVER_MERCADERIA,
                        MileLio.Commons.Properties.Enums.AccionesDiferenciasRemito_RECHAZAR_SOBRANTE
                        
                        
        
                    };

        /// <summary>
        /// Returns the shared static array itself, so every instance exposes the same labels and a
        /// change to an element would show in all of them.
        /// </summary>
        public override string[] Labels{
            get
            {
                return labels;
            }
        }
        
    }
}
