namespace A {
	/// <summary>
	/// The kind of return the session holds (RGD.CB, HGD.P); A is the one RGD reports while no
	/// session is open.
	/// </summary>
	public enum GGD {
		A,
		B,
		C
	}
}
