/*
 * Supplies the Yukon form set to the shared provincial form machinery and supplies a small
 * OK/Cancel bar control for dialogs. The form class lists its forms, returns fixed page and
 * barcode identifiers, and builds the print list from values read through GetValue. The control
 * sets its parent form's DialogResult from either button and hides that form itself only when no
 * outside handler has been attached to that button.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using PrintEngine;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
  /// <summary>
  /// Summary class for ZenleRexYTForms.
  /// </summary>
  public class ZenleRexYTForms : ZenleRexProvForms
  {
    /// <summary>
    /// Names of the Yukon forms and of the fields PrintForms reads; each name is its own key.
    /// </summary>
    private static class T1Data
    {
      public const string FED_FORMS = "FED_FORMS", T1_INFO_FORM = "T1_INFO_FORM", T1_WORK_FORM = "T1_WORK_FORM";
      public const string BBF_FORMS = "BBF_FORMS", YUK_STATE = "YUK_STATE", YUK_WK_FORM = "YUK_WK_FORM";
    }

    /// <summary>
    /// Fields on BBF_FORMS and YUK_STATE whose nonzero values make PrintForms include those forms.
    /// </summary>
    private static class T1Fields
    {
      public const string BBF_A = "BBF_A", BBF_C = "BBF_C", YKTOTCRD = "YKTOTCRD", CE_YK = "CE_YK";
      public const string CE_YU = "CE_YU", FSYSTOT = "FSYSTOT", PFWFE = "PFWFE";
    }

    /// <summary>
    /// Page identifiers returned by T1P1 and T1PD2.
    /// </summary>
    private const string T1P1pagePr = "T1P1pagePr", T1D2pagePr = "T1D2pagePr";

    /// <summary>
    /// The first entry uses a different constructor that also takes -1 and the help address array.
    /// The first three entries pass false as the last argument and the other three pass true.
    /// </summary>
    private ZenleRexForm[] m_AllForms = new ZenleRexForm[]
      {
        new ZenleRexForm(T1Data.FED_FORMS,-1,m_HelpURLs, 
          "2015 T1 Tax Return and Provincial Schedules", 
          "Déclaration de revenus T1 et annexes provinciales 2015", 
          false),
        new ZenleRexForm(T1Data.T1_INFO_FORM, 
          "T1 Information", 
          "Renseignements sur la déclaration T1", 
          "T1 Information / Renseignements sur la déclaration T1",
          false),
        new ZenleRexForm(T1Data.T1_WORK_FORM, 
          "Working Papers", 
          "Feuillets de travail", 
          "Working Papers / Feuillets de travail",
          false),
        new ZenleRexForm(T1Data.BBF_FORMS, 
          "Schedule 2",
          ZenleRexProvForms.s2Enlabel, 
          ZenleRexProvForms.s2Frlabel, 
          true),
        new ZenleRexForm(T1Data.YUK_STATE, 
          "Schedule 11",
          ZenleRexProvForms.s11Enlabel, 
          ZenleRexProvForms.s11Frlabel, 
          true), 
        new ZenleRexForm(T1Data.YUK_WK_FORM,
          "Worksheet",
          ZenleRexProvForms.wrkEnLabel, 
          ZenleRexProvForms.wrkFrLabel, 
          true)
      };

    public ZenleRexYTForms(TaxEngine.TaxEngineManager taxEngine, 
      TabGroupLeaf tabG, 
      int deviceWidth, 
      int deviceHeight) 
      : base(taxEngine, tabG, deviceWidth, deviceHeight)
    {
    }

    /// <summary>
    /// HelpURLs
    /// </summary>
    private static string[] m_HelpURLs = new string[] 
    {
      "http://zenlerex.com/yk/t1general/",
      "http://zenlerex.com/yk/t1personal/",
      "http://zenlerex.com/yk/t1general/",       
    };

    /// <summary>
    /// AllForms property
    /// </summary>
    public override ZenleRexForm[] AllForms
    {
      // The same array instance is returned on every call, so changing an element changes it for
      // this object.
      get { return m_AllForms; }
    }

    public override string T1P1
    {
      get { return T1P1pagePr; }
    }

    public override string T1PD2
    {
      get { return T1D2pagePr; }
    }

    public override string T1P4
    {
      get { return "NFE"; }
    }

    public override BarCodeSpace[] BarCodeOffsetP1
    {
      get 
      { 
        // A new array is built on each get, so a caller that changes it does not affect later
        // results.
        return new BarCodeSpace[]{
          new BarCodeSpace(new Point(46,906),new Point(1260,1482))} ;
      }
    }

    public override StringCollection PrintForms
    {
      get
      {
        // The three federal and information forms are always listed. Example: with PrintAll false,
        // BBF_A at 0 and BBF_C at 250, the list gets BBF_FORMS but not YUK_STATE unless one of its
        // five fields is nonzero. YUK_WK_FORM is not added here.
        StringCollection sc = new StringCollection();
        sc.Add(T1Data.FED_FORMS);
        sc.Add(T1Data.T1_INFO_FORM);
        sc.Add(T1Data.T1_WORK_FORM);
        // When PrintAll is true, short-circuiting skips every GetValue call.
        if (PrintAll || GetValue(T1Data.BBF_FORMS, T1Fields.BBF_A) != 0
          || GetValue(T1Data.BBF_FORMS, T1Fields.BBF_C) != 0)
          sc.Add(T1Data.BBF_FORMS);
        if (PrintAll || GetValue(T1Data.YUK_STATE, T1Fields.YKTOTCRD) != 0 
          || GetValue(T1Data.YUK_STATE, T1Fields.CE_YK)!=0
          || GetValue(T1Data.YUK_STATE, T1Fields.CE_YU)!=0
          || GetValue(T1Data.YUK_STATE, T1Fields.FSYSTOT)!=0
          || GetValue(T1Data.YUK_STATE, T1Fields.PFWFE) != 0)
          sc.Add(T1Data.YUK_STATE);
        return sc;
      }
    }
  }

  /// <summary>
  /// Summary description for OkCancel.
  /// </summary>
  public class OkCancel : System.Windows.Forms.UserControl
  {
    private bool m_OKHasHandler;
    private bool m_CancelHasHandler;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private GlassPanel panel1;
    private GlassButton btnOK;
    private GlassButton btnCancel;

    public OkCancel()
    {
      // A flag becomes true once an outside handler subscribes to that button, which stops the
      // default hide.
      m_OKHasHandler = m_CancelHasHandler = false;
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // Only the Cancel caption is changed for French; OK keeps its designer text.
      if (ZenleRex.taxFormLanguage == TaxFormLanguage.French) btnCancel.Text = "Annuler";
    }

    [System.ComponentModel.Browsable(true)]
    public event EventHandler OK_Click
    {
      // The subscriber goes straight onto the button's Click event, after the internal handler
      // wired in InitializeComponent, so the internal handler runs first.
      add 
      {
        btnOK.Click += value;
        this.m_OKHasHandler = true;
      }
      remove 
      {
        // The flag is not cleared here, so the default hide stays off after a removal.
        btnOK.Click -= value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    public event EventHandler Cancel_Click
    {
        add
        {
            btnCancel.Click += value;
            this.m_CancelHasHandler = true;
        }
        remove
        {
            btnCancel.Click -= value;
        }
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      // Acts only when the direct parent is a Form; inside any other container the click does
      // nothing here.
      Form f = this.Parent as System.Windows.Forms.Form;
      if (f != null)
      {
        // DialogResult is set even when an outside handler exists. For a form shown with
        // ShowDialog, this alone ends the dialog.
        f.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        if (!this.m_CancelHasHandler)
        {
          f.Hide();
        }
      }
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      Form f = this.Parent as System.Windows.Forms.Form;
      if (f != null)
      {
        f.DialogResult = System.Windows.Forms.DialogResult.OK;
        if (!this.m_OKHasHandler)
        {
          f.Hide();
        }
      }
    }

    private void CB1_Click(object sender, EventArgs e)
    {
    }

    private void CB2_Click(object sender, EventArgs e)
    {
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only the designer container is released on an explicit dispose; the base call runs in both
      // cases.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    #region Component Designer generated code
    /// <summary>
    /// The buttons are anchored left and right so they keep to the panel's edges when the control
    /// is resized.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel1 = new GlassPanel();
        this.btnCancel = new GlassButton();
        this.btnOK = new GlassButton();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.DarkBlue;
        this.panel1.Controls.Add(this.btnCancel);
        this.panel1.Controls.Add(this.btnOK);
        this.panel1.CornerRadius = 1;
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.GlowColor = System.Drawing.Color.Black;
        this.panel1.InnerBorderColor = System.Drawing.Color.Transparent;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(455, 46);
        this.panel1.TabIndex = 2;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnCancel.GlowColor = System.Drawing.Color.Red;
        this.btnCancel.InnerBorderColor = System.Drawing.Color.Transparent;
        this.btnCancel.Location = new System.Drawing.Point(352, 9);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.OuterBorderColor = System.Drawing.Color.Transparent;
        this.btnCancel.Size = new System.Drawing.Size(75, 28);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnOK
        // 
        this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.btnOK.GlowColor = System.Drawing.Color.Red;
        this.btnOK.InnerBorderColor = System.Drawing.Color.Transparent;
        this.btnOK.Location = new System.Drawing.Point(31, 9);
        this.btnOK.Name = "btnOK";
        this.btnOK.OuterBorderColor = System.Drawing.Color.Transparent;
        this.btnOK.Size = new System.Drawing.Size(75, 28);
        this.btnOK.TabIndex = 0;
        this.btnOK.Text = "OK";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // OkCancel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DeepSkyBlue;
        this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Controls.Add(this.panel1);
        this.Name = "OkCancel";
        this.Size = new System.Drawing.Size(455, 46);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
  }
}
