/*
 * Starts the WebAssembly client. CreateHostBuilder makes the default host and lets Startup
 * register services, of which it adds none, and map App to the page element matched by the "app"
 * selector. Main then builds and runs the host. App renders a Router over this assembly, which
 * picks the component whose Route attribute matches the URL.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.JSInterop;

namespace WebApplication2.Client
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            await CreateHostBuilder(args).Build().RunAsync();
        }

        public static WebAssemblyHostBuilder CreateHostBuilder(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            var startup = new Startup();
            startup.ConfigureServices(builder.Services);
            startup.Configure(builder.RootComponents);
            return builder;
        }
    }

    public class Startup
    {
        public void ConfigureServices(IServiceCollection services)
        {
        }

        public void Configure(RootComponentMappingCollection app)
        {
            app.Add<App>("app");
        }
    }

    public class App : ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(Program).Assembly);
            // Found receives the matched route data and renders it with RouteView, which also
            // applies the page's Layout attribute, such as MainLayout.
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(0);
                found.AddAttribute(1, "RouteData", routeData);
                found.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
