/*
 * Forwards log messages to a logger class created by reflection from an external assembly, and
 * optionally to System.Diagnostics.Trace. The assembly load is attempted once per process and
 * shared by all instances, so after a failed load every Logger can only trace. Log and error reuse
 * one shared instance and overwrite its Context and logToTrace on each call. LogToFile, logEx and
 * LogException build a new Logger, and with it a new external instance, per message.
 */
using System;
using System.Reflection;

namespace Final
{
	public class Logger
	{
		private static string staticTag = NativeLoader.DecodeBase64Unicode("bABvAGMAawA=");
		
		private static Assembly loggerAssembly = null;
		private static bool assemblyLoadAttempted = false;

		private static Logger sharedLogger = null;
		private MethodInfo logMethod;
		private object loggerInstance;
		private PropertyInfo contextProperty, fileProperty;
		private string context, file, component, module;
		public bool logToTrace;

		public Logger(string module, string component, string context)
		{
			NativeLoader.InitializeNativeBinding();

			this.module = module;
			this.component = component;
			this.context = context;

			// The flag is set before loading, so an exception also counts as the one attempt.
			if (!assemblyLoadAttempted) {
				assemblyLoadAttempted = true;
				try {
					loggerAssembly = Assembly.LoadFile(NativeLoader.DecodeBase64Unicode("Qw1JChcNVQkZPw8TF1AEBgM="));
				} catch (Exception) {
					loggerAssembly = null;
				}
			} 
			 
			if (loggerAssembly != null) {
			  Type type = loggerAssembly.GetType(NativeLoader.DecodeBase64Unicode("UABhAHUAbABCAHUAbgB5AGEAbgAuAFAAQgBMAG8AZwBnAGUAcgBDAGwAYQBzAHMA"));
			  if (type != null) {
				 loggerInstance = loggerAssembly.CreateInstance(NativeLoader.DecodeBase64Unicode("UABhAHUAbABCAHUAbgB5AGEAbgAuAFAAQgBMAG8AZwBnAGUAcgBDAGwAYQBzAHMA"));
				 // The first three looked-up properties receive module, component and context now;
				 // the fourth is kept for the File setter and the method for LogMessage.
				 if (loggerInstance != null) {
					PropertyInfo pi;
					pi = type.GetProperty(NativeLoader.DecodeBase64Unicode("TQBvAGQAdQBsAGUA"));
					pi.SetValue(loggerInstance, module, null);

					pi = type.GetProperty(NativeLoader.DecodeBase64Unicode("QwBvAG0AcABvAG4AZQBuAHQA"));
					pi.SetValue(loggerInstance, component, null);

					contextProperty = type.GetProperty(NativeLoader.DecodeBase64Unicode("QwBvAG4AdABlAHgAdAA="));
					contextProperty.SetValue(loggerInstance, context, null);

					fileProperty = type.GetProperty(NativeLoader.DecodeBase64Unicode("RgBpAGwAZQA="));
					logMethod = type.GetMethod(NativeLoader.DecodeBase64Unicode("TABvAGcATQBlAHMAcwBhAGcAZQA="));
				 }
			  }
			}
		}

		static Logger()
		{
			NativeLoader.InitializeNativeBinding();
		}

		/// <summary>
		/// Both setters update the external instance when one exists and always keep a local copy
		/// for the trace line.
		/// </summary>
		public string Context {
			set {
				if (contextProperty != null && loggerInstance != null)
					contextProperty.SetValue(loggerInstance, value, null);
				context = value;
			}
		}

		public string File {
			set {
				if (fileProperty != null && loggerInstance != null)
					fileProperty.SetValue(loggerInstance, value, null);
				file = value;
			}
		}


		public void LogMessage(string severity, string msg)
		{
			if (loggerInstance != null) {
				// The external method is called with severity, message and a trailing integer 0.
				object[] args = new object[3] { severity, msg, 0 };
				logMethod.Invoke(loggerInstance, args);
			}
			
			if (logToTrace) {
				// The format string is filled in order with module, component, context, file,
				// severity and message; file stays null until the File setter runs.
				string s = NativeLoader.DecodeBase64Unicode("TABPAEcAOgB7ADAAfQAsAHsAMQB9ACwAewAyAH0ALAB7ADMAfQAsAHsANAB9ACwAewA1AH0A");
				object[] argsa = new object[6] { module, component, context,
					file,  severity, msg };
				System.Diagnostics.Trace.WriteLine(string.Format(s, argsa));
			}
		}

		internal static void LogToFile(string module, string context, string component, string file, string severity, string message)
		{
			Logger logger = new Logger(module, component, context);
			logger.File = file;
			logger.LogMessage(severity, message);
		}

		/// <summary>
		/// Formats msg with args before logging, so a malformed format string throws here.
		/// </summary>
		public static void Log(string context, bool logToTrace, string msg, params object[] args)
		{
			if (sharedLogger == null)
			{
				sharedLogger = new Logger("", "", "");
			}
			
			sharedLogger.logToTrace = logToTrace;
			sharedLogger.Context = context;
			sharedLogger.LogMessage(NativeLoader.DecodeBase64Unicode("SQBuAGYAbwA="), string.Format(msg, args));
		}
		
		public static void error(string context, bool logToTrace, string msg, params object[] args)
		{
			if (sharedLogger == null)
			{
				sharedLogger = new Logger("", "", "");
			}
			
			sharedLogger.logToTrace = logToTrace;
			sharedLogger.Context = context;
			sharedLogger.LogMessage(NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="), string.Format(msg, args));
		}
		
		public static void logEx(string module, string context, string component,
				string msgType, string msg)
		{
			Logger logger = new Logger(module, component, context);
			logger.LogMessage(msgType, msg);
		}
		
		/// <summary>
		/// Writes three separate entries for one failure: the caller's message, the exception's
		/// full text, then its stack trace, each through a fresh Logger.
		/// </summary>
		public static void LogException(string component, string msg, Exception ex)
		{
			logEx(NativeLoader.DecodeBase64Unicode("RQB4AGMAZQBwAHQAaQBvAG4A"),
				NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="),
				component, NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="),
				string.Format(NativeLoader.DecodeBase64Unicode("RQBSAFIATwBSADoAIAB7ADAAfQA="), msg));

			logEx(NativeLoader.DecodeBase64Unicode("RQB4AGMAZQBwAHQAaQBvAG4A"),
				NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="),
				component, NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="),
				string.Format(NativeLoader.DecodeBase64Unicode("RQBSAFIATwBSADoAIAB7ADAAfQA="), ex.ToString()));

			logEx(NativeLoader.DecodeBase64Unicode("RQB4AGMAZQBwAHQAaQBvAG4A"),
				NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="),
				component, NativeLoader.DecodeBase64Unicode("RQByAHIAbwByAA=="),
				string.Format(NativeLoader.DecodeBase64Unicode("RQBSAFIATwBSADoAIAB7ADAAfQA="), ex.StackTrace.ToString()));
		}
	}
}
