/*
 * Wraps a DevExpress chart constant line with the options kept for it: its value, a MAGNET_TYPE of
 * close, open, high or low, where the price text sits and whether it shows, and the color,
 * thickness and dash style. The class is serializable, but the live chart line is left out. The
 * constructor applies the style to the given line, and selected turns the line red and back.
 */
using DevExpress.XtraCharts;
using renrirel.Module;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace renrirel.Model
{
    [Serializable]
    public class MODEL_ConstantLine
    {
        public enum MAGNET_TYPE
        {
            [Description("종가(C)")]
            CLOSE = 0,
            [Description("시가(O)")]
            OPEN = 1,
            [Description("고가(H)")]
            HIGH = 2,
            [Description("저가(L)")]
            LOW = 3,
        }

        /// <summary>
        /// Builds a lookup from each MAGNET_TYPE's description text to the value. ToDictionary
        /// throws if two values ever share a description.
        /// </summary>
        public static Dictionary<string, MAGNET_TYPE> magnetTypeToDictionary()
        {
            return Enum.GetValues(typeof(MAGNET_TYPE))
                .Cast<MAGNET_TYPE>()
                .ToDictionary(x => Enumerations.GetEnumDescription(x), x => x); ;
        }

        public object currentValue = 0d;
        //텍스트 이동범위제한
        public bool magnet = false;
        public MAGNET_TYPE magnetType = MAGNET_TYPE.CLOSE;

        //가격선표시위치
        public bool valueTextLocationTop = true;
        public bool valueTextLocationLeft = true;
        //가격선표시여부
        public bool valueTextShowing = true;
        public bool valuePercentTextShowing = false;
        //라인옵션
        public Color color = System.Drawing.Color.FromArgb(128, 0, 128);
        /// <summary>
        /// Holds the color to restore when selection ends; Color.Empty means nothing is saved.
        /// </summary>
        Color saveColor = Color.Empty;

        private bool _selected = false;
        public bool selected {
            get { return _selected; }
            // Selecting stores the color field and paints the line red. Deselecting restores that
            // color only if one was stored, so deselecting twice leaves the line alone.
            // constantLine must be set first.
            set
            {
                if (value)
                {
                    saveColor = color;
                    constantLine.Color = Color.Red;
                }
                else
                {
                    if (saveColor != Color.Empty)
                    {
                        constantLine.Color = saveColor;
                        saveColor = Color.Empty;
                    }
                    
                }
                _selected = value;
            }
        }
        public int thickness = 1;
        public DevExpress.XtraCharts.DashStyle dashType = DevExpress.XtraCharts.DashStyle.Solid;

        /// <summary>
        /// Not serialized, so a deserialized instance has no line until one is assigned.
        /// </summary>
        [NonSerialized]
        public DevExpress.XtraCharts.ConstantLine constantLine = null;
        public bool isAxisY = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime ts = new DateTime();

        public DateTime makeTime { get => ts; set => ts = value; }

        /// <summary>
        /// Field initializers run before this body, so the line gets purple, thickness 1 and a
        /// solid dash style, and its current axis value is copied.
        /// </summary>
        public MODEL_ConstantLine(DevExpress.XtraCharts.ConstantLine constantLine, bool isAxisY)
        {
            currentValue = constantLine.AxisValue;
            constantLine.Color = color;
            constantLine.Title.TextColor = color;
            constantLine.LineStyle.Thickness = thickness;
            constantLine.LineStyle.DashStyle = dashType;
            this.constantLine = constantLine;
            this.isAxisY = isAxisY;
            makeTime = DateTime.Now;
        }
    }


}
