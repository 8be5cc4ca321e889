/*
 * Plain property bags that change events can carry in their untyped ChangedValue, as Program's
 * handler shows for bevel and camera data, plus a struct that ties a plugin to a data path and a
 * keyframe. No setter validates or limits its value.
 */
namespace Api
{
    /// <summary>
    /// 属性变更事件携带的数据
    /// </summary>
    public static class AttributesData
    {
        public class BevelAttributeData
        {
            public int BevelBorderValue { get; set; }
            public int BevelDepthValue { get; set; }
            public int BevelExtrusionValue { get; set; }
            public int BevelModelSelectIndex { get; set; }
            public int BevelPrecisionValue { get; set; }
            public int BevelWeightValue { get; set; }
        }

        public class CameraAttributeData
        {
            public float CameraLenValue { get; set; }
            public float DistanceValue { get; set; }
            public float XDirection { get; set; }
            public float YDirection { get; set; }
            public float ZDirection { get; set; }
        }

        /// <summary>
        /// As a struct with public fields, PluginData is copied on assignment, so editing a copy's
        /// fields leaves the original unchanged.
        /// </summary>
        public struct PluginData
        {
            public Title3DAdapter.Title3DPlugin title3DPlugin;
            public string dataPath;
            public double keyframe;
        }
    }
}
