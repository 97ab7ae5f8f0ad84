/*
 * Runs the customers domain service as a separate mono process on a free loopback port, shared by
 * the tests of one class through an xUnit class fixture. The tests load orders and customers
 * through a CustomersDomainContext, compare them with Northwind.xml and check how the associations
 * join them. They also check that failed loads say what failed. WEB_SITE_URL is process-wide and
 * read at each query, so each test sets it before loading.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.DomainServices.Client;
using System.Xml.Linq;
using GridViewComboBoxColumn_RDDS.Web;
using Xunit;

namespace GridViewComboBoxColumn_RDDS.Tests
{
    // Starts the customers domain service stand-in on a free loopback port for the tests below.
    public sealed class ServiceFixture : IDisposable
    {
        public readonly string Site;
        private readonly Process service;

        public ServiceFixture()
        {
            // FreePort binds port 0 on loopback so the system picks an unused port, then releases
            // it for the service to take.
            int port = FreePort();
            service = Process.Start(new ProcessStartInfo("mono", "CustomersDomainService.exe " + port)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The service prints its one line only after its listener has started, so waiting for
            // that line keeps the tests from querying before the port is open.
            service.StandardOutput.ReadLine();
            Site = "http://127.0.0.1:" + port + "/";
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // The service answers requests in an endless loop, so it is killed once the tests of
            // the class are done.
            service.Kill();
        }
    }

    public class LoadTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture service;

        public LoadTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void LoadingOrdersAndCustomersFillsTheContextFromTheDataFileAndJoinsThem()
        {
            Environment.SetEnvironmentVariable("WEB_SITE_URL", service.Site);
            CustomersDomainContext context = new CustomersDomainContext();

            // Orders load before customers, so each order's Customer has to resolve by a lookup in
            // the container when it is read, not when it is loaded.
            Order[] orders = context.Load(context.GetOrdersQuery()).ToArray();
            Customer[] customers = context.Load(context.GetCustomersQuery()).ToArray();

            XNamespace ns = "http://schemas.datacontract.org/2004/07/GridViewComboBoxColumn_RDDS.Web";
            XDocument data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.xml"));
            // Order matters in this comparison. LoadEntities appends entities in the order the
            // response lists them, and the service writes a table's elements in file order.
            Assert.Equal(data.Descendants(ns + "Order").Select(o => (int)o.Element(ns + "OrderID")), context.Orders.Select(o => o.OrderID));
            Assert.Equal(data.Descendants(ns + "Customer").Select(c => (string)c.Element(ns + "CompanyName")), context.Customers.Select(c => c.CompanyName));
            Assert.Equal(orders, context.Orders);
            Assert.Contains(customers, c => c.CustomerID == "ANATR");
            foreach (Order order in orders)
            {
                // Single fails unless exactly one loaded customer has the order's CustomerID.
                Customer customer = customers.Single(c => c.CustomerID == order.CustomerID);
                Assert.Same(customer, order.Customer);
                Assert.Contains(order, customer.Orders);
                Assert.Equal(EntityState.Unmodified, order.EntityState);
            }

            // A second load keeps the entities already held, and they track changes as loaded ones.
            Assert.Equal(orders, context.Load(context.GetOrdersQuery()));
            // LoadEntities matched each reloaded order by identity to the one already held, so no
            // order was added twice.
            Assert.Equal(orders.Length, context.Orders.Count());
            orders[0].CustomerID = "ANATR";
            // The kept entities were attached at the first load, so an edit marks them Modified
            // and records the original key.
            Assert.Equal(EntityState.Modified, orders[0].EntityState);
        }

        [Fact]
        public void LoadFailsWithAnExceptionThatSaysWhatFailed()
        {
            CustomersDomainContext context = new CustomersDomainContext();

            // With the setting removed, the query fails before any request is made, and the
            // message names the setting.
            Environment.SetEnvironmentVariable("WEB_SITE_URL", null);
            Assert.Contains("WEB_SITE_URL", Assert.Throws<InvalidOperationException>(() => context.Load(context.GetOrdersQuery())).Message);

            Environment.SetEnvironmentVariable("WEB_SITE_URL", service.Site);
            // The test expects a 404 here, which the service sends for a GetX with no table X in
            // its data file. The WebException comes back wrapped in a message naming the query.
            Assert.Contains("GetOrder_Details", Assert.Throws<InvalidOperationException>(() => context.Load(context.GetOrder_DetailsQuery())).Message);

            // Nothing listens on a port just freed, so the request fails to connect, and the
            // WebException is again wrapped with the query's name.
            Environment.SetEnvironmentVariable("WEB_SITE_URL", "http://127.0.0.1:" + ServiceFixture.FreePort() + "/");
            Assert.Contains("GetOrders", Assert.Throws<InvalidOperationException>(() => context.Load(context.GetOrdersQuery())).Message);
        }
    }
}
