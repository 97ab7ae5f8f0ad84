/*
 * Checks how Customer, Order and Order_Detail entities held by a CustomersDomainContext follow key
 * edits, association adds and removes, and validation rules, with no service involved. xUnit
 * builds a new instance of the class for each test, so each test starts from fresh entities. The
 * constructor loads two customers and one order into the context's container so that associations
 * can resolve through it.
 */
using System.ComponentModel.DataAnnotations;
using System.ServiceModel.DomainServices.Client;
using GridViewComboBoxColumn_RDDS.Web;
using Xunit;

namespace GridViewComboBoxColumn_RDDS.Tests
{
    public class EntityTests
    {
        private readonly CustomersDomainContext context = new CustomersDomainContext();
        private readonly Customer alfki = new Customer { CustomerID = "ALFKI", CompanyName = "Alfreds Futterkiste" };
        private readonly Customer anatr = new Customer { CustomerID = "ANATR", CompanyName = "Ana Trujillo Emparedados y helados" };
        private readonly Order order = new Order { OrderID = 10643, CustomerID = "ALFKI" };

        public EntityTests()
        {
            // Loading attaches all three as unmodified and puts them into the container. Without
            // it, association lookups would find nothing, and edits would leave the state Detached
            // with no original values recorded.
            context.EntityContainer.LoadEntities(new Entity[] { alfki, anatr, order });
        }

        [Fact]
        public void EditingCustomerIdMovesTheOrderToThatCustomerAndBack()
        {
            // The customer is never assigned to the order; it is found in the container by the
            // order's CustomerID.
            Assert.Same(alfki, order.Customer);

            order.CustomerID = "ANATR";

            Assert.Same(anatr, order.Customer);
            Assert.DoesNotContain(order, alfki.Orders);
            Assert.Contains(order, anatr.Orders);
            Assert.Equal(EntityState.Modified, order.EntityState);
            // The value from before the first edit is the one kept as the original.
            Assert.Equal("ALFKI", order.GetOriginalValue("CustomerID"));

            order.CustomerID = "ALFKI";

            Assert.Same(alfki, order.Customer);
            Assert.Contains(order, alfki.Orders);
            Assert.DoesNotContain(order, anatr.Orders);
        }

        [Fact]
        public void OrderCustomerIdLongerThanFiveIsRefusedAndTheOldKeyStays()
        {
            // ANATR1 has six characters. The test expects validation to throw before the field is
            // written, so the key stays ALFKI.
            Assert.Throws<ValidationException>(() => order.CustomerID = "ANATR1");
            Assert.Equal("ALFKI", order.CustomerID);
        }

        [Fact]
        public void CustomerRulesRefuseMissingOrLongCompanyNameAndASecondKey()
        {
            Assert.Throws<ValidationException>(() => alfki.CompanyName = "");
            Assert.Throws<ValidationException>(() => alfki.CompanyName = new string('x', 41));
            Assert.Equal("Alfreds Futterkiste", alfki.CompanyName);

            Customer customer = new Customer { CustomerID = "BONAP" };
            // The test expects a key, once given, to refuse another value. Entity.ValidateProperty
            // refuses an edit of a property marked not editable unless its current value is still
            // the type's default, here null.
            Assert.Throws<ValidationException>(() => customer.CustomerID = "BOLID");
            Assert.Equal("BONAP", customer.CustomerID);
        }

        [Fact]
        public void AddingToAndRemovingFromAnAssociationSetsAndClearsTheKey()
        {
            anatr.Orders.Add(order);
            Assert.Equal("ANATR", order.CustomerID);
            Assert.Same(anatr, order.Customer);
            Assert.DoesNotContain(order, alfki.Orders);

            // Written as the grid writes it: the reference set by Add gives way to the new key.
            order.CustomerID = "ALFKI";
            Assert.Same(alfki, order.Customer);
            Assert.DoesNotContain(order, anatr.Orders);

            // Removing runs the collection's detach action, which the test expects to clear the
            // key to null, so that no customer matches the order any more.
            alfki.Orders.Remove(order);
            Assert.Null(order.CustomerID);
            Assert.Null(order.Customer);
            Assert.Empty(alfki.Orders);

            // The detail is in no container, so detail.Order can come only from a reference set
            // during Add, never from a lookup. The detail shows up in Order_Details only through
            // the collection's own list of added entities.
            Order_Detail detail = new Order_Detail();
            order.Order_Details.Add(detail);
            Assert.Equal(10643, detail.OrderID);
            Assert.Same(order, detail.Order);
            Assert.Contains(detail, order.Order_Details);
        }
    }
}
