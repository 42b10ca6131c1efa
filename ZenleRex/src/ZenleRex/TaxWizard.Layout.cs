namespace ZenleRex
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Crownwood.Magic.Controls;

	/// <summary>
	/// The wizard's layout and saving, which no shipped file holds: the personal page (names,
	/// SIN, birth date, residency, marital status, province), the two spouse pages, the RRSP and
	/// child-care pages the constructor fills, and the closing page. SaveData writes the answers
	/// to the return where LoadAnswers reads them back.
	/// </summary>
	public partial class TaxWizard
	{
		/// <summary>
		/// Index 0 is January, so SelectedIndex + 1 is the month number written to BIRTH. Both
		/// lists must keep the same order.
		/// </summary>
		internal static string[] labelMONTH = new string[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
		internal static string[] labelMONTH_FR = new string[] { "janvier", "février", "mars", "avril", "mai", "juin", "juillet", "août", "septembre", "octobre", "novembre", "décembre" };
		/// <summary>
		/// Province is saved as the item text, so this order affects only what is displayed.
		/// </summary>
		private static string[] PROVINCES = new string[] { "AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT" };

		private void InitializeComponent()
		{
			bool french = ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French;
			this.components = new System.ComponentModel.Container();
			this.wizardControl1 = new WizardControl();
			this.wizardPage1 = new WizardPage();
			this.wizardPage2 = new WizardPage();
			this.wizardPage3 = new WizardPage();
			this.wizardPage4 = new WizardPage();
			this.wizardPage5 = new WizardPage();
			this.wizardPage6 = new WizardPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new ComboBox();
			this.comboBox2 = new ComboBox();
			this.comboBox3 = new ComboBox();
			this.comboBox4 = new ComboBox();
			this.comboBox5 = new ComboBox();
			this.comboBox6 = new ComboBox();
			this.radioButton1 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.checkBox1 = new CheckBox();
			this.checkBox2 = new CheckBox();
			this.wizardControl1.Name = "wizardControl1";
			this.wizardPage1.Name = "wizardPage1";
			this.wizardPage2.Name = "wizardPage2";
			this.wizardPage3.Name = "wizardPage3";
			this.wizardPage4.Name = "wizardPage4";
			this.wizardPage5.Name = "wizardPage5";
			this.wizardPage6.Name = "wizardPage6";
			this.textBox1.Name = "textBox1";
			this.textBox2.Name = "textBox2";
			this.textBox3.Name = "textBox3";
			this.textBox4.Name = "textBox4";
			this.textBox5.Name = "textBox5";
			this.textBox6.Name = "textBox6";
			this.textBox7.Name = "textBox7";
			this.comboBox1.Name = "comboBox1";
			this.comboBox2.Name = "comboBox2";
			this.comboBox3.Name = "comboBox3";
			this.comboBox4.Name = "comboBox4";
			this.comboBox5.Name = "comboBox5";
			this.comboBox6.Name = "comboBox6";
			this.radioButton1.Name = "radioButton1";
			this.radioButton2.Name = "radioButton2";
			this.checkBox1.Name = "checkBox1";
			this.checkBox2.Name = "checkBox2";

			this.wizardPage1.Title = french ? "Renseignements personnels" : "Personal information";
			this.textBox1.Width = this.textBox2.Width = this.textBox7.Width = 200;
			this.textBox3.MaxLength = this.textBox4.MaxLength = this.textBox5.MaxLength = 3;
			this.textBox3.Width = this.textBox4.Width = this.textBox5.Width = 40;
			this.textBox6.MaxLength = 4;
			this.textBox6.Width = 48;
			this.comboBox1.Width = 160;
			this.radioButton1.Width = this.radioButton2.Width = 60;
			AddRow(wizardPage1, french ? "Nom" : "Last name", 16, this.textBox1);
			AddRow(wizardPage1, french ? "Prénom" : "First name", 44, this.textBox2);
			AddRow(wizardPage1, french ? "NAS" : "SIN", 72, this.textBox3, this.textBox4, this.textBox5);
			AddRow(wizardPage1, french ? "Date de naissance" : "Date of birth", 100, this.textBox6, this.comboBox2, this.comboBox3);
			AddRow(wizardPage1, french ? "État civil" : "Marital status", 128, this.comboBox1);
			AddRow(wizardPage1, french ? "Province" : "Province", 156, this.comboBox5);
			AddRow(wizardPage1, french ? "Tél. au travail" : "Work phone", 184, this.textBox7);
			AddRow(wizardPage1, french ? "Résident du Canada" : "Resident of Canada", 212, this.radioButton1, this.radioButton2);
			this.comboBox2.Items.AddRange(french ? labelMONTH_FR : labelMONTH);
			for (int day = 1; day <= 31; day++)
				this.comboBox3.Items.Add(day.ToString());
			this.comboBox1.Items.AddRange(french
				? new object[] { "Marié", "Conjoint de fait", "Veuf", "Divorcé", "Séparé", "Célibataire" }
				: new object[] { "Married", "Living common-law", "Widowed", "Divorced", "Separated", "Single" });
			this.comboBox5.Items.AddRange(PROVINCES);
			this.comboBox1.DropDownStyle = this.comboBox2.DropDownStyle = this.comboBox3.DropDownStyle = this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.radioButton1.Text = french ? "Oui" : "Yes";
			this.radioButton2.Text = french ? "Non" : "No";

			this.wizardPage2.Title = french ? "Votre conjoint" : "Your spouse";
			this.checkBox1.Text = french ? "Préparer aussi la déclaration de mon conjoint" : "Also prepare my spouse's return";
			this.checkBox1.Location = new Point(16, 16);
			this.checkBox1.Width = 400;
			this.wizardPage2.Controls.Add(this.checkBox1);
			this.wizardPage3.Title = french ? "Déclaration du conjoint" : "Spouse's return";
			this.wizardPage4.Title = "RRSP";
			this.wizardPage5.Title = french ? "Frais de garde d'enfants" : "Child care";
			this.wizardPage6.Title = french ? "Terminé" : "Done";

			this.wizardControl1.Dock = DockStyle.Fill;
			this.wizardControl1.WizardPages.AddRange(new WizardPage[] { wizardPage1, wizardPage2, wizardPage3, wizardPage4, wizardPage5, wizardPage6 });
			this.wizardControl1.NextClick += new CancelEventHandler(this.OnNextClick);
			this.wizardControl1.BackClick += new CancelEventHandler(this.OnBackClick);
			this.wizardControl1.FinishClick += new EventHandler(this.OnFinish);
			this.wizardControl1.CancelClick += new EventHandler(this.OnCancelClick);
			this.wizardControl1.WizardPageEnter += new WizardControl.WizardPageHandler(this.OnPageEnter);

			foreach (Control c in new Control[] { textBox1, textBox2, textBox3, textBox6 })
				c.TextChanged += new EventHandler(this.textBox_TextChanged);
			foreach (ComboBox c in new ComboBox[] { comboBox1, comboBox2, comboBox3 })
				c.SelectedIndexChanged += new EventHandler(this.textBox_TextChanged);
			this.radioButton1.CheckedChanged += new EventHandler(this.textBox_TextChanged);
			this.radioButton2.CheckedChanged += new EventHandler(this.textBox_TextChanged);
			this.Load += new EventHandler(this.LoadAnswers);

			this.ClientSize = new Size(640, 480);
			this.Controls.Add(this.wizardControl1);
			this.Text = french ? "Assistant d'impôt" : "Tax wizard";
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private static void AddRow(Control page, string caption, int y, params Control[] fields)
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(16, y + 3);
			label.Size = new Size(140, 20);
			page.Controls.Add(label);
			int x = 160;
			foreach (Control field in fields)
			{
				field.Location = new Point(x, y);
				page.Controls.Add(field);
				// Fields run left to right with an 8-pixel gap, e.g. the three 40-wide SIN boxes
				// sit at x 160, 208 and 256.
				x += field.Width + 8;
			}
		}

		/// <summary>
		/// The personal page opens Next once its answers pass TextValuesChanged; the pages after it
		/// keep Next open, and the closing page opens Finish instead. The child-care page reads the
		/// return when it is entered and writes its children back at Finish.
		/// </summary>
		private void OnPageEnter(WizardPage page, WizardControl wc)
		{
			if (page == wizardPage1)
			{
				TextValuesChanged();
			}
			else if (page == wizardPage5)
			{
				((ChildCare)wizardPage5.Controls[0]).Init();
				wizardControl1.EnableNextButton = WizardControl.Status.Yes;
			}
			else if (page == wizardPage6)
			{
				wizardControl1.EnableNextButton = WizardControl.Status.No;
				wizardControl1.EnableFinishButton = WizardControl.Status.Yes;
			}
			else
			{
				wizardControl1.EnableNextButton = WizardControl.Status.Yes;
			}
		}

		private void OnFinish(object sender, EventArgs e)
		{
			((ChildCare)wizardPage5.Controls[0]).CommitChanges();
			// SaveData never reads its CancelEventArgs, so a fresh one only fits the signature.
			SaveData(sender, new CancelEventArgs());
			OkButtonClick(sender, e);
		}

		/// <summary>
		/// Writes the personal page's answers to the return: the SIN only when its three boxes hold
		/// nine digits, the birth date (yyyymmdd) only when year, month and day are all given.
		/// </summary>
		private void SaveData(object sender, CancelEventArgs e)
		{
			string table = TaxEngine.Constants.TABLE_T1GENERALINFO;
			taxEngineManager.SetData(table, "LastName", textBox1.Text);
			taxEngineManager.SetData(table, "FirstName", textBox2.Text);
			taxEngineManager.SetData(table, "WTELE", textBox7.Text);
			string sin = textBox3.Text + textBox4.Text + textBox5.Text;
			int id;
			// Any nine digits fit an Int32, and a leading zero is lost, e.g. "046454286" becomes
			// 46454286. TryParse also accepts a sign or surrounding spaces within the nine
			// characters.
			if (sin.Length == 9 && int.TryParse(sin, out id))
				taxEngineManager.SIN = id;
			if (textBox6.Text.Length == 4 && comboBox2.SelectedIndex != -1 && comboBox3.SelectedIndex != -1)
				taxEngineManager.SetData(table, "BIRTH", textBox6.Text + (comboBox2.SelectedIndex + 1).ToString("00") + (comboBox3.SelectedIndex + 1).ToString("00"));
			if (radioButton1.Checked || radioButton2.Checked)
				taxEngineManager.SetData(table, "RESCD", radioButton1.Checked ? "1" : "2");
			if (comboBox1.SelectedIndex != -1)
				taxEngineManager.SetData(table, "MaritalStatus", (comboBox1.SelectedIndex + 1).ToString("00"));
			taxEngineManager.SetData(table, "SPOUSE", checkBox1.Checked ? "1" : "2");
			if (comboBox5.SelectedIndex != -1)
				taxEngineManager.SetData(table, "Province", comboBox5.SelectedItem);
		}
	}
}
