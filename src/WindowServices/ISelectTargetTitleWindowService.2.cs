using System;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// ターゲット選択ダイアログのインターフェイス
    /// </summary>
    internal interface ISelectTargetTitleWindowService
    {
        /// <summary>
        /// ウィンドウ表示要求イベントを定義します。
        /// </summary>
        event EventHandler<WindowServiceEventArgs> SelectTargetTitleWindowServiceEvent;
    }
}
