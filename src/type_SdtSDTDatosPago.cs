/*
 * Builds a nested data tree: the root holds the strings Clavecliente, Ambiente and Referencia, one
 * Comprador object and a Productos list; Comprador holds four strings and a Direccion object; each
 * Producto holds six strings, a short Cantidad and a decimal Preciounitario. Values sit in
 * protected fields behind get/set properties with no checks or conversion. Every constructor ends
 * in initialize, which empties the strings and builds the children with the same context, so a new
 * root can be filled at any depth without null checks; numbers start at zero.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class SdtSDTDatosPago : GxUserType {
		public SdtSDTDatosPago( )
		{
			/* Constructor for serialization */
			initialize();
		}
		/// <summary>
		/// Assigns the context before initialize, which hands it to the new Comprador and the
		/// Productos collection; the parameterless constructor sets none first.
		/// </summary>
		public SdtSDTDatosPago( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Clavecliente
		{
			get {
				return gxTv_SdtSDTDatosPago_Clavecliente ;
			}
			set {
				gxTv_SdtSDTDatosPago_Clavecliente = value;
			}
		}

		public string gxTpr_Ambiente
		{
			get {
				return gxTv_SdtSDTDatosPago_Ambiente ;
			}
			set {
				gxTv_SdtSDTDatosPago_Ambiente = value;
			}
		}

		/// <summary>
		/// Returns the held Comprador itself, so setting its fields through this property changes
		/// this object; the setter replaces it with whatever is given, null included.
		/// </summary>
		public SdtSDTDatosPago_Comprador gxTpr_Comprador
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador = value;
			}
		}

		/// <summary>
		/// The same list object is returned on each read, so products are added to it in place.
		/// </summary>
		public GXBaseCollection<SdtSDTDatosPago_Producto> gxTpr_Productos
		{
			get {
				return gxTv_SdtSDTDatosPago_Productos ;
			}
			set {
				gxTv_SdtSDTDatosPago_Productos = value;
			}
		}

		public string gxTpr_Referencia
		{
			get {
				return gxTv_SdtSDTDatosPago_Referencia ;
			}
			set {
				gxTv_SdtSDTDatosPago_Referencia = value;
			}
		}

		/// <summary>
		/// Replaces the Comprador and Productos with new, empty ones each time it runs, so a second
		/// call drops any products already added.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTDatosPago_Clavecliente = "";
			gxTv_SdtSDTDatosPago_Ambiente = "";
			gxTv_SdtSDTDatosPago_Comprador = new SdtSDTDatosPago_Comprador(context);
			// The product list starts empty, built with the context and two names passed as they
			// stand.
			gxTv_SdtSDTDatosPago_Productos = new GXBaseCollection<SdtSDTDatosPago_Producto>( context, "SDTDatosPago.Producto", "MercadoPagoSampleSD_Checkout1");
			gxTv_SdtSDTDatosPago_Referencia = "";
			return  ;
		}

		protected string gxTv_SdtSDTDatosPago_Clavecliente ;
		protected string gxTv_SdtSDTDatosPago_Ambiente ;
		protected SdtSDTDatosPago_Comprador gxTv_SdtSDTDatosPago_Comprador ;
		protected GXBaseCollection<SdtSDTDatosPago_Producto> gxTv_SdtSDTDatosPago_Productos ;
		protected string gxTv_SdtSDTDatosPago_Referencia ;
	}

	/// <summary>
	/// Holds Nombre, Apellidos, Email and a single Telefono string, plus a Direccion object that
	/// initialize creates.
	/// </summary>
	public class SdtSDTDatosPago_Comprador : GxUserType {
		public SdtSDTDatosPago_Comprador( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtSDTDatosPago_Comprador( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Nombre
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Nombre ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Nombre = value;
			}
		}

		public string gxTpr_Apellidos
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Apellidos ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Apellidos = value;
			}
		}

		public string gxTpr_Email
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Email ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Email = value;
			}
		}

		/// <summary>
		/// Telefono is one text value with no separate area code field, unlike the payer phone in
		/// the preference tree.
		/// </summary>
		public string gxTpr_Telefono
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Telefono ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Telefono = value;
			}
		}

		public SdtSDTDatosPago_Comprador_Direccion gxTpr_Direccion
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Direccion ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Direccion = value;
			}
		}

		/// <summary>
		/// Empties the four strings and builds a fresh Direccion with this object's context,
		/// discarding any earlier one.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTDatosPago_Comprador_Nombre = "";
			gxTv_SdtSDTDatosPago_Comprador_Apellidos = "";
			gxTv_SdtSDTDatosPago_Comprador_Email = "";
			gxTv_SdtSDTDatosPago_Comprador_Telefono = "";
			gxTv_SdtSDTDatosPago_Comprador_Direccion = new SdtSDTDatosPago_Comprador_Direccion(context);
			return  ;
		}

		protected string gxTv_SdtSDTDatosPago_Comprador_Nombre ;
		protected string gxTv_SdtSDTDatosPago_Comprador_Apellidos ;
		protected string gxTv_SdtSDTDatosPago_Comprador_Email ;
		protected string gxTv_SdtSDTDatosPago_Comprador_Telefono ;
		protected SdtSDTDatosPago_Comprador_Direccion gxTv_SdtSDTDatosPago_Comprador_Direccion ;
	}

	/// <summary>
	/// Holds Calle and Codigopostal as text and Numero as an int.
	/// </summary>
	public class SdtSDTDatosPago_Comprador_Direccion : GxUserType {
		public SdtSDTDatosPago_Comprador_Direccion( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtSDTDatosPago_Comprador_Direccion( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Calle
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Direccion_Calle ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Direccion_Calle = value;
			}
		}

		/// <summary>
		/// Numero reads 0 until set and cannot hold a value with letters such as 12B.
		/// </summary>
		public int gxTpr_Numero
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Direccion_Numero ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Direccion_Numero = value;
			}
		}

		/// <summary>
		/// Codigopostal is text, so a code with a leading zero such as 01234 keeps its zero.
		/// </summary>
		public string gxTpr_Codigopostal
		{
			get {
				return gxTv_SdtSDTDatosPago_Comprador_Direccion_Codigopostal ;
			}
			set {
				gxTv_SdtSDTDatosPago_Comprador_Direccion_Codigopostal = value;
			}
		}

		/// <summary>
		/// Sets only the two strings; Numero keeps its default of 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTDatosPago_Comprador_Direccion_Calle = "";
			gxTv_SdtSDTDatosPago_Comprador_Direccion_Codigopostal = "";
			return  ;
		}

		protected string gxTv_SdtSDTDatosPago_Comprador_Direccion_Calle ;
		protected int gxTv_SdtSDTDatosPago_Comprador_Direccion_Numero ;
		protected string gxTv_SdtSDTDatosPago_Comprador_Direccion_Codigopostal ;
	}

	public class SdtSDTDatosPago_Producto : GxUserType {
		public SdtSDTDatosPago_Producto( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtSDTDatosPago_Producto( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Id
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Id ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Id = value;
			}
		}

		public string gxTpr_Titulo
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Titulo ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Titulo = value;
			}
		}

		public string gxTpr_Descripcion
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Descripcion ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Descripcion = value;
			}
		}

		public string gxTpr_Imagenurl
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Imagenurl ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Imagenurl = value;
			}
		}

		/// <summary>
		/// Cantidad is a short, limited to -32768 through 32767; the setter stores any short, zero
		/// and negatives included.
		/// </summary>
		public short gxTpr_Cantidad
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Cantidad ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Cantidad = value;
			}
		}

		public string gxTpr_Moneda
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Moneda ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Moneda = value;
			}
		}

		/// <summary>
		/// Preciounitario is a decimal, so 0.1 is held exactly rather than as the nearest binary
		/// fraction.
		/// </summary>
		public decimal gxTpr_Preciounitario
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Preciounitario ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Preciounitario = value;
			}
		}

		public string gxTpr_Categoria
		{
			get {
				return gxTv_SdtSDTDatosPago_Producto_Categoria ;
			}
			set {
				gxTv_SdtSDTDatosPago_Producto_Categoria = value;
			}
		}

		/// <summary>
		/// Sets the six strings to empty; Cantidad and Preciounitario stay at 0 until set.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDTDatosPago_Producto_Id = "";
			gxTv_SdtSDTDatosPago_Producto_Titulo = "";
			gxTv_SdtSDTDatosPago_Producto_Descripcion = "";
			gxTv_SdtSDTDatosPago_Producto_Imagenurl = "";
			gxTv_SdtSDTDatosPago_Producto_Moneda = "";
			gxTv_SdtSDTDatosPago_Producto_Categoria = "";
			return  ;
		}

		protected string gxTv_SdtSDTDatosPago_Producto_Id ;
		protected string gxTv_SdtSDTDatosPago_Producto_Titulo ;
		protected string gxTv_SdtSDTDatosPago_Producto_Descripcion ;
		protected string gxTv_SdtSDTDatosPago_Producto_Imagenurl ;
		protected short gxTv_SdtSDTDatosPago_Producto_Cantidad ;
		protected string gxTv_SdtSDTDatosPago_Producto_Moneda ;
		protected decimal gxTv_SdtSDTDatosPago_Producto_Preciounitario ;
		protected string gxTv_SdtSDTDatosPago_Producto_Categoria ;
	}
}
