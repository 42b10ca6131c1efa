/*
 * ZPC subclass built from a ZGD with fixed 0 and false base arguments.
 */
using System.Security.Cryptography;

namespace A
{
    #region TQM8File

    public sealed class TQM8File : ZPC
    {
        public TQM8File(ZGD zgd) : base(zgd, 0, false) { }

        /// <summary>
        /// SP is overridden empty, so calls do nothing.
        /// </summary>
        protected override void SP(bool flag) { }
    }

    #endregion
}
