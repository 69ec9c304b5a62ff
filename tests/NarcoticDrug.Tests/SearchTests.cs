/*
 * Tests the patient search window that Space opens from the HN box. Search drives that window
 * through Modals.Dialog: it types the text, runs the search with Enter, counts the rows, then lets
 * the test pick or close.
 */
using System.Windows.Forms;
using Xunit;

namespace NarcoticDrug.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Presses Space in the HN box; in the search window that opens, finds the text and
        /// gives the number of patients listed to found, then does pick with the list.
        /// </summary>
        private static int Search(Form_Export_Save frm, string text, System.Action<ListView> pick)
        {
            // Stays -1 if no search window appears.
            int found = -1;
            // Dialog runs through BeginInvoke after the timer tick, while the search window is
            // open.
            using (new Modals
            {
                Dialog = f =>
                {
                    TextBox find = Ui.Field<TextBox>(f, "textBox_find");
                    find.Text = text;
                    Ui.Key(find, Keys.Enter);
                    ListView list = Ui.Field<ListView>(f, "listView1");
                    found = list.Items.Count;
                    pick(list);
                }
            })
            {
                // Space in the HN box is what opens the search window.
                Ui.Key(Ui.Field<TextBox>(frm, "textBox_hn"), Keys.Space);
            }
            return found;
        }

        [Fact]
        public void PickedPatientsHnGoesIntoTheHnBox()
        {
            Db.Reset();
            Form_Export_Save frm = new Form_Export_Save();
            frm.Show();
            TextBox hn = Ui.Field<TextBox>(frm, "textBox_hn");

            // One match. Enter on the list takes it, and the HN box gets the nine-digit HN.
            Assert.Equal(1, Search(frm, "สมศรี", list => Ui.Key(list, Keys.Enter)));
            Assert.Equal("000023456", hn.Text);

            // Two matches; the second row is selected and double-clicked instead.
            Assert.Equal(2, Search(frm, "ใจดี", list => { list.Items[1].Selected = true; Ui.Raise(list, "OnDoubleClick", System.EventArgs.Empty); }));
            Assert.Equal("000034567", hn.Text);

            // A picked HN still needs Enter before the patient's name is filled in.
            Ui.Key(hn, Keys.Enter);
            Assert.Equal("นางสาวสมใจ ใจดี", Ui.Field<TextBox>(frm, "textBox_ptname").Text);
            frm.Close();
        }

        [Fact]
        public void ClosedSearchLeavesTheHnBoxAsItWas()
        {
            Db.Reset();
            Form_Export_Save frm = new Form_Export_Save();
            frm.Show();
            TextBox hn = Ui.Field<TextBox>(frm, "textBox_hn");
            hn.Text = "12345";

            // Closing the search without picking leaves the typed HN untouched.
            Assert.Equal(1, Search(frm, "สมศรี", list => list.FindForm().Close()));
            Assert.Equal("12345", hn.Text);
            frm.Close();
        }
    }
}
