/*
 * Describes one menu taco and serves a fixed menu of three tacos. The tests read this list to
 * check that the home page shows these titles and prices in this order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WebApplication2.Client
{
    public class Tacos
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImageURL { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// Needs an instance only so it can be called; it returns an already completed task with a
        /// new list each time, so a caller that changes the list doesn't affect later calls.
        /// </summary>
        public Task<List<Tacos>> GetDataAsync()
        {
            return Task.FromResult(new List<Tacos>
            {
                new Tacos { Title = "Al Pastor", Description = "Pork roasted with chiles and pineapple.", ImageURL = "images/taco.svg", Price = 2.50m },
                new Tacos { Title = "Carnitas", Description = "Slow cooked pork with onion and cilantro.", ImageURL = "images/taco.svg", Price = 2.75m },
                new Tacos { Title = "Pescado", Description = "Crispy fish with cabbage and lime.", ImageURL = "images/taco.svg", Price = 3.25m }
            });
        }
    }
}
