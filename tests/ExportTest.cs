/*
 * Checks Export.GetExportString end to end: the output is the head line and then one line per row,
 * with each value followed by a tab and each line ended by a newline.
 */
using System;
using ExportConfig;
using Xunit;

namespace ExportServer.Tests
{
    public class ExportTest
    {
        private const string Head = "item\t区域\t可用库存\t产出\t\n";

        [Fact]
        public void GetExportStringWritesHeadThenTheRowsOfTheCondition()
        {
            SearchParam param = new SearchParam();
            param.Value = "1";

            // With one param whose value is "1", the "ATP" export yields rows 1 and 2.
            string result = new Export().GetExportString(new SearchParam[] { param }, "ATP");

            Assert.Equal(Head + "1\t1\t1\t1\t\n2\t2\t2\t2\t\n", result);
        }

        [Fact]
        public void GetExportStringWithoutParamsGivesTheSecondSet()
        {
            // A null params array and an empty one give the same result, rows 3 and 4.
            Assert.Equal(Head + "3\t3\t3\t3\t\n4\t4\t4\t4\t\n", new Export().GetExportString(null, "ATP"));
            Assert.Equal(Head + "3\t3\t3\t3\t\n4\t4\t4\t4\t\n", new Export().GetExportString(new SearchParam[0], "ATP"));
        }

        [Fact]
        public void GetExportStringFailsForAnActionWithoutSetting()
        {
            Assert.Throws<NullReferenceException>(() => new Export().GetExportString(null, "XYZ"));
        }
    }
}
