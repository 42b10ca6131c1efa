/*
 * Displays one form page, loaded by `NOR.GB`, inside a `PictureBox` that sits in a frame panel
 * kept 5 pixels larger. Paint scales the page to pixels, optionally by the current zoom
 * percentage. `W` and `X` render the page unzoomed into other GDI+ or PDF graphics at given
 * offsets. After `N` is called, refresh, suspend and resume notifications from `TUB` drive when
 * the page is recomputed; `Dispose` detaches them. Other public methods shift, remove or relabel
 * page items inside a rectangle or at a point.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;
using ZenleRex.Graphics;

namespace A
{
	public sealed class IH : UserControl
	{
		/// <summary>
		/// If loading fails, the error is reported and the constructor returns early, leaving
		/// `page` null and the control at its designer size. When `page.S` is set, width and height
		/// are swapped for the displayed size. The scale factors still divide the unswapped `width`
		/// and `height`: for example, a width of 600 over a `page.P` of 300 gives 2.0.
		/// </summary>
		public IH(ZUB engine, int pageNumber, int width, int height, string formFile, bool followZoom)
		{
			this.InitializeComponent();
			this.framePanel = new PC();
			this.pictures = new PictureBox[2];
			this.pictures[0] = this.picture;
			this.picture.BorderStyle = BorderStyle.FixedSingle;
			this.engine = engine;
			try
			{
				this.page = NOR.GB(formFile, this.picture, engine, pageNumber);
			}
			catch (Exception)
			{
				engine.XE(UM.Error, VM.FormLoad, formFile);
				return;
			}
			if (this.page.S)
			{
				this.pageWidth = height;
				this.pageHeight = width;
			}
			else
			{
				this.pageWidth = width;
				this.pageHeight = height;
			}
			this.SetBounds(0, 0, this.pageWidth + 50, this.pageHeight + 50);
			this.picture.SetBounds(0, 0, this.pageWidth, this.pageHeight);
			this.picture.Location = new Point(0, 0);
			this.picture.Size = new Size(this.pageWidth, this.pageHeight);
			this.framePanel.Size = new Size(this.pageWidth + 5, this.pageHeight + 5);
			this.Controls.Remove(this.picture);
			this.Controls.Add(this.framePanel);
			this.framePanel.Controls.Add(this.picture);
			this.picture.BackColor = Color.White;
			this.scaleX = (float)width / (float)this.page.P;
			this.scaleY = (float)height / (float)this.page.T;
			// Starts at 0.8, so the first zoom-following paint resizes the picture unless the
			// current zoom is already 80 percent.
			this.zoom = 0.8f;
			this.followZoom = followZoom;
		}

		public bool M
		{
			get
			{
				return this.page.S;
			}
		}

		/// <summary>
		/// Must be called to receive notifications; each call adds another set of handlers.
		/// </summary>
		public void N()
		{
			TUB.S += new TUB.OUB(this.OnRefresh);
			TUB.T += new TUB.PUB(this.OnSuspend);
			TUB.U += new TUB.QUB(this.OnResume);
		}

		private void OnRefresh(object sender)
		{
			if (this.page != null && !FC.GD)
			{
				this.page.CB();
			}
		}

		/// <summary>
		/// Recomputes the page and reattaches the refresh handler that `OnSuspend` removed.
		/// </summary>
		private void OnResume(object sender)
		{
			if (this.page != null)
			{
				this.page.CB();
			}
			TUB.S += new TUB.OUB(this.OnRefresh);
		}

		private void OnSuspend(object sender)
		{
			TUB.S -= new TUB.OUB(this.OnRefresh);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				TUB.S -= new TUB.OUB(this.OnRefresh);
				TUB.T -= new TUB.PUB(this.OnSuspend);
				TUB.U -= new TUB.QUB(this.OnResume);
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.picture = new PictureBox();
			this.SuspendLayout();
			this.picture.BackColor = SystemColors.Window;
			this.picture.BorderStyle = BorderStyle.FixedSingle;
			this.picture.Location = new Point(16, 16);
			this.picture.Name = IK.B(204890);
			this.picture.Size = new Size(368, 440);
			this.picture.TabIndex = 0;
			this.picture.TabStop = false;
			this.picture.Paint += new PaintEventHandler(this.PicturePaint);
			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.picture);
			this.Name = IK.B(204899);
			this.Size = new Size(400, 485);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// With `followZoom`, `JE.D` is read as a percentage. For example, 125 gives 1.25, so a
		/// 600-pixel page becomes 750 wide in a 755-wide frame. The picture is resized only when
		/// the zoom changes. The frame is then realigned to picture + 5 in case the picture was
		/// resized elsewhere. The page is recomputed before every draw.
		/// </summary>
		private void PicturePaint(object sender, PaintEventArgs e)
		{
			PictureBox pictureBox = sender as PictureBox;
			if (pictureBox == null)
			{
				return;
			}
			e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			Pen pen = new Pen(Color.Black, 1f);
			float horizontalScale;
			float verticalScale;
			if (this.followZoom)
			{
				float currentZoom = JE.D / 100f;
				if (this.zoom != currentZoom)
				{
					int zoomedWidth = (int)(this.pageWidth * currentZoom);
					int zoomedHeight = (int)(this.pageHeight * currentZoom);
					this.framePanel.Size = new Size(zoomedWidth + 5, zoomedHeight + 5);
					pictureBox.SetBounds(0, 0, zoomedWidth, zoomedHeight);
					pictureBox.Size = new Size(zoomedWidth, zoomedHeight);
					this.zoom = currentZoom;
				}
				horizontalScale = this.scaleX * currentZoom;
				verticalScale = this.scaleY * currentZoom;
			}
			else
			{
				horizontalScale = this.scaleX;
				verticalScale = this.scaleY;
			}
			if (this.framePanel.Size.Width != pictureBox.Size.Width + 5 || this.framePanel.Size.Height != pictureBox.Size.Height + 5)
			{
				this.framePanel.Size = new Size(pictureBox.Size.Width + 5, pictureBox.Size.Height + 5);
			}
			if (this.page != null)
			{
				this.page.CB();
				this.page.Y(e.Graphics, pen, horizontalScale, verticalScale, JE.C, false);
			}
		}

		/// <summary>
		/// Shifts every component lying within the rectangle by `value` along Y.
		/// </summary>
		public void T(Point from, Point to, float value)
		{
			IEnumerator enumerator = DM.B(this.page);
			try
			{
				while (enumerator.MoveNext())
				{
					TaxFormComponent znr = (TaxFormComponent)enumerator.Current;
					if (znr.Within(from, to))
					{
						znr.PlusY(value);
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Matches are collected into a separate `NOR` first and removed afterwards, so the page is
		/// not changed while its enumerator is live.
		/// </summary>
		public void U(Point from, Point to)
		{
			NOR removed = new NOR();
			IEnumerator enumerator = DM.B(this.page);
			try
			{
				while (enumerator.MoveNext())
				{
					TaxFormComponent znr = (TaxFormComponent)enumerator.Current;
					if (znr.Within(from, to))
					{
						FM.B(removed, znr);
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			IEnumerator removedEnumerator = DM.B(removed);
			try
			{
				while (removedEnumerator.MoveNext())
				{
					EM.B(this.page, removedEnumerator.Current);
				}
			}
			finally
			{
				IDisposable disposable = removedEnumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// A label matches only when its location, truncated to integers, equals `location` and its
		/// text equals `oldText` exactly. Every match is renamed.
		/// </summary>
		public void V(Point location, string oldText, string newText)
		{
			IEnumerator enumerator = DM.B(this.page);
			try
			{
				while (enumerator.MoveNext())
				{
					TaxFormLabel oor = enumerator.Current as TaxFormLabel;
					if (oor != null && (int)oor.Location.X == location.X && (int)oor.Location.Y == location.Y && oor.Label.Equals(oldText))
					{
						oor.Label = newText;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Uses the unzoomed scale factors, so output size does not depend on the on-screen zoom.
		/// </summary>
		public void W(Graphics graphics, int offsetX, int offsetY)
		{
			Pen pen = new Pen(Color.Black, 1f);
			if (this.page != null)
			{
				this.page.AB(graphics, pen, this.scaleX, this.scaleY, offsetX, offsetY, JE.C);
			}
		}

		/// <summary>
		/// Same as `W`, but the black 1-pixel pen is converted to an `XPen` for PdfSharp output.
		/// </summary>
		public void X(XGraphics graphics, int offsetX, int offsetY)
		{
			Pen pen = new Pen(Color.Black, 1f);
			if (this.page != null)
			{
				this.page.BB(graphics, new XPen(XColor.FromArgb(pen.Color.ToArgb()), pen.Width), this.scaleX, this.scaleY, offsetX, offsetY, JE.C);
			}
		}

		public void Y()
		{
			if (this.page != null)
			{
				this.page.CB();
			}
		}

		private PictureBox picture;

		private PictureBox[] pictures;

		private PC framePanel;

		private Container components;

		private float scaleX;

		private float scaleY;

		private NOR page;

		private int pageWidth;

		private int pageHeight;

		private float zoom;

		private bool followZoom;

		private ZUB engine;
	}
}
