using System;


namespace MileLio.Entities
{
    /// <summary>
    /// Relaciòn entre Parametro de Consulta y su valor para ser ejecutado
    /// </summary>
    public class ConsultaSQLParamInstance
    {
        /// <summary>
        /// Parametro de Consulta
        /// </summary>
        public ConsultaSQLParam Parameter { get;set; }

        /// <summary>
        /// Valor de Parametro de Consulta
        /// </summary>
        public Object Value { get;set; }
    
    }
 
}
