/*
 * Holds one icon's name, description, enabled and visible flags, context menu, image indices and a
 * free-form property bag, and reports changes so a panel can redraw. Setters of Enabled, Visible,
 * ContextMenu and ImageState raise PropertyChange only when the new value differs from the old
 * one. Changes made inside Images arrive through images_Change and are reported as ImagesProperty.
 * The panel raises Click and DoubleClick through OnClick and OnDoubleClick, which do nothing while
 * the item is disabled, and keeps its own per-item data, such as the layout rectangle, in
 * Properties.
 */
namespace UIComponents
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// One icon of an IconPanel. A change of Visible, Enabled, Images, ImageState or ContextMenu
	/// is reported through PropertyChange, with the item as sender.
	/// </summary>
	public class IconPanelItem
	{
		#region Class Members
		public enum IconPanelItemProperty
		{
			VisibleProperty,
			EnabledProperty,
			ImagesProperty,
			ImageStateProperty,
			ContextMenuProperty
		}

		/// <summary>
		/// Carries which property changed and the item it belongs to; the item is also the sender,
		/// so listeners reached through a collection still know the source.
		/// </summary>
		public class PropertyChangeEventArgs : EventArgs
		{
			private IconPanelItemProperty property;
			private IconPanelItem item;

			public PropertyChangeEventArgs(IconPanelItemProperty property, IconPanelItem item) {
				this.property = property;
				this.item = item;
			}

			public IconPanelItemProperty Property {
				get {
					return property;
				}
			}

			public IconPanelItem Item {
				get {
					return item;
				}
			}
		}

		public delegate void PropertyChangeEventHandler(object sender, PropertyChangeEventArgs e);

		private string name;
		private string description;
		private bool isEnabled = true;
		private bool isVisible = true;
		private ContextMenu contextMenu;
		/// <summary>
		/// Created here and never replaced, since Images has no setter, so the constructor's
		/// subscription to its Change holds for the item's whole life.
		/// </summary>
		private StateImageItem images = new StateImageItem();
		private StateImageItemTypes imageState = StateImageItemTypes.Normal;
		/// <summary>
		/// Keys are strings chosen by users of the item; the panel reads and writes the
		/// "IconPanel.ActiveRect" entry.
		/// </summary>
		private Hashtable properties = new Hashtable();

		private PropertyChangeEventHandler propertyChangeListeners;
		private EventHandler clickListeners;
		private EventHandler doubleClickListeners;
		#endregion Class Members

		public IconPanelItem() {
			// The panel reads its layout rectangle from here before it has drawn the item.
			properties["IconPanel.ActiveRect"] = Rectangle.Empty;
			images.Change += new EventHandler(images_Change);
		}

		#region Public Properties
		/// <summary>
		/// Name and Description raise no PropertyChange, so a panel is not told when they change.
		/// </summary>
		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}

		public string Description {
			get {
				return description;
			}
			set {
				description = value;
			}
		}

		public bool Enabled {
			get {
				return isEnabled;
			}
			set {
				if (isEnabled != value) {
					isEnabled = value;
					OnPropertyChange(IconPanelItemProperty.EnabledProperty);
				}
			}
		}

		public bool Visible {
			get {
				return isVisible;
			}
			set {
				if (isVisible != value) {
					isVisible = value;
					OnPropertyChange(IconPanelItemProperty.VisibleProperty);
				}
			}
		}

		public ContextMenu ContextMenu {
			get {
				return contextMenu;
			}
			set {
				if (contextMenu != value) {
					contextMenu = value;
					OnPropertyChange(IconPanelItemProperty.ContextMenuProperty);
				}
			}
		}

		public StateImageItem Images {
			get {
				return images;
			}
		}

		public StateImageItemTypes ImageState {
			get {
				return imageState;
			}
			set {
				if (imageState != value) {
					imageState = value;
					OnPropertyChange(IconPanelItemProperty.ImageStateProperty);
				}
			}
		}

		/// <summary>
		/// The image of Images.ImageSet that ImageState selects.
		/// </summary>
		public Image Image {
			get {
				// The index is chosen by ImageState: Highlight reads Images.Highlight, Pressed
				// reads Images.Pressed, and Normal keeps Images.Normal. With Normal 0 and
				// Highlight 1, an item in the Highlight state returns ImageSet.Images[1].
				int index = images.Normal;
				if (imageState == StateImageItemTypes.Highlight) {
					index = images.Highlight;
				} else if (imageState == StateImageItemTypes.Pressed) {
					index = images.Pressed;
				}
				return (Image)images.ImageSet.Images[index];
			}
		}

		public Hashtable Properties {
			get {
				return properties;
			}
		}
		#endregion Public Properties

		#region Events
		public event PropertyChangeEventHandler PropertyChange {
			add {
				propertyChangeListeners += value;
			}
			remove {
				propertyChangeListeners -= value;
			}
		}

		public event EventHandler Click {
			add {
				clickListeners += value;
			}
			remove {
				clickListeners -= value;
			}
		}

		public event EventHandler DoubleClick {
			add {
				doubleClickListeners += value;
			}
			remove {
				doubleClickListeners -= value;
			}
		}

		/// <summary>
		/// Raises Click only for an enabled item that has listeners; otherwise the call does
		/// nothing, which is how a disabled item ignores clicks.
		/// </summary>
		public void OnClick() {
			if (isEnabled && clickListeners != null) {
				clickListeners(this, EventArgs.Empty);
			}
		}

		public void OnDoubleClick() {
			if (isEnabled && doubleClickListeners != null) {
				doubleClickListeners(this, EventArgs.Empty);
			}
		}

		protected virtual void OnPropertyChange(IconPanelItemProperty property) {
			if (propertyChangeListeners != null) {
				propertyChangeListeners(this, new PropertyChangeEventArgs(property, this));
			}
		}

		/// <summary>
		/// Relays any change of the image set or of an image index as ImagesProperty.
		/// </summary>
		private void images_Change(object sender, EventArgs e) {
			OnPropertyChange(IconPanelItemProperty.ImagesProperty);
		}
		#endregion Events
	}
}
