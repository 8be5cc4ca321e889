/*
 * Checks TitleLightAttributeViewModel and its target-title dialog over a two-title workspace, a
 * main light, an ambient light and an undo counter. The target is chosen through
 * SelectTargetTitleWindowServiceEvent. The handler from AnswerDialog plays the user: it sets an
 * index, presses Apply or Cancel, and copies the dialog's close result into the event's Result.
 * The tests then check the light's target, the undo points and the change events, and they check
 * ambient brightness as a direct read and write.
 */
using Api;
using Attributepanel.ViewModels;
using System.Collections.Generic;
using Title3DAdapter;
using Xunit;

namespace Attributepanel.Tests
{
    public class LightAttributeViewModelTests
    {
        readonly Title3DTitle _first = new Title3DTitle("First", new Double3Value(1, 1, 1), new Double3Value(1, 1, 1));
        readonly Title3DTitle _second = new Title3DTitle("Second", new Double3Value(1, 1, 1), new Double3Value(1, 1, 1));
        readonly Title3DLight _light = new Title3DLight(new Double3Value(1, 1, 1), 80);
        readonly Title3DLight _ambientLight = new Title3DLight(new Double3Value(1, 1, 1), 30);
        readonly CountingDocument _document = new CountingDocument();
        readonly List<TitleAttributeChangedEventArgs> _events = new List<TitleAttributeChangedEventArgs>();
        readonly TitleLightAttributeViewModel _viewModel;

        public LightAttributeViewModelTests()
        {
            _viewModel = new TitleLightAttributeViewModel(new Title3DWorkspace(_first, _second), _light, _ambientLight, _document);
            _viewModel.TitleAttributeChangedEvent += (s, e) => _events.Add(e);
        }

        // Does what the dialog does: the user picks an index and presses a button, the window closes with its result.
        void AnswerDialog(int selectedIndex, bool apply)
        {
            // The handler has to be attached before SelectTargetTitleCommand executes, because the
            // command raises this event.
            _viewModel.SelectTargetTitleWindowServiceEvent += (s, e) =>
            {
                // The cast is unchecked, so a different view model type here throws
                // InvalidCastException.
                var dialog = (SelectTargetTitleWindowViewModel)e.ViewModel;
                // This is hooked before the button runs, so the close result lands in e.Result,
                // and the tests depend on that to tell Apply from Cancel.
                dialog.RequestCloseWindow += (d, close) => e.Result = close.DialogResult;
                dialog.TitleSelectedIndex = selectedIndex;
                (apply ? dialog.ApplyCommand : dialog.CancelCommand).Execute(null);
            };
        }

        [Fact]
        public void DialogListsWorkspaceTitlesAndClosesWithItsButton()
        {
            var dialog = new SelectTargetTitleWindowViewModel(new Title3DWorkspace(_first, _second));
            var results = new List<bool>();
            dialog.RequestCloseWindow += (s, e) => results.Add(e.DialogResult);

            dialog.ApplyCommand.Execute(null);
            dialog.CancelCommand.Execute(null);

            // TitleList holds the titles' texts in workspace order.
            Assert.Equal(new[] { "First", "Second" }, dialog.TitleList);
            Assert.Equal(new[] { true, false }, results);
        }

        [Fact]
        public void ChosenTitleBecomesLightTarget()
        {
            AnswerDialog(1, true);

            _viewModel.SelectTargetTitleCommand.Execute(null);

            Assert.Same(_second, _light.GetTargetTitle());
            // A single applied choice should give one undo point and one Light event.
            Assert.Equal(1, _document.Count);
            Assert.Equal(TitleAttributeType.Light, Assert.Single(_events).AttributeType);
        }

        /// <summary>
        /// The cases are Cancel with a valid index, Apply with no selection (-1), and Apply with
        /// index 2, one past the last of the two titles; none of them may touch the light or the
        /// document.
        /// </summary>
        [Theory]
        [InlineData(1, false)]
        [InlineData(-1, true)]
        [InlineData(2, true)]
        public void CancelOrNoSelectionChangesNothing(int selectedIndex, bool apply)
        {
            AnswerDialog(selectedIndex, apply);

            _viewModel.SelectTargetTitleCommand.Execute(null);

            Assert.Null(_light.GetTargetTitle());
            Assert.Equal(0, _document.Count);
            Assert.Empty(_events);
        }

        [Fact]
        public void AmbientBrightnessIsReadAndWrittenToAmbientLight()
        {
            // The starting value is the ambient light's brightness of 30, not the main light's 80.
            Assert.Equal(30, _viewModel.AmbientLightBrightnessValue);

            _viewModel.AmbientLightBrightnessValue = 60;

            Assert.Equal(60, _ambientLight.GetBrightness());
            Assert.Equal(TitleAttributeType.Light, Assert.Single(_events).AttributeType);
        }
    }
}
