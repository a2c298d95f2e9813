/*
 * Turns a hexadecimal code such as "1A" into the one-character string with that character code.
 * Both the conversion and its number-only step are offered as procedures and as JSON POST
 * services. sdpgetunicodefromhex runs sdpgetdecimalfromhex on its own context to get an int, then
 * passes that int to StringUtil.Chr. sdpgetdecimalfromhex upper-cases and trims the text and
 * parses it with Convert.ToInt32 in base 16. When that yields 0 for non-blank text, it recomputes
 * the value digit by digit against a sixteen-character dictionary. Each service class checks the
 * request headers, runs a worker on the service context and returns the out value in the reply.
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
namespace GeneXus.Programs.sdplusbaseobjects {
   public class sdpgetunicodefromhex : GXProcedure
   {
      public sdpgetunicodefromhex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public sdpgetunicodefromhex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The input and result are copied into fields before initialize and executePrivate, because
      /// executePrivate reads the input and writes the result only through those fields.
      /// </summary>
      public void execute( string aP0_HexaUnicode ,
                           out string aP1_UnicodeCharacter )
      {
         this.AV8HexaUnicode = aP0_HexaUnicode;
         this.AV9UnicodeCharacter = "" ;
         initialize();
         executePrivate();
         aP1_UnicodeCharacter=this.AV9UnicodeCharacter;
      }

      public string executeUdp( string aP0_HexaUnicode )
      {
         execute(aP0_HexaUnicode, out aP1_UnicodeCharacter);
         return AV9UnicodeCharacter ;
      }

      /// <summary>
      /// The queued instance converts on a pool thread under a context seeded from this one. The
      /// out value is this instance's field when the call returns, not the queued result.
      /// </summary>
      public void executeSubmit( string aP0_HexaUnicode ,
                                 out string aP1_UnicodeCharacter )
      {
         sdpgetunicodefromhex objsdpgetunicodefromhex;
         objsdpgetunicodefromhex = new sdpgetunicodefromhex();
         objsdpgetunicodefromhex.AV8HexaUnicode = aP0_HexaUnicode;
         objsdpgetunicodefromhex.AV9UnicodeCharacter = "" ;
         objsdpgetunicodefromhex.context.SetSubmitInitialConfig(context);
         objsdpgetunicodefromhex.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objsdpgetunicodefromhex);
         aP1_UnicodeCharacter=this.AV9UnicodeCharacter;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
             ((sdpgetunicodefromhex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog("Upgrades for Test", e);
             throw e;
         }
      }

      /// <summary>
      /// The decimal step shares this context, so it does not close connections when it cleans up.
      /// </summary>
      void executePrivate( )
      {
         new GeneXus.Programs.sdplusbaseobjects.sdpgetdecimalfromhex(context ).execute( AV8HexaUnicode, out  AV10DecimalValue) ;
         // Example: "41" gives 65, and Chr(65) yields "A".
         AV9UnicodeCharacter = StringUtil.Chr( AV10DecimalValue) ;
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

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private int AV10DecimalValue ;
      private string AV8HexaUnicode ;
      private string AV9UnicodeCharacter ;
      private string aP1_UnicodeCharacter ;
   }

   [System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpgetunicodefromhex_services")]
   [System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
   [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
   public class sdpgetunicodefromhex_services : GxRestService
   {
      /// <summary>
      /// With the wrapped body style, the request carries HexaUnicode as a named JSON member and
      /// the reply carries UnicodeCharacter.
      /// </summary>
      [OperationContract]
      [System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate = "/")]
      public void execute( string HexaUnicode ,
                           out string UnicodeCharacter )
      {
         // Set first so the reply holds an empty string when the headers are rejected or the
         // worker throws.
         UnicodeCharacter = "" ;
         try
         {
            // When the header check fails, the method returns at once and the worker never runs.
            if ( ! ProcessHeaders("sdpgetunicodefromhex") )
            {
               return  ;
            }
            sdpgetunicodefromhex worker = new sdpgetunicodefromhex(context) ;
            // RunAsMain decides whether the worker's cleanup closes the connections of the service
            // context.
            worker.IsMain = RunAsMain ;
            worker.execute(HexaUnicode,out UnicodeCharacter );
            // executePrivate has already run cleanup once, and this call runs it again.
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            // Exceptions become the web error reply instead of propagating, and Cleanup in finally
            // runs on every path.
            WebException(e) ;
         }
         finally {
            Cleanup( );
         }
      }
   }

   /// <summary>
   /// Converts hex text to an int. It returns 0 for blank input and for text whose value is 0.
   /// </summary>
   public class sdpgetdecimalfromhex : GXProcedure
   {
      public sdpgetdecimalfromhex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public sdpgetdecimalfromhex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The result starts at 0, so a failed parse leaves 0 unless the fallback loop changes it.
      /// </summary>
      public void execute( string aP0_HexadecimalValueIn ,
                           out int aP1_DecimalValue )
      {
         this.AV12HexadecimalValueIn = aP0_HexadecimalValueIn;
         this.AV9DecimalValue = 0 ;
         initialize();
         executePrivate();
         aP1_DecimalValue=this.AV9DecimalValue;
      }

      public int executeUdp( string aP0_HexadecimalValueIn )
      {
         execute(aP0_HexadecimalValueIn, out aP1_DecimalValue);
         return AV9DecimalValue ;
      }

      /// <summary>
      /// Like the other submit paths, the out value is this instance's field when the call returns,
      /// not the queued instance's result.
      /// </summary>
      public void executeSubmit( string aP0_HexadecimalValueIn ,
                                 out int aP1_DecimalValue )
      {
         sdpgetdecimalfromhex objsdpgetdecimalfromhex;
         objsdpgetdecimalfromhex = new sdpgetdecimalfromhex();
         objsdpgetdecimalfromhex.AV12HexadecimalValueIn = aP0_HexadecimalValueIn;
         objsdpgetdecimalfromhex.AV9DecimalValue = 0 ;
         objsdpgetdecimalfromhex.context.SetSubmitInitialConfig(context);
         objsdpgetdecimalfromhex.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objsdpgetdecimalfromhex);
         aP1_DecimalValue=this.AV9DecimalValue;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
             ((sdpgetdecimalfromhex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog("Upgrades for Test", e);
             throw e;
         }
      }

      void executePrivate( )
      {
         // Upper-casing lets lower-case digits match the dictionary, and trimming drops
         // surrounding blanks before parsing and length counting.
         AV11HexadecimalValue = StringUtil.Trim( StringUtil.Upper( AV12HexadecimalValueIn)) ;
         try
         {
            // Valid text of up to eight digits parses directly; for example, "1A" gives 26. Values
            // from 80000000 to FFFFFFFF come back negative, because this overload reads them as
            // two's complement. Invalid characters or longer text throw, and the empty catch
            // leaves the value at 0.
            AV9DecimalValue = Convert.ToInt32(AV11HexadecimalValue, 16);
         }
         catch
         {
         }
         // The fallback runs only when the result is still 0 and the trimmed text is not blank.
         // That covers a failed parse as well as text such as "0" or "00"; for those, the loop
         // sums zeros and keeps 0.
         if ( (0==AV9DecimalValue) && ( StringUtil.StrCmp(StringUtil.RTrim( AV11HexadecimalValue), "") != 0 ) )
         {
            AV10Dictionary = "0123456789ABCDEF";
            AV13i = 0;
            AV15len = (short)(StringUtil.Len( AV11HexadecimalValue));
            // Walks from the rightmost character leftwards. With i counting from 0, position len-i
            // picks the character and 16 to the power i is its weight. For "1A", i=0 reads "A"
            // giving 10, i=1 reads "1" giving 1×16, for a total of 26.
            while ( AV13i < AV15len )
            {
               AV8c = StringUtil.CharAt( AV11HexadecimalValue, AV15len-AV13i);
               // StringSearch gives the 1-based position of the character in the dictionary, so
               // subtracting 1 yields the digit value: "0" becomes 0 and "F" becomes 15.
               AV14CharValue = (short)(StringUtil.StringSearch( AV10Dictionary, AV8c, 1)-1);
               // The power is computed as a double, and the running sum is cast back to int on
               // every step.
               AV9DecimalValue = (int)(AV9DecimalValue+(AV14CharValue*(Math.Pow(16, AV13i))));
               AV13i = (short)(AV13i+1);
            }
         }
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
      /// The working strings are reset here so nothing carries over between runs of the same
      /// instance.
      /// </summary>
      public override void initialize( )
      {
         AV11HexadecimalValue = "";
         AV10Dictionary = "";
         AV8c = "";
         context.Gx_err = 0;
      }

      private short AV13i ;
      private short AV15len ;
      private short AV14CharValue ;
      private int AV9DecimalValue ;
      private string AV12HexadecimalValueIn ;
      private string AV11HexadecimalValue ;
      private string AV10Dictionary ;
      private string AV8c ;
      private int aP1_DecimalValue ;
   }

   [System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.sdplusbaseobjects.sdpgetdecimalfromhex_services")]
   [System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
   [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
   public class sdpgetdecimalfromhex_services : GxRestService
   {
      /// <summary>
      /// With the wrapped body style, HexadecimalValueIn arrives as a named JSON member and
      /// DecimalValue is returned the same way.
      /// </summary>
      [OperationContract]
      [System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate = "/")]
      public void execute( string HexadecimalValueIn ,
                           out int DecimalValue )
      {
         // The reply defaults to 0 when the headers are rejected or the worker throws.
         DecimalValue = 0 ;
         try
         {
            if ( ! ProcessHeaders("sdpgetdecimalfromhex") )
            {
               return  ;
            }
            sdpgetdecimalfromhex worker = new sdpgetdecimalfromhex(context) ;
            // RunAsMain decides whether the worker's cleanup closes the service context's
            // connections; its executePrivate has already run cleanup before the explicit call
            // below.
            worker.IsMain = RunAsMain ;
            worker.execute(HexadecimalValueIn,out DecimalValue );
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            // Errors go to the web error reply, and Cleanup in finally always runs afterwards.
            WebException(e) ;
         }
         finally {
            Cleanup( );
         }
      }
   }

}
