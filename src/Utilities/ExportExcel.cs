/*
 * Writes attributes of Revit elements into a one-sheet .xlsx workbook built with the Open XML SDK.
 * ExportDataToExcelFile checks the output path and builds the workbook, style sheet and sheet.
 * CreateHeader then lays out three header rows, and AddDataToSheet writes one row per element from
 * row 4. Header and data share one column plan: columns 1–4 hold id, category, family and type
 * name, followed by instance groups and then type groups. Each property takes one column, except
 * the plan-view top offset property, which takes eight. Both sides walk the same DataCategory from
 * Setting, keyed by the category name captured in the constructor, so a column change on one side
 * must be mirrored on the other.
 */
using Autodesk.Revit.DB;
using B1CustomPropertyMULTI.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Color = DocumentFormat.OpenXml.Spreadsheet.Color;
using Parameter = Autodesk.Revit.DB.Parameter;

namespace B1CustomPropertyMULTI.Utilities
{
    public class ExportExcel
    {
        public DataSetting Setting { get; set; }

        public string OutputPath { get; set; }
        /// <summary>
        /// Category name of the first entry in App._UIProperty.ElementSet. It keys
        /// Setting.DataCategory for both header and data, and is written unchanged into column 2 of
        /// every data row.
        /// </summary>
        private string Category { get; set; }

        /// <summary>
        /// ElementSet must hold at least one entry, since First throws on an empty sequence and
        /// this runs outside the export's try block. The ?. only covers a null first entry.
        /// </summary>
        public ExportExcel(DataSetting setting, string path)
        {
            Setting = setting;
            OutputPath = path;
            Category = App._UIProperty.ElementSet.First()?.CategoryName;
        }

        /// <summary>
        /// Returns false without writing when OutputPath is blank, or when the file is in use
        /// (after a warning). It also returns false after showing any exception thrown while
        /// building the workbook. isSelected chooses between the selected elements and every
        /// instance of the category; see AddDataToSheet.
        /// </summary>
        public bool ExportDataToExcelFile(bool isSelected)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(OutputPath))
                {
                    if (Common.IsFileInUse(OutputPath))
                    {
                        Common.ShowWarning("ファイルを開いています。", "警告");
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                using (SpreadsheetDocument document = SpreadsheetDocument.Create(OutputPath, SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart workbookPart = document.AddWorkbookPart();
                    workbookPart.Workbook = new Workbook();

                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    SheetData sheetData = new SheetData();
                    worksheetPart.Worksheet = new Worksheet(sheetData);

                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // The Id links this sheet to worksheetPart. The sheet is appended to Sheets
                    // only after the rows below are written.
                    Sheet sheet = new Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                        SheetId = 1,
                        Name = "Data"
                    };

                    // Style entries here are referenced by position from CellFormats and by
                    // StyleIndex in AddCellToRow and CreateCell, so reordering any list changes
                    // how cells look.
                    WorkbookStylesPart stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
                    stylesPart.Stylesheet = new Stylesheet();
                    // Font 0 is the plain 10-point body font and font 1 the bold font used by the
                    // header cell format.
                    var fonts = new Fonts(
                            new Font(new FontSize() { Val = 10}),
                            new Font(new FontSize() { Val = 10 }, new Bold()),
                            new Font(new FontSize(){Val = 10}, new Bold(),new Color{Rgb = "0000FF"})
                        );
                    stylesPart.Stylesheet.Fonts = fonts;
                    // The first two fills are the pair SpreadsheetML reserves (none, gray125). The
                    // solid C0C0C0 fill at index 2 is the header background.
                    var fills = new Fills(
                            new Fill(new PatternFill { PatternType = PatternValues.None }),
                            new Fill(new PatternFill(){PatternType = PatternValues.Gray125}),
                            new Fill(new PatternFill(new ForegroundColor() { Rgb = "C0C0C0" }) { PatternType = PatternValues.Solid })
                        );
                    stylesPart.Stylesheet.Fills = fills;
                    // Border 0 draws nothing. Border 1 draws thin automatic-colour lines on all
                    // four sides and is used by both data and header formats.
                    var borders = new Borders(
                            new Border(),
                            new Border(
                                new LeftBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Thin },
                                new RightBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Thin },
                                new TopBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Thin },
                                new BottomBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Thin },
                                new DiagonalBorder()
                        )
                        );
                    stylesPart.Stylesheet.Borders = borders;
                    // StyleIndex 1 selects the bordered data format. StyleIndex 2 selects the
                    // bold, grey-filled, centred header format with the same border.
                    var cellFormats = new CellFormats(
                            new CellFormat(),
                            new CellFormat { FontId = 0, FillId = 0, BorderId = 1, ApplyBorder = true },
                            new CellFormat
                            {
                                FontId = 1,
                                FillId = 2,
                                BorderId = 1,
                                ApplyFill = true,
                                Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Center, Vertical = VerticalAlignmentValues.Center }
                            }
                        );
                    stylesPart.Stylesheet.CellFormats = cellFormats;
                    stylesPart.Stylesheet.Save();

                    // The header runs first because it adds rows 1–3 and the MergeCells element.
                    // Data rows start at row 4 and are appended afterwards, so SheetData stays in
                    // ascending row order.
                    CreateHeader(sheetData, worksheetPart);
                    AddDataToSheet(sheetData, isSelected);
                    sheets.Append(sheet);
                    workbookPart.Workbook.Save();
                    document.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// rowIndex advances only when a row is written, so skipped elements leave no gaps. With
        /// isSelected, rows follow App._UIProperty.ElementSet. Otherwise they cover every non-type
        /// element in the first entry's document that shares that entry's Revit category.
        /// </summary>
        private void AddDataToSheet(SheetData sheetData, bool isSelected = false)
        {
            UInt32Value rowIndex = 4;
            // Same DataCategory that CreateHeader reads, so every row lines up with the header
            // columns.
            var category = Setting.DataCategory[Category];
            if (isSelected)
            {
                foreach (DataElement elementRM in App._UIProperty.ElementSet)
                {
                    var elem = elementRM.Element;
                    // Entries whose element is null or no longer valid get no row.
                    if (elem?.IsValidObject != true) continue;
                    AddDataElementToRow(elem, category, sheetData, rowIndex);
                    rowIndex += 1;
                }
            }
            else
            {
                var firstElem = App._UIProperty.ElementSet.FirstOrDefault()?.Element;
                var category1 = firstElem?.Category;
                // With no first element or no category there is nothing to collect, and the sheet
                // keeps only its header.
                if (category1 == null) return;
                // Collects instances, not types, by the first element's category id. The column
                // layout still comes from the Category name captured in the constructor.
                FilteredElementCollector collector = new FilteredElementCollector(firstElem.Document)
                    .WhereElementIsNotElementType()
                    .OfCategoryId(category1.Id);

                var elements = collector.ToElements();
                foreach (Element elem in elements)
                {
                    if (elem?.IsValidObject != true)
                    {
                        continue;
                    };

                    if (elem.Id==null || elem.Id == ElementId.InvalidElementId)
                    {
                        continue;
                    }

                    AddDataElementToRow(elem, category, sheetData, rowIndex);
                    rowIndex += 1;
                }
            }
        }

        /// <summary>
        /// Fills one data row: columns 1–4 first, then instance groups read from elem, then type
        /// groups read from its type element. The column counter is threaded through
        /// AddDataGroupToRow in the same group order CreateHeader used.
        /// </summary>
        private void AddDataElementToRow(
            Element elem,
            DataCategory category,
            SheetData sheetData,
            UInt32Value rowIndex)
        {

            Row row = new Row() { RowIndex = rowIndex };
            sheetData.Append(row);

            // ElementId text is all digits, so CreateCell stores it as a Number cell.
            AddCellToRow(row, 1, elem.Id.ToString());
            AddCellToRow(row, 2, Category);
         

            var typeId = elem.GetTypeId();
            // When the type id finds no element, GetElement yields null and the last branch leaves
            // columns 3 and 4 empty.
            var elementType =  elem.Document.GetElement(typeId);

            if (elementType is ElementType elemType)
            {
                AddCellToRow(row, 3, elemType.FamilyName);
                AddCellToRow(row, 4, elemType.Name);
            }
            else if (elementType != null)
            {
                // A type element that is not an ElementType has no FamilyName, so only its Name is
                // written.
                AddCellToRow(row, 3, string.Empty);
                AddCellToRow(row, 4, elementType.Name);
            }
            else
            {
                AddCellToRow(row, 3, string.Empty);
                AddCellToRow(row, 4, string.Empty);
            }

            int columnIndex = 5;
            foreach ( var groupInstance in category.GroupsInstance.Values)
            {
                columnIndex = AddDataGroupToRow(row, columnIndex, groupInstance, elem);
            }

            foreach (var groupType in category.GroupsType.Values)
            {
                // elementType can be null here. Parameter properties then give empty cells,
                // because GetValueProperty checks validity before reading.
                columnIndex = AddDataGroupToRow(row, columnIndex, groupType, elementType);
            }
        }

        /// <summary>
        /// Writes each property of one group into consecutive cells and returns the next free
        /// column. A property whose name equals the label of PLAN_VIEW_TOP_LEVEL_OFFSET_PARAM
        /// expands to eight columns, matching the eight labels from CreateHeaderGroup; any other
        /// property takes one. Example: three ordinary properties starting at column 5 fill 5–7 and
        /// return 8.
        /// </summary>
        private int AddDataGroupToRow(Row row, int columnIndex, DataGroup group, Element elem)
        {
            // GetLabelFor returns the label text for the running Revit language, and that text is
            // what property names are compared against.
            string topLevelOffsetLabel = LabelUtils.GetLabelFor(BuiltInParameter.PLAN_VIEW_TOP_LEVEL_OFFSET_PARAM);
            foreach (var pro in group.Properties)
            {
                if (string.Equals(topLevelOffsetLabel, pro.Name))
                {
                    //level
                    string topLevelValue = string.Empty;
                    string topOffsetValue = string.Empty;
                    string cutLevelValue = string.Empty;
                    string cutOffsetValue = string.Empty;
                    string bottomLevelValue = string.Empty;
                    string bottomOffsetValue = string.Empty;
                    string depthBottomLevelValue = string.Empty;
                    string depthBottomOffsetValue = string.Empty;
                    // Only a ViewPlan has a view range. For any other element the eight cells are
                    // written empty, so later columns stay aligned.
                    if (elem is ViewPlan viewPlan)
                    {
                        var doc = elem.Document;
                        var unit = UnitConvert.GetDisplayLengthUnitType(doc);
                       
                        var rangeElement = viewPlan.GetViewRange();
                        //TopLevel
                        var levelId = rangeElement.GetLevelId(PlanViewPlane.TopClipPlane);
                        // When the plane's level id does not resolve to a Level, the cell gets the
                        // literal "無限" instead of a level name.
                        if (levelId != null && doc.GetElement(levelId) is Level viewTopLevel)
                        {
                            topLevelValue = viewTopLevel.Name;
                        }
                        else
                        {
                            topLevelValue = "無限";
                        }
                        var offset = rangeElement.GetOffset(PlanViewPlane.TopClipPlane);
                        // Offsets arrive in Revit internal units and are converted to the
                        // document's display length unit, then rounded to three decimals. For
                        // example, 1234.56789 becomes 1234.568 before ToString.
                        offset = Math.Round(UnitConvert.ConvertFromInternal(offset, unit), 3);
                        topOffsetValue = offset.ToString();

                        //CutLevel
                        levelId = rangeElement.GetLevelId(PlanViewPlane.CutPlane);
                        if (levelId != null && doc.GetElement(levelId) is Level viewCutLevel)
                        {
                            cutLevelValue = viewCutLevel.Name;
                        }
                        else
                        {
                            cutLevelValue = "無限";
                        }
                        offset = rangeElement.GetOffset(PlanViewPlane.CutPlane);
                        offset = Math.Round(UnitConvert.ConvertFromInternal(offset, unit), 3);
                        cutOffsetValue = offset.ToString();

                        //BottomLevel
                        levelId = rangeElement.GetLevelId(PlanViewPlane.BottomClipPlane);
                        if (levelId != null && doc.GetElement(levelId) is Level viewBottomLevel)
                        {
                            bottomLevelValue = viewBottomLevel.Name;
                        }
                        else
                        {
                            bottomLevelValue = "無限";
                        }
                        offset = rangeElement.GetOffset(PlanViewPlane.BottomClipPlane);
                        offset = Math.Round(UnitConvert.ConvertFromInternal(offset, unit), 3);
                        bottomOffsetValue = offset.ToString();

                        //DepthLevel
                        levelId = rangeElement.GetLevelId(PlanViewPlane.ViewDepthPlane);
                        if (levelId != null && doc.GetElement(levelId) is Level viewDepLevel)
                        {
                            depthBottomLevelValue = viewDepLevel.Name;
                        }
                        else
                        {
                            depthBottomLevelValue = "無限";
                        }
                        offset = rangeElement.GetOffset(PlanViewPlane.ViewDepthPlane);
                        offset = Math.Round(UnitConvert.ConvertFromInternal(offset, unit), 3);
                        depthBottomOffsetValue = offset.ToString();
                    }

                    // Order is top, cut, bottom, view depth, each as level then offset, the same
                    // order as the header labels in CreateHeaderGroup.
                    AddCellToRow(row, columnIndex, topLevelValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, topOffsetValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, cutLevelValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, cutOffsetValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, bottomLevelValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, bottomOffsetValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, depthBottomLevelValue);
                    columnIndex++;

                    AddCellToRow(row, columnIndex, depthBottomOffsetValue);
                    columnIndex++;

                }
                else
                {
                    string value = GetValueProperty(pro, elem);
                    AddCellToRow(row, columnIndex, value);
                    columnIndex++;
                }
            }

            return columnIndex;
        }

        /// <summary>
        /// For parameter properties, returns the first non-empty display string among the element's
        /// parameters with that name, since several can share a name. It returns empty when elem is
        /// null or invalid, the name is empty, or every value is empty. Other properties are
        /// delegated to UtilitiesProperty.GetValueExtendProperty.
        /// </summary>
        private string GetValueProperty(DataProperty property, Element elem)
        {
            string value = string.Empty;
            if (property.IsParameter)
            {
                if (elem?.IsValidObject == true && !string.IsNullOrEmpty(property.Name))
                {
                    var parameters = elem.GetParameters(property.Name);
                    foreach (Parameter para in parameters)
                    {
                        var valueTmp = UnitConvert.ConvertInternalValueToDisplay(para,elem.Document);
                        if (!string.IsNullOrEmpty(valueTmp))
                        {
                            value = valueTmp;
                            // The first non-empty value wins; later parameters with the same name
                            // are not read.
                            break;
                        }
                    }
                }
            }
            else
            {
                value = UtilitiesProperty.GetValueExtendProperty(property.Name, elem);
            }
            return value;
        }

        /// <summary>
        /// Searches every cell in the worksheet for the given A1 reference. Returns null when none
        /// matches; SingleOrDefault throws if two cells share the reference.
        /// </summary>
        public Cell GetCell(WorksheetPart workSheetPart, string cellAddress)
        {
            return workSheetPart.Worksheet.Descendants<Cell>()
                                          .SingleOrDefault(c => cellAddress.Equals(c.CellReference?.Value));
        }
        /// <summary>
        /// Builds rows 1–3, with row 1 holding "Instance" and "Type" and columns 1–4 merged down
        /// all three rows. Example: instance groups of 2 and 1 properties plus one type group of 3
        /// give Instance over E–G (merged E1:G1) and Type over H–J (merged H1:J1).
        /// </summary>
        private void CreateHeader(SheetData sheetData, WorksheetPart worksheetPart)
        {
            Row rowGroup = new Row() { RowIndex = 1 };
            Row rowProperty = new Row() { RowIndex = 2 };
            // CreateHeaderGroup receives rowProperty and rowUnit in the positions of its rowGroup
            // and rowProperty parameters. Row 2 therefore gets group names, and this row gets
            // property labels.
            Row rowUnit = new Row() { RowIndex = 3 };
            sheetData.Append(rowGroup);
            sheetData.Append(rowProperty);
            sheetData.Append(rowUnit);

            // Add cells to the row

            AddCellToRow(rowGroup, 1, "ElementId", true);
            // Empty header-styled cells give the merged A1:A3 to D1:D3 areas their fill and
            // borders in every row.
            AddCellToRow(rowProperty, 1, string.Empty, true);
            AddCellToRow(rowUnit, 1, string.Empty, true);


            AddCellToRow(rowGroup, 2, "Category", true);
            AddCellToRow(rowProperty, 2, string.Empty, true);
            AddCellToRow(rowUnit, 2, string.Empty, true);

            AddCellToRow(rowGroup, 3, "Family Name", true);
            AddCellToRow(rowProperty, 3, string.Empty, true);
            AddCellToRow(rowUnit, 3, string.Empty, true);

            AddCellToRow(rowGroup, 4, "Type Name", true);
            AddCellToRow(rowProperty, 4, string.Empty, true);
            AddCellToRow(rowUnit, 4, string.Empty, true);

            MergeCells mergeCells = new MergeCells();

            // NextColumn marks where the Type block begins. It starts at 5 and moves past the
            // instance columns.
            int NextColumn = 5;
            var category = Setting.DataCategory[Category];
            int countColumn = 0;
            // Instance groups that hold no properties take no column, as in AddDataGroupToRow.
            if (category.GroupsInstance?.Values.Any(x => x.Properties?.Count > 0) == true)
            {
                // With exactly one instance column this leaves NextColumn at 6. Wider blocks reset
                // it below.
                NextColumn += 1;
                AddCellToRow(rowGroup, 5, "Instance", true);
                //merge

                countColumn = CreateHeaderGroup(rowProperty,rowUnit, mergeCells, 5, category.GroupsInstance.Values.ToList());

            }

            // Blank header-styled cells fill the rest of row 1 over the instance block, so the
            // merged area has fill and borders throughout.
            if (countColumn > 1)
            {

                for (int i = 1; i < countColumn; i++)
                {
                    AddCellToRow(rowGroup, 5 + i, string.Empty, true);

                }
                // Example: 3 instance columns give NextColumn = 8, so the merge is E1:G1 and Type
                // starts at H.
                NextColumn = 5 + countColumn;
                //merge
                mergeCells.Append(new MergeCell() { Reference = $"E1:{GetExcelColumnName(NextColumn-1)}1" });
            }

            // Reset so that an absent Type block does not reuse the instance count.
            countColumn = 0;
            // This checks only that type groups exist. Groups without properties add no columns,
            // so the Type heading can cover zero property columns.
            if (category.GroupsType?.Count > 0)
            {
                AddCellToRow(rowGroup, NextColumn, "Type", true);
                countColumn = CreateHeaderGroup(rowProperty, rowUnit, mergeCells, NextColumn, category.GroupsType.Values.ToList());

            }

            if (countColumn > 1)
            {
                for (int i = 1; i < countColumn; i++)
                {
                    AddCellToRow(rowGroup, NextColumn + i, string.Empty, true);

                }
                //merge
                mergeCells.Append(new MergeCell() { Reference = $"{GetExcelColumnName(NextColumn)}1:{GetExcelColumnName(NextColumn+countColumn-1)}1" });
            }


            mergeCells.Append(new MergeCell() { Reference = "A1:A3" });
            mergeCells.Append(new MergeCell() { Reference = "B1:B3" });
            mergeCells.Append(new MergeCell() { Reference = "C1:C3" });
            mergeCells.Append(new MergeCell() { Reference = "D1:D3" });
            // Placed directly after SheetData, which is where the worksheet schema expects
            // mergeCells.
            worksheetPart.Worksheet.InsertAfter(mergeCells, worksheetPart.Worksheet.Elements<SheetData>().First());
        }


        /// <summary>
        /// Writes one heading per non-empty group and one label per column, merges each heading
        /// across its group's columns, and returns the columns used. Groups without properties are
        /// skipped, matching AddDataGroupToRow, which writes nothing for them. Example: groups of 2
        /// and 1 properties from column 5 put the first in E–F (merged E2:F2) and the second in G,
        /// returning 3.
        /// </summary>
        private int CreateHeaderGroup(Row rowGroup, Row rowProperty, MergeCells mergeCells, int startColumn, List<DataGroup> dataGroups)
        {
            int columnCount = 0;
            string topLevelOffsetLabel = LabelUtils.GetLabelFor(BuiltInParameter.PLAN_VIEW_TOP_LEVEL_OFFSET_PARAM);

            foreach (var group in dataGroups)
            {
                if (group.Properties?.Count > 0)
                {

                    int currentColumn = startColumn + columnCount;
                    AddCellToRow(rowGroup, currentColumn, group.GroupName, true);

                    int countColumn = 0;
                    foreach (var pro in group.Properties)
                    {
                        if (string.Equals(topLevelOffsetLabel, pro.Name))
                        {
                            //level
                            AddCellToRow(rowProperty, currentColumn + countColumn, "上レベル", true);
                            countColumn++;

                            //offset
                            AddCellToRow(rowProperty, currentColumn + countColumn, "上オフセット", true);
                            countColumn++;

                            //level
                            AddCellToRow(rowProperty, currentColumn + countColumn, "断面レベル", true);
                            countColumn++;

                            //offset
                            AddCellToRow(rowProperty, currentColumn + countColumn, "断面オフセット", true);
                            countColumn++;

                            //level
                            AddCellToRow(rowProperty, currentColumn + countColumn, "下レベル", true);
                            countColumn++;

                            //offset
                            AddCellToRow(rowProperty, currentColumn + countColumn, "下オフセット", true);
                            countColumn++;

                            //level
                            AddCellToRow(rowProperty, currentColumn + countColumn, "ビューの奥行きレベル", true);
                            countColumn++;

                            //offset
                            AddCellToRow(rowProperty, currentColumn + countColumn, "ビューの奥行きオフセット", true);
                            countColumn++;
                        }
                        else
                        {
                            string text = string.Empty;
                            // NameMapping, when set, replaces the raw name as the label only. The
                            // data side still looks values up by Name.
                            if (!string.IsNullOrEmpty(pro.NameMapping))
                            {
                                text = pro.NameMapping;
                            }
                            else
                            {
                                text = pro.Name;
                            }
                            AddCellToRow(rowProperty, currentColumn + countColumn, text, true);
                            countColumn++;
                        }
                    }

                    // The merge hardcodes row 2, which is the row the caller passes as rowGroup.
                    if (countColumn > 1)
                    {
                        for (int i = 1; i < countColumn; i++)
                        {
                            AddCellToRow(rowGroup, currentColumn + i, string.Empty, true);

                        }
                        //merge
                        mergeCells.Append(new MergeCell()
                        {
                            Reference = $"{GetExcelColumnName(currentColumn)}2:{GetExcelColumnName(currentColumn+countColumn-1)}2"
                        });
                        columnCount += countColumn;
                    }
                    else
                    {
                        columnCount++;
                    }
                }
            }

            return columnCount;
        }
        /// <summary>
        /// Builds the A1 reference from the column number and the row's own RowIndex, so RowIndex
        /// must already be set. Cells are appended in call order, so the column order of calls is
        /// the order in the file.
        /// </summary>
        private void AddCellToRow(Row row, int columnNumber, string value, bool isHeader = false)
        {
            string cellReference = $"{GetExcelColumnName(columnNumber)}{row.RowIndex}";
            var cell = CreateCell(cellReference, value);

            if (isHeader)
            {
                cell.StyleIndex = 2; // Apply header style
            }
            else
            {
                cell.StyleIndex = 1;
            }

            row.Append(cell);
        }

        /// <summary>
        /// Text that parses as a number, such as "12.5" or "-3", becomes a Number cell; anything
        /// else, including blank text, stays a String. "1,5" fails both parses and stays a String.
        /// The StyleIndex set here is replaced by AddCellToRow.
        /// </summary>
        private Cell CreateCell(string cellReference, string value)
        {
            var cell = new Cell()
            {
                CellReference = cellReference,
                CellValue = new CellValue(value),
                StyleIndex = 1
            };

            if (string.IsNullOrWhiteSpace(value))
            {
                cell.DataType = new EnumValue<CellValues>(CellValues.String);
            }
            else if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) || int.TryParse(value, out int integer))
            {
                cell.DataType = new EnumValue<CellValues>(CellValues.Number);
            }
            else
            {
                cell.DataType = new EnumValue<CellValues>(CellValues.String);
            }

            return cell;
        }

        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26: 1 gives A and 26 gives
        /// Z. For 28, modulo 1 gives B, then (28 − 1) / 26 = 1 gives A, so the result is "AB". Zero
        /// or a negative number gives an empty string.
        /// </summary>
        private string GetExcelColumnName(int columnNumber)
        {
            string columnName = "";

            while (columnNumber > 0)
            {
                int modulo = (columnNumber - 1) % 26;
                columnName = Convert.ToChar(65 + modulo) + columnName;
                columnNumber = (columnNumber - modulo) / 26;
            }

            return columnName;
        }
    }
}
