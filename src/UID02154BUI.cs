/*
 * Drives the UID02154B panel by passing a UID02154BE entity between the view object _UID02154BV
 * and the model _UID02154BM. OnInit must come first: it initialises the view from the request and
 * copies its settings into the base class and the model. Process then opens a writeable
 * StreamContext, hands it to the model and calls base.Process inside a try that rolls back on any
 * exception and closes the context in finally. The default, update, add and delete handlers commit
 * only when the returned entity has no exceptions. Every handler passes the returned exceptions to
 * the view, and Render reads the view's values back before drawing it.
 */
using System;
using System.Web;
using System.Web.UI;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Business;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Dot.StreamObject;
namespace Ixlelin.UserPanel
{
    #region => UID02154BUI <=
    /// <summary>
    /// Security Right Information
    /// </summary>
    public class UID02154BUI:BaseAction
    {

		#region => Variable <=
		private const string ZFILE_NAME="UID02154BC";
		private const string IXLELIN_EDITION = "MIN";
		
		/// <summary>
		/// Shared by OnRetrieve and OnUserDef, so anything written into it, such as the LOOKUP
		/// entries in Data, stays there for later calls on the same object.
		/// </summary>
		private XEventArgs _XEventArgs=new XEventArgs();
		/// <summary>
		/// The model receives its logon id here in OnInit, and its transaction, live block and
		/// Initialize call in Process.
		/// </summary>
		private UID02154BM _UID02154BM=new UID02154BM();
		private Ixlelin.Framework.UI.WebLookup objWebLookup = new Ixlelin.Framework.UI.WebLookup();
		private Ixlelin.Framework.UI.WebOption objWebOption = new Ixlelin.Framework.UI.WebOption();
		private Ixlelin.Framework.UI.WebCellsPanel oWebWxfPanel = new Ixlelin.Framework.UI.WebCellsPanel();
		private Ixlelin.Framework.ZZCaptions _Captions= new ZZCaptions();

		private UID02154BV _UID02154BV=new UID02154BV();

		
		#endregion

		#region => Constructors <=
		public UID02154BUI()
		{
		}
		#endregion
		
		#region => OnInit(HttpContext objHttpContext) <=
		/// <summary>
		/// OnInit 
		/// </summary>
		/// <param name="objHttpContext"></param>
        public override void OnInit(System.Web.HttpContext objHttpContext)
        {
            // The view must be initialised from the request before its DbName, ZZEventArgs, view
            // status and logon id are read below.
            _UID02154BV.OnInit(objHttpContext);
            base.DbName = _UID02154BV.DbName;
            base.ZZEventArgs = _UID02154BV.ZZEventArgs;
            base.ZZVIEW_STATUS_CODE = _UID02154BV.ZZVIEW_STATUS_CODE;
            _UID02154BM.ZZLOGON_ID = _UID02154BV.ZZLOGON_ID;

            // Called once the base and model settings are copied; Render later calls the matching
            // getValue.
            _UID02154BV.setValue();

        }
		#endregion
		
		#region => OnRetrieve(string cDefined_Code) <=
		public override void OnRetrieve(string cDefined_Code)
		{
            // The defined code picks the branch below and also reaches the model's Retrieves
            // through the shared event args.
            _XEventArgs.UDEF_CODE = cDefined_Code;
			UID02154BE E_UID02154B= _UID02154BV.Entity;
            string cOpts;
            // LOOKUP chooses the search column: the view's web option when it names a single
            // column, a list of ZNRIGHTM columns for ZZLOOKUP_ANY_COLUMN, or UID_CODE when no
            // option is set. The search text and column are saved in the panel context so that
            // ACTIVETAB can restore them.
            if (cDefined_Code == "LOOKUP")
            {
                if (_UID02154BV.ZZWebOption != "")
                {
                    if (_UID02154BV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
                    {
                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02154BV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02154BV.ZZWebOption;

                        _UID02154BV.ZZPanels["UID02154B", "lookup"] = _UID02154BV.ZZLookup;
                        _UID02154BV.ZZPanels["UID02154B", "column"] = _UID02154BV.ZZWebOption;
                    }
                    else
                    {

                        // Each name is prefixed with ';', so the list begins with a separator, for
                        // example ";ZNRIGHTM.LOGON_ID;ZNRIGHTM.UID_CODE" after two appends.
                        cOpts = "";
                        cOpts += ";ZNRIGHTM.LOGON_ID";
                        cOpts += ";ZNRIGHTM.UID_CODE";
                        cOpts += ";ZNRIGHTM.ACCESS_RT_CODE01";
                        cOpts += ";ZNRIGHTM.ACCESS_RT_CODE02";
                        cOpts += ";ZNRIGHTM.ACCESS_RT_CODE03";
                        cOpts += ";ZNRIGHTM.ACCESS_RT_CODE04";
                        cOpts += ";ZNRIGHTM.ACCESS_RT_CODE05";
                        cOpts += ";ZNRIGHTM.ACCESS_RT_CODE06";

                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02154BV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = cOpts;

                        _UID02154BV.ZZPanels["UID02154B", "lookup"] = _UID02154BV.ZZLookup;
                        _UID02154BV.ZZPanels["UID02154B", "column"] = "ZZLOOKUP_ANY_COLUMN";


                    }
                }
                else
                {
                    _XEventArgs.Data["LOOKUP_DATA"] = _UID02154BV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "UID_CODE";

                    _UID02154BV.ZZPanels["UID02154B", "lookup"] = _UID02154BV.ZZLookup;
                    // In this branch the option is empty, and that empty value is what the panel
                    // stores instead of "UID_CODE", so ACTIVETAB later restores an empty option.
                    _UID02154BV.ZZPanels["UID02154B", "column"] = _UID02154BV.ZZWebOption;
                }
            }
            else if (cDefined_Code == "PICKUP")
            {
                // PICKUP rebuilds the key from the event options, split into pairs at '|' and into
                // name and value at '=', the layout that UID02154BE.PK_DATA produces.
                Spliter objSpliter = new Spliter(_UID02154BV.ZZEventOpts);
                objSpliter.Separator = '|';
                objSpliter.Separatorb = '=';
                objSpliter.DecodeBase64 = true;//***DECODE THE BASE64
                objSpliter.Split();
                E_UID02154B.LOGON_ID = objSpliter["LOGON_ID"];
                E_UID02154B.UID_CODE = objSpliter["UID_CODE"];
            }
            else if (cDefined_Code == "ACTIVETAB")
            {
                // ACTIVETAB restores the lookup text, column and stage saved by an earlier LOOKUP
                // in the panel context.
                _UID02154BV.ZZLookup = _UID02154BV.ZZPanels["UID02154B", "lookup"];
                _UID02154BV.ZZWebOption = _UID02154BV.ZZPanels["UID02154B", "column"];
                _UID02154BV.ZZEventStage = _UID02154BV.ZZPanels["UID02154B", "stage"];

                oWebWxfPanel.VIEW_STATUS = _UID02154BV.ZZPanels.getVContexts("UID02154B", "view_status");
                E_UID02154B.LOGON_ID = _UID02154BV.ZZPanels["UID02154A", "XAUTHORIZED_AGENT"];
            }


            // Runs for every defined code. LOGON_ID is therefore always the XAUTHORIZED_AGENT
            // value of panel UID02154A, and it replaces any LOGON_ID set above; of the PICKUP
            // values, only UID_CODE reaches Retrieves.
            E_UID02154B.LOGON_ID = _UID02154BV.ZZPanels["UID02154A", "XAUTHORIZED_AGENT"];

            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
            UID02154BE objUID02154B=_UID02154BM.Retrieves(_XEventArgs, E_UID02154B);

            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objUID02154B.DATA_STATUS_CODE);

            foreach (LogisticException exception in objUID02154B.Exceptions)
                    ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + exception.Name + " - " + exception.Logistic+" - " + exception.Refx);

                ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objUID02154B.Exceptions.Count);

            ZZTrace.Debug(ZFILE_NAME, objUID02154B.LOGON_ID);
            ZZTrace.Debug(ZFILE_NAME, objUID02154B.UID_CODE);


            // Both branches follow the same rule: only a result marked "Verified" replaces the
            // view's entity and takes the event status and stage. Otherwise the view keeps its
            // current entity.
            if (cDefined_Code == "LOOKUP")
            {
                if (objUID02154B.DATA_STATUS_CODE == "Verified")
                {
                    _UID02154BV.Entity = objUID02154B;
                    _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                    _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;
                }
            }
            else
            {                
                if (objUID02154B.DATA_STATUS_CODE == "Verified")
                {
                    _UID02154BV.Entity = objUID02154B;
                    _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                    _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;
            }
            }

            // Runs whether or not the result was shown, so a failed search still reports its
            // messages.
            _UID02154BV.Exceptions = objUID02154B.Exceptions;

		}
		#endregion
		
		#region => OnDefault() <=
		public override void OnDefault()
		{
			UID02154BE objUID02154B = _UID02154BM.Default(_UID02154BV.Entity);
			// Commits the transaction opened in Process, then lets the view adopt the result, only
			// when the model returned no exceptions. OnUpdate and OnAddNew follow the same rule;
			// with any exception no commit is made and the view keeps the entity it sent.
			if (objUID02154B.Exceptions.Count==0)
            {
				Trans.Commit();
				_UID02154BV.Entity = objUID02154B;                
                _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;
            }
			
			_UID02154BV.Exceptions = objUID02154B.Exceptions;
		
		}
		#endregion

		#region => OnUpdate() <=
		public override void OnUpdate()
		{
            UID02154BE objUID02154B = _UID02154BM.Update(_UID02154BV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objUID02154B.DATA_STATUS_CODE);

            foreach (LogisticException exception in objUID02154B.Exceptions)
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + exception.Name + " - " + exception.Logistic + " - " + exception.Refx);

            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objUID02154B.Exceptions.Count);




            if (objUID02154B.Exceptions.Count == 0)
            {
                Trans.Commit();
                _UID02154BV.Entity = objUID02154B;
                _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;

            }

            _UID02154BV.Exceptions = objUID02154B.Exceptions;

		}
		#endregion
		
		#region => OnAddNew() <=
		public override void OnAddNew()            
		{
            UID02154BE objUID02154B = _UID02154BM.AddNew(_UID02154BV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objUID02154B.DATA_STATUS_CODE);

            foreach (LogisticException exception in objUID02154B.Exceptions)
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + exception.Name + " - " + exception.Logistic + " - " + exception.Refx);

            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objUID02154B.Exceptions.Count);




            if (objUID02154B.Exceptions.Count == 0)
            {
                Trans.Commit();
                _UID02154BV.Entity = objUID02154B;
                _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;

            }
			
			_UID02154BV.Exceptions = objUID02154B.Exceptions;
		}
		#endregion
		
		#region => OnDelete() <=
		public override void OnDelete()
		{
			UID02154BE objUID02154B=_UID02154BM.Delete(_UID02154BV.Entity);
            if (objUID02154B.Exceptions.Count == 0)
            {
				Trans.Commit();

                // The view is refilled by OnRetrieve("NEXT"). "NEXT" matches none of its branches,
                // so only the common path runs: UDEF_CODE becomes "NEXT", LOGON_ID comes from
                // panel UID02154A, Retrieves is called, and the view's entity is replaced only by
                // a "Verified" result.
                OnRetrieve("NEXT");
                _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;
                


            }
			// This replaces the list that OnRetrieve("NEXT") just assigned, so the view shows the
			// delete's exceptions.
			_UID02154BV.Exceptions = objUID02154B.Exceptions;
		
		}
		#endregion
		
		#region => OnUserDef(string cAction_Code, string cDefined_Code) <=
		public override void OnUserDef(string cAction_Code, string cDefined_Code)
		{
            // Fills the shared event args with the action code, defined code, current view status
            // and sender before UserDefine. Unlike the write handlers, it makes no Trans.Commit
            // call.
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code;

            _XEventArgs.STATUS_CODE = _UID02154BV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02154B";

            UID02154BE objUID02154B = _UID02154BM.UserDefine(_XEventArgs, _UID02154BV.Entity);

            if (objUID02154B.Exceptions.Count == 0)
            {
                _UID02154BV.Entity = objUID02154B;
                _UID02154BV.ZZVIEW_STATUS_CODE = _UID02154BV.ZZEventStatus;
                _UID02154BV.ZZVIEW_STAGEU_CODE = _UID02154BV.ZZEventStage;

                ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }
            _UID02154BV.Exceptions = objUID02154B.Exceptions;
        }
		#endregion
		
	#region => Process() <=
		public override void Process()
		{
			try
			{
				// A new writeable context is opened on each call and handed to the model together
				// with ZZLiveBlock before Initialize. The model therefore has both when Initialize
				// runs and when base.Process follows.
				Trans = new StreamContext(DbName);
				Trans.Writeable=true;
				_UID02154BM.Trans=Trans;
                _UID02154BM.ZZLiveBlock = _UID02154BV.ZZLiveBlock;
                _UID02154BM.Initialize();
				base.Process();
				ZZTrace.Debug(ZFILE_NAME, "Process");
			}
			catch (LogisticException EX)
			{
				// A LogisticException reaches the user as a validation message. Other exceptions
				// reach the user as SystemError, and their details are only logged.
				_UID02154BV.Exceptions.Add(EX);			
				ZZTrace.Error(ZFILE_NAME, EX);
                try
                {
                    // The rollback has its own try, so a failure while rolling back is only logged
                    // and the message already added for the view stays.
                    Trans.RollBack();
                }
                catch (Exception ex)
                {
                    ZZTrace.Error(ZFILE_NAME, ex);
                }
			}
			catch(Exception EX)
			{
				_UID02154BV.Exceptions.Add(new LogisticException("UID02154B", "SystemError", ""));
				ZZTrace.Error(ZFILE_NAME, EX);
                try
                {
                    Trans.RollBack();
                }
                catch 
                {
                }
			}
			finally
			{
				// Runs after the try completes and after either catch.
				Trans.Close();
				ZZTrace.Debug(ZFILE_NAME,"Finally");
			}
		}
	#endregion
	
		#region => Render Methods <=
		public override void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			// Reads back the view's values before drawing, pairing with the setValue call in
			// OnInit.
			_UID02154BV.getValue();
			_UID02154BV.Render(objTextWriter);
		}
		#endregion

    }
    #endregion

}
