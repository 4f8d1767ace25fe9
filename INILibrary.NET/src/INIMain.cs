/*
 * Reads and writes keys in INI files through the Windows GetPrivateProfileStringW and
 * WritePrivateProfileStringW calls. The read helpers hand the API a fixed-size buffer, then cut
 * the result at the first null character. Two of the helpers work on the shared static path.
 */
using System.Runtime.InteropServices;
namespace INILibrary.NET
{
    public class INIMain
    {
        /// <summary>
        /// Shared path used by the read overload without a file argument and by WriteIniString, so
        /// it must be assigned before calling them.
        /// </summary>
        public static string INIFilePath;

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        //读取操作
        public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName
          , string lpDefault, string lpReturnString, int nSize, string lpFilename);
        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        //写入操作
        public static extern int WritePrivateProfileString(string lpAppName,string lpKeyName
            ,string lpString,string lpFilename);

        //读取ini的路径，关键字，默认，接收
        public static string GetIniString(string iniFile, string section, string key, string defaultValue)
        {
            // The native call writes at most 1024 characters into this buffer, matching the nSize
            // argument.
            string sRet = new string(' ', 1024);
            GetPrivateProfileString(section, key, defaultValue, sRet, 1024, iniFile);
            // The API ends the value with a null character, so a buffer holding "abc\0" followed
            // by spaces gives "abc".
            return sRet.Split('\0')[0];
        }
        //读取ini的关键字，默认，接收
        public static string GetIniString(string section, string key, string defaultValue)
        {
            string sRet = new string(' ', 1024);
            // Same buffer handling as the overload above, but the file comes from INIFilePath.
            GetPrivateProfileString(section, key, defaultValue, sRet, 1024, INIFilePath);
            return sRet.Split('\0')[0];
        }
        //将值写入ini
        public static void WriteIniString(string section, string key, string value)
        {
            // Writes the value to the file named by INIFilePath, under the given section and key.
            WritePrivateProfileString(section, key, value, INIFilePath);
        }
    }
}
