/*
 * A dialog for exporting a drawing's bill of materials to an Excel file. The constructor fills the
 * controls from the stored settings and proposes a target name based on the active document. The
 * event handlers write each change straight back to the settings, and closing the form saves them.
 * The Export button asks before overwriting an existing file, unless the target was last picked
 * with the save dialog. It then passes the target path and the optional template to the exporter
 * and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Pelsavel.Framework.UI.WindowsForms;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Dialogs;
using BaseDialog = Pelsavel.Framework.UI.WindowsForms.BaseDialog;

namespace BOM.Thumb_Export.Inv
{
	public partial class CSBOMExportDialog : BaseDialog
	{
		#region Variables

		/// <summary>
		/// Full path of the Excel file to write. The handlers keep it equal to TEXT_TARGET's text,
		/// except while the user is typing in that box.
		/// </summary>
		private string _sTargetFileName = null;
		private CSExportIdwDataToExcel _cActionExportToExcel = null;
		/// <summary>
		/// Set to true by a successful browse. While it is true, BUTTON_EXPORT_Click skips the
		/// overwrite confirmation.
		/// </summary>
		private bool _exportFileChanged = false;

		#endregion

		#region Constructors

		public CSBOMExportDialog(InventorAddIn addIn)
		{
			_addIn = null;

			try
			{
				// Targetfilename setup
				_sTargetFileName = System.IO.Path.Combine(Inv.Properties.Settings.Default.TargetFilePath, "Default.xlsx");
				_addIn = addIn;
				_cActionExportToExcel = new CSExportIdwDataToExcel(_addIn);
			}
			catch (Exception e) { throw e; }

			// The controls only exist after InitializeComponent, so all the control assignments
			// below must follow it.
			InitializeComponent();

			TEXT_TARGET.Text			= _sTargetFileName;

			textBox_template.Text					= Inv.Properties.Settings.Default.TemplateFileName;
			// Assigning Value raises ValueChanged, which writes the same number back to the
			// settings. A stored value outside the designer range of 5 to 200 makes the Value
			// setter throw ArgumentOutOfRangeException.
			numericUpDown_thumbHight.Value			= (decimal)Inv.Properties.Settings.Default.ThumbHeight;
			numericUpDown_column.Value				= (decimal)Inv.Properties.Settings.Default.StartColNr;
			numericUpDown_row.Value					= (decimal)Inv.Properties.Settings.Default.StartRowNr;

			CheckThumRight.Checked = Inv.Properties.Settings.Default.ThumbRight;
			CheckHeadBold.Checked = Inv.Properties.Settings.Default.HeadBold;
			// Assigning Checked can raise CheckedChanged, whose handler also sets the Enabled
			// states. The explicit block below covers the case where the value does not change.
			CheckUseTemplate.Checked = Inv.Properties.Settings.Default.UseTemplate;
			if (CheckUseTemplate.Checked)
			{
				textBox_template.Enabled	= true;
				Search_template.Enabled		= true;
			}
			else
			{
				textBox_template.Enabled	= false;
				Search_template.Enabled		= false;
			}

			// On failure, the Default.xlsx path already shown in TEXT_TARGET remains the target.
			if (GenerateTargetFileName())
				TEXT_TARGET.Text = _sTargetFileName;
			else
				_sTargetFileName = TEXT_TARGET.Text;
		}

		#endregion

		#region UI Events

		private void CSBOMExportDialog_AboutClicked(object sender, EventArgs e)
		{
			AboutDialog.ShowDialog(Inv.Properties.Resources.Name, Inv.Properties.Resources.Description, _addIn.Version, _addIn.AppIcon, _addIn);
		}

		private void BUTTON_TARGET_Click(object sender, EventArgs e)	// Select target file
		{
			if (GetTargetFile())													// true -> file selected succesfully
			{
				TEXT_TARGET.Text = _sTargetFileName;
				_exportFileChanged = true;
			}
		}

		private void Search_template_Click(object sender, EventArgs e)	// Select template file
		{
			textBox_template.Text = GetTemplateFile();
		}

		private void TEXT_TARGET_Leave(object sender, EventArgs e)		// After manual entry in target file TextBox
		{
			// GetDirectoryName returns an empty string for a bare name. For example, "Out.xlsx"
			// takes the reset branch below.
			string sDir = TEXT_TARGET.Text.Length > 0 ? Path.GetDirectoryName(TEXT_TARGET.Text) : null;	// Get directory of target file

			if (!string.IsNullOrEmpty(sDir))									// Directory available?
			{
				if (System.IO.Directory.Exists(sDir))							// Directory exists?
				{
					// Example: after browsing to C:\A.xlsx the flag is true. Editing the box to
					// C:\B.xlsx makes the comparison false, so the flag drops to false. Leaving
					// the box unchanged keeps it true.
					_exportFileChanged &= TEXT_TARGET.Text == _sTargetFileName;	// A typed name gets the overwrite question
					_sTargetFileName = TEXT_TARGET.Text;						// Set new target file
					Properties.Settings.Default.TargetFilePath = sDir;			// Save target file path
				}
				else
				{
					StandardAddInServer.MsgBox(Inv.Properties.Resources.ValueNotValid, true);	// Error message
					TEXT_TARGET.Text = _sTargetFileName;						// And reset directory name
				}
			}
			else
				TEXT_TARGET.Text = _sTargetFileName;						// Reset textbox
		}

		private void textBox_template_Leave(object sender, EventArgs e)
		{

			// An empty or missing path restores the stored template name, so the setting only ever
			// receives paths that existed when entered.
			if (textBox_template.Text.Length > 0)
			{
				if (System.IO.File.Exists(textBox_template.Text))
				{
					Properties.Settings.Default.TemplateFileName = textBox_template.Text;
				}
				else
				{
					StandardAddInServer.MsgBox(Inv.Properties.Resources.ValueNotValid, true);
					textBox_template.Text = Inv.Properties.Settings.Default.TemplateFileName;
				}
			}
			else
				textBox_template.Text = Inv.Properties.Settings.Default.TemplateFileName;

		}

		private void BUTTON_EXPORT_Click(object sender, EventArgs e)	// Start export
		{
			StandardAddInServer._logger.Info("Export button was clicked.");


			// When the flag is false, an existing file is overwritten only after the user answers
			// Yes. Answering No leaves the dialog open.
			if (_exportFileChanged == false)
			{
				if (System.IO.File.Exists(_sTargetFileName))				// File to write already exists?
				{
					DialogResult dlgResult = MessageBox.Show(string.Format(Inv.Properties.Resources.FileExists, _sTargetFileName),
						Inv.Properties.Resources.Export, MessageBoxButtons.YesNo);

					if (dlgResult == DialogResult.No)
						return;
				}
			}

			 #region template
			string st_template = null;

			// The template is read from the setting, not from the textbox. Text typed but never
			// validated by a Leave event is not used.
			if (Inv.Properties.Settings.Default.UseTemplate)
				st_template = Inv.Properties.Settings.Default.TemplateFileName;
			#endregion template

			// Both Export and Cancel close the form. FormClosed then saves every setting changed
			// in this session.
			_cActionExportToExcel.ExportToExcel(_sTargetFileName, st_template);	// Write BOM data to excel file

			this.Close();
		}

		private void BUTTON_CANCEL_Click(object sender, EventArgs e)	// Close dialog
		{
			this.Close();
		}

		private void numericUpDown_ThumbHeight_Changed(object sender, EventArgs e)	// Thumb Heigth NumericUpDown event
		{

			try
			{
				// The designer limits this control to whole values from 5 to 200, so the
				// conversion stays within the int range.
				Inv.Properties.Settings.Default.ThumbHeight = Convert.ToInt32(numericUpDown_thumbHight.Value);
			} catch (Exception) {
				StandardAddInServer.MsgBox(Inv.Properties.Resources.ValueNotValid, true);
				numericUpDown_thumbHight.Value = Inv.Properties.Settings.Default.ThumbHeight;
				
			};



		}

		private void numericUpDown_StartCol_Changed(object sender, EventArgs e)	// Start column NumericUpDown event
		{
			
			try
			{
				// The range is 1 to 1000, mirrored by the row control below. The catch restores
				// the stored value and shows an error.
				Inv.Properties.Settings.Default.StartColNr = Convert.ToInt32(numericUpDown_column.Value);
			} catch (Exception)	{
				StandardAddInServer.MsgBox(Inv.Properties.Resources.ValueNotValid, true);
				numericUpDown_column.Value = Inv.Properties.Settings.Default.StartColNr;
			};
		}

		private void numericUpDown_StartRow_Changed(object sender, EventArgs e)	// Start row NumericUpDown event
		{
			
			try
			{
				Inv.Properties.Settings.Default.StartRowNr = Convert.ToInt32(numericUpDown_row.Value);
			} catch (Exception)
			{
				StandardAddInServer.MsgBox(Inv.Properties.Resources.ValueNotValid, true);
				numericUpDown_row.Value = Inv.Properties.Settings.Default.StartRowNr;
			};

		}

		/// <summary>
		/// Click runs after the checkbox has toggled, so Checked already holds the new state.
		/// </summary>
		private void CheckThumRight_Click(object sender, EventArgs e)
		{
			Inv.Properties.Settings.Default.ThumbRight = CheckThumRight.Checked;
		}

		private void CheckHeadBold_Click(object sender, EventArgs e)
		{
			Inv.Properties.Settings.Default.HeadBold = CheckHeadBold.Checked;
		}

		private void CSBOMExportDialog_FormClosed(object sender, FormClosedEventArgs e)	// Form closed event
		{
			// Properties.Settings.Default.Save persists the TargetFilePath and TemplateFileName
			// values set by the Leave and browse handlers, as well as the numeric and checkbox
			// options.
			_cActionExportToExcel = null;
			Properties.Settings.Default.Save();
		}
		#endregion

		#region Private Methodes

		/// <summary>
		/// Builds "&lt;folder&gt;\&lt;drawing name&gt;.xlsx" from the active document and returns
		/// true. It returns false when there is no document or any call throws.
		/// </summary>
		private bool GenerateTargetFileName()
		{
			try
			{
				Inventor.Document doc = _addIn.InventorApplication.ActiveDocument;

				if (doc != null)
				{
					string sPath = System.IO.Path.GetDirectoryName(doc.FullFileName);					// ... in path of the active drawing
					string sConfigPath = System.IO.Path.GetDirectoryName(Inv.Properties.Settings.Default.LoggerPath);	// Path from settings file
					string sTargetPath = System.IO.Path.GetDirectoryName(Inv.Properties.Settings.Default.TargetFilePath);	// Path from settings file

					// Example: with TargetFilePath D:\Out and LoggerPath C:\Cfg\log.txt, the two
					// parents are D:\ and C:\Cfg. They differ, so the drawing C:\Work\A.idw gives
					// D:\Out\A.xlsx. When the parents match, the drawing's own folder is used,
					// giving C:\Work\A.xlsx.
					if (!sTargetPath.Equals(sConfigPath))												// Changed from standard value?
						sPath = Inv.Properties.Settings.Default.TargetFilePath;							// Yes -> use path from settings

					string sName = System.IO.Path.GetFileNameWithoutExtension(doc.FullFileName);		// Get filename of the active drawing

					_sTargetFileName = System.IO.Path.Combine(sPath, sName) + ".xlsx";
					return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Shows the host's save dialog, preset to the current target. It returns true only when
		/// the chosen name's folder exists, and stores that folder as the new TargetFilePath.
		/// </summary>
		private bool GetTargetFile()	// Excel target file selection dialog
		{
			try
			{
				Inventor.FileDialog oFileDialog;
				_addIn.InventorApplication.CreateFileDialog(out oFileDialog);

				oFileDialog.Filter = Inv.Properties.Resources.ExcelFiles + " (*.xls;*.xlsx)|*.xls;*.xlsx|All files (*.*)|*.*";
				oFileDialog.FilterIndex = 1;
				oFileDialog.DialogTitle = Inv.Properties.Resources.SelectExcelTrgFile;
				oFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(_sTargetFileName);
				oFileDialog.FileName = _sTargetFileName;

				oFileDialog.MultiSelectEnabled = false;
				oFileDialog.OptionsEnabled = false;
				// With CancelError false, cancelling does not raise an exception. The outcome is
				// judged only from FileName afterwards.
				oFileDialog.CancelError = false;

				oFileDialog.ShowSave();

				if (oFileDialog.FileName.Length > 0)
				{
					string sDir = System.IO.Path.GetDirectoryName(oFileDialog.FileName);
					if (sDir.Length > 0)
						if (System.IO.Directory.Exists(sDir))
						{
							_sTargetFileName = oFileDialog.FileName;
							Inv.Properties.Settings.Default.TargetFilePath = sDir;

							return true;
						}
				}

			}
			catch (Exception)
			{
				// Any exception from creating or showing the dialog ends here. The target stays
				// unchanged and the method returns false.
				StandardAddInServer.MsgBox(Inv.Properties.Resources.NoGetExcelTrgFile, true);
			}
			return false;
		}

		/// <summary>
		/// Always returns the stored TemplateFileName. A cancel or an error therefore leaves the
		/// textbox showing the previous template.
		/// </summary>
		private	string GetTemplateFile()	// Excel template file selection dialog
		{
			try
			{
				Inventor.FileDialog oFileDialog;
				_addIn.InventorApplication.CreateFileDialog(out oFileDialog);

				oFileDialog.Filter = Inv.Properties.Resources.ExcelFiles + " (*.xlsx)|*.xlsx";
				oFileDialog.FilterIndex = 1;
				oFileDialog.DialogTitle = Inv.Properties.Resources.SelectExcelTrgFile;

				// Keeps an unusable stored template path from stopping the dialog from opening, in
				// which case the dialog starts without a preset.
				try
				{
					oFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Inv.Properties.Settings.Default.TemplateFileName);
					oFileDialog.FileName = Inv.Properties.Settings.Default.TemplateFileName;
				}
                catch (Exception) { }
				
				oFileDialog.MultiSelectEnabled = false;
				oFileDialog.OptionsEnabled = false;
				oFileDialog.CancelError = false;

				oFileDialog.ShowOpen();
				

				if (oFileDialog.FileName.Length > 0)
				{
					// The selection is stored immediately, without the existence check that
					// textBox_template_Leave applies.
					Inv.Properties.Settings.Default.TemplateFileName = oFileDialog.FileName;
				}
			}
			catch (Exception)
			{
				StandardAddInServer.MsgBox(Inv.Properties.Resources.NoGetExcelTrgFile, true);
			}
			return Inv.Properties.Settings.Default.TemplateFileName;
		}

		private void CheckUseTemplate_CheckedChanged(object sender, EventArgs e)
		{
			Inv.Properties.Settings.Default.UseTemplate = CheckUseTemplate.Checked;
			// The template textbox and its browse button are usable only while templates are
			// enabled.
			if (CheckUseTemplate.Checked)
			{
				textBox_template.Enabled = true;
				Search_template.Enabled = true;
			}
			else
			{
				textBox_template.Enabled = false;
				Search_template.Enabled = false;
			}
		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal. The base class then
			// releases the form's own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSBOMExportDialog));
			this.LABEL_TARGET = new System.Windows.Forms.Label();
			this.TEXT_TARGET = new System.Windows.Forms.TextBox();
			this.BUTTON_TARGET = new System.Windows.Forms.Button();
			this.BUTTON_CANCEL = new System.Windows.Forms.Button();
			this.BUTTON_EXPORT = new System.Windows.Forms.Button();
			this.GBOX_INFO = new System.Windows.Forms.GroupBox();
			this.numericUpDown_thumbHight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_row = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_column = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.CheckHeadBold = new System.Windows.Forms.CheckBox();
			this.CheckThumRight = new System.Windows.Forms.CheckBox();
			this.LabelFirstRow = new System.Windows.Forms.Label();
			this.LabelStartCol = new System.Windows.Forms.Label();
			this.LabelThumbHeight = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_template = new System.Windows.Forms.TextBox();
			this.Search_template = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.CheckUseTemplate = new System.Windows.Forms.CheckBox();
			this.GBOX_INFO.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_thumbHight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_row)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_column)).BeginInit();
			this.SuspendLayout();
			// 
			// LABEL_TARGET
			// 
			resources.ApplyResources(this.LABEL_TARGET, "LABEL_TARGET");
			this.LABEL_TARGET.Name = "LABEL_TARGET";
			// 
			// TEXT_TARGET
			// 
			resources.ApplyResources(this.TEXT_TARGET, "TEXT_TARGET");
			this.TEXT_TARGET.Name = "TEXT_TARGET";
			this.TEXT_TARGET.Leave += new System.EventHandler(this.TEXT_TARGET_Leave);
			// 
			// BUTTON_TARGET
			// 
			resources.ApplyResources(this.BUTTON_TARGET, "BUTTON_TARGET");
			this.BUTTON_TARGET.Name = "BUTTON_TARGET";
			this.BUTTON_TARGET.UseVisualStyleBackColor = true;
			this.BUTTON_TARGET.Click += new System.EventHandler(this.BUTTON_TARGET_Click);
			// 
			// BUTTON_CANCEL
			// 
			resources.ApplyResources(this.BUTTON_CANCEL, "BUTTON_CANCEL");
			this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
			this.BUTTON_CANCEL.UseVisualStyleBackColor = true;
			this.BUTTON_CANCEL.Click += new System.EventHandler(this.BUTTON_CANCEL_Click);
			// 
			// BUTTON_EXPORT
			// 
			resources.ApplyResources(this.BUTTON_EXPORT, "BUTTON_EXPORT");
			this.BUTTON_EXPORT.Name = "BUTTON_EXPORT";
			this.BUTTON_EXPORT.UseVisualStyleBackColor = true;
			this.BUTTON_EXPORT.Click += new System.EventHandler(this.BUTTON_EXPORT_Click);
			// 
			// GBOX_INFO
			// 
			resources.ApplyResources(this.GBOX_INFO, "GBOX_INFO");
			this.GBOX_INFO.Controls.Add(this.numericUpDown_thumbHight);
			this.GBOX_INFO.Controls.Add(this.numericUpDown_row);
			this.GBOX_INFO.Controls.Add(this.numericUpDown_column);
			this.GBOX_INFO.Controls.Add(this.label3);
			this.GBOX_INFO.Controls.Add(this.CheckHeadBold);
			this.GBOX_INFO.Controls.Add(this.CheckThumRight);
			this.GBOX_INFO.Controls.Add(this.LabelFirstRow);
			this.GBOX_INFO.Controls.Add(this.LabelStartCol);
			this.GBOX_INFO.Controls.Add(this.LabelThumbHeight);
			this.GBOX_INFO.Name = "GBOX_INFO";
			this.GBOX_INFO.TabStop = false;
			// 
			// numericUpDown_thumbHight
			// 
			resources.ApplyResources(this.numericUpDown_thumbHight, "numericUpDown_thumbHight");
			this.numericUpDown_thumbHight.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDown_thumbHight.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDown_thumbHight.Name = "numericUpDown_thumbHight";
			this.numericUpDown_thumbHight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDown_thumbHight.ValueChanged += new System.EventHandler(this.numericUpDown_ThumbHeight_Changed);
			// 
			// numericUpDown_row
			// 
			resources.ApplyResources(this.numericUpDown_row, "numericUpDown_row");
			this.numericUpDown_row.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDown_row.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_row.Name = "numericUpDown_row";
			this.numericUpDown_row.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_row.ValueChanged += new System.EventHandler(this.numericUpDown_StartRow_Changed);
			// 
			// numericUpDown_column
			// 
			resources.ApplyResources(this.numericUpDown_column, "numericUpDown_column");
			this.numericUpDown_column.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDown_column.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_column.Name = "numericUpDown_column";
			this.numericUpDown_column.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_column.ValueChanged += new System.EventHandler(this.numericUpDown_StartCol_Changed);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			this.label3.Name = "label3";
			// 
			// CheckHeadBold
			// 
			resources.ApplyResources(this.CheckHeadBold, "CheckHeadBold");
			this.CheckHeadBold.Name = "CheckHeadBold";
			this.CheckHeadBold.UseVisualStyleBackColor = true;
			this.CheckHeadBold.Click += new System.EventHandler(this.CheckHeadBold_Click);
			// 
			// CheckThumRight
			// 
			resources.ApplyResources(this.CheckThumRight, "CheckThumRight");
			this.CheckThumRight.Name = "CheckThumRight";
			this.CheckThumRight.UseVisualStyleBackColor = true;
			this.CheckThumRight.Click += new System.EventHandler(this.CheckThumRight_Click);
			// 
			// LabelFirstRow
			// 
			resources.ApplyResources(this.LabelFirstRow, "LabelFirstRow");
			this.LabelFirstRow.Name = "LabelFirstRow";
			// 
			// LabelStartCol
			// 
			resources.ApplyResources(this.LabelStartCol, "LabelStartCol");
			this.LabelStartCol.Name = "LabelStartCol";
			// 
			// LabelThumbHeight
			// 
			resources.ApplyResources(this.LabelThumbHeight, "LabelThumbHeight");
			this.LabelThumbHeight.Name = "LabelThumbHeight";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox_template
			// 
			resources.ApplyResources(this.textBox_template, "textBox_template");
			this.textBox_template.Name = "textBox_template";
			this.textBox_template.Leave += new System.EventHandler(this.textBox_template_Leave);
			// 
			// Search_template
			// 
			resources.ApplyResources(this.Search_template, "Search_template");
			this.Search_template.Name = "Search_template";
			this.Search_template.UseVisualStyleBackColor = true;
			this.Search_template.Click += new System.EventHandler(this.Search_template_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label2.Name = "label2";
			// 
			// CheckUseTemplate
			// 
			resources.ApplyResources(this.CheckUseTemplate, "CheckUseTemplate");
			this.CheckUseTemplate.Name = "CheckUseTemplate";
			this.CheckUseTemplate.UseVisualStyleBackColor = false;
			this.CheckUseTemplate.CheckedChanged += new System.EventHandler(this.CheckUseTemplate_CheckedChanged);
			// 
			// CSBOMExportDialog
			// 
			resources.ApplyResources(this, "$this");
			this.ApplicationName = "BOM_Thumb_Export";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CheckUseTemplate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Search_template);
			this.Controls.Add(this.textBox_template);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.GBOX_INFO);
			this.Controls.Add(this.BUTTON_EXPORT);
			this.Controls.Add(this.BUTTON_CANCEL);
			this.Controls.Add(this.BUTTON_TARGET);
			this.Controls.Add(this.TEXT_TARGET);
			this.Controls.Add(this.LABEL_TARGET);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CSBOMExportDialog";
			this.ShowAbout = true;
			this.ShowCopyright = true;
			this.AboutClicked += new System.EventHandler(this.CSBOMExportDialog_AboutClicked);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CSBOMExportDialog_FormClosed);
			this.GBOX_INFO.ResumeLayout(false);
			this.GBOX_INFO.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_thumbHight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_row)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_column)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Designer-created controls. TEXT_TARGET and textBox_template are validated on Leave, and
		/// the three NumericUpDown controls save to the settings on every ValueChanged.
		/// </summary>
		private System.Windows.Forms.Label LABEL_TARGET;
		private System.Windows.Forms.TextBox TEXT_TARGET;
		private System.Windows.Forms.Button BUTTON_TARGET;
		private System.Windows.Forms.Button BUTTON_CANCEL;
		private System.Windows.Forms.Button BUTTON_EXPORT;
		private System.Windows.Forms.GroupBox GBOX_INFO;
		private System.Windows.Forms.Label LabelFirstRow;
		private System.Windows.Forms.Label LabelStartCol;
		private System.Windows.Forms.Label LabelThumbHeight;
		private System.Windows.Forms.CheckBox CheckHeadBold;
		private System.Windows.Forms.CheckBox CheckThumRight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_template;
		private System.Windows.Forms.Button Search_template;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDown_column;
		private System.Windows.Forms.NumericUpDown numericUpDown_thumbHight;
		private System.Windows.Forms.NumericUpDown numericUpDown_row;
		private System.Windows.Forms.CheckBox CheckUseTemplate;
	}
}
