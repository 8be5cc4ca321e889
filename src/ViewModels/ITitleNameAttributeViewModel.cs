/*
 * Defines the text panel's view model: the selected title plus read-only state for content,
 * alignment, splitting, bold, italic, underline, font and font size, and commands for spacing,
 * alignment, splitting, conversion to graphics and styling.
 */
using System.Windows.Input;
using Api;
using Title3DAdapter;

namespace Attributepanel.ViewModels
{
    // ReSharper disable ClassNeverInstantiated.Global

    /// <summary>
    /// 文字VM
    /// </summary>
    public interface ITitleNameAttributeViewModel
    {
        // ReSharper restore ClassNeverInstantiated.Global
        /// <summary>
        /// 选中的文字对象
        /// </summary>
        Title3DTitle Title3DTitle { get; set; }

        /// <summary>
        /// Only Title3DTitle has a setter, so a bound view changes text formatting through the
        /// commands below rather than by writing these properties.
        /// </summary>
        string TitleContent { get; }
        TextAlignTypes TextAlignType { get; }
        bool IsSplitText { get; }
        bool IsBold { get; }
        bool IsItalic { get; }
        bool IsUnderline { get; }
        int FontsizeSelectedItem { get; }
        string FontSelectedItem { get; }

        ICommand IncreaseCharacterSpacingCommand { get; }
        ICommand DecreaseCharacterSpacingCommand { get; }
        ICommand IncreaseLineSpaceCommand { get; }
        ICommand DecreaseLineSpaceCommand { get; }

        ICommand AlignLeftCommand { get; }
        ICommand AlignCenterCommand { get; }
        ICommand AlignRightCommand { get; }
        ICommand SplitTextCommand { get; }
        ICommand ConvertTextToGraphicsCommand { get; }
        ICommand BoldTextCommand { get; }
        ICommand ItalicCommand { get; }
        ICommand UnderlineCommand { get; }
    }
}
