/*
 * Records narcotic drug dispensing for one patient. The user picks a drug, confirms a patient by
 * HN, fills up to three numbered lines of serial, quantity and balance, and chooses staff for each
 * role. Saving validates the form and writes one isuse row and one isuse_print row per checked
 * line in a single batch. It can then print a one-page form in one of three layouts drawn from the
 * same controls, and finally clears the entry. State is shared through fields: hn marks a
 * confirmed patient, the add* fields hold the split address for printing, and the unit text set
 * when a drug is picked decides both quantity parsing and the printed row template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using System.Globalization;
using System.IO;

namespace NarcoticDrug
{
    public partial class Form_Export_Save : Form
    {
        /// <summary>
        /// Address parts of the confirmed patient, filled by splitting the looked-up address on
        /// Enter and drawn into the separate address slots of every print layout. A Space search
        /// pick or a failed lookup blanks them. Clear and the change-patient button leave them as
        /// they are, so the next lookup is what replaces them.
        /// </summary>
        private string addnum = "";
        private string addmoo = "";
        private string addtum = "";
        private string addaum = "";
        private string addchw = "";
        /// <summary>
        /// HN of the patient confirmed with Enter, or empty when no patient is confirmed; the save
        /// handler refuses to save while it is empty.
        /// </summary>
        private string hn = "";
        /// <summary>
        /// Hospital address built once from the profile row; every layout prints it after the
        /// license number line.
        /// </summary>
        private string hosp_addr = "";
        /// <summary>
        /// Logo decoded from the profile row and drawn upright in the A4 and portrait A5 layouts.
        /// </summary>
        private Image logo = null;
        /// <summary>
        /// Second decode of the same logo, rotated a quarter turn for the landscape A5 layout,
        /// where all text is drawn at -90 degrees. It needs its own decode because RotateFlip
        /// changes the image it is called on, and rotating logo would turn the upright layouts'
        /// logo as well.
        /// </summary>
        private Image logo2 = null;
        private List<string> war = new List<string>();

        /// <summary>
        /// Loads everything from the databases first and only then attaches the event handlers, so
        /// the SelectedIndex and Checked assignments made while loading and clearing raise none of
        /// them: no unit lookup, no ini rewrite, no checkbox chaining.
        /// </summary>
        public Form_Export_Save()
        {
            InitializeComponent();
            try
            {
                // Only the first profile row is read: column 0 holds the base64 logo and columns
                // 3, 4, 7, 8 and 9 feed the hospital address. An empty profile table makes Rows[0]
                // throw, which lands in the catch below.
                DataTable dt = cs_conn.GetData1("SELECT * FROM profile LIMIT 1");
                logo = this.Base64ToImage(dt.Rows[0][0].ToString());
                logo2 = this.Base64ToImage(dt.Rows[0][0].ToString());
                logo2.RotateFlip(RotateFlipType.Rotate270FlipNone);
                
                // The parts are joined with fixed Thai words between them; columns c3, c4, c7, c8
                // and c9 give "c3 หมู่ c4 ตำบลc7 อำเภอc8 จังหวัดc9", with a single space before
                // each word.
                hosp_addr += dt.Rows[0][3].ToString();
                hosp_addr += " หมู่ " + dt.Rows[0][4].ToString();
                hosp_addr += " ตำบล" + dt.Rows[0][7].ToString();
                hosp_addr += " อำเภอ" + dt.Rows[0][8].ToString();
                hosp_addr += " จังหวัด" + dt.Rows[0][9].ToString();

                // Order matters. Clear sets SelectedIndex 0 on the drug and staff lists, which
                // throws on an empty list, so LoadDoctor and LoadCombo must first add their
                // placeholder items. LoadPrinter also restores saved choices before the saving
                // handlers exist.
                LoadDoctor();
                LoadCombo();
                LoadPrinter();
                Clear();
            }
            catch (Exception ex)
            {
                // Any load failure, such as a database error, invalid logo data or an empty
                // profile, is shown through Form_Main.Alert and then Close is called. The handlers
                // below are attached either way.
                MessageBox.Show(Form_Main.Alert(ex.Message), "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            // Typed characters are swallowed on every list, so their text comes from picking a
            // loaded item. That keeps it in the "code:name" or "code : name..." formats that
            // CheckNull, DocName and the drug-code Substring calls split.
            comboBox_drug.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_print.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_doc.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_pha.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_nur.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_des.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_wi1.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_wi2.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            // Delete arrives as a KeyDown, not a KeyPress, so each list needs this second handler
            // to mark it handled as well.
            comboBox_drug.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_print.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_doc.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_pha.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_nur.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_des.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_wi1.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });
            comboBox_wi2.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });

            // The HN box accepts only digits and control keys such as Backspace. The space
            // character is dropped here, so pressing Space never changes the text and only opens
            // the search in the KeyDown handler.
            textBox_hn.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) { e.Handled = true; } });
            // Quantity and balance boxes accept digits and '.', with no limit on how many dots.
            // Balances are stored as typed and never parsed.
            textBox_qty1.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') { e.Handled = true; } });
            textBox_qty2.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') { e.Handled = true; } });
            textBox_qty3.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') { e.Handled = true; } });
            textBox_bal1.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') { e.Handled = true; } });
            textBox_bal2.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') { e.Handled = true; } });
            textBox_bal3.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.') { e.Handled = true; } });

            // The paper list is locked against typing the same way as the other lists.
            comboBox_peper.KeyPress += new KeyPressEventHandler(delegate(Object s, KeyPressEventArgs e) { e.Handled = true; });
            comboBox_peper.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Delete) { e.Handled = true; } });

            // Each new printer or paper pick overwrites a one-line ini file in the startup folder.
            // LoadPrinter reads these files back the next time the form opens.
            comboBox_print.SelectedIndexChanged += new EventHandler(delegate(Object s, EventArgs e) { string[] lines = { comboBox_print.Text }; System.IO.File.WriteAllLines(Application.StartupPath + "/setting_print2.ini", lines); });
            comboBox_peper.SelectedIndexChanged += new EventHandler(delegate(Object s, EventArgs e) { string[] lines = { comboBox_peper.Text }; System.IO.File.WriteAllLines(Application.StartupPath + "/setting_paper.ini", lines); });

            // Closes the form without saving; nothing typed is kept.
            button_close.Click += new EventHandler(delegate(Object s, EventArgs e) { this.Close(); });
            button_sav.Click += new EventHandler(delegate(Object s, EventArgs e) {
                // Checks run in this order and stop at the first failure, putting focus on the
                // field to fill in. Line 1 must be checked, since it is always saved; lines 2 and 3
                // are tested only when checked. Roles other than the prescriber are optional.
                if (comboBox_drug.SelectedIndex == 0)
                {
                    MessageBox.Show("กรุณาเลือกรายการยาเสพติด", "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    comboBox_drug.Select();
                }
                else if (this.hn == "")
                {
                    MessageBox.Show("กรุณาระบุ HN ผู้ป่วยแล้วกด Enter เพื่อเลือกผู้ป่วย", "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    textBox_hn.Select();
                }
                else if (!checkBox1.Checked || textBox_no1.Text == "" || textBox_qty1.Text == "" || textBox_bal1.Text == "")
                {
                    MessageBox.Show("กรุณาใส่ข้อมูล รายการที่ 1 ให้ครบ", "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (textBox_no1.Text == "") { textBox_no1.Select(); }
                    else if (textBox_qty1.Text == "") { textBox_qty1.Select(); }
                    else if (textBox_bal1.Text == "") { textBox_bal1.Select(); }
                }
                else if (checkBox2.Checked && (textBox_no2.Text == "" || textBox_qty2.Text == "" || textBox_bal2.Text == ""))
                {
                    MessageBox.Show("กรุณาใส่ข้อมูล รายการที่ 2 ให้ครบ", "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (textBox_no2.Text == "") { textBox_no2.Select(); }
                    else if (textBox_qty2.Text == "") { textBox_qty2.Select(); }
                    else if (textBox_bal2.Text == "") { textBox_bal2.Select(); }
                }
                else if (checkBox3.Checked && (textBox_no3.Text == "" || textBox_qty3.Text == "" || textBox_bal3.Text == ""))
                {
                    MessageBox.Show("กรุณาใส่ข้อมูล รายการที่ 3 ให้ครบ", "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (textBox_no3.Text == "") { textBox_no3.Select(); }
                    else if (textBox_qty3.Text == "") { textBox_qty3.Select(); }
                    else if (textBox_bal3.Text == "") { textBox_bal3.Select(); }
                }
                else if (comboBox_doc.SelectedIndex == 0)
                {
                    MessageBox.Show("กรุณาเลือกแพทย์ผู้ออกใบสั่งยา", "เตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    comboBox_doc.Select();
                }
                else
                {
                    // A picker date other than today needs a Yes before anything is saved. No
                    // leaves the form untouched so the date can be corrected. Only the date parts
                    // are compared, so the picker's time of day does not matter.
                    if (dateTimePicker1.Value.Date != DateTime.Now.Date)
                    {
                        DialogResult rep = MessageBox.Show("วันที่บันทึกไม่ตรงกับวันที่ปัจจุบัน คุณจะทำรายการต่อไปหรือไม่\nวันที่บันทึก  : " + dateTimePicker1.Value.Date.ToShortDateString() + "\nวันที่ปัจจุบัน : " + DateTime.Now.Date.ToShortDateString(), "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (rep == DialogResult.Yes)
                        {
                            // SaveData returns false only when a quantity is refused. Returning
                            // here skips printing and clearing, so the typed values stay for
                            // correction.
                            if (!SaveData()) { return; }

                            // The first printer item means no printing. Any other text, including
                            // the empty text left when no printer is selected, is used as the
                            // printer name.
                            if (comboBox_print.Text != "--- ไม่พิมพ์ ---")
                            {
                                try
                                {
                                    // pd_PrintPage draws from the live controls and fields, so
                                    // Print must run before Clear and the box resets below wipe
                                    // them.
                                    PrintDocument pd = new PrintDocument();
                                    pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                                    pd.PrinterSettings.PrinterName = comboBox_print.Text;
                                    // The PrintPage handler never sets HasMorePages, so each job
                                    // prints a single page.
                                    pd.Print();
                                }
                                catch (Exception ex)
                                {
                                    // The rows are already written when printing fails, so the
                                    // save is confirmed first and the print error is shown after
                                    // it.
                                    MessageBox.Show("บันทึกข้อมูลเรียบร้อย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    MessageBox.Show(ex.Message, "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // The success message appears only on this path or after a print
                                // failure; a print that succeeds ends with no message.
                                MessageBox.Show("บันทึกข้อมูลเรียบร้อย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            Clear();
                            textBox_no1.Clear();
                            textBox_qty1.Clear();
                            textBox_bal1.Clear();
                            dateTimePicker1.Value = DateTime.Now.Date;
                        }
                    }
                    else
                    {
                        // This is the same save, print and reset sequence as the Yes branch above,
                        // reached without a prompt when the date is today.
                        if (!SaveData()) { return; }
                        if (comboBox_print.Text != "--- ไม่พิมพ์ ---")
                        {
                            try
                            {
                                PrintDocument pd = new PrintDocument();
                                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                                pd.PrinterSettings.PrinterName = comboBox_print.Text;
                                pd.Print();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("บันทึกข้อมูลเรียบร้อย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                MessageBox.Show(ex.Message, "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            
                        }
                        else
                        {
                            MessageBox.Show("บันทึกข้อมูลเรียบร้อย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        Clear();
                        textBox_no1.Clear();
                        textBox_qty1.Clear();
                        textBox_bal1.Clear();
                        dateTimePicker1.Value = DateTime.Now.Date;
                    }
                }
            });
            // Forgets the current patient so another HN can be looked up, and clears hn so saving
            // needs a fresh Enter. The add* address parts used for printing are not cleared here.
            button_chn.Click += new EventHandler(delegate(Object s, EventArgs e) {
                textBox_hn.Clear();
                textBox_ptname.Clear();
                textBox_addr.Clear();
                textBox_hn.Select();
                hn = "";
            });
            // Performs the same reset as after a successful save, without writing anything.
            button_clr.Click += new EventHandler(delegate(Object s, EventArgs e) {
                Clear();
                textBox_no1.Clear();
                textBox_qty1.Clear();
                textBox_bal1.Clear();
                dateTimePicker1.Value = DateTime.Now.Date;
            });

            // Space opens the patient search and Enter looks up the typed HN; any other key only
            // edits the text through the KeyPress filter.
            textBox_hn.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) {
                if (e.KeyCode == Keys.Space)
                {
                    // Form_Search.hn is static, so it is emptied before the dialog opens. If the
                    // search closes without a pick it stays empty, and the current HN and patient
                    // are kept.
                    Form_Search.hn = "";
                    Form_Search frm = new Form_Search();
                    frm.ShowDialog();
                    // A picked HN is only placed in the box. Name, address and address parts are
                    // cleared and hn is reset, so the patient still has to be confirmed with
                    // Enter.
                    if (Form_Search.hn != "")
                    {
                        textBox_hn.Text = Form_Search.hn;
                        hn = "";
                        textBox_ptname.Clear();
                        textBox_addr.Clear();
                        addnum = "";
                        addmoo = "";
                        addtum = "";
                        addaum = "";
                        addchw = "";
                    }
                    // Focus returns to the HN box, ready for the Enter that confirms the patient.
                    textBox_hn.Select();
                }

                if (e.KeyCode == Keys.Enter)
                {
                    // The patient query runs through GetData2. Digits strips everything but 0-9
                    // before the HN is joined into the SQL, so a box holding "12a34" searches for
                    // 1234. The LEFT JOIN matches thaiaddress on chwpart, amppart and tmbpart
                    // joined together.
                    DataTable dt = cs_conn.GetData2("SELECT p.hn,CONCAT(p.pname,p.fname,' ',p.lname) AS pname,CONCAT(p.addrpart,' หมู่ ',p.moopart,' ',t.full_name) AS paddr FROM patient p LEFT JOIN thaiaddress t ON t.addressid=CONCAT(p.chwpart,p.amppart,p.tmbpart) WHERE p.hn=" + Digits(textBox_hn.Text));

                    // Exactly one row confirms the patient. Zero rows, or more than one, fall to
                    // the else branch and clear the patient.
                    if (dt.Rows.Count == 1)
                    {
                        // Writing the stored HN back into the box raises TextChanged before hn is
                        // set again. The confirmation therefore comes only from the assignment at
                        // the end of the try below.
                        textBox_hn.Text = dt.Rows[0][0].ToString();
                        textBox_ptname.Text = dt.Rows[0][1].ToString();
                        textBox_addr.Text = dt.Rows[0][2].ToString();
                        // Splits the address built by the Enter query into addrpart, the literal
                        // word after it, moopart, then the space-separated words of
                        // thaiaddress.full_name. Indexes 0 and 2 are taken whole; 3 to 5 lose
                        // their first two characters. This needs addrpart and moopart without
                        // spaces and full_name with at least three words. Otherwise the parts
                        // shift, or the split fails (an empty address, when the patient has no
                        // thaiaddress row): the error is shown and the patient is not confirmed.
                        try
                        {
                            addnum = textBox_addr.Text.Split(' ')[0];
                            addmoo = textBox_addr.Text.Split(' ')[2];
                            addtum = textBox_addr.Text.Split(' ')[3].Substring(2);
                            addaum = textBox_addr.Text.Split(' ')[4].Substring(2);
                            addchw = textBox_addr.Text.Split(' ')[5].Substring(2);
                            // hn marks the patient as confirmed, with the HN now in the box; the
                            // save handler only checks that it is not empty. Any change of the HN
                            // box resets it, so a new Enter is required before saving.
                            hn = textBox_hn.Text;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Without a single match, every piece of patient state is reset and the
                        // typed HN stays in the box for correction.
                        hn = "";
                        textBox_ptname.Clear();
                        textBox_addr.Clear();
                        addnum = "";
                        addmoo = "";
                        addtum = "";
                        addaum = "";
                        addchw = "";
                    }
                }  
            });
            // Emptying the HN box blanks the displayed name and address. Any other HN than the
            // confirmed one resets hn, so the patient must be confirmed again with Enter.
            textBox_hn.KeyUp += new KeyEventHandler(delegate(Object s, KeyEventArgs e) {
                    if (textBox_hn.Text == "") { textBox_ptname.Clear(); textBox_addr.Clear(); }
            });
            textBox_hn.TextChanged += new EventHandler(delegate(Object s, EventArgs e) { if (textBox_hn.Text != hn) { hn = ""; } });

            checkBox1.CheckedChanged += new EventHandler(delegate(Object s, EventArgs e) {
                if (checkBox1.Checked)
                {
                    checkBox2.Enabled = true;
                    checkBox3.Enabled = false;
                    textBox_no1.Enabled = true;
                    textBox_qty1.Enabled = true;
                    textBox_bal1.Enabled = true;

                    textBox_no1.Select();
                }
                else
                {
                    checkBox2.Enabled = false;
                    checkBox3.Enabled = false;
                    textBox_no1.Clear();
                    textBox_qty1.Clear();
                    textBox_bal1.Clear();
                    textBox_no1.Enabled = false;
                    textBox_qty1.Enabled = false;
                    textBox_bal1.Enabled = false;
                }
            });
            checkBox2.CheckedChanged += new EventHandler(delegate(Object s, EventArgs e) {
                if (checkBox2.Checked)
                {
                    checkBox1.Enabled = false;
                    checkBox3.Enabled = true;
                    textBox_no2.Enabled = true;
                    textBox_qty2.Enabled = true;
                    textBox_bal2.Enabled = true;
                    textBox_no2.Select();
                }
                else
                {
                    checkBox3.Enabled = false;
                    checkBox1.Enabled = true;
                    textBox_no2.Clear();
                    textBox_qty2.Clear();
                    textBox_bal2.Clear();
                    textBox_no2.Enabled = false;
                    textBox_qty2.Enabled = false;
                    textBox_bal2.Enabled = false;
                }
            });
            checkBox3.CheckedChanged += new EventHandler(delegate(Object s, EventArgs e) {
                if (checkBox3.Checked)
                {
                    checkBox2.Enabled = false;
                    textBox_no3.Enabled = true;
                    textBox_qty3.Enabled = true;
                    textBox_bal3.Enabled = true;
                    textBox_no3.Select();
                }
                else
                {
                    checkBox2.Enabled = true;
                    textBox_no3.Clear();
                    textBox_qty3.Clear();
                    textBox_bal3.Clear();
                    textBox_no3.Enabled = false;
                    textBox_qty3.Enabled = false;
                    textBox_bal3.Enabled = false;
                }
            });

            // Picking a drug looks up its drug_use and shows it in all six unit labels. label_u1's
            // text is what the rest of the form branches on: SaveData parses quantities as
            // integers for three of the units, and pd_PrintPage picks its row template from it.
            comboBox_drug.SelectedIndexChanged += new EventHandler(delegate(Object s, EventArgs e) {
                if (comboBox_drug.SelectedIndex > 0)
                {
                    // The drug code is taken as the first seven characters of the item text, which
                    // fits LoadCombo's "drug_code : ..." format when codes are seven characters
                    // long. A code with no drug row makes Rows[0] throw.
                    DataTable dt = cs_conn.GetData1("SELECT drug_use FROM drug WHERE drug_code='" + comboBox_drug.Text.Substring(0, 7) + "'");
                    label_u1.Text = dt.Rows[0][0].ToString();
                    label_u2.Text = dt.Rows[0][0].ToString();
                    label_u3.Text = dt.Rows[0][0].ToString();
                    label_u4.Text = dt.Rows[0][0].ToString();
                    label_u5.Text = dt.Rows[0][0].ToString();
                    label_u6.Text = dt.Rows[0][0].ToString();
                    // Focus moves on to the HN box, the next field of an entry.
                    textBox_hn.Select();
                }
                else
                {
                    // Back on the placeholder, the labels return to "Units.", a text that matches
                    // none of the unit branches in SaveData or pd_PrintPage.
                    label_u1.Text = "Units.";
                    label_u2.Text = "Units.";
                    label_u3.Text = "Units.";
                    label_u4.Text = "Units.";
                    label_u5.Text = "Units.";
                    label_u6.Text = "Units.";
                }
            });
        }

        private void Clear()
        {
            checkBox1.Checked = true;
            textBox_no1.Enabled = true;
            textBox_qty1.Enabled = true;
            textBox_bal1.Enabled = true;
            checkBox2.Checked = false;
            textBox_no2.Enabled = false;
            textBox_qty2.Enabled = false;
            textBox_bal2.Enabled = false;
            checkBox3.Checked = false;
            textBox_no3.Enabled = false;
            textBox_qty3.Enabled = false;
            textBox_bal3.Enabled = false;
            checkBox3.Enabled = false;
            // Returning the drug to index 0 raises the drug handler when the index actually
            // changes (after construction), which resets the unit labels.
            comboBox_drug.SelectedIndex = 0;
            comboBox_doc.SelectedIndex = 0;
            comboBox_pha.SelectedIndex = 0;
            comboBox_nur.SelectedIndex = 0;
            comboBox_des.SelectedIndex = 0;
            comboBox_wi1.SelectedIndex = 0;
            comboBox_wi2.SelectedIndex = 0;
            textBox_hn.Clear();
            textBox_ptname.Clear();
            textBox_addr.Clear();
            // Focus starts on the drug list, the first field of an entry.
            comboBox_drug.Select();
            hn = "";
        }
        /// <summary>
        /// Fills the drug list with a placeholder at index 0, followed by one item per drug row.
        /// Index 0 is what the save check and the unit handler treat as no drug chosen.
        /// </summary>
        private void LoadCombo()
        {
            comboBox_drug.Items.Clear();
            comboBox_drug.Items.Add("--- กรุณาเลือกรายการยาเสพติด ---");
            // Items read "code : name strength units". The form later takes the first seven
            // characters as the code, and skips the first ten (code plus " : ") when printing the
            // drug.
            DataTable dt = cs_conn.GetData1("SELECT CONCAT(drug_code,' : ',drug_name,' ',drug_strength,' ',drug_units) AS dn FROM drug");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox_drug.Items.Add(dt.Rows[i][0].ToString());
            }
            comboBox_drug.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills comboBox_doc with active doctors of position 1 and comboBox_pha with the codes
        /// mapped to marker '00'. comboBox_nur, comboBox_des, comboBox_wi1 and comboBox_wi2 get the
        /// codes mapped to the current marker. Each list starts with a placeholder at index 0, and
        /// a failed query leaves a list with only its placeholder.
        /// </summary>
        private void LoadDoctor()
        {
            comboBox_doc.Items.Clear();
            // The comboBox_doc placeholder differs from "--- ไม่เลือก ---". CheckNull and DocName
            // treat only that second text as empty, so the prescriber has to be checked by index,
            // as the save handler does.
            comboBox_doc.Items.Add("--- กรุณาเลือกเลือกแพทย์ ---");
            comboBox_pha.Items.Clear();
            comboBox_pha.Items.Add("--- ไม่เลือก ---");
            comboBox_nur.Items.Clear();
            comboBox_nur.Items.Add("--- ไม่เลือก ---");
            comboBox_des.Items.Clear();
            comboBox_des.Items.Add("--- ไม่เลือก ---");
            comboBox_wi1.Items.Clear();
            comboBox_wi1.Items.Add("--- ไม่เลือก ---");
            comboBox_wi2.Items.Clear();
            comboBox_wi2.Items.Add("--- ไม่เลือก ---");

            // mk is the first two characters of Form_Main.marker. It selects the staff codes here
            // and is stored as marker_id by SaveData.
            string mk = Form_Main.marker.Substring(0, 2);

            // GROUP_CONCAT returns each marker's doctor codes as one comma-separated string, such
            // as "101,102,105", which is pasted into an IN(...) list below. A marker with no rows
            // gives an empty table; the Rows[0] access in the matching try then throws and is
            // swallowed.
            DataTable dt1 = cs_conn.GetData1("SELECT GROUP_CONCAT(doctor_code) FROM  marker_sub WHERE marker_id='" + mk + "' GROUP BY marker_id");
            DataTable dt2 = cs_conn.GetData1("SELECT GROUP_CONCAT(doctor_code) FROM  marker_sub WHERE marker_id='00' GROUP BY marker_id");

            try
            {
                // Each doctor becomes "code:name". CheckNull keeps the part before the colon and
                // DocName the part after it.
                DataTable dt = cs_conn.GetData2("SELECT code,name,licenseno FROM doctor WHERE active='Y' AND position_id in(1) ;");
                war.Add("0000");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    war.Add("ว." + dt.Rows[i][2].ToString());
                    comboBox_doc.Items.Add(dt.Rows[i][0].ToString() + ":" + dt.Rows[i][1].ToString());
                }
            }
            catch { }

            try
            {
                // Codes mapped to marker '00' feed comboBox_pha only.
                DataTable dt3 = cs_conn.GetData2("SELECT CONCAT(code,':',name) AS dcname FROM doctor WHERE code in(" + dt2.Rows[0][0].ToString() + ")");
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    comboBox_pha.Items.Add(dt3.Rows[i][0].ToString());
                }
            }
            catch { }
            try
            {
                // Codes of the current marker feed the four remaining staff lists, all with the
                // same items.
                DataTable dt4 = cs_conn.GetData2("SELECT CONCAT(code,':',name) AS dcname FROM doctor WHERE code in(" + dt1.Rows[0][0].ToString() + ")");
                for (int i = 0; i < dt4.Rows.Count; i++)
                {
                    comboBox_nur.Items.Add(dt4.Rows[i][0].ToString());
                    comboBox_des.Items.Add(dt4.Rows[i][0].ToString());
                    comboBox_wi1.Items.Add(dt4.Rows[i][0].ToString());
                    comboBox_wi2.Items.Add(dt4.Rows[i][0].ToString());
                }
            }
            catch { }

            // Every list starts on its placeholder, so each role begins unchosen.
            comboBox_doc.SelectedIndex = 0;
            comboBox_pha.SelectedIndex = 0;
            comboBox_nur.SelectedIndex = 0;
            comboBox_des.SelectedIndex = 0;
            comboBox_wi1.SelectedIndex = 0;
            comboBox_wi2.SelectedIndex = 0;
        }
        /// <summary>
        /// Lists "--- ไม่พิมพ์ ---" first and then every installed printer. It restores the printer
        /// and paper choices saved by the selection handlers, falling back to the system default
        /// printer and A4.
        /// </summary>
        private void LoadPrinter()
        {
            comboBox_print.Items.Add("--- ไม่พิมพ์ ---");
            PrintDocument pd = new PrintDocument();
            // A new PrintDocument starts with the system default printer, so its name serves as
            // the fallback selection.
            String strDefaultPrinter = pd.PrinterSettings.PrinterName;
            foreach (string strPrinter in PrinterSettings.InstalledPrinters)
            {
                comboBox_print.Items.Add(strPrinter);
            }

            try
            {
                // The first line of the ini file names the last chosen printer. A missing or empty
                // file throws and falls back to the default printer. A name that is no longer
                // installed gives IndexOf -1, which leaves the list with no selection and empty
                // text.
                String[] lines = System.IO.File.ReadAllLines(Application.StartupPath + "/setting_print2.ini");
                comboBox_print.SelectedIndex = comboBox_print.Items.IndexOf(lines[0]);
            }
            catch
            {
                comboBox_print.SelectedIndex = comboBox_print.Items.IndexOf(strDefaultPrinter);
            }

            try
            {
                String[] lines = System.IO.File.ReadAllLines(Application.StartupPath + "/setting_paper.ini");
                // Paper uses the same scheme, falling back to index 0, "A4". Saved text outside
                // the three items leaves no selection, and pd_PrintPage then matches no layout.
                comboBox_peper.SelectedIndex = comboBox_peper.Items.IndexOf(lines[0]);
            }
            catch
            {
                comboBox_peper.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Writes the checked lines; false when a quantity is refused, and then nothing is written.
        /// </summary>
        private bool SaveData()
        {
            // mk is stored as marker_id on every isuse row of this entry.
            string mk = Form_Main.marker.Substring(0, 2);

            string isuse1 = "0";
            string isuse2 = "0";
            string isuse3 = "0";
            string isuse_group = "0";

            try
            {
                // The next group number is the numeric part after the last '-' of isuse_group,
                // maximised over isuse_print, plus one; a highest "A-41" gives 42. On an empty
                // table MAX returns NULL, whose empty string fails int.Parse, so the first group
                // is 1.
                DataTable dt = cs_conn.GetData1("SELECT MAX(CONVERT(SUBSTRING_INDEX(isuse_group,'-',-1),UNSIGNED INTEGER)) FROM isuse_print");
                isuse_group = (int.Parse(dt.Rows[0][0].ToString()) + 1).ToString();
            }
            catch
            {
                isuse_group = "1";
            }

            try
            {
                DataTable dt = cs_conn.GetData1("SELECT MAX(CONVERT(SUBSTRING_INDEX(isuse_id,'-',-1),UNSIGNED INTEGER)) FROM isuse");
                isuse1 = (int.Parse(dt.Rows[0][0].ToString()) + 1).ToString();
                isuse2 = (int.Parse(dt.Rows[0][0].ToString()) + 2).ToString();
                isuse3 = (int.Parse(dt.Rows[0][0].ToString()) + 3).ToString();
            }
            catch
            {
                isuse1 = "1";
                isuse2 = "2";
                isuse3 = "3";
            }

            // qt values go into isuse.pay. They start at 1 and stay 1 for cc and for any unit not
            // named below. The typed quantity itself always goes into isuse_print.qty as text.
            string qt1 = "1";
            string qt2 = "1";
            string qt3 = "1";

            // For cc, pay stays 1 per line, so a typed "2.5" is recorded as pay 1 in isuse and as
            // 2.5 in isuse_print.
            if (label_u1.Text == "ซีซี")
            {
                qt1 = "1";
                qt2 = "1";
                qt3 = "1";
            }
            else if(label_u1.Text == "เม็ด" || label_u1.Text == "มิลลิกรัม" || label_u1.Text == "ขวด")
            {
                try
                {
                    // A quantity such as "2.5" passes the KeyPress filter but fails int.Parse
                    // here. The message is shown and nothing is saved, so the form keeps what was
                    // typed. Parsing also re-renders the number, so "007" is stored as 7.
                    if (checkBox1.Checked) { qt1 = int.Parse(textBox_qty1.Text).ToString(); }
                    if (checkBox2.Checked) { qt2 = int.Parse(textBox_qty2.Text).ToString(); }
                    if (checkBox3.Checked) { qt3 = int.Parse(textBox_qty3.Text).ToString(); }       
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message + "\nกรุณาระบุจำนวนเป็นเลขจำนวนเต็มเท่านั้น", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The "u" format begins with the date as yyyy-MM-dd, so the first ten characters keep
            // the date and drop the time.
            string date = String.Format("{0:u}", dateTimePicker1.Value).Substring(0, 10);
            // The INSERTs are appended into one string. Each checked line gives an isuse row with
            // rec and bal 0, pay from its qt and type '2', followed by an isuse_print row. That
            // row carries the group, the line number 1 to 3, the serial, the typed quantity and
            // balance, and the six staff codes.
            string isuse;
            //อย 1
            isuse = "INSERT INTO isuse(isuse_id, isuse_date, isuse_no, drug_code, pt_hn, pt_name, pt_addr, rec, pay, bal, type, marker_id) VALUES ("
            + isuse1 + ", '" + date + "', '" + Esc(textBox_no1.Text) + "', '" + comboBox_drug.Text.Substring(0, 7) + "', '" + Esc(textBox_hn.Text) + "', '" + Esc(textBox_ptname.Text) + "', '" + Esc(textBox_addr.Text) + "', 0 ," + qt1 + ", 0 , '2','" + mk + "');";

            // CheckNull reduces each staff list to its code, or to an empty string for "---
            // ไม่เลือก ---". The prescriber is always a code because validation refused its
            // placeholder.
            isuse += " INSERT INTO isuse_print(isuse_id, isuse_group, isuse_no, isuse_serial, qty, bal, doc_code, pha_code, nur_code, des_code, wi1_code, wi2_code) VALUES ("
            + isuse1 + ", " + isuse_group + ", 1, '" + Esc(textBox_no1.Text) + "', '" + Esc(textBox_qty1.Text) + "', '" + Esc(textBox_bal1.Text) + "', '" + CheckNull(comboBox_doc.Text) + "', '" + CheckNull(comboBox_pha.Text) + "', '" + CheckNull(comboBox_nur.Text) + "', '" + CheckNull(comboBox_des.Text) + "', '" + CheckNull(comboBox_wi1.Text) + "', '" + CheckNull(comboBox_wi2.Text) + "');";
            //อย 2
            if (checkBox2.Checked)
            {
                isuse += " INSERT INTO isuse(isuse_id, isuse_date, isuse_no, drug_code, pt_hn, pt_name, pt_addr, rec, pay,  bal, type, marker_id) VALUES ("
                + isuse2 + ", '" + date + "', '" + Esc(textBox_no2.Text) + "', '" + comboBox_drug.Text.Substring(0, 7) + "', '" + Esc(textBox_hn.Text) + "', '" + Esc(textBox_ptname.Text) + "', '" + Esc(textBox_addr.Text) + "', 0 ," + qt2 + ", 0 , '2','" + mk + "');";

                isuse += " INSERT INTO isuse_print(isuse_id, isuse_group, isuse_no, isuse_serial, qty, bal, doc_code, pha_code, nur_code, des_code, wi1_code, wi2_code) VALUES ("
                + isuse2 + ", " + isuse_group + ", 2, '" + Esc(textBox_no2.Text) + "', '" + Esc(textBox_qty2.Text) + "', '" + Esc(textBox_bal2.Text) + "', '" + CheckNull(comboBox_doc.Text) + "', '" + CheckNull(comboBox_pha.Text) + "', '" + CheckNull(comboBox_nur.Text) + "', '" + CheckNull(comboBox_des.Text) + "', '" + CheckNull(comboBox_wi1.Text) + "', '" + CheckNull(comboBox_wi2.Text) + "');";
            }
            //อย 3
            if (checkBox3.Checked)
            {
                isuse += " INSERT INTO isuse(isuse_id, isuse_date, isuse_no, drug_code, pt_hn, pt_name, pt_addr, rec, pay,  bal, type, marker_id) VALUES ("
                + isuse3 + ", '" + date + "', '" + Esc(textBox_no3.Text) + "', '" + comboBox_drug.Text.Substring(0, 7) + "', '" + Esc(textBox_hn.Text) + "', '" + Esc(textBox_ptname.Text) + "', '" + Esc(textBox_addr.Text) + "', 0 ," + qt3 + ", 0 , '2','" + mk + "');";

                isuse += " INSERT INTO isuse_print(isuse_id, isuse_group, isuse_no, isuse_serial, qty, bal, doc_code, pha_code, nur_code, des_code, wi1_code, wi2_code) VALUES ("
                + isuse3 + ", " + isuse_group + ", 3, '" + Esc(textBox_no3.Text) + "', '" + Esc(textBox_qty3.Text) + "', '" + Esc(textBox_bal3.Text) + "', '" + CheckNull(comboBox_doc.Text) + "', '" + CheckNull(comboBox_pha.Text) + "', '" + CheckNull(comboBox_nur.Text) + "', '" + CheckNull(comboBox_des.Text) + "', '" + CheckNull(comboBox_wi1.Text) + "', '" + CheckNull(comboBox_wi2.Text) + "');";
            }
            // One Execute1 call sends every INSERT of the entry together; true tells the click
            // handler to go on to printing and clearing.
            cs_conn.Execute1(isuse);
            return true;
        }
        /// <summary>
        /// Escapes quotes and backslashes with MySqlHelper.EscapeString, so typed text can be
        /// placed inside the single-quoted literals of the INSERTs.
        /// </summary>
        private static string Esc(string x)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(x);
        }
        /// <summary>
        /// Keeps only the characters '0' to '9', in order: "12a-34" gives "1234", and text with no
        /// digits gives an empty string.
        /// </summary>
        private static string Digits(string x)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in x)
            {
                if (c >= '0' && c <= '9') { sb.Append(c); }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns the staff code before the first ':' of a list item, or "" for the "--- ไม่เลือก
        /// ---" placeholder; "105:Name" gives "105". Text with no colon comes back whole.
        /// </summary>
        private string CheckNull(string x)
        {
            string a = "";
            if (x == "--- ไม่เลือก ---") { a = ""; }
            else { a = x.Split(':')[0]; }
            return a;
        }
        /// <summary>
        /// Returns the name between the first and second ':' of a list item, or "" for the
        /// placeholder; "105:Name" gives "Name". Text with no colon makes [1] throw, so callers
        /// must have a real item selected.
        /// </summary>
        private string DocName(string x)
        {
            string a = "";
            if (x == "--- ไม่เลือก ---") { a = ""; }
            else { a = x.Split(':')[1]; }
            return a;
        }

        /// <summary>
        /// Draws the whole prescription form on one page, in the layout named by comboBox_peper:
        /// A4, portrait A5, or landscape A5 with rotated text. Each layout prints fixed template
        /// strings of dotted lines and overlays the form values 3 units earlier so they sit on the
        /// dots. Text outside the three paper names matches no branch and leaves the page blank.
        /// The PrintDocument keeps the printer's own page settings; the paper choice only changes
        /// where things are drawn.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (comboBox_peper.Text == "A4")
            {
                // th-TH makes the "dd MMMM yyyy" date below use Thai month names and the
                // Buddhist-era year. The culture is set on the current thread and is not put back
                // afterwards.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH"); //ปี พ.ศ. 
                // Half the margin width, divided as integers. Only the logo and title are placed
                // from it; everything else uses fixed positions.
                Single rectangleX1 = e.MarginBounds.Width / 2;

                Font sth = new Font("Angsana new", 16);
                Font r = new Font("Angsana new", 14);
                Font br = new Font("Angsana new", 14, FontStyle.Bold);

                // With a margin width of 627, rectangleX1 is 313, so the 120-unit logo spans x 328
                // to 448 and the title starts at x 268.
                e.Graphics.DrawImage(logo, rectangleX1 + 15, 50, 120, 120);
                e.Graphics.DrawString("ใบสั่งจ่ายยาเสพติดให้โทษประเภท 2 ( ยส.5)", sth, Brushes.Black, rectangleX1 - 45, 185, new StringFormat());
                // The prescriber's name is drawn without an index check. Save validation has
                // already refused the placeholder, whose text has no ':' for DocName to split.
                e.Graphics.DrawString(DocName(comboBox_doc.Text), br, Brushes.Black, 140, 227, new StringFormat());
                e.Graphics.DrawString("ข้าพเจ้า................................................................................ ใบอนุญาตประกอบโรคศิลปะ / ใบอนุญาตประกอบวิชาชีพเวชกรรม", r, Brushes.Black, 80, 230, new StringFormat());
                // DocLicenseno queries the doctor table during printing, using the prescriber code
                // before the ':'.
                e.Graphics.DrawString(DocLicenseno(comboBox_doc.Text.Split(':')[0]), br, Brushes.Black, 110, 257, new StringFormat());
                e.Graphics.DrawString("เลขที่......................................... อยู่เลขที่  " + hosp_addr, r, Brushes.Black, 50, 260, new StringFormat());
                e.Graphics.DrawString("รายการยาเสพติดให้โทษที่สั่งจ่ายและจำนวน", r, Brushes.Black, 50, 310, new StringFormat());
                // label_u1 picks the row template. cc and mg rows read drug, quantity, balance,
                // number; tablet and bottle rows read drug, lot number, quantity, then the last
                // column, so the same boxes are overlaid in a different order. Template rows print
                // for all three lines, filled only for checked ones.
                if (label_u1.Text == "ซีซี")
                {
                    if (checkBox1.Checked)
                    {
                        // Substring(10) drops the seven-character code and " : " from the item, so
                        // "ABC1234 : Name 10 mg" prints as "Name 10 mg".
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 337, new StringFormat());
                        // Values are drawn at y 337 against the template at 340 so they sit on the
                        // dots. Quantity, balance and number land in the dotted gaps at x 340, 470
                        // and 660.
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 340, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 470, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 660, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", r, Brushes.Black, 20, 340, new StringFormat());
                        
                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 340, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 470, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 660, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", r, Brushes.Black, 20, 370, new StringFormat());
                        
                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 340, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 470, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 660, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", r, Brushes.Black, 20, 400, new StringFormat());
                }
                else if (label_u1.Text == "มิลลิกรัม")
                {
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 340, 337, new StringFormat());
                        // The mg template's unit word is longer, so balance and number shift right
                        // by 20 and 40.
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 470+20, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 660+40, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........................มิลลิกรัม  เหลือ.........................มิลลิกรัม  หมายเลขหลอด.......................................", r, Brushes.Black, 20, 340, new StringFormat());
                        
                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 340, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 470 + 20, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 660 + 40, 367, new StringFormat());  
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........................มิลลิกรัม  เหลือ.........................มิลลิกรัม  หมายเลขหลอด.......................................", r, Brushes.Black, 20, 370, new StringFormat());
                        
                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 340, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 470 + 20, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 660 + 40, 397, new StringFormat());  
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........................มิลลิกรัม  เหลือ.........................มิลลิกรัม  หมายเลขหลอด.......................................", r, Brushes.Black, 20, 400, new StringFormat());
                }
                else if (label_u1.Text == "เม็ด")
                {
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 337, new StringFormat());
                        // Tablet rows put the serial box under the lot-number gap at x 420, ahead
                        // of quantity at 580 and balance at 700.
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 420, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 580, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 700, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................เม็ด   คืน.......................เม็ด", r, Brushes.Black, 20, 340, new StringFormat());
                        
                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 420, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 580, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 700, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................เม็ด   คืน.......................เม็ด", r, Brushes.Black, 20, 370, new StringFormat());
                        
                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 420, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 580, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 700, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................เม็ด   คืน.......................เม็ด", r, Brushes.Black, 20, 400, new StringFormat());
                }
                else if (label_u1.Text == "ขวด")
                {
                    // Bottle rows reuse the tablet positions, with the bottle unit word in the
                    // template.
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 420, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 580, 337, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 700, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................ขวด   คืน.......................ขวด", r, Brushes.Black, 20, 340, new StringFormat());
                        
                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 420, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 580, 367, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 700, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................ขวด   คืน.......................ขวด", r, Brushes.Black, 20, 370, new StringFormat());
                        
                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 420, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 580, 397, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 700, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................ขวด   คืน.......................ขวด", r, Brushes.Black, 20, 400, new StringFormat());
                }
                else
                {
                    // Any other unit text, such as "Units.", prints three empty cc rows and no
                    // values.
                    e.Graphics.DrawString("1........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", r, Brushes.Black, 20, 340, new StringFormat());
                    e.Graphics.DrawString("2........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", r, Brushes.Black, 20, 370, new StringFormat());
                    e.Graphics.DrawString("3........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", r, Brushes.Black, 20, 400, new StringFormat());
                }
                // Patient name and address parts are overlaid on the two recipient lines. The
                // address parts are the add* fields as split when the patient was confirmed.
                e.Graphics.DrawString(textBox_ptname.Text, br, Brushes.Black, 150, 447, new StringFormat());
                e.Graphics.DrawString(addnum, br, Brushes.Black, 530, 447, new StringFormat());
                e.Graphics.DrawString(addmoo, br, Brushes.Black, 690, 447, new StringFormat());
                e.Graphics.DrawString(addtum, br, Brushes.Black, 130, 477, new StringFormat());
                e.Graphics.DrawString(addaum, br, Brushes.Black, 380, 477, new StringFormat());
                e.Graphics.DrawString(addchw, br, Brushes.Black, 590, 477, new StringFormat());
                e.Graphics.DrawString("ให้แก่...........................................................................................................อยู่บ้านเลขที่................................................หมู่ที่..........................", r, Brushes.Black, 50, 450, new StringFormat());
                e.Graphics.DrawString("ตำบล/แขวง............................................................อำเภอ/เขต............................................................จังหวัด............................................................", r, Brushes.Black, 20, 480, new StringFormat());
                e.Graphics.DrawString("(ลายมือชื่อ)........................................................................ผู้ออกใบสั่งยา", r, Brushes.Black, 400, 550, new StringFormat());
                // The name under each signature line is drawn only when a real item is chosen for
                // that role.
                if (comboBox_doc.SelectedIndex != 0){e.Graphics.DrawString(DocName(comboBox_doc.Text), br, Brushes.Black, 500, 577, new StringFormat());}
                e.Graphics.DrawString("(......................................................................) ", r, Brushes.Black, 460, 580, new StringFormat());

                // The date is cut by position from "dd MMMM yyyy": the two-digit day, a month name
                // of Length - 8 characters starting at index 3, and the last four characters as
                // the year. A six-character month name gives a 14-character string and
                // Substring(3, 6).
                string date = dateTimePicker1.Value.ToString("dd MMMM yyyy");
                e.Graphics.DrawString(date.Substring(0, 2), br, Brushes.Black, 455, 617, new StringFormat());
                e.Graphics.DrawString(date.Substring(3, date.Length - 8), br, Brushes.Black, 540, 617, new StringFormat());
                e.Graphics.DrawString(date.Substring(date.Length - 4, 4), br, Brushes.Black, 690, 617, new StringFormat());

                e.Graphics.DrawString("วันที่................เดือน.........................................พ.ศ. .....................", r, Brushes.Black, 420, 620, new StringFormat());
                e.Graphics.DrawString("         ผู้จ่าย.............................................................................", r, Brushes.Black, 20, 700, new StringFormat());
                if (comboBox_pha.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_pha.Text), br, Brushes.Black, 130, 727, new StringFormat()); }
                e.Graphics.DrawString("(..........................................................................)", r, Brushes.Black, 75, 730, new StringFormat());
                e.Graphics.DrawString("ผู้บริหารยา.............................................................................", r, Brushes.Black, 20, 770, new StringFormat());
                if (comboBox_nur.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_nur.Text), br, Brushes.Black, 130, 797, new StringFormat()); }
                e.Graphics.DrawString("(..........................................................................)", r, Brushes.Black, 75, 800, new StringFormat());
                e.Graphics.DrawString("    ผู้ทำลาย.............................................................................", r, Brushes.Black, 20, 840, new StringFormat());
                if (comboBox_des.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_des.Text), br, Brushes.Black, 130, 867, new StringFormat()); }
                e.Graphics.DrawString("(..........................................................................)", r, Brushes.Black, 75, 870, new StringFormat());
                e.Graphics.DrawString("        พยาน.............................................................................", r, Brushes.Black, 20, 910, new StringFormat());
                if (comboBox_wi1.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_wi1.Text), br, Brushes.Black, 130, 937, new StringFormat()); }
                e.Graphics.DrawString("(..........................................................................)", r, Brushes.Black, 75, 940, new StringFormat());
                e.Graphics.DrawString("        พยาน.............................................................................", r, Brushes.Black, 20, 970, new StringFormat());
                if (comboBox_wi2.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_wi2.Text), br, Brushes.Black, 130, 997, new StringFormat()); }
                e.Graphics.DrawString("(..........................................................................)", r, Brushes.Black, 75, 1000, new StringFormat());
            }
            else if (comboBox_peper.Text == "A5 แนวตั้ง")
            {
                // Portrait A5 repeats the A4 content with fonts of 14 and 12 and tighter
                // positions, with most lines moved in to x 120.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH"); //ปี พ.ศ. 
                Single rectangleX1 = e.MarginBounds.Width / 2;

                Font sth = new Font("Angsana new", 14);
                Font r = new Font("Angsana new", 12);
                Font br = new Font("Angsana new", 12, FontStyle.Bold);

                // The logo shrinks to 80 by 80 at y 10, placed 40 units right of half the margin
                // width.
                e.Graphics.DrawImage(logo, rectangleX1 + 40, 10, 80, 80);
                e.Graphics.DrawString("ใบสั่งจ่ายยาเสพติดให้โทษประเภท 2 ( ยส.5)", sth, Brushes.Black, rectangleX1 - 35, 100, new StringFormat());
                e.Graphics.DrawString(DocName(comboBox_doc.Text), br, Brushes.Black, 200, 147, new StringFormat());
                e.Graphics.DrawString("ข้าพเจ้า..................................................... ใบอนุญาตประกอบโรคศิลปะ / ใบอนุญาตประกอบวิชาชีพเวชกรรม", r, Brushes.Black, 150, 150, new StringFormat());
                // As in A4, the license number sits 3 units above its template line (167 against
                // 170).
                e.Graphics.DrawString(DocLicenseno(comboBox_doc.Text.Split(':')[0]), br, Brushes.Black, 160, 167, new StringFormat());
                e.Graphics.DrawString("เลขที่............................ อยู่เลขที่  " + hosp_addr, r, Brushes.Black, 120, 170, new StringFormat());
                e.Graphics.DrawString("รายการยาเสพติดให้โทษที่สั่งจ่ายและจำนวน", r, Brushes.Black, 120, 200, new StringFormat());

                if (label_u1.Text == "ซีซี")
                {
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 376, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 452, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 570, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", r, Brushes.Black, 120, 220, new StringFormat());
                        
                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 376, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 452, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 570, 237, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", r, Brushes.Black, 120, 240, new StringFormat());
                        
                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 376, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 452, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 570, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", r, Brushes.Black, 120, 260, new StringFormat());
                }
                else if (label_u1.Text == "มิลลิกรัม")
                {
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 377, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 452 + 18, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 570 + 40, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", r, Brushes.Black, 120, 220, new StringFormat());

                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 377, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 452 + 18, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 570 + 40, 237, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด...........................", r, Brushes.Black, 120, 240, new StringFormat());

                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 377, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 470, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 610, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด...........................", r, Brushes.Black, 120, 260, new StringFormat());
                }
                else if (label_u1.Text == "เม็ด")
                {
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 217, new StringFormat());
                        // Portrait tablet overlays place the serial at 455, quantity at 572 and
                        // balance at 640.
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 455, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 572, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 640, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........เม็ด   คืน.........เม็ด", r, Brushes.Black, 120, 220, new StringFormat());

                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 455, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 572, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 640, 237, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........เม็ด   คืน.........เม็ด", r, Brushes.Black, 120, 240, new StringFormat());

                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 455, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 572, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 640, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........เม็ด   คืน.........เม็ด", r, Brushes.Black, 120, 260, new StringFormat());
                }
                else if (label_u1.Text == "ขวด")
                {
                    if (checkBox1.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_no1.Text, br, Brushes.Black, 455, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_qty1.Text, br, Brushes.Black, 572, 217, new StringFormat());
                        e.Graphics.DrawString(textBox_bal1.Text, br, Brushes.Black, 640, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........ขวด   คืน.........ขวด", r, Brushes.Black, 120, 220, new StringFormat());
                        
                    if (checkBox2.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_no2.Text, br, Brushes.Black, 455, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_qty2.Text, br, Brushes.Black, 572, 237, new StringFormat());
                        e.Graphics.DrawString(textBox_bal2.Text, br, Brushes.Black, 640, 237, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........ขวด   คืน.........ขวด", r, Brushes.Black, 120, 240, new StringFormat());

                    if (checkBox3.Checked)
                    {
                        e.Graphics.DrawString(comboBox_drug.Text.Substring(10), br, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_no3.Text, br, Brushes.Black, 455, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_qty3.Text, br, Brushes.Black, 572, 257, new StringFormat());
                        e.Graphics.DrawString(textBox_bal3.Text, br, Brushes.Black, 640, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........ขวด   คืน.........ขวด", r, Brushes.Black, 120, 260, new StringFormat());
                }
                e.Graphics.DrawString(textBox_ptname.Text, br, Brushes.Black, 190, 297, new StringFormat());
                e.Graphics.DrawString(addnum, br, Brushes.Black, 500, 297, new StringFormat());
                e.Graphics.DrawString(addmoo, br, Brushes.Black, 630, 297, new StringFormat());
                e.Graphics.DrawString(addtum, br, Brushes.Black, 190, 317, new StringFormat());
                e.Graphics.DrawString(addaum, br, Brushes.Black, 390, 317, new StringFormat());
                e.Graphics.DrawString(addchw, br, Brushes.Black, 560, 317, new StringFormat());
                e.Graphics.DrawString("ให้แก่..........................................................................................อยู่บ้านเลขที่.....................................หมู่ที่.................", r, Brushes.Black, 150, 300, new StringFormat());
                e.Graphics.DrawString("ตำบล/แขวง...................................................อำเภอ/เขต...................................................จังหวัด...........................................", r, Brushes.Black, 120, 320, new StringFormat());
                e.Graphics.DrawString("(ลายมือชื่อ)...........................................................ผู้ออกใบสั่งยา", r, Brushes.Black, 400, 400, new StringFormat());
                if (comboBox_doc.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_doc.Text), br, Brushes.Black, 480, 417, new StringFormat()); }
                e.Graphics.DrawString("(.......................................................) ", r, Brushes.Black, 460, 420, new StringFormat());
                // Same positional date split as A4, drawn at y 437 over the date line at 440.
                string date = dateTimePicker1.Value.ToString("dd MMMM yyyy");
                e.Graphics.DrawString(date.Substring(0, 2), br, Brushes.Black, 450, 437, new StringFormat());
                e.Graphics.DrawString(date.Substring(3, date.Length - 8), br, Brushes.Black, 510, 437, new StringFormat());
                e.Graphics.DrawString(date.Substring(date.Length - 4, 4), br, Brushes.Black, 625, 437, new StringFormat());
                e.Graphics.DrawString("วันที่...........เดือน....................................พ.ศ. ................", r, Brushes.Black, 420, 440, new StringFormat());
                e.Graphics.DrawString("         ผู้จ่าย...................................................................", r, Brushes.Black, 120, 480, new StringFormat());
                if (comboBox_pha.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_pha.Text), br, Brushes.Black, 200, 497, new StringFormat()); }
                e.Graphics.DrawString("(................................................................)", r, Brushes.Black, 175, 500, new StringFormat());
                e.Graphics.DrawString("ผู้บริหารยา...................................................................", r, Brushes.Black, 120, 540, new StringFormat());
                if (comboBox_nur.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_nur.Text), br, Brushes.Black, 200, 557, new StringFormat()); }
                e.Graphics.DrawString("(................................................................)", r, Brushes.Black, 175, 560, new StringFormat());
                e.Graphics.DrawString("    ผู้ทำลาย...................................................................", r, Brushes.Black, 120, 600, new StringFormat());
                if (comboBox_des.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_des.Text), br, Brushes.Black, 200, 617, new StringFormat()); }
                e.Graphics.DrawString("(................................................................)", r, Brushes.Black, 175, 620, new StringFormat());
                e.Graphics.DrawString("        พยาน....................................................................", r, Brushes.Black, 120, 660, new StringFormat());
                if (comboBox_wi1.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_wi1.Text), br, Brushes.Black, 200, 677, new StringFormat()); }
                e.Graphics.DrawString("(................................................................)", r, Brushes.Black, 175, 680, new StringFormat());
                e.Graphics.DrawString("        พยาน....................................................................", r, Brushes.Black, 120, 720, new StringFormat());
                if (comboBox_wi2.SelectedIndex != 0) { e.Graphics.DrawString(DocName(comboBox_wi2.Text), br, Brushes.Black, 200, 737, new StringFormat()); }
                e.Graphics.DrawString("(................................................................)", r, Brushes.Black, 175, 740, new StringFormat());
            }
            else if (comboBox_peper.Text == "A5 แนวนอน")
            {
                // Landscape A5 leaves the page orientation unchanged and draws every string at -90
                // degrees through DrawRotatedTextAt, so the form reads with the sheet turned a
                // quarter turn. In those calls the first number grows from the form's top line to
                // its bottom line. The second number is where a string begins, and the text runs
                // toward smaller values.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH"); //ปี พ.ศ. 

                Font sth = new Font("Angsana new", 14);
                Font r = new Font("Angsana new", 12);
                Font br = new Font("Angsana new", 12, FontStyle.Bold);

                // logo2 is the copy rotated in the constructor to match the rotated text; it is
                // drawn without any transform at (10, 225).
                e.Graphics.DrawImage(logo2, 10,225, 80, 80);
                // The title starts at y 400 on the first rotated line, x 100.
                DrawRotatedTextAt(e.Graphics, -90, "ใบสั่งจ่ายยาเสพติดให้โทษประเภท 2 ( ยส.5)", 100, 400, sth, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_doc.Text), 147, 470, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "ข้าพเจ้า.................................................. ใบอนุญาตประกอบโรคศิลปะ / ใบอนุญาตประกอบวิชาชีพเวชกรรม", 150, 520, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, DocLicenseno(comboBox_doc.Text.Split(':')[0]), 167, 520, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "เลขที่............................ อยู่เลขที่  " + hosp_addr, 170, 560, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "รายการยาเสพติดให้โทษที่สั่งจ่ายและจำนวน", 200, 560, r, Brushes.Black);

                if (label_u1.Text == "ซีซี")
                {
                    if (checkBox1.Checked)
                    {
                        // Along a rotated row, a smaller second number means further along the
                        // text: drug at 550, quantity at 305, balance at 228 and number at 110
                        // follow the template, which starts at 560.
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 217, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty1.Text, 217, 305, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal1.Text, 217, 228, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no1.Text, 217, 110, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "1........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", 220, 560, r, Brushes.Black);

                    if (checkBox2.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 237, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty2.Text, 237, 305, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal2.Text, 237, 228, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no2.Text, 237, 110, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "2........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", 240, 560, r, Brushes.Black);

                    if (checkBox3.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 257, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty3.Text, 257, 305, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal3.Text, 257, 228, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no3.Text, 257, 110, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "3........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", 260, 560, r, Brushes.Black);
                }
                else if (label_u1.Text == "มิลลิกรัม")
                {
                    if (checkBox1.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 217, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty1.Text, 217, 303, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal1.Text, 217, 210, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no1.Text, 217, 70, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "1........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", 220, 560, r, Brushes.Black);

                    if (checkBox2.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 237, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty2.Text, 237, 303, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal2.Text, 237, 200, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no2.Text, 237, 70, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "2........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", 240, 560, r, Brushes.Black);

                    if (checkBox3.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 257, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty3.Text, 257, 303, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal3.Text, 257, 210, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no3.Text, 257, 70, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "3........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", 260, 560, r, Brushes.Black);
                }
                else if (label_u1.Text == "เม็ด")
                {
                    if (checkBox1.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 217, 550, br, Brushes.Black);
                        // In this layout, tablet rows place the serial at 225, ahead of quantity
                        // at 115 and balance at 58 along the line.
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty1.Text, 217, 115, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal1.Text, 217, 58, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no1.Text, 217, 225, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "1........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........เม็ด   คืน.........เม็ด", 220, 560, r, Brushes.Black);

                    if (checkBox2.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 237, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty2.Text, 237, 115, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal2.Text, 237, 58, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no2.Text, 237, 225, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "2........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........เม็ด   คืน.........เม็ด", 240, 560, r, Brushes.Black);

                    if (checkBox3.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 257, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty3.Text, 257, 115, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal3.Text, 257, 58, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no3.Text, 257, 225, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "3........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........เม็ด   คืน.........เม็ด", 260, 560, r, Brushes.Black);
                }
                else if (label_u1.Text == "ขวด")
                {
                    if (checkBox1.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 217, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty1.Text, 217, 115, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal1.Text, 217, 58, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no1.Text, 217, 225, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "1........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........ขวด   คืน.........ขวด", 220, 560, r, Brushes.Black);

                    if (checkBox2.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 237, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty2.Text, 237, 115, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal2.Text, 237, 58, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no2.Text, 237, 225, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "2........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........ขวด   คืน.........ขวด", 240, 560, r, Brushes.Black);

                    if (checkBox3.Checked)
                    {
                        DrawRotatedTextAt(e.Graphics, -90, comboBox_drug.Text.Substring(10), 257, 550, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_qty3.Text, 257, 115, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_bal3.Text, 257, 58, br, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, textBox_no3.Text, 257, 225, br, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "3........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........ขวด   คืน.........ขวด", 260, 560, r, Brushes.Black);
                }
                // Patient overlays sit at x 297 and 317, 3 units before the recipient lines at 300
                // and 320.
                DrawRotatedTextAt(e.Graphics, -90, textBox_ptname.Text, 297, 490, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addnum, 297, 180, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addmoo, 297, 50, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addtum, 317, 490, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addaum, 317, 290, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addchw, 317, 120, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "ให้แก่..........................................................................................อยู่บ้านเลขที่.....................................หมู่ที่.................", 300, 530, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "ตำบล/แขวง...................................................อำเภอ/เขต...................................................จังหวัด...........................................", 320, 560, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "(ลายมือชื่อ)...................................................ผู้ออกใบสั่งยา", 400, 280, r, Brushes.Black);
                if (comboBox_doc.SelectedIndex != 0) { DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_doc.Text), 417, 215, br, Brushes.Black); }
                DrawRotatedTextAt(e.Graphics, -90, "(................................................) ", 420, 230, br, Brushes.Black);
                // Same positional date split as A4; day, month and year are drawn along x 437 at
                // 220, 170 and 55.
                string date = dateTimePicker1.Value.ToString("dd MMMM yyyy");
                
                DrawRotatedTextAt(e.Graphics, -90, date.Substring(0, 2), 437, 220, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, date.Substring(3, date.Length - 8), 437, 170, br, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, date.Substring(date.Length - 4, 4), 437, 55, br, Brushes.Black);
                
                DrawRotatedTextAt(e.Graphics, -90, "วันที่...........เดือน..............................พ.ศ. .............", 440, 250, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "         ผู้จ่าย...........................................................", 480, 560, r, Brushes.Black);
                if (comboBox_pha.SelectedIndex != 0) { DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_pha.Text), 497, 490, br, Brushes.Black); }
                DrawRotatedTextAt(e.Graphics, -90, "(........................................................)", 500, 505, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "ผู้บริหารยา.............................................................", 540, 560, r, Brushes.Black);
                if (comboBox_nur.SelectedIndex != 0) { DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_nur.Text), 557, 490, br, Brushes.Black); }
                DrawRotatedTextAt(e.Graphics, -90, "(........................................................)", 560, 505, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "    ผู้ทำลาย...........................................................", 600, 560, r, Brushes.Black);
                if (comboBox_des.SelectedIndex != 0) { DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_des.Text), 617, 490, br, Brushes.Black); }
                DrawRotatedTextAt(e.Graphics, -90, "(........................................................)", 620, 505, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "        พยาน............................................................", 660, 560, r, Brushes.Black);
                if (comboBox_wi1.SelectedIndex != 0) { DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_wi1.Text), 677, 490, br, Brushes.Black); }
                DrawRotatedTextAt(e.Graphics, -90, "(........................................................)", 680, 505, r, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "        พยาน............................................................", 720, 560, r, Brushes.Black);
                if (comboBox_wi2.SelectedIndex != 0) { DrawRotatedTextAt(e.Graphics, -90, DocName(comboBox_wi2.Text), 737, 490, br, Brushes.Black); }
                DrawRotatedTextAt(e.Graphics, -90, "(........................................................)", 740, 505, r, Brushes.Black);
            }
        }

        /// <summary>
        /// Decodes a base64 string into an Image. Invalid base64 throws FormatException, which the
        /// constructor's catch reports.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            byte[] imageBytes = Convert.FromBase64String(base64String);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes, 0, imageBytes.Length);

            ms.Write(imageBytes, 0, imageBytes.Length);

            // The MemoryStream is left open, because an Image made by FromStream keeps reading
            // from its stream for as long as the image lives.
            System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);
            return image;
        }
        /// <summary>
        /// Looks up a doctor's license number through GetData2 and returns it prefixed with "ว.".
        /// With several rows the last one wins; with none the result is empty and the license gap
        /// stays blank.
        /// </summary>
        private string DocLicenseno(string code)
        {
            string a = "";
            DataTable dt = cs_conn.GetData2("SELECT licenseno FROM doctor WHERE code=" + code);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                a = "ว." + dt.Rows[i][0].ToString();
            }
            return a;
        }
        /// <summary>
        /// Draws txt with its origin at (x, y) and its baseline turned by angle degrees. With -90
        /// the text runs up the page from y toward smaller values, and x sets its distance from the
        /// left edge.
        /// </summary>
        private void DrawRotatedTextAt(Graphics gr, float angle, string txt, int x, int y, Font the_font, Brush the_brush)
        {
            
            // Save the graphics state.
            GraphicsState state = gr.Save();
            // Clearing the transform makes x and y absolute page coordinates, whatever transform
            // the caller had; the saved state brings the caller's transform back after drawing.
            gr.ResetTransform();

            // Rotate.
            gr.RotateTransform(angle);

            // Translate to desired position. Be sure to append the rotation so it occurs after the rotation.
            gr.TranslateTransform(x, y, MatrixOrder.Append);

            // Draw the text at the origin.
            gr.DrawString(txt, the_font, the_brush, 0, 0);

            // Restore the graphics state.
            gr.Restore(state);
        }
    }
}
