/*
 * Holds a root object with a long Id, the strings Status, Payment_type_id and External_reference,
 * and one nested order object whose only value is a long Id. Both classes keep values in protected
 * fields behind plain get/set properties. Every constructor ends in initialize; the root's
 * initialize empties its strings and builds a fresh order with the root's context, so gxTpr_Order
 * is not null on a new object.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.payments {
	public class SdtPaymentSDT : GxUserType {
		public SdtPaymentSDT( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPaymentSDT( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public long gxTpr_Id
		{
			get {
				return gxTv_SdtPaymentSDT_Id ;
			}
			set {
				gxTv_SdtPaymentSDT_Id = value;
			}
		}

		public string gxTpr_Status
		{
			get {
				return gxTv_SdtPaymentSDT_Status ;
			}
			set {
				gxTv_SdtPaymentSDT_Status = value;
			}
		}

		public string gxTpr_Payment_type_id
		{
			get {
				return gxTv_SdtPaymentSDT_Payment_type_id ;
			}
			set {
				gxTv_SdtPaymentSDT_Payment_type_id = value;
			}
		}

		public string gxTpr_External_reference
		{
			get {
				return gxTv_SdtPaymentSDT_External_reference ;
			}
			set {
				gxTv_SdtPaymentSDT_External_reference = value;
			}
		}

		public SdtPaymentSDT_order gxTpr_Order
		{
			get {
				return gxTv_SdtPaymentSDT_Order ;
			}
			set {
				gxTv_SdtPaymentSDT_Order = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtPaymentSDT_Status = "";
			gxTv_SdtPaymentSDT_Payment_type_id = "";
			gxTv_SdtPaymentSDT_External_reference = "";
			// Built after the context constructor has set context, so the order shares it; calling
			// initialize again replaces the order and drops the Id it held.
			gxTv_SdtPaymentSDT_Order = new SdtPaymentSDT_order(context);
			return  ;
		}

		protected long gxTv_SdtPaymentSDT_Id ;
		protected string gxTv_SdtPaymentSDT_Status ;
		protected string gxTv_SdtPaymentSDT_Payment_type_id ;
		protected string gxTv_SdtPaymentSDT_External_reference ;
		protected SdtPaymentSDT_order gxTv_SdtPaymentSDT_Order ;
	}

	public class SdtPaymentSDT_order : GxUserType {
		public SdtPaymentSDT_order( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtPaymentSDT_order( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public long gxTpr_Id
		{
			get {
				return gxTv_SdtPaymentSDT_order_Id ;
			}
			set {
				gxTv_SdtPaymentSDT_order_Id = value;
			}
		}

		/// <summary>
		/// Nothing to reset: the only field is a long, which starts at 0.
		/// </summary>
		public void initialize( )
		{
			return  ;
		}

		protected long gxTv_SdtPaymentSDT_order_Id ;
	}
}
