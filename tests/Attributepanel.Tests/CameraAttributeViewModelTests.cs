/*
 * Checks that TitleCameraAttributeViewModel reads the lens, the distance range and a direction
 * enum from a Title3DCamera, and that choosing a direction raises a Camera change carrying that
 * direction's vector with the lens and distance unchanged.
 */
using Api;
using Attributepanel.ViewModels;
using Title3DAdapter;
using Xunit;

namespace Attributepanel.Tests
{
    public class CameraAttributeViewModelTests
    {
        [Fact]
        public void DirectionIsReadFromCameraVector()
        {
            // The arguments are fovy 45 (range 10 to 90), distance 100 (range 1 to 500) and
            // direction (0, 1, 0), which should read as Top.
            var viewModel = new TitleCameraAttributeViewModel(new Title3DCamera(45, 10, 90, 100, 1, 500, 0, 1, 0));

            Assert.Equal(CameraDirectionType.Top, viewModel.CameraDirection);
            Assert.Equal(45, viewModel.CameraLenValue);
            Assert.Equal(500, viewModel.DistanceMaxValue);
        }

        [Fact]
        public void NewDirectionRaisesCameraDataWithItsVector()
        {
            var viewModel = new TitleCameraAttributeViewModel(new Title3DCamera(45, 10, 90, 100, 1, 500, 0, 0, -1));
            TitleAttributeChangedEventArgs changed = null;
            viewModel.TitleAttributeChangedEvent += (s, e) => changed = e;

            // Starting from (0, 0, -1), choosing Left is expected to give the vector (-1, 0, 0).
            viewModel.CameraDirection = CameraDirectionType.Left;

            Assert.Equal(TitleAttributeType.Camera, changed.AttributeType);
            var data = Assert.IsType<AttributesData.CameraAttributeData>(changed.ChangedValue);
            Assert.Equal(new[] { -1f, 0f, 0f }, new[] { data.XDirection, data.YDirection, data.ZDirection });
            Assert.Equal(45, data.CameraLenValue);
            Assert.Equal(100, data.DistanceValue);
        }
    }
}
