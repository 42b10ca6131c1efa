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
	}
}
