/*
 * Builds the data for a menu detail screen identified by an integer gxid. executePrivate first
 * restores the menu options and menu info from the web session under a gxid-based key, or seeds
 * that key if it is absent. It then reloads both from two data providers and sorts the options by
 * OrderIndex. For each option it emits a JSON array of row display properties: layout, font icon
 * class and separator visibility. The result object carries the options, the info and that
 * property list, and the session copies are rewritten. A REST GET endpoint parses gxid from the
 * query string and runs the procedure with the request context.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Web;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Printer;
using GeneXus.Programs.sdplusbaseobjects;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXusXEncryption;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;

namespace GeneXus.Programs {
	public class portalcorredoressd_level_detail : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates and owns its own context and data stores, so IsMain is true and
		/// cleanup will close the connections.
		/// </summary>
		public portalcorredoressd_level_detail( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Nested use: shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public portalcorredoressd_level_detail( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point; initialize must run before executePrivate so that the session,
		/// collections and accumulator exist.
		/// </summary>
		public void execute( int aP0_gxid ,
		                     out SdtPortalCorredoresSD_Level_DetailSdt aP1_GXM6PortalCorredoresSD_Level_DetailSdt )
		{
			this.AV9gxid = aP0_gxid;
			this.AV19GXM6PortalCorredoresSD_Level_DetailSdt = new SdtPortalCorredoresSD_Level_DetailSdt(context) ;
			initialize();
			executePrivate();
			aP1_GXM6PortalCorredoresSD_Level_DetailSdt=this.AV19GXM6PortalCorredoresSD_Level_DetailSdt;
		}

		/// <summary>
		/// Returns the same object that execute hands back through its out parameter.
		/// </summary>
		public SdtPortalCorredoresSD_Level_DetailSdt executeUdp( int aP0_gxid )
		{
			execute(aP0_gxid, out aP1_GXM6PortalCorredoresSD_Level_DetailSdt);
			return AV19GXM6PortalCorredoresSD_Level_DetailSdt ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread using a separate instance that gets its own
		/// context and copies the submit configuration from this context.
		/// </summary>
		public void executeSubmit( int aP0_gxid ,
		                           out SdtPortalCorredoresSD_Level_DetailSdt aP1_GXM6PortalCorredoresSD_Level_DetailSdt )
		{
			portalcorredoressd_level_detail objportalcorredoressd_level_detail;
			objportalcorredoressd_level_detail = new portalcorredoressd_level_detail();
			objportalcorredoressd_level_detail.AV9gxid = aP0_gxid;
			objportalcorredoressd_level_detail.AV19GXM6PortalCorredoresSD_Level_DetailSdt = new SdtPortalCorredoresSD_Level_DetailSdt(context) ;
			objportalcorredoressd_level_detail.context.SetSubmitInitialConfig(context);
			objportalcorredoressd_level_detail.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback (executePrivateCatch)), objportalcorredoressd_level_detail);
			aP1_GXM6PortalCorredoresSD_Level_DetailSdt=this.AV19GXM6PortalCorredoresSD_Level_DetailSdt;
		}

		/// <summary>
		/// Logs the failure to the event log and rethrows it, so the exception still surfaces on
		/// the worker thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((portalcorredoressd_level_detail)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw ;
			}
		}

		private void executePrivate( )
		{
			// StringUtil.Str formats the id at width 8 with no decimals, and the same prefix
			// namespaces both session variables.
			Gxids = "gxid_" + StringUtil.Str( AV9gxid, 8, 0);
			// An empty marker means this gxid has no session state yet, so the current empty
			// values are stored and the marker is set to "true"; otherwise the earlier values are
			// read back.
			if ( StringUtil.StrCmp(Gxwebsession.Get(Gxids), "") == 0 )
			{
				Gxwebsession.Set(Gxids+"gxvar_Sdpmenuoptions", AV5SDPMenuOptions.ToJSonString(false));
				Gxwebsession.Set(Gxids+"gxvar_Sdpmenuinfo", AV7SDPMenuInfo.ToJSonString(false, true));
				Gxwebsession.Set(Gxids, "true");
			}
			else
			{
				AV5SDPMenuOptions.FromJSonString(Gxwebsession.Get(Gxids+"gxvar_Sdpmenuoptions"), null);
				AV7SDPMenuInfo.FromJSonString(Gxwebsession.Get(Gxids+"gxvar_Sdpmenuinfo"), null);
			}
			// Both data providers assign their results through out parameters, replacing whatever
			// was restored from the session.
			new GeneXus.Programs.portalcorredoressdoptionsdp(context ).execute(  out  AV5SDPMenuOptions) ;
			AV5SDPMenuOptions.Sort("OrderIndex");
			new GeneXus.Programs.portalcorredoressdinfodp(context ).execute(  out  AV7SDPMenuInfo) ;
			// The collection is indexed from 1, so the loop runs from 1 to Count inclusive.
			AV22GXV1 = 1;
			while ( AV22GXV1 <= AV5SDPMenuOptions.Count )
			{
				AV5SDPMenuOptions.CurrentItem = AV5SDPMenuOptions.Item(AV22GXV1);
				// Type 2 gets the MenuLink layout. Other options get MenuItem when FontIcon is
				// blank after trimming, or MenuFontIcon otherwise.
				if ( ((SdtSDPMenuOptions_SDPMenuOptionsItem)AV5SDPMenuOptions.CurrentItem).gxTpr_Type == 2 )
				{
					// The ternary adds ", " only after the first entry, so the accumulated entries
					// join into a valid JSON array body.
					Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_grid\",\"Itemlayout\",\"MenuLink\"]";
				}
				else if ( String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDPMenuOptions_SDPMenuOptionsItem)AV5SDPMenuOptions.CurrentItem).gxTpr_Fonticon)) )
				{
					Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_grid\",\"Itemlayout\",\"MenuItem\"]";
				}
				else
				{
					Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_grid\",\"Itemlayout\",\"MenuFontIcon\"]";
					// A blank FontIconClass falls back to MenuIconFontAwesome; a non-blank one is
					// JSON-encoded so that quotes cannot break the array.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( ((SdtSDPMenuOptions_SDPMenuOptionsItem)AV5SDPMenuOptions.CurrentItem).gxTpr_Fonticonclass)) )
					{
						Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_fonticon\",\"Class\",\"MenuIconFontAwesome\"]";
					}
					else
					{
						Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_fonticon\",\"Class\",\""+StringUtil.JSONEncode( ((SdtSDPMenuOptions_SDPMenuOptionsItem)AV5SDPMenuOptions.CurrentItem).gxTpr_Fonticonclass)+"\"]";
					}
				}
				// Only type 1 shows both row separators; every other type hides them.
				if ( ((SdtSDPMenuOptions_SDPMenuOptionsItem)AV5SDPMenuOptions.CurrentItem).gxTpr_Type == 1 )
				{
					Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_rowlineseparator\",\"Visible\",\"True\"]"+", "+"[\"Menuoptions_rowlineseparator2\",\"Visible\",\"True\"]";
				}
				else
				{
					Gxdynpropsdt = Gxdynpropsdt+(StringUtil.StrCmp(Gxdynpropsdt, "")==0 ? "" : ", ")+"[\"Menuoptions_rowlineseparator\",\"Visible\",\"False\"]"+", "+"[\"Menuoptions_rowlineseparator2\",\"Visible\",\"False\"]";
				}
				// Example: a type 1 option with a blank FontIcon yields
				// [["Menuoptions_grid","Itemlayout","MenuItem"],
				// ["Menuoptions_rowlineseparator","Visible","True"],
				// ["Menuoptions_rowlineseparator2","Visible","True"]].
				Gxdynpropsdt = "["+Gxdynpropsdt+"]";
				Gxcol_menuoptions_grid_props.Add(Gxdynpropsdt, 0);
				// The accumulator is reset so that the next row starts without this row's
				// properties.
				Gxdynpropsdt = "";
				AV22GXV1 = AV22GXV1+1;
			}
			// The serialized list holds one array per option, in the same order as the sorted
			// options. The list is cleared afterwards so a later run starts empty.
			AV19GXM6PortalCorredoresSD_Level_DetailSdt.gxTpr_Gxprops_sdpmenuoptions = Gxcol_menuoptions_grid_props.ToJSonString(false);
			Gxcol_menuoptions_grid_props.Clear();
			AV19GXM6PortalCorredoresSD_Level_DetailSdt.gxTpr_Sdpmenuinfo = AV7SDPMenuInfo;
			AV19GXM6PortalCorredoresSD_Level_DetailSdt.gxTpr_Sdpmenuoptions = AV5SDPMenuOptions;
			// The final values are written back so a later call with the same gxid reads them from
			// the session.
			Gxwebsession.Set(Gxids+"gxvar_Sdpmenuoptions", AV5SDPMenuOptions.ToJSonString(false));
			Gxwebsession.Set(Gxids+"gxvar_Sdpmenuinfo", AV7SDPMenuInfo.ToJSonString(false, true));
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance owns its context.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			/* Close SmartDevice Connection. */
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Gives each run fresh collections and an empty accumulator, and resets the context error
		/// code.
		/// </summary>
		public override void initialize( )
		{
			Gxids = "";
			Gxwebsession = context.GetSession();
			AV5SDPMenuOptions = new GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem>( context, "SDPMenuOptionsItem", "PortalCorredores");
			AV7SDPMenuInfo = new SdtSDPMenuInfo(context);
			Gxdynpropsdt = "";
			Gxcol_menuoptions_grid_props = new GxSimpleCollection<string>();
			context.Gx_err = 0;
		}

		private int AV9gxid ;
		private int AV22GXV1 ;
		private string Gxids ;
		/// <summary>
		/// Accumulates the comma-separated property entries for the current row only.
		/// </summary>
		private string Gxdynpropsdt ;
		private GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> AV5SDPMenuOptions ;
		private SdtSDPMenuInfo AV7SDPMenuInfo ;
		private SdtPortalCorredoresSD_Level_DetailSdt aP1_GXM6PortalCorredoresSD_Level_DetailSdt ;
		private SdtPortalCorredoresSD_Level_DetailSdt AV19GXM6PortalCorredoresSD_Level_DetailSdt ;
		/// <summary>
		/// Holds one JSON string per menu option row until it is serialized into the result.
		/// </summary>
		private GxSimpleCollection<string> Gxcol_menuoptions_grid_props ;
		private IGxSession Gxwebsession ;
	}

	/// <summary>
	/// Exposes the procedure as a JSON GET operation with the URI template /?gxid={gxid}.
	/// </summary>
	[ServiceContract(Namespace = "GeneXus.Programs.portalcorredoressd_level_detail_services")]
	[ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class portalcorredoressd_level_detail_services : GxRestService
	{
		[OperationContract]
		[WebInvoke(Method =  "GET" ,
			BodyStyle= System.ServiceModel.Web.WebMessageBodyStyle.Bare ,
			ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,
			UriTemplate = "/?gxid={gxid}")]
		public SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface execute( string gxid )
		{
			SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface objSdtPortalCorredoresSD_Level_DetailSdt_RESTInterface = new SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface();
			try
			{
				// A false return from header processing ends the request with a null result before
				// any work is done.
				if ( ! ProcessHeaders("portalcorredoressd_level_detail") )
				{
					return null;
				}
				portalcorredoressd_level_detail worker = new portalcorredoressd_level_detail(context);
				worker.IsMain = RunAsMain;
				// The text is parsed with "." as the decimal separator and then cast to int.
				int gxid_Number = (int)(NumberUtil.Val( gxid, "."));
				// The out variable is overwritten by execute, so this initial value is not used as
				// input.
				SdtPortalCorredoresSD_Level_DetailSdt aP1_GXM6PortalCorredoresSD_Level_DetailSdt = objSdtPortalCorredoresSD_Level_DetailSdt_RESTInterface.sdt;
				worker.execute(gxid_Number, out aP1_GXM6PortalCorredoresSD_Level_DetailSdt );
				worker.cleanup();
				objSdtPortalCorredoresSD_Level_DetailSdt_RESTInterface = new SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface(aP1_GXM6PortalCorredoresSD_Level_DetailSdt);
				return objSdtPortalCorredoresSD_Level_DetailSdt_RESTInterface ;
			}
			catch ( Exception e )
			{
				// Exceptions go to WebException; control then runs the finally block and returns
				// null.
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
			return null;
		}

		public portalcorredoressd_level_detail_services( ) : base()
		{
		}

	}
}
