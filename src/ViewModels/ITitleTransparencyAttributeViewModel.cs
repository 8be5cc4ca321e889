using System;
using Title3DAdapter;

namespace Attributepanel.ViewModels
{
    // ReSharper disable ClassNeverInstantiated.Global

    /// <summary>
    /// 透明度VM
    /// </summary>
    public interface ITitleTransparencyAttributeViewModel
    {
        // ReSharper restore ClassNeverInstantiated.Global
        /// <summary>
        /// 选中的文字对象
        /// </summary>
        Title3DTitle Title3DTitle { get; set; }
        Double Keyframe { get; set; }
        /// <summary>
        /// TransparencyValue is get-only; only Title3DTitle and Keyframe can be set through this
        /// interface.
        /// </summary>
        Int32 TransparencyValue { get; }

    }
}
