/*
 * Hands CommonServiceLocator the objects given at construction, matching a requested type by
 * whether each object is an instance of it, so a base type or interface also finds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;

namespace OutlookAddon
{
    /// <summary>
    /// Hands out the services that the add-in's Startup made
    /// </summary>
    internal class AddInServiceLocator : ServiceLocatorImplBase
    {
        private readonly object[] _services;

        public AddInServiceLocator(params object[] services)
        {
            _services = services;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // The key is ignored; when nothing matches, First throws, and the base class's
            // GetInstance reports that as an ActivationException.
            return DoGetAllInstances(serviceType).First();
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            // Lazy and in constructor order, so the earliest matching argument wins in
            // DoGetInstance.
            return _services.Where(serviceType.IsInstanceOfType);
        }
    }
}
