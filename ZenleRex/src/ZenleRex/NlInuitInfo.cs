/*
 * Fills a borderless, docked rich text box with formatted instructions for completing the forms.
 * The text is in French when the language setting is French and in English otherwise. ShowInfo
 * clears the box, then builds the text as a series of runs. Before each run it sets SelectionColor
 * and SelectionFont, and then assigns SelectedText. Each assignment inserts at the caret and
 * leaves the caret after the new text, so every run is appended with the formatting set just
 * before it. The tax year comes from TaxEngineManager.TAX_YEARST.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Information panel on how to proceed via forms completion.
	/// </summary>
	public class NlInuitInfo : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RichTextBox richTextBox2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NlInuitInfo()
		{
			InitializeComponent();
		}

		public void ShowInfo()
		{
			// Clearing first means each call rebuilds the whole text instead of adding to earlier
			// output, and it puts the caret at the start for the first insert.
			richTextBox2.Clear();
			 
			// Only the French value selects this branch; any other language value, English
			// included, takes the else branch.
			if(ZenleRex.taxFormLanguage == global::ZenleRex.Graphics.TaxFormLanguage.French)
			{
				// Color and font set here stay in effect for every later insert until they are
				// changed, so the heading comes out blue and 13pt bold.
				richTextBox2.SelectionColor = Color.Blue;
				richTextBox2.SelectionFont = new Font("Verdana",13,FontStyle.Bold);
				richTextBox2.SelectedText = " Pour procéder via les formulaires :";
				// Black is set once and lasts for the rest of the branch, because no later line
				// changes the color.
				richTextBox2.SelectionColor = Color.Black;
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular); 
				richTextBox2.SelectedText ="\n\n\t 1) Remplir les formulaires T1 de gauche à droite ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				richTextBox2.SelectedText ="\n\t    en vérifiant l'attribution des valeurs à chaque sortie de case";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = "\n\n\t 2) Si vous considèrez que des valeurs ont été occultées  ";
				// No font change comes before this run, so it keeps the regular 10pt font set for
				// the previous line.
				richTextBox2.SelectedText = "\n\t       vous pouvez nous indiquer une improbable étrangeté.";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				// The italic font here applies only to the lone line break inserted next, and
				// regular is restored right after it.
				richTextBox2.SelectedText = "\n";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = "\n\t 3) Pour toute question non résolue,";
				richTextBox2.SelectedText = " vous pouvez consulter le :  ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				richTextBox2.SelectedText = "\n";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				// The guide title takes its year from TaxEngineManager.TAX_YEARST, so it follows
				// that value without any edit to this text.
				richTextBox2.SelectedText = "\t       Guide d'impôt T1 - " + TaxEngineManager.TAX_YEARST + " ";
				richTextBox2.SelectedText = "  disponible en ligne à l'adresse :";
			}
			else
			{
				// Follows the same order as the French branch, but more fragments get their own
				// style, such as the bold guide name and the italic year.
				richTextBox2.SelectionColor = Color.Blue;
				richTextBox2.SelectionFont = new Font("Verdana",13,FontStyle.Bold);
				richTextBox2.SelectedText = " To proceed via forms completion :";
				richTextBox2.SelectionColor = Color.Black;
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText ="\n\n\t 1) Fill the forms T1 from left to right ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				richTextBox2.SelectedText ="\n\t    watching waiting values appropriations at each leave of each field.";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = "\n\n\t 2) If you consider ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				richTextBox2.SelectedText = "some altered values";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = " were not mentioned  \n\t       you might request having a brief inexplicable phenomenon.";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				richTextBox2.SelectedText = "\n\n\t 3) For questions unsolved, you might want consult";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = "\n\t       the :  ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Bold);
				richTextBox2.SelectedText = " T1 Guide";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = " FAQ - ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Italic);
				// The year is inserted in italic and is set off from the regular text around it by
				// the font changes before and after.
				richTextBox2.SelectedText = TaxEngineManager.TAX_YEARST + " ";
				richTextBox2.SelectionFont = new Font("Verdana",10,FontStyle.Regular);
				richTextBox2.SelectedText = " that you might find online at :";
			}
		}

		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the designer component container is released as well; when
			// it is false, only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is called in both cases so that the control's own handle and child
			// controls are released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// richTextBox2
			// 
			this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox2.Location = new System.Drawing.Point(0, 0);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.Size = new System.Drawing.Size(915, 335);
			this.richTextBox2.TabIndex = 4;
			this.richTextBox2.Text = "";
			// 
			// NlInuitInfo
			// 
			this.ClientSize = new System.Drawing.Size(915, 335);
			this.Controls.Add(this.richTextBox2);
			this.Name = "NlInuitInfo";
			this.Text = "NlInuitInfo";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
