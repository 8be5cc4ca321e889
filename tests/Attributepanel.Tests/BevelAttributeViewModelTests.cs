/*
 * Checks TitleBevelAttributeViewModel against an in-memory title and a document that counts undo
 * points. The constructor records every TitleAttributeChangedEvent in _events. The tests cover
 * four paths: plain bevel values written to the title, custom-mode values sent to a plugin by UI
 * name, reloads after another sender's change notice, and preview positions setting the keyframe.
 */
using Api;
using Attributepanel.ViewModels;
using System.Collections.Generic;
using Title3DAdapter;
using Xunit;

namespace Attributepanel.Tests
{
    public class BevelAttributeViewModelTests
    {
        readonly Title3DTitle _title = new Title3DTitle("Title", new Double3Value(1, 1, 1), new Double3Value(1, 1, 1));
        readonly CountingDocument _document = new CountingDocument();
        readonly List<TitleAttributeChangedEventArgs> _events = new List<TitleAttributeChangedEventArgs>();
        readonly TitleBevelAttributeViewModel _viewModel;

        /// <summary>
        /// xUnit builds a new instance for each test, so the title, counter and event list start
        /// fresh every time; the handler is attached before any property is set so no event is
        /// missed.
        /// </summary>
        public BevelAttributeViewModelTests()
        {
            _viewModel = new TitleBevelAttributeViewModel(_title, _document);
            _viewModel.TitleAttributeChangedEvent += (s, e) => _events.Add(e);
        }

        [Fact]
        public void ValueReachesTitleWithUndoPointAndChangeEvent()
        {
            _viewModel.BevelBorderValue = 5;
            // The assert below pairs index 2 with BevelMode.Round, which sits at position 2 in
            // BevelMode.
            _viewModel.BevelModelSelectIndex = 2;

            Assert.Equal(5, _title.GetBevelSize());
            Assert.Equal(Title3DAdapter.BevelMode.Round, _title.GetBevelMode());
            // Two property sets are expected to make two undo points, one for each change.
            Assert.Equal(2, _document.Count);
            Assert.All(_events, e => Assert.Equal(TitleAttributeType.Bevel, e.AttributeType));
            // _events[1] comes from the second set, so its data carries the new index together
            // with the border value 5 set before it.
            var data = Assert.IsType<AttributesData.BevelAttributeData>(_events[1].ChangedValue);
            Assert.Equal(2, data.BevelModelSelectIndex);
            Assert.Equal(5, data.BevelBorderValue);
        }

        [Fact]
        public void CustomModeSendsValuesToPluginByUIName()
        {
            var plugin = new Title3DPlugin();
            _viewModel.Title3DPlugin = plugin;
            _viewModel.Keyframe = 2;
            TitlePluginChangedEventArgs pluginEvent = null;
            _viewModel.TitlePluginChangedEvent += (s, e) => pluginEvent = e;

            // Index 6 lies past BevelMode's last member at 5; the asserts below expect the later
            // values to go to the plugin instead of the title.
            _viewModel.BevelModelSelectIndex = 6;
            _viewModel.BevelDepthValue = 7;
            _viewModel.BevelFrontSelectedIndex = 2;

            Assert.Equal(TitlePluginType.Bevel, pluginEvent.PluginType);
            var data = Assert.IsType<AttributesData.PluginData>(pluginEvent.ChangedValue);
            Assert.Same(plugin, data.title3DPlugin);
            Assert.Equal(2, data.keyframe);
            // Reads keyframe 2, the Keyframe set above, because the plugin files values under the
            // exact keyframe key.
            var description = plugin.GetUIDataDescription(2);
            Assert.Equal("7", description.GetUIDataDescription("Depth"));
            // Front index 2 is expected to arrive as "3", one above the selected index, while
            // depth 7 arrives unchanged as "7".
            Assert.Equal("3", description.GetUIDataDescription("Front"));
            // The title keeps its default depth of 0, so custom-mode values never reach it.
            Assert.Equal(0, _title.GetBevelDepth());
        }

        [Fact]
        public void AnotherSendersChangeReloadsFromTitleAndOwnIsIgnored()
        {
            _title.SetBevelSize(9);
            // A foreign sender is expected to make the view model re-read size 9 from the title,
            // while Keyframe stays 0 despite the -3.0 argument.
            _viewModel.TitleAttributeChanged(new object(), new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, -3.0));

            Assert.Equal(0, _viewModel.Keyframe);
            Assert.Equal(9, _viewModel.BevelBorderValue);

            _title.SetBevelSize(4);
            // With the view model itself as sender, the notice is ignored: neither the title's new
            // size 4 nor the 5.0 gets through.
            _viewModel.TitleAttributeChanged(_viewModel, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, 5.0));

            Assert.Equal(0, _viewModel.Keyframe);
            Assert.Equal(9, _viewModel.BevelBorderValue);
        }

        [Fact]
        public void NaNPreviewPositionLeavesKeyframe()
        {
            _viewModel.PreviewPlayerStatusChanged(new object(), new PreviewPlayerStatusChangedEventArgs(2.5));
            // NaN is expected to be skipped, so the last real position 2.5 remains the keyframe.
            _viewModel.PreviewPlayerStatusChanged(new object(), new PreviewPlayerStatusChangedEventArgs(double.NaN));

            Assert.Equal(2.5, _viewModel.Keyframe);
        }
    }

    /// <summary>
    /// Counts PrepareDoAction calls so tests can check how many undo points were made; the light
    /// tests use it as well.
    /// </summary>
    class CountingDocument : IDocument
    {
        public int Count;

        public void PrepareDoAction()
        {
            Count++;
        }
    }
}
