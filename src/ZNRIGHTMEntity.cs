/*
 * Holds one row of table ZNRIGHTM as plain properties, each tied to its column by an
 * AttributeMapping attribute that names the same table, so a mapper that reads those attributes
 * can move values between row and object by column name. Four booleans hold the ALLOW_ flags. Six
 * ACCESS_RT_CODE strings and six ZSECURITY_CODE strings hold further codes, and the ZADD and ZCHG
 * pairs each hold a date and a user. No member checks or derives anything: every property only
 * reads or writes its private field, and the field initializer gives the value that a new entity
 * starts with.
 */
using System;
using Dot.StreamObject;
namespace Ixlelin.Entity
{
	#region => ZNRIGHTMEntity <=
	/// <summary>
    /// A user's rights on a program, keyed by LOGON_ID plus UID_CODE
    /// </summary>
    public class ZNRIGHTMEntity:EntityObject
    {
        #region => Variable Declares <=
        /// <summary>
        /// Both key parts start as "", so a new entity names no row until LOGON_ID and UID_CODE are
        /// set. The C(25) width in the property summaries is not enforced here, and a longer value
        /// is passed on as given.
        /// </summary>
        private string _LOGON_ID = "";
        private string _UID_CODE = "";
        /// <summary>
        /// The four ALLOW_ flags map the L columns to bool and start false, so a new entity carries
        /// none of the access, add, update or delete flags until each is set on its own.
        /// </summary>
        private bool _ALLOW_ACCESS = false;
        private bool _ALLOW_ADDNEW = false;
        private bool _ALLOW_UPDATE = false;
        private bool _ALLOW_DELETE = false;
        /// <summary>
        /// These are six separate C(100) slots rather than a list, and each property maps to its
        /// own column. Code that looks for a given code must test ACCESS_RT_CODE01 through
        /// ACCESS_RT_CODE06 one by one, and an unused slot holds "".
        /// </summary>
        private string _ACCESS_RT_CODE01 = "";
        private string _ACCESS_RT_CODE02 = "";
        private string _ACCESS_RT_CODE03 = "";
        private string _ACCESS_RT_CODE04 = "";
        private string _ACCESS_RT_CODE05 = "";
        private string _ACCESS_RT_CODE06 = "";
        /// <summary>
        /// A new entity holds DateTime.MinValue for both ZADD_DATE and ZCHG_DATE. The D columns
        /// carry no NOT NULL in their summaries, yet nothing in this class turns MinValue into null
        /// or into a real date.
        /// </summary>
        private DateTime _ZADD_DATE = DateTime.MinValue;
        /// <summary>
        /// ZADD_USER and ZCHG_USER back NOT NULL C(25) columns, so they start as "" rather than
        /// null and keep that value unless assigned.
        /// </summary>
        private string _ZADD_USER = "";
        private DateTime _ZCHG_DATE = DateTime.MinValue;
        private string _ZCHG_USER = "";
        /// <summary>
        /// These are six C(30) slots, ZSECURITY_CODE1 to ZSECURITY_CODE6, each with its own column
        /// and each "" until set. Unlike ACCESS_RT_CODE01, their numbers have no leading zero, so
        /// the two groups of column names differ in form.
        /// </summary>
        private string _ZSECURITY_CODE1 = "";
        private string _ZSECURITY_CODE2 = "";
        private string _ZSECURITY_CODE3 = "";
        private string _ZSECURITY_CODE4 = "";
        private string _ZSECURITY_CODE5 = "";
        private string _ZSECURITY_CODE6 = "";
        /// <summary>
        /// ZSECURITY_RIGHT is the only numeric column, an N mapped to int. It starts at 0, so a new
        /// entity holds 0 unless it is set.
        /// </summary>
        private int _ZSECURITY_RIGHT = 0;
        #endregion

        #region => Entity Properties <=
		/// <summary>
        /// LOGON_ID:C(25) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
			get{return _LOGON_ID;}
			// Every setter here stores the value as given, null included, with no trimming or
			// length check. The "" initializers only cover a property that is never assigned.
			set{_LOGON_ID=value;}
		}
		/// <summary>
        /// UID_CODE:C(25) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
			get{return _UID_CODE;}
			set{_UID_CODE=value;}
		}
		/// <summary>
        /// ALLOW_ACCESS:L NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_ACCESS")]
        public bool ALLOW_ACCESS
        {
			get{return _ALLOW_ACCESS;}
			set{_ALLOW_ACCESS=value;}
		}
		/// <summary>
        /// ALLOW_ADDNEW:L NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_ADDNEW")]
        public bool ALLOW_ADDNEW
        {
			get{return _ALLOW_ADDNEW;}
			set{_ALLOW_ADDNEW=value;}
		}
		/// <summary>
        /// ALLOW_UPDATE:L NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_UPDATE")]
        public bool ALLOW_UPDATE
        {
			get{return _ALLOW_UPDATE;}
			set{_ALLOW_UPDATE=value;}
		}
		/// <summary>
        /// ALLOW_DELETE:L NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_DELETE")]
        public bool ALLOW_DELETE
        {
			get{return _ALLOW_DELETE;}
			set{_ALLOW_DELETE=value;}
		}
		/// <summary>
        /// ACCESS_RT_CODE01:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ACCESS_RT_CODE01")]
        public string ACCESS_RT_CODE01
        {
			get{return _ACCESS_RT_CODE01;}
			set{_ACCESS_RT_CODE01=value;}
		}
		/// <summary>
        /// ACCESS_RT_CODE02:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ACCESS_RT_CODE02")]
        public string ACCESS_RT_CODE02
        {
			get{return _ACCESS_RT_CODE02;}
			set{_ACCESS_RT_CODE02=value;}
		}
		/// <summary>
        /// ACCESS_RT_CODE03:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ACCESS_RT_CODE03")]
        public string ACCESS_RT_CODE03
        {
			get{return _ACCESS_RT_CODE03;}
			set{_ACCESS_RT_CODE03=value;}
		}
		/// <summary>
        /// ACCESS_RT_CODE04:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ACCESS_RT_CODE04")]
        public string ACCESS_RT_CODE04
        {
			get{return _ACCESS_RT_CODE04;}
			set{_ACCESS_RT_CODE04=value;}
		}
		/// <summary>
        /// ACCESS_RT_CODE05:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ACCESS_RT_CODE05")]
        public string ACCESS_RT_CODE05
        {
			get{return _ACCESS_RT_CODE05;}
			set{_ACCESS_RT_CODE05=value;}
		}
		/// <summary>
        /// ACCESS_RT_CODE06:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ACCESS_RT_CODE06")]
        public string ACCESS_RT_CODE06
        {
			get{return _ACCESS_RT_CODE06;}
			set{_ACCESS_RT_CODE06=value;}
		}
		/// <summary>
        /// ZADD_DATE:D,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
			get{return _ZADD_DATE;}
			set{_ZADD_DATE=value;}
		}
		/// <summary>
        /// ZADD_USER:C(25) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
			get{return _ZADD_USER;}
			set{_ZADD_USER=value;}
		}
		/// <summary>
        /// ZCHG_DATE:D,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
			get{return _ZCHG_DATE;}
			set{_ZCHG_DATE=value;}
		}
		/// <summary>
        /// ZCHG_USER:C(25) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
			get{return _ZCHG_USER;}
			set{_ZCHG_USER=value;}
		}
		/// <summary>
        /// ZSECURITY_CODE1:C(30) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
			get{return _ZSECURITY_CODE1;}
			set{_ZSECURITY_CODE1=value;}
		}
		/// <summary>
        /// ZSECURITY_CODE2:C(30) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
			get{return _ZSECURITY_CODE2;}
			set{_ZSECURITY_CODE2=value;}
		}
		/// <summary>
        /// ZSECURITY_CODE3:C(30) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
			get{return _ZSECURITY_CODE3;}
			set{_ZSECURITY_CODE3=value;}
		}
		/// <summary>
        /// ZSECURITY_CODE4:C(30) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
			get{return _ZSECURITY_CODE4;}
			set{_ZSECURITY_CODE4=value;}
		}
		/// <summary>
        /// ZSECURITY_CODE5:C(30) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
			get{return _ZSECURITY_CODE5;}
			set{_ZSECURITY_CODE5=value;}
		}
		/// <summary>
        /// ZSECURITY_CODE6:C(30) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
			get{return _ZSECURITY_CODE6;}
			set{_ZSECURITY_CODE6=value;}
		}
		/// <summary>
        /// ZSECURITY_RIGHT:N NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
			get{return _ZSECURITY_RIGHT;}
			set{_ZSECURITY_RIGHT=value;}
		}
        #endregion
    }
	#endregion
}
