/*
 * Checks the COM event wiring generated for the host's EApplication interface without any COM
 * server. Source acts as the event source, and the provider type named by the ComEventInterface
 * attribute on EApplication_Event is built around it by reflection. Adding a handler must look up
 * the connection point by EApplication's GUID and advise a single sink helper. Raising the event
 * through the advised sinks reaches the handler until removing the handler unadvises the sink.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PBObjLib;
using Xunit;

namespace Tests.ObjLib
{
    public class EventProviderTests
    {
        // An event source with one connection point that keeps the sinks advised on it.
        class Source : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// Advised sinks by cookie; within one Source, cookies count up from 1 and are never
            /// reused.
            /// </summary>
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            public Guid Iid;
            int cookies;

            /// <summary>
            /// Any interface ID is accepted and remembered, so the test can check which one the
            /// provider asked for.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Iid = riid; ppCP = this; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void Advise(object pUnkSink, out int pdwCookie) { Sinks[pdwCookie = ++cookies] = pUnkSink; }
            public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
            public void GetConnectionInterface(out Guid pIID) { pIID = Iid; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

            public void RaiseDisplayActivate()
            {
                // The sinks are copied before the loop, so one could unadvise during it without
                // changing the dictionary being enumerated; each is cast to EApplication, which
                // the sink helper implements.
                foreach (EApplication sink in new List<object>(Sinks.Values)) sink.DisplayActivate(null);
            }
        }

        [Fact]
        public void TheProviderNamedByEApplicationEventDeliversToTheHandlerUntilItIsRemoved()
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(EApplication_Event), typeof(ComEventInterfaceAttribute));
            Assert.Equal(typeof(EApplication), attribute.SourceInterface);
            var source = new Source();
            object provider = Activator.CreateInstance(attribute.EventProvider, source);
            var displayActivate = typeof(EApplication_Event).GetEvent("DisplayActivate");
            int calls = 0;
            EApplication_DisplayActivateEventHandler handler = display => calls++;

            displayActivate.AddEventHandler(provider, handler);
            Assert.Equal(typeof(EApplication).GUID, source.Iid);
            Assert.IsType<EApplication_SinkHelper>(Assert.Single(source.Sinks.Values));
            source.RaiseDisplayActivate();
            Assert.Equal(1, calls);

            // Removing the only handler unadvises its sink, so a later raise reaches nothing and
            // the count stays at 1.
            displayActivate.RemoveEventHandler(provider, handler);
            Assert.Empty(source.Sinks);
            source.RaiseDisplayActivate();
            Assert.Equal(1, calls);
        }
    }
}
