/*
 * Holder class carrying the MainLayout layout attribute; its Execute method does nothing.
 */
using Microsoft.AspNetCore.Components;
using WebApplication2.Client.Shared;

namespace WebApplication2.Client.Pages
{
    [Layout(typeof(MainLayout))]
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
