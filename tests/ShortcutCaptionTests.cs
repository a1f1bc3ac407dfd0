using System;
using AxXtremeShortcutBar;
using Xunit;
using XtremeShortcutBar;

namespace AxInterop.XtremeShortcutBar.Tests
{
	[Collection("Console")]
	public class ShortcutCaptionTests
	{
		private readonly AxShortcutCaption caption = new AxShortcutCaption();

		private readonly StandInShortcutCaption control = new StandInShortcutCaption();

		/// <summary>
		/// Runs before each test on a fresh instance, so every test starts with a joined wrapper
		/// and control.
		/// </summary>
		public ShortcutCaptionTests()
		{
			Activation.Activate(caption, control, new AxShortcutCaptionEventMulticaster(caption));
		}

		[Fact]
		public void TextAndLookReachTheControl()
		{
			ImageManagerIcon icon = new ImageManagerIcon();
			caption.Caption = "Mail";
			caption.Alignment = XTPTextAlignment.Center;
			caption.Icon = icon;
			caption.Expandable = true;

			Assert.Equal("Mail", control.Caption);
			Assert.Equal(XTPTextAlignment.Center, control.Alignment);
			Assert.Same(icon, caption.Icon);
			Assert.True(caption.Expandable);
		}

		[Fact]
		public void ExpandButtonAndMouseEventsReachTheirHandlers()
		{
			int clicks = 0;
			_DShortcutCaptionEvents_MouseDownEvent down = null;
			_DShortcutCaptionEvents_MouseUpEvent up = null;
			EventHandler click = (sender, e) => clicks++;
			caption.ExpandButtonClicked += click;
			caption.MouseDownEvent += (sender, e) => down = e;
			caption.MouseUpEvent += (sender, e) => up = e;

			control.PressExpandButton();
			Assert.Equal(0, clicks);
			caption.Expandable = true;
			control.PressExpandButton();
			Assert.Equal(1, clicks);
			caption.ExpandButtonClicked -= click;
			control.PressExpandButton();
			Assert.Equal(1, clicks);

			// Each argument reaches its event in order, with the down and up values kept apart.
			control.PressMouse(1, 0, 5, 6);
			control.ReleaseMouse(2, 1, 7, 8);
			Assert.Equal(new[] { 1, 0, 5, 6 }, new[] { down.button, down.shift, down.x, down.y });
			Assert.Equal(new[] { 2, 1, 7, 8 }, new[] { up.button, up.shift, up.x, up.y });
		}

		[Fact]
		public void AboutBoxShowsTheControlsAboutText()
		{
			Assert.StartsWith("Shortcut caption: ", ShortcutBarTests.OutputOf(caption.AboutBox));
		}
	}
}
