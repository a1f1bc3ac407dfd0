/*
 * Wraps two ActiveX shortcut-bar components for Windows Forms. AxShortcutCaption hosts its control
 * through AxHost: each property forwards to the COM interface held in ocx, and each COM event is
 * re-raised as a .NET event. The event multicaster classes implement the COM event interfaces.
 * When the control calls them, they pack the arguments into small event classes and call internal
 * Raise methods on the owning wrapper, which invoke the subscribed delegates. Cancel flags travel
 * back the same way: the multicaster creates the event object, handlers set a field on it, and the
 * multicaster copies that field into the COM out parameter. CreateSink reads ocx, so it depends on
 * AttachInterfaces having filled it first.
 */
namespace AxXtremeShortcutBar {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Carries the item sent with the bar's SelectedChanged COM event to .NET handlers; the
    /// multicaster builds one for each notification and does not read it back afterwards.
    /// </summary>
    public class _DShortcutBarEvents_SelectedChangedEvent {
        
        public XtremeShortcutBar.ShortcutBarItem item;
        
        public _DShortcutBarEvents_SelectedChangedEvent(XtremeShortcutBar.ShortcutBarItem item) {
            this.item = item;
        }
    }
    
    /// <summary>
    /// Event data for ExpandButtonDown, which has no input values; it exists so handlers can set
    /// cancelMenu, and the multicaster reads that field after every handler has run.
    /// </summary>
    public class _DShortcutBarEvents_ExpandButtonDownEvent {
        
        /// <summary>
        /// Starts as false, so the out value returned to the control is false unless some handler
        /// sets it; with several handlers, the last one to write wins.
        /// </summary>
        public bool cancelMenu;
        
        public _DShortcutBarEvents_ExpandButtonDownEvent() {
        }
    }
    
    /// <summary>
    /// Event data for SelectedChanging: item is the candidate selection, and cancel is an output
    /// that the multicaster returns to the control through an out parameter.
    /// </summary>
    public class _DShortcutBarEvents_SelectedChangingEvent {
        
        public XtremeShortcutBar.ShortcutBarItem item;
        
        /// <summary>
        /// Defaults to false. The multicaster reports whatever value this holds after the last
        /// handler returns, so a later handler can overwrite an earlier handler's true.
        /// </summary>
        public bool cancel;
        
        public _DShortcutBarEvents_SelectedChangingEvent(XtremeShortcutBar.ShortcutBarItem item) {
            this.item = item;
        }
    }
    
    /// <summary>
    /// Holds the bar's MouseUp COM arguments unchanged: button and shift stay as the shorts the
    /// control sent, and x and y stay as its integer coordinates, with no conversion to Windows
    /// Forms mouse types.
    /// </summary>
    public class _DShortcutBarEvents_MouseUpEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DShortcutBarEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the connection point
    /// sees this object only through the _DShortcutBarEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxShortcutBarEventMulticaster : XtremeShortcutBar._DShortcutBarEvents {
        
        /// <summary>
        /// The wrapper whose Raise methods receive every forwarded event; it is also passed as
        /// sender, so handlers see the wrapper rather than the COM object.
        /// </summary>
        private AxShortcutBar parent;
        
        public AxShortcutBarEventMulticaster(AxShortcutBar parent) {
            this.parent = parent;
        }
        
        public virtual void SelectedChanged(XtremeShortcutBar.ShortcutBarItem item) {
            parent.RaiseOnSelectedChanged(parent, new _DShortcutBarEvents_SelectedChangedEvent(item));
        }
        
        /// <summary>
        /// The control waits for the out value. A fresh event object is raised synchronously, and
        /// whatever cancelMenu holds when the Raise call returns is handed back; it is false if no
        /// handler touched it.
        /// </summary>
        public virtual void ExpandButtonDown(out bool cancelMenu) {
            _DShortcutBarEvents_ExpandButtonDownEvent e = new _DShortcutBarEvents_ExpandButtonDownEvent();
            parent.RaiseOnExpandButtonDown(parent, e);
            cancelMenu = e.cancelMenu;
        }
        
        /// <summary>
        /// Same round trip as ExpandButtonDown: the item goes in, handlers may set cancel, and the
        /// flag is copied to the out parameter after they all return.
        /// </summary>
        public virtual void SelectedChanging(XtremeShortcutBar.ShortcutBarItem item, out bool cancel) {
            _DShortcutBarEvents_SelectedChangingEvent e = new _DShortcutBarEvents_SelectedChangingEvent(item);
            parent.RaiseOnSelectedChanging(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// The four arguments go unchanged into a new event object on each call, so handlers never
        /// share an instance across notifications.
        /// </summary>
        public virtual void MouseUp(short button, short shift, int x, int y) {
            parent.RaiseOnMouseUpEvent(parent, new _DShortcutBarEvents_MouseUpEvent(button, shift, x, y));
        }
        
        /// <summary>
        /// This event and ClientSizeChanged carry no data, so each call passes a new empty
        /// EventArgs.
        /// </summary>
        public virtual void HighlightedChanged() {
            parent.RaiseOnHighlightedChanged(parent, new System.EventArgs());
        }
        
        public virtual void ClientSizeChanged() {
            parent.RaiseOnClientSizeChangedEvent(parent, new System.EventArgs());
        }
    }
    
    /// <summary>
    /// DefaultEvent names ExpandButtonClicked as the event a designer wires up by default. The
    /// class id here is the same string given to the base constructor, which AxHost uses to create
    /// the ActiveX control.
    /// </summary>
    [DefaultEvent("ExpandButtonClicked")]
    [AxHost.ClsidAttribute("{7f4cedc0-c000-48a7-9485-c366472e1754}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxShortcutCaption : AxHost {
        
        /// <summary>
        /// Typed COM interface of the hosted control, set in AttachInterfaces. It stays null before
        /// that, or if the cast fails, which is why every member below checks it first.
        /// </summary>
        private XtremeShortcutBar._DShortcutCaption ocx;
        
        /// <summary>
        /// The sink object handed to the connection point in CreateSink; holding it in a field
        /// keeps a reference for as long as the wrapper exists.
        /// </summary>
        private AxShortcutCaptionEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection created in CreateSink; DetachSink calls Disconnect on it to stop event
        /// delivery.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegates for the three events below. They change only through the
        /// compare-and-swap add and remove accessors, and they are read by the Raise methods.
        /// </summary>
        private System.EventHandler expandButtonClickedHandler;
        
        private _DShortcutCaptionEvents_MouseUpEventHandler mouseUpEventHandler;
        
        private _DShortcutCaptionEvents_MouseDownEventHandler mouseDownEventHandler;
        
        public AxShortcutCaption() : 
                base("7f4cedc0-c000-48a7-9485-c366472e1754") {
            // Registers AboutBox with AxHost, so the host's About command calls into the control's
            // own about box.
            SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeShortcutBar.XTPShortcutBarPaintTheme VisualTheme {
            get {
                // Using the property before the control's interface is attached throws rather than
                // returning a default; the exception names the property and whether it was a get
                // or a set. The same guard repeats in every plain pass-through member below.
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisualTheme", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VisualTheme;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisualTheme", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VisualTheme = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(-518)]
        public virtual string Caption {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Caption;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Caption = value;
            }
        }
        
        [Browsable(true)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdFont")]
        public override System.Drawing.Font Font {
            get {
                // Unlike the plain properties, Font never throws. It reads from the control only
                // when ocx is set and PropsValid reports true; otherwise it returns the base
                // Windows Forms font.
                if (((ocx != null) 
                            && PropsValid())) {
                    return AxHost.GetFontFromIFont(ocx.Font);
                }
                return base.Font;
            }
            set {
                // Storing the value on the base first keeps it available to the getter's fallback.
                // When ocx is still null, the control itself is not updated.
                base.Font = value;
                if ((ocx != null)) {
                    // GetIFontFromFont converts the managed Font to an OLE font object, which is
                    // cast to StdFont to match the control's property type.
                    ocx.Font = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
                }
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual bool SubItemCaption {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SubItemCaption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SubItemCaption;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SubItemCaption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SubItemCaption = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual XtremeShortcutBar.XTPTextAlignment Alignment {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Alignment", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Alignment;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Alignment", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Alignment = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color GradientColorLight {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GradientColorLight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The control stores colours as OLE colour values, aliased to UInt32, so both
                // accessors convert through AxHost's OLE colour helpers; GradientColorDark does
                // the same.
                return AxHost.GetColorFromOleColor(ocx.GradientColorLight);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GradientColorLight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GradientColorLight = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color GradientColorDark {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GradientColorDark", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.GradientColorDark);
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GradientColorDark", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GradientColorDark = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual bool GradientHorizontal {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GradientHorizontal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GradientHorizontal;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("GradientHorizontal", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GradientHorizontal = value;
            }
        }
        
        [Browsable(true)]
        [System.Runtime.InteropServices.DispIdAttribute(-513)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        public override System.Drawing.Color ForeColor {
            get {
                // ForeColor follows the Font pattern: it reads from the control when possible and
                // otherwise falls back to base, and the setter updates base first and pushes to
                // the control only once ocx exists.
                if (((ocx != null) 
                            && PropsValid())) {
                    return AxHost.GetColorFromOleColor(ocx.ForeColor);
                }
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
                if ((ocx != null)) {
                    ocx.ForeColor = AxHost.GetOleColorFromColor(value);
                }
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual bool RightToLeftReading {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RightToLeftReading", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RightToLeftReading;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RightToLeftReading", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RightToLeftReading = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides this from the property grid; values pass straight through to the
        /// control without conversion.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual XtremeShortcutBar.ImageManagerIcon Icon {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Icon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Icon;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Icon", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Icon = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual bool Expandable {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Expandable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Expandable;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Expandable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Expandable = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual bool Expanded {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Expanded", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Expanded;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Expanded", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Expanded = value;
            }
        }
        
        /// <summary>
        /// Add and remove update the handler field with a compare-and-swap loop instead of a lock.
        /// </summary>
        public event System.EventHandler ExpandButtonClicked {
            add {
                System.EventHandler handler;
                handler = this.expandButtonClickedHandler;
                System.EventHandler assumedValue;
                // Each pass builds a new combined delegate from the value read last, and
                // CompareExchange stores it only if the field still holds that value. If another
                // thread changed the field in between, CompareExchange returns that newer
                // delegate, which differs from assumedValue, so the loop retries with it and no
                // concurrent subscription is lost.
                do {
                    assumedValue = handler;
                    System.EventHandler newValue;
                    newValue = ((System.EventHandler)(System.Delegate.Combine(assumedValue, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.expandButtonClickedHandler, newValue, assumedValue);
                }
                while ((handler != assumedValue));
            }
            remove {
                System.EventHandler handler;
                handler = this.expandButtonClickedHandler;
                System.EventHandler assumedValue;
                do {
                    assumedValue = handler;
                    System.EventHandler newValue;
                    // Delegate.Remove drops the last matching occurrence of value. Removing a
                    // handler that is not subscribed leaves the delegate unchanged, and removing
                    // the only handler leaves null.
                    newValue = ((System.EventHandler)(System.Delegate.Remove(assumedValue, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.expandButtonClickedHandler, newValue, assumedValue);
                }
                while ((handler != assumedValue));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern as ExpandButtonClicked, applied to the mouse-up handler
        /// field.
        /// </summary>
        public event _DShortcutCaptionEvents_MouseUpEventHandler MouseUpEvent {
            add {
                _DShortcutCaptionEvents_MouseUpEventHandler handler;
                handler = this.mouseUpEventHandler;
                _DShortcutCaptionEvents_MouseUpEventHandler assumedValue;
                do {
                    assumedValue = handler;
                    _DShortcutCaptionEvents_MouseUpEventHandler newValue;
                    newValue = ((_DShortcutCaptionEvents_MouseUpEventHandler)(System.Delegate.Combine(assumedValue, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mouseUpEventHandler, newValue, assumedValue);
                }
                while ((handler != assumedValue));
            }
            remove {
                _DShortcutCaptionEvents_MouseUpEventHandler handler;
                handler = this.mouseUpEventHandler;
                _DShortcutCaptionEvents_MouseUpEventHandler assumedValue;
                do {
                    assumedValue = handler;
                    _DShortcutCaptionEvents_MouseUpEventHandler newValue;
                    newValue = ((_DShortcutCaptionEvents_MouseUpEventHandler)(System.Delegate.Remove(assumedValue, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mouseUpEventHandler, newValue, assumedValue);
                }
                while ((handler != assumedValue));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern again, applied to the mouse-down handler field.
        /// </summary>
        public event _DShortcutCaptionEvents_MouseDownEventHandler MouseDownEvent {
            add {
                _DShortcutCaptionEvents_MouseDownEventHandler handler;
                handler = this.mouseDownEventHandler;
                _DShortcutCaptionEvents_MouseDownEventHandler assumedValue;
                do {
                    assumedValue = handler;
                    _DShortcutCaptionEvents_MouseDownEventHandler newValue;
                    newValue = ((_DShortcutCaptionEvents_MouseDownEventHandler)(System.Delegate.Combine(assumedValue, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mouseDownEventHandler, newValue, assumedValue);
                }
                while ((handler != assumedValue));
            }
            remove {
                _DShortcutCaptionEvents_MouseDownEventHandler handler;
                handler = this.mouseDownEventHandler;
                _DShortcutCaptionEvents_MouseDownEventHandler assumedValue;
                do {
                    assumedValue = handler;
                    _DShortcutCaptionEvents_MouseDownEventHandler newValue;
                    newValue = ((_DShortcutCaptionEvents_MouseDownEventHandler)(System.Delegate.Remove(assumedValue, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mouseDownEventHandler, newValue, assumedValue);
                }
                while ((handler != assumedValue));
            }
        }
        
        /// <summary>
        /// Shows the control's own about box; like the properties, it throws if the control
        /// interface is not attached.
        /// </summary>
        public virtual void AboutBox() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// Connects the multicaster to the control's connection point for _DShortcutCaptionEvents.
        /// It reads this.ocx, so AttachInterfaces must have run first. Any exception is caught and
        /// dropped, leaving cookie unset, and then no events are delivered.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxShortcutCaptionEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(XtremeShortcutBar._DShortcutCaptionEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Ends event delivery by disconnecting the cookie; any exception raised while
        /// disconnecting is caught and ignored.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the control's object, which is cast to the caption interface. If that
        /// fails, the exception is swallowed and ocx stays null, so later property access throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((XtremeShortcutBar._DShortcutCaption)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Called by the multicaster. When nothing is subscribed the notification is dropped;
        /// otherwise the handlers run synchronously on the thread that delivered the COM call.
        /// </summary>
        internal void RaiseOnExpandButtonClicked(object sender, System.EventArgs e) {
            if ((this.expandButtonClickedHandler != null)) {
                this.expandButtonClickedHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Same null check and direct invocation for mouse-up; every handler receives the same
        /// event object.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DShortcutCaptionEvents_MouseUpEvent e) {
            if ((this.mouseUpEventHandler != null)) {
                this.mouseUpEventHandler(sender, e);
            }
        }
        
        internal void RaiseOnMouseDownEvent(object sender, _DShortcutCaptionEvents_MouseDownEvent e) {
            if ((this.mouseDownEventHandler != null)) {
                this.mouseDownEventHandler(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Caption mouse-up data in the same raw shape as the bar's version: a short button code, a
    /// short shift state and integer coordinates, all as sent by the control.
    /// </summary>
    public class _DShortcutCaptionEvents_MouseUpEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DShortcutCaptionEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Mouse-down counterpart with identical fields; being a separate type keeps the two event
    /// delegates distinct.
    /// </summary>
    public class _DShortcutCaptionEvents_MouseDownEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DShortcutCaptionEvents_MouseDownEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Sink for the caption's COM events. Each method forwards to the owning AxShortcutCaption, and
    /// none returns a value to the control.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxShortcutCaptionEventMulticaster : XtremeShortcutBar._DShortcutCaptionEvents {
        
        private AxShortcutCaption parent;
        
        public AxShortcutCaptionEventMulticaster(AxShortcutCaption parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// No data arrives with this event, so a fresh empty EventArgs is passed along with the
        /// wrapper as sender.
        /// </summary>
        public virtual void ExpandButtonClicked() {
            parent.RaiseOnExpandButtonClicked(parent, new System.EventArgs());
        }
        
        public virtual void MouseUp(short button, short shift, int x, int y) {
            parent.RaiseOnMouseUpEvent(parent, new _DShortcutCaptionEvents_MouseUpEvent(button, shift, x, y));
        }
        
        public virtual void MouseDown(short button, short shift, int x, int y) {
            parent.RaiseOnMouseDownEvent(parent, new _DShortcutCaptionEvents_MouseDownEvent(button, shift, x, y));
        }
    }
    
    /// <summary>
    /// Delegate types for the events above. Each takes the wrapper as sender and the matching
    /// mutable event object, which lets handlers of the Changing and ExpandButtonDown events write
    /// cancel flags.
    /// </summary>
    public delegate void _DShortcutBarEvents_ExpandButtonDownEventHandler(object sender, _DShortcutBarEvents_ExpandButtonDownEvent e);
    
    public delegate void _DShortcutBarEvents_MouseUpEventHandler(object sender, _DShortcutBarEvents_MouseUpEvent e);
    
    public delegate void _DShortcutBarEvents_SelectedChangedEventHandler(object sender, _DShortcutBarEvents_SelectedChangedEvent e);
    
    public delegate void _DShortcutBarEvents_SelectedChangingEventHandler(object sender, _DShortcutBarEvents_SelectedChangingEvent e);
    
    public delegate void _DShortcutCaptionEvents_MouseDownEventHandler(object sender, _DShortcutCaptionEvents_MouseDownEvent e);
    
    public delegate void _DShortcutCaptionEvents_MouseUpEventHandler(object sender, _DShortcutCaptionEvents_MouseUpEvent e);
}
