/*
 * Encodes firmware bytes through FirmEncrypt.dll, loaded by relative path: reflection finds the
 * type FirmEncrypt.FirmEncrypt and invokes its static CodeMem with the array and start code,
 * ignoring any return value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace FirmwareTool.Firmware
{
    public class FirmEncrypt
    {
        public static string codecdll { get { return "FirmEncrypt.dll"; } }
        public static bool CodeDllExist()
        {
            if (File.Exists(codecdll))
            {
                // The probe runs the full load, lookup and invoke, so a file lacking the type or
                // method throws here.
                CodeArray(new byte[2], 0);
                return true;
            }
            return false;
        }
        public static void CodeArray(byte[] bi, UInt16 startcode)
        {
            Assembly oAssembly = Assembly.LoadFrom(codecdll);
            Type[] oAssemblyTypes = oAssembly.GetTypes();
            int iFirm = -1;
            for (int i = 0; i < oAssemblyTypes.Length; i++)
            {
                if (oAssemblyTypes[i].FullName.Equals("FirmEncrypt.FirmEncrypt")) iFirm = i;
            }
            MethodInfo oMethod = oAssemblyTypes[iFirm].GetMethod("CodeMem");
            oMethod.Invoke(null, new object[] { bi, startcode });
        }
    }
}
