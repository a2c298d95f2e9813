/*
 * Carries the level detail result: a menu header, a collection of menu options, and a text of
 * per-row display properties. A REST wrapper exposes it by holding the data object in its public
 * sdt field and forwarding each property to it, so reading or writing through the wrapper changes
 * that same object. The DataMember orders put the row props first, the header second and the
 * options third in the JSON, and the options cross the wire as a List copied from the collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Programs.sdplusbaseobjects;
using GeneXus.Utils;

namespace GeneXus.Programs {
	/// <summary>
	/// What the menu level detail sends: the menu header, the options and each option row's display properties.
	/// </summary>
	public class SdtPortalCorredoresSD_Level_DetailSdt : GxUserType
	{
		/// <summary>
		/// The header and an empty options collection are built up front with the same context, so
		/// both getters return non-null objects until a setter replaces them.
		/// </summary>
		public SdtPortalCorredoresSD_Level_DetailSdt( IGxContext context )
		{
			gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Gxprops_sdpmenuoptions = "";
			gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuinfo = new SdtSDPMenuInfo(context);
			gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuoptions = new GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem>( context, "SDPMenuOptionsItem", "PortalCorredores");
		}

		/// <summary>
		/// Holds JSON text, not an object. The test reads it as an array with one entry per option
		/// row, each entry a list of control, property and value triples.
		/// </summary>
		public string gxTpr_Gxprops_sdpmenuoptions
		{
			get { return gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Gxprops_sdpmenuoptions; }
			set { gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Gxprops_sdpmenuoptions = value; }
		}

		public SdtSDPMenuInfo gxTpr_Sdpmenuinfo
		{
			get { return gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuinfo; }
			set { gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuinfo = value; }
		}

		public GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> gxTpr_Sdpmenuoptions
		{
			get { return gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuoptions; }
			set { gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuoptions = value; }
		}

		private string gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Gxprops_sdpmenuoptions ;
		private SdtSDPMenuInfo gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuinfo ;
		private GXBaseCollection<SdtSDPMenuOptions_SDPMenuOptionsItem> gxTv_SdtPortalCorredoresSD_Level_DetailSdt_Sdpmenuoptions ;
	}

	[DataContract(Name = "PortalCorredoresSD_Level_DetailSdt", Namespace = "PortalCorredores")]
	public class SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface
	{
		/// <summary>
		/// The parameterless constructor lets the serializer create the wrapper; it builds a fresh
		/// data object with a null context.
		/// </summary>
		public SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface( ) : this(new SdtPortalCorredoresSD_Level_DetailSdt(null))
		{
		}

		public SdtPortalCorredoresSD_Level_DetailSdt_RESTInterface( SdtPortalCorredoresSD_Level_DetailSdt psdt )
		{
			sdt = psdt;
		}

		[DataMember(Name = "gxprops_SDPMenuOptions", Order = 0)]
		public string gxTpr_Gxprops_sdpmenuoptions
		{
			get { return sdt.gxTpr_Gxprops_sdpmenuoptions; }
			set { sdt.gxTpr_Gxprops_sdpmenuoptions = value; }
		}

		[DataMember(Name = "SDPMenuInfo", Order = 1)]
		public SdtSDPMenuInfo gxTpr_Sdpmenuinfo
		{
			get { return sdt.gxTpr_Sdpmenuinfo; }
			set { sdt.gxTpr_Sdpmenuinfo = value; }
		}

		[DataMember(Name = "SDPMenuOptions", Order = 2)]
		public List<SdtSDPMenuOptions_SDPMenuOptionsItem> gxTpr_Sdpmenuoptions
		{
			// A new list is returned on each read, so adding to it does not change the collection;
			// only the setter writes back.
			get { return new List<SdtSDPMenuOptions_SDPMenuOptionsItem>(sdt.gxTpr_Sdpmenuoptions); }
			set
			{
				// The collection is cleared before adding, so it ends up holding only the items
				// sent. A null value throws after the collection has already been emptied.
				sdt.gxTpr_Sdpmenuoptions.Clear();
				foreach ( SdtSDPMenuOptions_SDPMenuOptionsItem item in value )
				{
					sdt.gxTpr_Sdpmenuoptions.Add(item, 0);
				}
			}
		}

		public SdtPortalCorredoresSD_Level_DetailSdt sdt ;
	}
}
