/*
 * Defines the color panel's view model as two parallel groups, one for the main color and one for
 * the specular color, each with a button brush, alpha, brightness, saturation and hue values and a
 * command that opens a color picker.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using Attributepanel.WindowServices;
using Title3DAdapter;

namespace Attributepanel.ViewModels
{
    /// <summary>
    /// 颜色的VM
    /// </summary>
    public interface ITitleColorAttributeViewModel
    {
        /// <summary>
        /// 选中的文字对象
        /// </summary>
        Title3DTitle Title3DTitle { get; set; }
        /// <summary>
        /// One Keyframe serves both color groups.
        /// </summary>
        Double Keyframe { get; set; }
        SolidColorBrush ColorButtonBackground { get; set; }
        int Alpha { get; set; }
        double BrightnessValue { get; set; }
        double StaturationValue { get; set; }
        double HueValue { get; set; }


        ICommand ShowColorPickerCommand { get; }

        /// <summary>
        /// 反光色
        /// </summary>
        SolidColorBrush SpecularColorButtonBackground { get; set; }
        Int32 SpecularAlpha { get; set; }
        Double SpecularBrightnessValue { get; set; }
        Double SpecularStaturationValue { get; set; }
        Double SpecularHueValue { get; set; }
        ICommand ShowSpecularColorPickerCommand { get; }
    }
}
