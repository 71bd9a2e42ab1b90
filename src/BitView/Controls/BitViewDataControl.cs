/*
 * Shows one 64-bit value as hexadecimal, decimal and binary text boxes plus a grouped binary
 * label, all bound through WinForms Binding objects to the Data property of a single
 * DataStorageInt64. The constructor builds the designer controls first, then the storage and the
 * four IDataBindingAdapter converters, and only then the bindings, which need both. Each binding's
 * Format and Parse events go through an adapter that converts between the long and its text form.
 * Typing in a box pushes the parsed value to the storage at once, and a change to the storage's
 * DataBitType resets the boxes' MaxLength.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BitView.Core;
using BitView.Core.DataBindingAdapters;

namespace BitView.Controls
{
    public class BitViewDataControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpFrame;
        private TextBox txtBin;
        private Label lblHex;
        private TextBox txtDec;
        private TextBox txtHex;
        private Label lblBin;
        private Label lblDec;

        /// <summary>
        /// Single store shared by all four bindings; Value and Data both read from this object and
        /// keep no copy of their own.
        /// </summary>
        private BitView.Core.DataStorageInt64 data;
        private Label lblEasyToReadBits;
        /// <summary>
        /// Created in FieldInitilaizations and used only to hook Format and Parse on the bindings
        /// in SetEventHandlers.
        /// </summary>
        private IDataBindingAdapter binAdapter;
        private IDataBindingAdapter hexAdapter;
        private IDataBindingAdapter decAdapter;
        private IDataBindingAdapter easyToReadBinAdapter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.grpFrame = new System.Windows.Forms.GroupBox();
            this.txtBin = new System.Windows.Forms.TextBox();
            this.lblHex = new System.Windows.Forms.Label();
            this.txtDec = new System.Windows.Forms.TextBox();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.lblBin = new System.Windows.Forms.Label();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblEasyToReadBits = new System.Windows.Forms.Label();
            this.grpFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFrame
            // 
            this.grpFrame.BackColor = System.Drawing.SystemColors.Control;
            this.grpFrame.Controls.Add(this.txtBin);
            this.grpFrame.Controls.Add(this.lblHex);
            this.grpFrame.Controls.Add(this.txtDec);
            this.grpFrame.Controls.Add(this.txtHex);
            this.grpFrame.Controls.Add(this.lblBin);
            this.grpFrame.Controls.Add(this.lblDec);
            this.grpFrame.Controls.Add(this.lblEasyToReadBits);
            this.grpFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFrame.Location = new System.Drawing.Point(0, 0);
            this.grpFrame.MinimumSize = new System.Drawing.Size(200, 141);
            this.grpFrame.Name = "grpFrame";
            this.grpFrame.Size = new System.Drawing.Size(201, 141);
            this.grpFrame.TabIndex = 0;
            this.grpFrame.TabStop = false;
            // 
            // txtBin
            // 
            this.txtBin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBin.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBin.Location = new System.Drawing.Point(44, 71);
            this.txtBin.MaxLength = 48;
            this.txtBin.Name = "txtBin";
            this.txtBin.Size = new System.Drawing.Size(151, 22);
            this.txtBin.TabIndex = 13;
            this.txtBin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBin.TextChanged += new System.EventHandler(this.txtBin_TextChanged);
            // 
            // lblHex
            // 
            this.lblHex.AutoSize = true;
            this.lblHex.Location = new System.Drawing.Point(9, 22);
            this.lblHex.Name = "lblHex";
            this.lblHex.Size = new System.Drawing.Size(29, 13);
            this.lblHex.TabIndex = 8;
            this.lblHex.Text = "Hex:";
            // 
            // txtDec
            // 
            this.txtDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDec.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDec.Location = new System.Drawing.Point(44, 45);
            this.txtDec.MaxLength = 15;
            this.txtDec.Name = "txtDec";
            this.txtDec.Size = new System.Drawing.Size(151, 22);
            this.txtDec.TabIndex = 12;
            this.txtDec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDec.TextChanged += new System.EventHandler(this.txtDec_TextChanged);
            // 
            // txtHex
            // 
            this.txtHex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHex.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHex.Location = new System.Drawing.Point(44, 19);
            this.txtHex.MaxLength = 12;
            this.txtHex.Name = "txtHex";
            this.txtHex.Size = new System.Drawing.Size(151, 22);
            this.txtHex.TabIndex = 11;
            this.txtHex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHex.TextChanged += new System.EventHandler(this.txtHex_TextChanged);
            // 
            // lblBin
            // 
            this.lblBin.AutoSize = true;
            this.lblBin.Location = new System.Drawing.Point(13, 74);
            this.lblBin.Name = "lblBin";
            this.lblBin.Size = new System.Drawing.Size(25, 13);
            this.lblBin.TabIndex = 10;
            this.lblBin.Text = "Bin:";
            // 
            // lblDec
            // 
            this.lblDec.AutoSize = true;
            this.lblDec.Location = new System.Drawing.Point(8, 48);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(30, 13);
            this.lblDec.TabIndex = 9;
            this.lblDec.Text = "Dec:";
            // 
            // lblEasyToReadBits
            // 
            this.lblEasyToReadBits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEasyToReadBits.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEasyToReadBits.Location = new System.Drawing.Point(43, 92);
            this.lblEasyToReadBits.Name = "lblEasyToReadBits";
            this.lblEasyToReadBits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEasyToReadBits.Size = new System.Drawing.Size(152, 36);
            this.lblEasyToReadBits.TabIndex = 15;
            this.lblEasyToReadBits.Text = "1111 1111 1111 1111 1111 1111 1111 1111";
            this.lblEasyToReadBits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BitViewDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grpFrame);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(201, 128);
            this.Name = "BitViewDataControl";
            this.Size = new System.Drawing.Size(201, 128);
            this.grpFrame.ResumeLayout(false);
            this.grpFrame.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public BitViewDataControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent and before SetEventHandlers, which passes data
            // and the adapters into the bindings; with the order swapped, those fields would still
            // be null.
            FieldInitilaizations();
            SetEventHandlers();
        }

        #region Public Properties
        
        /// <summary>
        /// Designer-visible view of data.Data, so setting it from the designer or from code writes
        /// straight into the shared storage.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Values"), DefaultValue(0), Browsable(true), Description("Component's default value")]
        public long Value
        {
            get
            {
                return data.Data;
            }
            set
            {
                data.Data = value;
            }
        }

        /// <summary>
        /// Hands out the storage itself so callers can reach more than the value, such as its
        /// DataBitType; it is hidden from serialization, so only Value is persisted.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BitView.Core.IDataStorage<long> Data
        {
            get { return data; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public override string Text
        {
            // The caption is kept on the group box, so Text shows as the frame title rather than
            // on the UserControl.
            get { return grpFrame.Text; }
            set { grpFrame.Text = value; }
        }

        public override Color BackColor
        {
            // Redirected to the group box, which fills the control.
            get { return grpFrame.BackColor; }
            set { grpFrame.BackColor = value; }
        }
        #endregion

        private void FieldInitilaizations()
        {
            data = new DataStorageInt64();
            binAdapter = new BinaryDataBindingAdapter();
            hexAdapter = new HexDataBindingAdapter();
            decAdapter = new DecimalDataBindingAdapter();
            easyToReadBinAdapter = new EasyToReadBinaryDataBindingAdapter();
        }

        private void SetEventHandlers()
        {
            // Every binding ties a control's Text to data.Data; Format turns the long into display
            // text and Parse turns edited text back into a long.
            Binding hexBinding = new Binding("Text", data, "Data");
            hexBinding.Format += new ConvertEventHandler(hexAdapter.Format);
            hexBinding.Parse += new ConvertEventHandler(hexAdapter.Parse);
            this.txtHex.DataBindings.Add(hexBinding);

            Binding decBinding = new Binding("Text", data, "Data");
            decBinding.Format += new ConvertEventHandler(decAdapter.Format);
            decBinding.Parse += new ConvertEventHandler(decAdapter.Parse);
            this.txtDec.DataBindings.Add(decBinding);

            Binding binBinding = new Binding("Text", data, "Data");
            binBinding.Format += new ConvertEventHandler(binAdapter.Format);
            binBinding.Parse += new ConvertEventHandler(binAdapter.Parse);
            this.txtBin.DataBindings.Add(binBinding);

            Binding easyToReadBinBinding = new Binding("Text", data, "Data");
            easyToReadBinBinding.Format += new ConvertEventHandler(easyToReadBinAdapter.Format);
            easyToReadBinBinding.Parse += new ConvertEventHandler(easyToReadBinAdapter.Parse);
            // The label has no TextChanged handler, so nothing here pushes its text back into the
            // storage.
            this.lblEasyToReadBits.DataBindings.Add(easyToReadBinBinding);

            this.data.PropertyChanged += new PropertyChangedEventHandler(DataOnPropertyChanged);
        }

        private void DataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a DataBitType change is handled; every other property name falls through to the
            // empty default.
            switch (e.PropertyName)
            {
                default:
                    break;
                case "DataBitType":
                    SetupTextField(data.DataBitType);
                    break;
            }
        }

        private void txtHex_TextChanged(object sender, EventArgs e)
        {
            // WriteValue runs Parse and stores the result on every keystroke instead of waiting
            // for the binding's default update on validation.
            txtHex.DataBindings["Text"].WriteValue();
        }

        private void txtDec_TextChanged(object sender, EventArgs e)
        {
            txtDec.DataBindings["Text"].WriteValue();
        }

        private void txtBin_TextChanged(object sender, EventArgs e)
        {
            txtBin.DataBindings["Text"].WriteValue();
        }

        /// <summary>
        /// Sizes each box to the widest text of the bit width, e.g. 8 bits gives 2 hex digits, 3
        /// decimal digits (up to 255) and 8 binary digits. Until the first DataBitType change the
        /// designer limits of 12, 15 and 48 stay in place. Any value not listed throws
        /// BitViewBitTypeException out of the PropertyChanged handler.
        /// </summary>
        private void SetupTextField( DataBitType bitType )
        {
            switch( bitType)
            {
                case DataBitType.DataBitType8:
                    txtHex.MaxLength = 2;
                    txtDec.MaxLength = 3;
                    txtBin.MaxLength = 8;
                    break;

                case DataBitType.DataBitType16:
                    txtHex.MaxLength = 4;
                    txtDec.MaxLength = 5;
                    txtBin.MaxLength = 16;
                    break;
                   
                case DataBitType.DataBitType32:
                    txtHex.MaxLength = 8;
                    txtDec.MaxLength = 11;
                    txtBin.MaxLength = 32;
                    break;
                    
                default:
                    throw new BitViewBitTypeException("Invalid BitType");
            }
        }
    }
}
