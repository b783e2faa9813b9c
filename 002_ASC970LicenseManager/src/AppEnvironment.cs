/*
 * Declares three mutable data holders for window placement, general system options and alarm
 * settings. Each property is a plain get/set over a private field, except Culture, which is an
 * auto-property. Nothing here validates, converts or persists values, so range checks and defaults
 * are left to the code that fills them.
 */
using System.Windows;
using ASC970LicenseManager.Properties;

namespace ASC970LicenseManager
{
    /// <summary>
    /// Left and Top are int while Width and Height are double, so a caller copying in a fractional
    /// position must round or truncate it first.
    /// </summary>
    public class ControllerDisp
    {
        private int _Left;
        public int Left
        {
            get { return this._Left; }
            set { this._Left = value; }
        }

        private int _Top;
        public int Top
        {
            get { return this._Top; }
            set { this._Top = value; }
        }

        private double _Width;
        public double Width
        {
            get { return this._Width; }
            set { this._Width = value; }
        }

        private double _Height;
        public double Height
        {
            get { return this._Height; }
            set { this._Height = value; }
        }
    }

    /// <summary>
    /// Every integer option starts at 0 on a new instance while Culture starts as null, so readers
    /// must handle an unset culture.
    /// </summary>
    public class ASM970SystemData
    {
        private int _DayFormat;
        public int DayFormat
        {
            get {return this._DayFormat;}
            set {this._DayFormat = value;}
        }

        private int _TimeFormat;
        public int TimeFormat
        {
            get { return this._TimeFormat; }
            set { this._TimeFormat = value; }
        }

        private int _Language;
        public int Language
        {
            get { return this._Language; }
            set { this._Language = value; }
        }

        public string Culture { get; set; }

        private int _Monitor;
        public int Monitor
        {
            get { return this._Monitor; }
            set { this._Monitor = value; }
        }

        private int _Download;
        public int Download
        {
            get { return this._Download; }
            set { this._Download = value; }
        }

        private int _MonitorTree;
        public int MonitorTree
        {
            get { return this._MonitorTree; }
            set { this._MonitorTree = value; }
        }

        private int _CameraTree;
        public int CameraTree
        {
            get { return this._CameraTree; }
            set { this._CameraTree = value; }
        }
 }

    /// <summary>
    /// The setters accept any int, including negatives; BuzzerTime, for example, is stored exactly
    /// as given with no unit or range check.
    /// </summary>
    public class AlarmSettingData
    {
        private int _BuzzerMode;
        public int BuzzerMode
        {
            get {return this._BuzzerMode;}
            set {this._BuzzerMode = value;}
        }

        private int _BuzzerTime;
        public int BuzzerTime
        {
            get { return this._BuzzerTime; }
            set { this._BuzzerTime = value; }
        }

        private int _Map;
        public int Map
        {
            get { return this._Map; }
            set { this._Map = value; }
        }
    }
}
