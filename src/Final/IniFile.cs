/*
 * Reads and writes INI entries through the Windows profile-string API and uses them to persist an
 * object's public properties. SaveProperties and ReadProperties both go through
 * TransferProperties. That method uses the object's full type name as the section and each
 * property name as the key.
 */
using System;
using System.IO;
using System.Text;

namespace Final
{
	public class IniFile
	{
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="GetPrivateProfileString")] 
		private static extern int GetPrivateProfileString(string section, string key, string defaultValue, System.Text.StringBuilder returnedValue, int size, string filePath);
	   	[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint="WritePrivateProfileString")] 
	   	private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

		public string path;

	   	public IniFile(string INIPath) 
	   	{
			NativeLoader.InitializeNativeBinding();

			path = INIPath;
	   	}

		static IniFile()
		{
			NativeLoader.InitializeNativeBinding();
		}
	
	   	public string IniReadValue(string Section, string Key) 
	   	{
			// Values are read into a 255-character buffer, so longer entries come back truncated;
			// a missing key yields the empty default.
			System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
	      	GetPrivateProfileString(Section, Key, "", temp, 255, path);
	      	return temp.ToString().Trim();
	   	}

	   	public void IniWriteValue(string Section, string Key, string Value) 
	   	{
	      	WritePrivateProfileString(Section, Key, Value, path);
	   	}

		public static void SaveProperties(string fileName, object study)
		{
			TransferProperties(fileName, study, true);
		}

		public static void ReadProperties(string fileName, object study)
		{
			TransferProperties(fileName, study, false);
		}
		
		private static void TransferProperties(string fileName, object study, bool writing)
		{
			string file = NinjaTrader.Cbi.Core.UserDataDir + string.Format(NativeLoader.DecodeBase64Unicode("Omk4QjRBdHwxOUI3Yg=="), fileName);
			// Reading from a file that does not exist returns without touching the object, while
			// writing lets the API create the file.
			if (!writing && (!new FileInfo(file).Exists))
			{
				return;
			}

			IniFile iniFile = new IniFile(file);
			Type studyType = study.GetType();
			
			foreach (System.Reflection.MemberInfo mi in studyType.GetMembers())
			{
				if (mi is System.Reflection.PropertyInfo)
				{
					System.Reflection.PropertyInfo pi = (System.Reflection.PropertyInfo) mi;
					// Only properties declared on the concrete type itself are transferred;
					// inherited ones are skipped.
					if (pi.DeclaringType.FullName != studyType.FullName)
					{
						continue;
					}

					if (writing)
					{
						object val = pi.GetValue(study, null);
						iniFile.IniWriteValue(studyType.FullName, pi.Name, Convert.ToString(val));
					}
					else
					{
						string val = iniFile.IniReadValue(studyType.FullName, pi.Name);
						// An empty value leaves a value-type property at its current value, while
						// a string property is set to empty.
						if (val.Length == 0 && pi.PropertyType.IsValueType)
						{
							continue;
						}
						// The property type's short name chooses the conversion. A type matching
						// no branch and not an enum keeps its value, and text that fails to parse
						// makes the Convert or Enum.Parse call throw.
						string typeOfProp = pi.PropertyType.Name;
						if (typeOfProp == NativeLoader.DecodeBase64Unicode("SQBuAHQAMwAyAA=="))
						{
							pi.SetValue(study, Convert.ToInt32(val), null);
						}
						else if (typeOfProp == NativeLoader.DecodeBase64Unicode("RABvAHUAYgBsAGUA"))
						{
							pi.SetValue(study, Convert.ToDouble(val), null);
						}
						else if (typeOfProp == NativeLoader.DecodeBase64Unicode("YgBvAG8AbAA="))
						{
							pi.SetValue(study, Convert.ToBoolean(val), null);
						}
						else if (typeOfProp == NativeLoader.DecodeBase64Unicode("cwB0AHIAaQBuAGcA"))
						{
							pi.SetValue(study, val, null);
						}
						else if (pi.PropertyType.IsEnum)
						{ 
							pi.SetValue(study, Enum.Parse(pi.PropertyType, val), null);
						}
					}
				}
			}
		}
	}
}
