/*
 * Provides a settings form, derived from BasePluginForm, that edits helmet-detection parameters
 * and the path of an XML configuration file. Each public property reads its control directly, and
 * every setter hands the write to SafeAction from the base form. The Browse button opens a file
 * dialog and stores the chosen path through ConfigFile. InitializeComponent builds two tables
 * inside a group box and places it on the inherited tabPage2.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DetectorExt.GUI
{
	public class HelmetForm : BasePluginForm
	{
		private IContainer components;

		private GroupBox groupBox1;

		private Button btnChooseFile;

		private TextBox tbFileName;

		private OpenFileDialog ofdHelmet;

		private TableLayoutPanel tableLayoutPanel2;

		private NumericUpDown numPredictionLearningRate;

		private NumericUpDown numMinArea;

		private NumericUpDown numMedianBlurRate;

		private NumericUpDown numLearningRate;

		private Label label1;

		private Label lblPredictionIterations;

		private Label lblPredictionLearningRate;

		private Label lblMinArea;

		private Label lblMedianBlurRate;

		private Label lblThreshold;

		private Label lblMinNoHelmetRatio;

		private Label lblHistory;

		private Label lblLearningRate;

		private NumericUpDown numMinNoHelmetRatio;

		private NumericUpDown numHistory;

		private NumericUpDown numThreshold;

		private NumericUpDown numPredictionIterations;

		private CheckBox chResizeFrame;

		private CheckBox chShDetection;

		private TableLayoutPanel tableLayoutPanel3;

		private Label lblShDetection;

		private Label lblResizeFrame;

		/// <summary>
		/// The getter returns the text box contents as they are, so an empty string means no file
		/// has been chosen yet.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ConfigFile
		{
			get
			{
				return this.tbFileName.Text;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.tbFileName.Text = value;
				});
			}
		}

		/// <summary>
		/// The control allows 0 to 1 with two decimals and starts at 0.02. NumericUpDown throws
		/// ArgumentOutOfRangeException for values outside Minimum and Maximum, so callers must stay
		/// in range.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal MinNoHelmetRatio
		{
			get
			{
				return this.numMinNoHelmetRatio.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numMinNoHelmetRatio.Value = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsShDetection
		{
			get
			{
				return this.chShDetection.Checked;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.chShDetection.Checked = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsResizeFrame
		{
			get
			{
				return this.chResizeFrame.Checked;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.chResizeFrame.Checked = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal LearningRate
		{
			get
			{
				return this.numLearningRate.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numLearningRate.Value = value;
				});
			}
		}

		/// <summary>
		/// The int properties cast the decimal Value. Their controls allow 1 to 65535, so the cast
		/// always fits in an int.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int History
		{
			get
			{
				return (int)this.numHistory.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numHistory.Value = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Threshold
		{
			get
			{
				return (int)this.numThreshold.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numThreshold.Value = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MedianBlurRate
		{
			get
			{
				return (int)this.numMedianBlurRate.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numMedianBlurRate.Value = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MinArea
		{
			get
			{
				return (int)this.numMinArea.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numMinArea.Value = value;
				});
			}
		}

		/// <summary>
		/// The control allows 0 to 1 in steps of 0.0001 and starts at 0.0001.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal PredictionLearningRate
		{
			get
			{
				return this.numPredictionLearningRate.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numPredictionLearningRate.Value = value;
				});
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int PredictionIterations
		{
			get
			{
				return (int)this.numPredictionIterations.Value;
			}
			set
			{
				this.SafeAction(delegate
				{
					this.numPredictionIterations.Value = value;
				});
			}
		}

		public HelmetForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The path is written only when the dialog returns OK. Cancelling leaves the current path
		/// unchanged.
		/// </summary>
		private void btnChooseFile_Click(object sender, EventArgs e)
		{
			if (this.ofdHelmet.ShowDialog(this) == DialogResult.OK)
			{
				this.ConfigFile = this.ofdHelmet.FileName;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The decimal arrays hold the low, middle and high 32 bits and then the flags. The flags
		/// 131072 (0x20000) mean scale 2, so {2,0,0,131072} is 0.02. The flags 262144 mean scale 4,
		/// so {1,0,0,262144} is 0.0001. BeginInit and EndInit postpone the range checks, so a Value
		/// can be assigned before its Maximum without throwing.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HelmetForm));
			this.groupBox1 = new GroupBox();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.tbFileName = new TextBox();
			this.btnChooseFile = new Button();
			this.label1 = new Label();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.numPredictionLearningRate = new NumericUpDown();
			this.numMinArea = new NumericUpDown();
			this.numMedianBlurRate = new NumericUpDown();
			this.numLearningRate = new NumericUpDown();
			this.lblPredictionIterations = new Label();
			this.lblPredictionLearningRate = new Label();
			this.lblMinArea = new Label();
			this.lblMedianBlurRate = new Label();
			this.lblThreshold = new Label();
			this.lblMinNoHelmetRatio = new Label();
			this.lblHistory = new Label();
			this.lblLearningRate = new Label();
			this.numMinNoHelmetRatio = new NumericUpDown();
			this.numHistory = new NumericUpDown();
			this.numThreshold = new NumericUpDown();
			this.numPredictionIterations = new NumericUpDown();
			this.chResizeFrame = new CheckBox();
			this.chShDetection = new CheckBox();
			this.lblShDetection = new Label();
			this.lblResizeFrame = new Label();
			this.ofdHelmet = new OpenFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((ISupportInitialize)this.numPredictionLearningRate).BeginInit();
			((ISupportInitialize)this.numMinArea).BeginInit();
			((ISupportInitialize)this.numMedianBlurRate).BeginInit();
			((ISupportInitialize)this.numLearningRate).BeginInit();
			((ISupportInitialize)this.numMinNoHelmetRatio).BeginInit();
			((ISupportInitialize)this.numHistory).BeginInit();
			((ISupportInitialize)this.numThreshold).BeginInit();
			((ISupportInitialize)this.numPredictionIterations).BeginInit();
			base.SuspendLayout();
			this.tabPage2.Controls.Add(this.groupBox1);
			this.groupBox1.Controls.Add(this.tableLayoutPanel3);
			this.groupBox1.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.tbFileName, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.btnChooseFile, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			resources.ApplyResources(this.tbFileName, "tbFileName");
			this.tbFileName.Name = "tbFileName";
			resources.ApplyResources(this.btnChooseFile, "btnChooseFile");
			this.btnChooseFile.Name = "btnChooseFile";
			this.btnChooseFile.UseVisualStyleBackColor = true;
			this.btnChooseFile.Click += new EventHandler(this.btnChooseFile_Click);
			resources.ApplyResources(this.label1, "label1");
			this.label1.AutoEllipsis = true;
			this.label1.Name = "label1";
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.numPredictionLearningRate, 1, 8);
			this.tableLayoutPanel2.Controls.Add(this.numMinArea, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.numMedianBlurRate, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.numLearningRate, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblPredictionIterations, 0, 9);
			this.tableLayoutPanel2.Controls.Add(this.lblPredictionLearningRate, 0, 8);
			this.tableLayoutPanel2.Controls.Add(this.lblMinArea, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.lblMedianBlurRate, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.lblThreshold, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.lblMinNoHelmetRatio, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblHistory, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.lblLearningRate, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.numMinNoHelmetRatio, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.numHistory, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.numThreshold, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.numPredictionIterations, 1, 9);
			this.tableLayoutPanel2.Controls.Add(this.chResizeFrame, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.chShDetection, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblShDetection, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblResizeFrame, 0, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.numPredictionLearningRate.DecimalPlaces = 4;
			this.numPredictionLearningRate.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				262144
			});
			resources.ApplyResources(this.numPredictionLearningRate, "numPredictionLearningRate");
			this.numPredictionLearningRate.Maximum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numPredictionLearningRate.Name = "numPredictionLearningRate";
			this.numPredictionLearningRate.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				262144
			});
			resources.ApplyResources(this.numMinArea, "numMinArea");
			this.numMinArea.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numMinArea.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numMinArea.Name = "numMinArea";
			this.numMinArea.Value = new decimal(new int[]
			{
				2000,
				0,
				0,
				0
			});
			resources.ApplyResources(this.numMedianBlurRate, "numMedianBlurRate");
			this.numMedianBlurRate.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numMedianBlurRate.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numMedianBlurRate.Name = "numMedianBlurRate";
			this.numMedianBlurRate.Value = new decimal(new int[]
			{
				7,
				0,
				0,
				0
			});
			this.numLearningRate.DecimalPlaces = 2;
			this.numLearningRate.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			resources.ApplyResources(this.numLearningRate, "numLearningRate");
			this.numLearningRate.Maximum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numLearningRate.Name = "numLearningRate";
			this.numLearningRate.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			resources.ApplyResources(this.lblPredictionIterations, "lblPredictionIterations");
			this.lblPredictionIterations.AutoEllipsis = true;
			this.lblPredictionIterations.Name = "lblPredictionIterations";
			resources.ApplyResources(this.lblPredictionLearningRate, "lblPredictionLearningRate");
			this.lblPredictionLearningRate.AutoEllipsis = true;
			this.lblPredictionLearningRate.Name = "lblPredictionLearningRate";
			resources.ApplyResources(this.lblMinArea, "lblMinArea");
			this.lblMinArea.AutoEllipsis = true;
			this.lblMinArea.Name = "lblMinArea";
			resources.ApplyResources(this.lblMedianBlurRate, "lblMedianBlurRate");
			this.lblMedianBlurRate.AutoEllipsis = true;
			this.lblMedianBlurRate.Name = "lblMedianBlurRate";
			resources.ApplyResources(this.lblThreshold, "lblThreshold");
			this.lblThreshold.AutoEllipsis = true;
			this.lblThreshold.Name = "lblThreshold";
			resources.ApplyResources(this.lblMinNoHelmetRatio, "lblMinNoHelmetRatio");
			this.lblMinNoHelmetRatio.AutoEllipsis = true;
			this.lblMinNoHelmetRatio.Name = "lblMinNoHelmetRatio";
			resources.ApplyResources(this.lblHistory, "lblHistory");
			this.lblHistory.AutoEllipsis = true;
			this.lblHistory.Name = "lblHistory";
			resources.ApplyResources(this.lblLearningRate, "lblLearningRate");
			this.lblLearningRate.AutoEllipsis = true;
			this.lblLearningRate.Name = "lblLearningRate";
			this.numMinNoHelmetRatio.DecimalPlaces = 2;
			this.numMinNoHelmetRatio.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			resources.ApplyResources(this.numMinNoHelmetRatio, "numMinNoHelmetRatio");
			this.numMinNoHelmetRatio.Maximum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numMinNoHelmetRatio.Name = "numMinNoHelmetRatio";
			this.numMinNoHelmetRatio.Value = new decimal(new int[]
			{
				2,
				0,
				0,
				131072
			});
			resources.ApplyResources(this.numHistory, "numHistory");
			this.numHistory.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numHistory.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numHistory.Name = "numHistory";
			this.numHistory.Value = new decimal(new int[]
			{
				250,
				0,
				0,
				0
			});
			resources.ApplyResources(this.numThreshold, "numThreshold");
			this.numThreshold.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numThreshold.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numThreshold.Name = "numThreshold";
			this.numThreshold.Value = new decimal(new int[]
			{
				64,
				0,
				0,
				0
			});
			resources.ApplyResources(this.numPredictionIterations, "numPredictionIterations");
			this.numPredictionIterations.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numPredictionIterations.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numPredictionIterations.Name = "numPredictionIterations";
			this.numPredictionIterations.Value = new decimal(new int[]
			{
				1000,
				0,
				0,
				0
			});
			resources.ApplyResources(this.chResizeFrame, "chResizeFrame");
			this.chResizeFrame.Name = "chResizeFrame";
			this.chResizeFrame.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chShDetection, "chShDetection");
			this.chShDetection.Name = "chShDetection";
			this.chShDetection.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.lblShDetection, "lblShDetection");
			this.lblShDetection.Name = "lblShDetection";
			resources.ApplyResources(this.lblResizeFrame, "lblResizeFrame");
			this.lblResizeFrame.Name = "lblResizeFrame";
			this.ofdHelmet.DefaultExt = "*.xml";
			this.ofdHelmet.FileName = "*.xml";
			resources.ApplyResources(this.ofdHelmet, "ofdHelmet");
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "HelmetForm";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((ISupportInitialize)this.numPredictionLearningRate).EndInit();
			((ISupportInitialize)this.numMinArea).EndInit();
			((ISupportInitialize)this.numMedianBlurRate).EndInit();
			((ISupportInitialize)this.numLearningRate).EndInit();
			((ISupportInitialize)this.numMinNoHelmetRatio).EndInit();
			((ISupportInitialize)this.numHistory).EndInit();
			((ISupportInitialize)this.numThreshold).EndInit();
			((ISupportInitialize)this.numPredictionIterations).EndInit();
			base.ResumeLayout(false);
		}
	}
}
