using System.Collections.Specialized;
using Crownwood.Magic.Controls;
using global::ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// New Brunswick: no forms of its own beyond the T1 pages that ZenleRexProvForms names.
	/// </summary>
	public class ZenleRexNBForms : ZenleRexProvForms
	{
		public ZenleRexNBForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, tabG, deviceWidth, deviceHeight)
		{
		}

		public override ZenleRexForm[] AllForms { get { return new ZenleRexForm[0]; } }

		public override StringCollection PrintForms { get { return new StringCollection(); } }
	}

	/// <summary>
	/// Northwest Territories: no forms of its own beyond the T1 pages.
	/// </summary>
	public class ZenleRexNWTForms : ZenleRexNBForms
	{
		public ZenleRexNWTForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, tabG, deviceWidth, deviceHeight)
		{
		}
	}

	/// <summary>
	/// Nunavut: no forms of its own beyond the T1 pages.
	/// </summary>
	public class ZenleRexNUForms : ZenleRexNBForms
	{
		public ZenleRexNUForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight) : base(taxEngine, tabG, deviceWidth, deviceHeight)
		{
		}
	}
}
