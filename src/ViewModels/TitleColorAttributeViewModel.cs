/*
 * Binds a color panel to one 3D title. Loading or swapping the title copies its color, specular
 * color and their alpha, brightness, saturation and hue into fields and notifies the view; each
 * property setter writes a changed value straight to the title and raises a Color change event
 * with no payload. The two picker commands ask the host through ColorPickerWindowServiceEvent to
 * show a dialog, and only an accepted dialog sets an undo point and writes the new color. Changes
 * from other senders reload everything with a new keyframe.
 */
using Api;
using Attributepanel.WindowServices;
using System;
using System.Windows.Input;
using System.Windows.Media;

namespace Attributepanel.ViewModels
{
    public class TitleColorAttributeViewModel : ObservableObject, ITitleColorAttributeViewModel, ITitleAttributeChangedEvent, ITitleAttributeChanged, IColorPickerWindowService
    {
        public event EventHandler<TitleAttributeChangedEventArgs> TitleAttributeChangedEvent;
        /// <summary>
        /// The host's dialog hook: ShowWindow raises it and then reads the accepted flag back from
        /// the same args.
        /// </summary>
        public event EventHandler<WindowServiceEventArgs> ColorPickerWindowServiceEvent;
        /// <summary>
        /// Every setter and command dereferences this without a check, so a title must be assigned
        /// before any of them runs.
        /// </summary>
        Title3DAdapter.Title3DTitle _title3DTitle;
        SolidColorBrush _colorButtonBackground;
        SolidColorBrush _specularColorButtonBackground;
        /// <summary>
        /// These fields mirror the title; LoadColorData writes them directly, bypassing the
        /// setters, so a reload neither writes back to the title nor raises the change event.
        /// </summary>
        int _alpha;
        double _brightnessValue;
        double _staturationValue;
        double _hueValue;
        int _specularAlpha;
        double _specularBrightnessValue;
        double _specularStaturationValue;
        double _specularHueValue;
        ICommand _showColorPickerCommand;
        ICommand _showSpecularColorPickerCommand;

        public TitleColorAttributeViewModel(Title3DAdapter.Title3DTitle title3DTitle, IDocument document)
        {
            _showColorPickerCommand = new ModelCommand(ExecuteShowColorPickerCommand, CanExecuteShowColorPickerCommand);
            // Both commands share the always-true predicate, so the picker buttons are never
            // disabled.
            _showSpecularColorPickerCommand = new ModelCommand(ExecuteShowSpecularColorPickerCommand, CanExecuteShowColorPickerCommand);
            this.Document = document;
            // Assigning through the property rather than the field is what loads the initial
            // values from the title.
            Title3DTitle = title3DTitle;
        }

        public IDocument Document { get; private set; }

        public Title3DAdapter.Title3DTitle Title3DTitle
        {
            get { return _title3DTitle; }
            set
            {
                // The same title again is ignored; null is stored, but LoadColorData then skips,
                // so the fields and brushes keep the previous title's values.
                if (_title3DTitle != value)
                {
                    _title3DTitle = value;
                    LoadColorData();
                }
            }
        }

        public double Keyframe { get; set; }

        public ICommand ShowColorPickerCommand { get { return _showColorPickerCommand; } }

        public ICommand ShowSpecularColorPickerCommand { get { return _showSpecularColorPickerCommand; } }

        public SolidColorBrush ColorButtonBackground
        {
            get { return _colorButtonBackground; }
            set
            {
                // This compares brush references, and CreateColorBrush always builds a new brush,
                // so each reload notifies even when the color is unchanged.
                if (_colorButtonBackground != value)
                {
                    _colorButtonBackground = value;
                    Notify("ColorButtonBackground");
                }
            }
        }

        public SolidColorBrush SpecularColorButtonBackground
        {
            get { return _specularColorButtonBackground; }
            set
            {
                if (_specularColorButtonBackground != value)
                {
                    _specularColorButtonBackground = value;
                    Notify("SpecularColorButtonBackground");
                }
            }
        }

        public int Alpha
        {
            get { return _alpha; }
            set
            {
                // Writing the current value does nothing: no notify, no title write, no event.
                // Unlike the picker commands, these setters never call PrepareDoAction, so no undo
                // point is made here.
                if (_alpha != value)
                {
                    _alpha = value;
                    Notify("Alpha");
                    Title3DTitle.SetAlpha(_alpha);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public double BrightnessValue
        {
            get { return _brightnessValue; }
            set
            {
                // Doubles are compared exactly, so a value that differs only by rounding still
                // counts as a change and reaches the title.
                if (_brightnessValue != value)
                {
                    _brightnessValue = value;
                    Notify("BrightnessValue");
                    Title3DTitle.SetBrightness(_brightnessValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public double StaturationValue
        {
            get { return _staturationValue; }
            set
            {
                if (_staturationValue != value)
                {
                    _staturationValue = value;
                    Notify("StaturationValue");
                    Title3DTitle.SetSaturation(_staturationValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public double HueValue
        {
            get { return _hueValue; }
            set
            {
                if (_hueValue != value)
                {
                    _hueValue = value;
                    Notify("HueValue");
                    Title3DTitle.SetHue(_hueValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public int SpecularAlpha
        {
            get { return _specularAlpha; }
            set
            {
                if (_specularAlpha != value)
                {
                    _specularAlpha = value;
                    Notify("SpecularAlpha");
                    Title3DTitle.SetSpecularAlpha(_specularAlpha);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public double SpecularBrightnessValue
        {
            get { return _specularBrightnessValue; }
            set
            {
                if (_specularBrightnessValue != value)
                {
                    _specularBrightnessValue = value;
                    Notify("SpecularBrightnessValue");
                    Title3DTitle.SetSpecularBrightness(_specularBrightnessValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public double SpecularStaturationValue
        {
            get { return _specularStaturationValue; }
            set
            {
                if (_specularStaturationValue != value)
                {
                    _specularStaturationValue = value;
                    Notify("SpecularStaturationValue");
                    Title3DTitle.SetSpecularSaturation(_specularStaturationValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public double SpecularHueValue
        {
            get { return _specularHueValue; }
            set
            {
                if (_specularHueValue != value)
                {
                    _specularHueValue = value;
                    Notify("SpecularHueValue");
                    Title3DTitle.SetSpecularHue(_specularHueValue);
                    RaiseTitleAttributeChanged();
                }
            }
        }

        public bool ShowWindow(WindowServiceEventArgs e)
        {
            if (ColorPickerWindowServiceEvent != null)
                ColorPickerWindowServiceEvent(this, e);
            // Event handlers run synchronously, so a subscriber must have shown the dialog and set
            // e.Result before this line reads it; with no subscriber, Result keeps whatever value
            // the args were created with.
            return e.Result;
        }

        public void TitleAttributeChanged(object sender, TitleAttributeChangedEventArgs e)
        {
            // Events raised by this instance are ignored, so its own edits don't trigger a reload.
            // ChangedValue must be a boxed double, since the cast throws on null or any other
            // type; a negative keyframe is clamped, so -2.5 gives 0 while 3.0 stays 3.0.
            if (sender != this)
            {
                Keyframe = (double)e.ChangedValue < 0 ? 0 : (double)e.ChangedValue;
                LoadColorData();
            }
        }

        private bool CanExecuteShowColorPickerCommand(object arg)
        {
            return true;
        }

        private void ExecuteShowColorPickerCommand(object obj)
        {
            // The picker starts from the title's current color; if the dialog is not accepted its
            // view model is dropped and the title stays untouched.
            var viewModel = new ColorPickerWindowViewModel(Title3DTitle.GetColor());
            if (ShowWindow(new WindowServiceEventArgs(viewModel, obj)))
            {
                // The undo point is prepared before SetColor, so it comes ahead of the change; a
                // cancelled dialog makes none.
                this.Document.PrepareDoAction();
                Title3DTitle.SetColor(viewModel.GetRGBData());
                // The brush is built from the color read back from the title after SetColor, not
                // from the picker's data, so the button shows what the title stored.
                ColorButtonBackground = CreateColorBrush(Title3DTitle.GetColor());
                RaiseTitleAttributeChanged();
            }
        }

        private void ExecuteShowSpecularColorPickerCommand(object obj)
        {
            // Same steps as the main color, applied to the specular color and its button brush.
            var viewModel = new ColorPickerWindowViewModel(Title3DTitle.GetSpecularColor());
            if (ShowWindow(new WindowServiceEventArgs(viewModel, obj)))
            {
                this.Document.PrepareDoAction();
                Title3DTitle.SetSpecularColor(viewModel.GetRGBData());
                SpecularColorButtonBackground = CreateColorBrush(Title3DTitle.GetSpecularColor());
                RaiseTitleAttributeChanged();
            }
        }

        private void LoadColorData()
        {
            if (Title3DTitle != null)
            {
                ColorButtonBackground = CreateColorBrush(Title3DTitle.GetColor());
                SpecularColorButtonBackground = CreateColorBrush(Title3DTitle.GetSpecularColor());
                _alpha = Title3DTitle.GetAlpha();
                _brightnessValue = Title3DTitle.GetBrightness();
                _staturationValue = Title3DTitle.GetSaturation();
                _hueValue = Title3DTitle.GetHue();
                _specularAlpha = Title3DTitle.GetSpecularAlpha();
                _specularBrightnessValue = Title3DTitle.GetSpecularBrightness();
                _specularStaturationValue = Title3DTitle.GetSpecularSaturation();
                _specularHueValue = Title3DTitle.GetSpecularHue();
                // The fields were written directly, so these calls are the only change signal
                // bound views get for them; the two brushes already notified through their
                // setters.
                Notify("Alpha");
                Notify("BrightnessValue");
                Notify("StaturationValue");
                Notify("HueValue");
                Notify("SpecularAlpha");
                Notify("SpecularBrightnessValue");
                Notify("SpecularStaturationValue");
                Notify("SpecularHueValue");
            }
        }

        private static SolidColorBrush CreateColorBrush(Title3DAdapter.Double3Value rgbValue)
        {
            // These defaults make a null color render as white, RGB 255, 255, 255.
            double r = 1.0;
            double g = 1.0;
            double b = 1.0;
            if (rgbValue != null)
                rgbValue.GetDouble3(ref r, ref g, ref b);
            // Components are expected in 0 to 1, and Convert.ToByte rounds to nearest even: 0.5
            // gives 127.5, which becomes 128, while a component above about 1.002 or below about
            // -0.002 throws OverflowException.
            return new SolidColorBrush(Color.FromRgb(Convert.ToByte(r * 255), Convert.ToByte(g * 255), Convert.ToByte(b * 255)));
        }

        private void RaiseTitleAttributeChanged()
        {
            if (TitleAttributeChangedEvent != null)
                TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Color, null));
        }
    }
}
