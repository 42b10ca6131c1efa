namespace ZenleRex
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The layout the program's small dialogs share: a caption beside each box (the child-care
	/// page's entry dialogs), and OK/Cancel at the bottom right.
	/// </summary>
	internal static class DialogLayout
	{
		internal static void AddRow(Form form, string caption, TextBox box, int y)
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(12, y + 3);
			label.Size = new Size(90, 20);
			box.Location = new Point(108, y);
			box.Size = new Size(174, 20);
			form.Controls.Add(label);
			form.Controls.Add(box);
		}

		/// <summary>
		/// OK and Cancel at y, OK at x; the dialog gets the given client size.
		/// </summary>
		internal static void AddOkCancel(Form form, bool french, int x, int y, Size clientSize)
		{
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(x, y);
			cancel.Text = french ? "Annuler" : "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(x + 81, y);
			form.Controls.Add(ok);
			form.Controls.Add(cancel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ClientSize = clientSize;
		}
	}
}
