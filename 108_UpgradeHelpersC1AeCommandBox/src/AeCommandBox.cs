/*
 * Presents one clickable control that is either a plain button or a split button with a drop-down
 * menu. Both child buttons fill the same area, and ApplyStyles shows one and hides the other
 * according to Style. Each setter of TextAlign, Style and Appearance stores its value and then
 * calls ApplyStyles, so the visible child always gets the latest settings. Clicks on either child
 * are re-raised as this control's ButtonClick or MenuClick events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UpgradeHelpers.C1AeCommandBox
{
	public class AeCommandBox : UserControl
	{

		[Browsable(true)]
		[Category("Action")]
		[Description("Invoked when user clicks Menu Item")]
		public event MenuEventHandler MenuClick;
		/// <summary>
		/// Raises MenuClick only when it has subscribers; the sender stays the split button, and
		/// the args carry the clicked item plus this control.
		/// </summary>
		private void c1SplitButton1_DropDownItemClicked(System.Object sender, C1.Win.C1Input.DropDownItemClickedEventArgs e)
		{
			if (MenuClick != null)
			{
				DropDownItemMenuClickedEventArgs args = new DropDownItemMenuClickedEventArgs(e.ClickedItem, this);
				MenuClick.Invoke(sender, args);
			}
		}

		[Browsable(true)]
		[Category("Action")]
		[Description("Invoked when user clicks button")]
		public event EventHandler ButtonClick;
		/// <summary>
		/// Passes the inner button's sender and args through unchanged.
		/// </summary>
		private void c1Button1_Click(System.Object sender, System.EventArgs e)
		{
			if (ButtonClick != null)
			{
				ButtonClick.Invoke(sender, e);
			}
		}

		private CommandBoxStyles _style;
		private FlatStyle _appearance = FlatStyle.Standard;
		private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;

		public AeCommandBox() : base()
		{

			InitializeComponent();
		}
		[DefaultValue(typeof(ContentAlignment), "MiddleCenter"), Description("Returns/Sets the alignment of the caption text."), Category("Appearance")]
		public ContentAlignment TextAlign
		{
			get
			{
				return _textAlign;
			}
			set
			{
				_textAlign = value;
				ApplyStyles();
			}
		}


		[DefaultValue(typeof(CommandBoxStyles), "CommandButton"), Description("Returns/Sets the type actions performed by the button when clicked."), Category("Appearance")]
		public CommandBoxStyles Style
		{
			get
			{
				return _style;
			}
			set
			{
				_style = value;
				ApplyStyles();
			}
		}

		[DefaultValue(typeof(FlatStyle), "Standard"), Description("Returns/sets the appearance to flat, 3D, or popup 3D."), Category("Appearance")]
		public FlatStyle Appearance
		{
			get
			{
				return _appearance;
			}
			set
			{
				_appearance = value;
				ApplyStyles();
			}
		}

		/// <summary>
		/// There is no setter; Content serialization makes the designer write the items into this
		/// existing split-button collection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Returns the Menu object containing a collection of menu items."), Category("Behavior")]
		public C1.Win.C1Input.DropDownItemCollection Menu
		{
			get
			{
				return c1SplitButton1.Items;
			}
		}
		/// <summary>
		/// Both children are docked Fill, so BringToFront puts the shown child on top of the hidden
		/// one.
		/// </summary>
		private void ApplyStyles()
		{
			switch (_style)
			{
				case CommandBoxStyles.CommandButton:


					this.c1Button1.Visible = true;
					this.c1Button1.FlatStyle = _appearance;
					this.c1Button1.TextAlign = _textAlign;
					this.c1SplitButton1.Visible = false;
					this.c1Button1.BringToFront();
					break;
				case CommandBoxStyles.MenuPopup:

					this.c1SplitButton1.Visible = true;
					this.c1SplitButton1.FlatStyle = _appearance;
					this.c1SplitButton1.TextAlign = _textAlign;
					this.c1Button1.Visible = false;
					this.c1SplitButton1.BringToFront();
					break;
				default:
					// The setter has already stored the value, so an out-of-range Style stays in
					// _style after this throws.
					throw new Exception("Invalid Value");
			}
		}
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;

		private C1.Win.C1Input.C1SplitButton c1SplitButton1;
		private C1.Win.C1Input.C1Button c1Button1;

		private void InitializeComponent()
		{
			this.c1SplitButton1 = new C1.Win.C1Input.C1SplitButton();
			this.c1Button1 = new C1.Win.C1Input.C1Button();
			((System.ComponentModel.ISupportInitialize)this.c1SplitButton1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.c1Button1).BeginInit();
			this.SuspendLayout();
			//
			//c1SplitButton1
			//
			this.c1SplitButton1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1SplitButton1.Location = new System.Drawing.Point(0, 0);
			this.c1SplitButton1.Name = "c1SplitButton1";
			this.c1SplitButton1.Size = new System.Drawing.Size(135, 24);
			this.c1SplitButton1.TabIndex = 0;
			this.c1SplitButton1.Text = "AeCommandBox";
			this.c1SplitButton1.UseVisualStyleBackColor = true;
			this.c1SplitButton1.DropDownItemClicked += new C1.Win.C1Input.DropDownItemClickedEventHandler(this.c1SplitButton1_DropDownItemClicked);
			//
			//c1Button1
			//
			this.c1Button1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1Button1.Location = new System.Drawing.Point(0, 0);
			this.c1Button1.Name = "c1Button1";
			this.c1Button1.Size = new System.Drawing.Size(135, 24);
			this.c1Button1.TabIndex = 1;
			this.c1Button1.Text = "AeCommandBox";
			this.c1Button1.UseVisualStyleBackColor = true;
			this.c1Button1.Click += new System.EventHandler(this.c1Button1_Click);
			//
			//AeCommandBox
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.c1Button1);
			this.Controls.Add(this.c1SplitButton1);
			this.Name = "AeCommandBox";
			this.Size = new System.Drawing.Size(135, 24);
			((System.ComponentModel.ISupportInitialize)this.c1SplitButton1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.c1Button1).EndInit();
			this.ResumeLayout(false);

		}
	}
}
