/*
 * Hosts an ActiveX control in Windows Forms through AxHost and turns the control's COM event
 * callbacks into ordinary .NET events. When AxHost calls CreateSink, the host creates an
 * AxSystemMonitorEventMulticaster bound to itself and registers it with the control's
 * DISystemMonitorEvents connection point. The control then calls the multicaster's methods. Each
 * method wraps its raw arguments in an event-args object and passes it to the host's internal
 * Raise method, which invokes any subscribers. The only state shared across the flow is the
 * connection cookie, kept for DetachSink, and the multicaster's reference to its host.
 */
namespace AxSystemMonitor {
    
    
    /// <summary>
    ///ActiveX host control for the System Monitor control; raises the control's events.
    ///</summary>
    public class AxSystemMonitor : System.Windows.Forms.AxHost {
        
        // Members
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        // Constructor
        public AxSystemMonitor() : base("c4d2d8e0-d1dd-11ce-940f-008029004347") {
        }
        
        /// <summary>
        /// Raised through RaiseOnOnDblClick when the multicaster receives the control's
        /// double-click callback; the args carry the index the control reported.
        /// </summary>
        public event DISystemMonitorEvents_OnDblClickEventHandler OnDblClick;
        
        /// <summary>
        /// Uses the plain EventHandler because the matching callback has no parameters, so
        /// subscribers receive an empty EventArgs.
        /// </summary>
        public event System.EventHandler OnSampleCollected;
        
        public event DISystemMonitorEvents_OnCounterDeletedEventHandler OnCounterDeleted;
        
        public event DISystemMonitorEvents_OnCounterAddedEventHandler OnCounterAdded;
        
        public event DISystemMonitorEvents_OnCounterSelectedEventHandler OnCounterSelected;
        
        /// <summary>
        /// Called by AxHost when it is ready to listen to the control. The multicaster is
        /// registered with the control's connection point for DISystemMonitorEvents. The returned
        /// cookie is stored so DetachSink can undo exactly this registration.
        /// </summary>
        protected override void CreateSink() {
            AxSystemMonitorEventMulticaster eventMulticaster = new AxSystemMonitorEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), eventMulticaster, typeof(SystemMonitor.DISystemMonitorEvents));
        }
        
        /// <summary>
        /// Ends the subscription made in CreateSink by disconnecting the stored cookie, so later
        /// callbacks from the control no longer reach the multicaster.
        /// </summary>
        protected override void DetachSink() {
            this.cookie.Disconnect();
        }
        
        /// <summary>
        /// Each Raise method checks for subscribers first; with none, the callback is dropped
        /// without error. The sender is whatever the multicaster passes, which is always the host
        /// control.
        /// </summary>
        internal void RaiseOnOnDblClick(object sender, DISystemMonitorEvents_OnDblClickEvent e) {
            if (this.OnDblClick != null) {
                this.OnDblClick(sender, e);
            }
        }
        
        internal void RaiseOnOnSampleCollected(object sender, System.EventArgs e) {
            if (this.OnSampleCollected != null) {
                this.OnSampleCollected(sender, e);
            }
        }
        
        internal void RaiseOnOnCounterDeleted(object sender, DISystemMonitorEvents_OnCounterDeletedEvent e) {
            if (this.OnCounterDeleted != null) {
                this.OnCounterDeleted(sender, e);
            }
        }
        
        internal void RaiseOnOnCounterAdded(object sender, DISystemMonitorEvents_OnCounterAddedEvent e) {
            if (this.OnCounterAdded != null) {
                this.OnCounterAdded(sender, e);
            }
        }
        
        internal void RaiseOnOnCounterSelected(object sender, DISystemMonitorEvents_OnCounterSelectedEvent e) {
            if (this.OnCounterSelected != null) {
                this.OnCounterSelected(sender, e);
            }
        }
    }
    
    /// <summary>
    ///Handler for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnDblClick"/>.
    ///</summary>
    public delegate void DISystemMonitorEvents_OnDblClickEventHandler(object sender, DISystemMonitorEvents_OnDblClickEvent e);
    
    /// <summary>
    ///Handler for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnCounterDeleted"/>.
    ///</summary>
    public delegate void DISystemMonitorEvents_OnCounterDeletedEventHandler(object sender, DISystemMonitorEvents_OnCounterDeletedEvent e);
    
    /// <summary>
    ///Handler for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnCounterAdded"/>.
    ///</summary>
    public delegate void DISystemMonitorEvents_OnCounterAddedEventHandler(object sender, DISystemMonitorEvents_OnCounterAddedEvent e);
    
    /// <summary>
    ///Handler for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnCounterSelected"/>.
    ///</summary>
    public delegate void DISystemMonitorEvents_OnCounterSelectedEventHandler(object sender, DISystemMonitorEvents_OnCounterSelectedEvent e);

    /// <summary>
    ///Event arguments for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnDblClick"/>.
    ///</summary>
    public class DISystemMonitorEvents_OnDblClickEvent {
        
        // Members
        
        public int index;
        
        // Constructor
        public DISystemMonitorEvents_OnDblClickEvent(int index) {
            // The value is copied straight from the control's callback with no range check, so
            // handlers see exactly what the control sent.
            this.index = index;
        }
    }
    
    /// <summary>
    ///Event arguments for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnCounterDeleted"/>.
    ///</summary>
    public class DISystemMonitorEvents_OnCounterDeletedEvent {
        
        // Members
        
        public int iIndex;
        
        // Constructor
        public DISystemMonitorEvents_OnCounterDeletedEvent(int iIndex) {
            this.iIndex = iIndex;
        }
    }
    
    /// <summary>
    ///Event arguments for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnCounterAdded"/>.
    ///</summary>
    public class DISystemMonitorEvents_OnCounterAddedEvent {
        
        // Members
        
        public int iIndex;
        
        // Constructor
        public DISystemMonitorEvents_OnCounterAddedEvent(int iIndex) {
            this.iIndex = iIndex;
        }
    }
    
    /// <summary>
    ///Event arguments for the event <see cref="AxSystemMonitor.AxSystemMonitor.OnCounterSelected"/>.
    ///</summary>
    public class DISystemMonitorEvents_OnCounterSelectedEvent {
        
        // Members
        
        public int iIndex;
        
        // Constructor
        public DISystemMonitorEvents_OnCounterSelectedEvent(int iIndex) {
            this.iIndex = iIndex;
        }
    }
    
    /// <summary>
    ///Multicaster class for events in the DISystemMonitorEvents interface.
    ///</summary>
    public class AxSystemMonitorEventMulticaster : SystemMonitor.DISystemMonitorEvents {
        
        // Members
        
        private AxSystemMonitor parent;

        /// <summary>
        /// Keeps the host so every callback can be forwarded to it; CreateSink creates a new
        /// instance each time it runs.
        /// </summary>
        public AxSystemMonitorEventMulticaster(AxSystemMonitor parent) {
            this.parent = parent;
        }

        /// <summary>
        /// Each callback follows the same pattern: wrap the raw arguments in a new args object,
        /// then forward it to the matching Raise method with the host as sender. For example,
        /// OnCounterAdded(3) reaches subscribers as an args object whose iIndex is 3.
        /// </summary>
        public virtual void OnDblClick(int index) {
            DISystemMonitorEvents_OnDblClickEvent e = new DISystemMonitorEvents_OnDblClickEvent(index);
            parent.RaiseOnOnDblClick(parent, e);
        }
        
        /// <summary>
        /// A fresh EventArgs is built for each sample notification, because this callback has no
        /// data to carry.
        /// </summary>
        public virtual void OnSampleCollected() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnSampleCollected(parent, e);
        }
        
        public virtual void OnCounterDeleted(int iIndex) {
            DISystemMonitorEvents_OnCounterDeletedEvent e = new DISystemMonitorEvents_OnCounterDeletedEvent(iIndex);
            parent.RaiseOnOnCounterDeleted(parent, e);
        }
        
        public virtual void OnCounterAdded(int iIndex) {
            DISystemMonitorEvents_OnCounterAddedEvent e = new DISystemMonitorEvents_OnCounterAddedEvent(iIndex);
            parent.RaiseOnOnCounterAdded(parent, e);
        }
        
        public virtual void OnCounterSelected(int iIndex) {
            DISystemMonitorEvents_OnCounterSelectedEvent e = new DISystemMonitorEvents_OnCounterSelectedEvent(iIndex);
            // Forwarding is synchronous, so the control's callback returns only after every
            // subscriber has run; a slow handler delays the control itself.
            parent.RaiseOnOnCounterSelected(parent, e);
        }
    }
}
