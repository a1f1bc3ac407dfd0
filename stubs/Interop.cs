/*
 * Stand-in for the control's interop assembly (namespace XtremeShortcutBar), which type-library
 * import makes from the registered control and which can't be had here. It holds only the types
 * and members that the wrappers in src/ call, in the forms they call them, and what the stand-in
 * controls beside this file need.
 */
using System.Collections;
using System.Collections.Generic;

namespace XtremeShortcutBar
{
	/// <summary>
	/// Paint themes of the bar and the caption. Plain names of this stand-in's own.
	/// </summary>
	public enum XTPShortcutBarPaintTheme
	{
		Flat = 1
	}

	/// <summary>
	/// Caption text alignment. Plain names of this stand-in's own.
	/// </summary>
	public enum XTPTextAlignment
	{
		Center = 1
	}

	/// <summary>
	/// One item of the bar: the id and caption AddItem was given, and the handle of its pane.
	/// </summary>
	public class ShortcutBarItem
	{
		public ShortcutBarItem(int id, string caption, int hWnd)
		{
			Id = id;
			Caption = caption;
			Handle = hWnd;
		}

		public int Id { get; }

		public string Caption { get; }

		public int Handle { get; }
	}

	/// <summary>
	/// The bar's images: the image lists given to AddImageList, in order.
	/// </summary>
	public class ImageManagerIcons
	{
		public List<object> ImageLists { get; } = new List<object>();
	}

	public class ImageManagerIcon
	{
	}

	public class ShortcutBarColorSet
	{
	}

	public class ShortcutBarPaintManager
	{
	}

	public class ToolTipContext
	{
	}

	public interface _DShortcutBar
	{
		bool Enabled { get; set; }

		ShortcutBarItem this[int index] { get; }

		XTPShortcutBarPaintTheme VisualTheme { get; set; }

		int ItemCount { get; }

		ShortcutBarItem Selected { get; set; }

		int ExpandedLinesCount { get; set; }

		bool ClientPaneVisible { get; set; }

		ImageManagerIcons Icons { get; set; }

		int MinimumClientHeight { get; set; }

		bool AllowGripperResize { get; set; }

		bool SingleSelection { get; set; }

		bool ShowExpandButton { get; set; }

		bool ShowActiveItemOnTop { get; set; }

		bool AllowFreeResize { get; set; }

		bool AllowMinimize { get; set; }

		ToolTipContext ToolTipContext { get; }

		ShortcutBarColorSet ColorSet { get; }

		bool RightToLeft { get; set; }

		ShortcutBarItem Highlighted { get; }

		float ClientLeft { get; }

		float ClientTop { get; }

		float ClientWidth { get; }

		float ClientHeight { get; }

		int hWnd { get; set; }

		ShortcutBarPaintManager PaintManager { get; }

		int ItemWidth { get; set; }

		int ItemHeight { get; set; }

		bool EnableAnimation { get; set; }

		int MinimizedWidth { get; set; }

		int PopupWidth { get; set; }

		ShortcutBarItem AddItem(int id, string caption, int hWnd);

		void AddImageList(object imageList);

		void RemoveItem(int id);

		void RemoveAllItems();

		ShortcutBarItem FindItem(int id);

		void AboutBox();

		IEnumerator GetEnumerator();

		ShortcutBarItem HitTest(int x, int y);
	}

	public interface _DShortcutBarEvents
	{
		void SelectedChanged(ShortcutBarItem item);

		void ExpandButtonDown(out bool cancelMenu);

		void SelectedChanging(ShortcutBarItem item, out bool cancel);

		void MouseUp(short button, short shift, int x, int y);

		void HighlightedChanged();

		void ClientSizeChanged();
	}

	public interface _DShortcutCaption
	{
		XTPShortcutBarPaintTheme VisualTheme { get; set; }

		string Caption { get; set; }

		stdole.StdFont Font { get; set; }

		bool SubItemCaption { get; set; }

		XTPTextAlignment Alignment { get; set; }

		uint GradientColorLight { get; set; }

		uint GradientColorDark { get; set; }

		bool GradientHorizontal { get; set; }

		uint ForeColor { get; set; }

		bool RightToLeftReading { get; set; }

		ImageManagerIcon Icon { get; set; }

		bool Expandable { get; set; }

		bool Expanded { get; set; }

		void AboutBox();
	}

	public interface _DShortcutCaptionEvents
	{
		void ExpandButtonClicked();

		void MouseUp(short button, short shift, int x, int y);

		void MouseDown(short button, short shift, int x, int y);
	}
}
