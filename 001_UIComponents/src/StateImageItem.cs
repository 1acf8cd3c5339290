/*
 * Holds the image set of one item and three indices into it, one for each StateImageItemTypes
 * value. Change is raised whenever ImageSet or an index is set to a different value, and
 * IconPanelItem reports it as ImagesProperty.
 */
namespace UIComponents
{
	using System;

	/// <summary>
	/// Normal, Highlight and Pressed have the values 0, 1 and 2.
	/// </summary>
	public enum StateImageItemTypes
	{
		Normal,
		Highlight,
		Pressed
	}

	/// <summary>
	/// The images of an item: indices into ImageSet.Images, one for each StateImageItemTypes.
	/// Any change is reported through Change.
	/// </summary>
	public class StateImageItem
	{
		#region Class Members
		private ImageSet imageSet;
		private int normal;
		private int highlight;
		private int pressed;

		private EventHandler changeListeners;
		#endregion Class Members

		#region Public Properties
		public ImageSet ImageSet {
			get {
				return imageSet;
			}
			set {
				// Compared by reference, since ImageSet defines no equality of its own, so
				// assigning another set that holds the same images still raises Change.
				if (imageSet != value) {
					imageSet = value;
					OnChange();
				}
			}
		}

		public int Normal {
			get {
				return normal;
			}
			set {
				if (normal != value) {
					normal = value;
					OnChange();
				}
			}
		}

		public int Highlight {
			get {
				return highlight;
			}
			set {
				if (highlight != value) {
					highlight = value;
					OnChange();
				}
			}
		}

		public int Pressed {
			get {
				return pressed;
			}
			set {
				if (pressed != value) {
					pressed = value;
					OnChange();
				}
			}
		}
		#endregion Public Properties

		#region Events
		public event EventHandler Change {
			add {
				changeListeners += value;
			}
			remove {
				changeListeners -= value;
			}
		}

		protected virtual void OnChange() {
			if (changeListeners != null) {
				changeListeners(this, EventArgs.Empty);
			}
		}
		#endregion Events
	}
}
