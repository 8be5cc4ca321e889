/*
 * Backs the lights panel: it holds the workspace, the main light and the ambient light, edits
 * their brightness, colors and target title, and reports each change through
 * TitleAttributeChangedEvent. Dialog commands build a dialog view model and pass it to ShowWindow,
 * which raises one of two events that LightsAttributeControl handles, when this is its
 * DataContext, by opening a window and storing the outcome in e.Result. Only a true result, plus
 * an in-range index for the target title, leads in order to PrepareDoAction, the write to the
 * light, and the change event.
 */
using Api;
using Attributepanel.WindowServices;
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

    public class TitleLightAttributeViewModel : ObservableObject, ITitleLightAttributeViewModel, ITitleAttributeChangedEvent, IColorPickerWindowService, ISelectTargetTitleWindowService
    {
        public event EventHandler<TitleAttributeChangedEventArgs> TitleAttributeChangedEvent;
        public event EventHandler<WindowServiceEventArgs> ColorPickerWindowServiceEvent;
        public event EventHandler<WindowServiceEventArgs> SelectTargetTitleWindowServiceEvent;
        Title3DLight _title3DAmbientLight;
        double _ambientLightBrightnessValue;
        ICommand _showLightColorPickerCommand;
        ICommand _showAmbientLightColorPickerCommand;
        ICommand _selectTargetTitleCommand;

        /// <summary>
        /// Assigning Title3DAmbientLight through its setter loads the cached brightness, so the
        /// constructor sends no SetBrightness call and no change event.
        /// </summary>
        public TitleLightAttributeViewModel(Title3DWorkspace workSpace, Title3DLight title3DLight, Title3DLight title3DAmbientLight, IDocument document)
        {
            _showLightColorPickerCommand = new ModelCommand(ExecuteShowLightColorPickerCommand, CanExecuteCommand);
            _showAmbientLightColorPickerCommand = new ModelCommand(ExecuteShowAmbientLightColorPickerCommand, CanExecuteCommand);
            _selectTargetTitleCommand = new ModelCommand(ExecuteSelectTargetTitleCommand, CanExecuteCommand);
            this.Document = document;
            WorkSpace = workSpace;
            Title3DLight = title3DLight;
            Title3DAmbientLight = title3DAmbientLight;
        }

        public IDocument Document { get; private set; }

        public Title3DWorkspace WorkSpace { get; set; }

        public Title3DLight Title3DLight { get; set; }

        public Title3DLight Title3DAmbientLight
        {
            get { return _title3DAmbientLight; }
            set
            {
                if (_title3DAmbientLight != value)
                {
                    _title3DAmbientLight = value;
                    // Assigning null keeps the previous cached brightness and sends no
                    // notification.
                    if (_title3DAmbientLight != null)
                    {
                        // Writing the field, not the property, shows the light's brightness in the
                        // UI without pushing it back through SetBrightness or raising
                        // TitleAttributeChangedEvent.
                        _ambientLightBrightnessValue = _title3DAmbientLight.GetBrightness();
                        Notify("AmbientLightBrightnessValue");
                    }
                }
            }
        }

        public double AmbientLightBrightnessValue
        {
            get { return _ambientLightBrightnessValue; }
            set
            {
                // An exact double comparison: setting 0.5 when the value is already 0.5 changes
                // nothing.
                if (_ambientLightBrightnessValue != value)
                {
                    _ambientLightBrightnessValue = value;
                    Notify("AmbientLightBrightnessValue");
                    // The light gets the new brightness before listeners are told; PrepareDoAction
                    // is not called here, as LightsAttributeControl calls it when a slider drag
                    // starts.
                    Title3DAmbientLight.SetBrightness(_ambientLightBrightnessValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public ICommand ShowLightColorPickerCommand { get { return _showLightColorPickerCommand; } }

        public ICommand ShowAmbientLightColorPickerCommand { get { return _showAmbientLightColorPickerCommand; } }

        public ICommand SelectTargetTitleCommand { get { return _selectTargetTitleCommand; } }

        public bool ShowWindow(WindowServiceEventArgs e)
        {
            // Target-title dialog models go to the select event and every other model to the color
            // picker event; with no subscriber e.Result is returned as it was.
            if (e.ViewModel is SelectTargetTitleWindowViewModel)
            {
                if (SelectTargetTitleWindowServiceEvent != null)
                    SelectTargetTitleWindowServiceEvent(this, e);
            }
            else if (ColorPickerWindowServiceEvent != null)
            {
                ColorPickerWindowServiceEvent(this, e);
            }
            return e.Result;
        }

        private bool CanExecuteCommand(object arg)
        {
            return true;
        }

        private void ExecuteShowLightColorPickerCommand(object obj)
        {
            ShowColorPicker(Title3DLight, obj);
        }

        private void ExecuteShowAmbientLightColorPickerCommand(object obj)
        {
            ShowColorPicker(Title3DAmbientLight, obj);
        }

        private void ShowColorPicker(Title3DLight light, object owner)
        {
            // The dialog starts from the light's current color, and its owner is the command
            // parameter.
            var viewModel = new ColorPickerWindowViewModel(light.GetColor());
            if (ShowWindow(new WindowServiceEventArgs(viewModel, owner)))
            {
                this.Document.PrepareDoAction();
                light.SetColor(viewModel.GetRGBData());
                RaiseTitleAttributeChanged();
            }
        }

        private void ExecuteSelectTargetTitleCommand(object obj)
        {
            var viewModel = new SelectTargetTitleWindowViewModel(WorkSpace);
            // With 3 titles, indexes 0 to 2 pass while -1 or 3 fail and nothing changes; the
            // lower-bound check also keeps the uint cast below from wrapping a negative index.
            if (ShowWindow(new WindowServiceEventArgs(viewModel, obj))
                && viewModel.TitleSelectedIndex >= 0 && viewModel.TitleSelectedIndex < WorkSpace.GetTitleCount())
            {
                this.Document.PrepareDoAction();
                Title3DLight.SetTargetTitle(WorkSpace.GetTitle((uint)viewModel.TitleSelectedIndex));
                RaiseTitleAttributeChanged();
            }
        }

        /// <summary>
        /// Every change reports TitleAttributeType.Light with a null second argument, whichever
        /// light changed.
        /// </summary>
        private void RaiseTitleAttributeChanged()
        {
            if (TitleAttributeChangedEvent != null)
                TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Light, null));
        }
    }

    public enum LightsType
    {
        First,
        Second,
        Third,
        Forth
    }
}
