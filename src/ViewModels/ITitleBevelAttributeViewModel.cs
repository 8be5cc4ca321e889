/*
 * Declares the bevel panel's view model contract and the bevel shapes it can name. Besides the
 * selected title, plugin and keyframe, the bevel settings are all read-only integers and lists,
 * with selected indexes for the mode, front and back choices.
 */
using System;
using System.Collections.ObjectModel;
using Title3DAdapter;

namespace Attributepanel.ViewModels
{
    // ReSharper disable ClassNeverInstantiated.Global

    public interface ITitleBevelAttributeViewModel
    {
        // ReSharper restore ClassNeverInstantiated.Global
        Title3DTitle Title3DTitle { get; set; }
        Title3DPlugin Title3DPlugin { get; set; }
        Double Keyframe { get; set; }
        Int32 BevelModelSelectIndex { get; }
        Int32 BevelExtrusionValue { get; }
        Int32 BevelWeightValue { get; }
        Int32 BevelBorderValue { get; }
        Int32 BevelDepthValue { get; }
        Int32 BevelPrecisionItem { get; }
        ObservableCollection<Int32> BevelPrecisionList { get; }
        ObservableCollection<string> BevelModesList { get; }
        ObservableCollection<String> BevelCustomList { get; }
        Int32 BevelFrontSelectedIndex { get; }
        Int32 BevelBackSelectedIndex { get; }
    }


    /// <summary>
    /// Values run from None = 0 to CustomBevel = 6 in declaration order.
    /// </summary>
    public enum BevelMode
    {
        None,
        Flat,
        Round,
        Chiseled,
        RoundChiseled,
        ChiseledRound,
        CustomBevel
    }
}
