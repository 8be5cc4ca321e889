using System;
using System.Windows.Input;
using Title3DAdapter;

namespace Attributepanel.ViewModels
{
    // ReSharper disable ClassNeverInstantiated.Global

    public interface ITitleLightAttributeViewModel
    {
        // ReSharper restore ClassNeverInstantiated.Global

        Title3DWorkspace WorkSpace { get; set; }
        Title3DLight Title3DLight { get; set; }

        Title3DLight Title3DAmbientLight { get; set; }

        Double AmbientLightBrightnessValue { get; }

        ICommand ShowLightColorPickerCommand { get; }
        ICommand ShowAmbientLightColorPickerCommand { get; }
    }

    public enum LightsType
    {
        First,
        Second,
        Third,
        Forth
    }
}
