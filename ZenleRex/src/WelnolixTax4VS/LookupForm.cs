/*
 * Shows a fixed list of status strings in a tool window and preselects the entry matching the
 * value ME returns for the form's key pair and Subscript. On OK it writes the chosen item, or an
 * empty string, back through VD and then hides. The memTable flag picks one of two fourteen-entry
 * lists. ConvertToStaterName translates the stored value into that list's form so the preselection
 * can find it, and callers can read SelectedStatus after the form hides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using A;

namespace WelnolixTax4VS
{
	/// <summary>
	/// Summary description for LookupForm.
	/// </summary>
	public sealed class LookupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fourteen entries. Positions 0 to 3, 9 and 10 differ from MemberStatuses, and the other
		/// eight positions hold identical entries; ConvertToStaterName relies on this layout.
		/// </summary>
		private static object[] Statuses = new object[] { IK.B(63703), IK.B(63801), IK.B(63885), IK.B(63939), IK.B(64001), IK.B(32598), IK.B(64014),
														  IK.B(64031), IK.B(63614), IK.B(63629), IK.B(64056), IK.B(64150), IK.B(64161), IK.B(80839) };
		/// <summary>
		/// Parallel to Statuses: each differing entry here pairs with the Statuses entry at the
		/// same index.
		/// </summary>
		private static object[] MemberStatuses = new object[] { IK.B(63754), IK.B(63842), IK.B(63908), IK.B(63966), IK.B(64001), IK.B(32598), IK.B(64014),
																IK.B(64031), IK.B(63614), IK.B(63662), IK.B(64099), IK.B(64150), IK.B(64161), IK.B(80839) };
		private ZUB Tax;
		private int Subscript;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.GroupBox grpListBoxes;
		private System.Windows.Forms.ListBox lsbLookupItems;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LookupForm(ZUB Tax, int subscript, bool memTable)
		{
			this.Tax = Tax;
			this.Subscript = subscript;

			// Required for Windows Form Designer support
			InitializeComponent();
			//Get current value, if not empty, then select that one
			string state = this.Tax.ME( IK.B(32814), IK.B(3584), Subscript );
			if ( !memTable )
			{
				this.Text = "State File Status Lookup";
				lsbLookupItems.Items.AddRange( LookupForm.Statuses );

			}
			else
			{
				this.Text = "Member State File Status Lookup";
				lsbLookupItems.Items.AddRange( LookupForm.MemberStatuses );
			}

			// The list must already be filled at this point. If the converted value is not among
			// the items, IndexOf returns -1, and that leaves nothing selected.
			if ( state.Length != 0 )
			{
				this.lsbLookupItems.SelectedIndex = this.lsbLookupItems.Items.IndexOf( this.ConvertToStaterName( state, memTable ) );
			}
		}

		#region Private Methods

		/// <summary>
		/// Maps a stored value into the form of the list being shown. With memTable false, a
		/// member-list value becomes the Statuses entry at the same index; with memTable true, the
		/// mapping runs the other way. Example: IK.B(63754) with memTable false returns
		/// IK.B(63703), which is Statuses index 0. Values shared by both lists, or matching no
		/// pair, come back unchanged.
		/// </summary>
		private string ConvertToStaterName( string memStatus, bool memTable )
		{
			if ( !memTable )
			{
				if ( memStatus == IK.B(63662) )
					return IK.B(63629);
				if ( memStatus == IK.B(63754) )
					return IK.B(63703);
				if ( memStatus == IK.B(63842) )
					return IK.B(63801);
				if ( memStatus == IK.B(63908) )
					return IK.B(63885);
				if ( memStatus == IK.B(63966) )
					return IK.B(63939);
				if ( memStatus == IK.B(64099) )
					return IK.B(64056);
			}
			else
			{
				if ( memStatus == IK.B(63629) )
					return IK.B(63662);
				if ( memStatus == IK.B(63703) )
					return IK.B(63754);
				if ( memStatus == IK.B(63801) )
					return IK.B(63842);
				if ( memStatus == IK.B(63885) )
					return IK.B(63908);
				if ( memStatus == IK.B(63939) )
					return IK.B(63966);
				if ( memStatus == IK.B(64056) )
					return IK.B(64099);
			}
			return memStatus;
		}
		#endregion

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void  Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( this.components != null )
				{
					this.components.Dispose();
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
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.grpListBoxes = new System.Windows.Forms.GroupBox();
			this.lsbLookupItems = new System.Windows.Forms.ListBox();
			this.pnlButtons.SuspendLayout();
			this.grpListBoxes.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(120, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.Color.SkyBlue;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlButtons.Controls.Add( this.btnOK );
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 312);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(346, 48);
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Paint += new System.Windows.Forms.PaintEventHandler( this.pnlButtons_Paint );
			// 
			// grpListBoxes
			// 
			this.grpListBoxes.Controls.Add( this.lsbLookupItems );
			this.grpListBoxes.Location = new System.Drawing.Point(24, 16);
			this.grpListBoxes.Name = "grpListBoxes";
			this.grpListBoxes.Size = new System.Drawing.Size(296, 280);
			this.grpListBoxes.TabIndex = 3;
			this.grpListBoxes.TabStop = false;
			// 
			// lsbLookupItems
			// 
			this.lsbLookupItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsbLookupItems.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.lsbLookupItems.ItemHeight = 16;
			this.lsbLookupItems.Location = new System.Drawing.Point(3, 16);
			this.lsbLookupItems.Name = "lsbLookupItems";
			this.lsbLookupItems.Size = new System.Drawing.Size(290, 260);
			this.lsbLookupItems.TabIndex = 0;
			// 
			// LookupForm_Status
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(346, 360);
			this.Controls.Add( this.grpListBoxes );
			this.Controls.Add( this.pnlButtons );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "LookupForm_Status";
			this.ShowInTaskbar = false;
			this.Text = "Status Lookup";
			this.TopMost = true;
			this.pnlButtons.ResumeLayout( false );
			this.grpListBoxes.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		public string SelectedStatus
		{
			get
			{
				// With nothing selected this returns the fixed IK.B(20521) and skips BC.
				if ( this.lsbLookupItems.SelectedIndex == -1 )
				{
					return IK.B(20521);
				}
				return this.Tax.BC( this.lsbLookupItems.SelectedItem.ToString() );
			}
		}

		private void btnOK_Click( object sender, System.EventArgs e )
		{
			if ( this.lsbLookupItems.SelectedIndex == -1 )
			{
				// No item is selected, so save this value as null
				this.Tax.VD( IK.B(32814), IK.B(3584), this.Subscript, "" );
			}
			else
			{
				// Stores the list item itself, not the BC result that SelectedStatus returns.
				this.Tax.VD( IK.B(32814), IK.B(3584), this.Subscript, this.lsbLookupItems.SelectedItem );
			}
			// Hide rather than Close keeps the form undisposed, so the caller can still read
			// SelectedStatus afterwards.
			this.Hide();
		}

		private void pnlButtons_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			// The rectangle spans the whole panel from its top-left corner, using the panel's size
			// at each paint.
			Rectangle rBorder = new Rectangle( 0, 0, pnlButtons.Size.Width, pnlButtons.Size.Height );
			IG.C( e.Graphics, rBorder );
		}
	}
}
