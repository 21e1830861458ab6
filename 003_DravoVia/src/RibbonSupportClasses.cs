/*
 * Event argument classes that carry a fired view event's name as a string; the derived type also
 * carries a NormalToJig and an XcEntity, all set through the constructors.
 */
using System;
using DravoVia.Core;

namespace DravoVia
{
    public class ViewEventArgs : EventArgs
    {
        private String eventName;

        public String Event {
            get { return eventName; }
            set { eventName = value; }
        }

        public ViewEventArgs(String eventFired)
        {
            this.Event = eventFired;
        }
    }

    public class NormalToEventArgs : ViewEventArgs
    {
        private NormalToJig jig;
        private XcEntity entity;

        public NormalToJig Jig {
            get { return jig; }
            set { jig = value; }
        }

        public XcEntity Entity {
            get { return entity; }
            set { entity = value; }
        }

        /// <summary>
        /// The name goes to the base constructor; jig and entity are stored as given, with no null
        /// checks.
        /// </summary>
        public NormalToEventArgs(String eventFired, NormalToJig jig, XcEntity entity)
            : base(eventFired)
        {
            this.Jig = jig;
            this.Entity = entity;
        }
    }
}
