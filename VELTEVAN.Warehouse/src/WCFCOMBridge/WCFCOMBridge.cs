using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Warehouse.WCFCOMBridge
{
    /// <summary>
    /// Structure that is to be returned to client contains displayname and path of a folder
    /// </summary>
    [Guid("72BED53A-E443-4c1b-A80A-B516E278D1EA"), ComVisible(true)]
    public struct WarehouseFolder
    {
        /// <summary>
        /// Display Name of Folder
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string DisplayName;
        /// <summary>
        /// Network path of Folder
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Path;
    }

    /// <summary>
    /// Warehouse Bridge interface
    /// </summary>
    [Guid("52AB6610-0169-4c83-8F94-B8ECB0731105"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IWarehouseBridge
    {
        /// <summary>
        /// DispIds are the late-bound identifiers COM clients call through IDispatch; once
        /// published, keep each number on its method, since renumbering or reusing one breaks
        /// existing scripting clients.
        /// </summary>
        [DispId(1)]
        void AddRecordingFile(string fileName, string warehouseServer);
        [DispId(2)]
        void AddLogSheet(string fileName, string warehouseServer);
        [DispId(3)]
        void DeleteLogSheet(string fileName, string warehouseServer);
        [DispId(4)]
        void UpdateContentFile(string sessionFile, ITREContentFile contentFile, string warehouseServer);
        /// <summary>
        /// Returned to COM as a SAFEARRAY of WarehouseFolder records, so the struct layout and its
        /// Guid must stay as registered.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        WarehouseFolder[] GetFoldersForWarehouse(string warehouseServer);
        [DispId(6)]
        void DeleteContentFile(string sessionFile, string warehouseServer);
        /// <summary>
        /// Returned as a SAFEARRAY of BSTRs for the recording software's file type filter.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        string[] GetFileTypeFilter();
        [DispId(8)]
        string GetWarehouseDisplayName(string warehouseServer);
    }
}
