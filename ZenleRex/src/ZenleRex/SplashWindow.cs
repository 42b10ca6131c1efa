/*
 * Shows a borderless, topmost splash form and fades it out on a worker thread. Show in the
 * constructor raises Load, whose handler starts fadeWin. That thread waits, lowers Opacity in
 * steps through the fadeOpacity field and BeginInvoke, then closes the form.
 */
namespace ZenleRex {
  using A=global::A.cd1513f1cf64ea6130e36d6f37e4ff492;
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using global::ZenleRex.TaxEngine;
  using TaxFormGraphics;

  public class SplashWindow : System.Windows.Forms.Form {
    private System.Threading.ManualResetEvent exitEvent;
    private double fadeOpacity;
    private System.Windows.Forms.Label year;
    private System.Windows.Forms.PictureBox logo;
    private System.Windows.Forms.Label bestTax;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public SplashWindow() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Show raises Load, so the fade starts as soon as the form is constructed.
      Show();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if( components != null )
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashWindow));
      this.year = new System.Windows.Forms.Label();
      this.logo = new System.Windows.Forms.PictureBox();
      this.bestTax = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // year
      // 
      this.year.BackColor = System.Drawing.Color.Transparent;
      this.year.Font = new System.Drawing.Font(A.c63b63ed8e67b13918f611d6b38bb55c1(285), 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.year.ForeColor = System.Drawing.Color.MediumBlue;
      this.year.Location = new System.Drawing.Point(48, 40);
      this.year.Name = "year";
      this.year.Size = new System.Drawing.Size(504, 72);
      this.year.TabIndex = 1;
      this.year.Text = A.c63b63ed8e67b13918f611d6b38bb55c1(290)+TaxEngineManager.TAX_YEARST;
      // 
      // logo
      // 
      this.logo.BackColor = System.Drawing.Color.Transparent;
      this.logo.ForeColor = System.Drawing.SystemColors.Window;
      this.logo.Image = ((System.Drawing.Image)(resources.GetObject(A.c63b63ed8e67b13918f611d6b38bb55c1(375))));
      this.logo.Location = new System.Drawing.Point(144, 120);
      this.logo.Name = A.c63b63ed8e67b13918f611d6b38bb55c1(380);
      this.logo.Size = new System.Drawing.Size(264, 144);
      this.logo.TabIndex = 0;
      this.logo.TabStop = false;
      this.logo.Click += new EventHandler(Logo_Clicked);
      // 
      // bestTax
      // 
      this.bestTax.BackColor = System.Drawing.Color.Transparent;
      this.bestTax.Font = new System.Drawing.Font(A.c63b63ed8e67b13918f611d6b38bb55c1(281), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.bestTax.ForeColor = System.Drawing.Color.MediumBlue;
      this.bestTax.Location = new System.Drawing.Point(64, 280);
      this.bestTax.Name = A.c63b63ed8e67b13918f611d6b38bb55c1(385);
      this.bestTax.Size = new System.Drawing.Size(520, 23);
      this.bestTax.TabIndex = 2;
      this.bestTax.Text = A.c63b63ed8e67b13918f611d6b38bb55c1(298);
      // 
      // SplashWindow
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.LightGray;
      this.ClientSize = new System.Drawing.Size(600, 328);
      this.Controls.Add(this.bestTax);
      this.Controls.Add(this.year);
      this.Controls.Add(this.logo);
      this.ForeColor = System.Drawing.SystemColors.Window;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = A.c63b63ed8e67b13918f611d6b38bb55c1(395);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = A.c63b63ed8e67b13918f611d6b38bb55c1(395);
      this.TopMost = true;
      this.TransparencyKey = System.Drawing.Color.White;
      this.Load += new System.EventHandler(this.LoadCB);
      this.ResumeLayout(false);
    }
    #endregion

    private void fadeWin() {
      // Wait 500 milliseconds
      exitEvent = new System.Threading.ManualResetEvent(false);
      // The event is never set, so this is a plain 500 ms pause.
      exitEvent.WaitOne(500, true);

      // There are 21 steps of 5 from 100 down to 0, each 100 ms apart, so the fade takes about 2.1
      // s.
      for (double opaque = 100; opaque >= 0; opaque -= 5) {
        fadeOpacity = opaque / 100;
        // Form properties must be set on the UI thread, so the change is queued there rather than
        // applied from this worker.
        this.BeginInvoke(new MethodInvoker(applyOpacity));
        System.Threading.Thread.Sleep(100);
      }

      this.BeginInvoke(new MethodInvoker(this.Close));
    }

    private void applyOpacity() {
      this.Opacity = fadeOpacity;
    }

    private void LoadCB(Object sender, EventArgs args) {
      System.Threading.ThreadStart fadeIt = new System.Threading.ThreadStart(fadeWin);
      System.Threading.Thread w = new System.Threading.Thread(fadeIt);
      w.Start();
    }

    private void Logo_Clicked(Object sender, EventArgs args) {
    }
  }
}
