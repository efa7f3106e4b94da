/*
 * Business logic for one maintenance screen over per-logon program rights rows in ZNRIGHTM, each
 * keyed by LOGON_ID and UID_CODE. Initialize hands the shared transaction, live block and logon id
 * to the default, permission, setting and conversion helpers, and they get them nowhere else here,
 * so it has to run before the other methods. Each public operation first checks the document right
 * for UID02154B. AddNew and Update then pass the entity through Verify, which trims the keys and
 * checks UID_CODE and up to six access-right codes against their master tables, before writing.
 * Rule failures are appended to the entity's Exceptions list rather than thrown, and the same
 * entity is returned, while the query fields and the data-permission TABLE_NAME are shared state
 * that each method overwrites in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;

using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;

//For Initialize

//For User define
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
    /// <summary>
    /// Works on one rights row at a time, except Search, which returns many rows as a Wxf grid
    /// placed on the entity instead of as entities.
    /// </summary>
    public class UID02154BM : BLogic
    {
        /// <summary>
        /// Tag passed to ZZTrace.Debug so trace lines from this class can be told apart.
        /// </summary>
        private const string ZFILE_NAME = "UID02154BM";
        private const string IXLELIN_EDITION = "MIN"; 

        /// <summary>
        /// Query scratch fields used by Verify, Retrieves, AddNew, Update and Delete. Each use
        /// builds a fresh criteria and condition before reading them, so a value left from an
        /// earlier call is not relied on.
        /// </summary>
        private CriteriaRetrieve objRetrieveEntity;
        private List<EntityObject> objEntityContainer;
        private Condition objCondition;

        /// <summary>
        /// These helpers are created without a transaction or logon context; Initialize supplies
        /// both before any method uses them.
        /// </summary>
        private ZZDefault objDefault = new ZZDefault();
        private ZZDataPermission _DataPermission = new ZZDataPermission();
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        private ZZSetting _Setting = new ZZSetting();
        private XConvert _Convert = new XConvert();

        /// <summary>
        /// The screen code is stored on the default helper, and Default later passes field names to
        /// that same helper.
        /// </summary>
        public UID02154BM()
        {
            objDefault.UID_CODE = "UID02154B";
        }

        /// <summary>
        /// Copies the base class context into every helper. The data-permission helper is pointed
        /// at the rights table and evaluated once here. Methods that later change its TABLE_NAME
        /// leave it changed, so AddNew sets ZNRIGHTM again and re-evaluates it before reading
        /// security codes.
        /// </summary>
        public void Initialize()
        {
            objDefault.ZZLiveBlock = this.ZZLiveBlock;
            objDefault.Trans = this.Trans;
            objDefault.ZZLOGON_ID = this.ZZLOGON_ID;

            _Convert.ZZLiveBlock = this.ZZLiveBlock;
            _Convert.Trans = this.Trans;

            _DataPermission.ZZLiveBlock = this.ZZLiveBlock;
            _DataPermission.Trans = this.Trans;
            _DataPermission.TABLE_NAME = "ZNRIGHTM";
            _DataPermission.ZZLOGON_ID = this.ZZLOGON_ID;

            // Evaluates the access rights for ZNRIGHTM so ACCESS_AUTH holds values for the rights
            // table from the start.
            _DataPermission.DataAccessRight();

            _DocsPermission.ZZLiveBlock = this.ZZLiveBlock;
            _DocsPermission.Trans = this.Trans;

            _Setting.ZZLOGON_ID = this.ZZLOGON_ID;
            _Setting.Trans = this.Trans;
        }

        /// <summary>
        /// Normalises and checks the codes on one entity. UID_CODE is mandatory and must resolve to
        /// a verified ZUPRGHDM row. Each filled access-right code must resolve to a verified
        /// ZNRTCDTM row. A resolved code is overwritten with the value read back from its row.
        /// </summary>
        public UID02154BE Verify(UID02154BE _Entity)
        {
            // Trimming comes first, so a code of only spaces counts as empty below and a padded
            // code is matched by its trimmed value, e.g. ' X1 ' is looked up as 'X1'.
            _Entity.LOGON_ID = _Entity.LOGON_ID.Trim();
            _Entity.UID_CODE = _Entity.UID_CODE.Trim();

            // An empty UID_CODE gets DataMiss and skips the lookup, because the next block tests
            // the opposite condition.
            if (Util.IsNullOrEmpty(_Entity.UID_CODE))
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataMiss", ""));
            }

            if(Util.IsNullOrEmpty(_Entity.UID_CODE) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZUPRGHDMEntity));
                // Top 1 is enough because only the existence and the Verified flag of the first
                // match are used.
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                // TABLE_NAME has to be set before AccessCondition so that the filter for the
                // program header table is added, not the rights table filter. It keeps this value,
                // or ZNRTCDTM if an access-right code follows, after Verify returns.
                _DataPermission.TABLE_NAME = "ZUPRGHDM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                // No row and a row that is not Verified both give the same DataNotFd error,
                // carrying the code that was entered.
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", _Entity.UID_CODE));
                }
                else
                {
                    Ixlelin.Entity.ZUPRGHDMEntity objEntity = (Ixlelin.Entity.ZUPRGHDMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.UID_CODE = objEntity.UID_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", _Entity.UID_CODE));
                    }
                }
            }

            // Each of the six access-right codes is optional: an empty one skips its lookup, while
            // a filled one must exist in ZNRTCDTM under the same data-permission rules. The six
            // blocks differ only in the field they read, write and name in the error.
            if (Util.IsNullOrEmpty(_Entity.ACCESS_RT_CODE01) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ACCESS_RT_CODE", _Entity.ACCESS_RT_CODE01);
                _DataPermission.TABLE_NAME = "ZNRTCDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE01", "DataNotFd", _Entity.ACCESS_RT_CODE01));
                }
                else
                {
                    Ixlelin.Entity.ZNRTCDTMEntity objEntity = (Ixlelin.Entity.ZNRTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.ACCESS_RT_CODE01 = objEntity.ACCESS_RT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE01", "DataNotFd", _Entity.ACCESS_RT_CODE01));
                    }
                }
            }

            // Same check as for ACCESS_RT_CODE01, applied to the second code.
            if (Util.IsNullOrEmpty(_Entity.ACCESS_RT_CODE02) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ACCESS_RT_CODE", _Entity.ACCESS_RT_CODE02);
                _DataPermission.TABLE_NAME = "ZNRTCDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE02", "DataNotFd", _Entity.ACCESS_RT_CODE02));
                }
                else
                {
                    Ixlelin.Entity.ZNRTCDTMEntity objEntity = (Ixlelin.Entity.ZNRTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.ACCESS_RT_CODE02 = objEntity.ACCESS_RT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE02", "DataNotFd", _Entity.ACCESS_RT_CODE02));
                    }
                }
            }

            // Same check, applied to the third code.
            if (Util.IsNullOrEmpty(_Entity.ACCESS_RT_CODE03) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ACCESS_RT_CODE", _Entity.ACCESS_RT_CODE03);
                _DataPermission.TABLE_NAME = "ZNRTCDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE03", "DataNotFd", _Entity.ACCESS_RT_CODE03));
                }
                else
                {
                    Ixlelin.Entity.ZNRTCDTMEntity objEntity = (Ixlelin.Entity.ZNRTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.ACCESS_RT_CODE03 = objEntity.ACCESS_RT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE03", "DataNotFd", _Entity.ACCESS_RT_CODE03));
                    }
                }
            }

            // Same check, applied to the fourth code.
            if (Util.IsNullOrEmpty(_Entity.ACCESS_RT_CODE04) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ACCESS_RT_CODE", _Entity.ACCESS_RT_CODE04);
                _DataPermission.TABLE_NAME = "ZNRTCDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE04", "DataNotFd", _Entity.ACCESS_RT_CODE04));
                }
                else
                {
                    Ixlelin.Entity.ZNRTCDTMEntity objEntity = (Ixlelin.Entity.ZNRTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.ACCESS_RT_CODE04 = objEntity.ACCESS_RT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE04", "DataNotFd", _Entity.ACCESS_RT_CODE04));
                    }
                }
            }

            // Same check, applied to the fifth code.
            if (Util.IsNullOrEmpty(_Entity.ACCESS_RT_CODE05) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ACCESS_RT_CODE", _Entity.ACCESS_RT_CODE05);
                _DataPermission.TABLE_NAME = "ZNRTCDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE05", "DataNotFd", _Entity.ACCESS_RT_CODE05));
                }
                else
                {
                    Ixlelin.Entity.ZNRTCDTMEntity objEntity = (Ixlelin.Entity.ZNRTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.ACCESS_RT_CODE05 = objEntity.ACCESS_RT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE05", "DataNotFd", _Entity.ACCESS_RT_CODE05));
                    }
                }
            }

            // Same check, applied to the sixth code.
            if (Util.IsNullOrEmpty(_Entity.ACCESS_RT_CODE06) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRTCDTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ACCESS_RT_CODE", _Entity.ACCESS_RT_CODE06);
                _DataPermission.TABLE_NAME = "ZNRTCDTM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);

                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE06", "DataNotFd", _Entity.ACCESS_RT_CODE06));
                }
                else
                {
                    Ixlelin.Entity.ZNRTCDTMEntity objEntity = (Ixlelin.Entity.ZNRTCDTMEntity)objEntityContainer[0];
                    if (objEntity.Verified == true)
                    {
                        _Entity.ACCESS_RT_CODE06 = objEntity.ACCESS_RT_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ACCESS_RT_CODE06", "DataNotFd", _Entity.ACCESS_RT_CODE06));
                    }
                }
            }

            // Errors from every check accumulate instead of stopping at the first, so several
            // failing fields can be reported together. The instance that came in is the one
            // returned.
            return _Entity;
        }

        /// <summary>
        /// Runs Verify on each entity in input order and collects the results in a new list.
        /// Because Verify returns its argument, the new list holds the same objects as the input.
        /// </summary>
        public List<UID02154BE> Verify(List<UID02154BE> _Entitys)
        {
            List<UID02154BE> _EntityContainer = new List<UID02154BE>();
            foreach (UID02154BE Entity in _Entitys)
            {
                _EntityContainer.Add(Verify(Entity));
            }
            return _EntityContainer;
        }

        /// <summary>
        /// Each field goes to objDefault with its name and current value, and the returned value
        /// replaces the field. The entity is changed in place and returned.
        /// </summary>
        public UID02154BE Default(UID02154BE _Entity)
        {
            _Entity.VARIABLE_COLUMN = objDefault.getDefault("VARIABLE_COLUMN", _Entity.VARIABLE_COLUMN);
            _Entity.UID_CODE = objDefault.getDefault("UID_CODE", _Entity.UID_CODE);
            _Entity.UID_NAME01 = objDefault.getDefault("UID_NAME01", _Entity.UID_NAME01);
            _Entity.ALLOW_ACCESS = objDefault.getDefault("ALLOW_ACCESS", _Entity.ALLOW_ACCESS);
            _Entity.ALLOW_ADDNEW = objDefault.getDefault("ALLOW_ADDNEW", _Entity.ALLOW_ADDNEW);
            _Entity.ALLOW_UPDATE = objDefault.getDefault("ALLOW_UPDATE", _Entity.ALLOW_UPDATE);
            _Entity.ALLOW_DELETE = objDefault.getDefault("ALLOW_DELETE", _Entity.ALLOW_DELETE);
            _Entity.ACCESS_RT_CODE01 = objDefault.getDefault("ACCESS_RT_CODE01", _Entity.ACCESS_RT_CODE01);
            _Entity.ACCESS_RT_CODE02 = objDefault.getDefault("ACCESS_RT_CODE02", _Entity.ACCESS_RT_CODE02);
            _Entity.ACCESS_RT_CODE03 = objDefault.getDefault("ACCESS_RT_CODE03", _Entity.ACCESS_RT_CODE03);
            _Entity.ACCESS_RT_CODE04 = objDefault.getDefault("ACCESS_RT_CODE04", _Entity.ACCESS_RT_CODE04);
            _Entity.ACCESS_RT_CODE05 = objDefault.getDefault("ACCESS_RT_CODE05", _Entity.ACCESS_RT_CODE05);
            _Entity.ACCESS_RT_CODE06 = objDefault.getDefault("ACCESS_RT_CODE06", _Entity.ACCESS_RT_CODE06);
          	
          	return _Entity;
        }
        
        /// <summary>
        /// Applies Default to each entity in order and returns them in a new list holding the same
        /// instances.
        /// </summary>
        public List<UID02154BE> Default(List<UID02154BE> _Entitys)
        {
            List<UID02154BE> _EntityContainer = new List<UID02154BE>();
            foreach (UID02154BE Entity in _Entitys)
            {
                _EntityContainer.Add(Default(Entity));
            }
            return _EntityContainer;
        }

        #region *** Overrides. ***

        /// <summary>
        /// Builds and runs the screen's search query, then copies every returned row into a Wxf
        /// grid. Each grid row also gets a PK_DATA string made from its key columns. Without the
        /// ACCESS right the entity comes back with only a NotAccessRight error and no grid.
        /// </summary>
        public UID02154BE Search(XEventArgs objEventArgs, UID02154BE _Entity)
        {
            if (_DocsPermission.AccessRight("UID02154B", this.ZZLOGON_ID, "ACCESS") == false)
            {
                _Entity.Exceptions.Add(new LogisticException("UID02154B", "NotAccessRight", ""));
                return _Entity;
            }

            // Process builds the query definition named QID02154B, and its ZZQLite then receives
            // the filters and produces the SQL text.
            ZZSQLStatement _Statement = new ZZSQLStatement();
            _Statement.Trans = Trans;
            _Statement.UID_CODE = "UID02154B";
            _Statement.ZZLiveBlock = this.ZZLiveBlock;
            // Restrict is one more than the requested Top, e.g. Top 50 gives Restrict 51, so up to
            // 51 rows are read.
            _Statement.Restrict = objEventArgs.Top + 1;
            _Statement.Process("QID02154B");
            ZZQLite _Target = _Statement.oZZQLite;
            // Three type and value pairs, T1/V1 to T3/V3, come from the request data. Make must
            // run after all three have been added so that SQLStatement includes them.
            _Target.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
            _Target.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
            _Target.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
            _Target.Make();

            QueryRows _QueryRows = new QueryRows(Trans);
            _QueryRows.CommandText = _Target.SQLStatement;
            // The reader reads as many rows as the statement's Restrict allows.
            _QueryRows.Top = _Statement.Restrict;
            _QueryRows.Open();

            // The grid's columns are declared from the same AttributeMappings, in the same order,
            // that are later used to index each row by position.
            Wxf _Wxf = new Wxf();

            _Wxf.XDeclareStart();

            ZZCOLUMN _ZZCOLUMN;
            foreach (AttributeMapping _AttributeMapping in _Target.AttributeMappings)
            {
                _Wxf.XDeclare(_AttributeMapping);
            }
            _Wxf.XDeclareFinal();

            // One ZZCOLUMN is reused for every cell. getDefault reloads its metadata, including
            // PK_COLUMN_BIT, for the table and column of the current mapping.
            _ZZCOLUMN = new ZZCOLUMN();
            _ZZCOLUMN.Trans = Trans;

            String _PK_DATA;
            Object _Data;
            int i;
            while (!_QueryRows.EOF)
            {
                // PK_DATA is rebuilt for each row, from that row's key columns only.
                _PK_DATA = "";
                _Wxf.AddNew();
                i = 0;
                foreach (AttributeMapping _AttributeMapping in _Target.AttributeMappings)
                {
                    // Values are read by position i, so the mapping order must match the column
                    // order of the generated SQL.
                    _Data = _QueryRows[i];
                    _Wxf[_AttributeMapping.Name] = _Data;
                    _ZZCOLUMN.getDefault(_AttributeMapping.TableName, _AttributeMapping.ColumnName);
                    if (_ZZCOLUMN.PK_COLUMN_BIT == true)
                    {
                        // Key parts are joined with '|', each part being the Base64 of
                        // 'COLUMN=value'; with key columns LOGON_ID and UID_CODE a row gives
                        // Base64 of 'LOGON_ID=…', then '|', then Base64 of 'UID_CODE=…'. Encoding
                        // each part keeps a '|' inside a value from being taken as a separator.
                        if (_PK_DATA != "")
                        {
                            _PK_DATA += "|";
                        }
                        _PK_DATA += ZZGeneral.Base64Encoder(_AttributeMapping.ColumnName + "=" + _Data);
                    }
                    i++;
                }
                _Wxf.PK_DATA = _PK_DATA;
                // The grid row, with its PK_DATA, is committed before the reader moves on to the
                // next row.
                _Wxf.Update();
                _QueryRows.MoveNext();
            }
            _QueryRows.Close();
            // Only Wxf is set on the entity; its other fields are left as they came in.
            _Entity.Wxf = _Wxf;

            return _Entity;
        }

        #endregion ***************

        /// <summary>
        /// Loads one rights row into the entity according to the navigation code in UDEF_CODE. The
        /// first returned row is copied in and its program name is resolved. An empty result gives
        /// EOF, BOF or blank errors depending on the code.
        /// </summary>
        public UID02154BE Retrieves(XEventArgs objEventArgs, UID02154BE _Entity)
        {
            if (_DocsPermission.AccessRight("UID02154B", this.ZZLOGON_ID, "ACCESS") == false)
            {
                _Entity.Exceptions.Add(new LogisticException("UID02154B", "NotAccessRight", ""));
                return _Entity;
            }

            // A local criteria is used for the rights query. Top comes from the request, but only
            // the first returned row is read.
            CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRIGHTMEntity));
            objRetrieveEntity.Top = objEventArgs.Top;
            objCondition = objRetrieveEntity.NewCondition();
          
            // ZZOrderByAsc sets the base direction of the UID_CODE order, and every case below
            // either keeps it or flips it.
            Boolean _OrderByAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");
            switch(objEventArgs.UDEF_CODE)
            {
                // FIRST and LAST run the same query in opposite orders and take the first row.
                // With ascending order and codes A, B, C, FIRST gives A and LAST gives C.
                case "FIRST": objRetrieveEntity.OrderBy("UID_CODE", _OrderByAsc); break; //Up, 上
                case "LAST": objRetrieveEntity.OrderBy("UID_CODE", !_OrderByAsc); break; //Down, 下
                // NEXT starts from P_DATA when it is filled and from the current UID_CODE
                // otherwise, and the nearest code beyond it in the base direction comes first.
                // With ascending order, codes A, B, C and current B, the condition is UID_CODE > B
                // and C is returned.
                case "NEXT":
                    if (_Entity.P_DATA == "")
                    {
                        if (_OrderByAsc == true)
                        {
                            objCondition.GreaterThan("UID_CODE", _Entity.UID_CODE);
                        }
                        else
                        {
                            objCondition.LessThan("UID_CODE", _Entity.UID_CODE);
                        }
                    }
                    else
                    {
                        if (_OrderByAsc == true)
                        {
                            objCondition.GreaterThan("UID_CODE", _Entity.P_DATA);
                        }
                        else
                        {
                            objCondition.LessThan("UID_CODE", _Entity.P_DATA);
                        }
                    }
                    objRetrieveEntity.OrderBy("UID_CODE", _OrderByAsc);
                    break;
                // PREV always starts from the current UID_CODE and reverses both the comparison
                // and the order, so the nearest earlier code comes first. From B in A, B, C it
                // becomes UID_CODE < B ordered descending, giving A.
                case "PREV":
                    if (_OrderByAsc == true)
                    {
                        objCondition.LessThan("UID_CODE", _Entity.UID_CODE);
                    }
                    else
                    {
                        objCondition.GreaterThan("UID_CODE", _Entity.UID_CODE);
                    }
                    objRetrieveEntity.OrderBy("UID_CODE", !_OrderByAsc);
                    break;
                // CANCEL reloads the first row in base order without a key filter.
                case "CANCEL": objRetrieveEntity.OrderBy("UID_CODE", _OrderByAsc); break;
                // LOOKUP matches LOOKUP_DATA against one or more column names given in
                // LOOKUP_COLUMN_NAME, separated by ';'.
                case "LOOKUP":
                    Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
                    Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
                    String _LOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
                    String _LOOKUP_DATA = objEventArgs.Data["LOOKUP_DATA"];
                    // Appending ';' before splitting means a single name with no separator still
                    // comes out as the first element. For example, 'UID_CODE;LOGON_ID' yields both
                    // names, and each is matched against the same LOOKUP_DATA.
                    _LOOKUP_COLUMN_NAME += ";";
                    String[] _LOOKUP_COLUMN_NAMES = _LOOKUP_COLUMN_NAME.Split(new char[]{';'});
                    for(int i=0; i<_LOOKUP_COLUMN_NAMES.Length; i++)
                    {
                        String _my_column_name = _LOOKUP_COLUMN_NAMES[i];
                        // When Data has more than one entry, each column gets its own
                        // sub-condition from NewCondition; otherwise the expression goes straight
                        // onto the main condition.
                        if (objEventArgs.Data.Count > 1)
                        {
                            Condition objConditionSub = objCondition.NewCondition();
                            objConditionSub.Expression(_my_column_name, _LOOKUP_DATA);
                        }
                        else
                        {
                             objCondition.Expression(_my_column_name, _LOOKUP_DATA);
                        }
                    }
                    objRetrieveEntity.OrderBy("UID_CODE", _OrderByAsc);
                    break;
                // ACTIVETAB reloads the current UID_CODE when one is set, and falls back to the
                // first row in base order when it is empty.
                case "ACTIVETAB":
                    if(_Entity.UID_CODE != "")
                    {
                        objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                    }    
                    objRetrieveEntity.OrderBy("UID_CODE", _OrderByAsc);
                    break;
                // Any other code filters on whichever of LOGON_ID and UID_CODE are filled; with
                // both empty it returns the first row in base order.
                default: 
                    if (_Entity.LOGON_ID != "")
                    {
                        objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
                    }
                     if (_Entity.UID_CODE != "")
                    {
                        objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                    }   
                    objRetrieveEntity.OrderBy("UID_CODE", _OrderByAsc);
                    break;
             }
                    
            // Row-level permission is added whichever case ran. After that, a filled LOGON_ID
            // always narrows the result to that logon, so FIRST, LAST, NEXT and PREV move only
            // among that logon's rows.
            _DataPermission.AccessCondition(objCondition);
            if (Util.IsNullOrEmpty(_Entity.LOGON_ID) == false)
            {
                objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
            }
            List<Ixlelin.Entity.ZNRIGHTMEntity> objRightEntitys = Trans.RetrieveEntitys<Ixlelin.Entity.ZNRIGHTMEntity>(objRetrieveEntity);

            Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...[" + objRightEntitys.Count);
            // An empty result is turned into DataEOF for NEXT, DataBOF for PREV and DataBlank for
            // FIRST and LAST, and the entity is returned unchanged apart from that error.
            if (objRightEntitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT") //EOF
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataEOF", "DataEOF"));
                return _Entity;
            }
            else if (objRightEntitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV") //BOF
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataBOF", "DataBOF"));
                return _Entity;
            }
            else if (objRightEntitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST")) //BOF & EOF
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataBlank", "DataBlank"));
                return _Entity;
            }
            else if (objRightEntitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
            {

            }
            else if (objRightEntitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
            {

            }
            else if (objRightEntitys.Count == 0)
            {
                // CANCEL on an empty result still marks the entity Verified, while any other code
                // ends with no error and no status change.
                if (objEventArgs.UDEF_CODE == "CANCEL")
                {
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                //No BOF/EOF/BOF&EOF:Form Blank and No Popup Warning Message.
            }
            else
            {

                // Only the first row counts, and the ordering chosen above makes it the wanted
                // neighbour or match.
                Ixlelin.Entity.ZNRIGHTMEntity objEntity = objRightEntitys[0];
                ZZTrace.IXLELIN_DEBUG_LOG = true;
                _Entity.LOGON_ID = objEntity.LOGON_ID;
                _Entity.UID_CODE = objEntity.UID_CODE;
                _Entity.ALLOW_ACCESS = objEntity.ALLOW_ACCESS;
                _Entity.ALLOW_ADDNEW = objEntity.ALLOW_ADDNEW;
                _Entity.ALLOW_UPDATE = objEntity.ALLOW_UPDATE;
                _Entity.ALLOW_DELETE = objEntity.ALLOW_DELETE;
                _Entity.ACCESS_RT_CODE01 = objEntity.ACCESS_RT_CODE01;
                _Entity.ACCESS_RT_CODE02 = objEntity.ACCESS_RT_CODE02;
                _Entity.ACCESS_RT_CODE03 = objEntity.ACCESS_RT_CODE03;
                _Entity.ACCESS_RT_CODE04 = objEntity.ACCESS_RT_CODE04;
                _Entity.ACCESS_RT_CODE05 = objEntity.ACCESS_RT_CODE05;
                _Entity.ACCESS_RT_CODE06 = objEntity.ACCESS_RT_CODE06;
                // The add and change timestamps are converted to strings for the U-prefixed
                // display fields, and the security codes are copied across unchanged.
                _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                _Entity.UZADD_USER = objEntity.ZADD_USER;
                _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                _Entity.UZCHG_USER = objEntity.ZCHG_USER;
                _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

                ZZTrace.Debug(ZFILE_NAME, "_Entity.UID_CODE=" + _Entity.UID_CODE);
                // The program header is read only to fill UID_NAME01 from ABBR_NAME. A missing or
                // unverified header leaves the name unchanged and adds no error, unlike Verify.
                if (Util.IsNullOrEmpty(_Entity.UID_CODE) == false)
                {
                    objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZUPRGHDMEntity));
                    objRetrieveEntity.Top = 1;
                    objCondition = objRetrieveEntity.NewCondition();
                    objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                    _DataPermission.TABLE_NAME = "ZUPRGHDM";
                    _DataPermission.AccessCondition(objCondition);                    
                    objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                    ZZTrace.Debug(ZFILE_NAME, "ZUPRGHDM" + objEntityContainer.Count);
                    if (objEntityContainer.Count > 0)
                    {
                        Ixlelin.Entity.ZUPRGHDMEntity objGroupEntity = (Ixlelin.Entity.ZUPRGHDMEntity)objEntityContainer[0];
                        if (objGroupEntity.Verified == true)
                        {
                            _Entity.UID_CODE = objGroupEntity.UID_CODE;
                            _Entity.UID_NAME01 = objGroupEntity.ABBR_NAME;
                        }
                    }
                }

                // Verified is set only when a row was actually loaded into the entity.
                _Entity.DATA_STATUS_CODE = "Verified";
            }


            return _Entity;
        }

        /// <summary>
        /// Inserts a new rights row. It checks the ADDNEW right, runs Verify, rejects an existing
        /// key with DataExist, and stamps audit and security data before saving. Afterwards the
        /// entity is filled with the program name and the display fields.
        /// </summary>
        public UID02154BE AddNew(UID02154BE _Entity)
        {
            if (_DocsPermission.AccessRight("UID02154B", this.ZZLOGON_ID, "ADDNEW") == false)
            {
                _Entity.Exceptions.Add(new LogisticException("UID02154B", "NotAddnewRight", ""));
                return _Entity;
            }
            _Entity.ATVT_CODE = "ADDNEW";

            // Verify runs only after the right check passes, and any exception, including one
            // already on the entity, stops the insert. From here on the entity carries trimmed and
            // resolved codes.
            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }

            Ixlelin.Entity.ZNRIGHTMEntity _Target = new Ixlelin.Entity.ZNRIGHTMEntity();
            ZZHDKeyLib objTableKeyLib = new ZZHDKeyLib();
            objTableKeyLib.Trans = Trans;

            // The key fields are set on an empty entity that RetrieveEntity loads into. Verified
            // being true afterwards means a row with this LOGON_ID and UID_CODE already exists.
            _Target.LOGON_ID = _Entity.LOGON_ID;
            _Target.UID_CODE = _Entity.UID_CODE;
            Trans.RetrieveEntity(_Target);
            if (_Target.Verified)
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataExist", _Entity.UID_CODE));
                return _Entity;
            }

            // Add date and user are set only on insert; Update stamps the change fields instead.
            _Target.ZADD_DATE = DateTime.Now;
            _Target.ZADD_USER = ZZLOGON_ID;

            // Verify moved TABLE_NAME to a master table, so it is reset to the rights table and
            // DataAccessRight is re-run before the six security codes and SECURITY_RIGHT are taken
            // from ACCESS_AUTH.
            _DataPermission.TABLE_NAME = "ZNRIGHTM";
            _DataPermission.DataAccessRight();
            _Target.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
            _Target.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
            _Target.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
            _Target.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
            _Target.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
            _Target.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
            _Target.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
            // The display fields are filled from the target before the entity values are copied
            // in, and the change fields are copied as the new target holds them.
            _Entity.UZADD_DATE = _Convert.ToDateTimeString(_Target.ZADD_DATE);
            _Entity.UZADD_USER = _Target.ZADD_USER;
            _Entity.UZCHG_DATE = _Convert.ToDateTimeString(_Target.ZCHG_DATE);
            _Entity.UZCHG_USER = _Target.ZCHG_USER;
            _Entity.USECURITY_CODE1 = _Target.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2 = _Target.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3 = _Target.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4 = _Target.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5 = _Target.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6 = _Target.ZSECURITY_CODE6;

            // The key fields are assigned again together with the rest, so they match the entity's
            // verified values at save time.
            _Target.LOGON_ID = _Entity.LOGON_ID;
            _Target.UID_CODE = _Entity.UID_CODE;
            _Target.ALLOW_ACCESS = _Entity.ALLOW_ACCESS;
            _Target.ALLOW_ADDNEW = _Entity.ALLOW_ADDNEW;
            _Target.ALLOW_UPDATE = _Entity.ALLOW_UPDATE;
            _Target.ALLOW_DELETE = _Entity.ALLOW_DELETE;
            _Target.ACCESS_RT_CODE01 = _Entity.ACCESS_RT_CODE01;
            _Target.ACCESS_RT_CODE02 = _Entity.ACCESS_RT_CODE02;
            _Target.ACCESS_RT_CODE03 = _Entity.ACCESS_RT_CODE03;
            _Target.ACCESS_RT_CODE04 = _Entity.ACCESS_RT_CODE04;
            _Target.ACCESS_RT_CODE05 = _Entity.ACCESS_RT_CODE05;
            _Target.ACCESS_RT_CODE06 = _Entity.ACCESS_RT_CODE06;

            // The row is saved before the header lookup, so a missing program name does not affect
            // the insert.
            Trans.SaveChanges(_Target);

            ZZTrace.Debug(ZFILE_NAME, "_Entity.UID_CODE=" + _Entity.UID_CODE);
            // Same name lookup as in Retrieves: a verified header fills UID_NAME01, and anything
            // else leaves it unchanged without an error.
            if (Util.IsNullOrEmpty(_Entity.UID_CODE) == false)
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZUPRGHDMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                _DataPermission.TABLE_NAME = "ZUPRGHDM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                ZZTrace.Debug(ZFILE_NAME, "ZUPRGHDM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    Ixlelin.Entity.ZUPRGHDMEntity objGroupEntity = (Ixlelin.Entity.ZUPRGHDMEntity)objEntityContainer[0];
                    if (objGroupEntity.Verified == true)
                    {
                        _Entity.UID_CODE = objGroupEntity.UID_CODE;
                        _Entity.UID_NAME01 = objGroupEntity.ABBR_NAME;
                    }
                }
            }

            _Entity.DATA_STATUS_CODE = "Verified";
            return _Entity;
        }

        /// <summary>
        /// Updates an existing rights row found by LOGON_ID and UID_CODE under the update
        /// permission. It checks the UPDATE right, requires both keys, runs Verify, and returns the
        /// audit and security fields of the saved row.
        /// </summary>
        public UID02154BE Update(UID02154BE _Entity)
        {
            if (_DocsPermission.AccessRight("UID02154B", this.ZZLOGON_ID, "UPDATE") == false)
            {
                _Entity.Exceptions.Add(new LogisticException("UID02154B", "NotUpdateRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "UPDATE";

            // Missing keys are recorded but do not return at once. Verify still runs and adds its
            // own errors, and any error from either stops the method before the row is read.
            if (_Entity.LOGON_ID == "")
            {
                _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataMiss", ""));
            }

            if (_Entity.UID_CODE == "")
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataMiss", ""));
            }

            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }

            // No Top is set here, and the row is expected to be unique for the pair of keys.
            objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRIGHTMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
            objCondition.Equals("UID_CODE", _Entity.UID_CODE);
            // The row is looked up under the update permission rather than the access permission.
            // A row the user may see but not update is therefore reported as DataNotFd. Verify
            // left TABLE_NAME at a master table, so it is reset to the rights table first.
            _DataPermission.TABLE_NAME = "ZNRIGHTM";
            _DataPermission.UpdateCondition(objCondition);
            // RetrieveEntity returns one entity or null. Null and an unverified entity both end in
            // DataNotFd with an empty value.
            EntityObject _Target = Trans.RetrieveEntity(objRetrieveEntity);
            if (_Target != null)
            {
                Ixlelin.Entity.ZNRIGHTMEntity objEntity = (Ixlelin.Entity.ZNRIGHTMEntity)_Target;
                if (objEntity.Verified)
                {
                    // Only the change fields are stamped; the add fields and security codes stay
                    // as stored and are returned to the caller below.
                    objEntity.ZCHG_DATE = DateTime.Now;
                    objEntity.ZCHG_USER = ZZLOGON_ID;
                    objEntity.LOGON_ID = _Entity.LOGON_ID;
                    objEntity.UID_CODE = _Entity.UID_CODE;
                    objEntity.ALLOW_ACCESS = _Entity.ALLOW_ACCESS;
                    objEntity.ALLOW_ADDNEW = _Entity.ALLOW_ADDNEW;
                    objEntity.ALLOW_UPDATE = _Entity.ALLOW_UPDATE;
                    objEntity.ALLOW_DELETE = _Entity.ALLOW_DELETE;
                    objEntity.ACCESS_RT_CODE01 = _Entity.ACCESS_RT_CODE01;
                    objEntity.ACCESS_RT_CODE02 = _Entity.ACCESS_RT_CODE02;
                    objEntity.ACCESS_RT_CODE03 = _Entity.ACCESS_RT_CODE03;
                    objEntity.ACCESS_RT_CODE04 = _Entity.ACCESS_RT_CODE04;
                    objEntity.ACCESS_RT_CODE05 = _Entity.ACCESS_RT_CODE05;
                    objEntity.ACCESS_RT_CODE06 = _Entity.ACCESS_RT_CODE06;
                    

                    // The save comes before the program name lookup, so the name lookup cannot
                    // undo or block the update.
                    Trans.SaveChanges(objEntity);

                    ZZTrace.Debug(ZFILE_NAME, "_Entity.UID_CODE=" + _Entity.UID_CODE);
                    if (Util.IsNullOrEmpty(_Entity.UID_CODE) == false)
                    {
                        objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZUPRGHDMEntity));
                        objRetrieveEntity.Top = 1;
                        objCondition = objRetrieveEntity.NewCondition();
                        objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                        _DataPermission.TABLE_NAME = "ZUPRGHDM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                        ZZTrace.Debug(ZFILE_NAME, "ZUPRGHDM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            Ixlelin.Entity.ZUPRGHDMEntity objGroupEntity = (Ixlelin.Entity.ZUPRGHDMEntity)objEntityContainer[0];
                            if (objGroupEntity.Verified == true)
                            {
                                _Entity.UID_CODE = objGroupEntity.UID_CODE;
                                _Entity.UID_NAME01 = objGroupEntity.ABBR_NAME;
                            }
                        }
                    }

                    //Return
                    _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                    _Entity.UZADD_USER = objEntity.ZADD_USER;
                    _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER = objEntity.ZCHG_USER;
                    _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;

                    // Verified is reached only after a successful save.
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", ""));
                }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", ""));
            }

            return _Entity;
        }

        /// <summary>
        /// Deletes the rights row with the given LOGON_ID and UID_CODE. It needs the DELETE right
        /// and both keys, and reports DataNotFd when no verified row matches the
        /// permission-filtered condition.
        /// </summary>
        public UID02154BE Delete(UID02154BE _Entity)
        {
            if (_DocsPermission.AccessRight("UID02154B", this.ZZLOGON_ID, "DELETE") == false)
            {
                _Entity.Exceptions.Add(new LogisticException("UID02154B", "NotDeleteRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "DELETE";

            // Unlike Update, a missing key returns at once, and Verify is never called, so the
            // access-right codes are not checked before deleting.
            if (_Entity.LOGON_ID == "")
            {
                _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataMiss", ""));
                return _Entity;
            }

            if (_Entity.UID_CODE == "")
            {
                _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataMiss", ""));
                return _Entity;
            }

            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(Ixlelin.Entity.ZNRIGHTMEntity));
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
                objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                // The delete permission filter is added to the key condition, so a row the user
                // may not delete is not found and is reported as DataNotFd.
                _DataPermission.DeleteCondition(objCondition);

                EntityObject _Target = Trans.RetrieveEntity(objRetrieveEntity);
                if(_Target != null)
                {
                    if(_Target.Verified)
                    {
                        // Nothing is written to the entity on success; it is returned with no new
                        // error and its fields as they were.
                        Trans.DeleteEntity(_Target);
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", ""));
                        return _Entity;
                    }
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", ""));
                }
            }
            return _Entity;
        }

        #region User Define Block
        /// <summary>
        /// Returns the entity unchanged and performs no action for any method code.
        /// </summary>
        public UID02154BE UserDefine(XEventArgs cMethod, UID02154BE _Entity)
        {
            return _Entity;
        }
        #endregion
    }
}
