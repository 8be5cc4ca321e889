/*
 * Mirrors one 3D title camera's lens, distance and viewing direction for an attribute panel.
 * LoadData copies the camera's values into backing fields and announces them, ranges included.
 * Each setter stores its value, and UpdateData sends a complete camera snapshot through
 * TitleAttributeChangedEvent, turning the direction choice into a unit axis vector. Events from
 * other senders reset the keyframe and reload without sending a change back.
 */
using Api;
using System;

namespace Attributepanel.ViewModels
{
    public class TitleCameraAttributeViewModel : ObservableObject, ITitleCameraAttributeViewModel, ITitleAttributeChangedEvent, ITitleAttributeChanged
    {
        public event EventHandler<TitleAttributeChangedEventArgs> TitleAttributeChangedEvent;
        Title3DAdapter.Title3DCamera _title3DCamera;
        /// <summary>
        /// This default is used until the camera reports one of the six axis directions. A
        /// direction off the axes keeps whatever value was stored last.
        /// </summary>
        private CameraDirectionType _cameraDirection = CameraDirectionType.Front;
        float _cameraLenValue;
        float _distanceValue;

        public TitleCameraAttributeViewModel(Title3DAdapter.Title3DCamera title3DCamera)
        {
            Title3DCamera = title3DCamera;
        }

        /// <summary>
        /// Replacing the camera reloads with no sender, so UpdateData also runs. During
        /// construction no handler can be attached yet, so that first snapshot reaches no one.
        /// </summary>
        public Title3DAdapter.Title3DCamera Title3DCamera
        {
            get { return _title3DCamera; }
            set
            {

                if (_title3DCamera != value)
                {
                    _title3DCamera = value;
                    LoadData();
                }
            }
        }

        /// <summary>
        /// The range bounds are read from the camera on every access and are 0 with no camera.
        /// LoadData announces all four again so bound ranges refresh after a reload.
        /// </summary>
        public float CameraLenMinValue
        {
            get
            {
                if (Title3DCamera != null)
                {
                    return Title3DCamera.GetMinFovy();
                }
                else
                    return 0;
            }
        }

        public float CameraLenMaxValue
        {
            get
            {
                if (Title3DCamera != null)
                {
                    return Title3DCamera.GetMaxFovy();
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Each of the three value setters sends the full snapshot, not just the changed value, and
        /// records no undo point.
        /// </summary>
        public float CameraLenValue
        {
            get { return _cameraLenValue; }
            set
            {
                if (_cameraLenValue != value)
                {
                    _cameraLenValue = value;
                    Notify("CameraLenValue");
                    UpdateData();
                }
            }
        }

        public float DistanceMinValue
        {
            get
            {
                if (Title3DCamera != null)
                {
                    return Title3DCamera.GetMinDistance();
                }
                else
                    return 0;
            }
        }

        public float DistanceMaxValue
        {
            get
            {
                if (Title3DCamera != null)
                {
                    return Title3DCamera.GetMaxDistance();
                }
                else
                    return 0;
            }
        }

        public float DistanceValue
        {
            get { return _distanceValue; }
            set
            {
                if (_distanceValue != value)
                {
                    _distanceValue = value;
                    Notify("DistanceValue");
                    UpdateData();
                }
            }
        }

        public CameraDirectionType CameraDirection
        {
            get { return _cameraDirection; }
            set
            {
                if (_cameraDirection != value)
                {
                    _cameraDirection = value;
                    Notify("CameraDirection");
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// Set only from TitleAttributeChanged, clamped to zero or more.
        /// </summary>
        public double Keyframe { get; private set; }

        /// <summary>
        /// ChangedValue must unbox to a double, or the cast throws InvalidCastException; -1.0
        /// becomes 0. Passing the sender on means LoadData skips UpdateData, so a reload caused by
        /// another panel raises no event back to it.
        /// </summary>
        public void TitleAttributeChanged(object sender, TitleAttributeChangedEventArgs e)
        {
            if (sender != this)
            {
                Keyframe = (double)e.ChangedValue < 0 ? 0 : (double)e.ChangedValue;
                LoadData(sender);
            }
        }

        /// <summary>
        /// Does nothing without a camera. Each direction maps to a unit vector along one axis, for
        /// example Left to (-1, 0, 0) and Front to (0, 0, -1). A value outside the six cases leaves
        /// (0, 0, 0).
        /// </summary>
        private void UpdateData()
        {
            if (Title3DCamera != null)
            {
                float x = 0;
                float y = 0;
                float z = 0;
                switch (CameraDirection)
                {
                    case CameraDirectionType.Left:
                        x = -1;
                        y = 0;
                        z = 0;
                        break;
                    case CameraDirectionType.Front:
                        x = 0;
                        y = 0;
                        z = -1;
                        break;
                    case CameraDirectionType.Bottom:
                        x = 0;
                        y = -1;
                        z = 0;
                        break;
                    case CameraDirectionType.Right:
                        x = 1;
                        y = 0;
                        z = 0;
                        break;
                    case CameraDirectionType.Back:
                        x = 0;
                        y = 0;
                        z = 1;
                        break;
                    case CameraDirectionType.Top:
                        x = 0;
                        y = 1;
                        z = 0;
                        break;
                }
                if (TitleAttributeChangedEvent != null)
                    TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Camera, new AttributesData.CameraAttributeData
                    {
                        CameraLenValue = CameraLenValue,
                        DistanceValue = DistanceValue,
                        XDirection = x,
                        YDirection = y,
                        ZDirection = z
                    }));
            }
        }

        /// <summary>
        /// Sets the fields directly so that no setter triggers UpdateData. Direction matching uses
        /// exact float equality against the six vectors UpdateData produces. A vector such as (0.7,
        /// 0, -0.7), or a slightly inexact -0.9999, matches none of them, and the previous
        /// direction stays.
        /// </summary>
        private void LoadData(object sender = null)
        {
            if (Title3DCamera != null)
            {
                _cameraLenValue = Title3DCamera.GetFovy();
                _distanceValue = Title3DCamera.GetDistance();
                float x = 0;
                float y = 0;
                float z = 0;
                Title3DCamera.GetDirection(ref x, ref y, ref z);
                if (x == -1 && y == 0 && z == 0)
                {
                    _cameraDirection = CameraDirectionType.Left;
                }
                else if (x == 0 && y == 0 && z == 1)
                {
                    _cameraDirection = CameraDirectionType.Back;
                }
                else if (x == 0 && y == -1 && z == 0)
                {
                    _cameraDirection = CameraDirectionType.Bottom;
                }
                else if (x == 1 && y == 0 && z == 0)
                {
                    _cameraDirection = CameraDirectionType.Right;
                }
                else if (x == 0 && y == 0 && z == -1)
                {
                    _cameraDirection = CameraDirectionType.Front;
                }
                else if (x == 0 && y == 1 && z == 0)
                {
                    _cameraDirection = CameraDirectionType.Top;
                }
                // The ranges are announced before the values they bound.
                Notify("CameraLenMinValue");
                Notify("CameraLenMaxValue");
                Notify("DistanceMinValue");
                Notify("DistanceMaxValue");
                Notify("CameraLenValue");
                Notify("DistanceValue");
                Notify("CameraDirection");
            }
            // Only a reload with no sender, such as the one from the Title3DCamera setter, pushes
            // the loaded values back out. With no camera, UpdateData returns at once.
            if (sender == null)
            {
                UpdateData();
            }
        }
    }
}
