/*
 * Pairs a taco with its chosen extras; the total adds the price of each extra, counting duplicates
 * every time.
 */
using System.Collections.Generic;
using System.Linq;

namespace WebApplication2.Client
{
    public class CustomTaco
    {
        public Tacos Taco { get; set; }
        public List<Extras> Extras { get; set; }

        public decimal TotalPrice => Taco.Price + Extras.Sum(e => e.Price);
    }
}
