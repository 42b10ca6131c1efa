using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The variable list of the Shortcut Menu Creator (FE): the variables the shortcut menu offers,
	/// one a line; Enter in the box adds the one typed, Delete removes the one chosen. Y keeps the
	/// list in the user's settings, where the next creator reads it. Written from its caller.
	/// </summary>
	public sealed class VC : UserControl
	{
		private const string Setting = "ShortcutMenu";
		private readonly TextBox entry = new TextBox();
		private readonly ListBox variables = new ListBox();

		public VC()
		{
			this.entry.Dock = DockStyle.Top;
			this.entry.KeyDown += new KeyEventHandler(this.EntryKeyDown);
			this.variables.Dock = DockStyle.Fill;
			this.variables.IntegralHeight = false;
			this.variables.KeyDown += new KeyEventHandler(this.VariablesKeyDown);
			this.Controls.Add(this.variables);
			this.Controls.Add(this.entry);
			foreach (string name in ApplicationStorage.GetProperty(Setting).Split(';'))
			{
				if (name.Length != 0)
				{
					this.variables.Items.Add(name);
				}
			}
		}

		public void Y()
		{
			string[] names = new string[this.variables.Items.Count];
			this.variables.Items.CopyTo(names, 0);
			ApplicationStorage.N(Setting, string.Join(";", names));
		}

		private void EntryKeyDown(object sender, KeyEventArgs e)
		{
			string name = this.entry.Text.Trim();
			if (e.KeyCode == Keys.Enter && name.Length != 0 && name.IndexOf(';') < 0 && !this.variables.Items.Contains(name))
			{
				this.variables.Items.Add(name);
				this.entry.Clear();
			}
		}

		private void VariablesKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && this.variables.SelectedIndex != -1)
			{
				this.variables.Items.RemoveAt(this.variables.SelectedIndex);
			}
		}
	}
}
