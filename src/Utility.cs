/*
 * Declares a parameterless delegate type, a COM interface bound by GUID, and a small class that
 * holds an identifier string.
 */
using System;
using System.Runtime.InteropServices;

namespace MyMemo
{
    /// <summary>
    /// A callback type that takes no arguments and returns nothing.
    /// </summary>
    internal delegate void DlgDispStart();

    // IFELanguageインターフェース
    [ComImport, Guid("019F7152-E6DB-11d0-83C3-00C04FDDB82E"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFELanguage
    {
        /// <summary>
        /// Because of PreserveSig, each method returns its HRESULT as an int instead of throwing,
        /// so callers must check the value. With InterfaceIsIUnknown, the order of the method
        /// declarations must match the COM vtable; reordering them would call the wrong slots.
        /// </summary>
        [PreserveSig]
        int Open();
        [PreserveSig]
        int Close();
        [PreserveSig]
        int GetJMorphResult(uint dwRequest, uint dwCMode, int cwchInput,
            [MarshalAs(UnmanagedType.LPWStr)] String pwchInput,
            IntPtr pfCInfo,
            out Object ppResult);
        [PreserveSig]
        int GetConversionModeCaps(ref uint pdwCaps);
        [PreserveSig]
        int GetPhonetic([MarshalAs(UnmanagedType.BStr)] String @string,
                    int start,
                    int length,
                    [MarshalAs(UnmanagedType.BStr)] out String result);
        [PreserveSig]
        int GetConversion([MarshalAs(UnmanagedType.BStr)] String @string,
                    int start,
                    int length,
                    [MarshalAs(UnmanagedType.BStr)] out String result);
    }


    /// <summary>
    /// Only carries a settable Id string.
    /// </summary>
    internal class Utility
    {
        /// <summary>
        /// id保持用
        /// </summary>
        public string Id { get; set; }

        public Utility() { }
    }
}
