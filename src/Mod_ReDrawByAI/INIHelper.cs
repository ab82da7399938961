/*
 * Reads, writes and deletes INI files in one folder, calling the Windows profile-string functions
 * in kernel32 directly. The static constructor resolves INIPath once, and every method joins the
 * caller's file name onto it, so callers pass only a name relative to that folder. INIRead and
 * INIWrite handle one key; INIReadAll returns a whole section as a dictionary.
 */
using MelonLoader;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using static ValneTia.MTool;

namespace Mod_ReDrawByAI
{
    public class INIHelper
    { 
        /// <summary>
        /// Creates the file, section or key if they are absent; INIWrite ignores the returned
        /// result.
        /// </summary>
        [
            DllImport(
                "kernel32",
                EntryPoint = "WritePrivateProfileString"
            )
        ]
        private static extern long WritePrivateProfileString(
            string section,
            string key,
            string val,
            string filePath
        );

        [
            DllImport(
                "kernel32",
                EntryPoint = "GetPrivateProfileString"
            )
        ]
        private static extern int GetPrivateProfileString(
            string section,
            string key,
            string def,
            StringBuilder retVal,
            int size,
            string filePath
        );

        /// <summary>
        /// Fills the buffer with key=value entries separated by null characters and ended by an
        /// extra null; INIReadAll parses that layout.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileSection(
            string lpAppName,
            byte[] lpReturnedString,
            int nSize,
            string lpFileName
        );

        static string INIPath = "";

        /// <summary>
        /// Runs once, on first use of the class, so GameContext.mod must already exist by then; if
        /// it throws, the type initializer fails and every later call to this class throws too.
        /// </summary>
        static INIHelper()
        {
            INIPath = GameContext.mod.GetModPathRoot(PATH);
        }

        /// <summary>
        /// 写入INI文件
        /// </summary>
        /// <param name="section">项目名称(如 [TypeName] )</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        /// <param name="iniName"></param>
        public static void INIWrite(string section, string key, string value, string iniName)
        {
            // Exceptions, such as a missing kernel32 entry point, are logged and swallowed. A
            // failed write that only reports false is not detected.
            try
            {
                MelonLogger.Msg(Path.Combine(INIPath,iniName));
                WritePrivateProfileString(section, key, value,Path.Combine(INIPath,iniName));
            }
            catch (Exception e)
            {
                MelonLogger.Msg(e);
            }
        }
        /// <summary>
        /// 读取INI文件指定
        /// </summary>
        /// <param name="section">项目名称(如 [TypeName] )</param>
        /// <param name="key">键</param>
        /// <param name="iniName"></param>
        /// <returns>返回 key 所对应的 value 值</returns>
        public static string INIRead(string section, string key, string iniName)
        {
            // Values longer than 999 characters come back cut short, because the API keeps one
            // slot for the closing null. A missing key or file returns the empty default.
            StringBuilder temp = new StringBuilder(1000);
            GetPrivateProfileString(section, key, "", temp, 1000, Path.Combine(INIPath, iniName));
            return temp.ToString();
        }

        public static void INIDelete(string iniName)
        {
            // Removes the whole file, not a single key.
            File.Delete(Path.Combine(INIPath, iniName));
        }

        public static Dictionary<string, string> INIReadAll(string section, string iniName)
        {
            MelonLogger.Msg(GameContext.mod.GetModPathRoot(PATH));
            //读出INI文件指定section的所有内容
            byte[] b = new byte[1024 * 2];
            Dictionary<string, string> infos = new Dictionary<string, string>();
            if (!File.Exists(Path.Combine(INIPath, iniName)))
            {
                return infos;
            }
            // Section content past 2048 bytes is cut off, so a large section loses its last
            // entries.
            GetPrivateProfileSection(section, b, 1024 * 2, Path.Combine(INIPath, iniName));
            // Trimming the trailing nulls before splitting drops the empty tail, leaving one
            // key=value string per entry; the empty check below skips any blanks that remain.
            string[] s = Encoding.Default.GetString(b).Trim('\0').Split('\0');

            foreach (var item in s)
            {
                if (item != "")
                {
                    var item2 = item.Split('=');

                    // Only the text before the first '=' and between it and any second '=' is
                    // kept. An entry without '=' throws IndexOutOfRangeException, and a repeated
                    // key makes Add throw; neither is caught here.
                    infos.Add(item2[0], item2[1]);
                }
            }

            return infos;

        }

    }
}
