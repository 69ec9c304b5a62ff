/*
 * Tests Form_Export_List on records written through Steps.Record. It checks that each group shows
 * as one row filtered by marker and day. It also checks that a reprint in each paper layout on the
 * PDF printer produces a file without any message, and that a delete removes a group from isuse
 * and isuse_print only after a Yes.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class ExportListTests
    {
        [Fact]
        public void ListShowsEachGroupOfTheDayAndDrugOnOneRow()
        {
            Db.Reset();
            Steps.Record(1, "12345", "A1:1:0", "A2:1:0");
            Steps.Record(1, "23456", "A3:1:0");
            // This record is under marker 2, so it must not appear in the list opened for marker
            // 1.
            Steps.Record(2, "12345", "P1:1:0");

            Form_Export_List list = Steps.List(1);
            // The first two items form one row with ids 1,2. HN 12345 is shown zero-padded to nine
            // digits, as 000012345.
            Assert.Equal(new[] {
                "1,2|A1,A2|000012345 : นายสมชาย ใจดี|2|หอผู้ป่วยใน",
                "3|A3|000023456 : นางสมศรี มีสุข|1|หอผู้ป่วยใน" }, Steps.Rows(list));

            Ui.Field<DateTimePicker>(list, "dateTimePicker1").Value = DateTime.Now.Date.AddDays(-1);
            Ui.Raise(Ui.Field<DateTimePicker>(list, "dateTimePicker1"), "OnCloseUp", EventArgs.Empty);
            // With the date moved back one day, no rows remain, so the list is filtered by day.
            Assert.Empty(Steps.Rows(list));
            list.Close();
        }

        [Theory]
        [InlineData("A4")]
        [InlineData("A5 แนวตั้ง")]
        [InlineData("A5 แนวนอน")]
        public void ReprintPrintsTheRowInTheChosenLayout(string paper)
        {
            Db.Reset();
            Steps.Record(3, "12345", "T1:2:8", "T2:3:5");
            Form_Export_List list = Steps.List(3);
            Steps.Choose(Ui.Field<ComboBox>(list, "comboBox_print"), "PDF");
            Steps.Choose(Ui.Field<ComboBox>(list, "comboBox_peper"), paper);
            // Taking the PDF count first lets the check after closing see a new file.
            int before = Pdf.Count();
            using (Modals m = new Modals())
            {
                Steps.Menu(list, 0, "พิมพ์ ยส.5");
                // A successful reprint raises no message box at all.
                Assert.Empty(m.Texts);
            }
            list.Close();
            Assert.True(Pdf.WaitForMore(before));
        }

        [Fact]
        public void DeleteRemovesTheGroupFromBothTablesOnlyWhenConfirmed()
        {
            Db.Reset();
            Steps.Record(1, "12345", "A1:1:0", "A2:1:0");
            Steps.Record(1, "23456", "A3:1:0");
            Form_Export_List list = Steps.List(1);
            string counts = "SELECT GROUP_CONCAT(isuse_id) FROM isuse UNION ALL SELECT GROUP_CONCAT(isuse_id) FROM isuse_print";

            // Answers the delete confirmation with No.
            using (new Modals(DialogResult.No))
            {
                Steps.Menu(list, 0, "ลบรายการ");
            }
            // After the No, ids 1,2,3 are still in both tables.
            Assert.Equal(new[] { "1,2,3", "1,2,3" }, Db.Rows(counts));

            using (Modals m = new Modals(DialogResult.Yes))
            {
                Steps.Menu(list, 0, "ลบรายการ");
                // A Yes answer shows the confirmation first, then the done message.
                Assert.Equal(new[] { "Confirm: ยืนยันการลบรายการ", "แจ้งเตือน: ลบรายการเรียบร้อย" }, m.Texts);
            }
            // Only id 3 is left in both tables, so ids 1 and 2 of the deleted group went together.
            Assert.Equal(new[] { "3", "3" }, Db.Rows(counts));
            // The list reloads after the delete and keeps only the other patient's row.
            Assert.Equal(new[] { "3|A3|000023456 : นางสมศรี มีสุข|1|หอผู้ป่วยใน" }, Steps.Rows(list));
            list.Close();
        }
    }
}
