/*
 * Carries one security-right record for a LOGON_ID and UID_CODE pair as plain data, with no logic
 * beyond property access and the PK_DATA key. The properties with AttributeMapping name their
 * column in ZNRIGHTM or VARIABLE; the status, activity and custom-column properties carry no
 * mapping. UID02154BUI moves instances between its view and model. It treats a DATA_STATUS_CODE of
 * "Verified" as a successful retrieve and an empty Exceptions list as a successful write. PK_DATA
 * packs the two key fields into the '|' and '=' layout that the PICKUP branch of UID02154BUI
 * splits back apart.
 */
using System;
using Dot.StreamObject;
using Ixlelin.Framework.Util;
namespace Ixlelin.UserPanel
{
	#region => UID02154BE <=
	/// <summary>
    /// SecurityRightInformation Object,Contains Array Attributes Collection 
    /// </summary>
    public class UID02154BE:EntityObject
    {
        #region => Variable Declares <=
        /// <summary>
        /// Mapped string fields start as empty strings, not null; LOGON_ID and UID_CODE together
        /// form the key that PK_DATA encodes.
        /// </summary>
        private string _LOGON_ID = "";
        private string _VARIABLE_COLUMN = "";
        private string _UID_CODE = "";
        private string _UID_NAME01 = "";
        /// <summary>
        /// The four permission flags start as false, so an entity built with the constructor grants
        /// no access, add, update or delete until they are set.
        /// </summary>
        private bool _ALLOW_ACCESS = false;
        private bool _ALLOW_ADDNEW = false;
        private bool _ALLOW_UPDATE = false;
        private bool _ALLOW_DELETE = false;
        /// <summary>
        /// The six ACCESS_RT_CODE columns are among those the UI's any-column lookup searches,
        /// listed there as ZNRIGHTM.ACCESS_RT_CODE01 to ZNRIGHTM.ACCESS_RT_CODE06.
        /// </summary>
        private string _ACCESS_RT_CODE01 = "";
        private string _ACCESS_RT_CODE02 = "";
        private string _ACCESS_RT_CODE03 = "";
        private string _ACCESS_RT_CODE04 = "";
        private string _ACCESS_RT_CODE05 = "";
        private string _ACCESS_RT_CODE06 = "";

        #endregion
        #region => Exception Variables <=
        /// <summary>
        /// A public field rather than a property, so callers add to and read the list directly. The
        /// UI handlers treat Count == 0 as success before committing, and hand the list to the view
        /// so its messages are shown either way.
        /// </summary>
        public System.Collections.Generic.List<LogisticException> Exceptions = new System.Collections.Generic.List<LogisticException>();
        #endregion
        #region => Simple Variables <=
        private string _DATA_ATVT_CODE = "";
        /// <summary>
        /// Starts as "Unproven"; the UI's OnRetrieve copies a retrieved entity into the view only
        /// when the model returns it as "Verified", so an entity still carrying this default is not
        /// shown.
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";
        private string _ATVT_CODE = "";
        private string _P_DATA = "";
        /// <summary>
        /// Each entity creates its own Wxf instance; the public setter lets callers replace it.
        /// </summary>
        private Wxf _Wxf = new Wxf();
        #endregion
        
        #region => EntityObject <=
        #region => Entity Properties <=
		/// <summary>
        /// LOGON_ID:C(25) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
			get{return _LOGON_ID;}
			set{_LOGON_ID=value;}
		}
		/// <summary>
        /// VARIABLE_COLUMN:C(40) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "VARIABLE_COLUMN")]
        public string VARIABLE_COLUMN
        {
			get{return _VARIABLE_COLUMN;}
			set{_VARIABLE_COLUMN=value;}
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
        /// UID_NAME01:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "UID_NAME01")]
        public string UID_NAME01
        {
			get{return _UID_NAME01;}
			set{_UID_NAME01=value;}
		}
		/// <summary>
        /// ALLOW_ACCESS:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_ACCESS")]
        public bool ALLOW_ACCESS
        {
			get{return _ALLOW_ACCESS;}
			set{_ALLOW_ACCESS=value;}
		}
		/// <summary>
        /// ALLOW_ADDNEW:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_ADDNEW")]
        public bool ALLOW_ADDNEW
        {
			get{return _ALLOW_ADDNEW;}
			set{_ALLOW_ADDNEW=value;}
		}
		/// <summary>
        /// ALLOW_UPDATE:C(100) NOT NULL,
		/// </summary>
        [AttributeMapping(TableName = "ZNRIGHTM", ColumnName = "ALLOW_UPDATE")]
        public bool ALLOW_UPDATE
        {
			get{return _ALLOW_UPDATE;}
			set{_ALLOW_UPDATE=value;}
		}
		/// <summary>
        /// ALLOW_DELETE:C(100) NOT NULL,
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
        /// The status, activity, P_DATA and Wxf properties below carry no AttributeMapping, unlike
        /// the column properties above.
        /// </summary>
        public string DATA_STATUS_CODE
        {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value; }
        }
        public string DATA_ATVT_CODE
        {
            get { return _DATA_ATVT_CODE; }
            set { _DATA_ATVT_CODE = value; }
        }
        public string ATVT_CODE
        {
            get { return _ATVT_CODE; }
            set { _ATVT_CODE = value; }
        }
        public string P_DATA
        {
            get { return _P_DATA; }
            set { _P_DATA = value; }
        }
        public Wxf Wxf
        {
            get { return _Wxf; }
            set { _Wxf = value; }
        }
        #endregion
        #region => PrimaryKey <=
        public string PK_DATA
        {
			// Read-only and rebuilt on every get, so it follows later changes to either key field.
			// Each name=value pair is passed to Base64Encoder separately and the results are
			// joined by '|'. For LOGON_ID "A1" and UID_CODE "U9" it is
			// Base64Encoder("LOGON_ID=A1") + "|" + Base64Encoder("UID_CODE=U9"). This is the
			// layout the UI's PICKUP branch reads back, splitting at '|' and '=' with DecodeBase64
			// enabled.
			get{return ZZGeneral.Base64Encoder("LOGON_ID="+LOGON_ID)+"|"+ZZGeneral.Base64Encoder("UID_CODE="+UID_CODE);}
		}
        #endregion
        #endregion

        #region => Custom Columns <=
        #region => Entity Properties <=
        /// <summary>
        /// Custom columns have no AttributeMapping. Their strings start empty, while
        /// USECURITY_RIGHT starts at a number.
        /// </summary>
        private string _USECURITY_CODE1 = "";
        private string _USECURITY_CODE2 = "";
        private string _USECURITY_CODE3 = "";
        private string _USECURITY_CODE4 = "";
        private string _USECURITY_CODE5 = "";
        private string _USECURITY_CODE6 = "";
        private int _USECURITY_RIGHT = 50;
        /// <summary>
        /// UZADD_DATE and UZCHG_DATE are plain strings rather than DateTime, so no parsing or
        /// format check happens in this class.
        /// </summary>
        private string _UZADD_DATE = "";
        private string _UZADD_USER = "";
        private string _UZCHG_DATE = "";
        private string _UZCHG_USER = "";
        /// <summary>
        /// USECURITY_CODE1:C(30) NOT NULL,
        /// </summary>
        public string USECURITY_CODE1
        {
            get { return _USECURITY_CODE1; }
            set { _USECURITY_CODE1 = value; }
        }
        /// <summary>
        /// USECURITY_CODE2:C(30) NOT NULL,
        /// </summary>
        public string USECURITY_CODE2
        {
            get { return _USECURITY_CODE2; }
            set { _USECURITY_CODE2 = value; }
        }
        /// <summary>
        /// USECURITY_CODE3:C(30) NOT NULL,
        /// </summary>
        public string USECURITY_CODE3
        {
            get { return _USECURITY_CODE3; }
            set { _USECURITY_CODE3 = value; }
        }
        /// <summary>
        /// USECURITY_CODE4:C(30) NOT NULL,
        /// </summary>
        public string USECURITY_CODE4
        {
            get { return _USECURITY_CODE4; }
            set { _USECURITY_CODE4 = value; }
        }
        /// <summary>
        /// USECURITY_CODE5:C(30) NOT NULL,
        /// </summary>
        public string USECURITY_CODE5
        {
            get { return _USECURITY_CODE5; }
            set { _USECURITY_CODE5 = value; }
        }
        /// <summary>
        /// USECURITY_CODE6:C(30) NOT NULL,
        /// </summary>
        public string USECURITY_CODE6
        {
            get { return _USECURITY_CODE6; }
            set { _USECURITY_CODE6 = value; }
        }
        /// <summary>
        /// USECURITY_RIGHT,default 50
        /// </summary>
        public int USECURITY_RIGHT
        {
            get { return _USECURITY_RIGHT; }
            set { _USECURITY_RIGHT = value; }
        }
        /// <summary>
        /// UZADD_DATE:C(30) NOT NULL,
        /// </summary>
        public string UZADD_DATE
        {
            get { return _UZADD_DATE; }
            set { _UZADD_DATE = value; }
        }
        /// <summary>
        /// UZADD_USER:C(30) NOT NULL,
        /// </summary>
        public string UZADD_USER
        {
            get { return _UZADD_USER; }
            set { _UZADD_USER = value; }
        }
        /// <summary>
        /// UZCHG_DATE:C(30) NOT NULL,
        /// </summary>
        public string UZCHG_DATE
        {
            get { return _UZCHG_DATE; }
            set { _UZCHG_DATE = value; }
        }
        /// <summary>
        /// UZCHG_USER:C(30) NOT NULL,
        /// </summary>
        public string UZCHG_USER
        {
            get { return _UZCHG_USER; }
            set { _UZCHG_USER = value; }
        }
        #endregion
        #endregion

		#region => Constructors <=
		/// <summary>
        /// SecurityRightInformation
        /// </summary>
        public UID02154BE()
        {
		}
		#endregion

	}
	#endregion
	

}
