namespace A
{
	// The bases of the one-step classes (BEZ, ERA, LKL, URQ, WAR, YHF, ZJI, SMB) and the owners they
	// are made for, which no shipped file holds; only what those classes and SYN, OXA use.

	/// <summary>What the PV steps are made for (only the type: they use none of its members).</summary>
	public class NTZ
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (BEZ) does its own LKX.
	/// </summary>
	public abstract class PV
	{
		// The licence-key prefix SYN compares a key's first character with; the build's value was
		// not shipped, so no key passes that check.
		public static string QNI;

		private readonly NTZ owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected PV(NTZ owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void LKX(bool value);
	}

	/// <summary>What the SC steps are made for (only the type: they use none of its members).</summary>
	public class DFA
	{
		// A text and a number that OXA puts into some of its texts (K less one) when it fills its
		// catalogue; nothing sets them.
		public static string A;
		public static int K;
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (ERA) does its own RE.
	/// </summary>
	public abstract class SC
	{
		private readonly DFA owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected SC(DFA owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void RE(bool value);
	}

	/// <summary>What the EH steps are made for (only the type: they use none of its members).</summary>
	public class QWL
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (LKL) does its own TCA.
	/// </summary>
	public abstract class EH
	{
		private readonly QWL owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected EH(QWL owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void TCA(bool value);
	}

	/// <summary>What the WM steps are made for (only the type: they use none of its members).</summary>
	public class FSQ
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (URQ) does its own CA.
	/// </summary>
	public abstract class WM
	{
		private readonly FSQ owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected WM(FSQ owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void CA(bool value);
	}

	/// <summary>What the AQ steps are made for (only the type: they use none of its members).</summary>
	public class OOR
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (WAR) does its own MV.
	/// </summary>
	public abstract class AQ
	{
		private readonly OOR owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected AQ(OOR owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void MV(bool value);
	}

	/// <summary>What the XE steps are made for (only the type: they use none of its members).</summary>
	public class ZOF
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (YHF) does its own ZIY.
	/// </summary>
	public abstract class XE
	{
		private readonly ZOF owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected XE(ZOF owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void ZIY(bool value);
	}

	/// <summary>What the ZJ steps are made for (only the type: they use none of its members).</summary>
	public class DFI
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (ZJI) does its own UF.
	/// </summary>
	public abstract class ZJ
	{
		private readonly DFI owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected ZJ(DFI owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void UF(bool value);
	}

	/// <summary>What the f steps are made for (only the type: they use none of its members).</summary>
	public class YYB
	{
	}

	/// <summary>
	/// A step of its owner, made with its base value and flag; each kind (SMB, in
	/// SMB.cs) does its own LT.
	/// </summary>
	public abstract class f
	{
		private readonly YYB owner;
		private readonly int baseValue;
		private readonly bool flag;

		protected f(YYB owner, int baseValue, bool flag)
		{
			this.owner = owner;
			this.baseValue = baseValue;
			this.flag = flag;
		}

		protected abstract void LT(bool value);
	}
}
