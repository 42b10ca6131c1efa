using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// Navigator control. A tree on the left has return types under Nodes[0] and open clients under
	/// Nodes[1]. The right side shows the selected node's page, the tax form list and two buttons.
	/// Clients, the current client and all events except TaxFormsAdded are static, so every
	/// instance shares them.
	/// </summary>
	public sealed class EE : System.Windows.Forms.UserControl
	{
		#region Form fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel detailPanel;
		private System.Windows.Forms.SplitContainer splitContainer;
		private com.evnodor.studio.main.GF taxForms;

		private A.XD selectAllButton;
		private A.XD addSelectionButton;

		/// <summary>
		/// Keyed by the client's O. A second client with the same O is shown in the tree but not
		/// stored here.
		/// </summary>
		public static Hashtable Clients = new Hashtable();
		private static CN currentClient = null;

		#endregion Form fields

		#region Constructors

		public EE()
		{
			InitializeComponents();
		}

		#endregion Constructors

		#region Form functions

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponents()
		{
			components = new System.ComponentModel.Container();

			// Position matters. Other methods reach these nodes as Nodes[0] (return types) and
			// Nodes[1] (clients) by index, not by name.
			TreeNode analysisNode = new System.Windows.Forms.TreeNode("Analysis");
			TreeNode clientFilesNode = new System.Windows.Forms.TreeNode("Client Files", 1, 1);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EE));

			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.detailPanel = new System.Windows.Forms.Panel();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.selectAllButton = new A.XD();
			this.addSelectionButton = new A.XD();
			this.taxForms = new com.evnodor.studio.main.GF();

			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.imageList;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";

			analysisNode.Name = "node0";
			analysisNode.SelectedImageIndex = 0;
			analysisNode.Text = "Analysis";
			clientFilesNode.ImageIndex = 1;
			clientFilesNode.Name = "clientFiles";
			clientFilesNode.SelectedImageIndex = 1;
			clientFilesNode.Text = "Client Files";

			this.treeView.Nodes.AddRange(new TreeNode[]
			{
				analysisNode,
				clientFilesNode
			});

			this.treeView.SelectedImageIndex = 0;
			this.treeView.Size = new System.Drawing.Size(200, 676);
			this.treeView.TabIndex = 1;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(OnNodeSelected);

			// 
			// imageList
			// 
			this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream"));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// Index order is relied on elsewhere: 2 for return-type nodes, 3 for an inactive
			// client, 4 for the highlighted client.
			this.imageList.Images.SetKeyName(0, "main.gif");
			this.imageList.Images.SetKeyName(1, "clientfiles.gif");
			this.imageList.Images.SetKeyName(2, "taxforms.gif");
			this.imageList.Images.SetKeyName(3, "taxdata.gif");
			this.imageList.Images.SetKeyName(4, "taxdatachanged.gif");
			// 
			// detailPanel
			// 
			this.detailPanel.AutoScroll = true;
			this.detailPanel.BackColor = System.Drawing.Color.LightGray;
			this.detailPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.detailPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.detailPanel.Location = new System.Drawing.Point(0, 0);
			this.detailPanel.Name = "panel1";
			this.detailPanel.Size = new System.Drawing.Size(850, 263);
			this.detailPanel.TabIndex = 2;

			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.IsSplitterFixed = true;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitC";
			//
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.treeView);

			// 
			// splitContainer.Panel2
			//
			this.splitContainer.Panel2.AutoScroll = true;
			this.splitContainer.Panel2.BackColor = System.Drawing.Color.LightGray;
			this.splitContainer.Panel2.Controls.Add(this.addSelectionButton);
			this.splitContainer.Panel2.Controls.Add(this.selectAllButton);
			this.splitContainer.Panel2.Controls.Add(this.taxForms);
			this.splitContainer.Panel2.Controls.Add(this.detailPanel);

			this.splitContainer.Size = new System.Drawing.Size(1051, 676);
			this.splitContainer.SplitterDistance = 200;
			this.splitContainer.SplitterWidth = 1;
			this.splitContainer.TabIndex = 4;

			// 
			// addSelectionButton
			//
			this.addSelectionButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
			this.addSelectionButton.VB = System.Drawing.Color.Black;
			this.addSelectionButton.KC = System.Drawing.Color.Red;
			this.addSelectionButton.WB = System.Drawing.Color.White;
			this.addSelectionButton.Location = new System.Drawing.Point(532, 414);
			this.addSelectionButton.Name = "xD2";
			this.addSelectionButton.Size = new System.Drawing.Size(96, 45);
			this.addSelectionButton.TabIndex = 7;
			this.addSelectionButton.Text = "Add Selection";
			this.addSelectionButton.Click += new System.EventHandler(AddSelectedTaxForms);
			//
			// selectAllButton
			//
			this.selectAllButton.UB = System.Drawing.Color.FromArgb(0, 64, 64);
			this.selectAllButton.VB = System.Drawing.Color.Black;
			this.selectAllButton.KC = System.Drawing.Color.Red;
			this.selectAllButton.WB = System.Drawing.Color.White;
			this.selectAllButton.Location = new System.Drawing.Point(532, 342);
			this.selectAllButton.Name = "xD1";
			this.selectAllButton.Size = new System.Drawing.Size(96, 45);
			this.selectAllButton.TabIndex = 6;
			this.selectAllButton.Text = "Select ALL";
			this.selectAllButton.Click += new System.EventHandler(SelectAllTaxForms);
			//
			// taxForms
			//
			this.taxForms.Location = new System.Drawing.Point(5, 269);
			this.taxForms.Name = "taxForms";
			this.taxForms.Size = new System.Drawing.Size(521, 390);
			this.taxForms.TabIndex = 3;

			// 
			// userControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "TaskNavigator";
			this.Size = new System.Drawing.Size(1051, 676);

			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Form functions

		#region Event stuff

		public static event ZD ClientOpening;
		public static event AE ClientClosing;
		public static event BE ClientRefreshed;
		public static event CE ClientChanged;
		public event DE TaxFormsAdded;

		/// <summary>
		/// Only raises ClientOpening. Registering the client, adding its node and making it current
		/// happen in subscribed AddClientNode handlers.
		/// </summary>
		public static void ActivateClient(CN c)
		{
			if (ClientOpening != null)
			{
				ClientOpening(c);
			}
		}

		/// <summary>
		/// ClientClosing runs while currentClient still refers to the closing client. S() and the
		/// reset follow. Nothing happens when no client is current.
		/// </summary>
		public static void Close()
		{
			if (currentClient != null)
			{
				if (ClientClosing != null)
				{
					ClientClosing(currentClient);
				}
				currentClient.S();
				currentClient = null;
			}
		}

		public static CN Client
		{
			get { return currentClient; }
			set
			{
				// Compared before assigning, so setting the same client raises nothing. Setting
				// null raises ClientChanged(null), which SelectClientNode ignores.
				bool changed = (currentClient != value);
				currentClient = value;
				if (changed)
				{
					if (ClientChanged != null)
					{
						ClientChanged(currentClient);
					}
				}
			}
		}

		public static new void Refresh()
		{
			if (ClientRefreshed != null)
			{
				ClientRefreshed(currentClient);
			}
		}

		/// <summary>
		/// Unlike Close, S() is not called, and ClientClosing is raised even when c is not current.
		/// </summary>
		public static void Remove(CN c)
		{
			if (currentClient == c)
			{
				currentClient = null;
			}
			if (ClientClosing != null)
			{
				ClientClosing(c);
			}
		}

		public delegate void AE(CN sender);

		public enum YD
		{
			A,
			B,
			C
		}

		public delegate void BE(CN sender);
		public delegate void CE(CN sender);

		public delegate void DE(CN sender);

		public delegate void ZD(CN sender);

		/// <summary>
		/// YD.A sets no flag on any return-type page. The buttons stay disabled until a client node
		/// is selected.
		/// </summary>
		public void UpdateClients(YD yD)
		{

			selectAllButton.Enabled = false;
			addSelectionButton.Enabled = false;

			TreeNode returnTypesNode = treeView.Nodes[0];
			TreeNode node1040 = new TreeNode("Individual (1040)", 2, 2);

			WC page1040 = new WC();

			if (yD == YD.B)
			{
				page1040.R = true;
			}
			else if (yD == YD.C)
			{
				page1040.S = true;
			}
			node1040.Tag = page1040;
			returnTypesNode.Nodes.Add(node1040);

			TreeNode node1041 = new TreeNode("Individual (1041)", 2, 2);
			AI page1041 = new AI();

			if (yD == YD.B)
			{
				page1041.R = true;
			}
			else if (yD == YD.C)
			{
				page1041.S = true;
			}
			node1041.Tag = page1041;
			returnTypesNode.Nodes.Add(node1041);

			TreeNode node1065 = new TreeNode("Partnerships (1065)", 2, 2);

			CG page1065 = new CG();
			if (yD == YD.B)
			{
				page1065.U = true;
			}
			else if (yD == YD.C)
			{
				page1065.V = true;
			}
			node1065.Tag = page1065;
			returnTypesNode.Nodes.Add(node1065);

			TreeNode node1120 = new TreeNode("C-Corp (1120)", 2, 2);
			ZC page1120 = new ZC();
			node1120.Tag = page1120;
			returnTypesNode.Nodes.Add(node1120);

			TreeNode node1120S = new TreeNode("S-Corp (1120S)", 2, 2);
			AD page1120S = new AD();

			if (yD == YD.B)
			{
				page1120S.T = true;
			}
			else if (yD == YD.C)
			{
				page1120S.U = true;
			}

			node1120S.Tag = page1120S;
			returnTypesNode.Nodes.Add(node1120S);

			TreeNode clientsNode = treeView.Nodes[1];
			// Hashtable enumeration order is not insertion order, so client nodes may not appear
			// in the order they were opened.
			foreach (Object o in Clients.Values)
			{
				CN cN = o as CN;
				if (cN != null)
				{
					TreeNode clientNode = new TreeNode(cN.O, 3, 3);
					clientNode.Tag = cN;
					clientsNode.Nodes.Add(clientNode);
				}
			}

			treeView.ExpandAll();
			treeView.SelectedNode = node1040;

			// Subscribed only after the tree is filled, so these handlers find the client nodes in
			// place.
			ClientOpening += new ZD(AddClientNode);
			ClientChanged += new CE(SelectClientNode);
			ClientClosing += new AE(RemoveClientNode);

		}

		private void RemoveClientNode(CN c)
		{
			if (c == null)
			{
				return;
			}

			TreeNode tn = null;

			foreach (TreeNode tn2 in this.treeView.Nodes[1].Nodes)
			{
				if ((tn2.Tag as CN) == c)
				{
					// Selection and buttons are cleared before the node is removed, so no handler
					// is left pointing at a removed client.
					treeView.SelectedNode = null;
					selectAllButton.Enabled = false;
					addSelectionButton.Enabled = false;
					tn = tn2;
					break;
				}
			}

			if (tn != null)
			{
				treeView.Nodes[1].Nodes.Remove(tn);
				taxForms.Y = null;
			}
		}

		private void SelectClientNode(CN c)
		{
			if (c == null)
			{
				return;
			}

			TreeNode tn = treeView.SelectedNode;
			if (tn == null)
			{
				return;
			}

			CN client = tn.Tag as CN;
			if (client != null)
			{
				if (client == c)
				{
					return;
				}

				this.selectAllButton.Enabled = true;
				this.addSelectionButton.Enabled = true;
				foreach (TreeNode tn1 in this.treeView.Nodes[1].Nodes)
				{
					if ((tn1.Tag as CN) == c)
					{
						this.treeView.SelectedNode = tn1;
						break;
					}
				}
			}
		}

		private void AddClientNode(CN c)
		{
			if (c == null)
			{
				return;
			}
			else
			{
				// Hashtable.Add throws on a duplicate key.
				if (!Clients.ContainsKey(c.O))
				{
					Clients.Add(c.O, c);
				}
				TreeNode tn = treeView.Nodes[1];

				TreeNode tn1 = new TreeNode(c.O, 3, 3);
				tn1.Tag = c;
				// All client icons are reset to 3 first, so only the new node shows 4.
				foreach (TreeNode tn2 in tn.Nodes)
				{
					tn2.ImageIndex = 3;
					tn2.SelectedImageIndex = 3;
				}
				tn1.ImageIndex = 4;
				tn1.SelectedImageIndex = 4;
				tn.Nodes.Add(tn1);
				// Assigned directly rather than through Client, so ClientChanged is not raised
				// here.
				currentClient = c;
				treeView.ExpandAll();

				taxForms.Y = c;
				selectAllButton.Enabled = true;
				addSelectionButton.Enabled = true;
			}
		}

		private void OnNodeSelected(Object sender, TreeViewEventArgs e)
		{
			TreeNode tn = this.treeView.SelectedNode;

			if (sender == null)
			{
				return;
			}

			CN client = tn.Tag as CN;
			if (client != null)
			{
				QD p = new QD();
				p.M(client);

				detailPanel.Controls.Clear();
				detailPanel.Controls.Add(p);

				foreach (TreeNode tn2 in this.treeView.Nodes[1].Nodes)
				{
					tn2.ImageIndex = 3;
					tn2.SelectedImageIndex = 3;
				}

				tn.ImageIndex = 4;
				tn.SelectedImageIndex = 4;

				// Raises ClientChanged when the client differs from the current one.
				Client = client;

				selectAllButton.Enabled = true;
				addSelectionButton.Enabled = true;
			}
			else
			{
				// Return-type nodes carry their page as the tag. The same instance is shown again
				// on each selection.
				Control control = tn.Tag as System.Windows.Forms.Control;
				if (control != null)
				{
					detailPanel.Controls.Clear();
					detailPanel.Controls.Add(control);
				}
			}
		}

		private void SelectAllTaxForms (object sender, System.EventArgs e)
		{
			// TaxFormsAdded is raised only if the list had at least one form. An empty list raises
			// nothing.
			bool flag = false;

			foreach (ZM zM in this.taxForms.FB)
			{
				EF.LB(Client, zM);
				flag = true;
			}
			if (flag)
			{
				if (this.TaxFormsAdded != null)
				{
					this.TaxFormsAdded(Client);
				}
			}
		}

		private void AddSelectedTaxForms (object sender, System.EventArgs e)
		{
			// Raises TaxFormsAdded even when nothing was added, unlike SelectAllTaxForms.
			EF.MB(Client);
			if (this.TaxFormsAdded != null)
			{
				this.TaxFormsAdded(Client);
			}
		}

		#endregion Event stuff
	}

	/// <summary>
	/// Shortcut Menu Creator dialog.
	/// </summary>
	public sealed class FE : System.Windows.Forms.Form
	{
		#region Form fields

		private System.ComponentModel.IContainer components;
		private VG buttonBar;
		private VC variablesControl;

		#endregion Form fields

		#region Constructors

		public FE()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Form functions

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
 				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonBar = new A.VG();
			this.variablesControl = new com.evnodor.studio.main.VC();

			this.SuspendLayout();
			// 
			// buttonBar
			// 
			this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonBar.Location = new System.Drawing.Point(0, 445);
			this.buttonBar.Name = "xD";
			this.buttonBar.Size = new System.Drawing.Size(519, 46);
			this.buttonBar.TabIndex = 0;
			this.buttonBar.L += new System.EventHandler(SMC_Close);
			// 
			// variablesControl
			// 
			this.variablesControl.Location = new System.Drawing.Point(13, 13);
			this.variablesControl.Name = "variablesControl";
			this.variablesControl.Size = new System.Drawing.Size(499, 424);
			this.variablesControl.TabIndex = 1;
			// 
			// VariableBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519, 491);
			this.Controls.Add(this.variablesControl);
			this.Controls.Add(this.buttonBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "VariableBrowser";
			this.Text = "Shortcut Menu Creator";
			this.ResumeLayout(false);
		}

		#endregion Form functions

		#region Event stuff

		private void SMC_Close(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			variablesControl.Y();
			// Hide keeps the instance and its state for another ShowDialog.
			this.Hide();
		}
		#endregion Event stuff
	}

	/// <summary>
	/// Dialog choosing a count. formName is the form name used in its captions.
	/// </summary>
	public sealed class GE : System.Windows.Forms.Form
	{
		#region Form fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TrackBar countTrackBar;
		private System.Windows.Forms.Panel trackBarPanel;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label infoLaber;
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.Label countLabel;
		string formName;

		#endregion Form fields

		#region Constructors

		public GE(int count, string formName)
		{
			InitializeComponent();
			// Must be within 2..20. TrackBar.Value throws ArgumentOutOfRangeException outside
			// Minimum..Maximum.
			this.countTrackBar.Value = count;
			// Needed because the track bar starts at 2. With count 2 no ValueChanged fires, so the
			// label would otherwise keep "###".
			countLabel.Text = System.Convert.ToString(count);
			this.formName = formName;
		}

		#endregion Constructors

		#region Form functions

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.countTrackBar = new System.Windows.Forms.TrackBar();
			this.trackBarPanel = new System.Windows.Forms.Panel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.infoLaber = new System.Windows.Forms.Label();
			this.promptLabel = new System.Windows.Forms.Label();
			this.countLabel = new System.Windows.Forms.Label();

			((System.ComponentModel.ISupportInitialize)(this.countTrackBar)).BeginInit();
			this.trackBarPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// countTrackBar
			// 
			this.countTrackBar.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.countTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.countTrackBar.Location = new System.Drawing.Point(0, 0);
			this.countTrackBar.Maximum = 20;
			this.countTrackBar.Minimum = 2;
			this.countTrackBar.Name = "TB";
			this.countTrackBar.Size = new System.Drawing.Size(503, 46);
			this.countTrackBar.TabIndex = 1;
			this.countTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.countTrackBar.Value = 2;
			this.countTrackBar.ValueChanged += new System.EventHandler(OnValueChanged);
			// 
			// trackBarPanel
			// 
			this.trackBarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trackBarPanel.Controls.Add(this.countTrackBar);
			this.trackBarPanel.Location = new System.Drawing.Point(12, 63);
			this.trackBarPanel.Name = "P1";
			this.trackBarPanel.Size = new System.Drawing.Size(505, 48);
			this.trackBarPanel.TabIndex = 4;
			// 
			// buttonPanel
			// 
			this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 148);
			this.buttonPanel.Name = "P2";
			this.buttonPanel.Size = new System.Drawing.Size(529, 54);
			this.buttonPanel.TabIndex = 5;

			this.buttonPanel.Paint += new System.Windows.Forms.PaintEventHandler(OnButtonPanelPaint);

			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(423, 19);
			this.cancelButton.Name = "Button2";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(OnCancelClick);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(28, 19);
			this.okButton.Name = "Button1";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "&Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(OnOkClick);
			// 
			// infoLaber
			// 
			this.infoLaber.AutoSize = true;
			this.infoLaber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.infoLaber.Location = new System.Drawing.Point(12, 33);
			this.infoLaber.Name = "infoLaber";

			this.infoLaber.Size = new System.Drawing.Size(225, 16);
			this.infoLaber.TabIndex = 6;

			this.infoLaber.Text = "Select below the number of worksheets to ";
			// 
			// promptLabel
			// 
			this.promptLabel.AutoSize = true;
			this.promptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.promptLabel.Location = new System.Drawing.Point(9, 114);
			this.promptLabel.Name = "SLabel";
			this.promptLabel.Size = new System.Drawing.Size(91, 16);
			this.promptLabel.TabIndex = 7;

			this.promptLabel.Text = "Select number:";
			// 
			// countLabel
			// 
			this.countLabel.AutoSize = true;
			this.countLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.countLabel.Location = new System.Drawing.Point(106, 114);
			this.countLabel.Name = "SLabel2";
			this.countLabel.Size = new System.Drawing.Size(20, 16);
			this.countLabel.TabIndex = 8;

			this.countLabel.Text = "###";
			// 
			// PanelForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(529, 202);
			this.Controls.Add(this.countLabel);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.infoLaber);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.trackBarPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PanelForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Numbers of Worksheets";
			this.TopMost = true;
			this.Load += new System.EventHandler(PF_Load);
			((System.ComponentModel.ISupportInitialize)(this.countTrackBar)).EndInit();
			this.trackBarPanel.ResumeLayout(false);
			this.trackBarPanel.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Form functions

		#region Event stuff

		/// <summary>
		/// Always within 2..20, the track bar's range.
		/// </summary>
		public int WorksheetsCount
		{
			get
			{
				return countTrackBar.Value;
			}
		}

		void OnButtonPanelPaint(object sender, PaintEventArgs pe)
		{
			// Covers the whole of buttonPanel in its own coordinates.
			System.Drawing.Rectangle tR = new System.Drawing.Rectangle(0, 0, buttonPanel.Size.Width, buttonPanel.Size.Height);
			A.IG.C(pe.Graphics, tR);
		}

		void OnOkClick(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// On a modal dialog, setting DialogResult already ends ShowDialog.
			this.Hide();
		}

		void OnCancelClick(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Hide();
		}

		void OnValueChanged(object sender, System.EventArgs e)
		{
			this.countLabel.Text = System.Convert.ToString(countTrackBar.Value);
		}

		void PF_Load(object sender, System.EventArgs e)
		{
			if (HH.A)
			{
				okButton.Text = "Ok (F5)";
				infoLaber.Text = "This Form's Worksheet(s) will be printed with its " + formName;
				promptLabel.Text = "Select the number of forms to print:";
				this.Text = "Numbers of Forms: " + formName;
			}
			else
			{
				cancelButton.Text = "&Cancel";
				infoLaber.Text = "This W-2 Form's Worksheet(s) will be printed with its " + formName + " worksheet.:";
				promptLabel.Text = "Select number:";
				this.Text = "Numbers of Forms: " + formName + ". None w/e Worksheets";
			}
		}

		#endregion Event stuff
	}

}
