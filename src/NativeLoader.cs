/*
 * Each static and instance constructor in these files calls InitializeNativeBinding. It runs once
 * per process, finds this assembly's own module among the loaded modules and passes the module's
 * path and base address to a native library's entry points. The class also holds string helpers,
 * one of which turns the Base64 literals used elsewhere back into text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

class NativeLoader
{
	[System.Runtime.InteropServices.DllImport("Final.Pack1_nat.dll", EntryPoint="doLoadNatLibCRZB", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	internal static extern bool LoadNativeLibraryByName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpFileName, int ptrmodule);

	[System.Runtime.InteropServices.DllImport("Final.Pack1_nat.dll", EntryPoint="doLoadNative", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	internal static extern bool LoadNativeLibrary([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpFileName, int ptrmodule);

	[System.Runtime.InteropServices.DllImport("Final.Pack1_nat.dll", EntryPoint="setNtPath", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
	internal static extern void ReleaseNativeLibrary([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpFileName);

	static bool Initialized = false;

	 internal static void SetTraceEnabled (bool enabled)
	 {
	}

	/// <summary>
	/// Maps each character to 255 minus its low byte, so 'A' (65) becomes 190; characters above 255
	/// lose their high byte first.
	/// </summary>
	internal static string ComplementChars (string text)
	{
		string result = "";
		
		for (int index = 0; index < text.Length; index++)
		{
			result += (char) ((byte) 255 - (byte) text[index]);
		}
		
		return result;
	}

	internal static string DecodeBase64Unicode (string text)
	{
		// Decodes Base64 to bytes and reads them as UTF-16 little-endian; invalid Base64 throws
		// FormatException.
		byte[] bytes = Convert.FromBase64String(text);
		string decoded = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
		
		return decoded;
	}

	internal static int ReturnZero ()
	{
		return 0;
	}

	internal static object ReturnNull()
	{
		return (null);
	}

	internal static void DoNothing()
	{
	}

	 internal static void InitializeNativeBinding()
	 {
		if (!Initialized)
		{
			// The flag is set first, so a failed attempt is not repeated by later constructors.
			Initialized = true;

			string location = typeof(NativeLoader).Assembly.Location.ToString();
			int ptrmodule = 0;
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			for (int i = 0; i < currentProcess.Modules.Count; ++i)
			{
				try
				{
					if (currentProcess.Modules[i].FileName.ToString() == location.ToString())
					{
						// ToInt32 throws OverflowException when the base address does not fit in
						// 32 bits; the outer catch swallows it and the loop moves on.
						ptrmodule = currentProcess.Modules[i].BaseAddress.ToInt32();
								
						try
						{
							if (LoadNativeLibrary(location, ptrmodule) || LoadNativeLibraryByName(location, ptrmodule))
							{
								break;
							}
						}
						catch (DllNotFoundException)
						{ 
							// If the native library is not found, the by-name entry point is tried
							// once more; if that also fails, the user is told and the application
							// is asked to exit.
							try
							{
								if (LoadNativeLibraryByName(location, ptrmodule))
								{ 
									break;
								}
							}
							catch (DllNotFoundException)
							{
								try
								    {
								    System.Windows.Forms.MessageBox.Show("Can't find native library!  Please install the  " +
								    	"native library to your local directory or to your system(32) directory.", "'Final.Pack1_nat.dll' not found!");
								    System.Windows.Forms.Application.Exit();
									System.Windows.Forms.Application.DoEvents();
								}
								catch {}
							}
						}
						// The loop ends after the first matching module, whatever the load result.
						break;
					}
				}
				catch (DllNotFoundException)
				{}
				catch (OverflowException)
				{}
			}
		}
	}
}
