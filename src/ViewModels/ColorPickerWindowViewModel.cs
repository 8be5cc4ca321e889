/*
 * Backs a color picker dialog. The constructor turns an incoming triple of 0–1 doubles into 0–255
 * byte channels and an initial SelectedColor, and the view binds to those. Apply and Cancel ask
 * the owner to close the window with a true or false result through RequestCloseWindow. GetRGBData
 * then returns the edited channels as doubles.
 */
using Api;
using Attributepanel.WindowServices;
using System;
using System.Windows.Input;
using System.Windows.Media;

namespace Attributepanel.ViewModels
{
    class ColorPickerWindowViewModel : ObservableObject, IColorPickerWindowViewModel, IDialogResultRequest
    {
        /// <summary>
        /// Raised only by the two commands; with no subscriber, executing either command does
        /// nothing.
        /// </summary>
        public event EventHandler<RequestCloseWindowEventArgs> RequestCloseWindow;
        byte _b;
        byte _g;
        byte _r;
        Color? _selectedColor;
        ICommand _applyCommand;
        ICommand _cancelCommand;

        public ColorPickerWindowViewModel(Title3DAdapter.Double3Value rgbValue)
        {
            _applyCommand = new ModelCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            _cancelCommand = new ModelCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            LoadRGBData(rgbValue);
        }

        public byte B
        {
            get { return _b; }
            set
            {
                if (_b != value)
                {
                    _b = value;
                    Notify("B");
                }
            }
        }

        public byte G
        {
            get { return _g; }
            set
            {
                if (_g != value)
                {
                    _g = value;
                    Notify("G");
                }
            }
        }

        public byte R
        {
            get { return _r; }
            set
            {
                if (_r != value)
                {
                    _r = value;
                    Notify("R");
                }
            }
        }

        public Color? SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                if (_selectedColor != value)
                {
                    _selectedColor = value;
                    Notify("SelectedColor");
                }
            }
        }

        public ICommand ApplyCommand { get { return _applyCommand; } }

        public ICommand CancelCommand { get { return _cancelCommand; } }

        /// <summary>
        /// A null rgbValue leaves each channel at 1.0, giving white (255, 255, 255). Each channel
        /// is scaled by 255 and rounded by Convert.ToByte to the nearest even value on a tie, so
        /// 0.5 gives 127.5, which becomes 128. A component more than about 0.002 above 1.0 or below
        /// 0.0 falls outside byte range and throws OverflowException.
        /// </summary>
        private void LoadRGBData(Title3DAdapter.Double3Value rgbValue)
        {
            double r = 1.0;
            double g = 1.0;
            double b = 1.0;
            if (rgbValue != null)
                rgbValue.GetDouble3(ref r, ref g, ref b);
            R = Convert.ToByte(r * 255);
            G = Convert.ToByte(g * 255);
            B = Convert.ToByte(b * 255);
            // SelectedColor is derived from the channels only here, so later changes to R, G or B
            // do not alter it.
            SelectedColor = Color.FromRgb(R, G, B);
        }

        /// <summary>
        /// Builds the result from R, G and B, not from SelectedColor. The round trip is not exact:
        /// 0.5 is loaded as 128 and comes back as 128 / 255.0, about 0.502.
        /// </summary>
        public Title3DAdapter.Double3Value GetRGBData()
        {
            return new Title3DAdapter.Double3Value(R / 255.0, G / 255.0, B / 255.0);
        }

        private void ExecuteCancelCommand(object obj)
        {
            if (RequestCloseWindow != null)
                RequestCloseWindow(this, new RequestCloseWindowEventArgs(false));
        }

        private bool CanExecuteCancelCommand(object arg)
        {
            return true;
        }

        private void ExecuteApplyCommand(object obj)
        {
            if (RequestCloseWindow != null)
                RequestCloseWindow(this, new RequestCloseWindowEventArgs(true));
        }

        private bool CanExecuteApplyCommand(object arg)
        {
            return true;
        }
    }
}
