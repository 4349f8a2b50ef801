// Stand-in for Manifold System 8's Manifold.Interop.Scripts (the host program can't be had here),
// written from the add-in's calls: the events the add-in subscribes to, with methods a host calls to raise them.
using System;

namespace Manifold.Interop.Scripts
{
    public interface IEventsConnection
    {
        void ConnectEvents(Events ev);
    }

    public static class Context
    {
        public static Application Application { get; set; }
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public class ComponentEventArgs : EventArgs
    {
        public ComponentEventArgs(Component component) { Component = component; }
        public Component Component { get; }
    }

    public class WindowEventArgs : EventArgs
    {
        public WindowEventArgs(Window window) { Window = window; }
        public Window Window { get; }
    }

    public class Events
    {
        public delegate void AddinLoadedEventHandler(object sender, DocumentEventArgs e);
        public delegate void DocumentClosedEventHandler(object sender, DocumentEventArgs e);
        public delegate void DocumentCreatedEventHandler(object sender, DocumentEventArgs e);
        public delegate void DocumentOpenedEventHandler(object sender, DocumentEventArgs e);
        public delegate void ComponentsAddedEventHandler(object sender, DocumentEventArgs e);
        public delegate void ComponentsRemovedEventHandler(object sender, DocumentEventArgs e);
        public delegate void ComponentNameChangedEventHandler(object sender, ComponentEventArgs e);
        public delegate void ComponentDataChangedEventHandler(object sender, ComponentEventArgs e);
        public delegate void WindowActivatedEventHandler(object sender, WindowEventArgs e);

        public event AddinLoadedEventHandler AddinLoaded;
        /// <summary>
        /// Nothing in this stub raises DocumentClosed, DocumentCreated, ComponentNameChanged or
        /// ComponentDataChanged, since they have no Raise method; the host raises them when those
        /// things happen.
        /// </summary>
        public event DocumentClosedEventHandler DocumentClosed;
        public event DocumentCreatedEventHandler DocumentCreated;
        public event DocumentOpenedEventHandler DocumentOpened;
        public event ComponentsAddedEventHandler ComponentsAdded;
        public event ComponentsRemovedEventHandler ComponentsRemoved;
        public event ComponentNameChangedEventHandler ComponentNameChanged;
        public event ComponentDataChangedEventHandler ComponentDataChanged;
        public event WindowActivatedEventHandler WindowActivated;

        public void RaiseAddinLoaded(Document document) => AddinLoaded?.Invoke(this, new DocumentEventArgs(document));
        public void RaiseDocumentOpened(Document document) => DocumentOpened?.Invoke(this, new DocumentEventArgs(document));
        public void RaiseComponentsAdded(Document document) => ComponentsAdded?.Invoke(this, new DocumentEventArgs(document));
        public void RaiseComponentsRemoved(Document document) => ComponentsRemoved?.Invoke(this, new DocumentEventArgs(document));
        public void RaiseWindowActivated(Window window) => WindowActivated?.Invoke(this, new WindowEventArgs(window));
    }
}
