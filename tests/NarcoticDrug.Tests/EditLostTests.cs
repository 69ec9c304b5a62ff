/*
 * Records one group of two items, then opens the edit dialog from the list's context menu. First
 * it saves with the second number blank, which must show a warning and write nothing. Then it
 * saves with both numbers filled, which must change isuse.isuse_no, isuse_print.isuse_serial and
 * the list row together.
 */
using System.Windows.Forms;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class EditLostTests
    {
        [Fact]
        public void NewNumbersReachBothTablesAndTheListAndAnEmptyOneIsRefused()
        {
            Db.Reset();
            Steps.Record(1, "12345", "A1:1:0", "A2:1:0");
            Form_Export_List list = Steps.List(1);
            // Yields two rows: the isuse numbers, then the isuse_print serials, each joined by
            // commas in isuse_id order.
            string numbers = "SELECT GROUP_CONCAT(isuse_no ORDER BY isuse_id) FROM isuse UNION ALL SELECT GROUP_CONCAT(isuse_serial ORDER BY isuse_id) FROM isuse_print";
            string shown = null;
            string[] afterRefusal = null;

            // The Dialog callback gets the edit form as f and drives it while the menu command is
            // running.
            using (Modals m = new Modals
            {
                Dialog = f =>
                {
                    TextBox no1 = Ui.Field<TextBox>(f, "textBox_no1");
                    TextBox no2 = Ui.Field<TextBox>(f, "textBox_no2");
                    // The group has two items, so two boxes carry A1 and A2 and the third box
                    // stays hidden.
                    shown = no1.Text + "," + no2.Text + "," + Ui.Field<TextBox>(f, "textBox_no3").Visible;
                    no1.Text = "B1";
                    no2.Text = "";
                    Ui.Field<Button>(f, "button_sav").PerformClick();
                    afterRefusal = Db.Rows(numbers);
                    no2.Text = "B2";
                    Ui.Field<Button>(f, "button_sav").PerformClick();
                }
            })
            {
                Steps.Menu(list, 0, "แก้ไขรหัส/เลขที่");
                // The refusal names the blank item, item 2, and comes before the success message.
                Assert.Equal(new[] { "เตือน: กรุณาใส่รหัส/เลขที่ รายการที่ 2", "แจ้งเตือน: บันทึกข้อมูลเรียบร้อย" }, m.Texts);
            }
            Assert.Equal("A1,A2,False", shown);
            // Both rows still read A1,A2, so the refused save changed neither table.
            Assert.Equal(new[] { "A1,A2", "A1,A2" }, afterRefusal);
            Assert.Equal(new[] { "B1,B2", "B1,B2" }, Db.Rows(numbers));
            // The row keeps ids 1,2 and now shows the new numbers B1,B2.
            Assert.Equal("1,2|B1,B2|000012345 : นายสมชาย ใจดี|2|หอผู้ป่วยใน", Assert.Single(Steps.Rows(list)));
            list.Close();
        }
    }
}
