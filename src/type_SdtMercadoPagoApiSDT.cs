/*
 * Holds five values: a short Id, the strings Name, Calltemplate and Method, and a short Timeout,
 * each in a protected field behind a get/set property that stores and returns the value as given.
 * Both constructors end in initialize, which empties the three strings; Id and Timeout are left at
 * their default of 0.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.definitions {
	public class SdtMercadoPagoApiSDT : GxUserType {
		public SdtMercadoPagoApiSDT( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtMercadoPagoApiSDT( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public short gxTpr_Id
		{
			get {
				return gxTv_SdtMercadoPagoApiSDT_Id ;
			}
			set {
				gxTv_SdtMercadoPagoApiSDT_Id = value;
			}
		}

		public string gxTpr_Name
		{
			get {
				return gxTv_SdtMercadoPagoApiSDT_Name ;
			}
			set {
				gxTv_SdtMercadoPagoApiSDT_Name = value;
			}
		}

		public string gxTpr_Calltemplate
		{
			get {
				return gxTv_SdtMercadoPagoApiSDT_Calltemplate ;
			}
			set {
				gxTv_SdtMercadoPagoApiSDT_Calltemplate = value;
			}
		}

		/// <summary>
		/// Timeout is a short, so it can hold at most 32767; no unit for it is fixed in this code,
		/// and a new object holds 0.
		/// </summary>
		public short gxTpr_Timeout
		{
			get {
				return gxTv_SdtMercadoPagoApiSDT_Timeout ;
			}
			set {
				gxTv_SdtMercadoPagoApiSDT_Timeout = value;
			}
		}

		public string gxTpr_Method
		{
			get {
				return gxTv_SdtMercadoPagoApiSDT_Method ;
			}
			set {
				gxTv_SdtMercadoPagoApiSDT_Method = value;
			}
		}

		/// <summary>
		/// Resets only the strings, so calling it again on a used object empties Name, Calltemplate
		/// and Method but keeps Id and Timeout.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtMercadoPagoApiSDT_Name = "";
			gxTv_SdtMercadoPagoApiSDT_Calltemplate = "";
			gxTv_SdtMercadoPagoApiSDT_Method = "";
			return  ;
		}

		protected short gxTv_SdtMercadoPagoApiSDT_Id ;
		protected string gxTv_SdtMercadoPagoApiSDT_Name ;
		protected string gxTv_SdtMercadoPagoApiSDT_Calltemplate ;
		protected short gxTv_SdtMercadoPagoApiSDT_Timeout ;
		protected string gxTv_SdtMercadoPagoApiSDT_Method ;
	}
}
