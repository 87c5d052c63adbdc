using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace NorreVio.Classes
{
    internal class CVerifica64
    {
        //Recuperando de uma biblioteca de Sistema
        [DllImport("kernel32", SetLastError = true, CallingConvention = CallingConvention.Winapi)]
        public static extern IntPtr LoadLibrary(string libraryName);

        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        /// <summary>
        /// Método que efetua a verificação do tipo de SO (x86, x64)
        /// </summary>
        /// <returns></returns>
        public static bool EhOS64Bit()
        {
            // A 64-bit process (pointer size 8) can only run on a 64-bit OS. A 32-bit process is
            // on one only when it runs under WOW64.
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //Delegate para Protótipo da função que é necessário acesso as bibliotecas
        private delegate bool IsWow64ProcessDelegate([In] IntPtr handle, out bool isWow64Process);

        /// <summary>
        /// Resolved at run time instead of through DllImport. A kernel32 without IsWow64Process
        /// then yields null rather than an EntryPointNotFoundException.
        /// </summary>
        private static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            //Recuperando o ponteiro da função
            IntPtr ptrKernel32 = LoadLibrary("kernel32");
            //Caso encontre
            if (ptrKernel32 != IntPtr.Zero)
            {
                IntPtr procAddress = GetProcAddress(ptrKernel32, "IsWow64Process");

                //Caso encontre a função
                if (procAddress != IntPtr.Zero)
                {
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(IsWow64ProcessDelegate));
                }
            }

            return null;
        }

        /// <summary>
        /// Invoca a DLL caso encontre caso contrário retorna false
        /// </summary>
        /// <returns></returns>
        private static bool Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();
            if (fnDelegate == null)
            {
                return false;
            }
            bool isWow64Process;

            // A failed call is taken as not WOW64, so the OS is then reported as 32-bit.
            if (!fnDelegate(Process.GetCurrentProcess().Handle, out isWow64Process))
            {
                return false;
            }
            return isWow64Process;
        }
    }
}
