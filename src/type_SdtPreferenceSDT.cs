/*
 * Builds a nested data tree: the root holds id, link, return and notification strings and an int
 * Sponsor_id, and owns one payer, one payment-method block, one set of back links and a list of
 * items. Each class keeps its values in protected fields behind plain get/set properties, with no
 * checks. Every constructor ends in initialize, which empties all strings and builds the nested
 * objects and collections with the same context, so a new preference can be filled in at any depth
 * without null checks. Numbers start at zero.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.payments {
	public class SdtPreferenceSDT : GxUserType {
		public SdtPreferenceSDT( )
		{
			/* Constructor for serialization */
			initialize();
		}
		/// <summary>
		/// Assigns the context first because initialize passes it to the payer, the items
		/// collection, the payment-method block and the back links it creates; the parameterless
		/// constructor sets none before initialize runs.
		/// </summary>
		public SdtPreferenceSDT( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Id
		{
			get {
				return gxTv_SdtPreferenceSDT_Id ;
			}
			set {
				gxTv_SdtPreferenceSDT_Id = value;
			}
		}

		public string gxTpr_Init_point
		{
			get {
				return gxTv_SdtPreferenceSDT_Init_point ;
			}
			set {
				gxTv_SdtPreferenceSDT_Init_point = value;
			}
		}

		public SdtPreferenceSDT_payer gxTpr_Payer
		{
			get {
				return gxTv_SdtPreferenceSDT_Payer ;
			}
			set {
				gxTv_SdtPreferenceSDT_Payer = value;
			}
		}

		/// <summary>
		/// Returns the collection itself, not a copy, so adding items through it changes this
		/// preference; the setter stores whatever collection is given, null included.
		/// </summary>
		public GXBaseCollection<SdtPreferenceSDT_item> gxTpr_Items
		{
			get {
				return gxTv_SdtPreferenceSDT_Items ;
			}
			set {
				gxTv_SdtPreferenceSDT_Items = value;
			}
		}

		public SdtPreferenceSDT_payment_methods gxTpr_Payment_methods
		{
			get {
				return gxTv_SdtPreferenceSDT_Payment_methods ;
			}
			set {
				gxTv_SdtPreferenceSDT_Payment_methods = value;
			}
		}

		public SdtPreferenceSDT_back_urls gxTpr_Back_urls
		{
			get {
				return gxTv_SdtPreferenceSDT_Back_urls ;
			}
			set {
				gxTv_SdtPreferenceSDT_Back_urls = value;
			}
		}

		public string gxTpr_Auto_return
		{
			get {
				return gxTv_SdtPreferenceSDT_Auto_return ;
			}
			set {
				gxTv_SdtPreferenceSDT_Auto_return = value;
			}
		}

		public string gxTpr_External_reference
		{
			get {
				return gxTv_SdtPreferenceSDT_External_reference ;
			}
			set {
				gxTv_SdtPreferenceSDT_External_reference = value;
			}
		}

		public string gxTpr_Additional_info
		{
			get {
				return gxTv_SdtPreferenceSDT_Additional_info ;
			}
			set {
				gxTv_SdtPreferenceSDT_Additional_info = value;
			}
		}

		public string gxTpr_Notification_url
		{
			get {
				return gxTv_SdtPreferenceSDT_Notification_url ;
			}
			set {
				gxTv_SdtPreferenceSDT_Notification_url = value;
			}
		}

		/// <summary>
		/// Sponsor_id is an int with no initializer, so a new preference reads 0 here.
		/// </summary>
		public int gxTpr_Sponsor_id
		{
			get {
				return gxTv_SdtPreferenceSDT_Sponsor_id ;
			}
			set {
				gxTv_SdtPreferenceSDT_Sponsor_id = value;
			}
		}

		/// <summary>
		/// Assigns new nested objects rather than clearing the old ones, so calling it again on a
		/// filled preference discards the payer, items, payment methods and back links it held.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_Id = "";
			gxTv_SdtPreferenceSDT_Init_point = "";
			gxTv_SdtPreferenceSDT_Payer = new SdtPreferenceSDT_payer(context);
			// The items list starts empty, built with the context and two names passed as they
			// stand.
			gxTv_SdtPreferenceSDT_Items = new GXBaseCollection<SdtPreferenceSDT_item>( context, "PreferenceSDT.item", "MercadoPagoSampleSD_Checkout1");
			gxTv_SdtPreferenceSDT_Payment_methods = new SdtPreferenceSDT_payment_methods(context);
			gxTv_SdtPreferenceSDT_Back_urls = new SdtPreferenceSDT_back_urls(context);
			gxTv_SdtPreferenceSDT_Auto_return = "";
			gxTv_SdtPreferenceSDT_External_reference = "";
			gxTv_SdtPreferenceSDT_Additional_info = "";
			gxTv_SdtPreferenceSDT_Notification_url = "";
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_Id ;
		protected string gxTv_SdtPreferenceSDT_Init_point ;
		protected SdtPreferenceSDT_payer gxTv_SdtPreferenceSDT_Payer ;
		protected GXBaseCollection<SdtPreferenceSDT_item> gxTv_SdtPreferenceSDT_Items ;
		protected SdtPreferenceSDT_payment_methods gxTv_SdtPreferenceSDT_Payment_methods ;
		protected SdtPreferenceSDT_back_urls gxTv_SdtPreferenceSDT_Back_urls ;
		protected string gxTv_SdtPreferenceSDT_Auto_return ;
		protected string gxTv_SdtPreferenceSDT_External_reference ;
		protected string gxTv_SdtPreferenceSDT_Additional_info ;
		protected string gxTv_SdtPreferenceSDT_Notification_url ;
		protected int gxTv_SdtPreferenceSDT_Sponsor_id ;
	}

	/// <summary>
	/// Three strings plus a phone and an address object, both created by initialize so they are not
	/// null on a new payer.
	/// </summary>
	public class SdtPreferenceSDT_payer : GxUserType {
		public SdtPreferenceSDT_payer( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_payer( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Name
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_Name ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_Name = value;
			}
		}

		public string gxTpr_Surname
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_Surname ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_Surname = value;
			}
		}

		public string gxTpr_Email
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_Email ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_Email = value;
			}
		}

		public SdtPreferenceSDT_payer_phone gxTpr_Phone
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_Phone ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_Phone = value;
			}
		}

		public SdtPreferenceSDT_payer_address gxTpr_Address
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_Address ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_Address = value;
			}
		}

		/// <summary>
		/// Builds the phone and address with this payer's context, which the context constructor
		/// sets before calling this.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_payer_Name = "";
			gxTv_SdtPreferenceSDT_payer_Surname = "";
			gxTv_SdtPreferenceSDT_payer_Email = "";
			gxTv_SdtPreferenceSDT_payer_Phone = new SdtPreferenceSDT_payer_phone(context);
			gxTv_SdtPreferenceSDT_payer_Address = new SdtPreferenceSDT_payer_address(context);
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_payer_Name ;
		protected string gxTv_SdtPreferenceSDT_payer_Surname ;
		protected string gxTv_SdtPreferenceSDT_payer_Email ;
		protected SdtPreferenceSDT_payer_phone gxTv_SdtPreferenceSDT_payer_Phone ;
		protected SdtPreferenceSDT_payer_address gxTv_SdtPreferenceSDT_payer_Address ;
	}

	/// <summary>
	/// Area_code and Number are both text, so leading zeros survive as typed.
	/// </summary>
	public class SdtPreferenceSDT_payer_phone : GxUserType {
		public SdtPreferenceSDT_payer_phone( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_payer_phone( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Area_code
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_phone_Area_code ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_phone_Area_code = value;
			}
		}

		public string gxTpr_Number
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_phone_Number ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_phone_Number = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_payer_phone_Area_code = "";
			gxTv_SdtPreferenceSDT_payer_phone_Number = "";
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_payer_phone_Area_code ;
		protected string gxTv_SdtPreferenceSDT_payer_phone_Number ;
	}

	/// <summary>
	/// Street_name and Zip_code are text; Street_number is an int.
	/// </summary>
	public class SdtPreferenceSDT_payer_address : GxUserType {
		public SdtPreferenceSDT_payer_address( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_payer_address( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Street_name
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_address_Street_name ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_address_Street_name = value;
			}
		}

		/// <summary>
		/// Street_number is not touched by initialize, so it reads 0 until set, and a value with
		/// letters such as 12B cannot be held here.
		/// </summary>
		public int gxTpr_Street_number
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_address_Street_number ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_address_Street_number = value;
			}
		}

		public string gxTpr_Zip_code
		{
			get {
				return gxTv_SdtPreferenceSDT_payer_address_Zip_code ;
			}
			set {
				gxTv_SdtPreferenceSDT_payer_address_Zip_code = value;
			}
		}

		/// <summary>
		/// Clears only the two strings; the street number keeps its default of 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_payer_address_Street_name = "";
			gxTv_SdtPreferenceSDT_payer_address_Zip_code = "";
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_payer_address_Street_name ;
		protected int gxTv_SdtPreferenceSDT_payer_address_Street_number ;
		protected string gxTv_SdtPreferenceSDT_payer_address_Zip_code ;
	}

	/// <summary>
	/// One entry of the items list: six text fields, a short Quantity and a decimal Unit_price.
	/// </summary>
	public class SdtPreferenceSDT_item : GxUserType {
		public SdtPreferenceSDT_item( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_item( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Id
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Id ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Id = value;
			}
		}

		public string gxTpr_Title
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Title ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Title = value;
			}
		}

		public string gxTpr_Description
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Description ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Description = value;
			}
		}

		public string gxTpr_Picture_url
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Picture_url ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Picture_url = value;
			}
		}

		public string gxTpr_Category_id
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Category_id ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Category_id = value;
			}
		}

		/// <summary>
		/// Quantity is a short, so values run from -32768 to 32767; an int variable holding 40000,
		/// cast to short, wraps to -25536 unless the code runs checked.
		/// </summary>
		public short gxTpr_Quantity
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Quantity ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Quantity = value;
			}
		}

		public string gxTpr_Currency_id
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Currency_id ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Currency_id = value;
			}
		}

		/// <summary>
		/// Unit_price is a decimal, so a price such as 0.1 is held exactly rather than as the
		/// nearest binary fraction.
		/// </summary>
		public decimal gxTpr_Unit_price
		{
			get {
				return gxTv_SdtPreferenceSDT_item_Unit_price ;
			}
			set {
				gxTv_SdtPreferenceSDT_item_Unit_price = value;
			}
		}

		/// <summary>
		/// Sets the six strings to empty; Quantity and Unit_price stay at 0 until set.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_item_Id = "";
			gxTv_SdtPreferenceSDT_item_Title = "";
			gxTv_SdtPreferenceSDT_item_Description = "";
			gxTv_SdtPreferenceSDT_item_Picture_url = "";
			gxTv_SdtPreferenceSDT_item_Category_id = "";
			gxTv_SdtPreferenceSDT_item_Currency_id = "";
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_item_Id ;
		protected string gxTv_SdtPreferenceSDT_item_Title ;
		protected string gxTv_SdtPreferenceSDT_item_Description ;
		protected string gxTv_SdtPreferenceSDT_item_Picture_url ;
		protected string gxTv_SdtPreferenceSDT_item_Category_id ;
		protected short gxTv_SdtPreferenceSDT_item_Quantity ;
		protected string gxTv_SdtPreferenceSDT_item_Currency_id ;
		protected decimal gxTv_SdtPreferenceSDT_item_Unit_price ;
	}

	/// <summary>
	/// A list of excluded methods and two short counts, Installments and Default_installments, each
	/// 0 on a new object.
	/// </summary>
	public class SdtPreferenceSDT_payment_methods : GxUserType {
		public SdtPreferenceSDT_payment_methods( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_payment_methods( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Returns the held collection itself, so excluded methods are added to it in place.
		/// </summary>
		public GXBaseCollection<SdtPreferenceSDT_payment_methods_method> gxTpr_Excluded_payment_methods
		{
			get {
				return gxTv_SdtPreferenceSDT_payment_methods_Excluded_payment_methods ;
			}
			set {
				gxTv_SdtPreferenceSDT_payment_methods_Excluded_payment_methods = value;
			}
		}

		public short gxTpr_Installments
		{
			get {
				return gxTv_SdtPreferenceSDT_payment_methods_Installments ;
			}
			set {
				gxTv_SdtPreferenceSDT_payment_methods_Installments = value;
			}
		}

		public short gxTpr_Default_installments
		{
			get {
				return gxTv_SdtPreferenceSDT_payment_methods_Default_installments ;
			}
			set {
				gxTv_SdtPreferenceSDT_payment_methods_Default_installments = value;
			}
		}

		public void initialize( )
		{
			// The exclusion list starts empty, so it holds no method ids until entries are added.
			gxTv_SdtPreferenceSDT_payment_methods_Excluded_payment_methods = new GXBaseCollection<SdtPreferenceSDT_payment_methods_method>( context, "PreferenceSDT.payment_methods.method", "MercadoPagoSampleSD_Checkout1");
			return  ;
		}

		protected GXBaseCollection<SdtPreferenceSDT_payment_methods_method> gxTv_SdtPreferenceSDT_payment_methods_Excluded_payment_methods ;
		protected short gxTv_SdtPreferenceSDT_payment_methods_Installments ;
		protected short gxTv_SdtPreferenceSDT_payment_methods_Default_installments ;
	}

	/// <summary>
	/// One entry of the exclusion list, holding only a text Id that initialize sets to empty.
	/// </summary>
	public class SdtPreferenceSDT_payment_methods_method : GxUserType {
		public SdtPreferenceSDT_payment_methods_method( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_payment_methods_method( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Id
		{
			get {
				return gxTv_SdtPreferenceSDT_payment_methods_method_Id ;
			}
			set {
				gxTv_SdtPreferenceSDT_payment_methods_method_Id = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_payment_methods_method_Id = "";
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_payment_methods_method_Id ;
	}

	/// <summary>
	/// Three links held as text, Success, Pending and Failure, each empty on a new object.
	/// </summary>
	public class SdtPreferenceSDT_back_urls : GxUserType {
		public SdtPreferenceSDT_back_urls( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPreferenceSDT_back_urls( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Success
		{
			get {
				return gxTv_SdtPreferenceSDT_back_urls_Success ;
			}
			set {
				gxTv_SdtPreferenceSDT_back_urls_Success = value;
			}
		}

		public string gxTpr_Pending
		{
			get {
				return gxTv_SdtPreferenceSDT_back_urls_Pending ;
			}
			set {
				gxTv_SdtPreferenceSDT_back_urls_Pending = value;
			}
		}

		public string gxTpr_Failure
		{
			get {
				return gxTv_SdtPreferenceSDT_back_urls_Failure ;
			}
			set {
				gxTv_SdtPreferenceSDT_back_urls_Failure = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtPreferenceSDT_back_urls_Success = "";
			gxTv_SdtPreferenceSDT_back_urls_Pending = "";
			gxTv_SdtPreferenceSDT_back_urls_Failure = "";
			return  ;
		}

		protected string gxTv_SdtPreferenceSDT_back_urls_Success ;
		protected string gxTv_SdtPreferenceSDT_back_urls_Pending ;
		protected string gxTv_SdtPreferenceSDT_back_urls_Failure ;
	}
}
