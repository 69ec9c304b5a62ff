/*
 * Checks Form_Main's start-up and its handling of failures. The entry point must read
 * setting_db.ini into both connection strings and choose the first dispensing point. The main
 * window must open the export forms as MDI children, but none when the database cannot be reached.
 * Form_Main.Alert must add its connection wording only to connection failures.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class MainTests
    {
        [Fact]
        public void StartConnectsFromTheSettingsFileAndChoosesTheFirstDispensingPoint()
        {
            // The build puts setting_db.ini beside the program, here beside the tests.
            string settings = Path.Combine(Application.StartupPath, "setting_db.ini");
            // The copy overwrites any earlier copy and is deleted after the run.
            File.Copy("setting_db.ini", settings, true);
            // Emptied first, so the asserts see only what the start-up set.
            cs_conn.constr1 = "";
            cs_conn.constr2 = "";
            Form_Main.marker = "";
            string chosen = null;
            // Dialog reads Form_Main.marker when the first window other than a message box
            // appears, then closes it. Modals' one-minute deadline ends the run if it never
            // returns.
            using (new Modals { Dialog = f => { chosen = Form_Main.marker; f.Close(); } })
            {
                typeof(Form_Main).Assembly.EntryPoint.Invoke(null, null);
            }
            File.Delete(settings);
            Assert.Equal("00 : ห้องจ่ายยา", chosen);
            Assert.Equal("narcotic", new MySqlConnectionStringBuilder(cs_conn.constr1).Database);
            Assert.Equal("his", new MySqlConnectionStringBuilder(cs_conn.constr2).Database);
        }

        [Fact]
        public void ExportFormsOpenInsideTheMainWindowUnlessTheyFailed()
        {
            Db.Reset();
            Form_Main main = new Form_Main();
            main.Show();
            // Index 1 sets the static Form_Main.marker, which the export forms read.
            Ui.Field<ComboBox>(main, "comboBox_marker").SelectedIndex = 1;
            Assert.Equal("01 : หอผู้ป่วยใน", Form_Main.marker);

            Ui.Field<Button>(main, "button_save").PerformClick();
            Ui.Field<Button>(main, "button_list").PerformClick();
            // Each button adds a child named after its form, in the order pressed.
            Assert.Equal(new[] { "Form_Export_Save", "Form_Export_List" }, main.MdiChildren.Select(f => f.Name));

            // Nothing listens on port 1 of the loopback address, so opening the list fails to
            // connect.
            cs_conn.constr1 = "Server=127.0.0.1;Port=1;Database=narcotic;Uid=narcotic;Pwd=narcotic;";
            using (Modals m = new Modals())
            {
                Ui.Field<Button>(main, "button_list").PerformClick();
                Assert.StartsWith("ผิดพลาด: ไม่สามารถเชื่อมต่อฐานข้อมูลได้", Assert.Single(m.Texts));
            }
            // The failed open adds no third child.
            Assert.Equal(2, main.MdiChildren.Length);
            main.Close();
        }

        [Fact]
        public void AlertExplainsOnlyAFailedConnection()
        {
            Db.Reset();
            // A wrong password gives a denied connection, and port 1 below gives an unreachable
            // server; both throw MySqlException.
            cs_conn.constr1 = cs_conn.constr1.Replace("Pwd=narcotic", "Pwd=wrong");
            MySqlException denied = Assert.Throws<MySqlException>(() => cs_conn.GetData1("SELECT 1"));
            cs_conn.constr1 = "Server=127.0.0.1;Port=1;Database=narcotic;Uid=narcotic;Pwd=narcotic;";
            MySqlException unreachable = Assert.Throws<MySqlException>(() => cs_conn.GetData1("SELECT 1"));

            Assert.StartsWith("ไม่สามารถเชื่อมต่อฐานข้อมูลได้", Form_Main.Alert(denied.Message));
            // The driver's own message stays at the end of the alert.
            Assert.EndsWith(unreachable.Message, Form_Main.Alert(unreachable.Message));
            // Messages that are not about connecting come back unchanged.
            Assert.Equal("Table 'narcotic.x' doesn't exist", Form_Main.Alert("Table 'narcotic.x' doesn't exist"));
        }
    }
}
