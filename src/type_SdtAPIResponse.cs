/*
 * Holds three values side by side: a long Status and the strings Description and Jsonresult, each
 * kept in a protected field behind a plain get/set property with no checks or conversion. Both
 * constructors end in initialize, and the context constructor stores its context first.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.definitions {
	public class SdtAPIResponse : GxUserType {
		public SdtAPIResponse( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtAPIResponse( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public long gxTpr_Status
		{
			get {
				return gxTv_SdtAPIResponse_Status ;
			}
			set {
				gxTv_SdtAPIResponse_Status = value;
			}
		}

		public string gxTpr_Description
		{
			get {
				return gxTv_SdtAPIResponse_Description ;
			}
			set {
				gxTv_SdtAPIResponse_Description = value;
			}
		}

		public string gxTpr_Jsonresult
		{
			get {
				return gxTv_SdtAPIResponse_Jsonresult ;
			}
			set {
				gxTv_SdtAPIResponse_Jsonresult = value;
			}
		}

		/// <summary>
		/// Sets only the two strings, so a new object reads Status 0 and empty text, never null,
		/// until a setter stores something else.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAPIResponse_Description = "";
			gxTv_SdtAPIResponse_Jsonresult = "";
			return  ;
		}

		protected long gxTv_SdtAPIResponse_Status ;
		protected string gxTv_SdtAPIResponse_Description ;
		protected string gxTv_SdtAPIResponse_Jsonresult ;
	}
}
