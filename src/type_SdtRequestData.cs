/*
 * Holds a Resource string, a Body string and a list of file path strings, each behind a get/set
 * property with no checks. Both constructors end in initialize, which empties the two strings and
 * creates a new path list.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.definitions {
	public class SdtRequestData : GxUserType {
		public SdtRequestData( )
		{
			/* Constructor for serialization */
			initialize();
		}
		public SdtRequestData( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Resource
		{
			get {
				return gxTv_SdtRequestData_Resource ;
			}
			set {
				gxTv_SdtRequestData_Resource = value;
			}
		}

		public string gxTpr_Body
		{
			get {
				return gxTv_SdtRequestData_Body ;
			}
			set {
				gxTv_SdtRequestData_Body = value;
			}
		}

		public GxSimpleCollection<string> gxTpr_Filepath
		{
			get {
				return gxTv_SdtRequestData_Filepath ;
			}
			set {
				gxTv_SdtRequestData_Filepath = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtRequestData_Resource = "";
			gxTv_SdtRequestData_Body = "";
			// The path list is built without a context, unlike the typed collections elsewhere,
			// and starts empty, so a new object lists no paths.
			gxTv_SdtRequestData_Filepath = new GxSimpleCollection<string>();
			return  ;
		}

		protected string gxTv_SdtRequestData_Resource ;
		protected string gxTv_SdtRequestData_Body ;
		protected GxSimpleCollection<string> gxTv_SdtRequestData_Filepath ;
	}
}
