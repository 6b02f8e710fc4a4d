/*
 * Card showing one taco's title, description, image and price. The price button raises OnSelect,
 * letting the parent react when this taco is chosen.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using WebApplication2.Client.Shared;

namespace WebApplication2.Client.Pages
{
    [Layout(typeof(MainLayout))]
    [Route("/TacoCard")]
    public class TacoCard : ComponentBase
    {
        /// <summary>
        /// Read for Title, Description, ImageURL and Price on every render, so it must be set
        /// before the card renders.
        /// </summary>
        [Parameter] public Tacos taco { get; set; }

        [Parameter] public EventCallback OnSelect { get; set; }

        [Parameter] public string backgroundColor { get; set; }
        
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
        {
           builder.OpenElement(0, "div");

            builder.AddAttribute(1, "class", "nes-container with-title");

            builder.AddMarkupContent(2, "\r\n    ");

           builder.OpenElement(3, "p");

            builder.AddAttribute(4, "class", "title");

            builder.AddContent(5, taco.Title);

            builder.CloseElement();

            builder.AddMarkupContent(6, "\r\n    ");

           builder.OpenElement(7, "div");

            builder.AddAttribute(8, "class", "taco-sample");

            builder.AddMarkupContent(9, "\r\n        ");

           builder.OpenElement(10, "p");

            // The description and the image share the first grid row, and the price button sits
            // under the image in the second row.
            builder.AddAttribute(11, "style", "grid-row-start: 1; grid-column: 1;");

            builder.AddContent(12, taco.Description);

            builder.CloseElement();

            builder.AddMarkupContent(13, "\r\n        ");

           builder.OpenElement(14, "img");

            builder.AddAttribute(15, "style", "grid-row-start: 1; grid-column: 2; justify-self: right");

            builder.AddAttribute(16, "height", "200");

            builder.AddAttribute(17, "width", "200");

            builder.AddAttribute(18, "src", taco.ImageURL);

            builder.CloseElement();

            builder.AddMarkupContent(19, "\r\n        ");

           builder.OpenElement(20, "button");

            builder.AddAttribute(21, "style", "grid-row-start: 2; grid-column: 2; align-self: flex-end  ");

            builder.AddAttribute(22, "type", "button");

            builder.AddAttribute(23, "class", "nes-btn is-error");

            // Passes the parent's callback through, so the parent handles the click and
            // re-renders.
            builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSelect));

            // This format has a space after the sign: 3 renders as "$ 3.00", unlike the "$3.00"
            // style used in the dialog.
            builder.AddContent(25, taco.Price.ToString("$ 0.00"));

            builder.CloseElement();

            builder.AddMarkupContent(26, "\r\n    ");

            builder.CloseElement();

            builder.AddMarkupContent(27, "\r\n    \r\n");

            builder.CloseElement();
        }
    }
}
