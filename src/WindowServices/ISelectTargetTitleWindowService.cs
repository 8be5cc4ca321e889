/*
 * Declares the event through which a view model asks its view for a target-title dialog, a
 * three-state TargetIsEnableState enum, and the dialog's view model contract.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Attributepanel.ViewModels;
using Title3DAdapter;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// ターゲット選択ダイアログのインターフェイス
    /// </summary>
    public interface ISelectTargetTitleWindowService : IWindowService
    {
        /// <summary>
        /// ウィンドウ表示要求イベントを定義します。
        /// </summary>
        event EventHandler<WindowServiceEventArgs> SelectTargetTitleWindowServiceEvent;
    }

    public enum TargetIsEnableState
    {
        None,
        Affect,
        Unaffect
    }
}

namespace Attributepanel.ViewModels
{
    /// <summary>
    /// TitleLightAttributeViewModel reads TitleSelectedIndex after the dialog returns true and
    /// accepts it only if it lies within the workspace's title count.
    /// </summary>
    public interface ISelectTargetTitleWindowViewModel
    {
        // ReSharper disable ClassNeverInstantiated.Global
        Title3DWorkspace Workspace { get; }
        // ReSharper disable CollectionNeverUpdated.Global
        ObservableCollection<string> TitleList { get; }
        // ReSharper restore CollectionNeverUpdated.Global
        int TitleSelectedIndex { get; }
        // ReSharper restore ClassNeverInstantiated.Global

        ICommand ApplyCommand { get; }
        ICommand CancelCommand { get; }
    }
}
