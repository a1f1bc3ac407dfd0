using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxXtremeShortcutBar;
using Xunit;
using XtremeShortcutBar;

namespace AxInterop.XtremeShortcutBar.Tests
{
	/// <summary>
	/// Both test classes swap Console.Out, so sharing one xUnit collection keeps them from running
	/// at the same time.
	/// </summary>
	[Collection("Console")]
	public class ShortcutBarTests
	{
		private readonly AxShortcutBar bar = new AxShortcutBar();

		private readonly StandInShortcutBar control = new StandInShortcutBar();

		private void Activate()
		{
			Activation.Activate(bar, control, new AxShortcutBarEventMulticaster(bar));
		}

		[Fact]
		public void BeforeTheControlExistsMembersThrowAndEnabledReadsTheBaseValue()
		{
			// Until activation, the test expects each control member to throw, with the exception
			// text naming the kind of access and the member, while Enabled keeps working on its
			// own value.
			Assert.Equal("PropertyGet:ItemCount", Assert.Throws<AxHost.InvalidActiveXStateException>(() => bar.ItemCount).ToString());
			Assert.Equal("PropertySet:ItemHeight", Assert.Throws<AxHost.InvalidActiveXStateException>(() => bar.ItemHeight = 20).ToString());
			Assert.Equal("Invoke:AddItem", Assert.Throws<AxHost.InvalidActiveXStateException>(() => bar.AddItem(1, "Mail", 0)).ToString());
			Assert.True(bar.Enabled);
			bar.Enabled = false;
			Assert.False(bar.Enabled);
		}

		[Fact]
		public void ItemsAreAddedFoundEnumeratedAndRemoved()
		{
			Activate();
			ShortcutBarItem mail = bar.AddItem(1, "Mail", 101);
			bar.AddItem(2, "Calendar", 102);
			bar.AddItem(3, "Contacts", 103);

			Assert.Equal(3, bar.ItemCount);
			Assert.Same(mail, bar[0]);
			Assert.Equal(102, bar.FindItem(2).Handle);
			Assert.Null(bar.FindItem(9));
			Assert.Equal(new[] { "Mail", "Calendar", "Contacts" }, bar.Cast<ShortcutBarItem>().Select(item => item.Caption));

			bar.Selected = mail;
			bar.RemoveItem(1);
			Assert.Null(bar.Selected);
			Assert.Equal("Calendar", bar[0].Caption);
			bar.RemoveAllItems();
			Assert.Equal(0, bar.ItemCount);
		}

		[Fact]
		public void SelectingRaisesChangingThenChangedUnlessCancelled()
		{
			Activate();
			ShortcutBarItem mail = bar.AddItem(1, "Mail", 0);
			ShortcutBarItem calendar = bar.AddItem(2, "Calendar", 0);
			List<string> heard = new List<string>();
			bar.SelectedChanging += (sender, e) => heard.Add("changing " + e.item.Caption);
			bar.SelectedChanged += (sender, e) => heard.Add("changed " + e.item.Caption);

			bar.Selected = mail;
			Assert.Equal(new[] { "changing Mail", "changed Mail" }, heard);
			Assert.Same(mail, bar.Selected);

			_DShortcutBarEvents_SelectedChangingEventHandler veto = (sender, e) => e.cancel = true;
			bar.SelectedChanging += veto;
			heard.Clear();
			bar.Selected = calendar;
			Assert.Equal(new[] { "changing Calendar" }, heard);
			Assert.Same(mail, bar.Selected);

			bar.SelectedChanging -= veto;
			bar.Selected = calendar;
			Assert.Same(calendar, bar.Selected);
		}

		[Fact]
		public void SettingsReachTheControl()
		{
			Activate();
			bar.VisualTheme = XTPShortcutBarPaintTheme.Flat;
			bar.CtlRightToLeft = true;
			bar.Enabled = false;
			bar.PopupWidth = 240;

			Assert.Equal(XTPShortcutBarPaintTheme.Flat, control.VisualTheme);
			Assert.True(control.RightToLeft);
			Assert.False(control.Enabled);
			Assert.Equal(240, bar.PopupWidth);
			// Same, not Equal: the wrapper is expected to hand back the control's own objects.
			Assert.Same(control.ColorSet, bar.ColorSet);
			Assert.Same(control.PaintManager, bar.PaintManager);
			Assert.Same(control.ToolTipContext, bar.ToolTipContext);
		}

		[Fact]
		public void ImageListsAreKeptInIcons()
		{
			Activate();
			ImageList images = new ImageList();
			bar.AddImageList(images);
			Assert.Same(images, bar.Icons.ImageLists.Single());
		}

		[Fact]
		public void ClientPaneIsWhatTheRowsLeaveAndItsChangesAreReported()
		{
			Activate();
			int changes = 0;
			bar.ClientSizeChangedEvent += (sender, e) => changes++;
			bar.ItemHeight = 30;
			bar.ExpandedLinesCount = 2;
			bar.AddItem(1, "Mail", 0);
			bar.AddItem(2, "Calendar", 0);
			bar.AddItem(3, "Contacts", 0);
			changes = 0;

			// Two of the three items get rows, so the rows take 2 × 30 = 60 of 300 and the pane is
			// 200 by 240, which is one change.
			control.Resize(200, 300);
			Assert.Equal(1, changes);
			Assert.Equal(new[] { 0f, 0f, 200f, 240f }, new[] { bar.ClientLeft, bar.ClientTop, bar.ClientWidth, bar.ClientHeight });

			// The minimum lifts the pane from 240 to 280, and hiding it empties it; each is one
			// more change, three in all.
			bar.MinimumClientHeight = 280;
			Assert.Equal(280f, bar.ClientHeight);
			bar.ClientPaneVisible = false;
			Assert.Equal(0f, bar.ClientHeight);
			Assert.Equal(3, changes);
		}

		[Fact]
		public void PointerHighlightsAndClicksTheItemInItsRow()
		{
			Activate();
			control.Resize(200, 300);
			bar.ItemHeight = 30;
			bar.ExpandedLinesCount = 2;
			ShortcutBarItem mail = bar.AddItem(1, "Mail", 0);
			ShortcutBarItem calendar = bar.AddItem(2, "Calendar", 0);
			bar.AddItem(3, "Contacts", 0);
			int highlights = 0;
			_DShortcutBarEvents_MouseUpEvent up = null;
			bar.HighlightedChanged += (sender, e) => highlights++;
			bar.MouseUpEvent += (sender, e) => up = e;

			// Rows start at 300 − 60 = 240: y 240 gives 0 / 30 = 0, Mail; y 299 gives 59 / 30 = 1,
			// Calendar; y 239 is above the rows and x 200 is past the width.
			Assert.Same(mail, bar.HitTest(10, 240));
			Assert.Same(calendar, bar.HitTest(10, 299));
			Assert.Null(bar.HitTest(10, 239));
			Assert.Null(bar.HitTest(200, 250));

			// Both points fall in Mail's row, so only the first move changes the highlight and
			// raises the event.
			control.MovePointer(10, 250);
			control.MovePointer(20, 260);
			Assert.Same(mail, bar.Highlighted);
			Assert.Equal(1, highlights);

			// y 280 gives 40 / 30 = 1, Calendar; the click selects it, then passes button, shift
			// and position unchanged to MouseUp.
			control.Click(1, 2, 10, 280);
			Assert.Same(calendar, bar.Selected);
			Assert.Equal(new[] { 1, 2, 10, 280 }, new[] { up.button, up.shift, up.x, up.y });
		}

		[Fact]
		public void ExpandButtonOpensTheMenuUnlessAHandlerCancelsIt()
		{
			Activate();
			// With no handler the menu opens; a handler that sets cancelMenu keeps it shut.
			Assert.True(control.PressExpandButton());
			bar.ExpandButtonDown += (sender, e) => e.cancelMenu = true;
			Assert.False(control.PressExpandButton());
		}

		[Fact]
		public void AboutBoxShowsTheControlsAboutText()
		{
			Activate();
			Assert.Matches("^(Shortcut bar: .+\r?\n){2}$", OutputOf(() =>
			{
				bar.AboutBox();
				bar.ShowAboutBox();
			}));
		}

		/// <summary>
		/// What the action writes to standard output, where the stand-ins show their about text.
		/// </summary>
		internal static string OutputOf(Action action)
		{
			// Console.Out is put back in finally, so a throwing action doesn't leave later output
			// captured.
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}
	}
}
