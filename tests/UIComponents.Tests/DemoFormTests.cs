/*
 * Opens the demo form, lets it lay out, and checks each named panel's collapsed and vertical
 * flags. A collapsed panel must have a non-empty button rectangle and at most five items wholly
 * inside its client area. Any other panel must have all six inside.
 */
using System.Drawing;
using IconPanelTest;
using UIComponents;
using Xunit;

namespace UIComponents.Tests
{
	public class DemoFormTests
	{
		[Fact]
		public void DemoFormLaysOutEveryPanel()
		{
			using (Form1 form = new Form1()) {
				form.Show();
				PanelHelper.Pump(200);
				// name, collapsed behind the button, vertical
				object[,] expected = {
					{"iconPanel1", true, false}, {"iconPanel8", true, false}, {"iconPanel5", true, true},
					{"iconPanel9", true, true}, {"myCustomIconPanel", true, false}, {"iconPanel3", false, false},
					{"iconPanel4", false, false}, {"iconPanel2", true, false}, {"iconPanel7", true, false},
					{"iconPanel6", true, true}};
				for (int i = 0; i < expected.GetLength(0); i++) {
					// Panels are looked up by their control name in the form's Controls.
					IconPanel panel = (IconPanel)form.Controls[(string)expected[i, 0]];
					Assert.Equal(expected[i, 1], panel.IsCollapsed);
					Assert.Equal(expected[i, 2], panel.IsVertical);
					if (panel.IsCollapsed) {
						Assert.InRange(PanelHelper.DrawnCount(panel), 0, 5);
						Assert.NotEqual(Rectangle.Empty, PanelHelper.ButtonRect(panel));
					} else {
						Assert.Equal(6, PanelHelper.DrawnCount(panel));
					}
				}
			}
		}
	}
}
