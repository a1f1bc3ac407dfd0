/*
 * Stand-in for the registered navigation-bar control, which can't be had here. It draws nothing. It
 * keeps its items and settings, lays out its own rows and client pane from its size and settings,
 * and tells the advised sinks what the real control would. Resize, MovePointer, Click and
 * PressExpandButton play what a person or the container does, which no window delivers here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace XtremeShortcutBar
{
	public class StandInShortcutBar : StandInControl<_DShortcutBarEvents>, _DShortcutBar
	{
		private readonly List<ShortcutBarItem> items = new List<ShortcutBarItem>();

		private ShortcutBarItem selected;

		private int width;

		private int height;

		private int expandedLinesCount;

		private bool clientPaneVisible = true;

		private int minimumClientHeight;

		private int itemHeight;

		private RectangleF client;

		public bool Enabled { get; set; } = true;

		public ShortcutBarItem this[int index] => items[index];

		public XTPShortcutBarPaintTheme VisualTheme { get; set; }

		public int ItemCount => items.Count;

		/// <summary>
		/// Asks every sink first; the selection changes, and SelectedChanged follows, only when
		/// none of them cancels.
		/// </summary>
		public ShortcutBarItem Selected
		{
			get => selected;
			set
			{
				bool cancelled = false;
				foreach (_DShortcutBarEvents sink in Sinks)
				{
					sink.SelectedChanging(value, out bool cancel);
					cancelled |= cancel;
				}
				if (cancelled)
				{
					return;
				}
				selected = value;
				foreach (_DShortcutBarEvents sink in Sinks)
				{
					sink.SelectedChanged(value);
				}
			}
		}

		public int ExpandedLinesCount
		{
			get => expandedLinesCount;
			set { expandedLinesCount = value; Layout(); }
		}

		public bool ClientPaneVisible
		{
			get => clientPaneVisible;
			set { clientPaneVisible = value; Layout(); }
		}

		public ImageManagerIcons Icons { get; set; } = new ImageManagerIcons();

		public int MinimumClientHeight
		{
			get => minimumClientHeight;
			set { minimumClientHeight = value; Layout(); }
		}

		public bool AllowGripperResize { get; set; }

		public bool SingleSelection { get; set; }

		public bool ShowExpandButton { get; set; }

		public bool ShowActiveItemOnTop { get; set; }

		public bool AllowFreeResize { get; set; }

		public bool AllowMinimize { get; set; }

		public ToolTipContext ToolTipContext { get; } = new ToolTipContext();

		public ShortcutBarColorSet ColorSet { get; } = new ShortcutBarColorSet();

		public bool RightToLeft { get; set; }

		public ShortcutBarItem Highlighted { get; private set; }

		public float ClientLeft => client.Left;

		public float ClientTop => client.Top;

		public float ClientWidth => client.Width;

		public float ClientHeight => client.Height;

		public int hWnd { get; set; }

		public ShortcutBarPaintManager PaintManager { get; } = new ShortcutBarPaintManager();

		public int ItemWidth { get; set; }

		public int ItemHeight
		{
			get => itemHeight;
			set { itemHeight = value; Layout(); }
		}

		public bool EnableAnimation { get; set; }

		public int MinimizedWidth { get; set; }

		public int PopupWidth { get; set; }

		/// <summary>
		/// The first ExpandedLinesCount items each take a row of ItemHeight at the bottom.
		/// </summary>
		private int Rows => Math.Min(expandedLinesCount, items.Count);

		private int RowsTop => height - Rows * itemHeight;

		public ShortcutBarItem AddItem(int id, string caption, int hWnd)
		{
			ShortcutBarItem item = new ShortcutBarItem(id, caption, hWnd);
			items.Add(item);
			Layout();
			return item;
		}

		public void AddImageList(object imageList)
		{
			Icons.ImageLists.Add(imageList);
		}

		public void RemoveItem(int id)
		{
			items.Remove(FindItem(id));
			Forget();
		}

		public void RemoveAllItems()
		{
			items.Clear();
			Forget();
		}

		public ShortcutBarItem FindItem(int id)
		{
			return items.Find(item => item.Id == id);
		}

		public void AboutBox()
		{
			Console.WriteLine("Shortcut bar: a stand-in control that draws nothing.");
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public ShortcutBarItem HitTest(int x, int y)
		{
			if (x < 0 || x >= width || y < RowsTop || y >= height)
			{
				return null;
			}
			return items[(y - RowsTop) / itemHeight];
		}

		public void Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			Layout();
		}

		public void MovePointer(int x, int y)
		{
			ShortcutBarItem item = HitTest(x, y);
			if (item == Highlighted)
			{
				return;
			}
			Highlighted = item;
			foreach (_DShortcutBarEvents sink in Sinks)
			{
				sink.HighlightedChanged();
			}
		}

		public void Click(short button, short shift, int x, int y)
		{
			ShortcutBarItem item = HitTest(x, y);
			if (item != null)
			{
				Selected = item;
			}
			foreach (_DShortcutBarEvents sink in Sinks)
			{
				sink.MouseUp(button, shift, x, y);
			}
		}

		/// <summary>
		/// Returns whether the menu opens: it does only when no sink set cancelMenu.
		/// </summary>
		public bool PressExpandButton()
		{
			bool cancelled = false;
			foreach (_DShortcutBarEvents sink in Sinks)
			{
				sink.ExpandButtonDown(out bool cancelMenu);
				cancelled |= cancelMenu;
			}
			return !cancelled;
		}

		/// <summary>
		/// Drops the selection when its item is gone, then lays the rows out again.
		/// </summary>
		private void Forget()
		{
			if (!items.Contains(selected))
			{
				selected = null;
			}
			Layout();
		}

		/// <summary>
		/// The client pane is what the rows leave above them, not less than MinimumClientHeight,
		/// and empty while ClientPaneVisible is off. The sinks hear of every change to it.
		/// </summary>
		private void Layout()
		{
			RectangleF area = clientPaneVisible ? new RectangleF(0, 0, width, Math.Max(RowsTop, minimumClientHeight)) : RectangleF.Empty;
			if (area == client)
			{
				return;
			}
			client = area;
			foreach (_DShortcutBarEvents sink in Sinks)
			{
				sink.ClientSizeChanged();
			}
		}
	}
}
