/*
 * Reads every parts list on the active sheet of the active Inventor drawing and turns each into a
 * table of one header row and value rows, with a thumbnail column. It hands all tables to an Excel
 * output worker that fills a workbook from a template, and can then export that workbook to PDF.
 * ExportToExcel drives the flow: it calls InsertPartListToExcel once per parts list with a running
 * start row, and that method calls GetPicture and CreateThumbnailSource for each row. The
 * _messageShown flag is kept across calls on the same instance. Settings supply the start row and
 * column, the thumbnail side, header boldness and row height.
 */
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Win = System.Windows.Forms;

namespace BOM.Thumb_Export.Inv
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using PelsaVel.Autodesk.Apps.Inventor;
    using PelsaVel.ExcelOutput.Table;
    using PelsaVel.Thumbnails;
    using Inventor;
    using Resources = BOM.Thumb_Export.Inv.Properties.Resources;
    using Settings = BOM.Thumb_Export.Inv.Properties.Settings;

    /// <summary>
    /// Executes the exporting.
    /// </summary>
    internal partial class CSExportIdwDataToExcel
    {
        /// <summary>
        /// Set once the evaluation warning has been shown and never reset, so later parts lists and
        /// later exports on this instance are cut short without another message.
        /// </summary>
        private bool _messageShown = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="CSExportIdwDataToExcel"/> class.
        /// </summary>
        /// <param name="addIn">The actual AddIn, from which this method call originated.</param>
        public CSExportIdwDataToExcel(InventorAddIn addIn)
        {
            _addIn = null;
            try
            {
                // ExportToExcel reads the active document through _addIn, and
                // InsertPartListToExcel reads its license flag; a null addIn is stored as is and
                // fails only when first used.
                _addIn = addIn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exports a bill of materials from Inventor to Microsoft Excel
        /// </summary>
        /// <param name="sTargetFileName">The target file name.</param>
        /// <param name="sTemplateFileName">The template file name.</param>
        public void ExportToExcel(String sTargetFileName, String sTemplateFileName)
        {
            // The finally block restores this cursor whether the export completes, returns early
            // or throws.
            var saveCur = System.Windows.Forms.Cursor.Current;
            try
            {
                StandardAddInServer._logger.Info("Creating Excel document starts.");

                // With no open document this is null, and the method returns before any Excel work
                // starts.
                Document rDoc = _addIn.InventorApplication.ActiveDocument;
                if (rDoc == null)
                {
                    StandardAddInServer.MsgBox(Resources.NoActInvDoc, true);
                    return;
                }
                StandardAddInServer._logger.Info("Active document is: {0}", rDoc.FullFileName);

                // Part and assembly documents fail this cast and get their own message.
                DrawingDocument rDrawDoc = rDoc as DrawingDocument;
                if (rDrawDoc == null)
                {
                    StandardAddInServer.MsgBox(Resources.NoActInvDrw, true);
                    return;
                }
                System.Windows.Forms.Cursor.Current = Win.Cursors.WaitCursor;

                ExcelOutputWorker rEcel = new ExcelOutputWorker(sTemplateFileName);

                // Running anchor row for each table. Example: with start row 2 and a first table
                // of header plus 3 value rows, Rows.Length is 4, so the next table starts at 2 + 4
                // + 1 = 7, leaving one blank row between tables.
                Int32 rRow = Settings.Default.StartRowNr;
                StandardAddInServer._logger.Info("Reading partslists...");
                List<ExcelTable> rExcelTable = new List<ExcelTable>(rDrawDoc.ActiveSheet.PartsLists.Count);
                foreach (PartsList rPartsList in rDrawDoc.ActiveSheet.PartsLists)
                {
                    StandardAddInServer._logger.Info("Reading partslist {0}", rPartsList.Title);
                    // An empty parts list yields null, so it is neither added nor moves the anchor
                    // row.
                    ExcelTable rTab = InsertPartListToExcel(rPartsList, rRow);
                    if (rTab != null)
                    {
                        rExcelTable.Add(rTab);
                        rRow += rTab.Rows.Length + 1;
                    }
                }

                rEcel.GenerateExcelOutput(sTargetFileName, "", rExcelTable);

                Excel.Application rExcelApp = new Excel.ApplicationClass();
                // An empty template name skips the PDF. The PDF shows the target workbook but is
                // named after the template file with ".pdf" appended, so "T.xlsx" becomes "T.xlsx.pdf".
                if (!string.IsNullOrEmpty(sTemplateFileName))
                {
                    // Opening requires that GenerateExcelOutput has already written
                    // sTargetFileName.
                    Excel.Workbook wb = rExcelApp.Workbooks.Open(sTargetFileName);
                    wb.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, sTemplateFileName+".pdf");
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = saveCur;
            }
        }

        /// <summary>
        /// Inserts a single Inventor-Bom-Table to Excel.
        /// </summary>
        /// <param name="rPartList">
        /// The Inventor BOM-Table to export.
        /// </param>
        /// <param name="iRow">The row in the xls-document where the export should start.</param>
        /// <returns>
        /// The Excel table for the parts list, or null if the parts list is empty.
        /// </returns>
        private ExcelTable InsertPartListToExcel(PartsList rPartList, Int32 iRow)
        {
            try
            {
                Int32 iStartCol = Settings.Default.StartColNr;

                Int32 iCount = rPartList.PartsListRows.Count;
                Int32 iPartListTitleCount = rPartList.PartsListColumns.Count;
                // A list with no rows or no columns yields null, and the caller skips it.
                if (iCount < 1 || iPartListTitleCount < 1)
                {
                    return null;
                }

                List<ExcelRow> rRows = new List<ExcelRow>(iCount);
                List<ExcelCell> rCells = new List<ExcelCell>(iPartListTitleCount);

                StandardAddInServer._logger.Info("Creating ExcelCell instances for headlines. Zeile: {0}", iRow);
                // The thumbnail header goes first or last by ThumbRight, and value rows make the
                // same test, so headers and values stay aligned. Example: columns Item and Qty
                // with ThumbRight false give Thumbnail, Item, Qty.
                if (!Settings.Default.ThumbRight)
                {
                    rCells.Add(new ExcelCell(Resources.ThumbnailName, Settings.Default.HeadBold));
                }

                foreach (PartsListColumn rCol in rPartList.PartsListColumns)
                {
                    // Define a cell for each column name.
                    rCells.Add(
                        new ExcelCell(rCol.Title, Settings.Default.HeadBold));
                }

                if (Settings.Default.ThumbRight)
                {
                    rCells.Add(new ExcelCell(Resources.ThumbnailName, Settings.Default.HeadBold));
                }

                // The header row is passed height 0, while value rows and the "..." row are passed
                // ThumbHeight.
                ExcelRow rPartlistHeader = new ExcelRow(rCells, 0);
                rRows.Add(rPartlistHeader);

                bool bSkippedRows = false;
                Bitmap rThumbnail;
                StandardAddInServer._logger.Info("Creating ExcelCells instances for partslist rows.");

                int evaluationCounter = 0;
                foreach (PartsListRow rRow in rPartList.PartsListRows)
                {
                    //limit to four rows in evaluation version.
                    evaluationCounter++;
                    // The counter rises before the test, so rows 1 to 4 are exported and the fifth
                    // triggers the cut. Example: ten rows under an evaluation license give the
                    // header, 4 value rows and one "..." row.
                    if (_addIn.IsEvaluationLicense && evaluationCounter > 4)
                    {
                        if (!_messageShown)
                        {
                            Win.DialogResult response = Win.MessageBox.Show(
                                string.Format(Properties.Resources.ToManyFilesForEvaluationVersion,4), Properties.Resources.Name, Win.MessageBoxButtons.OK,
                                Win.MessageBoxIcon.Warning);

                            _messageShown = true;
                        }

                        //Define a single sheet row marking the omitted partslist rows
                        rCells = new List<ExcelCell>(iPartListTitleCount);
                        rCells.Add(new ExcelCell("...", false));

                        rPartlistHeader = new ExcelRow(rCells, Settings.Default.ThumbHeight);
                        rRows.Add(rPartlistHeader);

                        break;
                    }

                    // Inventor collections are 1-based and only the first referenced row is used.
                    // This line runs outside the per-row try, so a failure here leaves the method
                    // instead of marking the row skipped.
                    DrawingBOMRow rObjBOM = (DrawingBOMRow)rRow.ReferencedRows[1];
                    BOMRow rBOM = null;
                    try
                    {
                        rBOM = rObjBOM.BOMRow;
                        Document rRefDoc = null;
                        StandardAddInServer._logger.Info("Getting picture starts");
                        // With no BOM row, the picture falls back to the document the parts list
                        // itself references. If that is not a Document, rRefDoc stays null and the
                        // thumbnail is null.
                        if (rBOM == null)
                        {
                            object rRefDocObj = rPartList.ReferencedDocumentDescriptor.ReferencedDocument;
                            if (rRefDocObj is Document)
                            {
                                rRefDoc = (Document)rRefDocObj;
                            }
                            rThumbnail = GetPicture(rRefDoc);
                        }
                        else
                        {
                            try
                            {
                                // A COMException here only drops the picture. The row is still
                                // written with its values and an empty thumbnail cell.
                                ComponentDefinition rRefComp = rBOM.ComponentDefinitions[1];
                                rRefDoc = (Document)rRefComp.Document;
                                rThumbnail = GetPicture(rRefDoc);
                                StandardAddInServer._logger.Info("Getting picture ready for {0} ", rRefDoc.FullFileName);
                            }
                            catch (COMException)
                            {
                                rThumbnail = null;
                                StandardAddInServer._logger.Warn("BOM contains unreferenced element " + rBOM.ItemNumber + ". It is not possible to get its picture.");
                            }
                        }

                        //Define a collection of ExcelCell instances as single sheet row, representing the partslist values
                        rCells = new List<ExcelCell>(iPartListTitleCount);
                        StandardAddInServer._logger.Info("Creating ExcelCell instance.");
                        if (!Settings.Default.ThumbRight)
                        {
                            rCells.Add(new ExcelCell(rThumbnail, false));
                        }

                        // Parts list cells are indexed from 1 up to the column count inclusive.
                        // Example: 3 columns give iIdx 1, 2 and 3.
                        for (Int32 iIdx = 1; iIdx < iPartListTitleCount + 1; iIdx++)
                        {
                            PartsListCell rCell = rRow[iIdx];

                            // Get the value now...
                            String sValue = rCell.Value;

                            rCells.Add(new ExcelCell(rCell.Value, false));
                        }

                        if (Settings.Default.ThumbRight)
                        {
                            rCells.Add(new ExcelCell(rThumbnail, false));
                        }

                        StandardAddInServer._logger.Info("Creating ExcelRow instances from, ExcelCell instances.");
                        rPartlistHeader = new ExcelRow(rCells, Settings.Default.ThumbHeight);
                        rRows.Add(rPartlistHeader);
                    }
                    catch
                    {
                        // Any other failure drops the whole row. It causes a single summary
                        // message after the loop, not one per row.
                        bSkippedRows = true;
                    }
                }

                if (bSkippedRows)
                    StandardAddInServer.MsgBox(Resources.NotAllRowsReadable, true);

                StandardAddInServer._logger.Info("Creating ExcelTable instance for partslist.");
                // The table is anchored at the given row and the configured start column, and its
                // rows include the header.
                return new ExcelTable(iRow, iStartCol, rRows);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any exception becomes a null picture, so the row is still exported without a thumbnail.
        /// </summary>
        private Bitmap GetPicture(Document cRefDoc)
        {
            try
            {
                return CreateThumbnailSource(cRefDoc);
            }
            catch (Exception ex)
            {
                String swWarnMsg = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Creates a System.Drawing.Bitmap from an Inventor.Document
        /// </summary>
        /// <param name="InventorDocument">Inventor Document.</param>
        /// <returns>System.Drawing.Bitmap - representation of the thumbnail image</returns>
        protected Bitmap CreateThumbnailSource(Document InventorDocument)
        {
            if (InventorDocument == null)
                return null;
            try
            {
                StandardAddInServer._logger.Info("Creating thumbnail source.");
                // The document's Thumbnail is only tested for null. The bitmap itself comes from
                // ThumbnailFactory, which is given the document's full name. Any failure,
                // including this cast, is logged as a warning and gives null.
                stdole.IPictureDisp rStoleload = ((stdole.IPictureDisp)(InventorDocument.Thumbnail));
                if (rStoleload == null)
                    return null;
                String documentFilename = InventorDocument.FullDocumentName;
                return ThumbnailFactory.GetThumbnailBitmap(documentFilename);
            }
            catch
            {
                StandardAddInServer._logger.Warn("Creating thumbnail source failed. No thumbnail exists");
                return null;
            }
        }
    }
}
