/*
 * Adds the IComsRule members to PromocionEnGrupo, deriving display and commission values from the
 * attached Promocion and the percentage fields.
 */
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;
using System.Runtime.Serialization;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Interfaces;


namespace MileLio.Entities
{
	[KnownType(typeof(Promocion))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(PromocionFinanciera))]
    [KnownType(typeof(PromocionesGrupo))]
    [KnownType(typeof(PromocionEnGrupo))]
    [KnownType(typeof(TipoEmpleado))]
	public  partial class PromocionEnGrupo:IComsRule
	{
        #region IComsRule Members


        /// <summary>
        /// Black when no promotion is attached.
        /// </summary>
        public Color Color
        {
            get
            {
                if (this.Promocion != null)
                    return this.Promocion.RealColor;
                else
                    return Colors.Black;
            }
        }

        /// <summary>
        /// Commission share left after the third party. For example, 10 minus 4 gives 6.
        /// </summary>
        public double PtajePagaEmpresa 
        {
            get
            {
                return this.PtajeComision - this.PtajePagaTercero;
            }
        }

        /// <summary>
        /// Converting NaN to decimal throws OverflowException.
        /// </summary>
        public decimal Comision
        {
            get
            {
                return (decimal)this.PtajeComision;
            }
        }

        /// <summary>
        /// Reads Promocion without a null check, so it throws when no promotion is attached; the
        /// same holds for TextoRegla.
        /// </summary>
        public string Nombre
        {
            get
            {
                return this.Promocion.Nombre;
            }
        }

        public string TextoRegla
        {
            get
            {
                return this.Promocion.TextoCondicion;
            }
        }

        #endregion
    }
}
