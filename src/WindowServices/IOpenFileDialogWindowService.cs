using System;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// ファイル選択ダイアログ用インターフェイス
    /// </summary>
    internal interface IOpenFileDialogWindowService
    {
        /// <summary>
        /// ウィンドウ表示要求イベントを定義
        /// </summary>
        event EventHandler<WindowServiceEventArgs> OpenFileDialogWindowServiceEvent;
    }
}
