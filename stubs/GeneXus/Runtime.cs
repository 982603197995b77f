// Stand-in for the GeneXus runtime: settings, the class loader and the log.
using System;
using System.Globalization;
using GeneXus.Application;

namespace GeneXus.Configuration
{
   // Settings come from the environment.
   public static class Config
   {
      public static string GetValueOf( string name, string defaultValue )
      {
         string value = Environment.GetEnvironmentVariable(name);
         return string.IsNullOrEmpty(value) ? defaultValue : value;
      }
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      // Makes the class, found among the loaded assemblies, and calls its method.
      public static object Execute( string assemblyName, string nspace, string className, object[] constructorArgs, string methodName, object[] parms )
      {
         foreach ( System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
         {
            Type type = assembly.GetType(nspace + "." + className);
            if ( type != null )
            {
               object instance = Activator.CreateInstance(type, constructorArgs);
               return type.GetMethod(methodName, Array.ConvertAll(parms, p => p.GetType())).Invoke(instance, parms);
            }
         }
         throw new TypeLoadException(nspace + "." + className + " not found");
      }
   }
}

namespace GeneXus.Core.genexus.common
{
   public class SdtLog
   {
      public SdtLog( IGxContext context )
      {
      }

      // One line on standard error: time, level, topic, message.
      public void write( string message, string topic, int logLevel )
      {
         Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + logLevel + " " + topic + " " + message);
      }
   }
}
