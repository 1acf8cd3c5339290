/*
 * Sets up a fixed-size demo window with ten IconPanel controls and five caption labels. Every
 * panel gets the same six items from imageSet1, but the panels differ in style, orientation, fade
 * and expand settings. InitializeComponent applies panel settings between BeginInit/EndInit and
 * SuspendLayout/ResumeLayout, so each panel receives them as one batch.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UIComponents;

namespace IconPanelTest
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds twelve 16x16 images that items select by index. For example, Back uses 0 when
		/// normal and 1 when highlighted or pressed.
		/// </summary>
		private UIComponents.ImageSet imageSet1;
		/// <summary>
		/// Attached as the right-click menu of every panel.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private UIComponents.IconPanel iconPanel3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private UIComponents.IconPanel iconPanel4;
		private UIComponents.IconPanel iconPanel5;
		private UIComponents.IconPanel iconPanel6;
		private UIComponents.IconPanel iconPanel2;
		private UIComponents.IconPanel iconPanel7;
		private UIComponents.IconPanel iconPanel8;
		private UIComponents.IconPanel iconPanel1;
		private UIComponents.IconPanel myCustomIconPanel;
		/// <summary>
		/// myCustomIconPanel and iconPanel9 use imageSet2 for horizontal and imageSet3 for vertical
		/// custom drawing.
		/// </summary>
		private UIComponents.ImageSet imageSet2;
		private UIComponents.ImageSet imageSet3;
		private UIComponents.IconPanel iconPanel9;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			UIComponents.IconPanelItem iconPanelItem1 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem2 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem3 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem4 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem5 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem6 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem7 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem8 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem9 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem10 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem11 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem12 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem13 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem14 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem15 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem16 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem17 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem18 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem19 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem20 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem21 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem22 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem23 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem24 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem25 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem26 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem27 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem28 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem29 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem30 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem31 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem32 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem33 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem34 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem35 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem36 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem37 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem38 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem39 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem40 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem41 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem42 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem43 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem44 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem45 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem46 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem47 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem48 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem49 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem50 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem51 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem52 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem53 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem54 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem55 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem56 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem57 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem58 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem59 = new UIComponents.IconPanelItem();
			UIComponents.IconPanelItem iconPanelItem60 = new UIComponents.IconPanelItem();
			this.imageSet1 = new UIComponents.ImageSet();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.iconPanel3 = new UIComponents.IconPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.iconPanel4 = new UIComponents.IconPanel();
			this.iconPanel5 = new UIComponents.IconPanel();
			this.iconPanel6 = new UIComponents.IconPanel();
			this.iconPanel2 = new UIComponents.IconPanel();
			this.iconPanel7 = new UIComponents.IconPanel();
			this.iconPanel8 = new UIComponents.IconPanel();
			this.iconPanel1 = new UIComponents.IconPanel();
			this.myCustomIconPanel = new UIComponents.IconPanel();
			this.imageSet2 = new UIComponents.ImageSet();
			this.imageSet3 = new UIComponents.ImageSet();
			this.iconPanel9 = new UIComponents.IconPanel();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myCustomIconPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel9)).BeginInit();
			this.SuspendLayout();
			// 
			// imageSet1
			// 
			this.imageSet1.Images.AddRange(new System.Drawing.Image[] {
																		  ((System.Drawing.Image)(resources.GetObject("resource"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource1"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource2"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource3"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource4"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource5"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource6"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource7"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource8"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource9"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource10"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource11")))});
			this.imageSet1.Size = new System.Drawing.Size(16, 16);
			this.imageSet1.TransparentColor = System.Drawing.Color.Empty;
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem5,
																						 this.menuItem6,
																						 this.menuItem7,
																						 this.menuItem8});
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "Item 1";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "Item 2";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			this.menuItem7.Text = "-";
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.Text = "Item 3";
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem1,
																						 this.menuItem2,
																						 this.menuItem3,
																						 this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Test 1";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Test 2";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "Test 3";
			// 
			// iconPanel3
			// 
			this.iconPanel3.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.iconPanel3.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel3.AutoExpand = true;
			this.iconPanel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel3.ContextMenu = this.contextMenu1;
			iconPanelItem1.ContextMenu = null;
			iconPanelItem1.Description = "Navigate Back";
			iconPanelItem1.Enabled = true;
			iconPanelItem1.Images.Highlight = 1;
			iconPanelItem1.Images.ImageSet = this.imageSet1;
			iconPanelItem1.Images.Normal = 0;
			iconPanelItem1.Images.Pressed = 1;
			iconPanelItem1.Name = "Back";
			iconPanelItem1.Visible = true;
			iconPanelItem2.ContextMenu = null;
			iconPanelItem2.Description = "Navigate Forward";
			iconPanelItem2.Enabled = true;
			iconPanelItem2.Images.Highlight = 3;
			iconPanelItem2.Images.ImageSet = this.imageSet1;
			iconPanelItem2.Images.Normal = 2;
			iconPanelItem2.Images.Pressed = 3;
			iconPanelItem2.Name = "Forward";
			iconPanelItem2.Visible = true;
			iconPanelItem3.ContextMenu = null;
			iconPanelItem3.Description = "";
			iconPanelItem3.Enabled = true;
			iconPanelItem3.Images.Highlight = 7;
			iconPanelItem3.Images.ImageSet = this.imageSet1;
			iconPanelItem3.Images.Normal = 6;
			iconPanelItem3.Images.Pressed = 7;
			iconPanelItem3.Name = "Stop";
			iconPanelItem3.Visible = true;
			iconPanelItem4.ContextMenu = null;
			iconPanelItem4.Description = "Refresh page";
			iconPanelItem4.Enabled = true;
			iconPanelItem4.Images.Highlight = 5;
			iconPanelItem4.Images.ImageSet = this.imageSet1;
			iconPanelItem4.Images.Normal = 4;
			iconPanelItem4.Images.Pressed = 5;
			iconPanelItem4.Name = "Refresh";
			iconPanelItem4.Visible = true;
			iconPanelItem5.ContextMenu = null;
			iconPanelItem5.Description = "Search the Web";
			iconPanelItem5.Enabled = true;
			iconPanelItem5.Images.Highlight = 9;
			iconPanelItem5.Images.ImageSet = this.imageSet1;
			iconPanelItem5.Images.Normal = 8;
			iconPanelItem5.Images.Pressed = 9;
			iconPanelItem5.Name = "Web Search";
			iconPanelItem5.Visible = true;
			iconPanelItem6.ContextMenu = null;
			iconPanelItem6.Description = "Print the current page";
			iconPanelItem6.Enabled = true;
			iconPanelItem6.Images.Highlight = 11;
			iconPanelItem6.Images.ImageSet = this.imageSet1;
			iconPanelItem6.Images.Normal = 10;
			iconPanelItem6.Images.Pressed = 11;
			iconPanelItem6.Name = "Print";
			iconPanelItem6.Visible = true;
			this.iconPanel3.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem1,
																				iconPanelItem2,
																				iconPanelItem3,
																				iconPanelItem4,
																				iconPanelItem5,
																				iconPanelItem6});
			this.iconPanel3.Location = new System.Drawing.Point(40, 40);
			this.iconPanel3.Name = "iconPanel3";
			this.iconPanel3.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel3.Size = new System.Drawing.Size(120, 32);
			this.iconPanel3.Style = UIComponents.IconPanel.IconPanelStyle.Custom;
			this.iconPanel3.TabIndex = 3;
			this.iconPanel3.TooltipText = "Icon Panel. Right-click for options";
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(16, 208);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 40);
			this.label1.TabIndex = 9;
			this.label1.Text = "Vertical - AutoCollapse == false";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(176, 208);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 40);
			this.label2.TabIndex = 10;
			this.label2.Text = "Horizontal - Fade In/Out";
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(176, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 40);
			this.label3.TabIndex = 11;
			this.label3.Text = "Horizontal - No Fade - Auto Expand";
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(16, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(140, 18);
			this.label4.TabIndex = 12;
			this.label4.Text = "Custom - Single Border";
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(8, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 40);
			this.label5.TabIndex = 13;
			this.label5.Text = "Classic (Windows 2000)";
			// 
			// iconPanel4
			// 
			this.iconPanel4.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.iconPanel4.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel4.AutoExpand = true;
			this.iconPanel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel4.ContextMenu = this.contextMenu1;
			iconPanelItem7.ContextMenu = null;
			iconPanelItem7.Description = "Navigate Back";
			iconPanelItem7.Enabled = true;
			iconPanelItem7.Images.Highlight = 1;
			iconPanelItem7.Images.ImageSet = this.imageSet1;
			iconPanelItem7.Images.Normal = 0;
			iconPanelItem7.Images.Pressed = 1;
			iconPanelItem7.Name = "Back";
			iconPanelItem7.Visible = true;
			iconPanelItem8.ContextMenu = null;
			iconPanelItem8.Description = "Navigate Forward";
			iconPanelItem8.Enabled = true;
			iconPanelItem8.Images.Highlight = 3;
			iconPanelItem8.Images.ImageSet = this.imageSet1;
			iconPanelItem8.Images.Normal = 2;
			iconPanelItem8.Images.Pressed = 3;
			iconPanelItem8.Name = "Forward";
			iconPanelItem8.Visible = true;
			iconPanelItem9.ContextMenu = null;
			iconPanelItem9.Description = "";
			iconPanelItem9.Enabled = true;
			iconPanelItem9.Images.Highlight = 7;
			iconPanelItem9.Images.ImageSet = this.imageSet1;
			iconPanelItem9.Images.Normal = 6;
			iconPanelItem9.Images.Pressed = 7;
			iconPanelItem9.Name = "Stop";
			iconPanelItem9.Visible = true;
			iconPanelItem10.ContextMenu = null;
			iconPanelItem10.Description = "Refresh page";
			iconPanelItem10.Enabled = true;
			iconPanelItem10.Images.Highlight = 5;
			iconPanelItem10.Images.ImageSet = this.imageSet1;
			iconPanelItem10.Images.Normal = 4;
			iconPanelItem10.Images.Pressed = 5;
			iconPanelItem10.Name = "Refresh";
			iconPanelItem10.Visible = true;
			iconPanelItem11.ContextMenu = null;
			iconPanelItem11.Description = "Search the Web";
			iconPanelItem11.Enabled = true;
			iconPanelItem11.Images.Highlight = 9;
			iconPanelItem11.Images.ImageSet = this.imageSet1;
			iconPanelItem11.Images.Normal = 8;
			iconPanelItem11.Images.Pressed = 9;
			iconPanelItem11.Name = "Web Search";
			iconPanelItem11.Visible = true;
			iconPanelItem12.ContextMenu = null;
			iconPanelItem12.Description = "Print the current page";
			iconPanelItem12.Enabled = true;
			iconPanelItem12.Images.Highlight = 11;
			iconPanelItem12.Images.ImageSet = this.imageSet1;
			iconPanelItem12.Images.Normal = 10;
			iconPanelItem12.Images.Pressed = 11;
			iconPanelItem12.Name = "Print";
			iconPanelItem12.Visible = true;
			this.iconPanel4.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem7,
																				iconPanelItem8,
																				iconPanelItem9,
																				iconPanelItem10,
																				iconPanelItem11,
																				iconPanelItem12});
			this.iconPanel4.Location = new System.Drawing.Point(96, 152);
			this.iconPanel4.Name = "iconPanel4";
			this.iconPanel4.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel4.Size = new System.Drawing.Size(72, 48);
			this.iconPanel4.Style = UIComponents.IconPanel.IconPanelStyle.Classic;
			this.iconPanel4.TabIndex = 14;
			this.iconPanel4.TooltipText = "Icon Panel. Right-click for options";
			// 
			// iconPanel5
			// 
			this.iconPanel5.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Vertical;
			this.iconPanel5.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel5.AutoCollapse = false;
			this.iconPanel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel5.ContextMenu = this.contextMenu1;
			iconPanelItem13.ContextMenu = null;
			iconPanelItem13.Description = "Navigate Back";
			iconPanelItem13.Enabled = true;
			iconPanelItem13.Images.Highlight = 1;
			iconPanelItem13.Images.ImageSet = this.imageSet1;
			iconPanelItem13.Images.Normal = 0;
			iconPanelItem13.Images.Pressed = 1;
			iconPanelItem13.Name = "Back";
			iconPanelItem13.Visible = true;
			iconPanelItem14.ContextMenu = null;
			iconPanelItem14.Description = "Navigate Forward";
			iconPanelItem14.Enabled = true;
			iconPanelItem14.Images.Highlight = 3;
			iconPanelItem14.Images.ImageSet = this.imageSet1;
			iconPanelItem14.Images.Normal = 2;
			iconPanelItem14.Images.Pressed = 3;
			iconPanelItem14.Name = "Forward";
			iconPanelItem14.Visible = true;
			iconPanelItem15.ContextMenu = null;
			iconPanelItem15.Description = "";
			iconPanelItem15.Enabled = true;
			iconPanelItem15.Images.Highlight = 7;
			iconPanelItem15.Images.ImageSet = this.imageSet1;
			iconPanelItem15.Images.Normal = 6;
			iconPanelItem15.Images.Pressed = 7;
			iconPanelItem15.Name = "Stop";
			iconPanelItem15.Visible = true;
			iconPanelItem16.ContextMenu = null;
			iconPanelItem16.Description = "Refresh page";
			iconPanelItem16.Enabled = true;
			iconPanelItem16.Images.Highlight = 5;
			iconPanelItem16.Images.ImageSet = this.imageSet1;
			iconPanelItem16.Images.Normal = 4;
			iconPanelItem16.Images.Pressed = 5;
			iconPanelItem16.Name = "Refresh";
			iconPanelItem16.Visible = true;
			iconPanelItem17.ContextMenu = null;
			iconPanelItem17.Description = "Search the Web";
			iconPanelItem17.Enabled = true;
			iconPanelItem17.Images.Highlight = 9;
			iconPanelItem17.Images.ImageSet = this.imageSet1;
			iconPanelItem17.Images.Normal = 8;
			iconPanelItem17.Images.Pressed = 9;
			iconPanelItem17.Name = "Web Search";
			iconPanelItem17.Visible = true;
			iconPanelItem18.ContextMenu = null;
			iconPanelItem18.Description = "Print the current page";
			iconPanelItem18.Enabled = true;
			iconPanelItem18.Images.Highlight = 11;
			iconPanelItem18.Images.ImageSet = this.imageSet1;
			iconPanelItem18.Images.Normal = 10;
			iconPanelItem18.Images.Pressed = 11;
			iconPanelItem18.Name = "Print";
			iconPanelItem18.Visible = true;
			this.iconPanel5.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem13,
																				iconPanelItem14,
																				iconPanelItem15,
																				iconPanelItem16,
																				iconPanelItem17,
																				iconPanelItem18});
			this.iconPanel5.Location = new System.Drawing.Point(16, 256);
			this.iconPanel5.Name = "iconPanel5";
			this.iconPanel5.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel5.Size = new System.Drawing.Size(24, 64);
			this.iconPanel5.Style = UIComponents.IconPanel.IconPanelStyle.WindowsXP;
			this.iconPanel5.TabIndex = 15;
			this.iconPanel5.TooltipText = "Icon Panel. Right-click for options";
			// 
			// iconPanel6
			// 
			this.iconPanel6.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Vertical;
			this.iconPanel6.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel6.AutoCollapse = false;
			this.iconPanel6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel6.CollapseRate = 80;
			this.iconPanel6.ContextMenu = this.contextMenu1;
			this.iconPanel6.ExpandRate = 80;
			iconPanelItem19.ContextMenu = null;
			iconPanelItem19.Description = "Navigate Back";
			iconPanelItem19.Enabled = true;
			iconPanelItem19.Images.Highlight = 1;
			iconPanelItem19.Images.ImageSet = this.imageSet1;
			iconPanelItem19.Images.Normal = 0;
			iconPanelItem19.Images.Pressed = 1;
			iconPanelItem19.Name = "Back";
			iconPanelItem19.Visible = true;
			iconPanelItem20.ContextMenu = null;
			iconPanelItem20.Description = "Navigate Forward";
			iconPanelItem20.Enabled = true;
			iconPanelItem20.Images.Highlight = 3;
			iconPanelItem20.Images.ImageSet = this.imageSet1;
			iconPanelItem20.Images.Normal = 2;
			iconPanelItem20.Images.Pressed = 3;
			iconPanelItem20.Name = "Forward";
			iconPanelItem20.Visible = true;
			iconPanelItem21.ContextMenu = null;
			iconPanelItem21.Description = "";
			iconPanelItem21.Enabled = true;
			iconPanelItem21.Images.Highlight = 7;
			iconPanelItem21.Images.ImageSet = this.imageSet1;
			iconPanelItem21.Images.Normal = 6;
			iconPanelItem21.Images.Pressed = 7;
			iconPanelItem21.Name = "Stop";
			iconPanelItem21.Visible = true;
			iconPanelItem22.ContextMenu = null;
			iconPanelItem22.Description = "Refresh page";
			iconPanelItem22.Enabled = true;
			iconPanelItem22.Images.Highlight = 5;
			iconPanelItem22.Images.ImageSet = this.imageSet1;
			iconPanelItem22.Images.Normal = 4;
			iconPanelItem22.Images.Pressed = 5;
			iconPanelItem22.Name = "Refresh";
			iconPanelItem22.Visible = true;
			iconPanelItem23.ContextMenu = null;
			iconPanelItem23.Description = "Search the Web";
			iconPanelItem23.Enabled = true;
			iconPanelItem23.Images.Highlight = 9;
			iconPanelItem23.Images.ImageSet = this.imageSet1;
			iconPanelItem23.Images.Normal = 8;
			iconPanelItem23.Images.Pressed = 9;
			iconPanelItem23.Name = "Web Search";
			iconPanelItem23.Visible = true;
			iconPanelItem24.ContextMenu = null;
			iconPanelItem24.Description = "Print the current page";
			iconPanelItem24.Enabled = true;
			iconPanelItem24.Images.Highlight = 11;
			iconPanelItem24.Images.ImageSet = this.imageSet1;
			iconPanelItem24.Images.Normal = 10;
			iconPanelItem24.Images.Pressed = 11;
			iconPanelItem24.Name = "Print";
			iconPanelItem24.Visible = true;
			this.iconPanel6.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem19,
																				iconPanelItem20,
																				iconPanelItem21,
																				iconPanelItem22,
																				iconPanelItem23,
																				iconPanelItem24});
			this.iconPanel6.Location = new System.Drawing.Point(48, 296);
			this.iconPanel6.Name = "iconPanel6";
			this.iconPanel6.Orientation = UIComponents.IconPanel.IconPanelOrientation.Vertical;
			this.iconPanel6.Size = new System.Drawing.Size(24, 24);
			this.iconPanel6.Style = UIComponents.IconPanel.IconPanelStyle.Longhorn;
			this.iconPanel6.TabIndex = 16;
			this.iconPanel6.TooltipText = "Icon Panel. Right-click for options";
			// 
			// iconPanel2
			// 
			this.iconPanel2.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.iconPanel2.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel2.AutoExpand = true;
			this.iconPanel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel2.CollapseRate = 80;
			this.iconPanel2.ContextMenu = this.contextMenu1;
			this.iconPanel2.ExpandRate = 80;
			iconPanelItem25.ContextMenu = null;
			iconPanelItem25.Description = "Navigate Back";
			iconPanelItem25.Enabled = true;
			iconPanelItem25.Images.Highlight = 1;
			iconPanelItem25.Images.ImageSet = this.imageSet1;
			iconPanelItem25.Images.Normal = 0;
			iconPanelItem25.Images.Pressed = 1;
			iconPanelItem25.Name = "Back";
			iconPanelItem25.Visible = true;
			iconPanelItem26.ContextMenu = null;
			iconPanelItem26.Description = "Navigate Forward";
			iconPanelItem26.Enabled = true;
			iconPanelItem26.Images.Highlight = 3;
			iconPanelItem26.Images.ImageSet = this.imageSet1;
			iconPanelItem26.Images.Normal = 2;
			iconPanelItem26.Images.Pressed = 3;
			iconPanelItem26.Name = "Forward";
			iconPanelItem26.Visible = true;
			iconPanelItem27.ContextMenu = null;
			iconPanelItem27.Description = "";
			iconPanelItem27.Enabled = true;
			iconPanelItem27.Images.Highlight = 7;
			iconPanelItem27.Images.ImageSet = this.imageSet1;
			iconPanelItem27.Images.Normal = 6;
			iconPanelItem27.Images.Pressed = 7;
			iconPanelItem27.Name = "Stop";
			iconPanelItem27.Visible = true;
			iconPanelItem28.ContextMenu = null;
			iconPanelItem28.Description = "Refresh page";
			iconPanelItem28.Enabled = true;
			iconPanelItem28.Images.Highlight = 5;
			iconPanelItem28.Images.ImageSet = this.imageSet1;
			iconPanelItem28.Images.Normal = 4;
			iconPanelItem28.Images.Pressed = 5;
			iconPanelItem28.Name = "Refresh";
			iconPanelItem28.Visible = true;
			iconPanelItem29.ContextMenu = null;
			iconPanelItem29.Description = "Search the Web";
			iconPanelItem29.Enabled = true;
			iconPanelItem29.Images.Highlight = 9;
			iconPanelItem29.Images.ImageSet = this.imageSet1;
			iconPanelItem29.Images.Normal = 8;
			iconPanelItem29.Images.Pressed = 9;
			iconPanelItem29.Name = "Web Search";
			iconPanelItem29.Visible = true;
			iconPanelItem30.ContextMenu = null;
			iconPanelItem30.Description = "Print the current page";
			iconPanelItem30.Enabled = true;
			iconPanelItem30.Images.Highlight = 11;
			iconPanelItem30.Images.ImageSet = this.imageSet1;
			iconPanelItem30.Images.Normal = 10;
			iconPanelItem30.Images.Pressed = 11;
			iconPanelItem30.Name = "Print";
			iconPanelItem30.Visible = true;
			this.iconPanel2.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem25,
																				iconPanelItem26,
																				iconPanelItem27,
																				iconPanelItem28,
																				iconPanelItem29,
																				iconPanelItem30});
			this.iconPanel2.Location = new System.Drawing.Point(240, 96);
			this.iconPanel2.Name = "iconPanel2";
			this.iconPanel2.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel2.Size = new System.Drawing.Size(24, 24);
			this.iconPanel2.Style = UIComponents.IconPanel.IconPanelStyle.Longhorn;
			this.iconPanel2.TabIndex = 17;
			this.iconPanel2.TooltipText = "Icon Panel. Right-click for options";
			// 
			// iconPanel7
			// 
			this.iconPanel7.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.iconPanel7.AnimationFade = UIComponents.IconPanel.AnimationFadeType.Both;
			this.iconPanel7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel7.CollapseRate = 80;
			this.iconPanel7.ContextMenu = this.contextMenu1;
			this.iconPanel7.ExpandRate = 80;
			iconPanelItem31.ContextMenu = null;
			iconPanelItem31.Description = "Navigate Back";
			iconPanelItem31.Enabled = true;
			iconPanelItem31.Images.Highlight = 1;
			iconPanelItem31.Images.ImageSet = this.imageSet1;
			iconPanelItem31.Images.Normal = 0;
			iconPanelItem31.Images.Pressed = 1;
			iconPanelItem31.Name = "Back";
			iconPanelItem31.Visible = true;
			iconPanelItem32.ContextMenu = null;
			iconPanelItem32.Description = "Navigate Forward";
			iconPanelItem32.Enabled = true;
			iconPanelItem32.Images.Highlight = 3;
			iconPanelItem32.Images.ImageSet = this.imageSet1;
			iconPanelItem32.Images.Normal = 2;
			iconPanelItem32.Images.Pressed = 3;
			iconPanelItem32.Name = "Forward";
			iconPanelItem32.Visible = true;
			iconPanelItem33.ContextMenu = null;
			iconPanelItem33.Description = "";
			iconPanelItem33.Enabled = true;
			iconPanelItem33.Images.Highlight = 7;
			iconPanelItem33.Images.ImageSet = this.imageSet1;
			iconPanelItem33.Images.Normal = 6;
			iconPanelItem33.Images.Pressed = 7;
			iconPanelItem33.Name = "Stop";
			iconPanelItem33.Visible = true;
			iconPanelItem34.ContextMenu = null;
			iconPanelItem34.Description = "Refresh page";
			iconPanelItem34.Enabled = true;
			iconPanelItem34.Images.Highlight = 5;
			iconPanelItem34.Images.ImageSet = this.imageSet1;
			iconPanelItem34.Images.Normal = 4;
			iconPanelItem34.Images.Pressed = 5;
			iconPanelItem34.Name = "Refresh";
			iconPanelItem34.Visible = true;
			iconPanelItem35.ContextMenu = null;
			iconPanelItem35.Description = "Search the Web";
			iconPanelItem35.Enabled = true;
			iconPanelItem35.Images.Highlight = 9;
			iconPanelItem35.Images.ImageSet = this.imageSet1;
			iconPanelItem35.Images.Normal = 8;
			iconPanelItem35.Images.Pressed = 9;
			iconPanelItem35.Name = "Web Search";
			iconPanelItem35.Visible = true;
			iconPanelItem36.ContextMenu = null;
			iconPanelItem36.Description = "Print the current page";
			iconPanelItem36.Enabled = true;
			iconPanelItem36.Images.Highlight = 11;
			iconPanelItem36.Images.ImageSet = this.imageSet1;
			iconPanelItem36.Images.Normal = 10;
			iconPanelItem36.Images.Pressed = 11;
			iconPanelItem36.Name = "Print";
			iconPanelItem36.Visible = true;
			this.iconPanel7.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem31,
																				iconPanelItem32,
																				iconPanelItem33,
																				iconPanelItem34,
																				iconPanelItem35,
																				iconPanelItem36});
			this.iconPanel7.Location = new System.Drawing.Point(240, 288);
			this.iconPanel7.Name = "iconPanel7";
			this.iconPanel7.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel7.Size = new System.Drawing.Size(24, 24);
			this.iconPanel7.Style = UIComponents.IconPanel.IconPanelStyle.Longhorn;
			this.iconPanel7.TabIndex = 18;
			this.iconPanel7.TooltipText = "Icon Panel. Right-click for options";
			// 
			// iconPanel8
			// 
			this.iconPanel8.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.iconPanel8.AnimationFade = UIComponents.IconPanel.AnimationFadeType.Both;
			this.iconPanel8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel8.ContextMenu = this.contextMenu1;
			iconPanelItem37.ContextMenu = null;
			iconPanelItem37.Description = "Navigate Back";
			iconPanelItem37.Enabled = true;
			iconPanelItem37.Images.Highlight = 1;
			iconPanelItem37.Images.ImageSet = this.imageSet1;
			iconPanelItem37.Images.Normal = 0;
			iconPanelItem37.Images.Pressed = 1;
			iconPanelItem37.Name = "Back";
			iconPanelItem37.Visible = true;
			iconPanelItem38.ContextMenu = null;
			iconPanelItem38.Description = "Navigate Forward";
			iconPanelItem38.Enabled = true;
			iconPanelItem38.Images.Highlight = 3;
			iconPanelItem38.Images.ImageSet = this.imageSet1;
			iconPanelItem38.Images.Normal = 2;
			iconPanelItem38.Images.Pressed = 3;
			iconPanelItem38.Name = "Forward";
			iconPanelItem38.Visible = true;
			iconPanelItem39.ContextMenu = null;
			iconPanelItem39.Description = "";
			iconPanelItem39.Enabled = true;
			iconPanelItem39.Images.Highlight = 7;
			iconPanelItem39.Images.ImageSet = this.imageSet1;
			iconPanelItem39.Images.Normal = 6;
			iconPanelItem39.Images.Pressed = 7;
			iconPanelItem39.Name = "Stop";
			iconPanelItem39.Visible = true;
			iconPanelItem40.ContextMenu = null;
			iconPanelItem40.Description = "Refresh page";
			iconPanelItem40.Enabled = true;
			iconPanelItem40.Images.Highlight = 5;
			iconPanelItem40.Images.ImageSet = this.imageSet1;
			iconPanelItem40.Images.Normal = 4;
			iconPanelItem40.Images.Pressed = 5;
			iconPanelItem40.Name = "Refresh";
			iconPanelItem40.Visible = true;
			iconPanelItem41.ContextMenu = null;
			iconPanelItem41.Description = "Search the Web";
			iconPanelItem41.Enabled = true;
			iconPanelItem41.Images.Highlight = 9;
			iconPanelItem41.Images.ImageSet = this.imageSet1;
			iconPanelItem41.Images.Normal = 8;
			iconPanelItem41.Images.Pressed = 9;
			iconPanelItem41.Name = "Web Search";
			iconPanelItem41.Visible = true;
			iconPanelItem42.ContextMenu = null;
			iconPanelItem42.Description = "Print the current page";
			iconPanelItem42.Enabled = true;
			iconPanelItem42.Images.Highlight = 11;
			iconPanelItem42.Images.ImageSet = this.imageSet1;
			iconPanelItem42.Images.Normal = 10;
			iconPanelItem42.Images.Pressed = 11;
			iconPanelItem42.Name = "Print";
			iconPanelItem42.Visible = true;
			this.iconPanel8.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem37,
																				iconPanelItem38,
																				iconPanelItem39,
																				iconPanelItem40,
																				iconPanelItem41,
																				iconPanelItem42});
			this.iconPanel8.Location = new System.Drawing.Point(200, 256);
			this.iconPanel8.Name = "iconPanel8";
			this.iconPanel8.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel8.Size = new System.Drawing.Size(64, 24);
			this.iconPanel8.Style = UIComponents.IconPanel.IconPanelStyle.WindowsXP;
			this.iconPanel8.TabIndex = 19;
			this.iconPanel8.TooltipText = "Icon Panel. Right-click for options";
			this.iconPanel8.XPLeftColor = System.Drawing.Color.Navy;
			// 
			// iconPanel1
			// 
			this.iconPanel1.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.iconPanel1.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel1.AutoExpand = true;
			this.iconPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel1.ContextMenu = this.contextMenu1;
			iconPanelItem43.ContextMenu = null;
			iconPanelItem43.Description = "Navigate Back";
			iconPanelItem43.Enabled = true;
			iconPanelItem43.Images.Highlight = 1;
			iconPanelItem43.Images.ImageSet = this.imageSet1;
			iconPanelItem43.Images.Normal = 0;
			iconPanelItem43.Images.Pressed = 1;
			iconPanelItem43.Name = "Back";
			iconPanelItem43.Visible = true;
			iconPanelItem44.ContextMenu = null;
			iconPanelItem44.Description = "Navigate Forward";
			iconPanelItem44.Enabled = true;
			iconPanelItem44.Images.Highlight = 3;
			iconPanelItem44.Images.ImageSet = this.imageSet1;
			iconPanelItem44.Images.Normal = 2;
			iconPanelItem44.Images.Pressed = 3;
			iconPanelItem44.Name = "Forward";
			iconPanelItem44.Visible = true;
			iconPanelItem45.ContextMenu = null;
			iconPanelItem45.Description = "";
			iconPanelItem45.Enabled = true;
			iconPanelItem45.Images.Highlight = 7;
			iconPanelItem45.Images.ImageSet = this.imageSet1;
			iconPanelItem45.Images.Normal = 6;
			iconPanelItem45.Images.Pressed = 7;
			iconPanelItem45.Name = "Stop";
			iconPanelItem45.Visible = true;
			iconPanelItem46.ContextMenu = null;
			iconPanelItem46.Description = "Refresh page";
			iconPanelItem46.Enabled = true;
			iconPanelItem46.Images.Highlight = 5;
			iconPanelItem46.Images.ImageSet = this.imageSet1;
			iconPanelItem46.Images.Normal = 4;
			iconPanelItem46.Images.Pressed = 5;
			iconPanelItem46.Name = "Refresh";
			iconPanelItem46.Visible = true;
			iconPanelItem47.ContextMenu = null;
			iconPanelItem47.Description = "Search the Web";
			iconPanelItem47.Enabled = true;
			iconPanelItem47.Images.Highlight = 9;
			iconPanelItem47.Images.ImageSet = this.imageSet1;
			iconPanelItem47.Images.Normal = 8;
			iconPanelItem47.Images.Pressed = 9;
			iconPanelItem47.Name = "Web Search";
			iconPanelItem47.Visible = true;
			iconPanelItem48.ContextMenu = null;
			iconPanelItem48.Description = "Print the current page";
			iconPanelItem48.Enabled = true;
			iconPanelItem48.Images.Highlight = 11;
			iconPanelItem48.Images.ImageSet = this.imageSet1;
			iconPanelItem48.Images.Normal = 10;
			iconPanelItem48.Images.Pressed = 11;
			iconPanelItem48.Name = "Print";
			iconPanelItem48.Visible = true;
			this.iconPanel1.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem43,
																				iconPanelItem44,
																				iconPanelItem45,
																				iconPanelItem46,
																				iconPanelItem47,
																				iconPanelItem48});
			this.iconPanel1.Location = new System.Drawing.Point(200, 56);
			this.iconPanel1.Name = "iconPanel1";
			this.iconPanel1.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.iconPanel1.Size = new System.Drawing.Size(64, 24);
			this.iconPanel1.Style = UIComponents.IconPanel.IconPanelStyle.WindowsXP;
			this.iconPanel1.TabIndex = 20;
			this.iconPanel1.TooltipText = "Icon Panel. Right-click for options";
			this.iconPanel1.XPLeftColor = System.Drawing.Color.Navy;
			// 
			// myCustomIconPanel
			// 
			this.myCustomIconPanel.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Horizontal;
			this.myCustomIconPanel.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.myCustomIconPanel.AutoExpand = true;
			this.myCustomIconPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.myCustomIconPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.myCustomIconPanel.ContextMenu = this.contextMenu1;
			this.myCustomIconPanel.CustomHorizontalImages = this.imageSet2;
			this.myCustomIconPanel.CustomVerticalImages = this.imageSet3;
			iconPanelItem49.ContextMenu = null;
			iconPanelItem49.Description = "Navigate Back";
			iconPanelItem49.Enabled = true;
			iconPanelItem49.Images.Highlight = 1;
			iconPanelItem49.Images.ImageSet = this.imageSet1;
			iconPanelItem49.Images.Normal = 0;
			iconPanelItem49.Images.Pressed = 1;
			iconPanelItem49.Name = "Back";
			iconPanelItem49.Visible = true;
			iconPanelItem50.ContextMenu = null;
			iconPanelItem50.Description = "Navigate Forward";
			iconPanelItem50.Enabled = true;
			iconPanelItem50.Images.Highlight = 3;
			iconPanelItem50.Images.ImageSet = this.imageSet1;
			iconPanelItem50.Images.Normal = 2;
			iconPanelItem50.Images.Pressed = 3;
			iconPanelItem50.Name = "Forward";
			iconPanelItem50.Visible = true;
			iconPanelItem51.ContextMenu = null;
			iconPanelItem51.Description = "";
			iconPanelItem51.Enabled = true;
			iconPanelItem51.Images.Highlight = 7;
			iconPanelItem51.Images.ImageSet = this.imageSet1;
			iconPanelItem51.Images.Normal = 6;
			iconPanelItem51.Images.Pressed = 7;
			iconPanelItem51.Name = "Stop";
			iconPanelItem51.Visible = true;
			iconPanelItem52.ContextMenu = null;
			iconPanelItem52.Description = "Refresh page";
			iconPanelItem52.Enabled = true;
			iconPanelItem52.Images.Highlight = 5;
			iconPanelItem52.Images.ImageSet = this.imageSet1;
			iconPanelItem52.Images.Normal = 4;
			iconPanelItem52.Images.Pressed = 5;
			iconPanelItem52.Name = "Refresh";
			iconPanelItem52.Visible = true;
			iconPanelItem53.ContextMenu = null;
			iconPanelItem53.Description = "Search the Web";
			iconPanelItem53.Enabled = true;
			iconPanelItem53.Images.Highlight = 9;
			iconPanelItem53.Images.ImageSet = this.imageSet1;
			iconPanelItem53.Images.Normal = 8;
			iconPanelItem53.Images.Pressed = 9;
			iconPanelItem53.Name = "Web Search";
			iconPanelItem53.Visible = true;
			iconPanelItem54.ContextMenu = null;
			iconPanelItem54.Description = "Print the current page";
			iconPanelItem54.Enabled = true;
			iconPanelItem54.Images.Highlight = 11;
			iconPanelItem54.Images.ImageSet = this.imageSet1;
			iconPanelItem54.Images.Normal = 10;
			iconPanelItem54.Images.Pressed = 11;
			iconPanelItem54.Name = "Print";
			iconPanelItem54.Visible = true;
			this.myCustomIconPanel.Items.AddRange(new UIComponents.IconPanelItem[] {
																					   iconPanelItem49,
																					   iconPanelItem50,
																					   iconPanelItem51,
																					   iconPanelItem52,
																					   iconPanelItem53,
																					   iconPanelItem54});
			this.myCustomIconPanel.Location = new System.Drawing.Point(96, 80);
			this.myCustomIconPanel.Name = "myCustomIconPanel";
			this.myCustomIconPanel.Orientation = UIComponents.IconPanel.IconPanelOrientation.Auto;
			this.myCustomIconPanel.Size = new System.Drawing.Size(64, 32);
			this.myCustomIconPanel.Style = UIComponents.IconPanel.IconPanelStyle.Custom;
			this.myCustomIconPanel.TabIndex = 21;
			this.myCustomIconPanel.TooltipText = "Icon Panel. Right-click for options";
			// 
			// imageSet2
			// 
			this.imageSet2.Images.AddRange(new System.Drawing.Image[] {
																		  ((System.Drawing.Image)(resources.GetObject("resource12"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource13"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource14"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource15")))});
			this.imageSet2.Size = new System.Drawing.Size(16, 16);
			this.imageSet2.TransparentColor = System.Drawing.Color.Empty;
			// 
			// imageSet3
			// 
			this.imageSet3.Images.AddRange(new System.Drawing.Image[] {
																		  ((System.Drawing.Image)(resources.GetObject("resource16"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource17"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource18"))),
																		  ((System.Drawing.Image)(resources.GetObject("resource19")))});
			this.imageSet3.Size = new System.Drawing.Size(16, 16);
			this.imageSet3.TransparentColor = System.Drawing.Color.Empty;
			// 
			// iconPanel9
			// 
			this.iconPanel9.ActiveOrientation = UIComponents.IconPanel.IconPanelOrientation.Vertical;
			this.iconPanel9.AnimationFade = UIComponents.IconPanel.AnimationFadeType.None;
			this.iconPanel9.AutoExpand = true;
			this.iconPanel9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(13)), ((System.Byte)(141)), ((System.Byte)(234)));
			this.iconPanel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iconPanel9.ContextMenu = this.contextMenu1;
			this.iconPanel9.CustomHorizontalImages = this.imageSet2;
			this.iconPanel9.CustomVerticalImages = this.imageSet3;
			iconPanelItem55.ContextMenu = null;
			iconPanelItem55.Description = "Navigate Back";
			iconPanelItem55.Enabled = true;
			iconPanelItem55.Images.Highlight = 1;
			iconPanelItem55.Images.ImageSet = this.imageSet1;
			iconPanelItem55.Images.Normal = 0;
			iconPanelItem55.Images.Pressed = 1;
			iconPanelItem55.Name = "Back";
			iconPanelItem55.Visible = true;
			iconPanelItem56.ContextMenu = null;
			iconPanelItem56.Description = "Navigate Forward";
			iconPanelItem56.Enabled = true;
			iconPanelItem56.Images.Highlight = 3;
			iconPanelItem56.Images.ImageSet = this.imageSet1;
			iconPanelItem56.Images.Normal = 2;
			iconPanelItem56.Images.Pressed = 3;
			iconPanelItem56.Name = "Forward";
			iconPanelItem56.Visible = true;
			iconPanelItem57.ContextMenu = null;
			iconPanelItem57.Description = "";
			iconPanelItem57.Enabled = true;
			iconPanelItem57.Images.Highlight = 7;
			iconPanelItem57.Images.ImageSet = this.imageSet1;
			iconPanelItem57.Images.Normal = 6;
			iconPanelItem57.Images.Pressed = 7;
			iconPanelItem57.Name = "Stop";
			iconPanelItem57.Visible = true;
			iconPanelItem58.ContextMenu = null;
			iconPanelItem58.Description = "Refresh page";
			iconPanelItem58.Enabled = true;
			iconPanelItem58.Images.Highlight = 5;
			iconPanelItem58.Images.ImageSet = this.imageSet1;
			iconPanelItem58.Images.Normal = 4;
			iconPanelItem58.Images.Pressed = 5;
			iconPanelItem58.Name = "Refresh";
			iconPanelItem58.Visible = true;
			iconPanelItem59.ContextMenu = null;
			iconPanelItem59.Description = "Search the Web";
			iconPanelItem59.Enabled = true;
			iconPanelItem59.Images.Highlight = 9;
			iconPanelItem59.Images.ImageSet = this.imageSet1;
			iconPanelItem59.Images.Normal = 8;
			iconPanelItem59.Images.Pressed = 9;
			iconPanelItem59.Name = "Web Search";
			iconPanelItem59.Visible = true;
			iconPanelItem60.ContextMenu = null;
			iconPanelItem60.Description = "Print the current page";
			iconPanelItem60.Enabled = true;
			iconPanelItem60.Images.Highlight = 11;
			iconPanelItem60.Images.ImageSet = this.imageSet1;
			iconPanelItem60.Images.Normal = 10;
			iconPanelItem60.Images.Pressed = 11;
			iconPanelItem60.Name = "Print";
			iconPanelItem60.Visible = true;
			this.iconPanel9.Items.AddRange(new UIComponents.IconPanelItem[] {
																				iconPanelItem55,
																				iconPanelItem56,
																				iconPanelItem57,
																				iconPanelItem58,
																				iconPanelItem59,
																				iconPanelItem60});
			this.iconPanel9.Location = new System.Drawing.Point(8, 40);
			this.iconPanel9.MaxExpandedItems = 5;
			this.iconPanel9.Name = "iconPanel9";
			this.iconPanel9.Orientation = UIComponents.IconPanel.IconPanelOrientation.Vertical;
			this.iconPanel9.Size = new System.Drawing.Size(24, 80);
			this.iconPanel9.Style = UIComponents.IconPanel.IconPanelStyle.Custom;
			this.iconPanel9.TabIndex = 22;
			this.iconPanel9.TooltipText = "Icon Panel. Right-click for options";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 328);
			this.Controls.Add(this.iconPanel9);
			this.Controls.Add(this.myCustomIconPanel);
			this.Controls.Add(this.iconPanel1);
			this.Controls.Add(this.iconPanel8);
			this.Controls.Add(this.iconPanel7);
			this.Controls.Add(this.iconPanel2);
			this.Controls.Add(this.iconPanel5);
			this.Controls.Add(this.iconPanel4);
			this.Controls.Add(this.iconPanel3);
			this.Controls.Add(this.iconPanel6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Icon Panel Demo/Test";
			((System.ComponentModel.ISupportInitialize)(this.iconPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myCustomIconPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iconPanel9)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Blocks until the form closes.
			Application.Run(new Form1());
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
