using System;
using System.IO;
using Xunit;

// The tests share the log (standard error), the data store and the two servers: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
   static class Log
   {
      // What the program writes to its log (standard error) while action runs.
      public static string Capture( Action action )
      {
         TextWriter old = Console.Error;
         StringWriter log = new StringWriter();
         // Console.SetError affects the whole process, so a capture is only reliable while tests
         // run one at a time.
         Console.SetError(log);
         try
         {
            action();
         }
         finally
         {
            // Restored even when the action throws.
            Console.SetError(old);
         }
         return log.ToString();
      }
   }
}
