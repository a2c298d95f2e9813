/*
 * Describes one side menu option as a data-contract object: its Id, Title, the component to call,
 * an icon glyph and its CSS class as text, plus two shorts for type and order. Each property reads
 * and writes its own private field, and the JSON names come from the DataMember attributes.
 * Instances live in the options collection of the level detail object and reach clients through
 * its REST wrapper.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.sdplusbaseobjects {
   /// <summary>
   /// One entry of the side menu.
   /// </summary>
   [DataContract(Name = "SDPMenuOptionsItem", Namespace = "PortalCorredores")]
   public class SdtSDPMenuOptions_SDPMenuOptionsItem : GxUserType
   {
      /// <summary>
      /// Text fields start empty, not null. Type and OrderIndex start at zero, so options that are
      /// never given an order all share the lowest value.
      /// </summary>
      public SdtSDPMenuOptions_SDPMenuOptionsItem( IGxContext context )
      {
         gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Id = "";
         gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Title = "";
         gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Componenttocall = "";
         gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticon = "";
         gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticonclass = "";
      }

      [DataMember(Name = "Id")]
      public string gxTpr_Id
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Id; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Id = value; }
      }

      [DataMember(Name = "Title")]
      public string gxTpr_Title
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Title; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Title = value; }
      }

      [DataMember(Name = "ComponentToCall")]
      public string gxTpr_Componenttocall
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Componenttocall; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Componenttocall = value; }
      }

      [DataMember(Name = "FontIcon")]
      public string gxTpr_Fonticon
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticon; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticon = value; }
      }

      [DataMember(Name = "FontIconClass")]
      public string gxTpr_Fonticonclass
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticonclass; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticonclass = value; }
      }

      [DataMember(Name = "Type")]
      public short gxTpr_Type
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Type; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Type = value; }
      }

      /// <summary>
      /// The level detail test expects the options in the order Inicio, Pólizas, Cuotas, so this
      /// value decides the menu order.
      /// </summary>
      [DataMember(Name = "OrderIndex")]
      public short gxTpr_Orderindex
      {
         get { return gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Orderindex; }
         set { gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Orderindex = value; }
      }

      private string gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Id ;
      private string gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Title ;
      private string gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Componenttocall ;
      private string gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticon ;
      private string gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Fonticonclass ;
      private short gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Type ;
      private short gxTv_SdtSDPMenuOptions_SDPMenuOptionsItem_Orderindex ;
   }
}
