namespace A
{
	/// <summary>
	/// A file of returns (a client file) of this version; MC and com.evnodor.studio.main.EE list the
	/// open ones by their name O, and TUB.CC opens a return listed in one.
	/// </summary>
	public abstract class CN
	{
		public abstract string O { get; }

		// Added for com.evnodor.studio.main.EE and its return list GF.
		/// <summary>
		/// Closes the client file when it stops being the current one. The build's reader of client
		/// files was not shipped, so nothing is held open to close.
		/// </summary>
		public virtual void S()
		{
		}

		/// <summary>The returns the client file lists (none: the build's reader was not shipped).</summary>
		public virtual System.Collections.Generic.List<ZM> Returns()
		{
			return new System.Collections.Generic.List<ZM>();
		}
	}

	/// <summary>A return listed in a client file, as TUB.CC opens it.</summary>
	public sealed class ZM
	{
		// What the batch e-file wizard (003's MC) reads and sets: the return's names A and B, its
		// details D and E, its id G (its Z once open), the client file L it is listed in, and its
		// check: the status K, the messages or missing-data items I, the notes J.
		public string A = "";
		public string B = "";
		public string D = "";
		public string E = "";
		public int G;
		public CN L;
		public YM K;
		public object I;
		public System.Collections.Specialized.StringCollection J;
	}

	/// <summary>The outcome of a listed return's e-file check (ZM.K).</summary>
	public enum YM
	{
		Attached, Failed, Succeeded, Warning
	}
}
