/*
 * Abstract base for card validators that wrap an external component. The constructor passes the
 * config to the subclass's InitComponent, and Dispose calls ReleaseComponent, so a using block
 * brackets the component's lifetime.
 */
using System;

namespace MileLio.Commons.CreditValidations
{
    ///<summary>
    ///Validador de transacciones con tarjetas de crédito y débito a través de un componente externo.
    ///</summary>
    public abstract class CreditValidator : IDisposable
    {
        /// <summary>
        /// InitComponent runs before the derived constructor body, so overrides must not rely on
        /// fields that body sets.
        /// </summary>
        protected CreditValidator(CreditValidatorConfig config)
        {
            InitComponent(config);
        }

        protected abstract void GenerateMapping();

        protected abstract void InitComponent(CreditValidatorConfig config);

        protected abstract void ReleaseComponent();

        public abstract string DoCloseOfTransactions();

        public abstract CreditValidatorResult ReadCard();

        public abstract CreditValidatorResult DoQuery(CreditValidatorParams CreditValidatorParams, bool editable = false);

        public abstract bool ConfirmTransaction(string documentNumber, CreditValidatorResult queryResult);

        public abstract bool PrintTransaction();

        public void Dispose()
        {
            ReleaseComponent();
        }
    }
}
