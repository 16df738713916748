/*
 * Declares the managed COM interop types for a registration component. Iregedit is a dual
 * interface with three methods. The regedit interface shares its GUID and, through
 * CoClassAttribute, lets `new regedit()` create a regeditClass. regeditClass is a ComImport class,
 * so the runtime activates the registered COM object and forwards every extern call to it.
 * _IregeditEvents is an empty IDispatch-only source interface, and _IregeditEvents_SinkHelper
 * implements it.
 */
namespace regedit_comLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM sees this sink only through
    /// _IregeditEvents. FHidden hides the type from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IregeditEvents_SinkHelper : _IregeditEvents
    {
        
        /// <summary>
        /// Public and mutable. The constructor leaves it at zero, so any nonzero value must be
        /// written by other code.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal _IregeditEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// No members are declared, so a sink bound to this interface receives no early-bound event
    /// calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2DEAD278-840A-4740-A1A2-ABD902EE9EA3")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IregeditEvents
    {
    }
    
    /// <summary>
    /// FDual lets clients call either through the vtable or through IDispatch. FNonExtensible
    /// declares that the object exposes no members beyond these three.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ECBC0A70-6612-4E3E-9382-E229FDF06BB3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface Iregedit
    {
        
        /// <summary>
        /// reg_id is marshaled as a BSTR, and time is a 64-bit C# long.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int can_reg([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string reg_id, [System.Runtime.InteropServices.InAttribute()] long time);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool is_reg_ed();
        
        /// <summary>
        /// In COM interop, a bool return is marshaled as a VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool regedit_from_file([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
    }
    
    /// <summary>
    /// Sharing the GUID of Iregedit keeps casts between the two interfaces on the same COM
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ECBC0A70-6612-4E3E-9382-E229FDF06BB3")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(regeditClass))]
    public interface regedit : Iregedit
    {
    }
    
    /// <summary>
    /// This GUID serves as the CLSID for activation. The ComSourceInterfaces string is
    /// null-separated and ends with a double null, as that attribute's format requires.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("CE4C44E6-F899-42BE-9446-EF5CF7686856")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("regedit_comLib._IregeditEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class regeditClass : Iregedit, regedit, _IregeditEvents_Event
    {
        
        /// <summary>
        /// These DispIds must equal those in Iregedit, so late-bound and interface calls reach the
        /// same members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int can_reg([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string reg_id, [System.Runtime.InteropServices.InAttribute()] long time);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool is_reg_ed();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool regedit_from_file([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
    }
}
