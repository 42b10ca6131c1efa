using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenleRex
{
	public class MyPrintPreviewDialog : global::System.Windows.Forms.PrintPreviewDialog
	{
		private global::System.Windows.Forms.ToolStripButton printButton;

		public MyPrintPreviewDialog()
		{
            global::System.Type previewDialogType = typeof(global::System.Windows.Forms.PrintPreviewDialog);

            // Get FieldInfo objects to access non-public fields of type PrintPreviewDialog.
            global::System.Reflection.FieldInfo toolBarInfo = previewDialogType.GetField("printToolBar", BindingFlags.NonPublic | BindingFlags.Instance);
            // These private field names belong to .NET's PrintPreviewDialog; Mono's has neither,
            // and there the built-in print button stays.
            global::System.Reflection.FieldInfo printButtonInfo =
            previewDialogType.GetField("printButton", BindingFlags.NonPublic | BindingFlags.Instance);

            // Get the tool strip control fields non-public controls.
            global::System.Windows.Forms.ToolStrip toolStrip = (global::System.Windows.Forms.ToolStrip)toolBarInfo?.GetValue(this);
            global::System.Windows.Forms.ToolStripButton printButton = (global::System.Windows.Forms.ToolStripButton)printButtonInfo?.GetValue(this);

            // Hides only the built-in print button; the rest of the preview toolbar stays.
            if (printButton != null) printButton.Visible = false;
		}

		void HandleToolbarItemClicked(object sender,ToolStripItemClickedEventArgs args)
		{
			if(args.ClickedItem == printButton)
			{
				PrintDialog printDialog	 = new PrintDialog();
				// Sharing the document lets the printer chosen in the dialog apply to Print below.
				printDialog.Document	 = Document;

				if(printDialog.ShowDialog() == DialogResult.OK)
					Document.Print();
			}
		}
	}
}
