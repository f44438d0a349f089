/*
 * Builds Output.xlsx from Template.xlsx and copies the look of cell A2 on the first worksheet onto
 * cell B2: background fill, font name and size, alignment, number format, reading order and text
 * wrapping.
 */
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing;
using System.IO;


namespace RgbIssue
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var excelPackage = new ExcelPackage(new FileInfo("Output.xlsx"), new FileInfo("Template.xlsx")))
            {
                var workbook = excelPackage.Workbook;
                var worksheet = workbook.Worksheets[1];
                                
                //Temporary style to take values from
                var tempStyle = worksheet.Cells[2, 1].Style;

                var cellStyle = worksheet.Cells[2, 2].Style;
                // An empty Rgb string means A2 has no explicit RGB background, so B2 keeps its own
                // fill.
                if (!string.IsNullOrEmpty(tempStyle.Fill.BackgroundColor.Rgb))
                {
                    // EPPlus needs a fill pattern before a background color can be set.
                    cellStyle.Fill.PatternType = ExcelFillStyle.Solid;
                    // Rgb holds ARGB hex such as "FFFF0000"; the "#" prefix lets ColorTranslator
                    // parse it with alpha first.
                    cellStyle.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#" + tempStyle.Fill.BackgroundColor.Rgb));
                }

                cellStyle.Font.Name = tempStyle.Font.Name;
                cellStyle.Font.Size = tempStyle.Font.Size;

                cellStyle.HorizontalAlignment = tempStyle.HorizontalAlignment;
                cellStyle.Numberformat.Format = tempStyle.Numberformat.Format;
                cellStyle.ReadingOrder = tempStyle.ReadingOrder;
                cellStyle.VerticalAlignment = tempStyle.VerticalAlignment;
                cellStyle.WrapText = tempStyle.WrapText;

                // Writes to Output.xlsx, the file passed first to the constructor.
                excelPackage.Save();
            }
        }
    }
}
