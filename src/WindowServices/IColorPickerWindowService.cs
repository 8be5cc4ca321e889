using System;
using System.Windows;
using Attributepanel.ViewModels;
using SkinPackage.Controls.ColorPicker.Contorl;

namespace Attributepanel.WindowServices
{
    // ReSharper disable ClassNeverInstantiated.Global

    /// <summary>
    /// 色設定用UI提供サービス用インターフェイス
    /// </summary>
    public interface IColorPickerWindowService : IWindowService
    {
        // ReSharper restore ClassNeverInstantiated.Global
        /// <summary>
        /// ウィンドウ表示要求イベントを定義します。
        /// </summary>
        event EventHandler<WindowServiceEventArgs> ColorPickerWindowServiceEvent;
    }
}
