/*
 * Tests the panel's expand and collapse behaviour: click-driven animation and its events, instant
 * change at rate zero, the cap on expanded items, collapsing after the mouse leaves and expanding
 * on hover. Each test builds its panel through PanelHelper.ShowPanel, disposes it with its parent
 * form, and waits for the animation with PumpUntil.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UIComponents;
using Xunit;

namespace UIComponents.Tests
{
	public class ExpandCollapseTests
	{
		/// <summary>
		/// A panel of this size with six items starts collapsed behind the button, as the tests
		/// assert.
		/// </summary>
		static readonly Size Strip = new Size(64, 24);

		static IconPanelItem Button(IconPanel panel)
		{
			return (IconPanelItem)PanelHelper.Get(panel, "ExpandCollapseItem");
		}

		[Fact]
		public void ClickOnButtonExpandsLeftThenCollapsesBack()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.WindowsXP, IconPanel.IconPanelOrientation.Horizontal, Strip, 6);
			using (panel.Parent) {
				Rectangle collapsed = panel.Bounds;
				Assert.True(panel.IsCollapsed);
				// The button's Images.Normal index is 0 while collapsed and 2 once expanded, so
				// the test checks that the button follows the state.
				Assert.Equal(0, Button(panel).Images.Normal);
				var events = PanelHelper.Record(panel);

				PanelHelper.ClickButton(panel);
				Assert.True(panel.IsExpanding);
				Assert.True(PanelHelper.PumpUntil(() => panel.IsExpanded && !panel.IsExpanding));
				// six items and the button: 2 + 7 * 16 + 6 * 2 + 2, bottom-right corner fixed
				Assert.Equal(new Rectangle(collapsed.Right - 128, collapsed.Top, 128, 24), panel.Bounds);
				Assert.Equal(2, Button(panel).Images.Normal);
				PanelHelper.Pump(100);
				Assert.Equal(6, PanelHelper.DrawnCount(panel));

				PanelHelper.ClickButton(panel);
				Assert.True(panel.IsCollapsing);
				Assert.True(PanelHelper.PumpUntil(() => panel.IsCollapsed && !panel.IsCollapsing));
				Assert.Equal(collapsed, panel.Bounds);
				Assert.Equal(0, Button(panel).Images.Normal);
				// PanelHelper.Record merges each run of PanelStateChange, so every animation gives
				// one entry between its start and end events.
				Assert.Equal(new object[] {"Expanding", "PanelStateChange", "Expanded", "Collapsing", "PanelStateChange", "Collapsed"}, events.ToArray());
			}
		}

		[Fact]
		public void ShrinkingAPanelCollapsesItsItemsBehindTheButton()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.WindowsXP, IconPanel.IconPanelOrientation.Horizontal, new Size(120, 24), 3);
			using (panel.Parent) {
				Assert.True(panel.IsNormal);
				panel.Bounds = new Rectangle(panel.Location, new Size(40, 24));
				Assert.True(PanelHelper.PumpUntil(() => panel.IsCollapsed));
				Assert.NotEqual(Rectangle.Empty, PanelHelper.ButtonRect(panel));
			}
		}

		[Fact]
		public void CollapsedPanelSwitchedToClassicStillFindsItsItems()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.WindowsXP, IconPanel.IconPanelOrientation.Horizontal, Strip, 6);
			using (panel.Parent) {
				Assert.True(panel.IsCollapsed);
				panel.Style = IconPanel.IconPanelStyle.Classic;
				PanelHelper.Pump(100);
				PanelHelper.MoveTo(panel, panel.Items[0]);
				Assert.Equal(StateImageItemTypes.Highlight, panel.Items[0].ImageState);
			}
		}

		[Fact]
		public void RateZeroExpandsAndCollapsesAtOnce()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.WindowsXP, IconPanel.IconPanelOrientation.Horizontal, Strip, 6);
			using (panel.Parent) {
				Rectangle collapsed = panel.Bounds;
				// With both rates at 0 the change completes inside the click itself, so the
				// asserts need no pumping.
				panel.ExpandRate = 0;
				panel.CollapseRate = 0;
				// Fading is switched on to check that it does not delay an instant change.
				panel.AnimationFade = IconPanel.AnimationFadeType.Both;
				var events = PanelHelper.Record(panel);
				PanelHelper.ClickButton(panel);
				Assert.True(panel.IsExpanded && !panel.IsExpanding);
				Assert.Equal(128, panel.Width);
				PanelHelper.ClickButton(panel);
				Assert.True(panel.IsCollapsed && !panel.IsCollapsing);
				Assert.Equal(collapsed, panel.Bounds);
				// Six entries, the same as the animated run: three for expanding and three for
				// collapsing.
				Assert.Equal(6, events.Count);
			}
		}

		[Fact]
		public void MaxExpandedItemsCapsVerticalExpansion()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.Custom, IconPanel.IconPanelOrientation.Vertical, new Size(24, 80), 6);
			using (panel.Parent) {
				// Set before the click so that the expansion holds five items and the button
				// instead of six.
				panel.MaxExpandedItems = 5;
				PanelHelper.Pump(50);
				Rectangle collapsed = panel.Bounds;
				PanelHelper.ClickButton(panel);
				Assert.True(PanelHelper.PumpUntil(() => panel.IsExpanded && !panel.IsExpanding));
				// five items and the button grow upwards: 2 + 6 * 16 + 5 * 2 + 2
				Assert.Equal(new Rectangle(collapsed.Left, collapsed.Bottom - 110, 24, 110), panel.Bounds);
				PanelHelper.Pump(100);
				// Only five items end up wholly inside the client area.
				Assert.Equal(5, PanelHelper.DrawnCount(panel));
			}
		}

		[Fact]
		public void AutoCollapseAfterLeavingUnlessTheMouseComesBack()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.WindowsXP, IconPanel.IconPanelOrientation.Horizontal, Strip, 6);
			using (panel.Parent) {
				panel.ExpandRate = 0;
				PanelHelper.ClickButton(panel);
				// The leave starts the auto-collapse wait; entering again after 300 ms and pumping
				// 800 ms more shows that the return cancels it.
				PanelHelper.Call(panel, "OnMouseLeave", EventArgs.Empty);
				PanelHelper.Pump(300);
				PanelHelper.Call(panel, "OnMouseEnter", EventArgs.Empty);
				PanelHelper.Pump(800);
				Assert.True(panel.IsExpanded);

				PanelHelper.Call(panel, "OnMouseLeave", EventArgs.Empty);
				// A leave with no return collapses the panel within PumpUntil's five seconds.
				Assert.True(PanelHelper.PumpUntil(() => panel.IsCollapsed && !panel.IsCollapsing));

				// With AutoCollapse off, a leave followed by a full second of pumping leaves the
				// panel expanded.
				panel.AutoCollapse = false;
				PanelHelper.ClickButton(panel);
				PanelHelper.Call(panel, "OnMouseLeave", EventArgs.Empty);
				PanelHelper.Pump(1000);
				Assert.True(panel.IsExpanded);
			}
		}

		[Fact]
		public void HoverOnButtonExpandsOnlyWithAutoExpand()
		{
			IconPanel panel = PanelHelper.ShowPanel(IconPanel.IconPanelStyle.Longhorn, IconPanel.IconPanelOrientation.Horizontal, new Size(20, 20), 6);
			using (panel.Parent) {
				// Moves the mouse to the middle of the 20 by 20 panel; a hover there does not
				// start expanding while AutoExpand is false.
				PanelHelper.Move(panel, 10, 10);
				PanelHelper.Call(panel, "OnMouseHover", EventArgs.Empty);
				Assert.False(panel.IsExpanding);

				panel.AutoExpand = true;
				PanelHelper.Call(panel, "OnMouseHover", EventArgs.Empty);
				Assert.True(panel.IsExpanding);
				Assert.True(PanelHelper.PumpUntil(() => panel.IsExpanded && !panel.IsExpanding));
			}
		}
	}
}
