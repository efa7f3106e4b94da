using System;
using Dot.StreamObject;
namespace Ixlelin.Entity
{
	#region => ZUPRGHDMEntity <=
	/// <summary>
    /// A program, keyed by UID_CODE
    /// </summary>
    public class ZUPRGHDMEntity:EntityObject
    {
        #region => Variable Declares <=
        private string _UID_CODE = "";
        private string _ABBR_NAME = "";
        #endregion

        #region => Entity Properties <=
		/// <summary>
        /// UID_CODE:C(25) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZUPRGHDM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
			get{return _UID_CODE;}
			set{_UID_CODE=value;}
		}
		/// <summary>
        /// ABBR_NAME:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZUPRGHDM", ColumnName = "ABBR_NAME")]
        public string ABBR_NAME
        {
			get{return _ABBR_NAME;}
			set{_ABBR_NAME=value;}
		}
        #endregion
    }
	#endregion
}
