/*
 * Holds one add-on with its id, name and price, and serves a fixed in-memory list of three extras.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WebApplication2.Client
{
    public class Extras
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// Returns a completed task holding a new list on each call; the dialog's select uses the
        /// ids, for example "1" for Cheese at 0.50.
        /// </summary>
        public Task<List<Extras>> GetDataAsync()
        {
            return Task.FromResult(new List<Extras>
            {
                new Extras { Id = "1", Name = "Cheese", Price = 0.50m },
                new Extras { Id = "2", Name = "Guacamole", Price = 1.00m },
                new Extras { Id = "3", Name = "Salsa", Price = 0.25m }
            });
        }
    }
}
