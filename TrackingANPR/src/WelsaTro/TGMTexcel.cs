using System;
using System.Drawing;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace WelsaTro
{
    // Sheets numbered from 0 in the order added, rows and columns from 1
    class TGMTexcel
    {
        string m_path;
        /// <summary>
        /// The whole workbook stays in memory until Save.
        /// </summary>
        ExcelPackage m_package = new ExcelPackage();

        public TGMTexcel(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// Throws when the index is past the last sheet.
        /// </summary>
        ExcelWorksheet Sheet(int index)
        {
            return m_package.Workbook.Worksheets.ElementAt(index);
        }

        public void AddSheet(string name)
        {
            m_package.Workbook.Worksheets.Add(name);
        }

        // Values from column 1 on (string[] fits too)
        public void AddRow(int sheet, int row, object[] values)
        {
            // values[0] goes to column 1, values[1] to column 2, and so on.
            for (int i = 0; i < values.Length; i++)
                Sheet(sheet).Cells[row, i + 1].Value = values[i];
        }

        public void SetRowHeight(int sheet, int row, double height)
        {
            Sheet(sheet).Row(row).Height = height;
        }

        // A missing image file leaves the cell empty
        public void AddImageToCell(int sheet, int row, int col, string imagePath, int width, int height)
        {
            if (!File.Exists(imagePath)) return;
            ExcelWorksheet ws = Sheet(sheet);
            // The bytes are read first so the image file is not kept open after the method
            // returns.
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
            // Names stay unique as long as no drawing is removed from the sheet.
            var picture = ws.Drawings.AddPicture("img" + ws.Drawings.Count, img);
            // SetPosition is 0-based while this class is 1-based, so row 2, col 3 becomes offsets
            // 1, 2.
            picture.SetPosition(row - 1, 0, col - 1, 0);
            // Width and height are in pixels.
            picture.SetSize(width, height);
        }

        public void SetAlignmentColumn(int sheet, int col, ExcelHorizontalAlignment horizontal, ExcelVerticalAlignment vertical)
        {
            ExcelColumn column = Sheet(sheet).Column(col);
            column.Style.HorizontalAlignment = horizontal;
            column.Style.VerticalAlignment = vertical;
        }

        public void SetAutoFitContent(int sheet, int col)
        {
            Sheet(sheet).Column(col).AutoFit();
        }

        public void SetStyle(int sheet, int row, int col, Color fontColor, Color backgroundColor, bool bold)
        {
            ExcelStyle style = Sheet(sheet).Cells[row, col].Style;
            style.Font.Color.SetColor(fontColor);
            style.Font.Bold = bold;
            style.Fill.PatternType = ExcelFillStyle.Solid;
            style.Fill.BackgroundColor.SetColor(backgroundColor);
        }

        // Thin borders around every cell of the range
        public void DrawTable(int sheet, int fromRow, int fromCol, int toRow, int toCol)
        {
            Border border = Sheet(sheet).Cells[fromRow, fromCol, toRow, toCol].Style.Border;
            // Applies to every cell in the range, so inner grid lines are drawn as well as the
            // outline.
            border.Top.Style = border.Bottom.Style = border.Left.Style = border.Right.Style = ExcelBorderStyle.Thin;
        }

        public void SetColumnWidth(int sheet, int col, double width)
        {
            Sheet(sheet).Column(col).Width = width;
        }

        // Writes the workbook to the path, replacing any file there
        public void Save()
        {
            m_package.SaveAs(new FileInfo(m_path));
        }

        // "A" -> 1, "AB" -> 28
        public static int Col(string letters)
        {
            // Each letter shifts the total by 26: "AB" is 1*26 + 2 = 28.
            return letters.Trim().ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1);
        }

        // The workbook's sheet at the 0-based index, its package left open; null when unreadable
        public static ExcelWorksheet GetWorksheet(string path, int index)
        {
            try
            {
                // An index past the last sheet also gives null.
                return new ExcelPackage(new FileInfo(path)).Workbook.Worksheets.ElementAtOrDefault(index);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
