using SeisControl.Slider;
using System.Drawing;
using System.Windows.Forms;

namespace SeisControl.ToolStripEx
{
    /// <summary>
    /// A ToolStrip item that hosts a ColorSlider.
    /// </summary>
    public class ToolStripSliderItem : ToolStripControlHost
    {
        public ToolStripSliderItem()
            : base(new ColorSlider())
        {
            Slider.ValueChanged += (sender, e) => ValueChanged?.Invoke(this, e);
        }

        public event SliderValueChangedEvent ValueChanged;

        public ColorSlider Slider { get { return (ColorSlider)Control; } }

        public int Min { get { return Slider.Min; } set { Slider.Min = value; } }
        public int Max { get { return Slider.Max; } set { Slider.Max = value; } }
        public int Value { get { return Slider.Value; } set { Slider.Value = value; } }
        public int Increment { get { return Slider.Increment; } set { Slider.Increment = value; } }
        public int ThumbSize { get { return Slider.ThumbSize; } set { Slider.ThumbSize = value; } }
        public Color ElapsedInnerColor { get { return Slider.ElapsedInnerColor; } set { Slider.ElapsedInnerColor = value; } }
        public Color ElapsedOuterColor { get { return Slider.ElapsedOuterColor; } set { Slider.ElapsedOuterColor = value; } }
        public Color ThumbInnerColor { get { return Slider.ThumbInnerColor; } set { Slider.ThumbInnerColor = value; } }
        public Color ThumbOuterColor { get { return Slider.ThumbOuterColor; } set { Slider.ThumbOuterColor = value; } }
    }
}
