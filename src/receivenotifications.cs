/*
 * Runs the areceivenotifications program, which ClassLoader loads by class name at run time,
 * passing this procedure's context and no arguments. The standalone constructor creates its own
 * context; the nested one shares the caller's context.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class receivenotifications : GXProcedure {
		public receivenotifications( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}
		public receivenotifications( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}
		public void execute( )
		{
			initialize();
			executePrivate();
		}
		/// <summary>
		/// Queues the run on a thread-pool thread with a fresh instance and returns at once.
		/// </summary>
		public void executeSubmit( )
		{
			receivenotifications objreceivenotifications;
			objreceivenotifications = new receivenotifications();
			objreceivenotifications.context.SetSubmitInitialConfig(context);
			objreceivenotifications.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objreceivenotifications);
		}
		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((receivenotifications)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}
		void executePrivate( )
		{
			args = new Object[] {} ;
			// The target class is resolved by name only when this line runs, so a missing or
			// renamed class fails here at run time rather than at compile time.
			ClassLoader.Execute("areceivenotifications","GeneXus.Programs","areceivenotifications", new Object[] {context }, "execute", args);
			cleanup();
		}

		/// <summary>
		/// Unlike the other procedures, this cleanup does not call ExitApp; it only closes
		/// connections for a standalone run.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private object[] args ;
		private IGxDataStore dsDefault ;
	}

}
