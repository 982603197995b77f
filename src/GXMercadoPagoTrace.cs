/*
 * Declares one public short constant, GXTrace_WARNING, fixed at 15.
 */
namespace GeneXus.Programs.mercadopago {
	public class GXMercadoPagoTrace {
		public const short GXTrace_WARNING = 15;
	}

}
