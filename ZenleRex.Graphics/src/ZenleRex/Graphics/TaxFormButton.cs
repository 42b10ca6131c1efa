/*
 * Wraps Windows Forms controls as tax-form components: a gray Button that goes to a linked form
 * when clicked, a PictureBox checkbox that shows a check image, and a checkbox variant with
 * English and French labels that prints nothing. Each keeps its layout in unscaled form
 * coordinates (origin plus width and height), and Draw copies them onto the control multiplied by
 * the view's scale factors. The Plus and Minus methods change the stored values by one unit or by
 * a delta and update the control at once. Write and Read handle the fields in matching order
 * before handing over to the base class, and Read then rebuilds the control from what it loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using TaxEngine;

namespace ZenleRex.Graphics {
    /// <summary>
    /// A form button whose caption is English or French depending on the language passed to Draw,
    /// and which goes to LinkedForm when clicked.
    /// </summary>
    public class TaxFormButton : TaxFormWinFormComponent {
        /// <summary>
        /// The control the form shows; every layout change below is pushed straight onto it.
        /// </summary>
        private System.Windows.Forms.Button buttonForm;

        /// <summary>
        /// Created in commonSetup and reused by every later font change, so the resize methods and
        /// Draw need commonSetup to have run first.
        /// </summary>
        private System.Drawing.FontFamily famFont = null;
        /// <summary>
        /// Unscaled size in form units; Draw multiplies these by the scale factors but never writes
        /// the scaled values back.
        /// </summary>
        private int  iHeight, iWidth;
        private System.Drawing.Point origin;
        private string strBttEnglsh, strBttFrnch;

        /// <summary>
        /// Only creates the Button; nothing else is set up until Read fills the fields and calls
        /// commonSetup.
        /// </summary>
        public TaxFormButton() {
            buttonForm = new Button();
		}

        /// <summary>
        /// Size comes from the distance between the two corners, so they can be given in either
        /// order, but the origin is always p1; e.g. p1 (10,10) and p2 (80,32) give a 70 by 22
        /// button at (10,10).
        /// </summary>
        public TaxFormButton(System.Drawing.Point p1, System.Drawing.Point p2, string nme, string EnText, string FrText) {
            origin = p1;
            iWidth = Math.Abs(p2.X - p1.X);
            strBttEnglsh = EnText;
            strBttFrnch = FrText;
            this.name = nme;
            iHeight = Math.Abs(p2.Y - p1.Y);
            buttonForm = new Button();
            commonSetup();
        }

        public TaxFormButton(System.Drawing.Point p1, string nme, String EnText, String FrText, int height, int width) {
            origin = p1;
            iWidth = width; // Default Width 70 Height 22
            iHeight = height;
            strBttEnglsh = EnText;
            strBttFrnch = FrText;
            this.name = nme;
            buttonForm = new Button();
            commonSetup();
        }

        /// <summary>
        /// Ignores pt1 and places the copy 175 units right of this button's origin, with fixed
        /// captions in both languages and a 70 by 22 size rather than this button's size.
        /// </summary>
        public override TaxFormComponent Clone(Point pt1) {
            return new TaxFormButton(new Point(origin.X + 175, origin.Y), this.name + "_Copy", "Copy Button", "Copier le Button", 22, 70);
        }

        /// <summary>
        /// Pushes the stored fields onto the Button and hooks the click handler, so it must run
        /// after origin, name, captions and size are set.
        /// </summary>
        private void commonSetup() {
            famFont = new FontFamily("Microsoft Sans Serif");
            buttonForm.Location = this.origin;
            buttonForm.Name = this.name;
            buttonForm.Text = strBttEnglsh;
            buttonForm.Size = new Size(iWidth, iHeight);
            buttonForm.BackColor = Color.Gray;
            // The font is half the button height, truncated to a whole point size: a height of 22
            // gives 11 points and 23 also gives 11.
            int height = (int) (iHeight * 0.5);
            buttonForm.Font = new System.Drawing.Font(famFont, height, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            buttonForm.Click += new System.EventHandler(this.jumpToForm);
        }

        public override String ToString() {
            return "Button";
        }

        /// <summary>
        /// Button fields are written before the base class's, and Read must consume them in this
        /// same order.
        /// </summary>
        public override void Write(TaxFormWriterReader outFile) {
            outFile.Write("Origin", origin);
            outFile.Write("Name", name);
            outFile.Write("EnglishLbl", strBttEnglsh);
            outFile.Write("FrenchLbl", strBttFrnch);
            outFile.Write("Width", iWidth);
            outFile.Write("Height", iHeight);
            base.Write(outFile);
        }

        /// <summary>
        /// Reads in the order Write emitted, then rebuilds the control because the loaded values
        /// are not yet on the Button.
        /// </summary>
        public override void Read(TaxFormWriterReader inFile) {
            this.origin = inFile.ReadPoint("Origin");
            this.name = inFile.ReadString("Name");
            this.strBttEnglsh = inFile.ReadString("EnglishLbl");
            this.strBttFrnch = inFile.ReadString("FrenchLbl");
            this.iWidth = inFile.ReadInt("Width");
            this.iHeight = inFile.ReadInt("Height");
            base.Read(inFile);
            this.commonSetup();
        }

        public override string ComponentName {
            get { return this.buttonForm.Name; }
            set { this.buttonForm.Name = value; }
        }

        public override Control WinForm {
            get { return this.buttonForm; }
        }

        /// <summary>
        /// Only the top-left corner is tested, so a button counts as inside when its origin lies in
        /// the box even if the rest sticks out; pt1 must be the top-left and pt2 the bottom-right
        /// of the box for the comparisons to match anything.
        /// </summary>
        public override bool Within(Point pt1, Point pt2) {
            if(origin.X >= pt1.X && origin.X <= pt2.X) {
                if(origin.Y >= pt1.Y && origin.Y <= pt2.Y) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Width changes by one unit at a time and is applied to the control at once; the font is
        /// left alone because it follows only the height.
        /// </summary>
        public override void PlusWidth() {
            this.iWidth++;
            buttonForm.Size = new Size(iWidth, iHeight);
        }

        public override void MinusWidth() {
            this.iWidth--;
            buttonForm.Size = new Size(iWidth, iHeight);
        }

        /// <summary>
        /// Here the font is set from a float, so a height of 23 gives 11.5 points, unlike the
        /// whole-point value that commonSetup and Draw use.
        /// </summary>
        public override void PlusHeight() {
            this.iHeight++;
            buttonForm.Size = new Size(iWidth, iHeight);
            buttonForm.Font = new System.Drawing.Font(famFont, (float)(iHeight * 0.5), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        }

        public override void MinusHeight() {
            iHeight--;
            buttonForm.Font = new System.Drawing.Font(famFont, (float)(iHeight * 0.5), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            buttonForm.Size = new Size(iWidth, iHeight);
        }

        /// <summary>
        /// The delta is cast to int, which drops its fraction: 2.9 moves the button by 2.
        /// </summary>
        public override void PlusX(float dlt) {
            origin = new Point(origin.X + (int)dlt, origin.Y);
            buttonForm.Location = origin;
        }

        public override void MinusX(float dlt) {
            origin = new Point(origin.X - (int)dlt, origin.Y);
            buttonForm.Location = origin;
        }

        public override void PlusY(float dlt) {
            origin = new Point(origin.X, origin.Y + (int)dlt);
            buttonForm.Location = origin;
        }

        public override void MinusY(float dlt) {
            origin = new Point(origin.X, origin.Y - (int)dlt);
            buttonForm.Location = origin;
        }

        /// <summary>
        /// Measured from the control's current Location, which after Draw is the scaled origin
        /// rather than the stored one; the result is truncated, e.g. (0,0) to (3,4) gives 5.
        /// </summary>
        public override int DistanceTo(Point pt) {
            int x1, y1;
            Point ptTmp = buttonForm.Location;
            x1 = ptTmp.X;
            y1 = buttonForm.Location.Y;
            return (int) Math.Sqrt((double) ((pt.X - x1) * (pt.X - x1) + (pt.Y - y1) * (pt.Y - y1)));
        }

        /// <summary>
        /// Rebuilds position, size, font, colour and caption on every call, so the Button always
        /// reflects the latest scale and language.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale, TaxFormLanguage drawLg) {
            // Handle display offset
            Point ptNewStart = new Point((int)(origin.X * xScale), (int)(origin.Y * yScale));
            buttonForm.Location = ptNewStart;
            buttonForm.Size = new Size((int)(iWidth * xScale), (int)(iHeight * yScale));
            // Scaling applies to the font as well: height 22 at yScale 1.5 gives 16.5, truncated
            // to 16 points.
            int height = (int)(iHeight * yScale * 0.5);
            buttonForm.Font = new System.Drawing.Font(famFont, height, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            // A reference comparison: only the shared highlight pen object turns the text red, and
            // any other pen gives black.
            if(p == TaxFormComponent.hightlightPen) {
                buttonForm.ForeColor = Color.Red;
            } else {
                buttonForm.ForeColor = Color.Black;
            }
            TaxFormLanguage curTaxFormLanguage = drawLg;
            // Any language other than ENGLISH shows the French caption.
            if(curTaxFormLanguage == TaxFormLanguage.ENGLISH) {
                buttonForm.Text = strBttEnglsh;
            } else {
                buttonForm.Text = strBttFrnch;
            }
        }

        /// <summary>
        /// Navigates only when a linked form name is set; an empty name leaves the click with no
        /// effect.
        /// </summary>
        private void jumpToForm(System.Object sender,
                           System.EventArgs e) {
            if (LinkedForm.Length > 0) {
                CurrentTaxEngineMgr.GotoForm(this, LinkedForm);
            }
        }
    }


    /// <summary>
    /// A checkbox drawn as a PictureBox whose image is either the check image or none, and whose
    /// value is pushed to the base class when the user clicks it.
    /// </summary>
    public class TaxFormCheckBox : TaxFormWinFormComponent {
        /// <summary>
        /// Static initializers run in the order written, so this name is set before imgCheck and
        /// imgNotCheck below call the getters that use it.
        /// </summary>
        static string resNmeSpace = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        /// <summary>
        /// Static, so shared by every checkbox; the corner constructor sizes new boxes from these,
        /// and the resize methods and highlighted Draw overwrite them.
        /// </summary>
        static int iWidth = 30, iHeight = 30;   // default size and based on new picture.
        protected Point origin;
        protected Size size;
        protected System.Windows.Forms.PictureBox panelForm;
        /// <summary>
        /// Loaded once and kept; each call to the getter builds a new Bitmap, so checked state is
        /// tested by comparing against this one instance.
        /// </summary>
        static Image imgCheck = imgChecked;
        static Image imgNotCheck = imgNotChecked;

        /// <summary>
        /// Sets the hand cursor and window background; Read later sets the default cursor for boxes
        /// that are not income fields.
        /// </summary>
        public TaxFormCheckBox() {
            panelForm = new PictureBox();
            this.panelForm.BackColor = System.Drawing.SystemColors.Window;
            this.panelForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForm.TabIndex = 30;
            this.panelForm.Click += new System.EventHandler(this.panelFormSet_Click);
            this.panelForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        }

        /// <summary>
        /// p2 is not used; the size always comes from the shared static iWidth and iHeight.
        /// </summary>
        public TaxFormCheckBox(Point p1, Point p2, string name) {
            origin = p1;
            this.name = name;
            panelForm = new PictureBox();
            this.panelForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForm.Location = origin;
            this.panelForm.Name = name;
            size = new Size(iWidth, iHeight);
            this.panelForm.Size = size;
            this.panelForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.panelForm.TabIndex = 40;
            this.panelForm.Click += new System.EventHandler(this.panelFormSet_Click);
        }

        /// <summary>
        /// Reads the embedded resource named from the assembly name plus the file name and decodes
        /// it as a Bitmap.
        /// </summary>
        private static Image imgChecked {
            get {
                System.Reflection.Assembly thisExe;
                thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream file = thisExe.GetManifestResourceStream(resNmeSpace + ".check.gif");
                Bitmap imgTest = (Bitmap)System.Drawing.Image.FromStream(file);
                return imgTest;
            }
        }
        private static Image imgNotChecked {
            get {
                System.Reflection.Assembly thisExe;
                thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream file = thisExe.GetManifestResourceStream(resNmeSpace + ".check1.gif");
                Bitmap imgTest = (Bitmap)System.Drawing.Image.FromStream(file);
                return imgTest;
            }
        }

        public override String ToString() {
            return "CheckBox";
        }

        public override string ComponentName {
            get { return this.panelForm.Name; }
            set { this.panelForm.Name = value; }
        }

        /// <summary>
        /// The name is taken from the control, so a rename through ComponentName is what gets
        /// saved.
        /// </summary>
        public override void Write(TaxFormWriterReader outFile) {
            outFile.Write("Name", this.panelForm.Name);
            outFile.Write("Origin", origin);
            outFile.Write("Width", size.Width);
            outFile.Write("Height", size.Height);
            base.Write(outFile);
        }

        /// <summary>
        /// Consumes values in the order Write emitted them, then applies them to the PictureBox
        /// before the base class reads its own fields.
        /// </summary>
        public override void Read(TaxFormWriterReader inFile) {
            this.name = inFile.ReadString("Name");
            this.origin = inFile.ReadPoint("Origin");
            int width = inFile.ReadInt("Width");
            int height = inFile.ReadInt("Height");
            this.panelForm.Name = this.name;
            panelForm.Location = this.origin;
            this.size = new Size(width, height);
            this.panelForm.Size = this.size;
            base.Read(inFile);
            // ComponentFieldType is only known after base.Read, so the cursor can only be chosen
            // here.
            if (this.ComponentFieldType != TaxFormComponentFieldType.INCOME) {
                this.panelForm.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the check only when val's text equals this box's name, e.g. a group value naming
        /// another box clears this one; val must not be null because ToString is called on it.
        /// </summary>
        public override void SetValue(Object val) {
            if (this.name.Equals(val.ToString())) {
                this.panelForm.Image = imgCheck;
            } else {
                this.panelForm.Image = null;
            }
        }

        public override Control WinForm {
            get { return this.panelForm; }
        }

        protected void UpdateBaseValue(String val) {
            base.SetValue(val);
        }

        /// <summary>
        /// Stores the box's name when checked and a single space when not, which SetValue later
        /// turns back into a check or a blank.
        /// </summary>
        protected virtual void UpdateValue(bool isChecked) {
            if (isChecked) {
                UpdateBaseValue(name);
            } else {
                UpdateBaseValue(" ");
            }
        }


        /// <summary>
        /// Clicks toggle only boxes marked as income fields; any other box ignores the click
        /// entirely.
        /// </summary>
        private void panelFormSet_Click(System.Object sender, System.EventArgs e) {
            if(ComponentFieldType != TaxFormComponentFieldType.INCOME) {
                // Only call if the form has been clicked and the Component
                // is marked as being an income for the form otherwise the
                // forms will needlessly update and or switched to the
                // wrong forms due to linking.
                return;
            }
            // Since this is a form response the user has clicked the
            // checkbox  need to determine weather to turn on or off.
            // Images are set here but base class is responcible for
            // updating the GUI.
            if (this.panelForm.Image != imgCheck) {
                // State is read from the image itself, so a box counts as checked only when it
                // holds the cached imgCheck instance.
                UpdateValue(true);
                this.panelForm.Image = imgCheck;
            } else {
                UpdateValue(false);
                this.panelForm.Image = null;
            }

            // The value is updated before navigation, so the linked form is opened after this
            // box's new value has been handed to the base class.
            if (LinkedForm.Length > 0) {
                CurrentTaxEngineMgr.GotoForm(this, LinkedForm);
            }
        }

        /// <summary>
        /// Also copies the new width into the shared static, so boxes created afterwards start at
        /// this width.
        /// </summary>
        public override void PlusWidth() {
            this.size = new Size(size.Width + 1, size.Height);
            iWidth = size.Width;
            this.panelForm.Size = size;
        }

        public override void MinusWidth() {
            this.size = new Size(size.Width - 1, size.Height);
            iWidth = size.Width;
            this.panelForm.Size = size;
        }

        public override void PlusHeight() {
            this.size = new Size(size.Width, size.Height + 1);
            iHeight = size.Height;
            this.panelForm.Size = size;
        }

        public override void MinusHeight() {
            this.size = new Size(size.Width, size.Height - 1);
            iHeight = size.Height;
            this.panelForm.Size = size;
        }

        public override void PlusX(float dlt) {
            origin = new Point(origin.X + (int)dlt, origin.Y);
            this.panelForm.Location = this.origin;
        }

        public override void MinusX(float dlt) {
            origin = new Point(origin.X - (int)dlt, origin.Y);
            this.panelForm.Location = this.origin;
        }

        public override void PlusY(float dlt) {
            origin = new Point(origin.X, origin.Y + (int)dlt);
            this.panelForm.Location = this.origin;
        }

        /// <summary>
        /// Unlike the button, the distance is measured from the unscaled origin.
        /// </summary>
        public override int DistanceTo(Point pt) {
            return (int) (Math.Sqrt((double) ((pt.X - origin.X) * (pt.X - origin.X) + (pt.Y - origin.Y) * (pt.Y - origin.Y))));
        }

        /// <summary>
        /// Both the top-left and bottom-right corners must fall inside the box; e.g. origin (10,10)
        /// with size 30 by 30 is within (0,0)-(40,40) but not within (0,0)-(35,35).
        /// </summary>
        public override bool Within(Point pt1, Point pt2) {
            Point ptBR = new Point(origin.X + size.Width, origin.Y + size.Height);
            if(origin.X >= pt1.X && origin.X <= pt2.X) {
                if(origin.Y >= pt1.Y && origin.Y <= pt2.Y) {
                    if(ptBR.X >= pt1.X && ptBR.X <= pt2.X) {
                        if(ptBR.Y >= pt1.Y && ptBR.Y <= pt2.Y) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public override void MinusY(float dlt) {
            origin = new Point(origin.X, origin.Y - (int)dlt);
            this.panelForm.Location = this.origin;
        }

        /// <summary>
        /// Positions and sizes the PictureBox in scaled coordinates and shows the highlight as a
        /// background colour rather than a border.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale, TaxFormLanguage drawLg) {
            // Handle display offset
            Point ptNewStart = new Point((int)(origin.X * xScale), (int)(origin.Y * yScale));
            this.panelForm.Location = ptNewStart;
            this.panelForm.Size = new Size((int)(size.Width * xScale), (int)(size.Height * yScale));
            // Draw highlight?
            if(p == TaxFormComponent.hightlightPen) {
                this.panelForm.BackColor = TaxFormComponent.hightlightPen.Color;
                // Stores the scaled size in the shared statics, which then become the default size
                // for checkboxes constructed later.
                iWidth = this.panelForm.Width;
                iHeight = this.panelForm.Height;
            } else {
                this.panelForm.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Window);
            }
        }
        /// <summary>
        /// Draws onto the given Graphics rather than using the control: a white-filled square, the
        /// check image if checked, then a one-pixel black outline. For example, origin (100,50),
        /// size 30 by 30 and scale 2 give the corners (200,100) and (260,160).
        /// </summary>
        public override void Print(System.Drawing.Graphics grph, System.Drawing.Pen pen, float xScale, float yScale, TaxFormLanguage drawLg) {
            Point ptNewStart = new Point((int)(origin.X * xScale), (int)(origin.Y * yScale));
            Point pt1BottomRight = new Point((int)((origin.X + size.Width) * xScale), (int)((origin.Y + size.Height) * yScale));
            Point pt2TopRight = new Point(pt1BottomRight.X, ptNewStart.Y);
            Point pt3BottomLeft = new Point(ptNewStart.X, pt1BottomRight.Y);
            // The first point is repeated at the end so the outline closes back on the start.
            Point[] polyPoints = new Point[] 
            {
                ptNewStart, pt2TopRight, pt1BottomRight, pt3BottomLeft, ptNewStart
            };
            grph.FillPolygon(new System.Drawing.SolidBrush(Color.White), polyPoints);
            // Same reference test as the click handler: only the cached check image counts as
            // checked.
            if(this.panelForm.Image == imgCheck) {
                System.Drawing.Size imgSize = new Size((int)(size.Width * xScale), (int)(size.Height * yScale));
                Rectangle rect = new Rectangle(ptNewStart, imgSize);
                grph.DrawImage(imgCheck, rect);
            }
            grph.DrawPolygon(new Pen(Color.Black,1.0F),polyPoints);
        }
        /// <summary>
        /// The constructor takes its size from the shared statics, so the copy's size is
        /// overwritten with this box's size on both the field and the control.
        /// </summary>
        public override TaxFormComponent Clone(Point pt1) {
            Point ptStart = new Point(origin.X + 175, origin.Y);
            TaxFormCheckBox copy = new TaxFormCheckBox(ptStart, new Point(ptStart.X + size.Width, ptStart.Y + size.Height), this.name + "_Copy");
            copy.size = this.size;
            copy.panelForm.Size = this.size;
            return copy;
        }
    }

    /// <summary>
    /// A checkbox with English and French labels beside it, which stores "X" when checked and whose
    /// Print draws nothing.
    /// </summary>
    public class TaxFormCheckBoxNoPrint : TaxFormCheckBox {
        private string strBoxEnglsh, strBoxFrnch;
        private TaxFormLabel lblEnglish, lblFrench;

        public TaxFormCheckBoxNoPrint() : base() { }

        /// <summary>
        /// Both labels sit 20 units right of the box at the same spot.
        /// </summary>
        public TaxFormCheckBoxNoPrint(Point p1, Point p2, string name, string txtEnglish, string txtFrench) : base(p1, p2, name) {
            strBoxEnglsh = txtEnglish;
            strBoxFrnch = txtFrench;
            lblEnglish = new TaxFormLabel(new Point(p1.X + 20, p1.Y), txtEnglish, 12, false, "Microsoft Sans Serif", TaxFormLanguage.ENGLISH);
            lblFrench = new TaxFormLabel(new Point(p1.X + 20, p1.Y), txtFrench, 12, false, "Microsoft Sans Serif", TaxFormLanguage.FRENCH);
            lblEnglish.SetFont("Microsoft Sans Serif", false, true);
            lblFrench.SetFont("Microsoft Sans Serif", false, true);
        }

        public override string ToString() {
            return "PrntNtCheckBox";
        }

        /// <summary>
        /// Translates the stored "X" into this box's name so the base SetValue shows the check; any
        /// other value shows the box empty.
        /// </summary>
        public override void SetValue(Object val) {
            if (val.Equals("X")) {
                base.SetValue(this.name);
            } else {
                base.SetValue(" ");
            }
        }

        /// <summary>
        /// Stores "X" when checked and "$" when cleared, in place of the base class's name and
        /// space.
        /// </summary>
        protected override void UpdateValue(bool isChecked) {
            if (isChecked) {
                UpdateBaseValue("X");
            } else {
                UpdateBaseValue("$");
            }
        }

        /// <summary>
        /// The labels are moved by the same delta as the box so they stay 20 units to its right.
        /// </summary>
        public override void PlusX(float dlt) {
            lblEnglish.PlusX(dlt);
            lblFrench.PlusX(dlt);
            base.PlusX(dlt);
        }

        public override void MinusX(float dlt) {
            lblEnglish.MinusX(dlt);
            lblFrench.MinusX(dlt);
            base.MinusX(dlt);
        }

        public override void PlusY(float dlt) {
            lblEnglish.PlusY(dlt);
            lblFrench.PlusY(dlt);
            base.PlusY(dlt);
        }

        public override void MinusY(float dlt) {
            lblEnglish.MinusY(dlt);
            lblFrench.MinusY(dlt);
            base.MinusY(dlt);
        }

        /// <summary>
        /// The label strings are written ahead of the checkbox fields, and Read takes them in the
        /// same order.
        /// </summary>
        public override void Write(TaxFormWriterReader outFile) {
            outFile.Write("EngLabel", strBoxEnglsh);
            outFile.Write("EngLabel", strBoxFrnch);
            base.Write(outFile);
        }

        /// <summary>
        /// The labels are rebuilt after base.Read because their position depends on the origin it
        /// loads.
        /// </summary>
        public override void Read(TaxFormWriterReader inFile) {
            this.strBoxEnglsh = inFile.ReadString("EngLabel");
            this.strBoxFrnch = inFile.ReadString("EngLabel");
            base.Read(inFile);
            lblEnglish = new TaxFormLabel(new Point(origin.X + 20, origin.Y), this.strBoxEnglsh, 12, false, "Microsoft Sans Serif", TaxFormLanguage.ENGLISH);
            lblFrench = new TaxFormLabel(new Point(origin.X + 20, origin.Y), this.strBoxFrnch, 12, false, "Microsoft Sans Serif", TaxFormLanguage.FRENCH);
            lblEnglish.SetFont("Microsoft Sans Serif", false, true);
            lblFrench.SetFont("Microsoft Sans Serif", false, true);
        }

        /// <summary>
        /// Both labels get the same language, pen and scale as the box, and the box is drawn last.
        /// </summary>
        public override void Draw(System.Drawing.Graphics pg1, System.Drawing.Pen p, float xScale, float yScale, TaxFormLanguage drawLg) {
            lblFrench.Draw(pg1, p, xScale, yScale, drawLg);
            lblEnglish.Draw(pg1, p, xScale, yScale, drawLg);
            base.Draw(pg1,p,xScale,yScale,drawLg);
        }

        /// <summary>
        /// Left empty, so this box and its labels never reach printed output.
        /// </summary>
        public override void Print(System.Drawing.Graphics grph, System.Drawing.Pen pen, float xScale, float yScale, TaxFormLanguage drawLg) {
        }

        /// <summary>
        /// Like the base Clone, puts the copy 175 units to the right and then copies this box's
        /// size over the default size from the shared statics.
        /// </summary>
        public override TaxFormComponent Clone(Point pt1) {
            Point ptStart = new Point(origin.X + 175, origin.Y);
            TaxFormCheckBoxNoPrint copy = new TaxFormCheckBoxNoPrint(ptStart, new Point(ptStart.X + size.Width, ptStart.Y + size.Height), this.name + "_Copy", strBoxEnglsh, strBoxFrnch);
            copy.size = this.size;
            copy.panelForm.Size = this.size;
            return copy;
        }
    }
}
