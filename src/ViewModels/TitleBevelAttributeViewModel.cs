/*
 * Mirrors the bevel settings of one 3D title for an attribute panel and writes edits back. Each
 * numeric setter records an undo point on the document. It then sends the value to the title for
 * built-in modes, those with an index below CustomBevel, or to the attached plugin under a UI
 * description key, and raises TitleAttributeChangedEvent. Incoming change events reload the
 * backing fields directly, bypassing the setters, so a reload neither records undo points nor
 * writes back. Choosing the custom mode hands control to the plugin through
 * TitlePluginChangedEvent. Plugin change events fill the fields from the plugin's UI description
 * at the current keyframe.
 */
using Api;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Attributepanel.ViewModels
{
    public class TitleBevelAttributeViewModel : ObservableObject, ITitleBevelAttributeViewModel, ITitleAttributeChangedEvent, ITitleAttributeChanged, IPreviewPlayerStatusChanged, ITitlePluginChangedEvent
    {
        public event EventHandler<TitleAttributeChangedEventArgs> TitleAttributeChangedEvent;
        Title3DAdapter.Title3DTitle _title3DTitle;
        int _bevelPrecisionItem;
        int _bevelModelSelectIndex;
        int _bevelExtrusionValue;
        int _bevelBorderValue;
        int _bevelDepthValue;
        int _bevelWeightValue;
        public event EventHandler<TitlePluginChangedEventArgs> TitlePluginChangedEvent;
        ObservableCollection<string> _bevelModesList;
        ObservableCollection<string> _bevelCustomList;
        int _bevelFrontSelectedIndex;
        int _bevelBackSelectedIndex;
        Title3DAdapter.Title3DPlugin _title3DPlugin;
        string _pluginDataPath;
        /// <summary>
        /// Assigning Title3DTitle runs the first load through LoadBevelData with no event, so the
        /// general, non-plugin path is taken. Document is not null-checked, and the numeric setters
        /// and the mode setter all call it.
        /// </summary>
        public TitleBevelAttributeViewModel(Title3DAdapter.Title3DTitle title3DTitle, IDocument document) 
        {
            this.Document = document;
            Title3DTitle = title3DTitle;
        }

        public IDocument Document { get; private set; }

        /// <summary>
        /// Replacing the title reloads all general bevel values from it. Assigning the same
        /// instance does nothing.
        /// </summary>
        public Title3DAdapter.Title3DTitle Title3DTitle
        {
            get { return _title3DTitle; }
            set
            {
                if (_title3DTitle != value)
                {
                    _title3DTitle = value;
                    LoadBevelData(null, null);
                }
            }
        }

        /// <summary>
        /// Set only from plugin change data. The custom-mode branches of the setters call it
        /// without a null check, so it must hold a plugin before those branches run.
        /// </summary>
        public Title3DAdapter.Title3DPlugin Title3DPlugin
        {
            get { return _title3DPlugin; }
            set
            {
                if (_title3DPlugin != value)
                {
                    _title3DPlugin = value;
                }
            }
        }

        /// <summary>
        /// Time position used for plugin reads and writes. TitleAttributeChanged and
        /// PreviewPlayerStatusChanged clamp it to zero or more, while plugin data assigns it as
        /// given.
        /// </summary>
        public double Keyframe { get; set; }

        /// <summary>
        /// The numeric setters share one pattern: store, notify, call PrepareDoAction on the
        /// document, then apply. In built-in modes this setter writes through SetBevelSize. In the
        /// custom mode it writes the value as a decimal string under the plugin key "Board", so 12
        /// is sent as "12" at the current Keyframe. The raised event carries only the Bevel type
        /// and a null value.
        /// </summary>
        public int BevelBorderValue
        {
            get { return _bevelBorderValue; }
            set
            {
                if (_bevelBorderValue != value)
                {
                    _bevelBorderValue = value;
                    Notify("BevelBorderValue");
                    this.Document.PrepareDoAction();
                    if (_bevelModelSelectIndex < (int)BevelMode.CustomBevel)
                    {
                        Title3DTitle.SetBevelSize(_bevelBorderValue);
                    }
                    else
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Board", Convert.ToString(_bevelBorderValue), Keyframe);
                    }
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }

        /// <summary>
        /// Follows the same steps as BevelBorderValue, using SetBevelDepth or the plugin key
        /// "Depth".
        /// </summary>
        public int BevelDepthValue
        {
            get { return _bevelDepthValue; }
            set
            {
                if (_bevelDepthValue != value)
                {
                    _bevelDepthValue = value;
                    Notify("BevelDepthValue");
                    this.Document.PrepareDoAction();
                    if (_bevelModelSelectIndex < (int)BevelMode.CustomBevel)
                    {
                        Title3DTitle.SetBevelDepth(_bevelDepthValue);
                    }
                    else
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Depth", Convert.ToString(_bevelDepthValue), Keyframe);
                    }
                   
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }

        /// <summary>
        /// Follows the same steps, using SetExtrudeSize or the plugin key "Extrusion".
        /// </summary>
        public int BevelExtrusionValue
        {
            get { return _bevelExtrusionValue; }
            set
            {    
                if (_bevelExtrusionValue != value)
                {
                    _bevelExtrusionValue = value;
                    Notify("BevelExtrusionValue");
                    this.Document.PrepareDoAction();
                    if (_bevelModelSelectIndex < (int)BevelMode.CustomBevel)
                    {
                        Title3DTitle.SetExtrudeSize(_bevelExtrusionValue);
                    }
                    else
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Extrusion", Convert.ToString(_bevelExtrusionValue), Keyframe);
                    }
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }

        /// <summary>
        /// The index serves both modes. Below CustomBevel it is cast to the adapter's BevelMode and
        /// set on the title, and then UpdateBevelData sends a full snapshot of all values. At or
        /// above CustomBevel nothing is written to the title. Instead, TitlePluginChangedEvent
        /// requests a plugin update carrying the current plugin, data path and keyframe, and no
        /// TitleAttributeChangedEvent is raised.
        /// </summary>
        public int BevelModelSelectIndex
        {
            get { return _bevelModelSelectIndex; }
            set
            {
                if (_bevelModelSelectIndex != value)
                {
                    _bevelModelSelectIndex = value;
                    Notify("BevelModelSelectIndex");
                    this.Document.PrepareDoAction();
                    if (_bevelModelSelectIndex < (int)BevelMode.CustomBevel)
                    {
                        Title3DTitle.SetBevelMode((Title3DAdapter.BevelMode)_bevelModelSelectIndex);
                        UpdateBevelData();
                    }
                    else
                    {
                        if (TitlePluginChangedEvent != null)
                            TitlePluginChangedEvent(this, new TitlePluginChangedEventArgs(TitlePluginTypeChangedAction.Update, TitlePluginType.Bevel, new AttributesData.PluginData { title3DPlugin = Title3DPlugin, dataPath = _pluginDataPath, keyframe = Keyframe }));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new collection of 0 to 9 on every read.
        /// </summary>
        public ObservableCollection<int> BevelPrecisionList
        {
            get
            {
                return new ObservableCollection<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            }
        }

        /// <summary>
        /// Follows the same steps, using SetPrecision or the plugin key "Precision". The setter
        /// does not check the range; the bound list offers 0 to 9.
        /// </summary>
        public int BevelPrecisionItem
        {
            get { return _bevelPrecisionItem; }
            set
            {

                if (_bevelPrecisionItem != value)
                {
                    _bevelPrecisionItem = value;
                    Notify("BevelPrecisionItem");
                    this.Document.PrepareDoAction();
                    if (_bevelModelSelectIndex < (int)BevelMode.CustomBevel)
                    {
                        Title3DTitle.SetPrecision(_bevelPrecisionItem);
                    }
                    else
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Precision", Convert.ToString(_bevelPrecisionItem), Keyframe);
                    }
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }

        /// <summary>
        /// Follows the same steps, using SetBevelExpand or the plugin key "Weight".
        /// </summary>
        public int BevelWeightValue
        {
            get { return _bevelWeightValue; }
            set
            {
                if (_bevelWeightValue != value)
                {
                    _bevelWeightValue = value;
                    Notify("BevelWeightValue");
                    this.Document.PrepareDoAction();
                    if (_bevelModelSelectIndex < (int)BevelMode.CustomBevel)
                    {
                        Title3DTitle.SetBevelExpand(_bevelWeightValue);
                    }
                    else
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Weight", Convert.ToString(_bevelWeightValue), Keyframe);
                    }
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }
        /// <summary>
        /// Holds the six built-in mode names, read from application resources on first access; a
        /// missing resource key yields a null entry. List position matches the index the mode
        /// setter casts to BevelMode. LoadBevelPluginData appends the custom-mode name to this same
        /// list.
        /// </summary>
        public ObservableCollection<string> BevelModesList
        {
            get
            {
                if (_bevelModesList == null)
                {
                    _bevelModesList = new ObservableCollection<string>()
                    {
                         System.Windows.Application.Current.Resources["Skin_NoneBevelMode_String"] as string,
                         System.Windows.Application.Current.Resources["Skin_FlatBevelMode_String"] as string,
                         System.Windows.Application.Current.Resources["Skin_RountBevelMode_String"] as string,
                         System.Windows.Application.Current.Resources["Skin_ChiseledBevelMode_String"] as string,
                         System.Windows.Application.Current.Resources["Skin_RoundChiseledBevelMode_String"] as string,
                         System.Windows.Application.Current.Resources["Skin_ChiseledRoundBevelMode_String"] as string
                    };
                }
                return _bevelModesList;
            }
        }

        /// <summary>
        /// Holds thirty entries, each the resource string followed by a number from 1 to 30. List
        /// position 0 stands for plugin value 1.
        /// </summary>
        public ObservableCollection<string> BevelCustomList
        {
            get
            {
                if (_bevelCustomList == null)
                {
                    _bevelCustomList = new ObservableCollection<string>();
                    for (int i = 1; i < 31; i++)
                    {
                        _bevelCustomList.Add((System.Windows.Application.Current.Resources["Skin_Custom_String"] as string) + i);
                    }
                }
                return _bevelCustomList;
            }
        }

        /// <summary>
        /// Used for the front profile in the custom mode only. The index is stored one lower than
        /// the plugin value, so index 4 is sent as "5". Unlike the numeric setters, it records no
        /// undo point. In built-in modes it only stores, notifies and raises the event.
        /// </summary>
        public int BevelFrontSelectedIndex
        {
            get { return _bevelFrontSelectedIndex; }
            set
            {
                if (_bevelFrontSelectedIndex != value)
                {
                    _bevelFrontSelectedIndex = value;
                    Notify("BevelFrontSelectedIndex");
                    if (_bevelModelSelectIndex >= (int)BevelMode.CustomBevel)
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Front", Convert.ToString(_bevelFrontSelectedIndex + 1), Keyframe);
                    }
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }

        /// <summary>
        /// Works like BevelFrontSelectedIndex for the back profile, under the plugin key "Back".
        /// </summary>
        public int BevelBackSelectedIndex
        {
            get { return _bevelBackSelectedIndex; }
            set
            {
                if (_bevelBackSelectedIndex != value)
                {
                    _bevelBackSelectedIndex = value;
                    Notify("BevelBackSelectedIndex");
                    if (_bevelModelSelectIndex >= (int)BevelMode.CustomBevel)
                    {
                        Title3DPlugin.SetPluginDataByUIDescription("Back", Convert.ToString(_bevelBackSelectedIndex + 1), Keyframe);
                    }
                    if (TitleAttributeChangedEvent != null)
                        TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, null));
                }
            }
        }
        /// <summary>
        /// Ignores events this instance raised itself. ChangedValue must unbox to a double, or the
        /// cast throws InvalidCastException. A negative keyframe such as -2.5 is clamped to 0
        /// before the reload.
        /// </summary>
        public void TitleAttributeChanged(object sender, TitleAttributeChangedEventArgs e)
        {
            if (sender != this)
            {
                Keyframe = (double)e.ChangedValue < 0 ? 0 : (double)e.ChangedValue;
                LoadBevelData(sender, e);
            }
        }

        /// <summary>
        /// Only tracks the playback position. NaN positions are skipped and negative ones become 0.
        /// No values are reloaded, so the new keyframe applies from the next plugin read or write.
        /// </summary>
        public void PreviewPlayerStatusChanged(object sender, PreviewPlayerStatusChangedEventArgs e)
        {
            if (sender != this)
            {
                if (!double.IsNaN(e.Position))
                {
                    Keyframe = e.Position < 0 ? 0 : e.Position;
                }
            }
        }

        /// <summary>
        /// Plugin events take the plugin path. Any other event, including the null passed when the
        /// title changes, reloads from the title.
        /// </summary>
        private void LoadBevelData(object sender, TitleAttributeChangedEventArgs e)
        {
            if (e is TitleBevelPluginChangedEventArgs)
            {
                LoadBevelPluginData(e as TitleBevelPluginChangedEventArgs, sender);
            }
            else
            {
                LoadGeneralBevelData(sender);
            }
        }

        /// <summary>
        /// Writes the backing fields directly, so no undo point, title write or event follows. The
        /// mode is reset to 0 and precision to 3 before reading. With no title those defaults stay,
        /// the other four values keep whatever they held, and only the mode notice is raised.
        /// </summary>
        private void LoadGeneralBevelData(object sender = null)
        {
            _bevelModelSelectIndex = 0;
            _bevelPrecisionItem = 3;
            if (Title3DTitle != null)
            {
                _bevelModelSelectIndex = (int)Title3DTitle.GetBevelMode();
                _bevelBorderValue = Title3DTitle.GetBevelSize();
                _bevelDepthValue = Title3DTitle.GetBevelDepth();
                _bevelExtrusionValue = Title3DTitle.GetExtrudeSize();
                _bevelWeightValue = Title3DTitle.GetBevelExpand();
                _bevelPrecisionItem = Title3DTitle.GetPrecision();
                Notify("BevelBorderValue");
                Notify("BevelDepthValue");
                Notify("BevelExtrusionValue");
                Notify("BevelWeightValue");
                Notify("BevelPrecisionItem");
            }
            Notify("BevelModelSelectIndex");
        }

        /// <summary>
        /// Switches the panel to the custom mode and adds the custom-mode name to BevelModesList
        /// once; the Contains check keeps repeated events from adding a second copy. When the event
        /// carries PluginData, every value is then read from the plugin's UI description at the
        /// plugin's keyframe.
        /// </summary>
        private void LoadBevelPluginData(TitleBevelPluginChangedEventArgs e, object sender = null)
        {
            TitlePluginChangedEventArgs pluginChangedEventArgs = e.TitlePluginChangedEventArgs;
            // For other plugin types the mode index is left as it was, but the custom-mode name is
            // still added.
            if (pluginChangedEventArgs.PluginType == TitlePluginType.Bevel)
                _bevelModelSelectIndex = (int)BevelMode.CustomBevel;
            if (!BevelModesList.Contains(System.Windows.Application.Current.Resources["Skin_CustomBevelBevelMode_String"] as string))
            {
                BevelModesList.Add(System.Windows.Application.Current.Resources["Skin_CustomBevelBevelMode_String"] as string);
                Notify("BevelModesList");
            }
            Notify("BevelModelSelectIndex");
            if (pluginChangedEventArgs.ChangedValue is AttributesData.PluginData)
            {
                AttributesData.PluginData pluginData = (AttributesData.PluginData)pluginChangedEventArgs.ChangedValue;
                _pluginDataPath = pluginData.dataPath;
                // Replaces the keyframe clamped in TitleAttributeChanged with the plugin's own
                // value, which is not clamped.
                Keyframe = pluginData.keyframe;
                // Must be assigned before the description is read, because that call goes through
                // this property.
                Title3DPlugin = pluginData.title3DPlugin;
                Title3DAdapter.Title3DPluginUIDataDescription uiDataDescription = Title3DPlugin.GetUIDataDescription(Keyframe);
                string extrusion = uiDataDescription.GetUIDataDescription("Extrusion");
                // Convert.ToInt32 turns a null string into 0 and throws FormatException on text
                // that is not an integer.
                _bevelExtrusionValue = Convert.ToInt32(extrusion);
                Notify("BevelExtrusionValue");
                string weight = uiDataDescription.GetUIDataDescription("Weight");
                _bevelWeightValue = Convert.ToInt32(weight);
                Notify("BevelWeightValue");
                string board = uiDataDescription.GetUIDataDescription("Board");
                _bevelBorderValue = Convert.ToInt32(board);
                Notify("BevelBorderValue");
                string depth = uiDataDescription.GetUIDataDescription("Depth");
                _bevelDepthValue = Convert.ToInt32(depth);
                Notify("BevelDepthValue");
                string precision = uiDataDescription.GetUIDataDescription("Precision");
                _bevelPrecisionItem = Convert.ToInt32(precision);
                Notify("BevelPrecisionItem");
                string front = uiDataDescription.GetUIDataDescription("Front");
                // Plugin profile numbers start at 1, so "1" becomes list index 0. A null
                // description gives 0 - 1, which is -1.
                _bevelFrontSelectedIndex = Convert.ToInt32(front) - 1;
                Notify("BevelFrontSelectedIndex");
                string back = uiDataDescription.GetUIDataDescription("Back");
                _bevelBackSelectedIndex = Convert.ToInt32(back) - 1;
                Notify("BevelBackSelectedIndex");
            }
        }
        
        /// <summary>
        /// Reads all six values through the getters and sends the full snapshot, whereas the
        /// setters' events carry null. It is called only after a change to a built-in mode.
        /// </summary>
        private void UpdateBevelData()
        {
            if (TitleAttributeChangedEvent != null)
                TitleAttributeChangedEvent(this, new TitleAttributeChangedEventArgs(TitleAttributeType.Bevel, new AttributesData.BevelAttributeData
                {
                    BevelBorderValue = BevelBorderValue,
                    BevelDepthValue = BevelDepthValue,
                    BevelExtrusionValue = BevelExtrusionValue,
                    BevelModelSelectIndex = BevelModelSelectIndex,
                    BevelPrecisionValue = BevelPrecisionItem,
                    BevelWeightValue = BevelWeightValue
                }));
        }
    }
}
