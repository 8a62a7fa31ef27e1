// STAND-IN, not part of the product. On Linux there is no COM and no Bluetooth service: this file
// plays the event side of a service object (a connection point container holding one connection
// point per source interface of its coclass) and the runtime's event binding (creating the event
// provider that an _Event interface names). The tests and the example run the interop assemblies'
// event providers and sink helpers against it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    /// <summary>
    /// The event side of one service object, built from its coclass's class type.
    /// </summary>
    public sealed class ServiceEventSource : IConnectionPointContainer
    {
        /// <summary>CONNECT_E_NOCONNECTION: no such connection point, or no such cookie.</summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        /// <summary>
        /// One connection point for each interface that the class's ComSourceInterfacesAttribute
        /// names; a name that its assembly lacks throws.
        /// </summary>
        public ServiceEventSource(Type coclassClass)
        {
            string names = coclassClass.GetCustomAttribute<ComSourceInterfacesAttribute>().Value;
            foreach (string name in names.Split('\0', StringSplitOptions.RemoveEmptyEntries))
            {
                Type source = coclassClass.Assembly.GetType(name, throwOnError: true);
                this.points.Add(source.GUID, new ConnectionPoint());
            }
        }

        /// <summary>
        /// The runtime's part when a program subscribes to an event of a COM object: the provider
        /// that TEvent's ComEventInterfaceAttribute names, created on this source.
        /// </summary>
        public TEvent Bind<TEvent>() where TEvent : class
        {
            ComEventInterfaceAttribute binding = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (TEvent)Activator.CreateInstance(binding.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        /// <summary>
        /// The service's part: calls one event on every sink advised at TSource's connection point.
        /// </summary>
        public void Raise<TSource>(Action<TSource> call)
        {
            foreach (object sink in this.Advised<TSource>())
            {
                call((TSource)sink);
            }
        }

        /// <summary>The sinks still advised at TSource's connection point, oldest first.</summary>
        public IReadOnlyList<object> Advised<TSource>()
        {
            return this.points[typeof(TSource).GUID].Sinks.Values.ToList();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!this.points.TryGetValue(riid, out ConnectionPoint point))
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            internal readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
            private int lastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++this.lastCookie;
                this.Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!this.Sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink advised under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
