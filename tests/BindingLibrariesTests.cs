/*
 * Checks that the generated bindings carry values into the Java objects and back out. It covers
 * payment request properties typed as boxed Java numbers and booleans, a setter read back through
 * its property, and the money view's fields read straight from the Java side.
 */
using Android.App;
using Android.Runtime;
using Com.Raltania.Android.Model;
using Org.Ralrorel.Moneytextview;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The two binding libraries through the Java interop they are generated for.
    /// </summary>
    public class BindingLibrariesTests
    {
        [Fact]
        public void EachPaymentRequestKeepsTheFieldsSetOnIt()
        {
            // The price, currency and capture flag go in as Java objects and come back out through
            // LongValue and BooleanValue.
            var sale = new GenerateSaleRequest { SalePrice = new Java.Lang.Long("1250"), SaleCurrency = "ILS", CaptureBuyer = new Java.Lang.Boolean(true) };
            Assert.Equal(1250L, sale.SalePrice.LongValue());
            Assert.Equal("ILS", sale.SaleCurrency);
            Assert.True(sale.CaptureBuyer.BooleanValue());

            var subscription = new PaySubscriptionRequest { BuyerEmail = "a@b.c" };
            // Set through the method and read back through the CreditCardCVV property, so both
            // ends of the binding are exercised.
            subscription.SetCreditCardCvv("123");
            Assert.Equal("a@b.c", subscription.BuyerEmail);
            Assert.Equal("123", subscription.CreditCardCVV);

            var transactions = new GetFinancialTransactionsRequest { TranType = new Java.Lang.Integer(2) };
            Assert.Equal(2, transactions.TranType.IntValue());
        }

        [Fact]
        public void TheMoneyViewTakesItsAmountAndStyles()
        {
            var view = new MoneyTextView(Phone.Application);
            view.SetAmount(12.5f);
            view.SetSymbol("$");
            // The field is read by name from the Java object behind the view's handle, so this
            // passes only if the setter reached the Java instance.
            Assert.Equal(12.5f, JNIEnv.GetJavaField(view.Handle, "amount"));
            Assert.Equal("$", JNIEnv.GetJavaField(view.Handle, "symbol"));

            var section = new MoneyTextView.Section { Text = "12", TextSize = 20f, Color = 0x336699 };
            Assert.Equal("12", section.Text);
            Assert.Equal(20f, section.TextSize);
            Assert.Equal(0x336699, section.Color);
        }
    }
}
