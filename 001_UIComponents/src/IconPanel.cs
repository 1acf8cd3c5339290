/*
 * Lays out icon items as a column-major grid inside a user control, paints the style's chrome and
 * the items into a cached bitmap, and tracks the mouse to highlight an item, swap the context menu
 * and update a balloon tooltip. Property setters report to OnPropertyChange, which marks the
 * layout dirty for changes that affect geometry; OnPaint then reruns CalculateLayout and draws the
 * bitmap through an opacity color matrix. When the items do not fit and the style has an
 * expand/collapse button, the layout reserves a cell for it and enters Collapsed. The button
 * starts a timer animation that grows the bounds up or leftward, then shrinks them back.
 */
namespace UIComponents
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	public partial class IconPanel : UserControl, ISupportInitialize
	{
		#region Class Members

		/// <summary>
		/// Pixel gap between neighbouring cells, used both across a row and down a column; also the
		/// designer default of ItemSpacing.
		/// </summary>
		public const int DefaultSpacing = 2;
		/// <summary>
		/// A Size is a struct and cannot be const, so this is set once in the static constructor;
		/// ShouldSerializeBorderMargin compares against it.
		/// </summary>
		public static readonly Size DefaultBorderMargin;

		/// <summary>
		/// Sentinel returned by HitTest for the expand/collapse button, kept apart from -1, which
		/// means no item at all.
		/// </summary>
		private const int ExpandCollapseItemIndex = -2;

		/// <summary>
		/// Passed to OnPropertyChange, whose switch decides per value whether the change needs a
		/// new layout and repaint or nothing.
		/// </summary>
		public enum IconPanelProperty
		{
			PanelStateProperty,
			PanelDrawStateProperty,
			BorderMarginProperty,
			ItemSpacingProperty,
			ItemsProperty,
			ImageSizeProperty,
			BorderStyleProperty,
			TooltipTextProperty,
			TooltipTitleProperty,
			ContextMenuProperty,
			IconPanelStyleProperty,
			AutoCollapseProperty,
			AutoExpandProperty,
			ActiveItemProperty,
			PanelOrientationProperty,
			ActiveOrientationProperty,
			XPLeftColorProperty,
			AnimationExpandRateProperty,
			AnimationCollapseRateProperty,
			AnimationFadeProperty,
			MaxExpandedItemsProperty,
			CustomVerticalImagesProperty,
			CustomHorizontalImagesProperty,
		}

		/// <summary>
		/// Chooses the Draw method used in CreateBitmap and which button item ExpandCollapseItem
		/// returns; Classic has no case there, so that style has no expand/collapse button.
		/// </summary>
		public enum IconPanelStyle
		{
			Custom,
			Classic,
			WindowsXP,
			Longhorn
		}

		/// <summary>
		/// Auto is only meaningful for Orientation; ActiveOrientation resolves it to Horizontal or
		/// Vertical through CalculateBestOrientation.
		/// </summary>
		public enum IconPanelOrientation
		{
			Auto,
			Horizontal,
			Vertical
		}

		/// <summary>
		/// Normal means every active item fits; Collapsed means some do not and the button is
		/// shown; Expanded is reached when the grow animation finishes.
		/// </summary>
		public enum IconPanelState
		{
			Collapsed,
			Normal,
			Expanded
		}

		/// <summary>
		/// Expanding and Collapsing are held while an animation runs; any value other than Normal
		/// makes IsActive true, which makes HitTest report no item.
		/// </summary>
		public enum IconPanelDrawState
		{
			Internal,
			Normal,
			Expanding,
			Collapsing
		}

		/// <summary>
		/// Both is In | Out; StartAnimation tests the In bit when expanding and the tick handler
		/// tests the Out bit when collapsing.
		/// </summary>
		[Flags()]
		public enum AnimationFadeType
		{
			None = 0x0000,
			In   = 0x0001,
			Out  = 0x0002,
			Both = 0x0003,
		}

		/// <summary>
		/// Set by anything that changes geometry; OnPaint and CalculateBestOrientation call
		/// CalculateLayout while it is set, and CalculateLayout clears it.
		/// </summary>
		private bool isLayoutDirty;
		/// <summary>
		/// True between BeginInit and EndInit; while set, the Orientation setter does not resolve
		/// ActiveOrientation and HitTest finds nothing.
		/// </summary>
		private bool isInitializingComponent;

		private IconPanelState			panelState      = IconPanelState.Normal;
		private IconPanelDrawState		panelDrawState  = IconPanelDrawState.Normal;
		private Size					borderMargin    = DefaultBorderMargin;
		private int						itemSpacing     = DefaultSpacing;
		private Size					imageSize		= new Size(16, 16);
		private IconPanelItemCollection	items;
		private BorderStyle				borderStyle     = BorderStyle.Fixed3D;
		/// <summary>
		/// Built lazily by the CachedBitmapImage getter; assigning null through the property
		/// disposes the old bitmap and forces a rebuild on next access.
		/// </summary>
		private Bitmap					cachedBitmapImage;
		private string					panelTooltipText    = "Click any item to activate";
		private string					panelTooltipTitle   = "Icon Panel";
		private ContextMenu				panelContextMenu;
		/// <summary>
		/// Client area inset by the border margin and, when the button is shown, shifted past its
		/// cell; GetItemRect and HitTest measure cells from its corner.
		/// </summary>
		private Rectangle				imageRect		= Rectangle.Empty;
		private IconPanelStyle			panelStyle;
		private bool					isAutoCollapse  = true;
		private bool					isAutoExpand    = false;
		private IconPanelOrientation	panelOrientation = IconPanelOrientation.Auto;
		private IconPanelOrientation	activeOrientation = IconPanelOrientation.Horizontal; // we do not want to test for .Auto
		/// <summary>
		/// Fill for the button strip in the WindowsXP style; starts as Color.Empty.
		/// </summary>
		private Color					xpLeftColor;
		/// <summary>
		/// Starting timer interval in milliseconds for each direction; each tick shortens the
		/// interval by 10 down to 10, and a rate of 0 finishes the animation without the timer.
		/// </summary>
		private int						animationExpandRate   = 50;
		private int						animationCollapseRate = 50;
		private AnimationFadeType		animationFade;
		/// <summary>
		/// Kept within 0 to 1 and written to the alpha scale of colorMatrix on each paint.
		/// </summary>
		private float					opacity = 1.0f;
		private int						maxExpandedItems = -1;

		/// <summary>
		/// One button item per style that has a button; they are not in Items, and the constructor
		/// wires their Click and PropertyChange events to this control.
		/// </summary>
		private IconPanelItem			windowsXPExpandCollapseItem;
		private IconPanelItem			longhornExpandCollapseItem;
		private IconPanelItem			customExpandCollapseItem;
		private HoverBalloon			hoverTooltip;
		private System.Windows.Forms.Timer	animationTimer;
		private System.Windows.Forms.Timer	autoCollapseTimer;

		/// <summary>
		/// Each set holds four images, indexed by UpdateExpandCollapseImages; the V sets are used
		/// when the active orientation is vertical.
		/// </summary>
		private ImageSet windowsXPImageSet;
		private ImageSet windowsXPVImageSet;
		private ImageSet longhornImageSet;
		private ImageSet longhornVImageSet;
		/// <summary>
		/// Null means not set; the public getters then fall back to the matching WindowsXP set.
		/// </summary>
		private ImageSet customVerticalImages;
		private ImageSet customHorizontalImages;

		/// <summary>
		/// Grid size from CalculateItemMatrix; maxRows is visible items divided by columns and
		/// bounds the expanded height, and xAdjust/yAdjust centre the grid across the main axis.
		/// </summary>
		private int itemColumns;
		private int itemRows;
		private int maxRows;
		private int xAdjust;
		private int yAdjust;

		/// <summary>
		/// The visible items that are laid out, in drawing order; indexes from HitTest and
		/// GetItemIndex point into this list, not into Items.
		/// </summary>
		private IconPanelItemCollection activeItems = new IconPanelItemCollection();
		/// <summary>
		/// While a button is held, mouse moves and leaving do not change the active item, so the
		/// pressed item keeps its state until release.
		/// </summary>
		private bool isMouseDown;
		/// <summary>
		/// Bounds before expanding; the collapse animation shrinks back to its width and height.
		/// </summary>
		private Rectangle lastRect = Rectangle.Empty;
		private IconPanelItem activeItem;
		/// <summary>
		/// Reused on every paint instead of being created per frame; imageAttributes is disposed in
		/// Dispose.
		/// </summary>
		private ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
		private ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();

		private EventHandler panelStateChangeListeners;
		private EventHandler panelExpandedListeners;
		private EventHandler panelExpandingListeners;
		private EventHandler panelCollapsedListeners;
		private EventHandler panelCollapsingListeners;
		#endregion Class Members

		/// <summary>
		/// Owns the two timers and the hover balloon, so disposing it disposes them.
		/// </summary>
		private IContainer components = null;

		#region Constructors
		static IconPanel() {
			DefaultBorderMargin = new Size(2, 2);
		}

		/// <summary>
		/// InitializeComponent must run first so the image sets and timers exist before
		/// OnOrientationChange assigns image sets to the button items. ResetStyle runs last:
		/// panelStyle starts as Custom, the enum's zero value, so switching to WindowsXP goes
		/// through the setter and marks the layout dirty.
		/// </summary>
		public IconPanel() {
			InitializeComponent();
			Items = new IconPanelItemCollection();
			windowsXPExpandCollapseItem = new IconPanelItem();
			longhornExpandCollapseItem = new IconPanelItem();
			customExpandCollapseItem = new IconPanelItem();
			foreach (IconPanelItem item in new IconPanelItem[] {windowsXPExpandCollapseItem, longhornExpandCollapseItem, customExpandCollapseItem}) {
				item.Click += new EventHandler(ExpandCollapseItem_Click);
				// PropertyChange lets image or state changes on a button item reach
				// items_ElementChange like any grid item.
				item.PropertyChange += new IconPanelItem.PropertyChangeEventHandler(items_ElementChange);
			}
			// Assigns the horizontal image sets for the initial active orientation, then sets the
			// image indexes for the not-expanded state.
			OnOrientationChange();
			UpdateExpandCollapseImages();
			// Created with the container so it is disposed along with the timers.
			hoverTooltip = new HoverBalloon(components);
			ResetStyle();
		}
		#endregion Constructors

		/// <summary>
		/// Assigning null to CachedBitmapImage goes through its setter, which disposes the cached
		/// bitmap.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing && ( components != null)) {
				components.Dispose();
				CachedBitmapImage = null;
				imageAttributes.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IconPanel));
			this.windowsXPImageSet = new ImageSet();
			this.longhornImageSet = new ImageSet();
			this.animationTimer = new System.Windows.Forms.Timer(this.components);
			this.autoCollapseTimer = new System.Windows.Forms.Timer(this.components);
			this.windowsXPVImageSet = new ImageSet();
			this.longhornVImageSet = new ImageSet();
			// 
			// windowsXPImageSet
			// 
			this.windowsXPImageSet.Images.AddRange(new System.Drawing.Image[] {
																				  ((System.Drawing.Image)(resources.GetObject("resource"))),
																				  ((System.Drawing.Image)(resources.GetObject("resource1"))),
																				  ((System.Drawing.Image)(resources.GetObject("resource2"))),
																				  ((System.Drawing.Image)(resources.GetObject("resource3")))});
			this.windowsXPImageSet.Size = new System.Drawing.Size(19, 19);
			this.windowsXPImageSet.TransparentColor = System.Drawing.Color.Empty;
			// 
			// longhornImageSet
			// 
			this.longhornImageSet.Images.AddRange(new System.Drawing.Image[] {
																				 ((System.Drawing.Image)(resources.GetObject("resource4"))),
																				 ((System.Drawing.Image)(resources.GetObject("resource5"))),
																				 ((System.Drawing.Image)(resources.GetObject("resource6"))),
																				 ((System.Drawing.Image)(resources.GetObject("resource7")))});
			this.longhornImageSet.Size = new System.Drawing.Size(21, 21);
			this.longhornImageSet.TransparentColor = System.Drawing.Color.Empty;
			// 
			// animationTimer
			// 
			this.animationTimer.Interval = 50;
			this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
			// 
			// autoCollapseTimer
			// 
			this.autoCollapseTimer.Interval = 600;
			this.autoCollapseTimer.Tick += new System.EventHandler(this.autoCollapseTimer_Tick);
			// 
			// windowsXPVImageSet
			// 
			this.windowsXPVImageSet.Images.AddRange(new System.Drawing.Image[] {
																				   ((System.Drawing.Image)(resources.GetObject("resource8"))),
																				   ((System.Drawing.Image)(resources.GetObject("resource9"))),
																				   ((System.Drawing.Image)(resources.GetObject("resource10"))),
																				   ((System.Drawing.Image)(resources.GetObject("resource11")))});
			this.windowsXPVImageSet.Size = new System.Drawing.Size(19, 19);
			this.windowsXPVImageSet.TransparentColor = System.Drawing.Color.Empty;
			// 
			// longhornVImageSet
			// 
			this.longhornVImageSet.Images.AddRange(new System.Drawing.Image[] {
																				  ((System.Drawing.Image)(resources.GetObject("resource12"))),
																				  ((System.Drawing.Image)(resources.GetObject("resource13"))),
																				  ((System.Drawing.Image)(resources.GetObject("resource14"))),
																				  ((System.Drawing.Image)(resources.GetObject("resource15")))});
			this.longhornVImageSet.Size = new System.Drawing.Size(21, 21);
			this.longhornVImageSet.TransparentColor = System.Drawing.Color.Empty;
			// 
			// IconPanel
			// 
			this.Name = "IconPanel";
			this.Size = new System.Drawing.Size(256, 32);
		}
		#endregion 

		#region Public Properties

		/// <summary>
		/// Stores the requested orientation; outside initialization it is then pushed to
		/// ActiveOrientation even when unchanged, so setting Auto again recomputes the best fit for
		/// the current size.
		/// </summary>
		[Category("Behavior"), Description("The orientation of the IconPanel"), DefaultValue(IconPanelOrientation.Auto)]
		public IconPanelOrientation Orientation {
			get {
				return panelOrientation;
			}
			set {
				if (panelOrientation != value) {
					panelOrientation = value;
					OnPropertyChange(IconPanelProperty.PanelOrientationProperty);
				}
				if (!isInitializingComponent) {
					ActiveOrientation = panelOrientation;
				}
			}
		}

		/// <summary>
		/// Always serialized, so the designer writes Auto as well.
		/// </summary>
		protected bool ShouldSerializeOrientation() {
			return true;
		}

		protected void ResetOrientation() {
			Orientation = IconPanelOrientation.Auto;
		}

		/// <summary>
		/// Auto is replaced by the computed orientation, which may run a layout pass first;
		/// OnOrientationChange swaps the button image sets before the property change marks the
		/// layout dirty.
		/// </summary>
		[Category("Behavior"), Description("The orientation of the IconPanel"), DefaultValue(IconPanelOrientation.Horizontal), Browsable(false)]
		public IconPanelOrientation ActiveOrientation {
			get {
				return activeOrientation;
			}
			set {
				if (value == IconPanelOrientation.Auto) {
					value = CalculateBestOrientation();
				}
				if (activeOrientation != value) {
					activeOrientation = value;
					OnOrientationChange();
					OnPropertyChange(IconPanelProperty.ActiveOrientationProperty);
				}
			}
		}

		/// <summary>
		/// Read only by StartAnimation, so a change takes effect at the next expand and does not
		/// alter one already running.
		/// </summary>
		[Category("Animation"), Description("The initial rate of animation when expanding, or zero (0) for no animation"), DefaultValue(50)]
		public int ExpandRate {
			get {
				return animationExpandRate;
			}
			set {
				if (animationExpandRate != value) {
					animationExpandRate = value;
					OnPropertyChange(IconPanelProperty.AnimationExpandRateProperty);
				}
			}
		}

		[Category("Animation"), Description("The initial rate of animation when expanding, or zero (0) for no animation"), DefaultValue(50)]
		public int CollapseRate {
			get {
				return animationCollapseRate;
			}
			set {
				if (animationCollapseRate != value) {
					animationCollapseRate = value;
					OnPropertyChange(IconPanelProperty.AnimationCollapseRateProperty);
				}
			}
		}

		[Category("Animation"), Description("Determines how image opacity is handled during expand collapse"), DefaultValue(AnimationFadeType.None)]
		public AnimationFadeType AnimationFade {
			get {
				return animationFade;
			}
			set {
				if (animationFade != value) {
					animationFade = value;
					OnPropertyChange(IconPanelProperty.AnimationFadeProperty);
				}
			}
		}

		/// <summary>
		/// Changing it triggers a new layout, which rebuilds activeItems with the new limit.
		/// </summary>
		[Category("Behavior"), Description("The maximum number of items shown when expanded, or -1 for no limit"), DefaultValue(-1)]
		public int MaxExpandedItems {
			get {
				return maxExpandedItems;
			}
			set {
				if (maxExpandedItems != value) {
					maxExpandedItems = value;
					OnPropertyChange(IconPanelProperty.MaxExpandedItemsProperty);
				}
			}
		}

		/// <summary>
		/// Inset of the item area on each side; also places the button and sizes the control when
		/// Style becomes Longhorn.
		/// </summary>
		[Category("Appearance"), Description("X/Y margins for items in the IconPanel")]
		public Size BorderMargin {
			get {
				return borderMargin;
			}
			set {
				if (!borderMargin.Equals(value)) {
					borderMargin = value;
					OnPropertyChange(IconPanelProperty.BorderMarginProperty);
				}
			}
		}

		protected bool ShouldSerializeBorderMargin() {
			return (borderMargin != DefaultBorderMargin);
		}

		protected void ResetBorderMargin() {
			BorderMargin = DefaultBorderMargin;
		}

		[Category("Appearance"), Description("X and Y (rows) spacing between items in the IconPanel"), DefaultValue(DefaultSpacing)]
		public int ItemSpacing {
			get {
				return itemSpacing;
			}
			set {
				if (itemSpacing != value) {
					itemSpacing = value;
					OnPropertyChange(IconPanelProperty.ItemSpacingProperty);
				}
			}
		}

		/// <summary>
		/// Size of each grid cell and of the button's drawn rectangle.
		/// </summary>
		[Category("Appearance"), Description("The display size for the images in the IconPanel")]
		public Size ImageSize {
			get {
				return imageSize;
			}
			set {
				if (imageSize != value) {
					imageSize = value;
					OnPropertyChange(IconPanelProperty.ImageSizeProperty);
				}
			}
		}

		/// <summary>
		/// Serialized only when it differs from the 16 by 16 default that the field and
		/// ResetImageSize use.
		/// </summary>
		protected bool ShouldSerializeImageSize() {
			return (imageSize.Width != 16 || imageSize.Height != 16);
		}

		protected void ResetImageSize() {
			ImageSize = new Size(16, 16);
		}

		/// <summary>
		/// Only DrawCustomStyle reads this; the other styles draw their own frames.
		/// </summary>
		[Category("Appearance"), Description("Border for the IconPanel"), DefaultValue(BorderStyle.Fixed3D)]
		public BorderStyle BorderStyle {
			get {
				return borderStyle;
			}
			set {
				if (borderStyle != value) {
					borderStyle = value;
					OnPropertyChange(IconPanelProperty.BorderStyleProperty);
				}
			}
		}

		/// <summary>
		/// Shown by the balloon when no item is under the mouse.
		/// </summary>
		[Category("Tooltip"), Description("Tooltip text for IconPanel"), DefaultValue("Click any item to activate")]
		public string TooltipText {
			get {
				return panelTooltipText;
			}
			set {
				if (panelTooltipText != value) {
					panelTooltipText = value;
					OnPropertyChange(IconPanelProperty.TooltipTextProperty);
				}
			}
		}

		[Category("Tooltip"), Description("Tooltip title for IconPanel"), DefaultValue("Icon Panel")]
		public string TooltipTitle {
			get {
				return panelTooltipTitle;
			}
			set {
				if (panelTooltipTitle != value) {
					panelTooltipTitle = value;
					OnPropertyChange(IconPanelProperty.TooltipTitleProperty);
				}
			} 
		}

		/// <summary>
		/// panelContextMenu keeps the panel's own menu, while base.ContextMenu is swapped to the
		/// active item's menu by SetActiveItem and restored from this property when no item is
		/// active.
		/// </summary>
		[Description("ContextMenu for IconPanel area"), Category("Behavior"), DefaultValue((string)null)]
		public override ContextMenu ContextMenu {
			get {
				return panelContextMenu;
			}
			set {
				if (panelContextMenu != value) {
					panelContextMenu = value;
					base.ContextMenu = value;
					OnPropertyChange(IconPanelProperty.ContextMenuProperty);
				}
			}
		}

		/// <summary>
		/// The Longhorn style resizes the control to exactly one cell plus margins; with a 2 by 2
		/// margin and 16 by 16 images it becomes 20 by 20. OnStyleChange is a hook for subclasses,
		/// and the property change then forces a new layout.
		/// </summary>
		[Category("Behavior"), Description("IconPanel Style")]
		public IconPanelStyle Style {
			get {
				return panelStyle;
			}
			set {
				if (panelStyle != value) {
					panelStyle = value;
					switch (panelStyle) {
						case IconPanelStyle.Longhorn :
							Size = new Size((BorderMargin.Width << 1) + ImageSize.Width, (BorderMargin.Height << 1) + ImageSize.Height);
							break;
						default :
							break;
					}
					OnStyleChange();
					OnPropertyChange(IconPanelProperty.IconPanelStyleProperty);
				}
			}
		}

		/// <summary>
		/// Always serialized, so the style is written even when it equals the ResetStyle value.
		/// </summary>
		public bool ShouldSerializeStyle() {
			return true;
		}

		public void ResetStyle() {
			Style = IconPanelStyle.WindowsXP;
		}

		/// <summary>
		/// When set, leaving an expanded panel starts the 600 ms autoCollapseTimer, which collapses
		/// it unless the mouse comes back first.
		/// </summary>
		[Category("Behavior"), Description("Auto collapse panel when expanded and mouse exits"), DefaultValue(true)]
		public bool AutoCollapse {
			get {
				return isAutoCollapse;
			}
			set {
				if (isAutoCollapse != value) {
					isAutoCollapse = value;
					OnPropertyChange(IconPanelProperty.AutoCollapseProperty);
				}
			}
		}

		/// <summary>
		/// When set, a mouse hover over the button of a collapsed panel starts expansion.
		/// </summary>
		[Category("Behavior"), Description("Auto expand panel when mouse hovers over expand button"), DefaultValue(false)]
		public bool AutoExpand {
			get {
				return isAutoExpand;
			}
			set {
				if (isAutoExpand != value) {
					isAutoExpand = value;
					OnPropertyChange(IconPanelProperty.AutoExpandProperty);
				}
			}
		}

		[Category("Appearance"), Description("Color used to paint the left-side of the expand/collapse button when Style == WindowsXP")]
		public Color XPLeftColor {
			get {
				return xpLeftColor;
			}
			set {
				if (xpLeftColor != value) {
					xpLeftColor = value;
					OnPropertyChange(IconPanelProperty.XPLeftColorProperty);
				}
			}
		}

		protected bool ShouldSerializeXPLeftColor() {
			return (xpLeftColor != Color.Empty);
		}

		protected void ResetXPLeftColor() {
			XPLeftColor = Color.Empty;
		}

		/// <summary>
		/// Moves the Change and ElementChange subscriptions from the old collection to the new one;
		/// removing with a freshly created delegate works because delegates compare equal by target
		/// and method.
		/// </summary>
		[Category("Items"), Description("IconPanel Items Collection"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public IconPanelItemCollection Items {
			get {
				return items;
			}
			set {
				if (items != value) {
					if (items != null) {
						items.Change -= new EventHandler(items_Change);
						items.ElementChange -= new IconPanelItem.PropertyChangeEventHandler(items_ElementChange);
					}
					items = value;
					if (items != null) {
						items.Change += new EventHandler(items_Change);
						items.ElementChange += new IconPanelItem.PropertyChangeEventHandler(items_ElementChange);
					}
					OnPropertyChange(IconPanelProperty.ItemsProperty);
				}
			}
		}

		/// <summary>
		/// The setter updates the button immediately only when vertical; otherwise
		/// OnOrientationChange picks the set up when the orientation changes.
		/// </summary>
		public ImageSet CustomVerticalImages {
			get {
				return (customVerticalImages != null) ? customVerticalImages : windowsXPVImageSet;
			}
			set {
				if (customVerticalImages != value) {
					customVerticalImages = value;
					if (IsVertical) {
						customExpandCollapseItem.Images.ImageSet = (value != null) ? value : windowsXPVImageSet;
					}
					OnPropertyChange(IconPanelProperty.CustomVerticalImagesProperty);
				}
			}
		}
		/// <summary>
		/// Same as CustomVerticalImages for the horizontal case; null falls back to the WindowsXP
		/// horizontal set.
		/// </summary>
		public ImageSet CustomHorizontalImages {
			get {
				return (customHorizontalImages != null) ? customHorizontalImages : windowsXPImageSet; 
			}
			set {
				if (customHorizontalImages != value) {
					if (IsHorizontal) {
						customExpandCollapseItem.Images.ImageSet = (value != null) ? value : windowsXPImageSet;
					}
					customHorizontalImages = value;
					OnPropertyChange(IconPanelProperty.CustomHorizontalImagesProperty);
				}
			}
		}
		[Browsable(false)]
		public bool IsExpanded {
			get {
				return (PanelState == IconPanelState.Expanded);
			}
		}
		[Browsable(false)]
		public bool IsCollapsed {
			get {
				return (PanelState == IconPanelState.Collapsed);
			}
		}
		[Browsable(false)]
		public bool IsNormal {
			get {
				return (PanelState == IconPanelState.Normal);
			}
		}
		/// <summary>
		/// True while an animation runs, and for any draw state other than Normal.
		/// </summary>
		[Browsable(false)]
		public bool IsActive {
			get {
				return (PanelDrawState != IconPanelDrawState.Normal);
			}
		}
		[Browsable(false)]
		public bool IsExpanding {
			get {
				return (PanelDrawState == IconPanelDrawState.Expanding);
			}
		}
		[Browsable(false)]
		public bool IsCollapsing {
			get {
				return (PanelDrawState == IconPanelDrawState.Collapsing);
			}
		}
		[Browsable(false)]
		public bool IsHorizontal {
			get {
				return (ActiveOrientation == IconPanelOrientation.Horizontal);
			}
		}
		[Browsable(false)]
		public bool IsVertical {
			get {
				return (ActiveOrientation == IconPanelOrientation.Vertical);
			}
		}
		#endregion Public Properties

		#region Protected Properties

		/// <summary>
		/// Button images are updated first so the next paint shows the images for the new state;
		/// the general change event precedes the specific Expanded or Collapsed event, and
		/// returning to Normal raises only the general one.
		/// </summary>
		[Description("The Expand/Collapse state of the panel"), Category("Behavior"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected IconPanelState PanelState {
			get {
				return panelState;
			}
			set {
				if (panelState != value) {
					panelState = value;
					UpdateExpandCollapseImages();
					OnPanelStateChange();
					OnPropertyChange(IconPanelProperty.PanelStateProperty);
					if (panelState == IconPanelState.Expanded) {
						OnPanelExpanded();
					} else if (panelState == IconPanelState.Collapsed) {
						OnPanelCollapsed();
					}
				}
			}
		}

		/// <summary>
		/// Expanding and Collapsing raise their events as the animation starts; returning to Normal
		/// raises none.
		/// </summary>
		[Description("The internal drawing state of the panel"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Behavior")]
		protected IconPanelDrawState PanelDrawState {
			get {
				return panelDrawState;
			}
			set {
				if (panelDrawState != value) {
					panelDrawState = value;
					OnPropertyChange(IconPanelProperty.PanelDrawStateProperty);
					if (panelDrawState == IconPanelDrawState.Collapsing) {
						OnPanelCollapsing();
					} else if (panelDrawState == IconPanelDrawState.Expanding) {
						OnPanelExpanding();
					}
				}
			}
		}

		/// <summary>
		/// The getter returns null and retries on each access while the client area has zero width
		/// or height, because CreateBitmap returns null then.
		/// </summary>
		protected Bitmap CachedBitmapImage {
			get {
				if (cachedBitmapImage == null) {
					cachedBitmapImage = CreateBitmap(items, itemRows, itemColumns);
				}
				return cachedBitmapImage;
			}
			set {
				if (cachedBitmapImage != value) {
					if (cachedBitmapImage != null) {
						cachedBitmapImage.Dispose();
					}
					cachedBitmapImage = value;
				}
			}
		}

		protected Rectangle ImageRect {
			get {
				return imageRect;
			}
			set {
				imageRect = value;
			}
		}

		/// <summary>
		/// Clamping lets repeated steps of 0.05 or 0.2 land on exactly 1 or 0 once they pass the
		/// bound, which the equality and greater-than-zero tests in the animation tick depend on.
		/// </summary>
		protected float Opacity {
			get {
				return opacity;
			}
			set {
				if (opacity != value) {
					opacity = Math.Max(0.0f, Math.Min(value, 1.0f));
				}
			}
		}

		/// <summary>
		/// Only a different item goes through SetActiveItem here; SetActiveItemIndex calls
		/// SetActiveItem directly when it must reapply states to the same item.
		/// </summary>
		protected IconPanelItem ActiveItem {
			get {
				return activeItem;
			}
			set {
				if (activeItem != value) {
					SetActiveItem(value, activeItem);
				}
			}
		}

		protected virtual IconPanelItem ExpandCollapseItem {
			get {
				IconPanelItem expandCollapseItem = null;
				switch (Style) {
					case IconPanelStyle.WindowsXP :
						expandCollapseItem = windowsXPExpandCollapseItem;
						break;
					case IconPanelStyle.Longhorn :
						expandCollapseItem = longhornExpandCollapseItem;
						break;
					case IconPanelStyle.Custom :
						expandCollapseItem = customExpandCollapseItem;
						break;
				}
				return expandCollapseItem;
			}
		}

		protected bool HasExpandCollapseItem {
			get {
				return (null != ExpandCollapseItem);
			}
		}

		/// <summary>
		/// Number of cells in the current grid, columns times rows.
		/// </summary>
		protected int ItemDisplayCapacity {
			get {
				return (itemColumns * itemRows);
			}
		}

		/// <summary>
		/// Columns needed for all visible items at the current row count, rounded up: 10 visible
		/// items over 2 rows give 5 columns, so with a 2 margin, 16 images and 2 spacing the width
		/// is 4 + 80 + 8 = 92.
		/// </summary>
		protected int GetExpandedWidth {
			get {
				int columns = (items.VisibleCount + (itemRows - 1)) / itemRows;
				return (BorderMargin.Width << 1) + (columns * ImageSize.Width) + ((columns-1) * ItemSpacing);
			}
		}

		/// <summary>
		/// Adds one cell plus spacing for the button: 92 becomes 110.
		/// </summary>
		protected int GetExpandedWidthWithExtra {
			get {
				return (GetExpandedWidth + (ImageSize.Width + ItemSpacing));
			}
		}

		protected int GetExpandedHeight {
			get {
				// if we have multiple rows, then we cannot use one more for calculating the height as we will have a row
				// unaccounted for on the width side

				int rows = (itemColumns == 1) ? MaxDrawnItemCount : (MaxDrawnItemCount + 1) / itemColumns;
				// With a single column, 6 drawn items, a 2 margin, 16 images and 2 spacing give 4
				// + 96 + 10 = 110; with 2 columns and 7 drawn items the row count is (7 + 1) / 2 =
				// 4.
				return (BorderMargin.Height << 1) + (rows * ImageSize.Height) + ((rows-1) * ItemSpacing);
			}
		}

		protected int GetExpandedHeightWithExtra {
			get {
				return (GetExpandedHeight + (ImageSize.Height + ItemSpacing));
			}
		}

		protected System.Drawing.Size GetExpandedSize {
			get {
				return new System.Drawing.Size(GetExpandedWidth, GetExpandedHeight);
			}
		}

		protected System.Drawing.Size GetExpandedSizeWithExtra {
			get {
				return new System.Drawing.Size(GetExpandedWidthWithExtra, GetExpandedHeightWithExtra);
			}
		}

		#endregion Protected Properties

		#region Events
		/// <summary>
		/// Also raised on every grow or shrink step of the animation, not only when the state
		/// changes.
		/// </summary>
		public event EventHandler PanelStateChange {
			add {
				panelStateChangeListeners += value;
			}
			remove {
				panelStateChangeListeners -= value;
			}
		}

		/// <summary>
		/// Raised when a collapse animation ends, and also when a layout first finds too many items
		/// and puts the panel into the Collapsed state.
		/// </summary>
		public event EventHandler Collapsed {
			add {
				panelCollapsedListeners += value;
			}
			remove {
				panelCollapsedListeners -= value;
			}
		}

		public event EventHandler Collapsing {
			add {
				panelCollapsingListeners += value;
			}
			remove {
				panelCollapsingListeners -= value;
			}
		}

		public event EventHandler Expanding {
			add {
				panelExpandingListeners += value;
			}
			remove {
				panelExpandingListeners -= value;
			}
		}

		public event EventHandler Expanded {
			add {
				panelExpandedListeners += value;
			}
			remove {
				panelExpandedListeners -= value;
			}
		}
		#endregion Events

		#region BeginInit/EndInit
		public void BeginInit() {
			isInitializingComponent = true;
		}

		/// <summary>
		/// Orientation was stored without resolving during initialization, so it is resolved here,
		/// after all designer properties are set, before a full relayout.
		/// </summary>
		public void EndInit() {
			isInitializingComponent = false;
			ActiveOrientation = Orientation;
			isLayoutDirty = true;
			Invalidate();
		}
		#endregion BeginInit/EndInit

		#region Private Event Handlers
		/// <summary>
		/// Items were added or removed, so the grid must be rebuilt.
		/// </summary>
		private void items_Change(object sender, EventArgs e) {
			isLayoutDirty = true;
			Invalidate();
		}
		/// <summary>
		/// Visibility changes need a new layout; enabled, image and image-state changes only redraw
		/// that item's cell in the cached bitmap; a context menu change swaps the live menu if the
		/// sender is the active item and needs no repaint.
		/// </summary>
		protected virtual void items_ElementChange(object sender, IconPanelItem.PropertyChangeEventArgs e) {
			switch (e.Property) {
				case IconPanelItem.IconPanelItemProperty.VisibleProperty :
					isLayoutDirty = true;
					break;
				case IconPanelItem.IconPanelItemProperty.EnabledProperty :
				case IconPanelItem.IconPanelItemProperty.ImagesProperty :
				case IconPanelItem.IconPanelItemProperty.ImageStateProperty :
					RefreshPanelItem(e.Item);
					break;
				case IconPanelItem.IconPanelItemProperty.ContextMenuProperty : 
					if ((activeItem != null) && activeItem == sender) {
						base.ContextMenu = ((IconPanelItem)sender).ContextMenu;
					}
					return;
			}
			Invalidate();
		}
		/// <summary>
		/// Wired to each button item's Click event in the constructor.
		/// </summary>
		protected void ExpandCollapseItem_Click(object sender, EventArgs e) {
			ToggleExpandState();
		}
		/// <summary>
		/// Acts as a one-shot: it disables itself and collapses only if the panel is still expanded
		/// and not already collapsing.
		/// </summary>
		private void autoCollapseTimer_Tick(object sender, EventArgs e) {
			autoCollapseTimer.Enabled = false;
			if (IsExpanded && !IsCollapsing) {
				ToggleExpandState();
			}
		}

		#endregion Private Event Handlers

		#region Other Event Handlers
		protected virtual void OnPanelStateChange() {
			if (panelStateChangeListeners != null) {
				panelStateChangeListeners(this, EventArgs.Empty);
			}
		}
		protected virtual void OnPanelExpanding() {
			if (panelExpandingListeners != null) {
				panelExpandingListeners(this, EventArgs.Empty);
			}
		}
		protected virtual void OnPanelExpanded() {
			if (panelExpandedListeners != null) {
				panelExpandedListeners(this, EventArgs.Empty);
			}
		}

		protected virtual void OnPanelCollapsing() {
			if (panelCollapsingListeners != null) {
				panelCollapsingListeners(this, EventArgs.Empty);
			}
		}

		protected virtual void OnPanelCollapsed() {
			if (panelCollapsedListeners != null) {
				panelCollapsedListeners(this, EventArgs.Empty);
			}
		}
		#endregion Other Event Handlers

		#region OnPropertyChange
		/// <summary>
		/// The custom button uses the public getters, so an unset custom set falls back to the
		/// WindowsXP set for that orientation.
		/// </summary>
		protected virtual void OnOrientationChange() {
			windowsXPExpandCollapseItem.Images.ImageSet = (ActiveOrientation == IconPanelOrientation.Horizontal) ? windowsXPImageSet : windowsXPVImageSet;
			longhornExpandCollapseItem.Images.ImageSet = (ActiveOrientation == IconPanelOrientation.Horizontal) ? longhornImageSet : longhornVImageSet;
			customExpandCollapseItem.Images.ImageSet = (ActiveOrientation == IconPanelOrientation.Horizontal) ? CustomHorizontalImages : CustomVerticalImages;
		}

		/// <summary>
		/// Empty hook called by the Style setter before the property change is processed.
		/// </summary>
		protected virtual void OnStyleChange() {
		}

		/// <summary>
		/// Returns early for properties that affect only behaviour, tooltips, menus or animation;
		/// the rest fall through to mark the layout dirty and repaint. Custom image sets only
		/// matter while the Custom style is in use.
		/// </summary>
		protected virtual void OnPropertyChange(IconPanelProperty property) {
			switch (property) {
				case IconPanelProperty.PanelStateProperty :
					return;
				case IconPanelProperty.PanelDrawStateProperty :
					return;
				case IconPanelProperty.BorderMarginProperty :
				case IconPanelProperty.ItemSpacingProperty :
				case IconPanelProperty.ImageSizeProperty :
				case IconPanelProperty.BorderStyleProperty :
				case IconPanelProperty.ItemsProperty :
					break;
				case IconPanelProperty.TooltipTextProperty :
					return;
				case IconPanelProperty.TooltipTitleProperty :
					return;
				case IconPanelProperty.ContextMenuProperty :
					return;
				case IconPanelProperty.IconPanelStyleProperty :
					break;
				case IconPanelProperty.AutoCollapseProperty :
					return;
				case IconPanelProperty.AutoExpandProperty :
					return;
				case IconPanelProperty.ActiveItemProperty :
					return;
				case IconPanelProperty.PanelOrientationProperty :
					return;
				case IconPanelProperty.ActiveOrientationProperty :
					break;
				case IconPanelProperty.XPLeftColorProperty :
					break;
				case IconPanelProperty.AnimationExpandRateProperty :
					return;
				case IconPanelProperty.AnimationCollapseRateProperty :
					return;
				case IconPanelProperty.AnimationFadeProperty :
					return;
				case IconPanelProperty.MaxExpandedItemsProperty :
					break;
				case IconPanelProperty.CustomVerticalImagesProperty :
				case IconPanelProperty.CustomHorizontalImagesProperty :
					if (Style != IconPanelStyle.Custom) {
						return;
					}
					break;
				default :
					return;
			}
			isLayoutDirty = true;
			Invalidate();
		}
		#endregion OnPropertyChange

		#region Private Methods

		/// <summary>
		/// Brings the layout up to date first so the grid reflects the current size. A 32 by 256
		/// control with a 2 margin, 16 images and 2 spacing has 1 column and 14 rows, a ratio of
		/// 14, so Vertical; a 256 by 32 control has 14 columns and 1 row, so Horizontal.
		/// </summary>
		protected virtual IconPanelOrientation CalculateBestOrientation() {
			if (isLayoutDirty) {
				using (Graphics graphics = CreateGraphics()) {
					CalculateLayout(graphics);
				}
			}
			double ratio = (double)itemRows / (double)itemColumns;
			return ((ratio >= 2.0) ? IconPanelOrientation.Vertical : IconPanelOrientation.Horizontal);
		}

		/// <summary>
		/// The old item goes back to Normal and the new one to Highlight. An enabled item brings
		/// its own menu and its name as the balloon title; a disabled one clears the menu and marks
		/// the title inactive. The tooltip body falls back to the name when the description is null
		/// or empty. With no new item the panel's tooltip and menu come back, and the property
		/// change is reported only when the item really changed.
		/// </summary>
		private IconPanelItem SetActiveItem(IconPanelItem newActiveItem, IconPanelItem oldActiveItem) {
			if (oldActiveItem != null) {
				oldActiveItem.ImageState = StateImageItemTypes.Normal;
			}
			if (newActiveItem != null) {
				newActiveItem.ImageState = StateImageItemTypes.Highlight;
				if (newActiveItem.Enabled) {
					base.ContextMenu = newActiveItem.ContextMenu;
					hoverTooltip.Title = newActiveItem.Name;
				} else {
					base.ContextMenu = null;
					hoverTooltip.Title = newActiveItem.Name + " (inactive)";
				}
				String description = newActiveItem.Description;
				if (description == null || description == String.Empty) {
					description = newActiveItem.Name;
				}
				hoverTooltip.SetToolTip(this, description);
			} else {
				hoverTooltip.Title = TooltipTitle;
				hoverTooltip.SetToolTip(this, TooltipText);
				base.ContextMenu = ContextMenu;
			}
			activeItem = newActiveItem;
			if (newActiveItem != oldActiveItem) {
				OnPropertyChange(IconPanelProperty.ActiveItemProperty);
			}
			return activeItem;
		}

		/// <summary>
		/// Cells step by image size plus spacing from ImageRect's corner: column 3 with 16 pixel
		/// images, 2 spacing, ImageRect.Left 2 and no adjustment starts at 2 + 54 = 56.
		/// </summary>
		private Rectangle GetItemRect(int row, int column) {
			return new Rectangle(
				ImageRect.Left + (column * (ImageSize.Width + ItemSpacing)) + xAdjust, 
				ImageRect.Top  + (row * (ImageSize.Height + ItemSpacing)) + yAdjust,
				ImageSize.Width, 
				ImageSize.Height);
		}
		/// <summary>
		/// Items that fit in maxRows rows at the current column count, used for the expanded
		/// height.
		/// </summary>
		private int MaxDrawnItemCount {
			get {
				return Math.Min((maxRows*itemColumns), activeItems.Count);
			}
		}
		/// <summary>
		/// Items that fit in the current grid; later items get no cell.
		/// </summary>
		private int DrawnItemCount {
			get {
				return Math.Min((itemRows * itemColumns), activeItems.Count);
			}
		}
		/// <summary>
		/// Indexes run down each column first: with 2 rows, index 5 is column 2, row 1. Indexes
		/// past the grid's capacity get Rectangle.Empty.
		/// </summary>
		private Rectangle GetItemIndexRect(int itemIndex) {
			int col = itemIndex / itemRows;
			int row = itemIndex % itemRows;
			if (itemIndex >= DrawnItemCount) {
				return Rectangle.Empty;
			}
			return GetItemRect(row, col);
		}
		private Rectangle GetItemIndexRect(int row, int col) { 
			if (GetItemIndex(row, col) >= DrawnItemCount) {
				return Rectangle.Empty;
			}
			return GetItemRect(row, col);
		}
		/// <summary>
		/// Column-major index: row 1, column 2 with 2 rows gives 5.
		/// </summary>
		private int GetItemIndex(int row, int col) {
			return (row + (col * itemRows));
		}
		private int GetActiveItemIndex(int row, int col) { 
			int itemIndex = GetItemIndex(row, col);
			return (itemIndex >= DrawnItemCount) ? -1 : itemIndex;
		}
		/// <summary>
		/// Returns the button sentinel, an index into activeItems, or -1. The cell is found by
		/// integer division, then checked against the real cell rectangle so that points in the
		/// spacing gap miss: with 16 pixel images and 2 spacing, relative x 16 or 17 falls in
		/// column 0's gap and returns -1.
		/// </summary>
		private int HitTest(int x, int y) {
			int newIndex = -1;
			if (IsActive || isInitializingComponent) {
				return newIndex;
			}
			if (!IsNormal && HasExpandCollapseItem) {
				// The ActiveRect of the button is stored by DrawExpandCollapseItem. The button is
				// only tested when the panel has one and is not Normal, which is when it is drawn.
				if (((Rectangle)ExpandCollapseItem.Properties["IconPanel.ActiveRect"]).Contains(x, y)) {
					return ExpandCollapseItemIndex;
				}
			}
			if (ImageRect.Contains(x, y)) {
				Point relativeLocation = new Point((x - ImageRect.Left - xAdjust), (y - ImageRect.Top - yAdjust));
				int col = relativeLocation.X / (ImageSize.Width + ItemSpacing);
				int row = relativeLocation.Y / (ImageSize.Height + ItemSpacing);
				if (GetItemIndexRect(row, col).Contains(x, y)) {
					newIndex = GetActiveItemIndex(row, col);
				}
			}
			return newIndex;
		}
		/// <summary>
		/// The forced path reapplies states even when the item is unchanged, which turns a Pressed
		/// image back to Highlight on mouse up.
		/// </summary>
		private int SetActiveItemIndex(int newItemIndex, bool isForcedRedraw) {
			if (isForcedRedraw) {
				if (newItemIndex == ExpandCollapseItemIndex) {
					SetActiveItem(ExpandCollapseItem, ActiveItem);
				} else {
					SetActiveItem((newItemIndex >= 0) ? activeItems[newItemIndex] : null, ActiveItem);
				}

			} else {
				if (newItemIndex == ExpandCollapseItemIndex) {
					ActiveItem = ExpandCollapseItem;
				} else {
					ActiveItem = (newItemIndex >= 0) ? activeItems[newItemIndex] : null;
				}
			}
			return newItemIndex;
		}
		private void DrawBorderFixedSingle(Graphics g, Rectangle rect) {
			using (Pen pen = new Pen(Color.Black)) {
				g.DrawRectangle(pen, rect);
			}
		}
		/// <summary>
		/// Dark on the top and left, light on the bottom and right, which gives a sunken look.
		/// </summary>
		private void DrawBorderFixed3D(Graphics g, Rectangle rect) {
			using (Pen pen = new Pen(SystemColors.ControlDark)) {
				g.DrawLines(pen, new Point[]{new Point(rect.Left, rect.Bottom),
											 new Point(rect.Left, rect.Top),
											 new Point(rect.Right, rect.Top)});
			}
			using (Pen pen = new Pen(SystemColors.ControlLightLight)) {
				g.DrawLines(pen, new Point[]{new Point(rect.Left, rect.Bottom),
											 new Point(rect.Right, rect.Bottom),
											 new Point(rect.Right, rect.Top)});
			}
		}
		/// <summary>
		/// Same sunken frame with both shades derived from baseColor.
		/// </summary>
		private void DrawBorderFixed3D(Graphics g, Rectangle rect, Color baseColor) {
			using (Pen pen = new Pen(ControlPaint.Dark(baseColor))) {
				g.DrawLines(pen, new Point[] {
												 new Point(rect.Left, rect.Bottom),
												 new Point(rect.Left, rect.Top),
												 new Point(rect.Right, rect.Top)});
			}
			using (Pen pen = new Pen(ControlPaint.LightLight(baseColor))) {
				g.DrawLines(pen, new Point[] {
												 new Point(rect.Left, rect.Bottom),
												 new Point(rect.Right, rect.Bottom),
												 new Point(rect.Right, rect.Top)});
			}
		}
		/// <summary>
		/// Light 2 pixel lines on the left and top and a dark line on the bottom and right give a
		/// raised look.
		/// </summary>
		private void DrawBorderFixed3DRaised(Graphics g, Rectangle rect, Color baseColor) {
			using (Pen pen = new Pen(ControlPaint.LightLight(baseColor), 2.0f)) {
				g.DrawLine(pen, new Point(rect.Left+1, rect.Bottom + 1), new Point(rect.Left+1, rect.Top));
			}
			using (Pen pen = new Pen(ControlPaint.Light(baseColor), 2.0f)) {
				g.DrawLine(pen, new Point(rect.Left + 2, rect.Top + 1), new Point(rect.Right, rect.Top + 1));
			}
			using (Pen pen = new Pen(ControlPaint.Dark(baseColor))) {
				g.DrawLines(pen, new Point[] {new Point(rect.Left+2, rect.Bottom), new Point(rect.Right-1, rect.Bottom), new Point(rect.Right-1, rect.Top)});
			}
		}
		/// <summary>
		/// Transparent is skipped so the bitmap, cleared to transparent in CreateBitmap, stays
		/// see-through there.
		/// </summary>
		private void PaintBackground(Graphics g, Color color, Rectangle rect) {
			if (color != Color.Transparent) {
				using (SolidBrush brush = new SolidBrush(color)) {
					g.FillRectangle(brush, rect);
				}
			}
		}
		private void PaintBackground(Graphics g, Color color) {
			if (color != Color.Transparent) {
				using (SolidBrush brush = new SolidBrush(color)) {
					g.FillRectangle(brush, 0, 0, ClientRectangle.Width, ClientRectangle.Height);
				}
			}
		}
		private void PaintBackground(Graphics g) {
			PaintBackground(g, BackColor);
		}
		/// <summary>
		/// Classic has no button, so it only fills the area and draws a sunken frame.
		/// </summary>
		protected virtual void DrawClassicStyle(Graphics g) {
			PaintBackground(g, SystemColors.Control);
			DrawBorderFixed3D(g, new Rectangle(0, 0, Width - 1, Height - 1), SystemColors.Control);
		}

		/// <summary>
		/// The button is drawn only in the Expanded or Collapsed states. Horizontal panels place it
		/// at the left margin, centred vertically: height 32 and 16 pixel images give (2, 8, 16,
		/// 16). Its rectangle is stored for HitTest.
		/// </summary>
		protected void DrawExpandCollapseItem(Graphics g) {
			if (HasExpandCollapseItem) {
				if (IsExpanded || IsCollapsed) {
					int yMargin = (Height - ImageSize.Height) >> 1;
					int xMargin = (Width - ImageSize.Width) >> 1;
					Rectangle activeRect = Rectangle.Empty;
					if (IsHorizontal) { 
						activeRect = new Rectangle(BorderMargin.Width, yMargin, ImageSize.Width, ImageSize.Height);
					} else {
						activeRect = new Rectangle(xMargin, BorderMargin.Height, ImageSize.Width, ImageSize.Height);
					}
					ExpandCollapseItem.Properties["IconPanel.ActiveRect"] = activeRect;
					g.DrawImage(ExpandCollapseItem.Image, activeRect);
				}
			}
		}

		/// <summary>
		/// When not Normal, a black separator sits at margin plus half an image: 2 + 7 = 9 for a 2
		/// margin and 16 pixel images. A raised frame and background fill the area beyond it, and
		/// the strip before it gets XPLeftColor and the button. In Normal the separator is at 0 and
		/// there is no strip.
		/// </summary>
		protected virtual void DrawWindowsXPStyle(Graphics g) {
			int widthAdjust = 0;
			int heightAdjust = 0;
			using (Pen pen = new Pen(Color.Black)) {
				if (IsHorizontal) {
					widthAdjust = IsNormal ? 0 : BorderMargin.Width + ((ImageSize.Width-1) >> 1);
					g.DrawLine(pen, widthAdjust, 0, widthAdjust, Height-1);
				} else {
					heightAdjust = IsNormal ? 0 : BorderMargin.Height + ((ImageSize.Height-1) >> 1);
					g.DrawLine(pen, 0, heightAdjust, Width-1, heightAdjust);
				}
			}
			if (IsHorizontal) {
				DrawBorderFixed3DRaised(g, new Rectangle(widthAdjust+1, 0, this.Width - 1 - widthAdjust, this.Height - 1), base.BackColor);
				PaintBackground(g, BackColor, new Rectangle(widthAdjust+2, 0, this.Width - 2 - widthAdjust, this.Height - 1));
			} else {
				DrawBorderFixed3DRaised(g, new Rectangle(0, heightAdjust+1, this.Width, this.Height - heightAdjust - 1), base.BackColor);
				PaintBackground(g, BackColor, new Rectangle(0, heightAdjust+2, this.Width, this.Height - heightAdjust - 2));
			}
			if (!IsNormal) {
				Rectangle rect = new Rectangle(0, 0, IsHorizontal ? widthAdjust : Width, IsHorizontal ? Height : heightAdjust);
				PaintBackground(g, XPLeftColor, rect);
				DrawExpandCollapseItem(g);
			}
		}
		protected virtual void DrawLonghornStyle(Graphics g) {
			PaintBackground(g);
			DrawExpandCollapseItem(g);
		}
		/// <summary>
		/// The frame is drawn after the button so it stays on top of it.
		/// </summary>
		protected virtual void DrawCustomStyle(Graphics g) {
			PaintBackground(g);
			DrawExpandCollapseItem(g);
			switch (BorderStyle) {
				case BorderStyle.Fixed3D :
					DrawBorderFixed3D(g, new Rectangle(0, 0, Width - 1, Height - 1), Color.Black);
					break;
				case BorderStyle.FixedSingle :
					DrawBorderFixedSingle(g, new Rectangle(0, 0, Width - 1, Height - 1));
					break;
			}
		}
		/// <summary>
		/// Draws one item's current image straight onto the cached bitmap without a full redraw;
		/// items with no cell, cells outside the client area, or a bitmap not yet built are
		/// skipped, leaving the next full build to show them.
		/// </summary>
		private void RefreshPanelItem(IconPanelItem item) {
			Rectangle activeRect = (Rectangle)item.Properties["IconPanel.ActiveRect"];
			if (!ClientRectangle.Contains(activeRect) || activeRect == Rectangle.Empty) {
				return;
			}
			if (cachedBitmapImage == null) return;
			using (Graphics g = Graphics.FromImage(cachedBitmapImage)) {
				g.DrawImage(item.Image, activeRect);
			}
		}
		/// <summary>
		/// Stores each active item's rectangle, Empty for those past the grid's capacity, so hit
		/// tests and single-item refreshes use the latest layout.
		/// </summary>
		private void DrawActiveItems(Graphics g) {
			if (DrawnItemCount > 0) {
				int itemIndex = 0;
				foreach (IconPanelItem pi in activeItems) {
					Rectangle rect = GetItemIndexRect(itemIndex);
					pi.Properties["IconPanel.ActiveRect"] = rect;
					if (ClientRectangle.Contains(rect) && rect != Rectangle.Empty) {
						g.DrawImage(pi.Image, rect);
					}
					itemIndex++;
				}
			}
		}
		/// <summary>
		/// Uses a 32 bit ARGB bitmap cleared to transparent, so styles that paint no background
		/// leave the control see-through; chrome is drawn first and items on top.
		/// </summary>
		protected virtual Bitmap CreateBitmap(IconPanelItemCollection items, int rows, int columns) {
			if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0) {
				return null;
			}
			Bitmap image = new Bitmap(ClientRectangle.Width, ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(image)) {
				g.Clear(Color.Transparent);
				switch (Style) {
					case IconPanelStyle.Classic :
						DrawClassicStyle(g);
						break;
					case IconPanelStyle.WindowsXP :
						DrawWindowsXPStyle(g);
						break;
					case IconPanelStyle.Longhorn :
						DrawLonghornStyle(g);
						break;
					case IconPanelStyle.Custom :
						DrawCustomStyle(g);
						break;
					default :
						break;
				}
				DrawActiveItems(g);
			}
			return image;
		}
		/// <summary>
		/// Rebuilds activeItems from the visible items. maxExpandedItems is compared with the
		/// position in the full list, not with the number of visible items. Hidden and excess items
		/// get an empty ActiveRect so that RefreshPanelItem and hit tests ignore them. When no item
		/// is visible, the list is left empty.
		/// </summary>
		protected virtual void UpdateActiveItems() {
			activeItems.Clear();
			int itemIndex = 0;
			foreach (IconPanelItem pi in items) {
				if (pi.Visible && (maxExpandedItems == -1 || itemIndex < maxExpandedItems)) {
					activeItems.Add(pi);
				} else {
					pi.Properties["IconPanel.ActiveRect"] = Rectangle.Empty;
				}
				itemIndex++;
			}
		}
		/// <summary>
		/// Adding one spacing to the length accounts for n cells having only n - 1 gaps: a 252 by
		/// 28 area with 16 pixel images and 2 spacing gives 254 / 18 = 14 columns and 30 / 18 = 1
		/// row. The leftover 30 % 18 = 12 is halved to a yAdjust of 6 for a horizontal panel. Also
		/// updates maxRows as a side effect.
		/// </summary>
		protected virtual int CalculateItemMatrix(Rectangle rect, Size itemSize, int itemSpacing, out int columns, out int rows, out int xAdjust, out int yAdjust) {
			columns = Math.Max(1, (rect.Width + itemSpacing) / (itemSize.Width + itemSpacing));
			maxRows = items.VisibleCount / columns;
			rows = Math.Max(1, (rect.Height + itemSpacing) / (itemSize.Height + itemSpacing));
			xAdjust = 0;
			yAdjust = 0;
			if (IsHorizontal) {
				yAdjust = ((rect.Height + itemSpacing) % (itemSize.Height + itemSpacing)) >> 1;
			} else {
				xAdjust = ((rect.Width + itemSpacing) % (itemSize.Width + itemSpacing)) >> 1;
			}
			return (columns * rows);
		}
		/// <summary>
		/// Insets by the margin, rebuilds activeItems, and fits a grid; the rest decides whether
		/// the button's cell must be reserved before ImageRect is stored and the bitmap discarded.
		/// </summary>
		protected virtual void CalculateLayout(Graphics graphics) {
			Rectangle rect = ClientRectangle;
			rect.Inflate(-borderMargin.Width, -borderMargin.Height);
			UpdateActiveItems();
			int capacity = CalculateItemMatrix(rect, ImageSize, ItemSpacing, out itemColumns, out itemRows, out xAdjust, out yAdjust);
			// When everything fits, a collapsed panel that is not animating returns to Normal; an
			// expanded or animating one keeps the button's cell reserved so the items do not jump
			// under the button.
			if (capacity >= activeItems.Count) {
				// all items are being displayed
				if (IsCollapsed && !IsActive) {
					PanelState = IconPanelState.Normal;
				} else if (IsExpanded || IsActive) {
					if (IsHorizontal) {
						rect.Offset(ImageSize.Width + ItemSpacing, 0);
						rect.Width = rect.Width - (ImageSize.Width + ItemSpacing);
					} else {
						rect.Offset(0, ImageSize.Height + ItemSpacing);
						rect.Height = rect.Height - (ImageSize.Height + ItemSpacing);
					}
				}
			} else {
				// we have too many items
				if (!IsExpanded && HasExpandCollapseItem) {
					// set the expand collapse state to "collapsed"
					PanelState = IconPanelState.Collapsed;

					// Moves the item area past one cell for the button: with 16 pixel images and 2
					// spacing it starts 18 pixels further right and is 18 pixels narrower. A style
					// without a button skips this and simply draws only the items that fit.
					if (IsHorizontal) {
						rect.Offset(ImageSize.Width + ItemSpacing, 0);
						rect.Width = rect.Width - (ImageSize.Width + ItemSpacing);
					} else {
						rect.Offset(0, ImageSize.Height + ItemSpacing);
						rect.Height = rect.Height - (ImageSize.Height + ItemSpacing);
					}

					// recalculate the matrix
					CalculateItemMatrix(rect, ImageSize, ItemSpacing, out itemColumns, out itemRows, out xAdjust, out yAdjust);
				}
			}
			ImageRect		= rect;
			CachedBitmapImage = null;
			isLayoutDirty	= false;
		}
		#endregion Private Methods

		#region Overriden Event Methods

		/// <summary>
		/// A transparent back color reruns the layout on every paint, which also discards and
		/// rebuilds the cached bitmap.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			if (isLayoutDirty || BackColor == Color.Transparent) {
				CalculateLayout(e.Graphics);
			}
			colorMatrix.Matrix33 = Opacity;
			imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			e.Graphics.DrawImage(CachedBitmapImage, ClientRectangle, 0, 0, CachedBitmapImage.Width, CachedBitmapImage.Height, GraphicsUnit.Pixel, imageAttributes);

			// when opacity is less than 1, we need to draw part of the expand/collapse border here
			if (HasExpandCollapseItem && Opacity < 1.0) {
				// Redraws the part before ImageRect, the button strip, without the opacity
				// attributes so it stays solid while the items fade.
				Rectangle rect = ClientRectangle;
				if (IsHorizontal) {
					rect.Width = ImageRect.Left;
				} else {
					rect.Height = ImageRect.Top;
				}
				e.Graphics.DrawImage(CachedBitmapImage, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// Hover tracking is paused while a button is held so the pressed item keeps its state.
		/// </summary>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseMove(e);
			if (!isMouseDown) {
				SetActiveItemIndex(HitTest(e.X, e.Y), false);
			}
		}

		/// <summary>
		/// Coming back in cancels a pending auto collapse.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e) {
			autoCollapseTimer.Enabled = false;
			base.OnMouseEnter(e);
		}
		
		/// <summary>
		/// Clears the highlight and, if enabled, starts the auto collapse timer for an expanded or
		/// expanding panel.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			if (!isMouseDown) {
				SetActiveItemIndex(-1, false);
				if ((IsExpanded || IsExpanding) && !IsCollapsing && AutoCollapse) {
					autoCollapseTimer.Enabled = true;
				}
			}
		}
		/// <summary>
		/// The item under the pointer becomes active, and shows its Pressed image if it is enabled.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			isMouseDown = true;
			SetActiveItemIndex(HitTest(e.X, e.Y), false);
			if (activeItem != null && activeItem.Enabled) {
				activeItem.ImageState = StateImageItemTypes.Pressed;
			}
		}
		/// <summary>
		/// Forced so the pressed item returns to Highlight even when the pointer is still over it.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) {
			isMouseDown = false;
			SetActiveItemIndex(HitTest(e.X, e.Y), true);
		}
		/// <summary>
		/// ResetMouseEventArgs re-arms hover detection so another MouseHover can be raised without
		/// the mouse leaving first.
		/// </summary>
		protected override void OnMouseHover(EventArgs e) {
			base.OnMouseHover(e);
			if (ActiveItem == ExpandCollapseItem && IsCollapsed && AutoExpand && !IsExpanding) {
				ToggleExpandState();
			}
			ResetMouseEventArgs();
		}

		/// <summary>
		/// Hands the click to whichever item is active, including a button item.
		/// </summary>
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			if (ActiveItem != null) {
				activeItem.OnClick();
			}
		}
		protected override void OnDoubleClick(EventArgs e) {
			base.OnDoubleClick(e);
			if (activeItem != null) {
				activeItem.OnDoubleClick();
			}
		}

		/// <summary>
		/// In the designer the Longhorn size is fixed by the Style setter, so resizes are ignored.
		/// Any width or height change marks the layout dirty and repaints the whole panel.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			if ((specified & (BoundsSpecified.Height | BoundsSpecified.Width)) != 0) {
				if (this.DesignMode && Style == IconPanelStyle.Longhorn) {
					return;
				}
				isLayoutDirty = true;
			}
			base.SetBoundsCore (x, y, width, height, specified);
			if (isLayoutDirty) {
				Invalidate();
			}
		}

		#endregion Overriden Event Methods

		#region Animation
		/// <summary>
		/// Growth or shrink step per tick: one image length along the active axis and zero on the
		/// other.
		/// </summary>
		private Size animationSizeAdjustment;
		/// <summary>
		/// Expands a collapsed panel, remembering its bounds for the way back, or collapses an
		/// expanded one. A Normal panel is left as it is.
		/// </summary>
		protected void ToggleExpandState() {
			if (IsCollapsed) {
				lastRect = Bounds;
				PanelDrawState = IconPanelDrawState.Expanding;
				StartAnimation();
			} else if (IsExpanded) {
				PanelDrawState = IconPanelDrawState.Collapsing;
				StartAnimation();
			}
		}
		/// <summary>
		/// The expand/collapse button shows images 0 and 1 while collapsed and 2 and 3 while
		/// expanded.
		/// </summary>
		private void UpdateExpandCollapseImages() {
			int normal = IsExpanded ? 2 : 0;
			foreach (IconPanelItem item in new IconPanelItem[] {windowsXPExpandCollapseItem, longhornExpandCollapseItem, customExpandCollapseItem}) {
				item.Images.Normal = normal;
				item.Images.Highlight = normal + 1;
				item.Images.Pressed = normal + 1;
			}
		}
		/// <summary>
		/// Sets the per-tick step and the initial timer interval. The draw state must already be
		/// Expanding or Collapsing before this is called, because that state chooses which rate to
		/// use. With fade-in enabled, opacity starts at 0. A rate of zero finishes at once.
		/// </summary>
		private void StartAnimation() {
			// A horizontal panel with 16 pixel images steps by (16, 0), so only the width changes.
			animationSizeAdjustment = IsHorizontal 
				? new Size(ImageSize.Width, 0) 
				: new Size(0, ImageSize.Height);
			Opacity = 1.0f;
			// Collapsing uses CollapseRate; expanding switches to ExpandRate and may start fully
			// transparent.
			int rate = CollapseRate;
			if (PanelDrawState == IconPanelDrawState.Expanding) {
				rate = ExpandRate;
				if ((AnimationFade & AnimationFadeType.In) != 0) {
					Opacity = 0f;
				}
			}
			// A rate of zero (0) means no animation: all steps are taken at once, without the
			// timer, which takes no zero interval.
			if (rate == 0) {
				// Runs ticks in a loop until the draw state returns to Normal.
				while (IsActive) {
					animationTimer_Tick(animationTimer, EventArgs.Empty);
				}
			} else {
				animationTimer.Interval = rate;
				animationTimer.Enabled = true;
			}
		}
		/// <summary>
		/// Each tick shortens the interval by 10 ms, so a rate of 50 gives 50, 40, 30, 20, then 10.
		/// Expanding grows by the smaller of the step and the distance to the expanded size plus
		/// the button cell, and moves Left and Top by the same amount so the right and bottom edges
		/// stay put: width 100 toward 110 grows by 10, then stops. Collapsing fades out first and
		/// shrinks toward lastRect only when fully faded or fading is off.
		/// </summary>
		private void animationTimer_Tick(object sender, EventArgs e) {
			if (animationTimer.Interval > 10) {
				animationTimer.Interval = Math.Max(animationTimer.Interval - 10, 10); // decrement the timer by 10ms each tick
			}
			switch (PanelDrawState) {
				case IconPanelDrawState.Expanding : 
					int widthIncrement = Math.Min(animationSizeAdjustment.Width, GetExpandedWidthWithExtra - Width);
					int heightIncrement = Math.Min(animationSizeAdjustment.Height, GetExpandedHeightWithExtra - Height);
					if (Opacity < 1.0f) {
						// Fading in takes about 20 ticks; expansion does not finish until opacity
						// reaches 1, even after growth stops.
						Opacity += 0.05f;
					}
					if (widthIncrement > 0 || heightIncrement > 0) {
						Height = Height + heightIncrement;
						Top = Top - heightIncrement;
						Width = Width + widthIncrement;
						Left = Left - widthIncrement;
						OnPanelStateChange();
					} else if (Opacity == 1.0f) {
						// stop the timer when the growth has stopped
						isLayoutDirty = true;
						// BringToFront keeps the grown control above its neighbours; Expanded is
						// set while the draw state is still active so the next layout keeps the
						// button cell.
						BringToFront();
						PanelState = IconPanelState.Expanded;
						PanelDrawState = IconPanelDrawState.Normal;
					}
					break;
				case IconPanelDrawState.Collapsing : 
					int widthDecrement = Math.Min(animationSizeAdjustment.Width, Width - lastRect.Width);
					int heightDecrement = Math.Min(animationSizeAdjustment.Height, Height - lastRect.Height);
					if ((AnimationFade & AnimationFadeType.Out) != 0 && Opacity > 0.0) {
						// Fading out takes about 5 ticks before any shrinking starts.
						Opacity -= 0.2f;
					} else if (widthDecrement > 0 || heightDecrement > 0) {
						// continue to shrink if the size is not at its limit yet
						Height -= heightDecrement;
						Top += heightDecrement;
						Width -= widthDecrement;
						Left += widthDecrement;
						OnPanelStateChange();
					} else {
						isLayoutDirty = true;
						// Opacity is restored before Collapsed so the collapsed panel is painted
						// solid.
						Opacity = 1f;
						// stop the timer when the panel collapses
						PanelState = IconPanelState.Collapsed;
						PanelDrawState = IconPanelDrawState.Normal;
					}
					break;
				default:
					return;
			}
			// stop the timer if it does not need to be repainted
			if (!IsActive) {
				animationTimer.Enabled = false;
			}
			Invalidate();
		}
		#endregion
	}
}
