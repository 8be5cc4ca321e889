// Stand-in for the 3D title engine's adapter (Title3DAdapter), a renderer that is not rebuilt here.
// It holds only the members that Attributepanel calls: it keeps what is set and gives it back,
// and what it starts with comes from its constructors. Nothing is rendered.
using System.Collections.Generic;

namespace Title3DAdapter
{
    /// <summary>
    /// Keeps title, light, camera and plugin values in memory for the view models to read and
    /// write, with nothing rendered. Title3DTitle and Title3DLight give back exactly what their
    /// setters last stored, starting from constructor arguments or from zero defaults such as
    /// BevelMode.None and a null target title. Title3DPlugin files string values by name under an
    /// exact double keyframe key. GetUIDataDescription returns a copy, which is empty for an unseen
    /// keyframe and gives null for an unknown name. Title3DCamera and Double3Value cannot change
    /// after construction, and Title3DWorkspace indexes titles in the order they were passed.
    /// </summary>
    public enum BevelMode
    {
        None,
        Flat,
        Round,
        Chiseled,
        RoundChiseled,
        ChiseledRound
    }

    public class Double3Value
    {
        readonly double _x;
        readonly double _y;
        readonly double _z;

        public Double3Value(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public void GetDouble3(ref double x, ref double y, ref double z)
        {
            x = _x;
            y = _y;
            z = _z;
        }
    }

    public class Title3DTitle
    {
        readonly string _text;
        BevelMode _bevelMode;
        int _bevelSize;
        int _bevelDepth;
        int _extrudeSize;
        int _bevelExpand;
        int _precision;
        Double3Value _color;
        int _alpha;
        double _brightness;
        double _saturation;
        double _hue;
        Double3Value _specularColor;
        int _specularAlpha;
        double _specularBrightness;
        double _specularSaturation;
        double _specularHue;

        public Title3DTitle(string text, Double3Value color, Double3Value specularColor)
        {
            _text = text;
            _color = color;
            _specularColor = specularColor;
        }

        public string GetText() { return _text; }

        public BevelMode GetBevelMode() { return _bevelMode; }
        public void SetBevelMode(BevelMode value) { _bevelMode = value; }
        public int GetBevelSize() { return _bevelSize; }
        public void SetBevelSize(int value) { _bevelSize = value; }
        public int GetBevelDepth() { return _bevelDepth; }
        public void SetBevelDepth(int value) { _bevelDepth = value; }
        public int GetExtrudeSize() { return _extrudeSize; }
        public void SetExtrudeSize(int value) { _extrudeSize = value; }
        public int GetBevelExpand() { return _bevelExpand; }
        public void SetBevelExpand(int value) { _bevelExpand = value; }
        public int GetPrecision() { return _precision; }
        public void SetPrecision(int value) { _precision = value; }

        public Double3Value GetColor() { return _color; }
        public void SetColor(Double3Value value) { _color = value; }
        public int GetAlpha() { return _alpha; }
        public void SetAlpha(int value) { _alpha = value; }
        public double GetBrightness() { return _brightness; }
        public void SetBrightness(double value) { _brightness = value; }
        public double GetSaturation() { return _saturation; }
        public void SetSaturation(double value) { _saturation = value; }
        public double GetHue() { return _hue; }
        public void SetHue(double value) { _hue = value; }

        public Double3Value GetSpecularColor() { return _specularColor; }
        public void SetSpecularColor(Double3Value value) { _specularColor = value; }
        public int GetSpecularAlpha() { return _specularAlpha; }
        public void SetSpecularAlpha(int value) { _specularAlpha = value; }
        public double GetSpecularBrightness() { return _specularBrightness; }
        public void SetSpecularBrightness(double value) { _specularBrightness = value; }
        public double GetSpecularSaturation() { return _specularSaturation; }
        public void SetSpecularSaturation(double value) { _specularSaturation = value; }
        public double GetSpecularHue() { return _specularHue; }
        public void SetSpecularHue(double value) { _specularHue = value; }
    }

    public class Title3DPluginUIDataDescription
    {
        readonly Dictionary<string, string> _values;

        public Title3DPluginUIDataDescription(Dictionary<string, string> values)
        {
            _values = values;
        }

        public string GetUIDataDescription(string name)
        {
            string value;
            return _values.TryGetValue(name, out value) ? value : null;
        }
    }

    public class Title3DPlugin
    {
        readonly Dictionary<double, Dictionary<string, string>> _keyframes = new Dictionary<double, Dictionary<string, string>>();

        public void SetPluginDataByUIDescription(string name, string value, double keyframe)
        {
            if (!_keyframes.ContainsKey(keyframe))
                _keyframes[keyframe] = new Dictionary<string, string>();
            _keyframes[keyframe][name] = value;
        }

        public Title3DPluginUIDataDescription GetUIDataDescription(double keyframe)
        {
            Dictionary<string, string> values;
            if (!_keyframes.TryGetValue(keyframe, out values))
                values = new Dictionary<string, string>();
            return new Title3DPluginUIDataDescription(new Dictionary<string, string>(values));
        }
    }

    public class Title3DCamera
    {
        readonly float _fovy;
        readonly float _minFovy;
        readonly float _maxFovy;
        readonly float _distance;
        readonly float _minDistance;
        readonly float _maxDistance;
        readonly float _x;
        readonly float _y;
        readonly float _z;

        public Title3DCamera(float fovy, float minFovy, float maxFovy, float distance, float minDistance, float maxDistance, float x, float y, float z)
        {
            _fovy = fovy;
            _minFovy = minFovy;
            _maxFovy = maxFovy;
            _distance = distance;
            _minDistance = minDistance;
            _maxDistance = maxDistance;
            _x = x;
            _y = y;
            _z = z;
        }

        public float GetFovy() { return _fovy; }
        public float GetMinFovy() { return _minFovy; }
        public float GetMaxFovy() { return _maxFovy; }
        public float GetDistance() { return _distance; }
        public float GetMinDistance() { return _minDistance; }
        public float GetMaxDistance() { return _maxDistance; }

        public void GetDirection(ref float x, ref float y, ref float z)
        {
            x = _x;
            y = _y;
            z = _z;
        }
    }

    public class Title3DLight
    {
        Double3Value _color;
        double _brightness;
        Title3DTitle _targetTitle;

        public Title3DLight(Double3Value color, double brightness)
        {
            _color = color;
            _brightness = brightness;
        }

        public Double3Value GetColor() { return _color; }
        public void SetColor(Double3Value value) { _color = value; }
        public double GetBrightness() { return _brightness; }
        public void SetBrightness(double value) { _brightness = value; }
        public Title3DTitle GetTargetTitle() { return _targetTitle; }
        public void SetTargetTitle(Title3DTitle value) { _targetTitle = value; }
    }

    public class Title3DWorkspace
    {
        readonly List<Title3DTitle> _titles;

        public Title3DWorkspace(params Title3DTitle[] titles)
        {
            _titles = new List<Title3DTitle>(titles);
        }

        public uint GetTitleCount() { return (uint)_titles.Count; }

        public Title3DTitle GetTitle(uint index) { return _titles[(int)index]; }
    }
}
