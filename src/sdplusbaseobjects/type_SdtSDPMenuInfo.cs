/*
 * Holds the side menu header as a data-contract object: five text properties and one decimal, each
 * a plain get/set over its own private field, serialized under the names given in the DataMember
 * attributes rather than the gxTpr_ names.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.sdplusbaseobjects {
   /// <summary>
   /// The header of the side menu.
   /// </summary>
   [DataContract(Name = "SDPMenuInfo", Namespace = "PortalCorredores")]
   public class SdtSDPMenuInfo : GxUserType
   {
      /// <summary>
      /// Every text field starts empty rather than null, so a new header serializes with empty
      /// strings; the decimal starts at zero. The context argument is not used.
      /// </summary>
      public SdtSDPMenuInfo( IGxContext context )
      {
         gxTv_SdtSDPMenuInfo_Titleinfo = "";
         gxTv_SdtSDPMenuInfo_Secondaryinfo = "";
         gxTv_SdtSDPMenuInfo_Image = "";
         gxTv_SdtSDPMenuInfo_Infofield1 = "";
         gxTv_SdtSDPMenuInfo_Infofield2 = "";
      }

      [DataMember(Name = "TitleInfo")]
      public string gxTpr_Titleinfo
      {
         get { return gxTv_SdtSDPMenuInfo_Titleinfo; }
         set { gxTv_SdtSDPMenuInfo_Titleinfo = value; }
      }

      [DataMember(Name = "SecondaryInfo")]
      public string gxTpr_Secondaryinfo
      {
         get { return gxTv_SdtSDPMenuInfo_Secondaryinfo; }
         set { gxTv_SdtSDPMenuInfo_Secondaryinfo = value; }
      }

      [DataMember(Name = "Image")]
      public string gxTpr_Image
      {
         get { return gxTv_SdtSDPMenuInfo_Image; }
         set { gxTv_SdtSDPMenuInfo_Image = value; }
      }

      [DataMember(Name = "InfoField1")]
      public string gxTpr_Infofield1
      {
         get { return gxTv_SdtSDPMenuInfo_Infofield1; }
         set { gxTv_SdtSDPMenuInfo_Infofield1 = value; }
      }

      [DataMember(Name = "InfoField2")]
      public string gxTpr_Infofield2
      {
         get { return gxTv_SdtSDPMenuInfo_Infofield2; }
         set { gxTv_SdtSDPMenuInfo_Infofield2 = value; }
      }

      /// <summary>
      /// This is the only numeric member; the level detail test expects it to arrive in the JSON
      /// reply as 60.
      /// </summary>
      [DataMember(Name = "InfoFieldNumeric1")]
      public decimal gxTpr_Infofieldnumeric1
      {
         get { return gxTv_SdtSDPMenuInfo_Infofieldnumeric1; }
         set { gxTv_SdtSDPMenuInfo_Infofieldnumeric1 = value; }
      }

      private string gxTv_SdtSDPMenuInfo_Titleinfo ;
      private string gxTv_SdtSDPMenuInfo_Secondaryinfo ;
      private string gxTv_SdtSDPMenuInfo_Image ;
      private string gxTv_SdtSDPMenuInfo_Infofield1 ;
      private string gxTv_SdtSDPMenuInfo_Infofield2 ;
      private decimal gxTv_SdtSDPMenuInfo_Infofieldnumeric1 ;
   }
}
