/*
 * Declares the camera view model contract plus the camera direction and texture mapping enums.
 */
using Title3DAdapter;

namespace Attributepanel.ViewModels
{
    // ReSharper disable ClassNeverInstantiated.Global

    public interface ITitleCameraAttributeViewModel
    {
        // ReSharper restore ClassNeverInstantiated.Global
        Title3DCamera Title3DCamera { get; set; }


    }

    // 视图方向，底、顶、正视图、左视图
    public enum CameraDirectionType
    {
        Left,
        Front,
        Bottom,
        Right,
        Back,
        Top
    }

    /// <summary>
    /// ITitleTextureAttributeViewModel's TextureMappingType property uses these three values.
    /// </summary>
    public enum TextureMappingType
    {
        Position,
        Rotate,
        Resize
    }
}
