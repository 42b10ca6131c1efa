using System;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// One netfile prompt bound to its engine column: ticked, the column holds the prompt's
	/// value; filing goes on only when every prompt is ticked. The MB40 prompt has its own
	/// control (NetfileMB40PromptCtrl).
	/// </summary>
	public class NetfilePromptCtrl : Panel, NetfilePromptInt
	{
		private TaxEngineManager taxEng;
		private string tabName, colName;
		private int val;
		private GroupBox groupBox1;
		private CheckBox chkPrompt;

		public delegate void ProcessCheckedEventHandler(object sender);
		public event ProcessCheckedEventHandler ProcessChecked;

		public NetfilePromptCtrl(TaxEngineManager taxEngine, string tab, string col, int value)
		{
			taxEng = taxEngine;
			tabName = tab;
			colName = col;
			val = value;

			groupBox1 = new GroupBox();
			chkPrompt = new CheckBox();
			groupBox1.Location = new Point(8, 8);
			groupBox1.Size = new Size(592, 72);
			chkPrompt.Location = new Point(8, 16);
			chkPrompt.Size = new Size(576, 48);
			chkPrompt.ForeColor = Color.Blue;
			groupBox1.Controls.Add(chkPrompt);
			BackColor = SystemColors.Window;
			Size = new Size(608, 86);
			Controls.Add(groupBox1);

			chkPrompt.Checked = taxEng.GetNumber(tabName, colName) == val;
			chkPrompt.CheckedChanged += new EventHandler(OnCheckedChanged);
		}

		public string LabelText
		{
			set { chkPrompt.Text = value; }
		}

		public bool CanContinue()
		{
			return chkPrompt.Checked;
		}

		private void OnCheckedChanged(object sender, EventArgs e)
		{
			taxEng.SetData(tabName, colName, 0, chkPrompt.Checked ? val : 0);
			if (ProcessChecked != null)
				ProcessChecked(this);
		}
	}
}
