/*
 * Runs the program's entry point, then opens the Output.xlsx it produced and checks that B2 on the
 * first worksheet matches A2 in fill color, font, alignment, number format, reading order and
 * wrapping. It then checks that Template.xlsx still has different fonts in A2 and B2. Finally it
 * runs the entry point again from the NoFill folder.
 */
using System;
using System.IO;
using System.Reflection;
using OfficeOpenXml;
using Xunit;

namespace RgbIssue.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainCopiesA2StyleOntoB2InOutputAndLeavesTemplate()
        {
            // Every relative path below resolves against the test output folder.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            // Deleting first ensures the assertions read a file written by this run. File.Delete
            // does nothing when the file is absent.
            File.Delete("Output.xlsx");
            Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new string[0] });

            using (var output = new ExcelPackage(new FileInfo("Output.xlsx")))
            {
                var cells = output.Workbook.Worksheets[1].Cells;
                // The indexer takes row then column, so [2, 1] is A2 and [2, 2] is B2.
                var a2 = cells[2, 1].Style;
                var b2 = cells[2, 2].Style;
                Assert.Equal(a2.Fill.BackgroundColor.Rgb, b2.Fill.BackgroundColor.Rgb);
                Assert.Equal(a2.Font.Name, b2.Font.Name);
                Assert.Equal(a2.Font.Size, b2.Font.Size);
                Assert.Equal(a2.HorizontalAlignment, b2.HorizontalAlignment);
                Assert.Equal(a2.Numberformat.Format, b2.Numberformat.Format);
                Assert.Equal(a2.ReadingOrder, b2.ReadingOrder);
                Assert.Equal(a2.VerticalAlignment, b2.VerticalAlignment);
                Assert.Equal(a2.WrapText, b2.WrapText);
            }
            using (var template = new ExcelPackage(new FileInfo("Template.xlsx")))
            {
                var cells = template.Workbook.Worksheets[1].Cells;
                Assert.NotEqual(cells[2, 1].Style.Font.Name, cells[2, 2].Style.Font.Name);
            }

            // Overwriting lets the test rerun. The NoFill run has no assertions, so it passes
            // unless Main throws.
            File.Copy("appsettings.json", "NoFill/appsettings.json", true);
            Directory.SetCurrentDirectory("NoFill");
            Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new string[0] });
        }
    }
}
