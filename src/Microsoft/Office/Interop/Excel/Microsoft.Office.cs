/*
 * Declares minimal COM interfaces for Excel automation: a worksheet's Cells and SaveAs, a range
 * indexed by row and column, and Workbooks.Add. With ComImport and TypeIdentifier, each interface
 * binds by its GUID to the matching Excel COM type at run time. Only the members declared here can
 * be called.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Collections;
  using System.Reflection;
  
  
  [ComImport, Guid( "000208D8-0000-0000-C000-000000000046" ), TypeIdentifier]
  public interface _Worksheet
  {
    [DispId( 238 )]
    Microsoft.Office.Interop.Excel.Range Cells
    {
      [MethodImpl( MethodImplOptions.InternalCall )]
      [DispId( 238 )]
      [return: MarshalAs( UnmanagedType.Interface )]
      get;
    }

    /// <summary>
    /// Filename is required; omitted optional arguments are passed as missing VARIANTs, so Excel
    /// applies its own defaults.
    /// </summary>
    [DispId( 1925 ), MethodImpl( MethodImplOptions.InternalCall )]
    void SaveAs(
      [In, MarshalAs( UnmanagedType.BStr )] string Filename,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object FileFormat,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object Password,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object WriteResPassword,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object ReadOnlyRecommended,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object CreateBackup,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object AddToMru,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object TextCodepage,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object TextVisualLayout,
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object Local);
  }
  
  
  /// <summary>
  /// InterfaceType 2 is InterfaceIsIDispatch, so calls go through IDispatch by DispId rather than
  /// through vtable slots.
  /// </summary>
  [ComImport, InterfaceType( 2 ),
   Guid( "00020846-0000-0000-C000-000000000046" ), TypeIdentifier]
  public interface Range : IEnumerable
  {
    /// <summary>
    /// DispId 0 is the default member, so range[row, column] reads or writes the cell value as a
    /// VARIANT.
    /// </summary>
    [IndexerName( "_Default" ), DispId( 0 )]
    object this[
      [In, Optional, MarshalAs( UnmanagedType.Struct )] 
      object RowIndex, 
      [In, Optional, MarshalAs( UnmanagedType.Struct )]
      object ColumnIndex]
    {
      [return: MarshalAs( UnmanagedType.Struct )]
      [MethodImpl( MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall )]
      [DispId( 0 )]
      get;
      [MethodImpl( MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall )]
      [DispId( 0 )]
      [param: In]
      [param: Optional]
      [param: MarshalAs( UnmanagedType.Struct )] 
      set;
    }
  }

  [ComImport, Guid( "000208DB-0000-0000-C000-000000000046" ),
   DefaultMember( "_Default" ), TypeIdentifier]
  public interface Workbooks  : IEnumerable
  {

    /// <summary>
    /// LCIDConversion(1) passes the caller's locale ID as the unmanaged argument at index 1, after
    /// Template.
    /// </summary>
    [MethodImpl( MethodImplOptions.InternalCall )]
    [DispId( 181 ), LCIDConversion( 1 )]
    [return: MarshalAs( UnmanagedType.Interface )]
    Microsoft.Office.Interop.Excel.Workbook Add(
      [In, Optional, MarshalAs( UnmanagedType.Struct )] object Template);
  }
  }
