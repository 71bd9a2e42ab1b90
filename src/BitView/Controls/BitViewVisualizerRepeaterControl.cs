/*
 * Variant of the bit visualizer that repeats one frame of FrameSize boxes along each row instead
 * of drawing a single run. It overrides only DrawData, reusing the base class's painting, data
 * alignment, colors and offset handling, and calls the base DrawData once per frame.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BitView.Controls
{
    public class BitViewVisualizerRepeaterControl : BitViewVisualizerControl
    {
        protected const int DEFAULT_FRAME_SIZE = 8;
        protected const int DEFAULT_REPEATS = 4;
        protected int frameSize;

        #region Public Properties

        public BitViewVisualizerRepeaterControl()
            :base()
        {
            frameSize = DEFAULT_FRAME_SIZE;
        }
        #region Custom Properties
        [Category("Custom Properties")]
        [Description("The size of each frame that should be repeated.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_FRAME_SIZE)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int FrameSize
        {
            get { return frameSize; }
            set
            {
                // Values outside 1..32 are ignored and the old frame size is kept.
                if( value >= 1 && value <= MAX_BITS )
                {
                    frameSize = value;
                    this.Invalidate();
                }
            }
        }
        #endregion
        #endregion

        protected override void DrawData(Graphics g, Pen outline, Brush activeBoxFiller, Brush deactiveBoxFiller, uint data, Point startingPoint, int size)
        {
            // The size passed in from GetData is replaced, and frames are drawn until MaxSize is
            // covered, e.g. MaxSize 32 and FrameSize 8 give four frames. Every frame gets the same
            // data, so each one repeats the same top FrameSize bits.
            for (int s = 0; s < this.MaxSize; s += this.FrameSize)
            {
                size = FrameSize;
                base.DrawData(g, outline, activeBoxFiller, deactiveBoxFiller, data, startingPoint, size);
                // The next frame starts right after the previous frame's last box.
                startingPoint.Offset(boxTemplate.Width * size, 0);
            }
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // BitViewVisualizerRepeaterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Data1 = (uint)7;
            this.Data2 = (uint)7;
            this.DataBitType = BitView.Core.DataBitType.DataBitType32;
            this.Name = "BitViewVisualizerRepeaterControl";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
