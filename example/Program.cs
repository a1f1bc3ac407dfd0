/*
 * The library's short example: it plays the calling program of the two wrappers, run on the
 * stand-in controls and the activation of stubs/. Each argument becomes an item of the bar, and the
 * caption shows the name of the item the bar has selected, as a form shows it above its pane.
 */
using System;
using AxXtremeShortcutBar;
using XtremeShortcutBar;

namespace ShortcutBarExample
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: ShortcutBarExample CAPTION...");
				return 2;
			}
			AxShortcutBar bar = new AxShortcutBar();
			AxShortcutCaption caption = new AxShortcutCaption();
			Activation.Activate(bar, new StandInShortcutBar(), new AxShortcutBarEventMulticaster(bar));
			Activation.Activate(caption, new StandInShortcutCaption(), new AxShortcutCaptionEventMulticaster(caption));
			for (int i = 0; i < args.Length; i++)
			{
				bar.AddItem(i + 1, args[i], 0);
			}
			bar.SelectedChanging += (sender, e) => Console.WriteLine("SelectedChanging: item " + e.item.Id + " " + e.item.Caption);
			bar.SelectedChanged += (sender, e) =>
			{
				Console.WriteLine("SelectedChanged: item " + e.item.Id + " " + e.item.Caption);
				caption.Caption = e.item.Caption;
			};
			foreach (ShortcutBarItem item in bar)
			{
				bar.Selected = item;
				Console.WriteLine("Caption: " + caption.Caption);
			}
			return 0;
		}
	}
}
