using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The OK/Cancel bar of this version's dialogs: the program's ZenleRex.OkCancel under this
	/// version's names (L its OK click, M its Cancel click; K set hides Cancel). Written from its
	/// callers because OkCancel's file waits for the main window; once that builds, VG can derive
	/// from OkCancel instead. As there, a click with no handler sets the form's result and hides it.
	/// </summary>
	public sealed class VG : UserControl
	{
		private Button okButton = new Button();
		private Button cancelButton = new Button();
		private bool okHandled;
		private bool cancelHandled;

		public VG()
		{
			this.okButton.Name = "btnOK";
			this.okButton.Text = "OK";
			this.okButton.Location = new Point(31, 9);
			this.okButton.Anchor = AnchorStyles.Left;
			this.okButton.Click += new EventHandler(this.OkClick);
			this.cancelButton.Name = "btnCancel";
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Location = new Point(352, 9);
			this.cancelButton.Anchor = AnchorStyles.Right;
			this.cancelButton.Click += new EventHandler(this.CancelClick);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Size = new Size(455, 46);
		}

		public event EventHandler L
		{
			add { this.okButton.Click += value; this.okHandled = true; }
			remove { this.okButton.Click -= value; }
		}

		public event EventHandler M
		{
			add { this.cancelButton.Click += value; this.cancelHandled = true; }
			remove { this.cancelButton.Click -= value; }
		}

		public bool K
		{
			set { this.cancelButton.Visible = !value; }
		}

		private void OkClick(object sender, EventArgs e)
		{
			this.Close(DialogResult.OK, this.okHandled);
		}

		private void CancelClick(object sender, EventArgs e)
		{
			this.Close(DialogResult.Cancel, this.cancelHandled);
		}

		private void Close(DialogResult result, bool handled)
		{
			Form form = this.Parent as Form;
			if (form != null)
			{
				form.DialogResult = result;
				if (!handled)
				{
					form.Hide();
				}
			}
		}
	}
}
