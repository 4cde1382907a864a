/*
 * Declares the COM IDispatch interfaces a host page uses with the scan control: one for
 * save-and-close and close notifications, one to start a scan, plus delegates with matching
 * signatures.
 */
using System.Runtime.InteropServices;

namespace PrisaTix.SystemScanUserCtrlLib
{
    #region 交互接口
    /// <summary>
    /// 拍摄界面 交互接口
    /// </summary>
    [ComVisible(true)]//设置此COM组件可在含有COM组件的页面中显示
    [Guid("ED345F8B-2D2F-4118-8CC2-E704988F6E28")]//设置标识的唯一性
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    //接口
    public interface ISysteScanEvent
    {
        /// <summary>
        /// Host pages bind to these dispatch IDs, so changing them breaks existing callers.
        /// </summary>
        [DispId(900000001)]
        void SaveCloseEvent(string imageFileList);

        [DispId(900000002)]
        void CloseEvent();
    }

    /// <summary>
    /// 拍摄控件交互方法
    /// </summary>
    [ComVisible(true)]//设置此COM组件可在含有COM组件的页面中显示
    [Guid("A28F95F8-15F3-4F1E-B3D3-5AB356EA3D8A")]//设置标识的唯一性
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    //接口
    public  interface ISysteScanMethod
    {
        void StartScan();
    }
    #endregion 交互接口

    public delegate void SaveCloseEventHandler(string imageFileList);

    public delegate void CloseEventHandler();

    public delegate void ChangeSystemName();

}
