/*
 * Home page that loads the taco and extras catalogues when initialised, shows one TacoCard per
 * taco, and keeps a cart of customised tacos. Clicking a card creates a fresh CustomTaco and sets
 * showConfigDialog, which makes the render include ConfigDialog bound to that object. The dialog's
 * Close and Buy callbacks come back here to hide it; Buy first adds the CustomTaco to tacoCart and
 * recomputes totalPrice. The cart is shown as one taco icon per entry plus a Buy button whose
 * click sends a text summary to JavaScript.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Rendering;
using WebApplication2.Client.Shared;

namespace WebApplication2.Client.Pages
{
    [Layout(typeof(MainLayout))]
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Null until OnInitializedAsync has loaded it; the render skips the card list while it is
        /// null.
        /// </summary>
        private List<Tacos> tacos;

        private Tacos currentTaco;
        /// <summary>
        /// Controls whether ConfigDialog is in the render tree; when it turns true again, Blazor
        /// creates a new dialog instance, so the dropdown selection starts over.
        /// </summary>
        private bool showConfigDialog;
        /// <summary>
        /// The CustomTaco being edited; a new one is made on each card click, so a taco already in
        /// the cart is not the one edited next.
        /// </summary>
        private CustomTaco currentCustomTaco;

        [Inject] private IJSRuntime jsRuntime { get; set; }

        public List<CustomTaco> tacoCart = new List<CustomTaco>();
        /// <summary>
        /// Sum of TotalPrice over tacoCart, recomputed in full by FinishConfigDialog.
        /// </summary>
        private decimal totalPrice = 0.00m;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
           builder.OpenElement(0, "div");

            builder.AddAttribute(1, "class", "grid");

            builder.AddMarkupContent(2, "\r\n    ");

            builder.AddMarkupContent(3, "<div class=\"title\">\r\n        <h1>Blazing Tacos</h1>\r\n    </div>\r\n    ");

           builder.OpenElement(4, "ul");

            builder.AddAttribute(5, "class", "taco-list");

            builder.AddMarkupContent(6, "\r\n");


// One taco icon per cart entry.
for (var i = 0; i < tacoCart.Count(); i++)
{
            builder.AddContent(7, "            ");

            builder.AddMarkupContent(8, "<li class=\"taco-list-item\">🌮</li>\r\n");


}
    // The Buy button appears only once the cart holds at least one taco.
    if (tacoCart.Count() > 0)
{
            builder.AddContent(9, "            ");

           builder.OpenElement(10, "button");

            builder.AddAttribute(11, "type", "button");

            builder.AddAttribute(12, "class", "nes-btn is-success");

            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowTacoCart));

            builder.AddContent(14, "Buy  ");

            builder.AddContent(15, totalPrice.ToString("$0.00"));

            builder.CloseElement();

            builder.AddMarkupContent(16, "\r\n");

}
            builder.AddContent(17, "    ");

            builder.CloseElement();

            builder.AddMarkupContent(18, "\r\n    ");

           builder.OpenElement(19, "div");

            builder.AddAttribute(20, "class", "pizza-special");

            builder.AddMarkupContent(21, "\r\n");

             if (tacos != null)
            {
                foreach (var taco in tacos)
                {
                builder.AddContent(22, "                ");

               builder.OpenComponent<WebApplication2.Client.Pages.TacoCard>(23);

                builder.AddAttribute(24, "taco", taco);

                // The foreach variable is captured per iteration, so each card opens the dialog
                // for its own taco.
                builder.AddAttribute(25, "OnSelect", EventCallback.Factory.Create(this, () => { OpenConfigDialog(taco); }));

                builder.AddAttribute(26, "backgroundColor", "Red");

                builder.CloseComponent();

                builder.AddMarkupContent(27, "\r\n");

            }
            }

            builder.AddContent(28, "    ");

            builder.CloseElement();

            builder.AddMarkupContent(29, "\r\n\r\n");

            builder.CloseElement();

            builder.AddMarkupContent(30, "\r\n\r\n");

   if (showConfigDialog)
    {
        builder.AddContent(31, "    ");

       builder.OpenComponent<WebApplication2.Client.Pages.ConfigDialog>(32);

        builder.AddAttribute(33, "CloseConfigDialog", EventCallback.Factory.Create(this, CloseConfigDialog));

        builder.AddAttribute(34, "FinishConfigDialog", EventCallback.Factory.Create(this, FinishConfigDialog));

        builder.AddAttribute(35, "currentTaco", currentTaco);

        builder.AddAttribute(36, "currentCustomTaco", currentCustomTaco);

        // Passed on as loaded; the dialog enumerates it to build its option list.
        builder.AddAttribute(37, "extras", extras);

        builder.CloseComponent();

        builder.AddMarkupContent(38, "\r\n");

    }
        }
        public List<Extras> extras { get; set; }
        /// <summary>
        /// While the awaits are pending, Blazor can render with tacos still null, which shows no
        /// cards; it renders again once loading completes.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            Tacos tacoModel = new Tacos();
            tacos = await tacoModel.GetDataAsync();

            Extras extraModel = new Extras();
            extras = await extraModel.GetDataAsync();
        }

        /// <summary>
        /// Gives the dialog a new CustomTaco with an empty Extras list before showing it, because
        /// the dialog adds to that list directly.
        /// </summary>
        private void OpenConfigDialog(Tacos taco)
        {
            currentCustomTaco = new CustomTaco();
            currentTaco = taco;
            currentCustomTaco.Taco = taco;
            currentCustomTaco.Extras = new List<Extras>();
            showConfigDialog = true;
        }

        private void CloseConfigDialog()
        {

            showConfigDialog = false;
        }

        /// <summary>
        /// Adds the edited taco to the cart and sums the whole cart again; for example, entries
        /// with TotalPrice 3.00 and 4.50 give 7.50. Each cart taco's title is also written to the
        /// console.
        /// </summary>
        private void FinishConfigDialog()
        {
            tacoCart.Add(currentCustomTaco);
            totalPrice = 0.00m;
            foreach (var item in tacoCart)
            {
                System.Console.WriteLine(item.Taco.Title);
                totalPrice += item.TotalPrice;
            }
            showConfigDialog = false;
        }

        /// <summary>
        /// Builds one block per cart entry: a dashed title line, an Extras section when the taco
        /// has any, and the price. A taco with no extras gets only the title and the price.
        /// </summary>
        private async Task ShowTacoCart()
        {
            string text = "";
            foreach (var taco in tacoCart)
            {
                string extras = "";
                if (taco.Extras.Count > 0)
                {
                    extras = " 🌮Extras: \n";
                    foreach (var extra in taco.Extras)
                    {
                        extras += extra.Name + " ✔ \n";
                    }
                }

                text += "---------" + taco.Taco.Title + "---------\n"
                    + extras + "💰💰" + taco.TotalPrice.ToString("$0.00") + "💰💰\n";
            }

            // Hands the assembled text to the JavaScript function named ShowAlert; the returned
            // object is ignored.
            await jsRuntime.InvokeAsync<object>("ShowAlert", text);
        }
    }
}
