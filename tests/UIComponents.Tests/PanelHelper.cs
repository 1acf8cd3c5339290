/*
 * Drives a real IconPanel in a shown form. It builds panels of blank items and pumps the message
 * loop so layout, timers and animations run. It records expand and collapse events and calls the
 * panel's protected mouse and click handlers by reflection, at points taken from each item's
 * "IconPanel.ActiveRect". It also reads non-public members of the panel and Control's own context
 * menu, and counts the items laid out inside the client area.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using UIComponents;
using Xunit;

// Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIComponents.Tests
{
	/// <summary>
	/// Drives a real IconPanel the way Windows Forms does: through its own protected On… methods,
	/// with the message loop pumped in between.
	/// </summary>
	public static class PanelHelper
	{
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			// The do-while runs Application.DoEvents at least once, even for 0 ms, and each round
			// sleeps 5 ms, so the wait can overshoot by about one round.
			do {
				Application.DoEvents();
				Thread.Sleep(5);
			} while (DateTime.Now < end);
		}

		public static bool PumpUntil(Func<bool> done)
		{
			// Gives up after five seconds and returns done() evaluated once more, so a condition
			// met in the last round still counts.
			DateTime end = DateTime.Now.AddSeconds(5);
			while (!done() && DateTime.Now < end) {
				Pump(5);
			}
			return done();
		}

		/// <summary>
		/// A panel of blank 16x16 items (image 0 Normal, 1 Highlight and Pressed) in a shown form.
		/// </summary>
		public static IconPanel ShowPanel(IconPanel.IconPanelStyle style, IconPanel.IconPanelOrientation orientation, Size size, int itemCount)
		{
			Form form = new Form();
			form.ClientSize = new Size(400, 400);
			IconPanel panel = new IconPanel();
			ImageSet images = new ImageSet();
			// Image 0 serves Normal, the default index of each item, and image 1 serves Highlight
			// and Pressed.
			images.Images.AddRange(new Image[] {new Bitmap(16, 16), new Bitmap(16, 16)});
			for (int i = 0; i < itemCount; i++) {
				IconPanelItem item = new IconPanelItem();
				item.Name = "Item " + i;
				item.Images.ImageSet = images;
				item.Images.Highlight = 1;
				item.Images.Pressed = 1;
				panel.Items.Add(item);
			}
			panel.Style = style;
			panel.Orientation = orientation;
			panel.Bounds = new Rectangle(new Point(200, 200), size);
			form.Controls.Add(panel);
			form.Show();
			// The pump lets the panel lay out, so each item's ActiveRect is set before tests read
			// it.
			Pump(100);
			return panel;
		}

		/// <summary>
		/// Records the panel's expand/collapse events by name, a run of PanelStateChange as one.
		/// </summary>
		public static ArrayList Record(IconPanel panel)
		{
			ArrayList events = new ArrayList();
			panel.Expanding += delegate { events.Add("Expanding"); };
			panel.Expanded += delegate { events.Add("Expanded"); };
			panel.Collapsing += delegate { events.Add("Collapsing"); };
			panel.Collapsed += delegate { events.Add("Collapsed"); };
			panel.PanelStateChange += delegate {
				// Consecutive PanelStateChange events, as raised during one animation, become a
				// single entry.
				if (events.Count == 0 || (string)events[events.Count - 1] != "PanelStateChange") {
					events.Add("PanelStateChange");
				}
			};
			return events;
		}

		static Point Center(Rectangle rect)
		{
			// Uses integer division: a rectangle at (10, 4) sized 16 by 16 gives (18, 12).
			return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
		}

		public static void ClickButton(IconPanel panel)
		{
			Point center = Center(ButtonRect(panel));
			Move(panel, center.X, center.Y);
			Call(panel, "OnClick", EventArgs.Empty);
		}

		public static void MoveTo(IconPanel panel, IconPanelItem item)
		{
			Point center = Center((Rectangle)item.Properties["IconPanel.ActiveRect"]);
			Move(panel, center.X, center.Y);
		}

		public static void Mouse(IconPanel panel, string method, IconPanelItem item)
		{
			Point center = Center((Rectangle)item.Properties["IconPanel.ActiveRect"]);
			Call(panel, method, new MouseEventArgs(MouseButtons.Left, 1, center.X, center.Y, 0));
		}

		/// <summary>
		/// The menu held in Control's own store, which Windows Forms shows on a right click.
		/// </summary>
		public static ContextMenu ShownContextMenu(Control control)
		{
			// The emitted OpCodes.Call invokes Control's ContextMenu getter non-virtually, so an
			// override in the panel is skipped; a reflection Invoke would dispatch virtually. The
			// last argument skips visibility checks.
			DynamicMethod getter = new DynamicMethod("BaseContextMenu", typeof(ContextMenu), new Type[] {typeof(Control)}, typeof(PanelHelper).Module, true);
			ILGenerator il = getter.GetILGenerator();
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Call, typeof(Control).GetProperty("ContextMenu").GetGetMethod());
			il.Emit(OpCodes.Ret);
			return (ContextMenu)getter.Invoke(null, new object[] {control});
		}

		public static object Call(Control control, string method, params object[] args)
		{
			// Parameter types come from the arguments' runtime types, so EventArgs.Empty selects
			// the overload taking EventArgs and a MouseEventArgs selects the mouse handlers. The
			// method is always looked up on IconPanel.
			return typeof(IconPanel).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.GetTypeArray(args), null).Invoke(control, args);
		}

		public static object Get(Control control, string property)
		{
			return typeof(IconPanel).GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(control, null);
		}

		public static void Move(IconPanel panel, int x, int y)
		{
			Call(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
		}

		public static Rectangle ButtonRect(IconPanel panel)
		{
			return (Rectangle)((IconPanelItem)Get(panel, "ExpandCollapseItem")).Properties["IconPanel.ActiveRect"];
		}

		public static int DrawnCount(IconPanel panel)
		{
			int drawn = 0;
			foreach (IconPanelItem item in panel.Items) {
				Rectangle rect = (Rectangle)item.Properties["IconPanel.ActiveRect"];
				// An item counts only if its rectangle is non-empty and lies wholly inside the
				// client rectangle; a hidden item, whose rectangle is Empty, never counts.
				if (rect != Rectangle.Empty && panel.ClientRectangle.Contains(rect)) {
					drawn++;
				}
			}
			return drawn;
		}
	}
}
