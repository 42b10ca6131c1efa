/*
 * Shows a print preview dialog with its built-in print button hidden, reached through the base
 * dialog's private fields by reflection.
 */
namespace ZenleRex.PrintTaxes {
	public sealed class TaxPrintPreviewDialog : System.Windows.Forms.PrintPreviewDialog {
		public TaxPrintPreviewDialog() {
			System.Type previewType = typeof(System.Windows.Forms.PrintPreviewDialog);
			// GetField returns null when no private instance field has the given name, so the
			// GetValue calls below would then throw.
			System.Reflection.FieldInfo toolStripField = previewType.GetField(A.IK.B(84640), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			System.Reflection.FieldInfo printButtonField = previewType.GetField(A.IK.B(84661), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			_ = (System.Windows.Forms.ToolStrip)toolStripField.GetValue((object)this);
			System.Windows.Forms.ToolStripButton printButton = (System.Windows.Forms.ToolStripButton)printButtonField.GetValue((object)this);
			// Hiding the button leaves it on the toolbar.
			printButton.Visible = false;
		}
	}
}
