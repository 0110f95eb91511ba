/*
 * Pairs a DevExpress TextAnnotation on the chart with the serializable text and colors behind it,
 * and handles selection highlighting. The style, text, selection state and creation time are
 * serialized, but the live annotation is not, so after loading it is null until reassigned.
 */
using System;

using System.Diagnostics;
using System.Drawing;


namespace renrirel.Model
{
    [Serializable]
    public class MODEL_TextAnnotation
    {
        [NonSerialized]
        public DevExpress.XtraCharts.TextAnnotation annotation;

        Color saveColor = Color.Empty;
        public bool isBackColor = true;
        public Color backColor = Color.White;
        public Color foreColor = Color.Black;
        public Font font;

        public string text = string.Empty;

        bool _selected = false;
        /// <summary>
        /// Selecting saves backColor and paints the annotation orange. Deselecting restores that
        /// saved color, or Color.Empty when isBackColor is false. With no annotation, the setter
        /// returns early and leaves the flag unchanged.
        /// </summary>
        public bool selected
        {
            get { return _selected; }
            set
            {
                if (annotation == null) return;

                if (value == true)
                {
                    saveColor = backColor;
                    annotation.BackColor = Color.Orange;
                }
                else
                {
                    if (saveColor != Color.Empty)
                    {
                        annotation.BackColor = isBackColor ? saveColor : Color.Empty;
                        saveColor = Color.Empty;
                    }
                }

                _selected = value;
            }
        }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime tu = new DateTime();
		public DateTime makeTime { get { return tu; } set { tu = value; } }

        public MODEL_TextAnnotation(DevExpress.XtraCharts.TextAnnotation annotation)
        {
            this.annotation = annotation;
            makeTime = DateTime.Now;
        }

    }
}
