/*
 * Renders a modal for customising one taco: a dropdown of the available extras, an Add button, a
 * table of the extras chosen so far, and Close and Buy buttons. The parent supplies the taco, the
 * extras catalogue, the CustomTaco being edited and two callbacks. The dialog changes
 * currentCustomTaco.Extras in place, so the parent holding the same list sees each addition and
 * removal. The dropdown writes the chosen Id into selectedString through a binder, and addExtra
 * looks that Id up in extras when Add is clicked. Close and Buy only raise the parent's callbacks,
 * which decide what happens to the taco.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components.Rendering;
using WebApplication2.Client.Shared;

namespace WebApplication2.Client.Pages
{
    [Layout(typeof(MainLayout))]
    [Route("/ConfigDialog")]
    public class ConfigDialog : ComponentBase
    {
        /// <summary>
        /// Raised as-is by the Close button; the dialog itself does not undo any extras already
        /// added to currentCustomTaco.
        /// </summary>
        [Parameter] public EventCallback CloseConfigDialog { get; set; }
        [Parameter] public EventCallback FinishConfigDialog { get; set; }

        /// <summary>
        /// Only its Title is read here, for the heading; prices in the dialog come from the extras
        /// and from currentCustomTaco.
        /// </summary>
        [Parameter] public Tacos currentTaco { get; set; }

        /// <summary>
        /// Catalogue of selectable extras; each one becomes an option whose value is its Id, and
        /// addExtra searches it by that Id.
        /// </summary>
        [Parameter] public List<Extras> extras { get; set; }
        /// <summary>
        /// Edited in place: Add and the ❌ buttons change its Extras list, and the Buy label shows
        /// its TotalPrice.
        /// </summary>
        [Parameter] public CustomTaco currentCustomTaco { get; set; }

        /// <summary>
        /// Id of the option currently chosen in the dropdown, kept in sync by the onchange binder;
        /// it starts out matching the placeholder option's empty value.
        /// </summary>
        private string selectedString = "";

        /// <summary>
        /// Appends the first extra whose Id equals selectedString; if none matches, the list is
        /// left unchanged. The same extra can be added several times, and each copy adds one to
        /// that row's Count column.
        /// </summary>
        private void addExtra()
        {
            var extra = extras.Where(w => w.Id == selectedString).FirstOrDefault();
            if (extra != null)
                currentCustomTaco.Extras.Add(extra);
        }

        /// <summary>
        /// Removes every entry with the given Id, not just one, so a row showing Count 3 disappears
        /// entirely after one click.
        /// </summary>
        private void removeExtra(Extras extra)
        {
            currentCustomTaco.Extras.RemoveAll(e => e.Id == extra.Id);
        }
        
        /// <summary>
        /// Builds the markup directly. The integer passed to each call is a fixed sequence number
        /// that Blazor's diff uses to match nodes between renders, so the numbers inside the loops
        /// repeat for every item.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
           builder.OpenElement(0, "div");

            builder.AddAttribute(1, "class", "modal");

            builder.AddMarkupContent(2, "\r\n        ");

           builder.OpenElement(3, "div");

            builder.AddAttribute(4, "class", "modal-content");

            builder.AddMarkupContent(5, "\r\n            ");

           builder.OpenElement(6, "div");

            builder.AddAttribute(7, "class", "nes-container with-title");

            builder.AddMarkupContent(8, "\r\n                ");

           builder.OpenElement(9, "p");

            builder.AddAttribute(10, "class", "title");

            builder.AddContent(11, currentTaco.Title);

            builder.CloseElement();

            builder.AddMarkupContent(12, "\r\n                ");

           builder.OpenElement(13, "div");

            builder.AddAttribute(14, "class", "dialog-grid");

            builder.AddMarkupContent(15, "\r\n                    ");

           builder.OpenElement(16, "div");

            builder.AddAttribute(17, "class", "nes-select");

            builder.AddMarkupContent(18, "\r\n                        ");

           builder.OpenElement(19, "select");

            builder.AddAttribute(20, "required", true);

            builder.AddAttribute(21, "id", "default_select");

            // Two-way binding: value shows selectedString, and the onchange binder below writes
            // the newly chosen option value back, which is what addExtra later reads.
            builder.AddAttribute(22, "value", BindConverter.FormatValue(selectedString));

            builder.AddAttribute(23, "onchange", EventCallback.Factory.CreateBinder(this, __value => selectedString = __value, selectedString));

            builder.AddMarkupContent(24, "\r\n                            ");

            // Placeholder shown first; because it is disabled and hidden, it cannot be picked
            // again once another option is chosen.
            builder.AddMarkupContent(25, "<option value disabled selected hidden>Select...</option>\r\n");

 foreach (var extra in extras)
                {
                builder.AddContent(26, "                                ");

               builder.OpenElement(27, "option");

                builder.AddAttribute(28, "value", extra.Id);

                builder.AddContent(29, extra.Name);

                builder.AddContent(30, "   ");

                // A price of 1.5 renders as "$1.50"; the dollar sign is literal text in the format
                // string.
                builder.AddContent(31, extra.Price.ToString("$0.00"));

                builder.CloseElement();

                builder.AddMarkupContent(32, "\r\n");

            }

            builder.AddContent(33, "                        ");

            builder.CloseElement();

            builder.AddMarkupContent(34, "\r\n                    ");

            builder.CloseElement();

            builder.AddMarkupContent(35, "\r\n                    ");

           builder.OpenElement(36, "button");

            builder.AddAttribute(37, "type", "button");

            builder.AddAttribute(38, "class", "nes-btn is-primary");

            // Runs addExtra, after which Blazor re-renders this component, so the new extra
            // appears in the table.
            builder.AddAttribute(39, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, addExtra));

            builder.AddContent(40, "Add");

            builder.CloseElement();

            builder.AddMarkupContent(41, "\r\n                    ");

           builder.OpenElement(42, "div");

            builder.AddAttribute(43, "class", "dialog-extras-list");

            builder.AddMarkupContent(44, "\r\n                        ");

           builder.OpenElement(45, "div");

            builder.AddAttribute(46, "class", "nes-table-responsive");

            builder.AddMarkupContent(47, "\r\n                            ");

           builder.OpenElement(48, "table");

            builder.AddAttribute(49, "class", "nes-table is-bordered is-centered");

            builder.AddAttribute(50, "width", "98%");

            builder.AddMarkupContent(51, "\r\n                                ");

            builder.AddMarkupContent(52, "<thead>\r\n                                    <tr>\r\n                                        <th width=\"10%\"></th>\r\n                                        <th width=\"30%\">Item</th>\r\n                                        <th width=\"20%\">Price</th>\r\n                                        <th width=\"20%\">Count</th>\r\n                                        <th width=\"20%\">Total</th>\r\n                                    </tr>\r\n                                </thead>\r\n                                ");

           builder.OpenElement(53, "tbody");

            builder.AddMarkupContent(54, "\r\n");

             // One table row per extra Name; the row's price and total come from the group's first
             // item. For example, three extras named Cheese at 0.50 give one row: Price $0.50,
             // Count 3.
             var groups = currentCustomTaco.Extras.GroupBy(g => g.Name);foreach (var group in groups)
                    {
                    builder.AddContent(55, "                                            ");

                   builder.OpenElement(56, "tr");

                    builder.AddMarkupContent(57, "\r\n                                                ");

                   builder.OpenElement(58, "td");

                   builder.OpenElement(59, "button");

                    // The lambda captures this iteration's group, so each ❌ button removes the
                    // extras of its own row.
                    builder.AddAttribute(60, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => removeExtra(group.First())));

                    builder.AddMarkupContent(61, "❌");

                    builder.CloseElement();

                    builder.CloseElement();

                    builder.AddMarkupContent(62, "\r\n                                                ");

                   builder.OpenElement(63, "td");

                    builder.AddContent(64, group.Key);

                    builder.CloseElement();

                    builder.AddMarkupContent(65, "\r\n                                                ");

                   builder.OpenElement(66, "td");

                    builder.AddContent(67, group.First().Price.ToString("$0.00"));

                    builder.CloseElement();

                    builder.AddMarkupContent(68, "\r\n                                                ");

                   builder.OpenElement(69, "td");

                    builder.AddContent(70, group.Count());

                    builder.CloseElement();

                    builder.AddMarkupContent(71, "\r\n");

     // Row total is count times the first item's price; for example, 3 × 0.50 gives "$1.50".
     var total = (group.Count() * group.First().Price).ToString("$0.00");

                    builder.AddContent(72, "                                                ");

                   builder.OpenElement(73, "td");

                    builder.AddContent(74, total);

                    builder.CloseElement();

                    builder.AddMarkupContent(75, "\r\n                                            ");

                    builder.CloseElement();

                    builder.AddMarkupContent(76, "\r\n");

                }

            builder.AddMarkupContent(77, "\r\n                                ");

            builder.CloseElement();

            builder.AddMarkupContent(78, "\r\n                            ");

            builder.CloseElement();

            builder.AddMarkupContent(79, "\r\n                        ");

            builder.CloseElement();

            builder.AddMarkupContent(80, "\r\n                    ");

            builder.CloseElement();

            builder.AddMarkupContent(81, "\r\n\r\n                    ");

           builder.OpenElement(82, "button");

            builder.AddAttribute(83, "type", "button");

            builder.AddAttribute(84, "class", "nes-btn is-error");

            // Passes the parent's callback straight through, so the parent handles Close and
            // re-renders.
            builder.AddAttribute(85, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseConfigDialog));

            builder.AddContent(86, "Close");

            builder.CloseElement();

            builder.AddMarkupContent(87, "\r\n                    ");

           builder.OpenElement(88, "button");

            builder.AddAttribute(89, "type", "button");

            builder.AddAttribute(90, "class", "nes-btn is-success");

            builder.AddAttribute(91, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, FinishConfigDialog));

            builder.AddContent(92, "Buy ");

            // Shows the TotalPrice of currentCustomTaco as that type computes it, in the same
            // format as the row prices.
            builder.AddContent(93, currentCustomTaco.TotalPrice.ToString("$0.00"));

            builder.CloseElement();

            builder.AddMarkupContent(94, "\r\n                ");

            builder.CloseElement();

            builder.AddMarkupContent(95, "\r\n            ");

            builder.CloseElement();

            builder.AddMarkupContent(96, "\r\n        ");

            builder.CloseElement();

            builder.AddMarkupContent(97, "\r\n    ");

            builder.CloseElement();
        }
    }
}
