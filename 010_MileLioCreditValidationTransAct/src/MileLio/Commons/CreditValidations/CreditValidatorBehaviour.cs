namespace MileLio.Commons.CreditValidations
{
    ///<summary>
    ///Describe cómo se comporta un validador de tarjetas para la interfaz de usuario.
    ///</summary>
    public class CreditValidatorBehaviour
    {
        /// <summary>
        /// These flags are fixed per validator. TransActWrapper sets every one to true except
        /// AutomaticSelfPrintTransactions.
        /// </summary>
        public bool AllowReprintAnyTransaction { get; set; }
        public bool AutomaticSelfPrintTransactions { get; set; }
        public bool HasOwnGUI { get; set; }
        public bool ImplementsReadCard { get; set; }
        public bool RequiresPOSCode { get; set; }
    }
}
