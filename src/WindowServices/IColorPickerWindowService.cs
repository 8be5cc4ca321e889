using System;
using System.Windows;
using Attributepanel.ViewModels;
using SkinPackage.Controls.ColorPicker.Contorl;

namespace Attributepanel.WindowServices
{
    // ReSharper disable ClassNeverInstantiated.Global

    public interface IColorPickerWindowService : IWindowService
    {
        // ReSharper restore ClassNeverInstantiated.Global
        event EventHandler<WindowServiceEventArgs> ColorPickerWindowServiceEvent;
    }
}
