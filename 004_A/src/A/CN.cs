namespace A
{
	/// <summary>
	/// A file of returns (a client file) of this version; MC and com.evnodor.studio.main.EE list the
	/// open ones by their name O, and TUB.CC opens a return listed in one.
	/// </summary>
	public abstract class CN
	{
		public abstract string O { get; }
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
