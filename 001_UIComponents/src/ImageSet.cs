namespace UIComponents
{
	using System.Collections;
	using System.Drawing;

	/// <summary>
	/// A list of images of one size that items pick from by index.
	/// </summary>
	public class ImageSet
	{
		#region Class Members
		private ArrayList images = new ArrayList();
		private Size size = new Size(16, 16);
		private Color transparentColor = Color.Empty;
		#endregion Class Members

		#region Public Properties
		public ArrayList Images {
			get {
				return images;
			}
		}

		public Size Size {
			get {
				return size;
			}
			set {
				size = value;
			}
		}

		public Color TransparentColor {
			get {
				return transparentColor;
			}
			set {
				transparentColor = value;
			}
		}
		#endregion Public Properties
	}
}
