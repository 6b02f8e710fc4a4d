/*
 * Drives the rendered App through bUnit the way a shopper would: it opens a taco's dialog, picks
 * extras, buys, and then checks the markup and the recorded JavaScript alert. Each test starts
 * from a fresh render made in the constructor. The helpers must run in order, because a dialog has
 * to be open before AddExtra or ClickDialog can find its buttons.
 */
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Xunit;

namespace WebApplication2.Client.Tests
{
    public class ShopTests : BunitContext
    {
        private readonly IRenderedComponent<App> page;

        /// <summary>
        /// Sets up ShowAlert before rendering so that the cart's alert call is recorded in
        /// JSInterop.Invocations. xUnit builds a new instance for every test, so each test gets its
        /// own page.
        /// </summary>
        public ShopTests()
        {
            JSInterop.Setup<object>("ShowAlert", _ => true).SetResult(null);
            page = Render<App>();
        }

        /// <summary>
        /// Buttons follow the menu order, so index 0 opens Al Pastor, 1 opens Carnitas and 2 opens
        /// Pescado.
        /// </summary>
        private void OpenTaco(int index) => page.FindAll(".pizza-special button")[index].Click();

        private void AddExtra(string id)
        {
            page.Find("select").Change(id);
            ClickDialog("Add");
        }

        /// <summary>
        /// Single throws unless exactly one dialog button starts with the text, so "Buy" has to
        /// match only the priced button.
        /// </summary>
        private void ClickDialog(string text) =>
            page.FindAll(".modal button").Single(b => b.TextContent.StartsWith(text)).Click();

        [Fact]
        public async Task HomePageShowsTitleAndEveryTacoWithItsPrice()
        {
            var tacos = await new Tacos().GetDataAsync();

            Assert.Equal("Blazing Tacos", page.Find("h1").TextContent);
            var cards = page.FindAll(".pizza-special .nes-container");
            Assert.Equal(tacos.Select(t => t.Title), cards.Select(c => c.QuerySelector(".title").TextContent));
            Assert.Equal(tacos.Select(t => t.Price.ToString("$ 0.00")), cards.Select(c => c.QuerySelector("button").TextContent));
        }

        [Fact]
        public void DialogAddsGroupsAndRemovesExtras()
        {
            OpenTaco(0);
            Assert.Equal("Al Pastor", page.Find(".modal .title").TextContent);

            // No extra has been chosen yet, so clicking Add must leave the table empty.
            ClickDialog("Add");
            Assert.Empty(page.FindAll(".modal tbody tr"));

            AddExtra("1");
            AddExtra("1");
            AddExtra("3");
            // Drops each row's first cell, so a row reads name, unit price, count and line total.
            var rows = page.FindAll(".modal tbody tr").Select(r => r.QuerySelectorAll("td").Skip(1).Select(c => c.TextContent)).ToList();
            Assert.Equal(new[] { "Cheese", "$0.50", "2", "$1.00" }, rows[0]);
            Assert.Equal(new[] { "Salsa", "$0.25", "1", "$0.25" }, rows[1]);
            Assert.Equal(2, rows.Count);
            // 2.50 + 2 × 0.50 + 0.25 = 3.75.
            Assert.Equal("Buy $3.75", page.FindAll(".modal button").Last().TextContent);

            page.FindAll(".modal tbody tr")[1].QuerySelector("button").Click();
            Assert.Equal("Cheese", page.Find(".modal tbody tr td:nth-child(2)").TextContent);
            Assert.Single(page.FindAll(".modal tbody tr"));
            // Removing Salsa takes 0.25 off the 3.75 total.
            Assert.Equal("Buy $3.50", page.FindAll(".modal button").Last().TextContent);
        }

        [Fact]
        public void CloseHidesDialogAndLeavesCartEmpty()
        {
            OpenTaco(0);
            AddExtra("1");
            ClickDialog("Close");

            Assert.Empty(page.FindAll(".modal"));
            Assert.Empty(page.FindAll(".taco-list-item"));
            Assert.Empty(page.FindAll(".taco-list button"));
        }

        [Fact]
        public void BuyPutsTacoInCartWithTotal()
        {
            OpenTaco(0);
            AddExtra("2");
            ClickDialog("Buy");
            OpenTaco(1);
            ClickDialog("Buy");

            Assert.Empty(page.FindAll(".modal"));
            Assert.Equal(2, page.FindAll(".taco-list-item").Count);
            // Al Pastor 2.50 plus Guacamole 1.00 makes 3.50, and Carnitas adds 2.75, giving 6.25.
            Assert.Equal("Buy  $6.25", page.Find(".taco-list button").TextContent);
        }

        [Fact]
        public void CartBuyShowsSummaryAlert()
        {
            OpenTaco(0);
            AddExtra("1");
            ClickDialog("Buy");
            OpenTaco(2);
            ClickDialog("Buy");
            page.Find(".taco-list button").Click();

            var text = JSInterop.Invocations["ShowAlert"].Single().Arguments[0];
            // Each taco gets a header line; an extras block appears only when extras were chosen.
            // Al Pastor with Cheese is 3.00 and Pescado alone is 3.25.
            Assert.Equal("---------Al Pastor---------\n 🌮Extras: \nCheese ✔ \n💰💰$3.00💰💰\n"
                + "---------Pescado---------\n💰💰$3.25💰💰\n", text);
        }
    }
}
