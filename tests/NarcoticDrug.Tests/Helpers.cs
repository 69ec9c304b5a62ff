using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NarcoticDrug;
using Xunit;

// The forms share the database, the settings files and the display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NarcoticDrug.Tests
{
    /// <summary>
    /// Answers the windows that open while it lives, from a timer on the test's thread: a
    /// message box gets the answer given (its caption and text are kept in Texts), any other
    /// form goes to Dialog, which runs after the tick, so that it may open further modal
    /// windows. After a minute it ends every loop, so a fault fails the test instead of hanging
    /// the run.
    /// </summary>
    class Modals : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public Action<Form> Dialog;
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly DateTime deadline = DateTime.Now.AddMinutes(1);
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public Modals(DialogResult answer = DialogResult.OK)
        {
            seen.UnionWith(Application.OpenForms.Cast<Form>());
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > deadline)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); }
                    Application.Exit();
                    return;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || seen.Contains(f)) { continue; }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(f);
                        Texts.Add(f.Text + ": " + Ui.Field<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else if (Dialog != null)
                    {
                        seen.Add(f);
                        f.BeginInvoke(Dialog, f);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    static class Ui
    {
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) { return (T)f.GetValue(o); }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Raises an event of a control as a key press or a click would.</summary>
        public static void Raise(Control c, string on, EventArgs e)
        {
            c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void Key(Control c, Keys key)
        {
            Raise(c, "OnKeyDown", new KeyEventArgs(key));
        }
    }

    static class Db
    {
        /// <summary>
        /// Connects cs_conn as setting_db.ini does, empties the dispensing tables and sets the
        /// dispensing point that Form_Main would have chosen.
        /// </summary>
        public static void Reset()
        {
            cs_conn.constr1 = "Server=localhost;Database=narcotic;Uid=narcotic;Pwd=narcotic;port=3306;charset=utf8;";
            cs_conn.constr2 = "Server=localhost;Database=his;Uid=narcotic;Pwd=narcotic;port=3306;charset=utf8;";
            cs_conn.Execute1("DELETE FROM isuse; DELETE FROM isuse_print;");
            Form_Main.marker = "01 : หอผู้ป่วยใน";
        }

        /// <summary>The rows of a query, each as its values joined with '|'.</summary>
        public static string[] Rows(string sql)
        {
            return cs_conn.GetData1(sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        public static string Scalar(string sql)
        {
            return cs_conn.GetData1(sql).Rows[0][0].ToString();
        }
    }

    static class Pdf
    {
        public static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        public static int Count()
        {
            return Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.pdf").Length : 0;
        }

        /// <summary>Waits for the PDF printer to write a file beyond the count before.</summary>
        public static bool WaitForMore(int before)
        {
            for (int i = 0; i < 60 && Count() <= before; i++) { System.Threading.Thread.Sleep(500); }
            return Count() > before;
        }

        /// <summary>
        /// The words of the newest printout that stand on one line with the word given, in
        /// reading order, as pdftotext finds them; waits up to ten seconds for the word.
        /// </summary>
        public static string[] LineOf(string word)
        {
            for (int i = 0; i < 20; i++)
            {
                string newest = Directory.GetFiles(Folder, "*.pdf").OrderBy(File.GetLastWriteTimeUtc).Last();
                var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-bbox \"" + newest + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                var words = System.Text.RegularExpressions.Regex.Matches(p.StandardOutput.ReadToEnd(), "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\"[^>]*>([^<]*)<")
                    .Cast<System.Text.RegularExpressions.Match>()
                    .Select(m => new { x = double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), y = double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture), text = m.Groups[3].Value }).ToList();
                p.WaitForExit();
                var at = words.FirstOrDefault(w => w.text == word);
                if (at != null) { return words.Where(w => Math.Abs(w.y - at.y) < 1).OrderBy(w => w.x).Select(w => w.text).ToArray(); }
                System.Threading.Thread.Sleep(500);
            }
            return new string[0];
        }
    }
}

namespace NarcoticDrug.Tests
{
    /// <summary>The steps of a user in Form_Export_Save and Form_Export_List.</summary>
    static class Steps
    {
        public const string NoPrint = "--- ไม่พิมพ์ ---";

        /// <summary>
        /// Opens Form_Export_Save and fills it: the drug at that index, the HN confirmed with
        /// Enter, one line for each "number:quantity:balance", the first doctor.
        /// </summary>
        public static Form_Export_Save Fill(int drug, string hn, params string[] lines)
        {
            Form_Export_Save frm = new Form_Export_Save();
            frm.Show();
            Ui.Field<ComboBox>(frm, "comboBox_drug").SelectedIndex = drug;
            TextBox box = Ui.Field<TextBox>(frm, "textBox_hn");
            box.Text = hn;
            Ui.Key(box, Keys.Enter);
            for (int i = 1; i <= lines.Length; i++)
            {
                string[] v = lines[i - 1].Split(':');
                Ui.Field<CheckBox>(frm, "checkBox" + i).Checked = true;
                Ui.Field<TextBox>(frm, "textBox_no" + i).Text = v[0];
                Ui.Field<TextBox>(frm, "textBox_qty" + i).Text = v[1];
                Ui.Field<TextBox>(frm, "textBox_bal" + i).Text = v[2];
            }
            Ui.Field<ComboBox>(frm, "comboBox_doc").SelectedIndex = 1;
            return frm;
        }

        /// <summary>Chooses the printer and paper, presses save and gives the messages shown.</summary>
        public static List<string> Save(Form_Export_Save frm, string printer = NoPrint, string paper = "A4", DialogResult answer = DialogResult.OK)
        {
            Choose(Ui.Field<ComboBox>(frm, "comboBox_print"), printer);
            Choose(Ui.Field<ComboBox>(frm, "comboBox_peper"), paper);
            using (Modals m = new Modals(answer))
            {
                Ui.Field<Button>(frm, "button_sav").PerformClick();
                return m.Texts;
            }
        }

        /// <summary>Records a dispensing as Fill and Save do, without printing.</summary>
        public static void Record(int drug, string hn, params string[] lines)
        {
            Form_Export_Save frm = Fill(drug, hn, lines);
            Save(frm);
            frm.Close();
        }

        public static void Choose(ComboBox combo, string item)
        {
            combo.SelectedIndex = combo.Items.IndexOf(item);
        }

        /// <summary>Opens Form_Export_List on today's dispensings of the drug at that index.</summary>
        public static Form_Export_List List(int drug)
        {
            Form_Export_List frm = new Form_Export_List();
            frm.Show();
            Ui.Field<ComboBox>(frm, "comboBox1").SelectedIndex = drug;
            return frm;
        }

        /// <summary>The rows of the list, each as its columns joined with '|'.</summary>
        public static string[] Rows(Form_Export_List frm)
        {
            return Ui.Field<ListView>(frm, "listView1").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        /// <summary>Right-clicks a row of the list and clicks the menu item with that text.</summary>
        public static void Menu(Form_Export_List frm, int row, string item)
        {
            ListView lv = Ui.Field<ListView>(frm, "listView1");
            lv.Items[row].Selected = true;
            Ui.Raise(lv, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(frm, "contextMenu");
            ToolStripItem clicked = menu.Items.Cast<ToolStripItem>().First(x => x.Text == item);
            menu.Close();
            Ui.Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(clicked));
        }
    }
}
