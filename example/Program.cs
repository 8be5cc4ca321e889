// The host editor's part: it creates the view models on its titles and camera, hands them its document
// for undo points, and listens to their change events to forward them to the 3D title engine.
using System;
using Api;
using Attributepanel.ViewModels;
using Title3DAdapter;

var white = new Double3Value(1, 1, 1);
var workspace = new Title3DWorkspace(new Title3DTitle("Hello", white, white), new Title3DTitle("World", white, white));
var camera = new Title3DCamera(45, 10, 90, 100, 1, 500, 0, 0, -1);
var title = workspace.GetTitle(0);
var document = new HostDocument();

var bevel = new TitleBevelAttributeViewModel(title, document);
// Only the bevel view model receives the document, so every undo point counted below comes through
// it.
var cameraAttribute = new TitleCameraAttributeViewModel(camera);
// Both view models share one handler, which tells their payloads apart by the runtime type of
// ChangedValue, not by sender.
bevel.TitleAttributeChangedEvent += OnTitleAttributeChanged;
cameraAttribute.TitleAttributeChangedEvent += OnTitleAttributeChanged;

// BevelModelSelectIndex takes an int, so the enum member is cast to its underlying value.
bevel.BevelModelSelectIndex = (int)Attributepanel.ViewModels.BevelMode.Round;
bevel.BevelBorderValue = 4;
bevel.BevelDepthValue = 10;
cameraAttribute.CameraDirection = CameraDirectionType.Top;
cameraAttribute.DistanceValue = 250;

Console.WriteLine($"Title \"{title.GetText()}\" holds: bevel mode {title.GetBevelMode()}, size {title.GetBevelSize()}, depth {title.GetBevelDepth()}, extrusion {title.GetExtrudeSize()}");
Console.WriteLine($"Undo points made: {document.UndoPoints}");

void OnTitleAttributeChanged(object sender, TitleAttributeChangedEventArgs e)
{
    // Any payload that is neither bevel nor camera data, null included, falls through to the
    // discard arm.
    string value = e.ChangedValue switch
    {
        AttributesData.BevelAttributeData b => $"mode {b.BevelModelSelectIndex}, size {b.BevelBorderValue}, depth {b.BevelDepthValue}",
        AttributesData.CameraAttributeData c => $"direction ({c.XDirection}, {c.YDirection}, {c.ZDirection}), distance {c.DistanceValue}",
        _ => "written to the title"
    };
    Console.WriteLine($"{e.AttributeType} changed: {value}");
}

class HostDocument : IDocument
{
    public int UndoPoints;

    /// <summary>
    /// Only counts calls and saves no state, so the count is all the closing report can show.
    /// </summary>
    public void PrepareDoAction()
    {
        UndoPoints++;
    }
}
