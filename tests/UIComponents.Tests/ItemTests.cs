/*
 * Tests how the panel treats the item under the mouse: highlight and tooltip, press and click,
 * per-item context menus, and layout after items are hidden or the collection is replaced. Mouse
 * input goes through PanelHelper straight into the panel's protected handlers at the centre of
 * each item's "IconPanel.ActiveRect".
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using UIComponents;
using Xunit;

namespace UIComponents.Tests
{
	public class ItemTests
	{
		static IconPanel ShowStrip()
		{
			return PanelHelper.ShowPanel(IconPanel.IconPanelStyle.Custom, IconPanel.IconPanelOrientation.Horizontal, new Size(120, 24), 3);
		}

		static HoverBalloon Tooltip(IconPanel panel)
		{
			// The tooltip is kept in the private field hoverTooltip, read here by reflection.
			return (HoverBalloon)typeof(IconPanel).GetField("hoverTooltip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
		}

		[Fact]
		public void HoverHighlightsTheItemAndPointsTheTooltipAtIt()
		{
			IconPanel panel = ShowStrip();
			using (panel.Parent) {
				IconPanelItem first = panel.Items[0], second = panel.Items[1], third = panel.Items[2];
				first.Description = "First item";
				third.Enabled = false;

				PanelHelper.MoveTo(panel, first);
				Assert.Equal(StateImageItemTypes.Highlight, first.ImageState);
				// The balloon title is the item's Name and the text its Description; the second
				// item has no Description, and its text is its Name instead.
				Assert.Equal("Item 0", Tooltip(panel).Title);
				Assert.Equal("First item", Tooltip(panel).GetToolTip(panel));

				PanelHelper.MoveTo(panel, second);
				Assert.Equal(StateImageItemTypes.Normal, first.ImageState);
				Assert.Equal("Item 1", Tooltip(panel).GetToolTip(panel));

				PanelHelper.MoveTo(panel, third);
				// A disabled item has " (inactive)" appended to its title.
				Assert.Equal("Item 2 (inactive)", Tooltip(panel).Title);

				// The test treats Width - 3 as a spot with no item, where the tooltip returns to
				// the panel's own TooltipTitle and TooltipText.
				PanelHelper.Move(panel, panel.Width - 3, 12);
				Assert.Equal(StateImageItemTypes.Normal, third.ImageState);
				Assert.Equal(panel.TooltipTitle, Tooltip(panel).Title);
				Assert.Equal(panel.TooltipText, Tooltip(panel).GetToolTip(panel));

				PanelHelper.MoveTo(panel, first);
				// Leaving the panel clears the highlight of the item last hovered.
				PanelHelper.Call(panel, "OnMouseLeave", EventArgs.Empty);
				Assert.Equal(StateImageItemTypes.Normal, first.ImageState);
			}
		}

		[Fact]
		public void PressAndClickReachOnlyEnabledItems()
		{
			IconPanel panel = ShowStrip();
			using (panel.Parent) {
				IconPanelItem first = panel.Items[0], second = panel.Items[1];
				second.Enabled = false;
				string clicks = "";
				first.Click += delegate { clicks += "click "; };
				first.DoubleClick += delegate { clicks += "double "; };
				second.Click += delegate { clicks += "disabled "; };

				PanelHelper.MoveTo(panel, first);
				PanelHelper.Mouse(panel, "OnMouseDown", first);
				// Mouse down shows Pressed, and mouse up returns the item to Highlight while the
				// mouse is still over it.
				Assert.Equal(StateImageItemTypes.Pressed, first.ImageState);
				PanelHelper.Mouse(panel, "OnMouseUp", first);
				Assert.Equal(StateImageItemTypes.Highlight, first.ImageState);
				PanelHelper.Call(panel, "OnClick", EventArgs.Empty);
				PanelHelper.Call(panel, "OnDoubleClick", EventArgs.Empty);

				PanelHelper.MoveTo(panel, second);
				PanelHelper.Mouse(panel, "OnMouseDown", second);
				// A disabled item stays highlighted on mouse down instead of turning Pressed, and
				// its Click listener never runs, so clicks holds only the first item's two
				// entries.
				Assert.Equal(StateImageItemTypes.Highlight, second.ImageState);
				PanelHelper.Mouse(panel, "OnMouseUp", second);
				PanelHelper.Call(panel, "OnClick", EventArgs.Empty);
				Assert.Equal("click double ", clicks);
			}
		}

		[Fact]
		public void ContextMenuFollowsTheItemUnderTheMouse()
		{
			IconPanel panel = ShowStrip();
			using (panel.Parent) {
				ContextMenu panelMenu = new ContextMenu(), itemMenu = new ContextMenu();
				// ShownContextMenu reads Control's own menu, which the panel swaps: the item's
				// menu over an item that has one, none over a disabled item, and the panel's menu
				// elsewhere and after leaving. panel.ContextMenu keeps returning the panel's menu
				// throughout.
				panel.ContextMenu = panelMenu;
				panel.Items[0].ContextMenu = itemMenu;
				panel.Items[1].ContextMenu = itemMenu;
				panel.Items[1].Enabled = false;

				PanelHelper.Move(panel, panel.Width - 3, 12);
				Assert.Same(panelMenu, PanelHelper.ShownContextMenu(panel));
				PanelHelper.MoveTo(panel, panel.Items[0]);
				Assert.Same(itemMenu, PanelHelper.ShownContextMenu(panel));
				PanelHelper.MoveTo(panel, panel.Items[1]);
				Assert.Null(PanelHelper.ShownContextMenu(panel));
				PanelHelper.Call(panel, "OnMouseLeave", EventArgs.Empty);
				Assert.Same(panelMenu, PanelHelper.ShownContextMenu(panel));
				Assert.Same(panelMenu, panel.ContextMenu);
			}
		}

		[Fact]
		public void ChangesAtRunTimeRelayOutTheNewItems()
		{
			// Before the panel is ever painted, no change may throw.
			IconPanel hidden = new IconPanel();
			IconPanelItem loose = new IconPanelItem();
			hidden.Items.Add(loose);
			loose.Enabled = false;
			loose.ImageState = StateImageItemTypes.Highlight;
			loose.Visible = false;
			// Replacing the whole collection before the first paint must not throw either.
			hidden.Items = new IconPanelItemCollection();

			IconPanel panel = ShowStrip();
			using (panel.Parent) {
				IconPanelItem first = panel.Items[0], second = panel.Items[1];
				Rectangle firstRect = (Rectangle)first.Properties["IconPanel.ActiveRect"];
				// Hiding the first item empties its rectangle and moves the second item into the
				// slot the first one had.
				first.Visible = false;
				PanelHelper.Pump(100);
				Assert.Equal(Rectangle.Empty, first.Properties["IconPanel.ActiveRect"]);
				Assert.Equal(firstRect, second.Properties["IconPanel.ActiveRect"]);

				IconPanelItemCollection others = new IconPanelItemCollection();
				IconPanelItem other = new IconPanelItem();
				other.Images.ImageSet = second.Images.ImageSet;
				others.Add(other);
				// After Items is replaced, the new item takes the first slot, and the mouse there
				// highlights it while the old second item, no longer held, stays Normal.
				panel.Items = others;
				PanelHelper.Pump(100);
				Assert.Equal(firstRect, other.Properties["IconPanel.ActiveRect"]);
				PanelHelper.Move(panel, firstRect.X + 8, firstRect.Y + 8);
				Assert.Equal(StateImageItemTypes.Highlight, other.ImageState);
				Assert.Equal(StateImageItemTypes.Normal, second.ImageState);
			}
		}

		[Fact]
		public void HidingEveryItemLeavesNothingLaidOutOrClickable()
		{
			IconPanel panel = ShowStrip();
			using (panel.Parent) {
				IconPanelItem last = panel.Items[2];
				Rectangle lastRect = (Rectangle)last.Properties["IconPanel.ActiveRect"];
				string clicks = "";
				last.Click += delegate { clicks += "click "; };
				// Items are hidden one at a time with a pump after each, so the panel lays out
				// again after every change.
				foreach (IconPanelItem item in panel.Items) {
					item.Visible = false;
					PanelHelper.Pump(50);
				}
				Assert.Equal(0, PanelHelper.DrawnCount(panel));
				// Once every item is hidden, the mouse where the last item was drawn neither
				// highlights it nor clicks it.
				PanelHelper.Move(panel, lastRect.X + 8, lastRect.Y + 8);
				PanelHelper.Call(panel, "OnClick", EventArgs.Empty);
				Assert.Equal(StateImageItemTypes.Normal, last.ImageState);
				Assert.Equal("", clicks);
			}
		}
	}
}
