using System;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// 色設定用UI提供サービス用インターフェイス
    /// </summary>
    internal interface IColorPickerWindowService
    {
        /// <summary>
        /// ウィンドウ表示要求イベントを定義します。
        /// </summary>
        event EventHandler<WindowServiceEventArgs> ColorPickerWindowServiceEvent;
    }
}
