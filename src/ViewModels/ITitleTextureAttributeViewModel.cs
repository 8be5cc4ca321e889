/*
 * Defines the texture panel's view model: whether a texture is used and whether it comes from an
 * image or a video, video looping, wrap and normal choices, fitting and aspect options, a mapping
 * mode with X, Y and Z values, filtering, emboss size, and commands to pick, load, paste and
 * inspect files or set video duration.
 */
using System;
using System.Windows.Input;
using Title3DAdapter;

namespace Attributepanel.ViewModels
{

    // ReSharper disable ClassNeverInstantiated.Global

    /// <summary>
    /// 纹理VM
    /// </summary>
    public interface ITitleTextureAttributeViewModel
    {
        // ReSharper restore ClassNeverInstantiated.Global
        /// <summary>
        /// 选中的文字对象
        /// </summary>
        Title3DTitle Title3DTitle { get; set; }
        Double Keyframe { get; set; }
        Boolean IsUseTexture { get; set; }
        Boolean IsUseImage { get; set; }
        Boolean IsUseVideo { get; set; }
        Boolean IsShowTextureColorOnly { get; set; }
        Boolean IsLoopVideoMode { get; set; }
        /// <summary>
        /// Wrap and normal selections are held as plain indexes.
        /// </summary>
        Int32 WrapSelectedIndex { get; set; }
        Int32 NormalSelectedIndex { get; set; }
        Boolean IsFitWidth { get; set; }
        Boolean IsFitHeight { get; set; }
        Boolean IsKeepAspectRatio { get; set; }
        /// <summary>
        /// Takes the Position, Rotate and Resize values declared in
        /// ITitleCameraAttributeViewModel.cs.
        /// </summary>
        TextureMappingType TextureMappingType { get; set; }
        ICommand TextureMappingTypeCommand { get; }
        Int32 XValue { get; set; }
        Int32 YValue { get; set; }
        Int32 ZValue { get; set; }
        Boolean IsFilterTexture { get; set; }
        Boolean IsEmbossTexture { get; set; }
        Int32 EmbossWidthValue { get; set; }
        Int32 EmbossHeightValue { get; set; }
        ICommand SelectImageCommand { get; }
        ICommand SelectVideoCommand { get; }
        ICommand LoadTextureFileCommand { get; }
        ICommand PasterTextureCommand { get; }
        ICommand SetVideoDurationCommand { get; }
        ICommand GetFileInfoCommand { get; }
    }
}
