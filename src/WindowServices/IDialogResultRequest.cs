using System;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// 親ウィンドウの操作を管理するためのインターフェイス
    /// </summary>
    public interface IDialogResultRequest
    {
        /// <summary>
        /// 親ウィンドウを閉じる要求イベント
        /// </summary>
        event EventHandler<RequestCloseWindowEventArgs> RequestCloseWindow;
    }
}
