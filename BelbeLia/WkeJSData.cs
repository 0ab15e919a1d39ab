/*
 * Types for exposing objects to the embedded script engine: native callback signatures, the
 * wkeJSData record of raw function pointers, and wkeJSDataNet, which holds the same slots as
 * managed delegates. Script values travel as 64-bit integers throughout.
 */
using System;
using System.Runtime.InteropServices;


namespace BelbeLia
{
  public enum wkeJSType
  {
    NUMBER = 0,
    STRING = 1,
    BOOLEAN = 2,
    OBJECT = 3,
    FUNCTION = 4,
    UNDEFINED = 5
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
  internal delegate long wkeJSGetPropertyCallback(IntPtr es, long obj, string propertyName);

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
  internal delegate bool wkeJSSetPropertyCallback(IntPtr es, long obj, string propertyName, long value);

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
  internal delegate void wkeJSFinalizeCallback(IntPtr data);

  public delegate long wkeJSNativeFunction(IntPtr es);
  
  /// <summary>
  /// argCount tells how many entries args holds.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate long wkeJSCallAsFunctionCallback(IntPtr es, long obj, [MarshalAs(UnmanagedType.LPArray)]long[] args, Int32 argCount);

  internal struct wkeJSData
  {
    /// <summary>
    /// An inline buffer of 100 characters, so longer type names are truncated to fit.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
    public string typeName;
    public IntPtr propertyGet;
    public IntPtr propertySet;
    public IntPtr finalize;
    public IntPtr callAsFunction;
      
    /// <summary>
    /// These four pointers mirror the user delegates of wkeJSDataNet, in the same order.
    /// </summary>
    public IntPtr    userFunction;
    public IntPtr    userPropGet;
    public IntPtr    userPropSet;
    public IntPtr    userFinalize;
  }

  public delegate void wkeJsObjectFinalize();
    public delegate Boolean wkeJsObjectSetter(IntPtr es, string propName, long jsValue);

  public delegate Int64 wkeJsObjectGetter(IntPtr es, string propName);
  public delegate Int64 wkeJsFunction(IntPtr es, Int64[] args, Int32 argCount);

  /// <summary>
  /// Managed counterpart of wkeJSData with the same field order; delegates held here stay
  /// referenced while this struct is kept, which raw function pointers alone do not ensure.
  /// </summary>
  internal struct wkeJSDataNet
  {
    public string typeName;
    public wkeJSGetPropertyCallback propertyGet;
    public wkeJSSetPropertyCallback propertySet;
    public wkeJSFinalizeCallback finalize;
    public wkeJSCallAsFunctionCallback callAsFunction;

    public wkeJsFunction  userFunction;
    public wkeJsObjectGetter userPropGet;
    public wkeJsObjectSetter userPropSet;
    public wkeJsObjectFinalize userFinalize;
  }

}
