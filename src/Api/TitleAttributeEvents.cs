/*
 * Declares the event contracts between attribute panels and their host: interfaces for raising and
 * for receiving title attribute changes, plugin changes and preview player position changes, plus
 * their argument classes, whose properties are set only by the constructors, and the enums that
 * tag them. ChangedValue is an untyped object whose content depends on who raises the event, so a
 * receiver has to check or cast it.
 */
using System;

namespace Api
{
    public interface ITitleAttributeChangedEvent
    {
        event EventHandler<TitleAttributeChangedEventArgs> TitleAttributeChangedEvent;
    }

    /// <summary>
    /// TitleColorAttributeViewModel implements this by reading ChangedValue as a double keyframe,
    /// so a raiser sending to it must box a double there.
    /// </summary>
    public interface ITitleAttributeChanged
    {
        void TitleAttributeChanged(object sender, TitleAttributeChangedEventArgs e);
    }

    public interface IPreviewPlayerStatusChanged
    {
        void PreviewPlayerStatusChanged(object sender, PreviewPlayerStatusChangedEventArgs e);
    }

    public interface ITitlePluginChangedEvent
    {
        event EventHandler<TitlePluginChangedEventArgs> TitlePluginChangedEvent;
    }

    public class TitleAttributeChangedEventArgs : EventArgs
    {
        public TitleAttributeChangedEventArgs(TitleAttributeType attributeType, object changedValue)
        {
            AttributeType = attributeType;
            ChangedValue = changedValue;
        }

        public TitleAttributeType AttributeType { get; private set; }

        /// <summary>
        /// Holds whatever the raiser passes: Program's handler sees BevelAttributeData or
        /// CameraAttributeData here, the color view model passes null, and the bevel plugin
        /// subclass passes a boxed double keyframe.
        /// </summary>
        public object ChangedValue { get; private set; }
    }

    /// <summary>
    /// 自定义斜角插件的变更，ChangedValue 为关键帧
    /// </summary>
    public class TitleBevelPluginChangedEventArgs : TitleAttributeChangedEventArgs
    {
        /// <summary>
        /// Always tagged as Bevel with the keyframe boxed into ChangedValue, while the plugin
        /// change that caused it travels along in TitlePluginChangedEventArgs.
        /// </summary>
        public TitleBevelPluginChangedEventArgs(double keyframe, TitlePluginChangedEventArgs titlePluginChangedEventArgs)
            : base(TitleAttributeType.Bevel, keyframe)
        {
            TitlePluginChangedEventArgs = titlePluginChangedEventArgs;
        }

        public TitlePluginChangedEventArgs TitlePluginChangedEventArgs { get; private set; }
    }

    public class TitlePluginChangedEventArgs : EventArgs
    {
        public TitlePluginChangedEventArgs(TitlePluginTypeChangedAction action, TitlePluginType pluginType, object changedValue)
        {
            Action = action;
            PluginType = pluginType;
            ChangedValue = changedValue;
        }

        public TitlePluginTypeChangedAction Action { get; private set; }

        public TitlePluginType PluginType { get; private set; }

        public object ChangedValue { get; private set; }
    }

    public class PreviewPlayerStatusChangedEventArgs : EventArgs
    {
        public PreviewPlayerStatusChangedEventArgs(double position)
        {
            Position = position;
        }

        public double Position { get; private set; }
    }

    public enum TitleAttributeType
    {
        Bevel,
        Camera,
        Color,
        Light
    }

    public enum TitlePluginTypeChangedAction
    {
        Update
    }

    public enum TitlePluginType
    {
        Bevel
    }

    public enum TextAlignTypes
    {
        Left,
        Center,
        Right
    }
}
