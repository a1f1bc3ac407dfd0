/*
 * Stand-in for the registered caption control, which can't be had here. It draws nothing and keeps
 * what is set. PressExpandButton, PressMouse and ReleaseMouse play what a person does, which no
 * window delivers here, and tell the advised sinks what the real control would.
 */
using System;

namespace XtremeShortcutBar
{
	public class StandInShortcutCaption : StandInControl<_DShortcutCaptionEvents>, _DShortcutCaption
	{
		public XTPShortcutBarPaintTheme VisualTheme { get; set; }

		public string Caption { get; set; } = "";

		public stdole.StdFont Font { get; set; }

		public bool SubItemCaption { get; set; }

		public XTPTextAlignment Alignment { get; set; }

		public uint GradientColorLight { get; set; }

		public uint GradientColorDark { get; set; }

		public bool GradientHorizontal { get; set; }

		public uint ForeColor { get; set; }

		public bool RightToLeftReading { get; set; }

		public ImageManagerIcon Icon { get; set; }

		public bool Expandable { get; set; }

		public bool Expanded { get; set; }

		public void AboutBox()
		{
			Console.WriteLine("Shortcut caption: a stand-in control that draws nothing.");
		}

		/// <summary>
		/// The expand button answers only while the caption is Expandable.
		/// </summary>
		public void PressExpandButton()
		{
			if (!Expandable)
			{
				return;
			}
			foreach (_DShortcutCaptionEvents sink in Sinks)
			{
				sink.ExpandButtonClicked();
			}
		}

		public void PressMouse(short button, short shift, int x, int y)
		{
			foreach (_DShortcutCaptionEvents sink in Sinks)
			{
				sink.MouseDown(button, shift, x, y);
			}
		}

		public void ReleaseMouse(short button, short shift, int x, int y)
		{
			foreach (_DShortcutCaptionEvents sink in Sinks)
			{
				sink.MouseUp(button, shift, x, y);
			}
		}
	}
}
