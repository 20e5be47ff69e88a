// Stand-in for the VSTO runtime's add-in base (Microsoft.Office.Tools.Outlook): the host hands the add-in
// its Factory and its host items, loads it, raises Startup and asks it for its ribbons.
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        public RibbonFactory GetRibbonFactory() => new RibbonFactory();
    }

    public abstract class OutlookAddInBase
    {
        private readonly IServiceProvider _hostItems;

        protected OutlookAddInBase(Factory factory, IServiceProvider hostItems) { _hostItems = hostItems; }

        public event EventHandler Startup;

        protected virtual void Initialize() { }

        protected T GetHostItem<T>(Type type, string name) => (T) _hostItems.GetService(type);

        protected virtual IRibbonExtension[] CreateRibbonObjects() => new IRibbonExtension[0];

        /// <summary>What the runtime does on load: initializes the add-in, raises Startup, then makes its ribbons.</summary>
        public IRibbonExtension[] Load()
        {
            Initialize();
            Startup?.Invoke(this, EventArgs.Empty);
            return CreateRibbonObjects();
        }
    }
}
