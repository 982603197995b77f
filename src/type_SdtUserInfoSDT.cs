/*
 * Holds two strings, Country_id and User_type, and a list of tag strings, each behind a plain
 * get/set property. Both constructors end in initialize, which empties the strings and creates a
 * new, empty tag list, so a fresh object returns no nulls.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.users {
	public class SdtUserInfoSDT : GxUserType {
		public SdtUserInfoSDT( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtUserInfoSDT( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Country_id
		{
			get {
				return gxTv_SdtUserInfoSDT_Country_id ;
			}
			set {
				gxTv_SdtUserInfoSDT_Country_id = value;
			}
		}

		public string gxTpr_User_type
		{
			get {
				return gxTv_SdtUserInfoSDT_User_type ;
			}
			set {
				gxTv_SdtUserInfoSDT_User_type = value;
			}
		}

		/// <summary>
		/// Returns the held list itself, so tags added through it stay in this object; the setter
		/// replaces it wholesale.
		/// </summary>
		public GxSimpleCollection<string> gxTpr_Tags
		{
			get {
				return gxTv_SdtUserInfoSDT_Tags ;
			}
			set {
				gxTv_SdtUserInfoSDT_Tags = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtUserInfoSDT_Country_id = "";
			gxTv_SdtUserInfoSDT_User_type = "";
			gxTv_SdtUserInfoSDT_Tags = new GxSimpleCollection<string>();
			return  ;
		}

		protected string gxTv_SdtUserInfoSDT_Country_id ;
		protected string gxTv_SdtUserInfoSDT_User_type ;
		protected GxSimpleCollection<string> gxTv_SdtUserInfoSDT_Tags ;
	}
}
