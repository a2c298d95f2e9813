/*
 * Builds the fixed list of three menu entries for the portal. Each entry has an id, a title, the
 * component it opens, an icon glyph, a type and an order index from 1 to 3. execute creates the
 * empty collection, initialize resets the error code, executePrivate fills the collection, and the
 * caller receives it through the out parameter; executeUdp returns the same collection. Each icon
 * comes from running sdpgetunicodefromhex on the shared context, which turns a hex code into a
 * single character. executeSubmit queues a separate instance on the thread pool instead.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Xml.Serialization;
using GeneXus.XML;
using GeneXus.Search;
using System.Threading;
using GeneXus.Programs.sdplusbaseobjects;
namespace GeneXus.Programs {
   public class portalcorredoressdoptionsdp : GXProcedure
   {
      /// <summary>
      /// The standalone constructor creates its own context and sets IsMain, so cleanup closes the
      /// connections this instance opened.
      /// </summary>
      public portalcorredoressdoptionsdp( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Taking the caller's context with IsMain false means cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public portalcorredoressdoptionsdp( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// A new collection is created on every call, so repeated calls on one instance never
      /// accumulate entries.
      /// </summary>
      public void execute( out GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> aP0_Gxm2rootcol )
      {
         this.Gxm2rootcol = new GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem>( context, "SDPMenuOptionsItem", "PortalCorredores");
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      public GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> executeUdp( )
      {
         execute(out aP0_Gxm2rootcol);
         return Gxm2rootcol;
      }

      /// <summary>
      /// The queued instance builds its own collection on a pool thread under a context seeded from
      /// this one. The out value is this instance's field when the call returns, not the queued
      /// instance's list.
      /// </summary>
      public void executeSubmit( out GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> aP0_Gxm2rootcol )
      {
         portalcorredoressdoptionsdp objportalcorredoressdoptionsdp;
         objportalcorredoressdoptionsdp = new portalcorredoressdoptionsdp();
         objportalcorredoressdoptionsdp.Gxm2rootcol = new GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem>( context, "SDPMenuOptionsItem", "PortalCorredores");
         objportalcorredoressdoptionsdp.context.SetSubmitInitialConfig(context);
         objportalcorredoressdoptionsdp.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objportalcorredoressdoptionsdp);
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
             ((portalcorredoressdoptionsdp)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog("Upgrades for Test", e);
             throw e;
         }
      }

      void executePrivate( )
      {
         // Each entry is added to the collection first, and its fields are then set through the
         // same variable.
         Gxm1sdpmenuoptions = new SdtSDPMenuOptions_SDPMenuOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmenuoptions, 0);
         Gxm1sdpmenuoptions.gxTpr_Id = "PortalCorredorInicio";
         Gxm1sdpmenuoptions.gxTpr_Title = "Inicio";
         Gxm1sdpmenuoptions.gxTpr_Componenttocall = "sd:PortalCorredorInicio";
         // The nested procedure is given this context, so its constructor sets IsMain false and
         // its cleanup leaves the connections open. The hex text comes back as the one character
         // whose code it names.
         Gxm1sdpmenuoptions.gxTpr_Fonticon = new GeneXus.Programs.sdplusbaseobjects.sdpgetunicodefromhex(context ).executeUdp( "f015") ;
         Gxm1sdpmenuoptions.gxTpr_Type = 0;
         // Order indexes follow the order of addition: 1 here, then 2 and 3 below.
         Gxm1sdpmenuoptions.gxTpr_Orderindex = 1;
         Gxm1sdpmenuoptions = new SdtSDPMenuOptions_SDPMenuOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmenuoptions, 0);
         Gxm1sdpmenuoptions.gxTpr_Id = "PortalCorredorPolizas";
         Gxm1sdpmenuoptions.gxTpr_Title = "Pólizas";
         Gxm1sdpmenuoptions.gxTpr_Componenttocall = "sd:PortalCorredorPolizas";
         Gxm1sdpmenuoptions.gxTpr_Fonticon = new GeneXus.Programs.sdplusbaseobjects.sdpgetunicodefromhex(context ).executeUdp( "f19c") ;
         Gxm1sdpmenuoptions.gxTpr_Type = 0;
         Gxm1sdpmenuoptions.gxTpr_Orderindex = 2;
         Gxm1sdpmenuoptions = new SdtSDPMenuOptions_SDPMenuOptionsItem(context);
         Gxm2rootcol.Add(Gxm1sdpmenuoptions, 0);
         Gxm1sdpmenuoptions.gxTpr_Id = "PortalCorredorCuotas";
         Gxm1sdpmenuoptions.gxTpr_Title = "Cuotas";
         Gxm1sdpmenuoptions.gxTpr_Componenttocall = "sd:PortalCorredorCuotas";
         Gxm1sdpmenuoptions.gxTpr_Fonticon = new GeneXus.Programs.sdplusbaseobjects.sdpgetunicodefromhex(context ).executeUdp( "f09d") ;
         Gxm1sdpmenuoptions.gxTpr_Type = 0;
         Gxm1sdpmenuoptions.gxTpr_Orderindex = 3;
         // Cleanup runs only after all three entries are filled.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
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
      /// The item created here is replaced by the first entry in executePrivate before it is ever
      /// read.
      /// </summary>
      public override void initialize( )
      {
         Gxm1sdpmenuoptions = new SdtSDPMenuOptions_SDPMenuOptionsItem(context);
         context.Gx_err = 0;
      }

      private GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> aP0_Gxm2rootcol ;
      private GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> Gxm2rootcol ;
      private SdtSDPMenuOptions_SDPMenuOptionsItem Gxm1sdpmenuoptions ;
   }

}
