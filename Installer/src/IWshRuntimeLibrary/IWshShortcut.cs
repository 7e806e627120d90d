/*
 * Declares the COM interface of a Windows Script Host shortcut object, so managed code can read
 * the shortcut's full path, set its target and icon location, and call Save to write it out. Each
 * string crosses the COM boundary as a BSTR, and each member carries the dispatch ID the COM
 * object assigns it.
 */
namespace IWshRuntimeLibrary {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [TypeIdentifier()]
    [DefaultMember("FullName")]
    public interface IWshShortcut {
        [DispId(0)]
        string FullName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1003)]
        string IconLocation {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1005)]
        string TargetPath {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(2001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
    }
}
