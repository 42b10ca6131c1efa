/*
 * Supplies the provincial form set for this class. AllForms returns a fixed table of form
 * descriptors, and PrintForms builds a list of form keys to print from the current tax engine
 * values.
 */
using System.Collections.Specialized;
using Crownwood.Magic.Controls;
using ZenleRex.TaxEngine;

namespace ZenleRex {
	public class ZenleRexNSForms : ZenleRexProvForms {
		/// <summary>
		/// "E" and "428V" take the static print arrays, which are already set because static fields
		/// are initialised before any instance field.
		/// </summary>
		ZenleRexForm[] forminfo ={
									  new ZenleRexForm("E",-1,e_print,"ON428","MB428",false),
									  new ZenleRexForm("428WS","428WSV",s2Enlabel,s2Frlabel,true),
									  new ZenleRexForm("ON479","MB479",s11Enlabel,s11Frlabel,true),
									  new ZenleRexForm("WFORMS","428V-MB","Wforms","Wforms",true),
									  new ZenleRexForm("428V",-1,o_print,wrkEnLabel,wrkFrLabel,true)
			};
		public ZenleRexNSForms(TaxEngineManager taxEngine,TabGroupLeaf tabG,int deviceWidth,int deviceHeight) 
			: base(taxEngine,tabG,deviceWidth,deviceHeight) {
		}

		static string[] o_print ={"MB40","MB40Sch"};
		static string[] e_print ={"MB428","428WS","428WSC"};

		public override ZenleRexForm[] AllForms {
			get {
				return forminfo;
			}
		}
		public override StringCollection PrintForms {
			get {
				StringCollection ret = new StringCollection();
				ret.Add("E");
				// "E" is always listed. 428WS and ON479 are added when PrintAll is set or any
				// listed field is non-zero; for example, X2 = 1 alone adds 428WS.
				if (PrintAll || GetValue("428WS","X1") !=0 || GetValue("428WS","X2")!=0) {
					ret.Add("428WS");
				}
				if (PrintAll || GetValue("ON479","X51")!=0 || GetValue("ON479","X52")!=0 || 
					GetValue("ON479","X22")!=0 || GetValue("ON479","X20")!=0 || GetValue("ON479","X15")!=0) {
					ret.Add("ON479");
				}
				// WFORMS ignores PrintAll and is added only when one of its fields is non-zero.
				if (GetValue("WFORMS","rZ75") !=0 || GetValue("WFORMS","r71")!=0 ||
					GetValue("WFORMS","rCS")!=0 || GetValue("WFORMS","rETC")!=0 ||
					GetValue("WFORMS","rGJ")!=0 || GetValue("WFORMS","rLMN")!=0) {
					ret.Add("WFORMS");
				}
				return ret;
			}
		}
	}
}
