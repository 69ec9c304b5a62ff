/*
 * Drives Form_Export_Save and Form_Export_List through the Steps helpers and checks what reaches
 * the database, the message boxes and the PDF printer. Each test first calls Db.Reset, which
 * empties isuse and isuse_print and sets the dispensing point. Steps.Fill opens a form and fills
 * it. Steps.Save picks a printer and paper, clicks save while Modals answers the message boxes,
 * and returns their texts. Printed output is checked by counting the PDF files and reading the
 * newest one with Pdf.LineOf.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class ExportSaveTests
    {
        /// <summary>
        /// The caption and text of the message from a save that does not print, joined with ": " as
        /// Modals.Texts records them.
        /// </summary>
        private const string Saved = "แจ้งเตือน: บันทึกข้อมูลเรียบร้อย";

        [Fact]
        public void RecordingSavesEachLineUnderOneNewGroup()
        {
            Db.Reset();
            // Drug index 3, then two lines given as number:quantity:balance, saved together in one
            // press.
            Form_Export_Save frm = Steps.Fill(3, "12345", "T1:2:8", "T2:3:5");
            // Save's defaults are no printer, A4 paper and the answer OK, so this message must be
            // the only one shown.
            Assert.Equal(new[] { Saved }, Steps.Save(frm));
            frm.Close();
            // A second save for another patient. Each checked line becomes its own isuse row with
            // the next isuse_id. Lines from one save share an isuse_group, 1 for the first save
            // and 2 for this one, and are numbered 1 and 2 within it. The HN is stored zero-padded
            // to nine digits, so 12345 becomes 000012345, and the point column holds 01 from
            // Db.Reset.
            Steps.Record(3, "23456", "T3:4:1");

            // isuse_id, its number, patient, pay (a quantity of tablets), point; group, line,
            // number, quantity, balance, doctor and nurse.
            Assert.Equal(new[] {
                "1|T1|000012345|นายสมชาย ใจดี|12 หมู่ 3 ต.ในเมือง อ.เมือง จ.ขอนแก่น|2|01|1|1|T1|2|8|001|",
                "2|T2|000012345|นายสมชาย ใจดี|12 หมู่ 3 ต.ในเมือง อ.เมือง จ.ขอนแก่น|3|01|1|2|T2|3|5|001|",
                "3|T3|000023456|นางสมศรี มีสุข|45/1 หมู่ 7 ต.สำราญ อ.เมือง จ.ขอนแก่น|4|01|2|1|T3|4|1|001|" },
                Db.Rows("SELECT i.isuse_id,i.isuse_no,i.pt_hn,i.pt_name,i.pt_addr,i.pay,i.marker_id,p.isuse_group,p.isuse_no,p.isuse_serial,p.qty,p.bal,p.doc_code,p.nur_code "
                        + "FROM isuse i INNER JOIN isuse_print p ON p.isuse_id=i.isuse_id ORDER BY i.isuse_id"));
        }

        [Fact]
        public void EachRefusalWarnsAndSavesNothing()
        {
            Db.Reset();
            // Each pair spoils one part of an otherwise complete form and gives the single message
            // that saving must then show.
            var refusals = new (Action<Form_Export_Save> undo, string warning)[] {
                (f => Ui.Field<ComboBox>(f, "comboBox_drug").SelectedIndex = 0, "เตือน: กรุณาเลือกรายการยาเสพติด"),
                (f => { Ui.Field<TextBox>(f, "textBox_hn").Text = "99999"; Ui.Key(Ui.Field<TextBox>(f, "textBox_hn"), Keys.Enter); }, "เตือน: กรุณาระบุ HN ผู้ป่วยแล้วกด Enter เพื่อเลือกผู้ป่วย"),
                // Another HN typed over the confirmed one, without Enter.
                (f => Ui.Field<TextBox>(f, "textBox_hn").Text = "23456", "เตือน: กรุณาระบุ HN ผู้ป่วยแล้วกด Enter เพื่อเลือกผู้ป่วย"),
                // A patient whose address does not split: the error is shown, the patient is not taken.
                (f => { Ui.Field<TextBox>(f, "textBox_hn").Text = "45678"; using (new Modals()) { Ui.Key(Ui.Field<TextBox>(f, "textBox_hn"), Keys.Enter); } }, "เตือน: กรุณาระบุ HN ผู้ป่วยแล้วกด Enter เพื่อเลือกผู้ป่วย"),
                (f => Ui.Field<TextBox>(f, "textBox_bal1").Text = "", "เตือน: กรุณาใส่ข้อมูล รายการที่ 1 ให้ครบ"),
                (f => Ui.Field<CheckBox>(f, "checkBox1").Checked = false, "เตือน: กรุณาใส่ข้อมูล รายการที่ 1 ให้ครบ"),
                (f => Ui.Field<TextBox>(f, "textBox_qty1").Text = "2.5", "Error: Input string was not in a correct format.\nกรุณาระบุจำนวนเป็นเลขจำนวนเต็มเท่านั้น"),
                (f => Ui.Field<ComboBox>(f, "comboBox_doc").SelectedIndex = 0, "เตือน: กรุณาเลือกแพทย์ผู้ออกใบสั่งยา"),
            };
            // Every refusal gets a fresh form, so one spoiled field cannot hide another's message.
            foreach (var refusal in refusals)
            {
                Form_Export_Save frm = Steps.Fill(3, "12345", "A1:1:0");
                refusal.undo(frm);
                // Exactly one message is expected, even for the non-integer quantity, whose
                // message carries the format exception's text.
                Assert.Equal(new[] { refusal.warning }, Steps.Save(frm));
                frm.Close();
            }
            // Adding both counts checks that no refusal wrote to either table, partial writes
            // included.
            Assert.Equal("0", Db.Scalar("SELECT (SELECT COUNT(*) FROM isuse) + (SELECT COUNT(*) FROM isuse_print)"));
        }

        [Fact]
        public void AnotherDayIsSavedOnlyWhenConfirmed()
        {
            Db.Reset();
            Form_Export_Save frm = Steps.Fill(1, "12345", "A1:1:0");
            // A date other than today makes the save ask for confirmation first.
            Ui.Field<DateTimePicker>(frm, "dateTimePicker1").Value = DateTime.Now.Date.AddDays(-1);
            // Answering No must leave isuse empty; the same, still filled form is saved again
            // below.
            Steps.Save(frm, answer: DialogResult.No);
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM isuse"));

            Steps.Save(frm, answer: DialogResult.Yes);
            // The stored date must equal yesterday at midnight, with no time of day added.
            Assert.Equal(DateTime.Now.Date.AddDays(-1), (DateTime)cs_conn.GetData1("SELECT isuse_date FROM isuse").Rows[0][0]);
            frm.Close();
        }

        [Theory]
        [InlineData("A4")]
        [InlineData("A5 แนวตั้ง")]
        [InlineData("A5 แนวนอน")]
        public void SavingPrintsTheFormInTheChosenLayout(string paper)
        {
            Db.Reset();
            // The PDF folder keeps earlier printouts, so only a count above this one proves a new
            // file.
            int before = Pdf.Count();
            Form_Export_Save frm = Steps.Fill(1, "12345", "A1:1:0");
            // A save that prints shows no message at all, unlike the no-print save, which shows
            // Saved.
            Assert.Empty(Steps.Save(frm, "PDF", paper));
            frm.Close();
            // WaitForMore polls 60 times at half-second intervals, about thirty seconds.
            Assert.True(Pdf.WaitForMore(before));
            Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM isuse"));
        }

        [Theory]
        [InlineData(3)]
        [InlineData(4)]
        public void SidewaysA5PrintsEachQuantityBeforeItsReturnedAmount(int drug)
        {
            // Tablets and bottles: "number ... จำนวน ... คืน ..." along the line, when saving
            // and when reprinting from the list.
            Db.Reset();
            int before = Pdf.Count();
            // 41 and 29 differ from each other and from N1, so each can be found alone on the
            // printed line.
            Form_Export_Save frm = Steps.Fill(drug, "12345", "N1:41:29");
            Assert.Empty(Steps.Save(frm, "PDF", "A5 แนวนอน"));
            frm.Close();
            Assert.True(Pdf.WaitForMore(before));
            // LineOf returns the words on N1's line from left to right; the filter keeps only the
            // three values, so the order must be number, quantity, then returned amount.
            Assert.Equal(new[] { "N1", "41", "29" }, Pdf.LineOf("N1").Where(w => w == "N1" || w == "41" || w == "29"));

            Form_Export_List list = Steps.List(drug);
            Steps.Choose(Ui.Field<ComboBox>(list, "comboBox_print"), "PDF");
            Steps.Choose(Ui.Field<ComboBox>(list, "comboBox_peper"), "A5 แนวนอน");
            // Counted again so that the wait is for the reprint's own file.
            before = Pdf.Count();
            // Right-clicks row 0 and clicks the reprint item; Modals answers any message it
            // raises.
            using (new Modals()) { Steps.Menu(list, 0, "พิมพ์ ยส.5"); }
            list.Close();
            Assert.True(Pdf.WaitForMore(before));
            Assert.Equal(new[] { "N1", "41", "29" }, Pdf.LineOf("N1").Where(w => w == "N1" || w == "41" || w == "29"));
        }

        [Fact]
        public void ChosenPrinterAndPaperComeBackAtTheNextStart()
        {
            Db.Reset();
            Form_Export_Save frm = new Form_Export_Save();
            // The choices must survive closing the form and come back in a new instance.
            Steps.Choose(Ui.Field<ComboBox>(frm, "comboBox_print"), Steps.NoPrint);
            Steps.Choose(Ui.Field<ComboBox>(frm, "comboBox_peper"), "A5 แนวนอน");
            frm.Close();
            frm = new Form_Export_Save();
            Assert.Equal(Steps.NoPrint, Ui.Field<ComboBox>(frm, "comboBox_print").Text);
            Assert.Equal("A5 แนวนอน", Ui.Field<ComboBox>(frm, "comboBox_peper").Text);
            frm.Close();

            // The list keeps its own printer and shares the paper.
            Form_Export_List list = new Form_Export_List();
            // Clearing the selection first makes choosing PDF a change even if PDF was already
            // selected.
            Ui.Field<ComboBox>(list, "comboBox_print").SelectedIndex = -1;
            Steps.Choose(Ui.Field<ComboBox>(list, "comboBox_print"), "PDF");
            Steps.Choose(Ui.Field<ComboBox>(list, "comboBox_peper"), "A5 แนวตั้ง");
            list.Close();
            // The list's printer goes to its own file beside the program, as its only line.
            Assert.Equal(new[] { "PDF" }, File.ReadAllLines(Path.Combine(Application.StartupPath, "setting_print1.ini")));
            frm = new Form_Export_Save();
            // The paper chosen in the list shows up in a new save form.
            Assert.Equal("A5 แนวตั้ง", Ui.Field<ComboBox>(frm, "comboBox_peper").Text);
            frm.Close();
        }
    }
}
