/*
 * Holds five values side by side: a long Estatus, the strings Descripcionestatus, Url and
 * Resultadojson, and an int Transaccionid. It has no nested objects or collections, so initialize
 * only empties the three strings and leaves both numbers at 0; each property reads and writes its
 * field directly.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class SdtSDTLinkPago : GxUserType {
		public SdtSDTLinkPago( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtSDTLinkPago( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public long gxTpr_Estatus
		{
			get {
				return gxTv_SdtSDTLinkPago_Estatus ;
			}
			set {
				gxTv_SdtSDTLinkPago_Estatus = value;
			}
		}

		public string gxTpr_Descripcionestatus
		{
			get {
				return gxTv_SdtSDTLinkPago_Descripcionestatus ;
			}
			set {
				gxTv_SdtSDTLinkPago_Descripcionestatus = value;
			}
		}

		public string gxTpr_Url
		{
			get {
				return gxTv_SdtSDTLinkPago_Url ;
			}
			set {
				gxTv_SdtSDTLinkPago_Url = value;
			}
		}

		public string gxTpr_Resultadojson
		{
			get {
				return gxTv_SdtSDTLinkPago_Resultadojson ;
			}
			set {
				gxTv_SdtSDTLinkPago_Resultadojson = value;
			}
		}

		/// <summary>
		/// Transaccionid is an int while Estatus is a long, so an id above 2147483647 does not fit
		/// here.
		/// </summary>
		public int gxTpr_Transaccionid
		{
			get {
				return gxTv_SdtSDTLinkPago_Transaccionid ;
			}
			set {
				gxTv_SdtSDTLinkPago_Transaccionid = value;
			}
		}

		/// <summary>
		/// Calling it again empties the three strings but keeps Estatus and Transaccionid.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTLinkPago_Descripcionestatus = "";
			gxTv_SdtSDTLinkPago_Url = "";
			gxTv_SdtSDTLinkPago_Resultadojson = "";
			return  ;
		}

		protected long gxTv_SdtSDTLinkPago_Estatus ;
		protected string gxTv_SdtSDTLinkPago_Descripcionestatus ;
		protected string gxTv_SdtSDTLinkPago_Url ;
		protected string gxTv_SdtSDTLinkPago_Resultadojson ;
		protected int gxTv_SdtSDTLinkPago_Transaccionid ;
	}
}
