/*
 * Draws two unsigned 32-bit values as two rows of 14-pixel square boxes, one box per bit: set bits
 * are filled red in the first row and blue in the second, and clear bits are grey or left out.
 * Property setters store a setting and call Invalidate. OnPaint then places the box origin to the
 * right of the labels and asks GetData for both values shifted so the first shown bit sits at bit
 * 31. DrawData walks each row from that bit downward. A track bar and the Offset property slide
 * one row against the other by whole boxes, and the layout steps are virtual so a subclass can
 * redraw rows differently.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BitView.Controls
{
    public class BitViewVisualizerControl : UserControl
    {
        protected const uint DEFAULT_DATA = 0x0;
        protected const int DEFAULT_OFFSET = 0;
        protected const bool DEFAULT_TRUNCATED = false;
        protected const bool DEFAULT_HIDE_INACTIVE_BITS = false;
        protected const string DEFAULT_TEXT1 = "Text1";
        protected const string DEFAULT_TEXT2 = "Text2";
        /// <summary>
        /// Width of a uint and upper limit for MaxSize; GetData measures padding against it.
        /// </summary>
        protected const int MAX_BITS = 32;
        /// <summary>
        /// Together with HIGH_RANGE_OFFSET this bounds Offset and matches the track bar's range, so
        /// both sources of offset agree.
        /// </summary>
        protected const int LOW_RANGE_OFFSET = -3;
        protected const int HIGH_RANGE_OFFSET = 3;
        protected const bool DEFAULT_HIDE_OFFSET_SLIDE_BAR = false;
        protected const BitView.Core.DataBitType DEFAULT_DATA_BIT_TYPE = 
            BitView.Core.DataBitType.DataBitType8;

        private System.ComponentModel.IContainer components = null;
        private Label lblText1;
        private Label lblText2;
        protected TrackBar trackBar;

        protected Color borderColor;
        /// <summary>
        /// Colors built with an alpha below 255 are drawn partly transparent.
        /// </summary>
        protected Color blue, red, grey;
        /// <summary>
        /// Only the 14x14 size is fixed; the location is recomputed on every paint by
        /// UpdateBoxTemplate.
        /// </summary>
        protected Rectangle boxTemplate;
        /// <summary>
        /// Raw values as set; they are narrowed to dataBitType only when DataBitType changes, and
        /// bits above the window are otherwise dropped by GetData's shift.
        /// </summary>
        protected uint data1, data2;
        protected int offset;
        protected int maxSize;
        protected string text1, text2;
        protected bool truncatePattern;
        protected bool hideInactiveBits;
        protected bool hideOffsetSlideBar;
        protected BitView.Core.DataBitType dataBitType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText1 = new Label();
            this.lblText2 = new Label();
            this.trackBar = new TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();

            // lblText1
            this.lblText1.AutoSize = true;
            this.lblText1.Location = new System.Drawing.Point(3, 9);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(34, 13);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = DEFAULT_TEXT1;

            // lblText2
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(3, 22);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(34, 13);
            this.lblText2.TabIndex = 1;
            this.lblText2.Text = DEFAULT_TEXT2;

            // trackBar
            this.trackBar.Dock = DockStyle.Right;
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(535, 0);
            this.trackBar.Maximum = 3;
            this.trackBar.Minimum = -3;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(54, 48);
            this.trackBar.TabIndex = 2;
            this.trackBar.TickStyle = TickStyle.Both;
            this.trackBar.Scroll += new EventHandler(this.trackBar_Scroll);
            
            // BitViewVisualizerControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.lblText1);
            this.Name = "BitViewVisualizerControl";
            this.Size = new System.Drawing.Size(589, 48);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public BitViewVisualizerControl()
        {
            InitializeComponent();
            InitializeFields();
        }

        private void InitializeFields()
        {
            // Color.FromArgb takes alpha first, so these three are translucent and borderColor is
            // opaque.
            blue = Color.FromArgb(200, 100, 100, 255);
            red = Color.FromArgb(200, 255, 100, 100);
            grey = Color.FromArgb(120, 200, 200, 200);
            borderColor = Color.FromArgb(80, 100, 140);
            boxTemplate = new Rectangle(0, 0, 14, 14);
            // Set on the field so no truncation or repaint runs during construction.
            dataBitType = BitView.Core.DataBitType.DataBitType8;
            data1 = DEFAULT_DATA;
            data2 = DEFAULT_DATA;
            offset = DEFAULT_OFFSET;
            // Assigned through the properties so the labels receive the text as well.
            this.Text1 = DEFAULT_TEXT1;
            this.Text2 = DEFAULT_TEXT2;
            this.MaxSize = MAX_BITS;
            this.TruncatePattern = DEFAULT_TRUNCATED;
            this.HideInactiveBits = DEFAULT_HIDE_INACTIVE_BITS;

            // Re-applied from the constants so the track bar range always equals the range Offset
            // accepts.
            trackBar.Minimum = LOW_RANGE_OFFSET;
            trackBar.Maximum = HIGH_RANGE_OFFSET;
            trackBar.Value = DEFAULT_OFFSET;
        }

        #region Custom Properties
        [Category("Custom Properties")]
        [Description("Offset between data1 and data2. Range -3 to +3")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_OFFSET)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Offset
        {
            get
            {
                return offset;
            }
            set
            {
                // Values outside -3..3 are ignored without error; the check also keeps
                // trackBar.Value from throwing ArgumentOutOfRangeException.
                if( value >= LOW_RANGE_OFFSET && value <= HIGH_RANGE_OFFSET )
                {
                    trackBar.Value = value;
                    this.offset = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom Properties")]
        [Description("Max number of boxes. Range 1-32.")]
        [Browsable(true)]
        [DefaultValue(MAX_BITS)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int MaxSize
        {
            get
            {
                return maxSize;
            }
            set
            {
                // Out-of-range values are ignored and the previous size is kept.
                if (value >= 1 && value <= MAX_BITS)
                {
                    this.maxSize = value;
                    Invalidate();
                }
            }
        }

        [Category("Custom Properties")]
        [Description("Data bit type.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_DATA_BIT_TYPE)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public BitView.Core.DataBitType DataBitType
        {
            get
            {
                return dataBitType;
            }
            set
            {
                // The type is stored first and is kept even if the truncation below throws. Such
                // exceptions are discarded and the control still repaints.
                this.dataBitType = value;
                try
                {
                    // Clears bits above the new width, e.g. 0x1FF narrowed to 8 bits becomes 0xFF.
                    data1 = BitView.Core.BitLibUInt32.Truncate(this.data1, value);
                    data2 = BitView.Core.BitLibUInt32.Truncate(this.data2, value);
                }
                catch (Exception) { }
                Invalidate();
            }
        }

        [Category("Custom Properties")]
        [Description("Integer value, range 0-MAX UInt32.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_DATA)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public uint Data1
        {
            get
            {
                return data1;
            }
            set
            {
                // Stored unmasked; with an 8-bit type, 0x1FF shifted left by 24 in GetData becomes
                // 0xFF000000, so bit 8 is not shown.
                this.data1 = value;
                Invalidate();
            }
        }

        [Category("Custom Properties")]
        [Description("Integer value, range 0-MAX UInt32.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_DATA)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public uint Data2
        {
            get
            {
                return this.data2;
            }
            set
            {
                this.data2 = value;
                Invalidate();
            }
        }

        [Category("Custom Properties")]
        [Description("Text label")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_TEXT1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Text1
        {
            get
            {
                return this.text1;
            }
            set
            {
                this.text1 = value;
                // The label auto-sizes, so longer text moves its right edge and the boxes move
                // with it on the next paint.
                this.lblText1.Text = text1;
                Invalidate();
            }
        }

        [Category("Custom Properties")]
        [Description("Text label")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_TEXT2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Text2
        {
            get
            {
                return text2;
            }
            set
            {
                this.text2 = value;
                this.lblText2.Text = text2;
                Invalidate();
            }
        }

        [Category("Custom Properties")]
        [Description("The displayed pattern will be minimized/truncated, omitting padding blanks.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_TRUNCATED)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool TruncatePattern
        {
            get
            {
                return truncatePattern;
            }
            set
            {
                this.truncatePattern = value;
                Invalidate();
            }
        }

        [Category("Custom Properties")]
        [Description("Prevents zero set bits from being displayed.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_HIDE_INACTIVE_BITS)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HideInactiveBits
        {
            get
            {
                return hideInactiveBits;
            }
            set
            {
                this.hideInactiveBits = value;
                Invalidate();
            }
        }
        
        [Category("Custom Properties")]
        [Description("Hides the offset slide bar.")]
        [Browsable(true)]
        [DefaultValue(DEFAULT_HIDE_OFFSET_SLIDE_BAR)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HideOffsetSlideBar
        {
            get
            {
                // The setting is kept apart from trackBar.Visible, which also reads false while the
                // whole control is hidden.
                return hideOffsetSlideBar;
            }
            set
            {
                this.hideOffsetSlideBar = value;
                // Hiding the track bar does not reset offset, so a row may stay shifted with no
                // slider to change it.
                trackBar.Visible = !value;
                Invalidate();
            }
        }
        #endregion

        private void BitViewVisualizerControl_Load(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void BitViewVisualizerControl_SizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void AdjustFirstLocationForCtrlPropertyOffset(ref Point p)
        {
            // A positive offset moves only the first row right by that many boxes.
            if (offset > 0)
            {
                p.Offset(offset * boxTemplate.Width, 0);
            }
        }

        private void AdjustSecondLocationForCtrlPropertyOffset(ref Point p)
        {
            // A negative offset moves only the second row right, e.g. offset -2 with 14-pixel
            // boxes moves it 28 pixels.
            if (offset < 0)
            {
                p.Offset(-(offset * boxTemplate.Width), 0);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Starting every disposable at null lets the finally block dispose only what was
            // actually created.
            Graphics g = null;
            Pen border = null;
            // These local brushes share names with the Color fields, so this.red and the others
            // below refer to the fields.
            SolidBrush red = null;
            SolidBrush blue = null;
            SolidBrush grey = null;
            UpdateBoxTemplate();

            try
            {
                g = e.Graphics;
                border = new Pen(borderColor);
                red = new SolidBrush(this.red);
                blue = new SolidBrush(this.blue);

                if (this.HideInactiveBits == false)
                {
                    // When inactive bits are hidden, grey stays null; DrawData skips a null brush,
                    // so clear bits leave blank gaps.
                    grey = new SolidBrush(this.grey);
                }

                g.SmoothingMode = SmoothingMode.AntiAlias;

                uint data1;
                uint data2;
                int size;

                // Both rows get the same size and shift, so their bits line up column by column
                // apart from the offset.
                GetData(out data1, out data2, out size);

                Point startingPoint = this.boxTemplate.Location;
                AdjustFirstLocationForCtrlPropertyOffset(ref startingPoint);
                DrawData(g, border, red, grey, data1, startingPoint, size);

                startingPoint = this.boxTemplate.Location;
                // The second row sits one box height below the first.
                startingPoint.Offset(0, this.boxTemplate.Height);
                AdjustSecondLocationForCtrlPropertyOffset(ref startingPoint);
                DrawData(g, border, blue, grey, data2, startingPoint, size);
            }
            finally
            {
                if (border != null) border.Dispose();
                if (red != null) red.Dispose();
                if (blue != null) blue.Dispose();
                if (grey != null) grey.Dispose();

                // Placed in finally so handlers of the Paint event still run even if drawing
                // throws.
                base.OnPaint(e);
            }
        }

        protected virtual void UpdateBoxTemplate()
        {
            // Boxes start 5 pixels right of whichever label is wider, so they never cover label
            // text.
            boxTemplate.X = Math.Max(lblText1.Right, lblText2.Right) + 5;
            boxTemplate.Y = lblText1.Top;
        }

        protected virtual void GetData( out uint data1, out uint data2, out int size )
        {
            // Bit count of the current data type, taken from the enum through
            // EnumUtils.GetIntValue.
            int dataBitSize = AttributeUtils.EnumUtils.GetIntValue<BitView.Core.DataBitType>(this.dataBitType);

            data1 = this.data1;
            data2 = this.data2;
            // MaxSize can cap the row below the type width, dropping the lowest bits from view.
            size = Math.Min( dataBitSize, this.MaxSize);

            // An 8-bit type gives 24 padding bits, so the shift moves bit 7 up to bit 31.
            int numberOfZeroPaddingBits = MAX_BITS - dataBitSize;

            if (this.truncatePattern)
            {
                // Width and padding come from data1 | data2, so both rows are cut to the same
                // span. For data1 0x05 and data2 0x02 the OR is 0x07, giving size 3 and padding
                // 29, and the rows show 101 and 010. When both are zero, size is 0 and no boxes
                // are drawn.
                size = Core.BitLibUInt32.GetDataPatternWidth(data1 | data2);
                numberOfZeroPaddingBits = Core.BitLibUInt32.GetIndexOfFirstBit(data1 | data2, MAX_BITS);
            }

            // After the shift the first bit to show is bit 31, which is where DrawData's mask
            // starts.
            data1 = data1 << numberOfZeroPaddingBits;
            data2 = data2 << numberOfZeroPaddingBits;
        }

        protected virtual void DrawData(Graphics g, Pen outline, Brush activeBoxFiller, Brush deactiveBoxFiller, uint data, Point startingPoint, int size)
        {
            Rectangle box = new Rectangle(startingPoint, this.boxTemplate.Size);
            // The mask starts at bit 31 and moves one bit right per box, so boxes run from most to
            // least significant.
            uint mask = 0x80000000;

            for (int i = 0; i < size; i++)
            {
                Brush brush = (mask & data) == 0 ? deactiveBoxFiller : activeBoxFiller;

                // A null brush means clear bits are hidden, so no box or border is drawn for them.
                if (brush != null)
                {
                    DrawBox(g, outline, brush, box);
                }
                // Boxes touch edge to edge; each new box starts one width to the right.
                box.X += box.Width;
                mask >>= 1;
            }
        }

        private void DrawBox( Graphics g, Pen outline, Brush filler, Rectangle box)
        {
            g.DrawRectangle(outline, box);
            g.FillRectangle(filler, box);
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // Written to the field directly, since the track bar cannot leave the range that the
            // Offset setter checks.
            this.offset = trackBar.Value;
            Invalidate();
        }
    }
}
