/*
 * Collects fit information from drawing sheets and writes it into a custom table. Rows come from
 * dimensions with a limits-and-fits tolerance and from hole thread notes whose hole feature has
 * such a tolerance on its diameter. Both readers fill one shared list, and a row with the same
 * nominal text and fit string as an existing one is not added. A table made here is recognised by
 * a hidden first row whose first cell holds _T_Table_Ident. CreateOrUpdate refills such a table
 * through Update; otherwise Create builds a new one through InitializeTable. AddRows then fills,
 * optionally sorts and places the table from stored settings.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Utilities;
using FitSize.Table.Inv.ViewModels;
using Inventor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FitSize.Table.Inv
{
    internal partial class TableAction
    {
        private readonly StandardAddInServer _addIn;

        /// <summary>
        /// Set by CreateOrUpdate and read later for units and the file name, so the other methods
        /// depend on that call having run first.
        /// </summary>
        Inventor.DrawingDocument _document;
        

        /// <summary>
        /// Written into the first cell of the hidden row; a table whose hidden row holds exactly
        /// this text is updated instead of a new one being created.
        /// </summary>
        public const string _T_Table_Ident = "created by App: PelsaVelFitSizeTableInventor";
        public TableAction(StandardAddInServer addIn)
        {
            _addIn = addIn;
        }

        private bool IsHoleColorAppLoaded()
        {

            // Scans every control definition for the internal name UICADsysHoleColorDefine and is
            // true only if such a definition is enabled.
            return (from ControlDefinition cd in _addIn.InventorApplication.CommandManager.ControlDefinitions.Cast<ControlDefinition>()
                    where cd.InternalName == "UICADsysHoleColorDefine" && cd.Enabled == true
                    select cd).Any();
        }


        /// <summary>
        /// With bForAllSheets, each sheet's marked table is updated and no table is created.
        /// Otherwise only the active sheet is checked, and a new table is created there when no
        /// marked table was found or the search threw.
        /// </summary>
        internal void CreateOrUpdate(Inventor.DrawingDocument document, bool bForAllSheets = false)
        {
            StandardAddInServer._logger.Info("create or update is starting...");

            if (document == null)
                return;

            _document = document;
            //bei einer geteilten Dokumentation kann es mehere Table geben
            //diese dann an der selben Stelle updaten
            var sheets = new List<Inventor.Sheet>();
            if (bForAllSheets)
            {
                // Sheets are collected first so both modes share one loop; in single-sheet mode
                // the list holds only the active sheet, which Create later takes as its target.
                foreach (Inventor.Sheet s in document.Sheets) sheets.Add(s);
            }
            else sheets.Add(document.ActiveSheet);

            try
            {
                foreach (var sheet in sheets)
                {

                    // Tables titled with the resource name are checked first; if none has that
                    // title, every custom table on the sheet is scanned so a renamed table can
                    // still be found by its marker row.
                    IEnumerable<Inventor.CustomTable> customTables = from Inventor.CustomTable t in sheet.CustomTables
                                                                     where t.Title == Properties.Resources.FitSizeTable
                                                                     select t;
                    if (customTables.Count() == 0) customTables = (from Inventor.CustomTable t in sheet.CustomTables
                                                                   select t).ToList<Inventor.CustomTable>();

                    foreach (Inventor.CustomTable table in customTables)
                    {
                        //Tabelle für Update finden: 
                        if ((from Row r in table.Rows.Cast<Row>()
                             where r[1].Value == _T_Table_Ident && r.Visible == false
                             select r).Any())
                        {
                            // After an update, a single-sheet call returns before Create; in
                            // all-sheets mode the loop moves on to the next sheet, so at most one
                            // table per sheet is refreshed.
                            Update(table, sheet);
                            if (bForAllSheets) break;
                            else return;
                        }
                    }
                }
            }
            catch //falls sich die anwendung Aufschlägt wird eine neuel Tabelle erstellt
            { }

            // Reached in single-sheet mode only when no marked table was updated.
            if(!bForAllSheets)    Create((sheets.FirstOrDefault()));

        }
        
        /// <summary>
        /// Dimensions are read first and hole notes are appended to the same list; nothing is
        /// created when neither yields a row. Any failure is shown in a message box naming the
        /// drawing file and is also logged.
        /// </summary>
        private void Create(Inventor.Sheet sheet)
        {
            try
            {
                if (sheet == null) return;
                StandardAddInServer._logger.Info($"creating table for sheet {sheet.Name} is starting...");
                List<FitTextBase> rows = ReadHoleThreadNotesOnSheet(sheet, ReadToleranceDimensionOnSheet(sheet));
             


                if (rows == null || rows.Count == 0) return;
                Inventor.CustomTable table = InitializeTable(sheet);
                AddRows(sheet, rows, table);
            }
            catch (Exception e)
            {
                StandardAddInServer.MsgBox(string.Format(Properties.Resources.CreateNotPossible, _document.FullFileName), false);
                StandardAddInServer._logger.Info(string.Format(Properties.Resources.CreateNotPossible, _document.FullFileName) + e.Message);

            }
        }


        /// <summary>
        /// Rows are read before the table is changed. When there are none, the whole table, marker
        /// row included, is deleted; otherwise it is cleared and refilled in place.
        /// </summary>
        private void Update(Inventor.CustomTable table, Inventor.Sheet sheet)
        {
            try
            {
                StandardAddInServer._logger.Info($"updating table for sheet {sheet.Name} is starting...");

                List<FitTextBase> rows = ReadHoleThreadNotesOnSheet(sheet, ReadToleranceDimensionOnSheet(sheet));

                Point2d oldPosition;

                    // Captured before the rows are cleared, because AddRows moves the table to the
                    // configured position.
                    oldPosition = table.Position;

                if (rows == null || rows.Count == 0)
                {
                    table.Delete();
                    StandardAddInServer._logger.Info($"table deleted completly because there are no rows.");
                    return;
                }

                foreach (Inventor.Row r in table.Rows.Cast<Inventor.Row>().ToList())
                {
                    // Every visible row is removed and only the marker row stays, so the table is
                    // refilled from scratch. The rows are walked as a copy, since deleting shifts
                    // the live collection.
                    if (r[1].Value != _T_Table_Ident)
                        r.Delete();
                }

                AddRows(sheet, rows, table, oldPosition);

            }
            catch (Exception e)
            {
                StandardAddInServer.MsgBox(Properties.Resources.UpdateNotPossible, false);
                StandardAddInServer._logger.Info(Properties.Resources.UpdateNotPossible+ e.Message);
            }
        }

        /// <summary>
        /// An evaluation license caps the table at two rows after showing a warning. Sorting uses
        /// the Sort1 and Sort2 settings unless a setting is empty or equals the resource value for
        /// no sort. A direction is ascending only when its setting equals the enum name Ascending.
        /// The table is placed last, when its range box covers all the added rows.
        /// </summary>
        private void AddRows(Inventor.Sheet sheet, List<FitTextBase> rows, Inventor.CustomTable table)
        {
            StandardAddInServer._logger.Info($"add rows for sheet {sheet.Name} is starting...");

            if (_addIn.IsEvaluationLicense && rows.Count > 2)
            {
                WindowExtensions.ShowWarning(string.Format(Properties.Resources.ToManyFilesForEvaluationVersion, rows.Count, 2), StandardAddInServer.DisplayName, null);
                //only the first 2 will be created
                rows = rows.Take(2).ToList();
            }

            foreach (var r in rows)
            {
                table.Rows.Add(0, true, r.AsArray);
            }


            var sort1 = Properties.Settings.Default.Sort1;
            if (sort1 != Properties.Resources.Nothing && string.IsNullOrEmpty(sort1) == false)
            {
                var sort2 = Properties.Settings.Default.Sort2;
                // The third sort key is always empty; without a valid Sort2 only the first key is
                // used.
                if (sort2 != Properties.Resources.Nothing && string.IsNullOrEmpty(sort2) == false)
                    table.Sort(sort1, Properties.Settings.Default.SortDirection1 == OptionsViewModel.SortDirectionTypEnum.Ascending.ToString() ? true : false,
                                                      sort2, Properties.Settings.Default.SortDirection2 == OptionsViewModel.SortDirectionTypEnum.Ascending.ToString() ? true : false,
                                                      string.Empty, true);
                else table.Sort(sort1, Properties.Settings.Default.SortDirection1 == OptionsViewModel.SortDirectionTypEnum.Ascending.ToString() ? true : false,
                                                      string.Empty, true,
                                                      string.Empty, true);
            }

            table.Position = GetPosition(sheet, table.RangeBox,  StandardAddInServer.GetStoredPositionValue());
            StandardAddInServer._logger.Info($"AddRows ready for sheet {sheet.Name}.");

        }


        /// <summary>
        /// With KeepOldPosition set, the position captured in Update replaces the computed one.
        /// </summary>
        void AddRows(Inventor.Sheet sheet, List<FitTextBase> rows, Inventor.CustomTable table, Inventor.Point2d oldPosition)
        {
            AddRows(sheet, rows, table);
            if (Properties.Settings.Default.KeepOldPosition)
                        table.Position = oldPosition;
        }



        /// <summary>
        /// Creates a five-column table, matching AsArray, with one data row that holds the marker
        /// in its first cell and empty strings elsewhere.
        /// </summary>
        Inventor.CustomTable InitializeTable(Inventor.Sheet sheet)
        {
            StandardAddInServer._logger.Info($"initialize table for sheet {sheet.Name} is starting...");

            int columnCount = 5;
            string[] data = new string[columnCount];
            data[0] = _T_Table_Ident;//>Tag Property
            for (int i = 1; i < columnCount; i++)
                data[i] = string.Empty;

            // Column titles come from StandardAddInServer.GetColumnsTitles and are passed by ref
            // as the header.
            string[] title = StandardAddInServer.GetColumnsTitles();
            Inventor.CustomTable table = sheet.CustomTables.Add(
                                        Properties.Resources.FitSizeTable,
                                             GetPosition(sheet),
                                              columnCount, 1, ref title, data);

            table.Rows[1].Visible = false;
            // The table is first placed at the top left; other position types need the range box
            // of the existing table, so they move it afterward.
            if ((OptionsViewModel.PositionTypeEnum)StandardAddInServer.GetStoredPositionValue() != OptionsViewModel.PositionTypeEnum.LeftUp)
            {
                table.Position = GetPosition(sheet, table.RangeBox, StandardAddInServer.GetStoredPositionValue());
            }

            return table;


        }

        /// <summary>
        /// Keeps dimensions with one of the four limits-and-fits tolerance types and returns null
        /// when there are none, which the callers treat as no rows. A dimension with both a hole
        /// and a shaft fit gives two rows, one per type.
        /// </summary>
        private List<FitTextBase> ReadToleranceDimensionOnSheet(Inventor.Sheet sheet)
        {
            StandardAddInServer._logger.Info($"reading tolerances on sheet {sheet.Name}");

            var filtered = from Inventor.DrawingDimension d in sheet.DrawingDimensions.Cast<Inventor.DrawingDimension>()
                           where d.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsLinearTolerance
                                     || d.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsShowSizeTolerance
                                     || d.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsStackedTolerance
                                     || d.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsShowTolerance
                           select d;

            if (filtered == null || filtered.Count() == 0)
            {
                return null;
            }


            //doppelte raussortierern
            List<FitTextBase> rows = null;
            foreach (Inventor.DrawingDimension dimension in filtered)
            {

                if (string.IsNullOrEmpty(dimension.Tolerance.HoleTolerance) == false)
                    rows = AddFitDimension(rows, dimension, FitTextBase.ToleranceGoemTypeEnum.HoleTolerance);

                if (string.IsNullOrEmpty(dimension.Tolerance.ShaftTolerance) == false)
                    rows = AddFitDimension(rows, dimension, FitTextBase.ToleranceGoemTypeEnum.ShaftTolerance);

            }
            StandardAddInServer._logger.Info($"ReadToleranceDimensionOnSheet is ready... rows count: {rows.Count.ToString()}");

            return rows;

        }

        /// <summary>
        /// Takes the list from the dimension reader, possibly null, and appends to it. Only notes
        /// with the default tolerance type are considered; for these the fit is taken from the hole
        /// feature behind the note's geometry, not from the note.
        /// </summary>
        private List<FitTextBase> ReadHoleThreadNotesOnSheet(Inventor.Sheet sheet, List<FitTextBase> rows)
        {
            StandardAddInServer._logger.Info($"reading holethreadnotes on sheet {sheet.Name}");

            var filtered = from Inventor.HoleThreadNote d in sheet.DrawingNotes.HoleThreadNotes.Cast<Inventor.HoleThreadNote>()
                           where d.Tolerance.ToleranceType == Inventor.ToleranceTypeEnum.kDefaultTolerance
                           select d;

            if (filtered == null || filtered.Count() == 0)
            {
                return rows;
            }

            foreach (var note in filtered)
            {


                Inventor.Faces faces = null;

                //Loch kommt von einem Edge des Geometry
                try
                {
                    // First path: the note's attached curve leads to a model edge, and every face
                    // touching that edge is checked. Only faces made by a hole feature give rows,
                    // and repeated hits are dropped by AddFitNote.
                    var dc = note.Intent.Geometry;
                    if (dc is Inventor.DrawingCurve)
                    {
                        var e = ((Inventor.DrawingCurve)dc).ModelGeometry;
                        if (e is Inventor.Edge)
                            faces = ((Inventor.Edge)e).Faces;
                    }
                    foreach (Inventor.Face f in faces)
                    {
                        rows = ParseFace(f, note, rows);

                    }
                }
                catch
                {
                    //Geometrie ist nicht von einer 3d Ansicht, sondern Projeziert, so kann die Edge nicht gefunden werden
                    StandardAddInServer._logger.Info($"ReadHolethreaNotesOnSheet: Sheet {sheet.Name}:  note {note.Text.Text} is not created in topview : " );

                    // Fallback: the note's Edge intent is followed through its drawing curve to a
                    // model face, which is parsed directly.
                    var edge = note.Edge;
                    if (edge is Inventor.GeometryIntent)
                    {
                        var dc = ((Inventor.GeometryIntent)edge).Geometry;

                        if (dc is Inventor.DrawingCurve)
                        {
                            var e = ((Inventor.DrawingCurve)dc).ModelGeometry;

                            if (e is Inventor.Face)
                            {

                                Inventor.Face f = (Inventor.Face)e;
                                rows = ParseFace(f, note, rows);

                            }
                        }

                    }

                }

            }
            StandardAddInServer._logger.Info($"ReadHolethreaNotesOnSheet is ready... rows count: {rows?.Count.ToString() ?? "null"}");

            return rows;

        }

        /// <summary>
        /// Adds a row only when the face was made by a hole feature whose diameter has a
        /// limits-and-fits tolerance and whose hole or shaft fit string, e.g. H7, appears in the
        /// note text. Faces that don't match and any exception return the list unchanged.
        /// </summary>
        private List<FitTextBase> ParseFace(Face f, Inventor.HoleThreadNote note, List<FitTextBase> rows)
        {
            if (f == null || note == null)
                return rows;

            try
            {

                if (f.CreatedByFeature is Inventor.HoleFeature)
                {
                    Inventor.HoleFeature hole = f.CreatedByFeature as Inventor.HoleFeature;


                    Tolerance tol_hole = hole.HoleDiameter.Tolerance;

                    if (tol_hole.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsLinearTolerance
                                || tol_hole.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsShowSizeTolerance
                                || tol_hole.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsStackedTolerance
                                || tol_hole.ToleranceType == Inventor.ToleranceTypeEnum.kLimitsFitsShowTolerance)
                    {
                        //jetzt schaue ob fit aus multitext mit table übereinstimmt
                        if ((tol_hole.HoleTolerance != "" && note.Text.Text.Contains(tol_hole.HoleTolerance))
                                || (tol_hole.ShaftTolerance != "" && note.Text.Text.Contains(tol_hole.ShaftTolerance)))
                        {
                            rows = AddFitNote(rows, note, tol_hole);

                        }

                    }
                }

                return rows;
            }
            catch
            {
                return rows;
            }
        }


        /// <summary>
        /// Creates the list on first use and adds the row only if no existing row has the same
        /// nominal size text and fit string; e.g. two 25 H7 dimensions give one row, while 25 H7
        /// and 25 g6 give two.
        /// </summary>
        private List<FitTextBase> AddFitDimension(List<FitTextBase> rows, DrawingDimension dimension, FitTextBase.ToleranceGoemTypeEnum type)
        {
            if (rows == null)
                rows = new List<FitTextBase>();
            // The row, including the tolerance reset on the dimension, is built before the
            // duplicate check, so a discarded duplicate still goes through that reset.
            FitDimension dimensionRow = new FitDimension(dimension, _document.UnitsOfMeasure, type);
            if ((from r in rows
                 where r.NominalSize == dimensionRow.NominalSize &&
                       r.FitSize == dimensionRow.FitSize
                 select r)
                 .Count() == 0)
                rows.Add(dimensionRow);

            return rows;
        }

        /// <summary>
        /// Same duplicate rule as AddFitDimension, so a note that matches a row already read from a
        /// dimension adds nothing.
        /// </summary>
        private List<FitTextBase> AddFitNote(List<FitTextBase> rows, HoleThreadNote note, Inventor.Tolerance tolerance)
        {
            if (rows == null)
                rows = new List<FitTextBase>();
            FitNote dimensionRow = new FitNote(note, _document.UnitsOfMeasure, tolerance);
            if ((from r in rows
                 where r.NominalSize == dimensionRow.NominalSize &&
                       r.FitSize == dimensionRow.FitSize
                 select r)
                 .Count() == 0)
                rows.Add(dimensionRow);

            return rows;
        }

        /// <summary>
        /// Returns the table's top-left point. Without a sheet the origin is returned; without a
        /// range box, or for LeftUp, the border's top-left corner is used.
        /// </summary>
        protected Inventor.Point2d GetPosition(Inventor.Sheet sheet, Inventor.Box2d tableRangeBox = null, OptionsViewModel.PositionTypeEnum posType = OptionsViewModel.PositionTypeEnum.LeftUp)
        {
            // Offsets are stored in the document unit and divided by GetUnitScale to get
            // centimeters; e.g. 10 in a millimeter drawing becomes 1.0. They are added in every
            // case, so positive values move the table right and up.
            double offsetX = Properties.Settings.Default.OffsetX / FitTextBase.GetUnitScale(_document.UnitsOfMeasure);
            double offsetY = Properties.Settings.Default.OffsetY / FitTextBase.GetUnitScale(_document.UnitsOfMeasure);


            Inventor.Point2d p = _addIn.InventorApplication.TransientGeometry.CreatePoint2d(0, 0);

            if (sheet == null)
                return p;

            if (tableRangeBox == null || posType == OptionsViewModel.PositionTypeEnum.LeftUp)
            {
                p.X = sheet.Border.RangeBox.MinPoint.X + offsetX;
                p.Y = sheet.Border.RangeBox.MaxPoint.Y + offsetY;
                return p;
            }



            switch (posType)
            {
                case OptionsViewModel.PositionTypeEnum.RightUp:
                    // Right-aligned positions subtract the table width from the border's right
                    // edge; e.g. border right at 42 and table width 10 give 32 plus the offset.
                    p.X = sheet.Border.RangeBox.MaxPoint.X - (tableRangeBox.MaxPoint.X - tableRangeBox.MinPoint.X) + offsetX;
                    p.Y = sheet.Border.RangeBox.MaxPoint.Y + offsetY;
                    return p;
                case OptionsViewModel.PositionTypeEnum.LeftDown:
                    p.X = sheet.Border.RangeBox.MinPoint.X + offsetX;
                    // Bottom positions add the table height so the table's lower edge rests on the
                    // reference line; RightDown uses the top of the title block instead of the
                    // border.
                    p.Y = sheet.Border.RangeBox.MinPoint.Y + (tableRangeBox.MaxPoint.Y - tableRangeBox.MinPoint.Y) + offsetY;
                    return p;
                case OptionsViewModel.PositionTypeEnum.RightDown:
                    p.X = sheet.Border.RangeBox.MaxPoint.X - (tableRangeBox.MaxPoint.X - tableRangeBox.MinPoint.X) + offsetX;
                    p.Y = sheet.TitleBlock.RangeBox.MaxPoint.Y + (tableRangeBox.MaxPoint.Y - tableRangeBox.MinPoint.Y) + offsetY;
                    return p;
                default:
                    p.X = sheet.Border.RangeBox.MinPoint.X + offsetX;
                    p.Y = sheet.Border.RangeBox.MaxPoint.Y + offsetY;

                    return p;
            }

        }

    }
}
