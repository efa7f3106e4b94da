/*
 * Holds one row of table ZNRTCDTM: a single ACCESS_RT_CODE string mapped to its column, which
 * starts as "" and is read or written without any check.
 */
using System;
using Dot.StreamObject;
namespace Ixlelin.Entity
{
	#region => ZNRTCDTMEntity <=
	/// <summary>
    /// An access-right code
    /// </summary>
    public class ZNRTCDTMEntity:EntityObject
    {
        #region => Variable Declares <=
        private string _ACCESS_RT_CODE = "";
        #endregion

        #region => Entity Properties <=
		/// <summary>
        /// ACCESS_RT_CODE:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRTCDTM", ColumnName = "ACCESS_RT_CODE")]
        public string ACCESS_RT_CODE
        {
			get{return _ACCESS_RT_CODE;}
			set{_ACCESS_RT_CODE=value;}
		}
        #endregion
    }
	#endregion
}
