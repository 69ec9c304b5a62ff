/*
 * Lets the user retype the numbers of up to three dispensing lines of one group. The constructor
 * loads the group's rows, ordered by print line, into label and text box pairs, keeping each row's
 * id and line in parallel lists. The save button refuses an empty number, then writes each number
 * back and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace NarcoticDrug
{
    public partial class Form_Edit_Lost : Form
    {
        private Label[] label_no;
        private TextBox[] textBox_no;
        /// <summary>
        /// isuse_id and line (isuse_print.isuse_no) of the record shown on each row of the form.
        /// </summary>
        private List<string> ids = new List<string>();
        private List<string> lines = new List<string>();

        /// <summary>
        /// isuse_id is the comma-joined ids of one group, as column 0 of Form_Export_List holds
        /// them.
        /// </summary>
        public Form_Edit_Lost(string isuse_id)
        {
            InitializeComponent();
            // These arrays must be built after InitializeComponent, which creates the controls, so
            // that index i pairs row i with ids[i] and lines[i].
            label_no = new Label[] { label_no1, label_no2, label_no3 };
            textBox_no = new TextBox[] { textBox_no1, textBox_no2, textBox_no3 };

            try
            {
                DataTable dt = cs_conn.GetData1("SELECT i.isuse_id,p.isuse_no,i.isuse_no FROM isuse i INNER JOIN isuse_print p ON p.isuse_id=i.isuse_id WHERE FIND_IN_SET(i.isuse_id,@ids) ORDER BY p.isuse_no", new MySqlParameter("@ids", isuse_id));
                for (int i = 0; i < dt.Rows.Count && i < textBox_no.Length; i++)
                {
                    ids.Add(dt.Rows[i][0].ToString());
                    lines.Add(dt.Rows[i][1].ToString());
                    label_no[i].Text = "รายการที่ " + lines[i] + "  รหัส/เลขที่ :";
                    textBox_no[i].Text = dt.Rows[i][2].ToString();
                    label_no[i].Visible = true;
                    textBox_no[i].Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Form_Main.Alert(ex.Message), "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing inside the constructor leaves the form disposed before any caller shows
                // it.
                this.Close();
            }

            button_close.Click += new EventHandler(delegate(Object s, EventArgs e) { this.Close(); });
            button_sav.Click += new EventHandler(delegate(Object s, EventArgs e) {
                // A line left without a number is refused, as Form_Export_Save refuses one.
                for (int i = 0; i < ids.Count; i++)
                {
                    // The loop runs over the loaded rows only, so hidden empty boxes are never
                    // checked.
                    if (textBox_no[i].Text == "")
                    {
                        MessageBox.Show("กรุณาใส่รหัส/เลขที่ รายการที่ " + lines[i], "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        textBox_no[i].Select();
                        return;
                    }
                }
                // Form_Export_Save.SaveData stores the number twice: the list shows isuse.isuse_no
                // and a reprinted ยส.5 isuse_print.isuse_serial.
                for (int i = 0; i < ids.Count; i++)
                {
                    // Both statements run in one call and share @no and @id, so the list number
                    // and the reprint serial stay equal.
                    cs_conn.Execute1("UPDATE isuse SET isuse_no=@no WHERE isuse_id=@id; UPDATE isuse_print SET isuse_serial=@no WHERE isuse_id=@id;", new MySqlParameter("@no", textBox_no[i].Text), new MySqlParameter("@id", ids[i]));
                }
                MessageBox.Show("บันทึกข้อมูลเรียบร้อย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            });
        }
    }
}
