/*
 * Declares the managed bindings through which .NET code creates and calls COM parameter objects,
 * parameter and value collections, an event sink and a property list control. Each class is
 * ComImport with extern methods marked InternalCall, so the runtime forwards every call to the COM
 * object, passing strings as BSTR and values as VARIANT. The CoClass-tagged interfaces let code
 * write new MipParameter() and receive an instance of the matching class. Events flow from a COM
 * source through IMipParameterEvents to C# handlers. Subscribing on an IMipParameterEvents_Event
 * type reaches the event provider, which holds a connection point and a list of sink helpers; its
 * Finalize unadvises all of them and releases the point.
 */
namespace MIPPARAMLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Dispatch-only event interface, so a sink is matched to its methods by DispIds 1, 2 and 3
    /// rather than by vtable order; changing a DispId breaks delivery, while reordering the methods
    /// does not.
    /// </summary>
    [Guid("FCD0177C-2038-49EA-A580-2B63FFAD6701"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IMipParameterEvents
    {
        /// <summary>
        /// Carries no arguments, so a handler learns only that the event happened and must query
        /// the source for any data.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnInfoChanged();
        /// <summary>
        /// Third event, DispId 3; like the other two it passes nothing.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();
    }

    /// <summary>
    /// Creatable COM class whose outgoing events follow IMipParameterEvents, as named in
    /// ComSourceInterfaces, where null characters separate the interface names. ClassInterface None
    /// means .NET generates no class interface for it, so callers work through IMipParameter or
    /// MipParamMember.
    /// </summary>
    [Guid("2239D112-807D-4E27-9376-25E65A63C3AF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("MIPPARAMLib.IMipParameterEvents\0\0"), DefaultMember("RawValue"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class MipParamMemberClass : IMipParameter, MipParamMember, IMipParameterEvents_Event
    {
        /// <summary>
        /// Each extern method has no managed body: InternalCall with MethodCodeType.Runtime makes
        /// the runtime dispatch the call to the COM object, and a failure HRESULT comes back as a
        /// .NET exception.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearParam();
        /// <summary>
        /// Takes the text as a BSTR and returns a VARIANT, which arrives as a boxed object whose
        /// runtime type depends on what the COM side stored.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ConvertDisplayStringToRawValue([In, MarshalAs(UnmanagedType.BStr)] string bstrDisplay);
        /// <summary>
        /// Reverse of DispId 7: the argument can be any value the runtime can turn into a VARIANT,
        /// such as an int, double or string, or null, which becomes an empty VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string ConvertRawValueToDisplayString([MarshalAs(UnmanagedType.Struct), In] object varValue);
        /// <summary>
        /// Adds one pairing of a raw value with its display text; DispId 0x12 is decimal 18.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnumAdd([In, MarshalAs(UnmanagedType.Struct)] object varRawValue, [In, MarshalAs(UnmanagedType.BStr)] string bstrDisplayString);
        /// <summary>
        /// Passes a window handle, a message id and a wParam as 32-bit ints, plus a sink reference
        /// marshaled both ways. The callee can therefore replace pLink, so the caller should read
        /// the variable again after the call. Because hWnd is typed int, an IntPtr handle has to be
        /// converted to int before it is passed.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AdviseAsync([In] int hWnd, [In] int uMsg, [In] int wParam, [MarshalAs(UnmanagedType.Interface), In, Out] ref IMipParamEventSink pLink);
        /// <summary>
        /// Returns the title through an out BSTR instead of a return value, so callers write
        /// Title(out s).
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Title([MarshalAs(UnmanagedType.BStr)] out string pVal);
        /// <summary>
        /// Forms a pair with ConvertIndexToRawValue (DispIds 0x18 and 0x19, decimal 24 and 25); the
        /// index crosses as a 32-bit int.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ConvertRawValueToIndex([MarshalAs(UnmanagedType.Struct), In] object varValue);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ConvertIndexToRawValue([In] int iIndex);
        /// <summary>
        /// These extern events have no accessor bodies; += and -= on them are routed to the event
        /// provider just as they are through IMipParameterEvents_Event.
        /// </summary>
        public virtual extern event IMipParameterEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IMipParameterEvents_OnInfoChangedEventHandler OnInfoChanged;
        public virtual extern event IMipParameterEvents_DisconnectEventHandler Disconnect;
    }

    /// <summary>
    /// Dual interface called early-bound, so the order of its methods fixes the vtable slot each
    /// call uses. Reordering or inserting members would send calls to the wrong COM method. The
    /// implementing classes repeat the same DispIds, so late-bound callers reach the same members.
    /// </summary>
    [Guid("D8DA140B-EC14-4576-81CE-EF2C9339168F"), DefaultMember("RawValue"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IMipParameter
    {
        /// <summary>
        /// Takes nothing and returns nothing; its effect is entirely inside the COM object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearParam();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ConvertDisplayStringToRawValue([In, MarshalAs(UnmanagedType.BStr)] string bstrDisplay);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string ConvertRawValueToDisplayString([MarshalAs(UnmanagedType.Struct), In] object varValue);
        /// <summary>
        /// Both arguments are inputs only: a VARIANT raw value and a BSTR label.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnumAdd([In, MarshalAs(UnmanagedType.Struct)] object varRawValue, [In, MarshalAs(UnmanagedType.BStr)] string bstrDisplayString);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AdviseAsync([In] int hWnd, [In] int uMsg, [In] int wParam, [MarshalAs(UnmanagedType.Interface), In, Out] ref IMipParamEventSink pLink);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Title([MarshalAs(UnmanagedType.BStr)] out string pVal);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ConvertRawValueToIndex([MarshalAs(UnmanagedType.Struct), In] object varValue);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConvertIndexToRawValue([In] int iIndex);
    }

    /// <summary>
    /// The event delegates take no parameters and are ComVisible(false), because only managed
    /// subscribers use them.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMipParameterEvents_OnValueChangedEventHandler();

    /// <summary>
    /// Collection of VARIANT items; its IEnumerable contract is met by the COM enumerator declared
    /// below.
    /// </summary>
    [Guid("F249F6E1-B27E-4F20-858F-FE362E0A4F2A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IVariantCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard enumerator id. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, so foreach works and yields each item as an object. The
        /// new modifier hides IEnumerable.GetEnumerator, so this declaration is the one bound to
        /// the COM member.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Adds one item, marshaled as a VARIANT.
        /// </summary>
        [DispId(0x3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object varItem);
    }

    /// <summary>
    /// Has the same members and DispIds as MipParamMemberClass but its own class id, so new
    /// MipParameter() creates this class while new MipParamMember() creates the other one.
    /// </summary>
    [DefaultMember("RawValue"), ComSourceInterfaces("MIPPARAMLib.IMipParameterEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("DA0B0532-9251-4B55-8A31-99C0D74715C6"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class MipParameterClass : IMipParameter, MipParameter, IMipParameterEvents_Event
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearParam();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object ConvertDisplayStringToRawValue([MarshalAs(UnmanagedType.BStr), In] string bstrDisplay);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string ConvertRawValueToDisplayString([In, MarshalAs(UnmanagedType.Struct)] object varValue);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnumAdd([MarshalAs(UnmanagedType.Struct), In] object varRawValue, [In, MarshalAs(UnmanagedType.BStr)] string bstrDisplayString);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AdviseAsync([In] int hWnd, [In] int uMsg, [In] int wParam, [MarshalAs(UnmanagedType.Interface), In, Out] ref IMipParamEventSink pLink);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Title([MarshalAs(UnmanagedType.BStr)] out string pVal);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ConvertRawValueToIndex([MarshalAs(UnmanagedType.Struct), In] object varValue);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object ConvertIndexToRawValue([In] int iIndex);
        public virtual extern event IMipParameterEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IMipParameterEvents_OnInfoChangedEventHandler OnInfoChanged;
        public virtual extern event IMipParameterEvents_DisconnectEventHandler Disconnect;
    }

    /// <summary>
    /// Implements IMipParamCtrl instead of IMipParameter, yet declares the same members with the
    /// same DispIds.
    /// </summary>
    [DefaultMember("RawValue"), ComSourceInterfaces("MIPPARAMLib.IMipParameterEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("C94FAE8F-8C0F-462F-B228-E6BA3E554DB0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class MipParamCtrlClass : IMipParamCtrl, MipParamCtrl, IMipParameterEvents_Event
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearParam();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object ConvertDisplayStringToRawValue([In, MarshalAs(UnmanagedType.BStr)] string bstrDisplay);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string ConvertRawValueToDisplayString([In, MarshalAs(UnmanagedType.Struct)] object varValue);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnumAdd([In, MarshalAs(UnmanagedType.Struct)] object varRawValue, [In, MarshalAs(UnmanagedType.BStr)] string bstrDisplayString);
        /// <summary>
        /// Same by-ref sink argument as the other classes' AdviseAsync: the value is marshaled in
        /// and written back out.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AdviseAsync([In] int hWnd, [In] int uMsg, [In] int wParam, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IMipParamEventSink pLink);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Title([MarshalAs(UnmanagedType.BStr)] out string pVal);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ConvertRawValueToIndex([In, MarshalAs(UnmanagedType.Struct)] object varValue);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object ConvertIndexToRawValue([In] int iIndex);
        public virtual extern event IMipParameterEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IMipParameterEvents_OnInfoChangedEventHandler OnInfoChanged;
        public virtual extern event IMipParameterEvents_DisconnectEventHandler Disconnect;
    }

    /// <summary>
    /// Members are fixed at 0, 1 and 2; any code that stores or exchanges these as ints depends on
    /// those numbers.
    /// </summary>
    public enum Orientation
    {
        Vertical = 0,
        Horizontal = 1,
        FromSize = 2
    }

    /// <summary>
    /// Delegate for the Disconnect event, which is DispId 3 on the source interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMipParameterEvents_DisconnectEventHandler();

    /// <summary>
    /// Dual collection of IMipParameter items that can also be enumerated and sorted.
    /// </summary>
    [ComImport, Guid("40C30447-F1A8-41D1-8039-B3FE3C37E27C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMipParameterCollection : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Takes the item as an interface pointer, so any COM object implementing IMipParameter,
        /// such as a MipParameterClass instance, can be added.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([MarshalAs(UnmanagedType.Interface), In] IMipParameter varItem);
        /// <summary>
        /// bAscending is an int, not a bool, so callers pass a number.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Sort([In] int bAscending);
    }

    /// <summary>
    /// Creatable class behind MipParameterCollection, with the interface's three members at the
    /// same DispIds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("A32147F2-F064-4F9B-84E4-4F844C74E1D2"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class MipParameterCollectionClass : IMipParameterCollection, MipParameterCollection, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IMipParameter varItem);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Sort([In] int bAscending);
    }

    [ComVisible(false)]
    public delegate void IMipParameterEvents_OnInfoChangedEventHandler();

    /// <summary>
    /// Creatable sink that both receives the IMipParameterEvents calls (DispIds 1 to 3) and exposes
    /// IMipParamEventSink for advising, unadvising, flag resets and the source.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A648AA76-BA8E-4CDA-999C-26A77346D0D8"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MipParamEventSinkClass : IMipParameterEvents, MipParamEventSink, IMipParamEventSink
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnValueChanged();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnInfoChanged();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect();
        /// <summary>
        /// Links the sink to a source passed as an IUnknown pointer, together with a window handle,
        /// a message id and a wParam, each as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Advise([MarshalAs(UnmanagedType.IUnknown), In] object piuSource, [In] int hWnd, [In] int uMsg, [In] int wParam);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnAdvise();
        /// <summary>
        /// The class holds no managed fields, so any flag that these two reset lives in the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetValueChangedFlag();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetInfoChangedFlag();
        /// <summary>
        /// Passes the source by reference as an IUnknown: the value given is marshaled to COM, and
        /// whatever COM writes back replaces pVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Source([In, Out, MarshalAs(UnmanagedType.IUnknown)] ref object pVal);
        /// <summary>
        /// These explicit implementations answer calls made through an IMipParamEventSink
        /// reference, while calls on the class or through IMipParameterEvents reach the public
        /// methods above; both sets end in the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IMipParamEventSink.OnValueChanged();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IMipParamEventSink.OnInfoChanged();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IMipParamEventSink.Disconnect();
    }

    /// <summary>
    /// Five positions numbered 0 to 4, with a type library GUID attached.
    /// </summary>
    [Guid("4EC66991-C46E-46C1-81B5-C0049B2B3360")]
    public enum RelativePosition
    {
        Top = 0,
        Left = 1,
        Middle = 2,
        Bottom = 3,
        Right = 4
    }

    /// <summary>
    /// Creatable class behind VariantCollection; Add and GetEnumerator keep the interface's DispIds
    /// 3 and -4.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C791E5B5-9896-4B63-9226-813F5496D2C3"), ComImport]
    public class VariantCollectionClass : IVariantCollection, VariantCollection, IEnumerable
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Struct), In] object varItem);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Property list control class whose source interface declares no events, so its event type
    /// offers nothing to subscribe to.
    /// </summary>
    [ComImport, Guid("DCFA1EA4-CAA7-4250-91E3-88D303EF30CA"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("MIPPARAMLib._IMipPropListCtrlEvents\0\0")]
    public class MipPropListCtrlClass : IMipPropListCtrl, MipPropListCtrl, _IMipPropListCtrlEvents_Event
    {
        /// <summary>
        /// DispId -512 is the standard font property id; SpecialName marks let_Font as a property
        /// accessor that takes a stdole IFontDisp.
        /// </summary>
        [DispId(-512), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
    }

    [ComImport, Guid("83D5985A-E646-41BC-9CE1-AEE8BEDD35B2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMipPropListCtrl
    {
        [DispId(-512), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_Font([MarshalAs(UnmanagedType.Interface), In, ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
    }

    /// <summary>
    /// Shares the IMipParameter GUID, so a cast to this interface queries the COM object for
    /// IMipParameter, while CoClass makes new MipParameter() create a MipParameterClass.
    /// </summary>
    [ComImport, Guid("D8DA140B-EC14-4576-81CE-EF2C9339168F"), CoClass(typeof(MipParameterClass))]
    public interface MipParameter : IMipParameter, IMipParameterEvents_Event
    {
    }

    /// <summary>
    /// Also shares the IMipParameter GUID; new MipParamMember() creates a MipParamMemberClass
    /// instead.
    /// </summary>
    [ComImport, Guid("D8DA140B-EC14-4576-81CE-EF2C9339168F"), CoClass(typeof(MipParamMemberClass))]
    public interface MipParamMember : IMipParameter, IMipParameterEvents_Event
    {
    }

    /// <summary>
    /// new MipParamCtrl() creates a MipParamCtrlClass.
    /// </summary>
    [ComImport, Guid("1E0217B2-35B9-4475-84D4-A3AD99535910"), CoClass(typeof(MipParamCtrlClass))]
    public interface MipParamCtrl : IMipParamCtrl, IMipParameterEvents_Event
    {
    }

    /// <summary>
    /// Has the same GUID as IMipParameterCollection, so casts query that interface; new creates the
    /// class named in CoClass.
    /// </summary>
    [ComImport, Guid("40C30447-F1A8-41D1-8039-B3FE3C37E27C"), CoClass(typeof(MipParameterCollectionClass))]
    public interface MipParameterCollection : IMipParameterCollection
    {
    }

    /// <summary>
    /// Has the same GUID as IVariantCollection; new VariantCollection() creates a
    /// VariantCollectionClass.
    /// </summary>
    [ComImport, Guid("F249F6E1-B27E-4F20-858F-FE362E0A4F2A"), CoClass(typeof(VariantCollectionClass))]
    public interface VariantCollection : IVariantCollection
    {
    }

    /// <summary>
    /// new DisplayRawPairCollection() creates the class named in its CoClass attribute.
    /// </summary>
    [ComImport, Guid("7EBE373F-C40B-4833-B611-50FB9B747A36"), CoClass(typeof(DisplayRawPairCollectionClass))]
    public interface DisplayRawPairCollection : IDisplayRawPairCollection
    {
    }

    /// <summary>
    /// new MipParamEventSink() creates a MipParamEventSinkClass.
    /// </summary>
    [ComImport, Guid("441590F0-07ED-4E5E-8A60-5B79F46A8EEC"), CoClass(typeof(MipParamEventSinkClass))]
    public interface MipParamEventSink : IMipParamEventSink
    {
    }

    /// <summary>
    /// Shares the IMipPropListCtrl GUID; new creates a MipPropListCtrlClass.
    /// </summary>
    [ComImport, Guid("83D5985A-E646-41BC-9CE1-AEE8BEDD35B2"), CoClass(typeof(MipPropListCtrlClass))]
    public interface MipPropListCtrl : IMipPropListCtrl, _IMipPropListCtrlEvents_Event
    {
    }

    /// <summary>
    /// The managed face of IMipParameterEvents: the runtime hands add and remove to the provider
    /// named here, which advises one sink helper per handler.
    /// </summary>
    [ComEventInterface(typeof(IMipParameterEvents), typeof(IMipParameterEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IMipParameterEvents_Event
    {
        /// <summary>
        /// += here goes through the provider's explicit add accessor, and -= through its remove
        /// accessor.
        /// </summary>
        event IMipParameterEvents_OnValueChangedEventHandler OnValueChanged;
        event IMipParameterEvents_OnInfoChangedEventHandler OnInfoChanged;
        event IMipParameterEvents_DisconnectEventHandler Disconnect;
    }

    /// <summary>
    /// The control's event interface has no members.
    /// </summary>
    [ComImport, Guid("237E3D3F-1B83-42BE-B3D8-FBC9ADFBBBCB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IMipPropListCtrlEvents
    {
    }

    /// <summary>
    /// Empty like its source interface, so there is nothing to add or remove.
    /// </summary>
    [ComEventInterface(typeof(_IMipPropListCtrlEvents), typeof(_IMipPropListCtrlEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IMipPropListCtrlEvents_Event
    {
    }

    internal sealed partial class IMipParameterEvents_EventProvider
    {
        /// <summary>
        /// These explicit accessors are reachable only through an IMipParameterEvents_Event
        /// reference; each one forwards to the provider's add_ or remove_ method for the same
        /// event.
        /// </summary>
        event IMipParameterEvents_OnValueChangedEventHandler IMipParameterEvents_Event.OnValueChanged
        {
            add { this.add_OnValueChanged(value); }
            remove { this.remove_OnValueChanged(value); }
        }

        event IMipParameterEvents_OnInfoChangedEventHandler IMipParameterEvents_Event.OnInfoChanged
        {
            add { this.add_OnInfoChanged(value); }
            remove { this.remove_OnInfoChanged(value); }
        }

        event IMipParameterEvents_DisconnectEventHandler IMipParameterEvents_Event.Disconnect
        {
            add { this.add_Disconnect(value); }
            remove { this.remove_Disconnect(value); }
        }

        /// <summary>
        /// Unadvises every helper still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Locks on the provider itself, so no thread that takes the same lock can change the
            // helper list while it is walked.
            Monitor.Enter(this);
            try
            {
                // A null connection point makes the whole call do nothing, so a second call after
                // cleanup returns at once.
                if (this.m_ConnectionPoint != null)
                {
                    // foreach casts each listed element to the helper type; each helper's cookie
                    // identifies one advise made on this connection point.
                    foreach (IMipParameterEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        // If Unadvise throws, the point and the list keep their values and the
                        // finally block still releases the lock.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Releases the runtime wrapper's reference only after the loop, because
                    // Unadvise needs the point to be live.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    // Clearing both fields is what the null check above relies on to detect a
                    // finished cleanup.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // Exiting in finally keeps Enter and Exit balanced even when Unadvise throws.
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IMipPropListCtrlEvents_EventProvider
    {
        /// <summary>
        /// Performs the same cleanup as the parameter events provider, for the property list
        /// control's connection point: lock, unadvise each listed helper by cookie, release the
        /// point and clear both fields, and skip all of it when the point is already null.
        /// </summary>
        public void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IMipPropListCtrlEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // Released in finally so that an exception from Unadvise cannot leave the provider
                // locked.
                Monitor.Exit(this);
            }
        }
    }
}
