/*
 * Writes one log entry through the GeneXus common Log object, using the caller's message, a topic
 * and a numeric level. apirequest calls it with its program name as the topic and level 5 or 20.
 * It returns nothing, so it has no executeUdp.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.trace {
	public class logging : GXProcedure {
		public logging( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Carmine");
		}
		public logging( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// Stores topic, message and level before initialize, which leaves them untouched, then
		/// writes the entry.
		/// </summary>
		public void execute( string aP0_topic ,
							 string aP1_message ,
							 short aP2_LogLevel )
		{
			this.AV14topic = aP0_topic;
			this.AV13message = aP1_message;
			this.AV12LogLevel = aP2_LogLevel;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Writes the entry from a thread-pool thread using a fresh instance, without waiting for
		/// it to finish.
		/// </summary>
		public void executeSubmit( string aP0_topic ,
								   string aP1_message ,
								   short aP2_LogLevel )
		{
			logging objlogging;
			objlogging = new logging();
			objlogging.AV14topic = aP0_topic;
			objlogging.AV13message = aP1_message;
			objlogging.AV12LogLevel = aP2_LogLevel;
			objlogging.context.SetSubmitInitialConfig(context);
			objlogging.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objlogging);
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((logging)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The log call receives message first and topic second, in the reverse of this
			// procedure's own parameter order.
			new GeneXus.Core.genexus.common.SdtLog(context).write(  AV13message,  AV14topic,  AV12LogLevel);
			cleanup();
		}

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
			context.Gx_err = 0;
		}

		private short AV12LogLevel ;
		private string AV14topic ;
		private string AV13message ;
	}

}
