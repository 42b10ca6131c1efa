namespace A {

    public class URQ : WM {
        
		///<summary>
		/// 	URQ class constructor.
		///</summary>
		public URQ(FSQ source) : base(source, 0, false) {
        }

        /// <summary>
        /// Left empty, so calls to CA from the base type change nothing here.
        /// </summary>
        protected override void CA(bool flag) {
        }
    }
}
