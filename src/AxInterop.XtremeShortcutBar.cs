/*
 * Wraps a registered navigation-bar control so a Windows Forms form can host it, and passes every
 * property, method and event through to the live instance of that control. AxHost creates the
 * control by its class id and then calls AttachInterfaces, which stores the control's interface in
 * ocx. After that it calls CreateSink, which connects an event multicaster built around this
 * wrapper to the control's event interface. Incoming notifications then reach .NET subscribers
 * through the internal Raise methods and the six event backing delegates. Every member that reads
 * ocx throws InvalidActiveXStateException until AttachInterfaces has set it, so no property or
 * method works before the handle is created.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace AxXtremeShortcutBar
{
	/// <summary>
	/// Double-clicking the control in the designer creates a SelectedChanged handler. "Item" is the
	/// metadata name C# gives the indexer, so the default property is the item indexer. The Clsid
	/// attribute and the base constructor argument must name the same class id.
	/// </summary>
	[DefaultProperty("Item"), DefaultEvent("SelectedChanged"), DesignTimeVisible(true), AxHost.Clsid("{3467cd29-f044-4024-94b1-ee5261c84d25}")]
	public class AxShortcutBar : AxHost, IEnumerable
	{
		/// <summary>
		/// Typed interface of the hosted control, set only by AttachInterfaces. Null means the
		/// control has not been created or the cast failed, and members that read it then throw
		/// InvalidActiveXStateException.
		/// </summary>
		private XtremeShortcutBar._DShortcutBar ocx;

		/// <summary>
		/// Sink object registered with the control's connection point in CreateSink. It is built
		/// around this wrapper so that control notifications can be routed back here.
		/// </summary>
		private AxShortcutBarEventMulticaster eventMulticaster;

		/// <summary>
		/// Connection handle returned when the sink is attached. DetachSink uses it to disconnect,
		/// so it must outlive the connection.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Backing delegates for the public events. Each one is null while it has no subscribers,
		/// and the matching Raise method checks for that before invoking.
		/// </summary>
		private _DShortcutBarEvents_SelectedChangedEventHandler selectedChangedHandler;

		private _DShortcutBarEvents_ExpandButtonDownEventHandler expandButtonDownHandler;

		private _DShortcutBarEvents_SelectedChangingEventHandler selectedChangingHandler;

		private _DShortcutBarEvents_MouseUpEventHandler mouseUpEventHandler;

		/// <summary>
		/// HighlightedChanged and ClientSizeChangedEvent carry no control data, so they use the
		/// plain EventHandler signature with EventArgs.
		/// </summary>
		private EventHandler highlightedChangedHandler;

		private EventHandler clientSizeChangedEventHandler;

		/// <summary>
		/// Raised after the selected item changes. Subscribers are kept in a delegate list that is
		/// updated without locks.
		/// </summary>
		public event _DShortcutBarEvents_SelectedChangedEventHandler SelectedChanged
		{
			add
			{
				// Takes a snapshot of the current list so a new combined list can be built from
				// it.
				_DShortcutBarEvents_SelectedChangedEventHandler handler = selectedChangedHandler;
				_DShortcutBarEvents_SelectedChangedEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					// CompareExchange installs the combined list only if the field still holds the
					// snapshot, and it returns the value it found. If another thread changed the
					// field in between, the returned value differs from the snapshot and the loop
					// runs again with the newer list, so no concurrent add is lost.
					handler = Interlocked.CompareExchange(ref selectedChangedHandler, (_DShortcutBarEvents_SelectedChangedEventHandler)Delegate.Combine(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
			// Same retry loop with Delegate.Remove. Removing a handler that was never added leaves
			// the list unchanged, and removing the last one sets the field back to null.
			remove
			{
				_DShortcutBarEvents_SelectedChangedEventHandler handler = selectedChangedHandler;
				_DShortcutBarEvents_SelectedChangedEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref selectedChangedHandler, (_DShortcutBarEvents_SelectedChangedEventHandler)Delegate.Remove(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
		}

		/// <summary>
		/// Raised when the control reports a press on its expand button. It uses the same lock-free
		/// add and remove loop as SelectedChanged.
		/// </summary>
		public event _DShortcutBarEvents_ExpandButtonDownEventHandler ExpandButtonDown
		{
			add
			{
				_DShortcutBarEvents_ExpandButtonDownEventHandler handler = expandButtonDownHandler;
				_DShortcutBarEvents_ExpandButtonDownEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref expandButtonDownHandler, (_DShortcutBarEvents_ExpandButtonDownEventHandler)Delegate.Combine(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
			remove
			{
				_DShortcutBarEvents_ExpandButtonDownEventHandler handler = expandButtonDownHandler;
				_DShortcutBarEvents_ExpandButtonDownEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref expandButtonDownHandler, (_DShortcutBarEvents_ExpandButtonDownEventHandler)Delegate.Remove(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
		}

		/// <summary>
		/// Raised before the selection changes, as opposed to SelectedChanged, which comes
		/// afterwards. Its argument type is separate from the SelectedChanged one.
		/// </summary>
		public event _DShortcutBarEvents_SelectedChangingEventHandler SelectedChanging
		{
			add
			{
				_DShortcutBarEvents_SelectedChangingEventHandler handler = selectedChangingHandler;
				_DShortcutBarEvents_SelectedChangingEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref selectedChangingHandler, (_DShortcutBarEvents_SelectedChangingEventHandler)Delegate.Combine(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
			remove
			{
				_DShortcutBarEvents_SelectedChangingEventHandler handler = selectedChangingHandler;
				_DShortcutBarEvents_SelectedChangingEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref selectedChangingHandler, (_DShortcutBarEvents_SelectedChangingEventHandler)Delegate.Remove(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
		}

		/// <summary>
		/// Named MouseUpEvent so it does not hide the MouseUp event that Control already declares.
		/// Handlers get the control's own argument type rather than MouseEventArgs.
		/// </summary>
		public event _DShortcutBarEvents_MouseUpEventHandler MouseUpEvent
		{
			add
			{
				_DShortcutBarEvents_MouseUpEventHandler handler = mouseUpEventHandler;
				_DShortcutBarEvents_MouseUpEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref mouseUpEventHandler, (_DShortcutBarEvents_MouseUpEventHandler)Delegate.Combine(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
			remove
			{
				_DShortcutBarEvents_MouseUpEventHandler handler = mouseUpEventHandler;
				_DShortcutBarEvents_MouseUpEventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref mouseUpEventHandler, (_DShortcutBarEvents_MouseUpEventHandler)Delegate.Remove(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
		}

		/// <summary>
		/// Signals a change of the Highlighted item. Handlers must read the Highlighted property to
		/// learn which item it now is.
		/// </summary>
		public event EventHandler HighlightedChanged
		{
			add
			{
				EventHandler handler = highlightedChangedHandler;
				EventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref highlightedChangedHandler, (EventHandler)Delegate.Combine(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
			remove
			{
				EventHandler handler = highlightedChangedHandler;
				EventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref highlightedChangedHandler, (EventHandler)Delegate.Remove(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
		}

		/// <summary>
		/// The Event suffix keeps this separate from Control.ClientSizeChanged. It carries only
		/// EventArgs, so handlers read ClientLeft, ClientTop, ClientWidth and ClientHeight for the
		/// new area.
		/// </summary>
		public event EventHandler ClientSizeChangedEvent
		{
			add
			{
				EventHandler handler = clientSizeChangedEventHandler;
				EventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref clientSizeChangedEventHandler, (EventHandler)Delegate.Combine(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
			remove
			{
				EventHandler handler = clientSizeChangedEventHandler;
				EventHandler assumedValue;
				do
				{
					assumedValue = handler;
					handler = Interlocked.CompareExchange(ref clientSizeChangedEventHandler, (EventHandler)Delegate.Remove(assumedValue, value), assumedValue);
				}
				while ((object)handler != assumedValue);
			}
		}

		/// <summary>
		/// Overrides Control.Enabled so the wrapper and the hosted control stay in step. Because
		/// serialization is hidden, the designer never writes this value into generated code.
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-514)]
		public override bool Enabled
		{
			get
			{
				// The control's value is used only when the control exists and AxHost reports its
				// properties as valid. Otherwise the base Control value is returned, so reading
				// Enabled before creation does not throw.
				if (ocx != null && PropsValid())
				{
					return ocx.Enabled;
				}
				return base.Enabled;
			}
			set
			{
				// The base value is set first, so the wrapper's state is recorded even before the
				// control exists. The control is updated only once ocx is set.
				base.Enabled = value;
				if (ocx != null)
				{
					ocx.Enabled = value;
				}
			}
		}

		/// <summary>
		/// Gets an item by index straight from the control. The wrapper does no range check, so
		/// ItemCount gives the bound to use when looping.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0)]
		public virtual XtremeShortcutBar.ShortcutBarItem this[int index]
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Item", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx[index];
			}
		}

		/// <summary>
		/// Every property from here on uses the same pattern: it throws
		/// InvalidActiveXStateException, carrying the member name and whether it was a get or a
		/// set, when ocx is null, and otherwise forwards to the control unchanged. Serialization is
		/// hidden, so values must be set in code after the control has been created.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
		public virtual XtremeShortcutBar.XTPShortcutBarPaintTheme VisualTheme
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VisualTheme", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VisualTheme;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VisualTheme", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.VisualTheme = value;
			}
		}

		/// <summary>
		/// Read-only count that pairs with the indexer and with GetEnumerator.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11)]
		public virtual int ItemCount
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ItemCount", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ItemCount;
			}
		}

		/// <summary>
		/// Hidden from the property grid because it holds an item object, not a simple value.
		/// Setting it goes straight to the control, so whatever SelectedChanging or SelectedChanged
		/// handlers the control raises for the change follow from that call.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(4)]
		public virtual XtremeShortcutBar.ShortcutBarItem Selected
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Selected", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Selected;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Selected", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Selected = value;
			}
		}

		/// <summary>
		/// Integer forwarded as is. Any clamping to the number of items is left to the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
		public virtual int ExpandedLinesCount
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ExpandedLinesCount", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ExpandedLinesCount;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ExpandedLinesCount", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ExpandedLinesCount = value;
			}
		}

		/// <summary>
		/// Forwarded unchanged, and the client-area geometry properties below are read from the
		/// same control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(6)]
		public virtual bool ClientPaneVisible
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ClientPaneVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ClientPaneVisible;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ClientPaneVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ClientPaneVisible = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid because it holds an image collection object. AddImageList
		/// is the other way this wrapper offers to give images to the control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
		public virtual XtremeShortcutBar.ImageManagerIcons Icons
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Icons;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Icons = value;
			}
		}

		/// <summary>
		/// Integer forwarded without checks, so negative or oversized values reach the control as
		/// given.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
		public virtual int MinimumClientHeight
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MinimumClientHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.MinimumClientHeight;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MinimumClientHeight", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.MinimumClientHeight = value;
			}
		}

		/// <summary>
		/// Boolean resize and layout options from here through AllowMinimize are plain
		/// pass-throughs with no logic in the wrapper.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
		public virtual bool AllowGripperResize
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AllowGripperResize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AllowGripperResize;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AllowGripperResize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AllowGripperResize = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15)]
		public virtual bool SingleSelection
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SingleSelection", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SingleSelection;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("SingleSelection", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.SingleSelection = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(16)]
		public virtual bool ShowExpandButton
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ShowExpandButton", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowExpandButton;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ShowExpandButton", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowExpandButton = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(17)]
		public virtual bool ShowActiveItemOnTop
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ShowActiveItemOnTop", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowActiveItemOnTop;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ShowActiveItemOnTop", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowActiveItemOnTop = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(18)]
		public virtual bool AllowFreeResize
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AllowFreeResize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AllowFreeResize;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AllowFreeResize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AllowFreeResize = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(19)]
		public virtual bool AllowMinimize
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AllowMinimize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AllowMinimize;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AllowMinimize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AllowMinimize = value;
			}
		}

		/// <summary>
		/// Read-only object the caller configures directly. It is hidden from the property grid.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(29), Browsable(false)]
		public virtual XtremeShortcutBar.ToolTipContext ToolTipContext
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ToolTipContext", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ToolTipContext;
			}
		}

		/// <summary>
		/// Read-only color object. Changes are made on the returned object, not by assigning a new
		/// one.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DispId(30)]
		public virtual XtremeShortcutBar.ShortcutBarColorSet ColorSet
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ColorSet", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ColorSet;
			}
		}

		/// <summary>
		/// Maps to the control's RightToLeft. The Ctl prefix avoids a clash with the RightToLeft
		/// property Control already has, which is an enum rather than a bool.
		/// </summary>
		[DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CtlRightToLeft
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlRightToLeft", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RightToLeft;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlRightToLeft", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RightToLeft = value;
			}
		}

		/// <summary>
		/// Read-only. Pair it with the HighlightedChanged event to follow changes.
		/// </summary>
		[Browsable(false), DispId(38), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual XtremeShortcutBar.ShortcutBarItem Highlighted
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Highlighted", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Highlighted;
			}
		}

		/// <summary>
		/// ClientLeft, ClientTop, ClientWidth and ClientHeight are floats reported by the control.
		/// The wrapper does no conversion to Control coordinates.
		/// </summary>
		[DispId(46), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual float ClientLeft
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ClientLeft", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ClientLeft;
			}
		}

		[DispId(47), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual float ClientTop
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ClientTop", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ClientTop;
			}
		}

		[DispId(48), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual float ClientWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ClientWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ClientWidth;
			}
		}

		[DispId(49), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual float ClientHeight
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ClientHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ClientHeight;
			}
		}

		/// <summary>
		/// Window handle exposed as a 32-bit int and marked as an Int32 alias for COM. It is hidden
		/// from the grid and from serialization.
		/// </summary>
		[DispId(-515), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), ComAliasName("System.Int32")]
		public virtual int hWnd
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.hWnd;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.hWnd = value;
			}
		}

		/// <summary>
		/// Read-only drawing object. Appearance settings are changed through it rather than
		/// replaced.
		/// </summary>
		[DispId(55), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual XtremeShortcutBar.ShortcutBarPaintManager PaintManager
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PaintManager", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PaintManager;
			}
		}

		/// <summary>
		/// ItemWidth and ItemHeight are integer sizes passed to the control unchanged.
		/// </summary>
		[DispId(56), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ItemWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ItemWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ItemWidth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ItemWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ItemWidth = value;
			}
		}

		[DispId(57), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ItemHeight
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ItemHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ItemHeight;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ItemHeight", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ItemHeight = value;
			}
		}

		[DispId(58), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool EnableAnimation
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableAnimation", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnableAnimation;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableAnimation", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableAnimation = value;
			}
		}

		/// <summary>
		/// MinimizedWidth and PopupWidth are forwarded like the other sizes, with no limits
		/// enforced here.
		/// </summary>
		[DispId(59), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int MinimizedWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MinimizedWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.MinimizedWidth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MinimizedWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.MinimizedWidth = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(60)]
		public virtual int PopupWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PopupWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PopupWidth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PopupWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PopupWidth = value;
			}
		}

		/// <summary>
		/// Passes the class id to AxHost, which creates the control from it. ocx stays null until
		/// AttachInterfaces runs.
		/// </summary>
		public AxShortcutBar()
			: base("3467cd29-f044-4024-94b1-ee5261c84d25")
		{
			// Registers AboutBox so AxHost can offer it as the control's about action.
			SetAboutBoxDelegate(AboutBox);
		}

		/// <summary>
		/// Adds an item and returns the item object the control creates. The id is what RemoveItem
		/// and FindItem look items up by, and hWnd is passed as an int window handle.
		/// </summary>
		public virtual XtremeShortcutBar.ShortcutBarItem AddItem(int id, string caption, int hWnd)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AddItem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.AddItem(id, caption, hWnd);
		}

		/// <summary>
		/// The parameter is typed as object so any image list the control accepts can be passed
		/// through without conversion.
		/// </summary>
		public virtual void AddImageList(object imageList)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AddImageList", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AddImageList(imageList);
		}

		/// <summary>
		/// Removes by the id given to AddItem, not by index. What happens with an unknown id is
		/// decided by the control.
		/// </summary>
		public virtual void RemoveItem(int id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("RemoveItem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.RemoveItem(id);
		}

		/// <summary>
		/// Clears every item in one call instead of calling RemoveItem for each one.
		/// </summary>
		public virtual void RemoveAllItems()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("RemoveAllItems", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.RemoveAllItems();
		}

		/// <summary>
		/// Looks an item up by id and returns what the control gives back. The wrapper adds no null
		/// or missing-item handling.
		/// </summary>
		public virtual XtremeShortcutBar.ShortcutBarItem FindItem(int id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("FindItem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.FindItem(id);
		}

		/// <summary>
		/// Shows the control's about dialog. It is also the delegate registered in the constructor.
		/// </summary>
		public virtual void AboutBox()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AboutBox();
		}

		/// <summary>
		/// Returns the control's own enumerator, which makes foreach over the wrapper walk the
		/// control's items through IEnumerable.
		/// </summary>
		public virtual IEnumerator GetEnumerator()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetEnumerator", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetEnumerator();
		}

		/// <summary>
		/// Asks the control which item lies at x and y. The coordinates are passed on without any
		/// translation.
		/// </summary>
		public virtual XtremeShortcutBar.ShortcutBarItem HitTest(int x, int y)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.HitTest(x, y);
		}

		/// <summary>
		/// Runs after AttachInterfaces, because the cookie connects the sink to ocx. Any exception
		/// is caught and ignored, so the properties still work even if no events will arrive.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxShortcutBarEventMulticaster(this);
				// Connects the multicaster to the connection point for the control's event
				// interface and keeps the cookie for DetachSink.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeShortcutBar._DShortcutBarEvents));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Disconnects the sink on teardown. Any exception is caught and ignored, so teardown
		/// continues whether or not CreateSink succeeded.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Casts the created control to its typed interface. If the cast throws, the exception is
		/// ignored and ocx stays null, so later member calls throw InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (XtremeShortcutBar._DShortcutBar)GetOcx();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Internal entry point that passes a selection-changed notification to subscribers. With
		/// no subscribers the notification is dropped.
		/// </summary>
		internal void RaiseOnSelectedChanged(object sender, _DShortcutBarEvents_SelectedChangedEvent e)
		{
			if (selectedChangedHandler != null)
			{
				selectedChangedHandler(sender, e);
			}
		}

		/// <summary>
		/// Forwards the expand-button notification with its control-specific argument object
		/// unchanged.
		/// </summary>
		internal void RaiseOnExpandButtonDown(object sender, _DShortcutBarEvents_ExpandButtonDownEvent e)
		{
			if (expandButtonDownHandler != null)
			{
				expandButtonDownHandler(sender, e);
			}
		}

		/// <summary>
		/// Forwards the selection-changing notification. Subscribers receive the control's argument
		/// object as is.
		/// </summary>
		internal void RaiseOnSelectedChanging(object sender, _DShortcutBarEvents_SelectedChangingEvent e)
		{
			if (selectedChangingHandler != null)
			{
				selectedChangingHandler(sender, e);
			}
		}

		/// <summary>
		/// Passes mouse-up notifications to MouseUpEvent subscribers, not to Control.MouseUp
		/// handlers.
		/// </summary>
		internal void RaiseOnMouseUpEvent(object sender, _DShortcutBarEvents_MouseUpEvent e)
		{
			if (mouseUpEventHandler != null)
			{
				mouseUpEventHandler(sender, e);
			}
		}

		/// <summary>
		/// Invokes HighlightedChanged handlers with the sender and arguments passed in.
		/// </summary>
		internal void RaiseOnHighlightedChanged(object sender, EventArgs e)
		{
			if (highlightedChangedHandler != null)
			{
				highlightedChangedHandler(sender, e);
			}
		}

		/// <summary>
		/// Invokes ClientSizeChangedEvent handlers. The same null check means nothing is raised
		/// when no handler is attached.
		/// </summary>
		internal void RaiseOnClientSizeChangedEvent(object sender, EventArgs e)
		{
			if (clientSizeChangedEventHandler != null)
			{
				clientSizeChangedEventHandler(sender, e);
			}
		}
	}
}
