/*
 * Specializes EH with fixed base arguments and a TCA that does nothing.
 */
namespace A  {
    public class LKL : EH {
        
        public LKL(QWL C) : base(C, 0, false) {
        }

		#region Methods
		
		/// <summary>
		/// The empty body never calls base.TCA, so the base logic is skipped.
		/// </summary>
		protected override void TCA(bool C)
        {
        }

		#endregion
	}
}
