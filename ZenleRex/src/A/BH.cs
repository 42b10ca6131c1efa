/*
 * Describes one entry tied to a context string and an index, with primary and alternate texts, one
 * or more address strings, an optional IH button and a start value. Each of the four constructors
 * fixes how many addresses and button slots there are. Only the button constructor marks the entry
 * available and hooks painting. Painting records the entry's index in a static field that all
 * instances share.
 */
using System;
using System.Windows.Forms;

namespace A
{
	public sealed class BH
	{
		/// <summary>
		/// Shared by all instances, so it holds the index of whichever button painted last.
		/// </summary>
		public static int A = 0;

		public string B;
		private bool available = false;
		public bool D = false;
		public bool E = false;
		public bool F = false;
		public string G = null;
		public string H = null;
		public string[] I;

		public int J = -1;

		public IH[] K = null;

		private int contextIndex = -1;

		/// <summary>
		/// Stores itself in the button's Tag; OnButtonPaint depends on this to find the entry from
		/// the sender.
		/// </summary>
		public BH(int index, string context, IH button, string address, string primaryText, string alternateText) 
		{
			this.B = context;
			this.contextIndex = index;

			this.K = new IH[1];

			this.K[0] = button;
			
			this.available = true;
			this.E = true;

			button.Tag = this;

			this.F = false;

			this.G = alternateText;
			this.H = primaryText;

			this.I = new string[1];

			this.I[0] = address;
			this.J = -1;

			button.Paint += new PaintEventHandler(this.OnButtonPaint);

		}

		public BH(int index, string context, string address, string primaryText, string alternateText, bool showSeparator) 
		{
			this.contextIndex = index;

			this.B = context;

			this.E = true;
			this.available = false;
			this.D = false;

			this.G = alternateText;
			this.H = primaryText;

			this.F = showSeparator;

			this.I = new string[1];

			this.I[0] = address;
			this.K = new IH[1];
			
			this.J = -1;
		}

		public BH(int index, string context, string firstAddress, string secondAddress, string primaryText, string alternateText, bool showSeparator) 
		{
			this.contextIndex = index;
			this.B = context;
			
			this.I = new string[2];
			this.K = new IH[2];

			this.I[0] = firstAddress;
			this.I[1] = secondAddress;

			this.E = false;
			this.available = false;
			this.D = false;

			this.G = alternateText;
			this.H = primaryText;
			this.F = showSeparator;
			this.J = -1;
		}

		/// <summary>
		/// Keeps the caller's array reference without copying it, so later changes through M are
		/// visible to the caller too.
		/// </summary>
		public BH(int index, string context, int start, string[] addresses, string primaryText, string alternateText, bool showSeparator) 
		{
			this.contextIndex = index;
			this.B = context;

			this.I = addresses;
			this.K = new IH[addresses.Length];

			this.E = false;
			this.available = false;
			this.D = false;

			this.G = alternateText;
			this.H = primaryText;
			this.F = showSeparator;
			this.J = start;
		}

		/// <summary>
		/// Copies element by element into the existing array, and only when the lengths match. Any
		/// other length is silently ignored.
		/// </summary>
		public string[] M 
		{
			set 
			{
				if(value.Length != this.I.Length) 
				{
					return;
				}
				
				for(int i = 0; i < value.Length; i++) 
				{
					this.I[i] = value[i];
				}
			}
		}

		public int N 
		{
			get 
			{  
				return this.contextIndex; 
			}
		}

		
		private void OnButtonPaint(object sender, System.Windows.Forms.PaintEventArgs e) 
		{
			IH c = sender as IH;
			if(c == null) 
			{
				return;
			}
			BH b = c.Tag as BH;
			if(b == null) 
			{
				return;
			}
			BH.A = b.N;

		}

		public bool P 
		{
			get { return this.available; }
			set 
			{ 
				this.available = value; 
				if(!value) 
				{
					this.available = false;
				}
				else
				{
					this.available = true;
				}
			}
		}

		/// <summary>
		/// Picks H when JE.C equals HUB.A, otherwise G. If the IK.B(41949) marker occurs, it
		/// returns the text after the character at the marker's index, with leading spaces trimmed.
		/// R returns the part before the marker.
		/// </summary>
		public string Q 
		{ 
			get 
			{
				string ret;

				if (JE.C == HUB.A) 
				{
					ret = this.H;
				}
				else
				{
					ret = this.G;
				}


				if (ret.IndexOf(IK.B(41949)) == -1) 
				{
					return ret;
				}
            
			
				string rets = ret.Substring(ret.IndexOf(IK.B(41949))+1);
			
				char[] chars = { ' ' };
				return rets.TrimStart(chars);
			}
		}

		public string R 
		{
			get 
			{
				string ret;

				if (JE.C == HUB.A) 
				{
					ret = this.H;
				}
				else
				{
					ret = this.G;
				}

				if (ret.IndexOf(IK.B(41949)) != -1) 
				{
					return ret.Substring(0, ret.IndexOf(IK.B(41949)));
				}

				return ret;
			}
		}

		/// <summary>
		/// Appends every address in order and returns J, which is -1 unless the array constructor
		/// set it.
		/// </summary>
		public int S(System.Collections.Specialized.StringCollection collection) 
		{
			foreach(string b in this.I) 
			{
				collection.Add(b);
			}
			return this.J;
		}
	}
}
