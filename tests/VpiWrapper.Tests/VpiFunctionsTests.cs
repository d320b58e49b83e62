/*
 * Runs the payment terminal wrapper end to end over a serial port: a purchase, its void and then a
 * batch close, in that order, because the void needs the purchase's ticket number.
 */
using System;
using vpiCSharpWrapper;
using Xunit;
using static vpiCSharpWrapper.vpiFunctions;

namespace MileLio.Tests.VpiWrapper
{
    public class VpiFunctionsTests
    {
        [Fact]
        public void APurchaseIsVoidedAndTheBatchClosed()
        {
            // The using block disposes the wrapper even when an assertion throws, so the port is
            // released for the next run.
            using (var terminal = new VPIDisposableWrapper("COM1", 19200, 8, 'N', 1))
            {
                vpiFunctions vpi = terminal.Instance;
                Tuple<vpiReturn, vpiTrxOut_t> purchase = vpi.PurchaseWrapper(12.34m, "0001-00000001", 1, "VI", "0", 0m, "123", "MileLio", "20123456789", true);
                Assert.Equal(vpiReturn.VPI_OK, purchase.Item1);
                Assert.Equal("00", purchase.Item2.hostRespCode);

                Tuple<vpiReturn, vpiTrxOut_t> voided = vpi.VoidWrapper(purchase.Item2.ticketNumber, "VI", "MileLio", "20123456789");
                Assert.Equal(vpiReturn.VPI_OK, voided.Item1);
                // The void must get its own ticket number rather than reuse the purchase's.
                Assert.NotEqual(purchase.Item2.ticketNumber, voided.Item2.ticketNumber);

                Assert.Equal(vpiReturn.VPI_OK, vpi.BatchCloseWrapper());
                Assert.Equal(Tuple.Create(vpiReturn.VPI_OK, (ushort)1), vpi.AllBatchCloseDataWrapper());
            }
        }
    }
}
