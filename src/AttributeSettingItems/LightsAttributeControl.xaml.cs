/*
 * Lets the lights panel answer two kinds of dialog request from its view model: color picking and
 * choosing a target title. On each DataContext change both handlers are detached from the old
 * context and attached to the new one, each only when that context implements the matching service
 * interface; TitleLightAttributeViewModel implements both. Each handler opens its window and
 * stores the result in e.Result, which the view model's ShowWindow returns.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Attributepanel.ViewModels;
using Attributepanel.WindowServices;
using System.Windows.Media.Animation;
using Attributepanel.Misc;

namespace Attributepanel.AttributeSettingItems
{
    /// <summary>
    /// LightsAttributeControl.xaml 的交互逻辑
    /// </summary>
    public partial class LightsAttributeControl : UserControl
    {
        public LightsAttributeControl()
        {
            this.InitializeComponent();
            this.DataContextChanged += LightsAttributeControlDataContextChanged;
        }

        void LightsAttributeControlDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is IColorPickerWindowService)
            {
                (e.OldValue as IColorPickerWindowService).ColorPickerWindowServiceEvent -=
                    LightsAttributeControlColorPickerWindowServiceEvent;
            }

            // A context may implement one interface without the other, so each is checked on its
            // own.
            if (e.OldValue is ISelectTargetTitleWindowService)
            {
                (e.OldValue as ISelectTargetTitleWindowService).SelectTargetTitleWindowServiceEvent -=
                    LightsAttributeControlSelectTargetTitleWindowServiceEvent;
            }

            if (e.NewValue is IColorPickerWindowService)
            {
                (e.NewValue as IColorPickerWindowService).ColorPickerWindowServiceEvent +=
                    LightsAttributeControlColorPickerWindowServiceEvent;
            }

            if (e.NewValue is ISelectTargetTitleWindowService)
            {
                (e.NewValue as ISelectTargetTitleWindowService).SelectTargetTitleWindowServiceEvent +=
                    LightsAttributeControlSelectTargetTitleWindowServiceEvent;
            }
        }
        
        void LightsAttributeControlSelectTargetTitleWindowServiceEvent(object sender, WindowServiceEventArgs e)
        {
            // Requests from a sender not implementing the interface leave e.Result untouched.
            if (sender is ISelectTargetTitleWindowService)
            {
                var selectTargetTitleWindowService = new SelectTargetTitleWindowService();
                e.Result = selectTargetTitleWindowService.ShowWindow(e);
            }
        }

        void LightsAttributeControlColorPickerWindowServiceEvent(object sender, WindowServiceEventArgs e)
        {
            if (sender is IColorPickerWindowService)
            {
                var colorPickerWindowService = new ColorPickerWindowService();
                e.Result = colorPickerWindowService.ShowWindow(e);
            }
        }

        private void Slider_DragStarted(object sender, DragStartedEventArgs e)
        {
            // AmbientLightBrightnessValue's setter does not call PrepareDoAction, so a drag gets
            // it here once, before its value changes reach the view model.
            TitleLightAttributeViewModel viewModel = DataContext as TitleLightAttributeViewModel;
            if (viewModel != null)
            {
                viewModel.Document.PrepareDoAction();
            }
        }
    }
}
