/*
 * Checks that a refused licence is reported as false both by the generated SOAP client and by
 * LicenceManager.CheckWSLicenceSync. The test starts a listener on the first client endpoint
 * address in the config. Both calls then reach that listener, and a finally block stops it
 * afterwards.
 */
using System.Configuration;
using System.ServiceModel.Configuration;
using MileLio.Commons.Utils;
using MileLio.Commons.WSLicenceManager;
using MileLio.Stubs.LicenceService;
using Xunit;

namespace MileLio.Commons.Tests
{
    public class LicenceManagerTests
    {
        [Fact]
        public void LicenceService_refuses_the_licence()
        {
            // The listener is started at the address of the first configured client endpoint, so
            // the client's calls reach it.
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var listener = LicenceServiceStandIn.Start(client.Endpoints[0].Address.ToString());
            try
            {
                Assert.False(new WSLicenseManagerServiceSoapClient().CheckLicence("EMP", "SUC", "CPU", "PC", "user", "MileLioSales"));
                Assert.False(LicenceManager.CheckWSLicenceSync());
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
