using System;
using System.Drawing;
using System.Reflection;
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
			do {
				Application.DoEvents();
				Thread.Sleep(5);
			} while (DateTime.Now < end);
		}

		public static object Call(Control control, string method, params object[] args)
		{
			return FindMethod(control.GetType(), method, args).Invoke(control, args);
		}

		public static object Get(Control control, string property)
		{
			return typeof(IconPanel).GetProperty(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(control, null);
		}

		static MethodInfo FindMethod(Type type, string name, object[] args)
		{
			Type[] types = Type.GetTypeArray(args);
			for (; type != null; type = type.BaseType) {
				MethodInfo m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
				if (m != null) {
					return m;
				}
			}
			throw new MissingMethodException(name);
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
				if (rect != Rectangle.Empty && panel.ClientRectangle.Contains(rect)) {
					drawn++;
				}
			}
			return drawn;
		}
	}
}
