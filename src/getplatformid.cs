/*
 * Supplies the value that creapreferencia sends as the x-platform-id header. executePrivate always
 * sets the same fixed string, so every call returns it unchanged.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.definitions {
	public class getplatformid : GXProcedure {
		public getplatformid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Carmine");
		}
		public getplatformid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// The output starts empty and receives the fixed value from executePrivate.
		/// </summary>
		public void execute( out string aP0_PlatformId )
		{
			this.AV8PlatformId = "" ;
			initialize();
			executePrivate();
			aP0_PlatformId=this.AV8PlatformId;
		}

		public string executeUdp( )
		{
			execute(out aP0_PlatformId);
			return AV8PlatformId ;
		}

		public void executeSubmit( out string aP0_PlatformId )
		{
			getplatformid objgetplatformid;
			objgetplatformid = new getplatformid();
			objgetplatformid.AV8PlatformId = "" ;
			objgetplatformid.context.SetSubmitInitialConfig(context);
			objgetplatformid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetplatformid);
			aP0_PlatformId=this.AV8PlatformId;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((getplatformid)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Changing this string changes the x-platform-id header on every preference request.
			AV8PlatformId = "YOUR_PLATFORM_ID";
			cleanup();
		}

		/// <summary>
		/// Closes connections only for a standalone run, then calls ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8PlatformId = "";
			context.Gx_err = 0;
		}

		private string AV8PlatformId ;
		private string aP0_PlatformId ;
	}

}
