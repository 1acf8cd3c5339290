namespace UIComponents
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// The balloon tooltip of the IconPanel: a title over the text set with SetToolTip.
	/// </summary>
	public class HoverBalloon : ToolTip
	{
		public HoverBalloon(IContainer container) : base(container) {
			IsBalloon = true;
		}

		public string Title {
			get {
				return ToolTipTitle;
			}
			set {
				ToolTipTitle = value;
			}
		}
	}
}
