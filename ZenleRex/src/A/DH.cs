/*
 * A borderless RichTextBox that fills the whole control. C clears it and rebuilds a formatted
 * text: a 13-point bold blue heading, then 10-point black body text in regular, italic or bold
 * runs. Which text set is used depends on whether JE.C equals HUB.B, and both sets include ZUB.C.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public sealed class DH : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RichTextBox textBox;

		private System.ComponentModel.Container components = null;

		public DH()
		{
			InitializeComponent();
		}

		/// <summary>
		/// After Clear the caret is at the start. Each SelectedText assignment inserts at the caret
		/// using the SelectionColor and SelectionFont set just before it, and moves the caret
		/// forward. This is why each font must be set ahead of the text it styles.
		/// </summary>
		public void C() 
		{
			this.textBox.Clear();

			if (JE.C == HUB.B) 
			{
				this.textBox.SelectionColor = System.Drawing.Color.Blue;
				this.textBox.SelectionFont = new Font(IK.B(30615), 13.0F, System.Drawing.FontStyle.Bold);
				this.textBox.SelectedText = IK.B(197319);
				// Black set once here stays in effect for every later run in this branch.
				this.textBox.SelectionColor = System.Drawing.Color.Black;
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(197469);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				this.textBox.SelectedText = IK.B(198223);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				// Two inserts in a row share the regular font, because nothing changes the
				// selection formatting between them.
				this.textBox.SelectedText = IK.B(198371);
				this.textBox.SelectedText = IK.B(198396);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				this.textBox.SelectedText = IK.B(199088);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(199171);
				this.textBox.SelectedText = IK.B(199246);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				this.textBox.SelectedText = IK.B(199088);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				// ZUB.C is placed between two fixed strings in one insert, so all of it takes the
				// regular font.
				this.textBox.SelectedText = IK.B(199762) + ZUB.C + IK.B(199769);
				this.textBox.SelectedText = IK.B(199830);
			} 
			else 
			{
				this.textBox.SelectionColor = System.Drawing.Color.Blue;
				this.textBox.SelectionFont = new Font(IK.B(30615), 13.0F, System.Drawing.FontStyle.Bold);
				this.textBox.SelectedText = IK.B(200208);
				this.textBox.SelectionColor = System.Drawing.Color.Black;
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(200323);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				this.textBox.SelectedText = IK.B(200895);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(200968);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				this.textBox.SelectedText = IK.B(201003);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(201038);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				this.textBox.SelectedText = IK.B(201734);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(201799);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Bold);
				this.textBox.SelectedText = IK.B(201846);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(201861);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Italic);
				// Here ZUB.C starts an italic run, unlike the other branch.
				this.textBox.SelectedText = ZUB.C + IK.B(202267);
				this.textBox.SelectionFont = new Font(IK.B(30615), 10.0F, System.Drawing.FontStyle.Regular);
				this.textBox.SelectedText = IK.B(202334);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() 
		{
			this.textBox = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = IK.B(78146);
			this.textBox.Size = new System.Drawing.Size(915, 335);
			this.textBox.TabIndex = 4;
			this.textBox.Text = "";
			// 
			// DH
			// 
			this.ClientSize = new System.Drawing.Size(915, 335);
			this.Controls.Add(this.textBox);
			this.Name = IK.B(202630);
			this.Text = IK.B(202630);
			this.ResumeLayout(false);
		}
	}
}
