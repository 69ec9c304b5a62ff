/*
 * Lists grouped narcotic-drug dispensing records for a chosen drug and date, and prints the
 * selected group as a one-page form in one of three paper layouts. The constructor builds the list
 * columns and the row menu, fills the drug, list and printer controls, and then wires handlers;
 * changing the drug or closing the date picker re-runs LoadData. A right-click stores the clicked
 * row's comma-joined record ids in isuse_id, which the menu's print, edit and delete actions all
 * read. Printing goes through pd_PrintPage, which first calls LoadPrint to copy the group's rows
 * into the form's fields and then draws them at fixed coordinates. The printer and paper choices
 * persist in two one-line files beside the executable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NarcoticDrug
{
    public partial class Form_Export_List : Form
    {
        /// <summary>
        /// Hospital address text built by LoadPrint from the profile row. LoadPrint resets it to
        /// empty first, so it does not grow across prints.
        /// </summary>
        private string hosp_addr = "";
        /// <summary>
        /// Logo decoded from the profile row and drawn upright on the A4 and portrait A5 layouts.
        /// </summary>
        private Image logo = null;
        /// <summary>
        /// A second decoding of the same logo, rotated 270 degrees in LoadPrint for the landscape
        /// A5 layout. It is a separate image so that the rotation leaves logo unchanged.
        /// </summary>
        private Image logo2 = null;
        /// <summary>
        /// Comma-joined record ids of the row last right-clicked, e.g. "41,42". The MouseClick
        /// handler sets it, the print, edit and delete actions read it, and a delete clears it.
        /// </summary>
        private string isuse_id = "";
        /// <summary>
        /// Staff codes copied from the first printed row by LoadPrint. Each is turned into a name
        /// with DocName when drawn, and an empty code skips its bold name in the signature blocks.
        /// </summary>
        private string c_doc = "";
        private string c_pha = "";
        private string c_nur = "";
        private string c_des = "";
        private string c_wi1 = "";
        private string c_wi2 = "";
        /// <summary>
        /// Drug unit and display name from the drug table. d_unit is compared against fixed unit
        /// strings in pd_PrintPage to pick one of the item-line layouts.
        /// </summary>
        private string d_unit = "";
        private string d_name = "";
        /// <summary>
        /// Which of the three item lines get filled in. LoadPrint sets them from the row count: one
        /// row sets only c1, two rows set c1 and c2, and three rows set all three.
        /// </summary>
        private bool c1 = false;
        private bool c2 = false;
        private bool c3 = false;
        /// <summary>
        /// Patient address parts, split out of the first row's address by LoadPrint.
        /// </summary>
        private string addnum = "";
        private string addmoo = "";
        private string addtum = "";
        private string addaum = "";
        private string addchw = "";
        /// <summary>
        /// Quantity of each printed row, in row order; qty1 comes from the first row after sorting
        /// by isuse_no.
        /// </summary>
        private string qty1 = "";
        private string qty2 = "";
        private string qty3 = "";
        /// <summary>
        /// Second amount of each printed row, drawn in the balance or return slot, depending on the
        /// unit layout.
        /// </summary>
        private string bal1 = "";
        private string bal2 = "";
        private string bal3 = "";
        /// <summary>
        /// Serial of each printed row, drawn in the tube-number slot or the batch-number slot,
        /// depending on the unit layout.
        /// </summary>
        private string num1 = "";
        private string num2 = "";
        private string num3 = "";
        /// <summary>
        /// Patient name of the first printed row.
        /// </summary>
        private string ptname = "";
        /// <summary>
        /// Date of the first printed row. Only the A4 layout prints it; both A5 layouts print the
        /// date picker's value instead.
        /// </summary>
        private DateTime date = default(DateTime);
        /// <summary>
        /// Row menu shown on right-click. The ItemClicked handler dispatches by comparing item
        /// text, so renaming an entry here needs the same change in that handler.
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();

        /// <summary>
        /// Builds the list columns and the menu, loads the data, and only then attaches the event
        /// handlers.
        /// </summary>
        public Form_Export_List()
        {
            InitializeComponent();

            // These three texts are exactly what the ItemClicked handler compares against: the
            // first prints, the second opens Form_Edit_Lost, and the third deletes.
            contextMenu.Items.Add("พิมพ์ ยส.5");
            contextMenu.Items.Add("แก้ไขรหัส/เลขที่");
            contextMenu.Items.Add("ลบรายการ");

            // Details view with five columns that match the five values LoadData puts in each row:
            // grouped ids, grouped numbers, HN with patient name, summed pay, and marker name.
            listView1.View = View.Details;
            listView1.GridLines = true;
            listView1.FullRowSelect = true;
            listView1.Columns.Add("ID", 45, HorizontalAlignment.Center);
            listView1.Columns.Add("รหัส/เลขที่", 205, HorizontalAlignment.Center);
            listView1.Columns.Add("จ่ายให้", 250, HorizontalAlignment.Left);
            listView1.Columns.Add("จำนวน", 80, HorizontalAlignment.Center);
            listView1.Columns.Add("จุดเบิกจ่าย", 150, HorizontalAlignment.Left);

            // Loading runs before any handler is attached, so the selections made by LoadCombo and
            // LoadPrinter neither trigger LoadData nor rewrite the settings files. LoadCombo must
            // come before LoadData because LoadData reads the drug combo.
            try
            {
                LoadCombo();
                LoadData();
                LoadPrinter();
            }
            catch (Exception ex)
            {
                // A failure in any of the three loads, such as a database or printer-enumeration
                // error, shows the message as returned by Form_Main.Alert and then closes the
                // form.
                MessageBox.Show(Form_Main.Alert(ex.Message) , "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }


            // The designer also sets this button's DialogResult to OK, which ends the form when it
            // is shown as a dialog.
            button_close.Click += (s, e) =>
            {
                this.Close();
            };

            // Only right clicks act. The selected row's first column, which holds the comma-joined
            // ids, is stored before the menu opens, because the menu handler has no other link to
            // the row.
            listView1.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    isuse_id = listView1.SelectedItems[0].SubItems[0].Text;
                    contextMenu.Show(listView1, e.Location);
                }
            };
            
            // The drug choice and the date both re-run the query for the current pair.
            comboBox1.SelectedIndexChanged += (s, e) =>
            {
                LoadData();
            };

            // The date refreshes the list on CloseUp, which fires when the drop-down calendar
            // closes, not on every value change.
            dateTimePicker1.CloseUp += (s, e) =>
            {
                LoadData();
            };

            // Saves the chosen printer name as the only line of setting_print1.ini beside the
            // executable. LoadPrinter reads that file back at the next start.
            comboBox_print.SelectedIndexChanged += (s, e) =>
            {
                string[] lines = { comboBox_print.Text };
                System.IO.File.WriteAllLines(System.Windows.Forms.Application.StartupPath + @"/setting_print1.ini", lines);
            };

            contextMenu.ItemClicked += (s, e) =>
            {
                // This outer try shows failures from the edit and delete actions in a plain
                // message box.
                try
                {
                    if (e.ClickedItem.Text == "พิมพ์ ยส.5")
                    {
                        try
                        {
                            // Creates a new PrintDocument for each click, aimed at the printer
                            // named in comboBox_print. pd_PrintPage never sets HasMorePages, so
                            // each click prints one page. Errors raised while printing, including
                            // those from LoadPrint, land in the inner catch.
                            PrintDocument printDocument = new PrintDocument();
                            printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
                            printDocument.PrinterSettings.PrinterName = comboBox_print.Text;

                            printDocument.Print();
                        }
                        catch (Exception ex1)
                        {
                            MessageBox.Show(ex1.Message , "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (e.ClickedItem.Text == "แก้ไขรหัส/เลขที่")
                    {
                        // Opens the edit dialog modally with the stored ids, then reloads the list
                        // so the edited numbers show.
                        Form_Edit_Lost frmedit = new Form_Edit_Lost(isuse_id );

                        frmedit.ShowDialog();
                        
                        LoadData();
                    }
                    else if (e.ClickedItem.Text == "ลบรายการ")
                    {
                        // Only a Yes answer deletes anything.
                        DialogResult dr = MessageBox.Show("ยืนยันการลบรายการ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            // The ids pass through SqlIdList, so only digits and commas reach the
                            // two IN lists. The same list is removed from both isuse and
                            // isuse_print, then the list is reloaded and isuse_id is cleared so
                            // later menu actions do not reuse deleted ids.
                            string ids = SqlIdList(isuse_id);
                            cs_conn.GetData1("DELETE FROM isuse WHERE isuse_id in(" + ids + "); DELETE FROM isuse_print WHERE isuse_id in(" + ids + ");");
                            LoadData();
                            MessageBox.Show("ลบรายการเรียบร้อย", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            isuse_id = "";
                        }
                    }

                }
                catch(Exception ex)
                {
                    MessageBox.Show (ex.Message );
                }
            };

            // Keeps the columns proportional to the list width at 9, 20, 40, 15 and 15 percent,
            // which totals 99 percent. A width of 1000 gives 90, 200, 400, 150 and 150. Integer
            // arithmetic truncates, so a width of 1101 gives 99, 220, 440, 165 and 165.
            listView1.Resize+=(s,e) =>
            {
                listView1.Columns[0].Width = (listView1.Width * 9) / 100;
                listView1.Columns[1].Width = (listView1.Width * 20) / 100;
                listView1.Columns[2].Width = (listView1.Width * 40) / 100;
                listView1.Columns[3].Width = (listView1.Width * 15) / 100;
                listView1.Columns[4].Width = (listView1.Width * 15) / 100;
            };

            // Swallowing every key press, plus the Delete key below, stops typed text from
            // replacing the selected printer name. The name that is saved and passed to
            // PrinterSettings.PrinterName therefore comes from the listed printers.
            comboBox_print.KeyPress+=(s, e) =>
            {
                e.Handled = true;
            };

            comboBox_print.KeyDown+=(object s ,KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Delete) e.Handled = true;
            };

            // The same typing lock applies to the paper combo. Its text chooses the layout branch
            // in pd_PrintPage, and any text other than the three listed values would print a blank
            // page.
            comboBox_peper.KeyPress+=(s,e) =>
            {
                e.Handled = true;
            };

            comboBox_peper.KeyDown+=(s, e) =>
            {
                if(e.KeyCode ==Keys.Delete) e.Handled = true;
            };

            // Saves the paper choice as the only line of setting_paper.ini, which LoadPrinter
            // reads back.
            comboBox_peper.SelectedIndexChanged+=(s, e) =>
            {
                string[] lines = { comboBox_peper.Text };
                File.WriteAllLines(Application.StartupPath + @"/setting_paper.ini",lines);
            };
        }

        /// <summary>
        /// Keeps only digits and commas: "41,42" passes unchanged, "41, 42" becomes "41,42", and
        /// null becomes empty. The result feeds the IN lists in the delete and LoadPrint queries
        /// and the code lookups in DocName and DocLicenseno.
        /// </summary>
        private static string SqlIdList(string ids)
        {
            return Regex.Replace(ids ?? "", "[^0-9,]", "");
        }

        /// <summary>
        /// Lists every installed printer, then restores the saved printer and paper selections.
        /// </summary>
        private void LoadPrinter()
        {
            PrintDocument pd = new PrintDocument();
            // The default printer name is read from a fresh PrintDocument's settings. It is the
            // fallback when no saved choice can be read.
            string strDefaultPrinter = pd.PrinterSettings.PrinterName;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                comboBox_print.Items.Add(printer);
            }

            string[] lines;

            // If the file is missing or empty, the read or lines[0] throws and the catch selects
            // the default printer. If the file names a printer that is no longer installed,
            // IndexOf returns -1 and the selection is cleared without an exception.
            try
            {
                lines = File.ReadAllLines(Application.StartupPath + @"/setting_print1.ini");
                comboBox_print.SelectedIndex = comboBox_print.Items.IndexOf(lines[0]);
            }
            catch
            {
                comboBox_print.SelectedIndex = comboBox_print.Items.IndexOf(strDefaultPrinter);
            }

            // Paper follows the same pattern. A missing or empty file falls back to index 0, the
            // first listed size, and an unknown saved value clears the selection.
            try
            {
                lines = File.ReadAllLines(Application.StartupPath + @"/setting_paper.ini");
                comboBox_peper.SelectedIndex = comboBox_peper.Items.IndexOf(lines[0]);
            }
            catch
            {
                comboBox_peper.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the drug list with a placeholder at index 0, followed by one "code : name
        /// strength" entry per drug row, and selects the placeholder.
        /// </summary>
        private void LoadCombo()
        {
            comboBox1.Items.Clear();
            comboBox1.Items.Add("--- กรุณาเลือกรายการยาเสพติด ---");

            // The code comes first in each entry because LoadData takes the first seven characters
            // of the selected text as the drug code.
            DataTable dt = cs_conn.GetData1("SELECT CONCAT(drug_code,' : ',drug_name,' ',drug_strength) AS dn FROM drug");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox1.Items.Add(dt.Rows[i][0].ToString());
            }
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Re-queries the list for the selected drug and the picked date. With the placeholder
        /// selected it returns without clearing, so the earlier rows stay visible.
        /// </summary>
        private void LoadData()
        {
            if (comboBox1.SelectedIndex > 0)
            {
                // The "u" standard pattern is culture-invariant, "yyyy-MM-dd HH:mm:ssZ", so its
                // first ten characters are the yyyy-MM-dd date the query compares against. This
                // holds even after printing has switched the thread culture.
                string date1 = string.Format("{0:u}", dateTimePicker1.Value).Substring(0, 10);
                listView1.Items.Clear();

                string[] arr1 = new string[5]; 
                ListViewItem itm = new ListViewItem();
                // Joins each record to its print rows and keeps type 2 records of the chosen drug
                // and date. Grouping by isuse_group makes one list row stand for a whole group:
                // ids and numbers comma-joined, pay summed, and the marker name, which the left
                // join leaves empty when there is no match. The drug code is the first seven
                // characters of the combo text, e.g. "1234567" from "1234567 : name 10 mg",
                // escaped with MySqlHelper.EscapeString.
                string sql1 = "SELECT GROUP_CONCAT(i.isuse_id) AS id,GROUP_CONCAT(i.isuse_no) AS no,CONCAT(pt_hn,' : ',pt_name) AS pt_name ,SUM(pay),m.name FROM isuse i "
                              + "INNER JOIN isuse_print p ON p.isuse_id=i.isuse_id "
                              + "LEFT JOIN marker m ON m.id=i.marker_id "
                              + "WHERE isuse_date='" + date1 + "' AND drug_code='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(comboBox1.Text.Substring(0, 7)) + "' "
                              + "AND type=2 GROUP BY p.isuse_group ORDER BY i.isuse_id";


                DataTable dt = cs_conn.GetData1(sql1);

                // Each result row becomes one list item with its five values in column order. The
                // array is refilled for every row before a new item is built from it.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arr1[0] = dt.Rows[i][0].ToString();
                    arr1[1] = dt.Rows[i][1].ToString();
                    arr1[2] = dt.Rows[i][2].ToString();
                    arr1[3] = dt.Rows[i][3].ToString();
                           arr1[4] = dt.Rows[i][4].ToString();
                    itm = new ListViewItem(arr1);
                    listView1.Items.Add(itm);
                }
            }
        }

        /// <summary>
        /// Copies one group's data into the form's fields for pd_PrintPage. The hospital logo and
        /// address come from the profile table; the group's rows come from isuse joined to
        /// isuse_print, sorted by isuse_no.
        /// </summary>
        private void LoadPrint()
        {
                hosp_addr = "";

                // Only the first profile row is read. Column 0 holds the base64 logo, and columns
                // 3, 4, 7, 8 and 9 are joined with fixed words into the address. An empty profile
                // table makes Rows[0] throw, and the print catch shows that error.
                DataTable dt1 = cs_conn.GetData1("SELECT * FROM profile LIMIT 1");
                logo = Base64ToImage(dt1.Rows[0][0].ToString());
                logo2 = Base64ToImage(dt1.Rows[0][0].ToString());
                logo2.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                hosp_addr = hosp_addr + dt1.Rows[0][3].ToString();
                hosp_addr = hosp_addr + " หมู่ " + dt1.Rows[0][4].ToString();
                hosp_addr = hosp_addr + " ตำบล" + dt1.Rows[0][7].ToString();
                hosp_addr = hosp_addr + " อำเภอ" + dt1.Rows[0][8].ToString();
                hosp_addr = hosp_addr + " จังหวัด" + dt1.Rows[0][9].ToString();

                // The ids pass through SqlIdList into the IN list, so every record of the
                // right-clicked group comes back; at most three of them are printed.
                string sql1 = "SELECT i.isuse_date,i.drug_code,i.pt_name,i.pt_addr,p.isuse_no,p.isuse_serial,p.qty,p.bal,p.doc_code,p.pha_code,p.nur_code,p.des_code,p.wi1_code,p.wi2_code ";
                sql1 += "FROM isuse i INNER JOIN isuse_print p ON p.isuse_id=i.isuse_id WHERE i.isuse_id in(" + SqlIdList(isuse_id) + ") ORDER BY p.isuse_no";

                DataTable dt = cs_conn.GetData1(sql1);
                // With no rows, none of the fields below change, and the page prints with the
                // values from the previous print or the initial empty ones.
                if (dt.Rows.Count != 0)
                {
                    // Drug details are looked up by the first row's drug code. drug_use becomes
                    // d_unit, and the name, strength and units are joined into d_name.
                    date = Convert.ToDateTime (dt.Rows[0][0].ToString());
                    DataTable dt2 = cs_conn.GetData1("SELECT drug_use,CONCAT(drug_name,' ',drug_strength,' ',drug_units) AS dn FROM drug WHERE drug_code='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(dt.Rows[0][1].ToString()) + "'");
                    d_unit = dt2.Rows[0][0].ToString();
                    d_name = dt2.Rows[0][1].ToString();

                    ptname = dt.Rows[0][2].ToString();
                    // The address is split on single spaces and needs at least six words. Word 0
                    // is the house number, word 1 is skipped, word 2 is taken whole, and words 3
                    // to 5 lose their first two characters. For example, "10 m 4 t.Alpha a.Beta
                    // c.Gamma" gives "10", "4", "Alpha", "Beta" and "Gamma". Fewer words, or a
                    // word under two characters in places 3 to 5, throws.
                    addnum = dt.Rows[0][3].ToString().Split(' ')[0];
                    addmoo = dt.Rows[0][3].ToString().Split(' ')[2];
                    addtum = dt.Rows[0][3].ToString().Split(' ')[3].Substring(2);
                    addaum = dt.Rows[0][3].ToString().Split(' ')[4].Substring(2);
                    addchw = dt.Rows[0][3].ToString().Split(' ')[5].Substring(2);
                    
                    // The row count picks how many item lines are filled. With more than three
                    // rows none of these branches runs, and the flags and values keep whatever
                    // they held before.
                    if (dt.Rows.Count == 1)
                    {
                        c1 = true; c2 = false; c3 = false;
                        num1 = dt.Rows[0][5].ToString();
                        qty1 = dt.Rows[0][6].ToString();
                        bal1 = dt.Rows[0][7].ToString();
                    }
                    else if (dt.Rows.Count == 2)
                    {
                        c1 = true; c2 = true; c3 = false;
                        num1 = dt.Rows[0][5].ToString();
                        qty1 = dt.Rows[0][6].ToString();
                        bal1 = dt.Rows[0][7].ToString();
                        num2 = dt.Rows[1][5].ToString();
                        qty2 = dt.Rows[1][6].ToString();
                        bal2 = dt.Rows[1][7].ToString();
                    }
                    else if (dt.Rows.Count == 3)
                    {
                        c1 = true; c2 = true; c3 = true;
                        num1 = dt.Rows[0][5].ToString();
                        qty1 = dt.Rows[0][6].ToString();
                        bal1 = dt.Rows[0][7].ToString();
                        num2 = dt.Rows[1][5].ToString();
                        qty2 = dt.Rows[1][6].ToString();
                        bal2 = dt.Rows[1][7].ToString();
                        num3 = dt.Rows[2][5].ToString();
                        qty3 = dt.Rows[2][6].ToString();
                        bal3 = dt.Rows[2][7].ToString();
                    }

                    // Staff codes come from the first row only, even when the group has several
                    // rows.
                    c_doc = dt.Rows[0][8].ToString();
                    c_pha = dt.Rows[0][9].ToString();
                    c_nur = dt.Rows[0][10].ToString();
                    c_des = dt.Rows[0][11].ToString();
                    c_wi1 = dt.Rows[0][12].ToString();
                    c_wi2 = dt.Rows[0][13].ToString();
                }
        }

        /// <summary>
        /// Draws one page. It reloads the group with LoadPrint, then lays it out for the paper
        /// chosen in comboBox_peper. Each layout draws dotted form lines in regular type and
        /// overlays the values in bold three units higher, e.g. item 1 values at y=337 over the
        /// dotted line at y=340.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            LoadPrint();

            if (comboBox_peper.Text == "A4")
            {
                // The Thai culture supplies the Thai Buddhist calendar and the month names used
                // when the date is formatted below. The setting stays on the UI thread after
                // printing.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                // Half the margin width, using integer division before the conversion to float. On
                // an A4 page with 100-unit margins the width is 627, so xRight is 313 and the logo
                // starts at x=328.
                float xRight = e.MarginBounds.Width / 2;

                // The A4 fonts are two points larger than those in both A5 layouts.
                Font normalFont = new Font("Angsana new", 16);
                Font smallFont = new Font("Angsana new", 14);
                Font smallFontB = new Font("Angsana new", 14, FontStyle.Bold);

                e.Graphics.DrawImage(logo, xRight + 15, 50, 120, 120);
                e.Graphics.DrawString("ใบสั่งจ่ายยาเสพติดให้โทษประเภท 2 ( ยส.5)", normalFont, Brushes.Black, xRight - 45, 185, new StringFormat());
                e.Graphics.DrawString(DocName(c_doc), smallFontB, Brushes.Black, 140, 227, new StringFormat());

                e.Graphics.DrawString("ข้าพเจ้า................................................................................ ใบอนุญาตประกอบโรคศิลปะ / ใบอนุญาตประกอบวิชาชีพเวชกรรม", smallFont, Brushes.Black, 80, 230, new StringFormat());
                e.Graphics.DrawString(DocLicenseno(c_doc), smallFontB, Brushes.Black, 110, 257, new StringFormat());
                e.Graphics.DrawString("เลขที่......................................... อยู่เลขที่  " + hosp_addr, smallFont, Brushes.Black, 50, 260, new StringFormat());
                e.Graphics.DrawString("รายการยาเสพติดให้โทษที่สั่งจ่ายและจำนวน", smallFont, Brushes.Black, 50, 310, new StringFormat());

                // d_unit picks one of four item-line layouts. The first two branches print
                // quantity, balance and then serial from left to right. The last two print serial
                // first, then quantity and the returned amount, so their x positions differ.
                if (d_unit == "ซีซี")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 337, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 340, 337, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 470, 337, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 660, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 340, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 340, 367, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 470, 367, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 660, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 370, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 340, 397, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 470, 397, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 660, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 400, new StringFormat());
                }
                else if (d_unit == "มิลลิกรัม")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 337, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 340, 337, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 490, 337, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 700, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........................มิลลิกรัม  เหลือ.........................มิลลิกรัม  หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 340, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 340, 367, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 490, 367, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 700, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........................มิลลิกรัม  เหลือ.........................มิลลิกรัม  หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 370, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 340, 397, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 490, 397, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 700, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........................มิลลิกรัม  เหลือ.........................มิลลิกรัม  หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 400, new StringFormat());
                }
                else if (d_unit == "เม็ด")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 337, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 420, 337, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 580, 337, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 700, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................เม็ด   คืน.......................เม็ด", smallFont, Brushes.Black, 20, 340, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 420, 367, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 580, 367, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 700, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................เม็ด   คืน.......................เม็ด", smallFont, Brushes.Black, 20, 370, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 420, 397, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 580, 397, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 700, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................เม็ด   คืน.......................เม็ด", smallFont, Brushes.Black, 20, 400, new StringFormat());
                }
                else if (d_unit == "ขวด")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 337, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 420, 337, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 580, 337, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 700, 337, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................ขวด   คืน.......................ขวด", smallFont, Brushes.Black, 20, 340, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 367, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 420, 367, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 580, 367, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 700, 367, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................ขวด   คืน.......................ขวด", smallFont, Brushes.Black, 20, 370, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 30, 397, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 420, 397, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 580, 397, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 700, 397, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต................................   จำนวน.......................ขวด   คืน.......................ขวด", smallFont, Brushes.Black, 20, 400, new StringFormat());
                }
                else
                {
                    // A unit that matches none of the four branches prints only the empty lines of
                    // the first unit's layout. Only the A4 layout has this fallback.
                    e.Graphics.DrawString("1........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 340, new StringFormat());

                    e.Graphics.DrawString("2........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 370, new StringFormat());

                    e.Graphics.DrawString("3........................................................................   จำนวน.........................ซีซี   เหลือ.........................ซีซี   หมายเลขหลอด.......................................", smallFont, Brushes.Black, 20, 400, new StringFormat());
                }


                // The patient name and address parts are drawn on the two address lines, each
                // value three units above its dotted line.
                e.Graphics.DrawString(ptname, smallFontB, Brushes.Black, 150, 447, new StringFormat());
                e.Graphics.DrawString(addnum, smallFontB, Brushes.Black, 530, 447, new StringFormat());
                e.Graphics.DrawString(addmoo, smallFontB, Brushes.Black, 690, 447, new StringFormat());
                e.Graphics.DrawString(addtum, smallFontB, Brushes.Black, 130, 477, new StringFormat());
                e.Graphics.DrawString(addaum, smallFontB, Brushes.Black, 380, 477, new StringFormat());
                e.Graphics.DrawString(addchw, smallFontB, Brushes.Black, 590, 477, new StringFormat());
                e.Graphics.DrawString("ให้แก่...........................................................................................................อยู่บ้านเลขที่................................................หมู่ที่..........................", smallFont, Brushes.Black, 50, 450, new StringFormat());
                e.Graphics.DrawString("ตำบล/แขวง............................................................อำเภอ/เขต............................................................จังหวัด............................................................", smallFont, Brushes.Black, 20, 480, new StringFormat());
                e.Graphics.DrawString("(ลายมือชื่อ)........................................................................ผู้ออกใบสั่งยา", smallFont, Brushes.Black, 400, 550, new StringFormat());
                // Each signature name is drawn only when its code is non-empty. DocName runs one
                // query per call, so an A4 page makes up to eight doctor-table lookups, counting
                // the header name and the license.
                if (c_doc != "") e.Graphics.DrawString(DocName(c_doc), smallFontB, Brushes.Black, 500, 577, new StringFormat());
                e.Graphics.DrawString("(......................................................................) ", smallFont, Brushes.Black, 460, 580, new StringFormat());

                // "dd MMMM yyyy" is split without knowing how long the month name is. The day is
                // the first two characters, the month is Substring(3, Length - 8), and the year is
                // the last four. Length is 8 plus the month name's length, so a 7-character month
                // gives Length 15 and Substring(3, 7).
                string sDate = date.ToString("dd MMMM yyyy");
                e.Graphics.DrawString(sDate.Substring(0, 2), smallFontB, Brushes.Black, 455, 617, new StringFormat());
                e.Graphics.DrawString(sDate.Substring(3, sDate.Length - 8), smallFontB, Brushes.Black, 540, 617, new StringFormat());
                e.Graphics.DrawString(sDate.Substring(sDate.Length - 4, 4), smallFontB, Brushes.Black, 690, 617, new StringFormat());
                e.Graphics.DrawString("วันที่................เดือน.........................................พ.ศ. .....................", smallFont, Brushes.Black, 420, 620, new StringFormat());

                e.Graphics.DrawString("         ผู้จ่าย.............................................................................", smallFont, Brushes.Black, 20, 700, new StringFormat());
                if (c_pha != "") e.Graphics.DrawString(DocName(c_pha), smallFontB, Brushes.Black, 130, 727, new StringFormat());
                e.Graphics.DrawString("(..........................................................................)", smallFont, Brushes.Black, 75, 730, new StringFormat());

                e.Graphics.DrawString("ผู้บริหารยา.............................................................................", smallFont, Brushes.Black, 20, 770, new StringFormat());
                if (c_nur != "") e.Graphics.DrawString(DocName(c_nur), smallFontB, Brushes.Black, 130, 797, new StringFormat());
                e.Graphics.DrawString("(..........................................................................)", smallFont, Brushes.Black, 75, 800, new StringFormat());

                e.Graphics.DrawString("    ผู้ทำลาย.............................................................................", smallFont, Brushes.Black, 20, 840, new StringFormat());
                if (c_des != "") e.Graphics.DrawString(DocName(c_des), smallFontB, Brushes.Black, 130, 867, new StringFormat());
                e.Graphics.DrawString("(..........................................................................)", smallFont, Brushes.Black, 75, 870, new StringFormat());

                e.Graphics.DrawString("        พยาน.............................................................................", smallFont, Brushes.Black, 20, 910, new StringFormat());
                if (c_wi1 != "") e.Graphics.DrawString(DocName(c_wi1), smallFontB, Brushes.Black, 130, 937, new StringFormat());
                e.Graphics.DrawString("(..........................................................................)", smallFont, Brushes.Black, 75, 940, new StringFormat());

                e.Graphics.DrawString("        พยาน.............................................................................", smallFont, Brushes.Black, 20, 970, new StringFormat());
                if (c_wi2 != "") e.Graphics.DrawString(DocName(c_wi2), smallFontB, Brushes.Black, 130, 997, new StringFormat());
                e.Graphics.DrawString("(..........................................................................)", smallFont, Brushes.Black, 75, 1000, new StringFormat());

            }
            else if (comboBox_peper.Text == "A5 แนวตั้ง")
            {
                // Portrait A5 repeats the A4 structure with 14- and 12-point fonts. The content is
                // shifted right, and item lines are 20 units apart instead of 30.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                float xRight = e.MarginBounds.Width / 2;

                Font normalFont = new Font("Angsana new", 14);
                Font smallFont = new Font("Angsana new", 12);
                Font smallFontB = new Font("Angsana new", 12, FontStyle.Bold);

                // The logo is drawn at 80 by 80, starting 40 units right of the half-margin point.
                e.Graphics.DrawImage(logo, xRight + 40, 10, 80, 80);

                e.Graphics.DrawString("ใบสั่งจ่ายยาเสพติดให้โทษประเภท 2 ( ยส.5)", normalFont, Brushes.Black, xRight - 35, 100, new StringFormat());
                e.Graphics.DrawString(DocName(c_doc), smallFontB, Brushes.Black, 200, 147, new StringFormat());

                e.Graphics.DrawString("ข้าพเจ้า..................................................... ใบอนุญาตประกอบโรคศิลปะ / ใบอนุญาตประกอบวิชาชีพเวชกรรม", smallFont, Brushes.Black, 150, 150, new StringFormat());
                e.Graphics.DrawString(DocLicenseno(c_doc), smallFontB, Brushes.Black, 160, 167, new StringFormat());
                e.Graphics.DrawString("เลขที่............................ อยู่เลขที่  " + hosp_addr, smallFont, Brushes.Black, 120, 170, new StringFormat());
                e.Graphics.DrawString("รายการยาเสพติดให้โทษที่สั่งจ่ายและจำนวน", smallFont, Brushes.Black, 120, 200, new StringFormat());

                // The same four unit branches as in A4, with shorter dotted fields. There is no
                // fallback here, so a unit that matches none of them draws no item lines.
                if (d_unit == "ซีซี")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 376, 217, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 452, 217, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 570, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", smallFont, Brushes.Black, 120, 220, new StringFormat());


                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 376, 237, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 452, 237, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 570, 237, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", smallFont, Brushes.Black, 120, 240, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 376, 257, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 452, 257, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 570, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", smallFont, Brushes.Black, 120, 260, new StringFormat());
                }
                else if (d_unit == "มิลลิกรัม")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 377, 217, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 470, 217, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 610, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", smallFont, Brushes.Black, 120, 220, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 377, 237, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 470, 237, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 610, 237, new StringFormat());
                    }

                    e.Graphics.DrawString("2........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด...........................", smallFont, Brushes.Black, 120, 240, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 377, 257, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 470, 257, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 610, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด...........................", smallFont, Brushes.Black, 120, 260, new StringFormat());

                }
                else if (d_unit == "เม็ด")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 455, 217, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 572, 217, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 640, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........เม็ด   คืน.........เม็ด", smallFont, Brushes.Black, 120, 220, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 455, 237, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 572, 237, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 640, 237, new StringFormat());
                    }
                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........เม็ด   คืน.........เม็ด", smallFont, Brushes.Black, 120, 240, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 455, 257, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 572, 257, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 640, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........เม็ด   คืน.........เม็ด", smallFont, Brushes.Black, 120, 260, new StringFormat());
                }
                else if (d_unit == "ขวด")
                {
                    if (c1)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 217, new StringFormat());
                        e.Graphics.DrawString(num1, smallFontB, Brushes.Black, 455, 217, new StringFormat());
                        e.Graphics.DrawString(qty1, smallFontB, Brushes.Black, 572, 217, new StringFormat());
                        e.Graphics.DrawString(bal1, smallFontB, Brushes.Black, 640, 217, new StringFormat());
                    }
                    e.Graphics.DrawString("1........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........ขวด   คืน.........ขวด", smallFont, Brushes.Black, 120, 220, new StringFormat());

                    if (c2)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 237, new StringFormat());
                        e.Graphics.DrawString(num2, smallFontB, Brushes.Black, 455, 237, new StringFormat());
                        e.Graphics.DrawString(qty2, smallFontB, Brushes.Black, 572, 237, new StringFormat());
                        e.Graphics.DrawString(bal2, smallFontB, Brushes.Black, 640, 237, new StringFormat());
                    }

                    e.Graphics.DrawString("2........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........ขวด   คืน.........ขวด", smallFont, Brushes.Black, 120, 240, new StringFormat());

                    if (c3)
                    {
                        e.Graphics.DrawString(d_name, smallFontB, Brushes.Black, 130, 257, new StringFormat());
                        e.Graphics.DrawString(num3, smallFontB, Brushes.Black, 455, 257, new StringFormat());
                        e.Graphics.DrawString(qty3, smallFontB, Brushes.Black, 572, 257, new StringFormat());
                        e.Graphics.DrawString(bal3, smallFontB, Brushes.Black, 640, 257, new StringFormat());
                    }
                    e.Graphics.DrawString("3........................................................................   เลขที่/อักษรของครั้งผลิต...........................   จำนวน.........ขวด   คืน.........ขวด", smallFont, Brushes.Black, 120, 260, new StringFormat());

                }

                // The patient name and address values sit three units above the dotted lines drawn
                // just below.
                e.Graphics.DrawString(ptname, smallFontB, Brushes.Black, 190, 297, new StringFormat());
                e.Graphics.DrawString(addnum, smallFontB, Brushes.Black, 500, 297, new StringFormat());
                e.Graphics.DrawString(addmoo, smallFontB, Brushes.Black, 630, 297, new StringFormat());
                e.Graphics.DrawString(addtum, smallFontB, Brushes.Black, 190, 317, new StringFormat());
                e.Graphics.DrawString(addaum, smallFontB, Brushes.Black, 390, 317, new StringFormat());
                e.Graphics.DrawString(addchw, smallFontB, Brushes.Black, 560, 317, new StringFormat());

                e.Graphics.DrawString("ให้แก่..........................................................................................อยู่บ้านเลขที่.....................................หมู่ที่.................", smallFont, Brushes.Black, 150, 300, new StringFormat());
                e.Graphics.DrawString("ตำบล/แขวง...................................................อำเภอ/เขต...................................................จังหวัด...........................................", smallFont, Brushes.Black, 120, 320, new StringFormat());
                e.Graphics.DrawString("(ลายมือชื่อ)...........................................................ผู้ออกใบสั่งยา", smallFont, Brushes.Black, 400, 400, new StringFormat());
                if (c_doc != "") e.Graphics.DrawString(DocName(c_doc), smallFontB, Brushes.Black, 480, 417, new StringFormat());
                e.Graphics.DrawString("(.......................................................) ", smallFont, Brushes.Black, 460, 420, new StringFormat());

                // Portrait A5 prints the date picker's value rather than the record's date, split
                // the same way as in A4.
                string sDate = dateTimePicker1.Value.ToString("dd MMMM yyyy");
                e.Graphics.DrawString(sDate.Substring(0, 2), smallFontB, Brushes.Black, 450, 437, new StringFormat());
                e.Graphics.DrawString(sDate.Substring(3, sDate.Length - 8), smallFontB, Brushes.Black, 510, 437, new StringFormat());
                e.Graphics.DrawString(sDate.Substring(sDate.Length - 4, 4), smallFontB, Brushes.Black, 625, 437, new StringFormat());
                e.Graphics.DrawString("วันที่...........เดือน....................................พ.ศ. ................", smallFont, Brushes.Black, 420, 440, new StringFormat());

                e.Graphics.DrawString("         ผู้จ่าย...................................................................", smallFont, Brushes.Black, 120, 480, new StringFormat());
                if (c_pha != "") e.Graphics.DrawString(DocName(c_pha), smallFontB, Brushes.Black, 200, 497, new StringFormat());
                e.Graphics.DrawString("(................................................................)", smallFont, Brushes.Black, 175, 500, new StringFormat());

                e.Graphics.DrawString("ผู้บริหารยา...................................................................", smallFont, Brushes.Black, 120, 540, new StringFormat());
                if (c_nur != "") e.Graphics.DrawString(DocName(c_nur), smallFontB, Brushes.Black, 200, 557, new StringFormat());
                e.Graphics.DrawString("(................................................................)", smallFont, Brushes.Black, 175, 560, new StringFormat());

                e.Graphics.DrawString("    ผู้ทำลาย...................................................................", smallFont, Brushes.Black, 120, 600, new StringFormat());
                if (c_des != "") e.Graphics.DrawString(DocName(c_des), smallFontB, Brushes.Black, 200, 617, new StringFormat());
                e.Graphics.DrawString("(................................................................)", smallFont, Brushes.Black, 175, 620, new StringFormat());

                e.Graphics.DrawString("        พยาน....................................................................", smallFont, Brushes.Black, 120, 660, new StringFormat());
                if (c_wi1 != "") e.Graphics.DrawString(DocName(c_wi1), smallFontB, Brushes.Black, 200, 677, new StringFormat());
                e.Graphics.DrawString("(................................................................)", smallFont, Brushes.Black, 175, 680, new StringFormat());

                e.Graphics.DrawString("        พยาน....................................................................", smallFont, Brushes.Black, 120, 720, new StringFormat());
                if (c_wi2 != "") e.Graphics.DrawString(DocName(c_wi2), smallFontB, Brushes.Black, 200, 737, new StringFormat());
                e.Graphics.DrawString("(................................................................)", smallFont, Brushes.Black, 175, 740, new StringFormat());

            }
            else if (comboBox_peper.Text == "A5 แนวนอน")
            {
                // Landscape A5 draws every string rotated by -90 degrees through
                // DrawRotatedTextAt, so text runs up the page. x is the distance across the sheet
                // and y is where the text starts; later parts of a line sit at smaller y.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");

                Font normalFont = new Font("Angsana new", 14);
                Font smallFont = new Font("Angsana new", 12);
                Font smallFontB = new Font("Angsana new", 12, FontStyle.Bold);

                // The pre-rotated logo2 is used because DrawImage here is not rotated.
                e.Graphics.DrawImage(logo2, 10, 225, 80, 80);

                // The title and header lines reuse the portrait A5 offsets of 100, 150, 170 and
                // 200, now measured across the page instead of down it.
                DrawRotatedTextAt(e.Graphics, -90, "ใบสั่งจ่ายยาเสพติดให้โทษประเภท 2 ( ยส.5)", 100 ,400, normalFont, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, DocName(c_doc), 147, 470, smallFont, Brushes.Black);

                DrawRotatedTextAt(e.Graphics, -90,"ข้าพเจ้า.................................................. ใบอนุญาตประกอบโรคศิลปะ / ใบอนุญาตประกอบวิชาชีพเวชกรรม", 150, 520, smallFont, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,DocLicenseno(c_doc), 167, 520, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"เลขที่............................ อยู่เลขที่  " + hosp_addr, 170, 560, smallFont, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"รายการยาเสพติดให้โทษที่สั่งจ่ายและจำนวน", 200, 560, smallFont, Brushes.Black);
                
                // Because text runs upward, values later on a line get a smaller y. For item 1 in
                // this branch, d_name starts at 550, the quantity at 305 and the serial at 110.
                if (d_unit == "ซีซี")
                {
                    if (c1)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 217, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty1, 217, 305, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal1, 217, 228, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num1, 217, 110, smallFontB, Brushes.Black);
                       }
                    DrawRotatedTextAt(e.Graphics, -90,"1........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", 220, 560, smallFont, Brushes.Black);
           
                    if (c2)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 237, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty2, 237, 305, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal2, 237, 228, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num2, 237, 110, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90,"2........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", 240, 560, smallFont, Brushes.Black);
           
                    if (c3)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 257, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty3, 257, 305, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal3, 257, 228, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num3, 257, 110, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90,"3........................................................................   จำนวน.........ซีซี   เหลือ.........ซีซี   หมายเลขหลอด.................................", 260, 560, smallFont, Brushes.Black);
           
                }
                else if (d_unit == "มิลลิกรัม")
                {
                    if (c1)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 217, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty1, 217, 303, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal1, 217, 210, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num1, 217, 70, smallFontB, Brushes.Black);
                       }
                    DrawRotatedTextAt(e.Graphics, -90,"1........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", 220, 560, smallFont, Brushes.Black);

            
                    if (c2)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 237, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty2, 237, 303, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, bal2, 237, 200, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, num2, 237, 70, smallFontB, Brushes.Black);
                    }
                DrawRotatedTextAt(e.Graphics, -90,"2........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", 240, 560, smallFont, Brushes.Black);

                    if (c3)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 257, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty3, 257, 303, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal3, 257, 210, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num3, 257, 70, smallFontB, Brushes.Black);
                    }
                      DrawRotatedTextAt(e.Graphics, -90,"3........................................................................   จำนวน.........มิลลิกรัม  เหลือ.........มิลลิกรัม  หมายเลขหลอด..............................", 260, 560, smallFont, Brushes.Black);

            }
                else if (d_unit == "เม็ด")
                {
                    // In the last two unit branches the serial sits at 225, between the name and
                    // the quantity at 115, which matches their column order in the dotted line.
                    if (c1)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 217, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty1, 217, 115, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal1, 217, 58, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num1, 217, 225, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90,"1........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........เม็ด   คืน.........เม็ด", 220, 560, smallFont, Brushes.Black);

                    if (c2)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 237, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty2, 237, 115, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal2, 237, 58, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num2, 237, 225, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "2........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........เม็ด   คืน.........เม็ด", 240, 560, smallFont, Brushes.Black);

                    if (c3)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 257, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty3, 257, 115, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal3, 257, 58, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num3, 257, 225, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "3........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........เม็ด   คืน.........เม็ด", 260, 560, smallFont, Brushes.Black);
                }
                else if (d_unit == "ขวด")
                {
                    if (c1)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 217, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty1, 217, 115, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal1, 217, 58, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num1, 217, 225, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90,"1........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........ขวด   คืน.........ขวด", 220, 560, smallFont, Brushes.Black);

                    if (c2)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 237, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty2, 237, 115, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, bal2, 237, 58, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90, num2, 237, 225, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "2........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........ขวด   คืน.........ขวด", 240, 560, smallFont, Brushes.Black);

                    if (c3)
                    {
                        DrawRotatedTextAt(e.Graphics, -90,d_name, 257, 550, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,qty3, 257, 115, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,bal3, 257, 58, smallFontB, Brushes.Black);
                        DrawRotatedTextAt(e.Graphics, -90,num3, 257, 225, smallFontB, Brushes.Black);
                    }
                    DrawRotatedTextAt(e.Graphics, -90, "3........................................................................   เลขที่/อักษรของครั้งผลิต......................... จำนวน.........ขวด   คืน.........ขวด", 260, 560, smallFont, Brushes.Black);

                }

                // The patient name and address parts follow the same upward order: name at 490,
                // house number at 180 and the field after it at 50.
                DrawRotatedTextAt(e.Graphics, -90, ptname, 297, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,addnum, 297, 180, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addmoo, 297, 50, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addtum, 317, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addaum, 317, 290, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, addchw, 317, 120, smallFontB, Brushes.Black);

                DrawRotatedTextAt(e.Graphics, -90,"ให้แก่..........................................................................................อยู่บ้านเลขที่.....................................หมู่ที่.................", 300, 530, smallFont, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"ตำบล/แขวง...................................................อำเภอ/เขต...................................................จังหวัด...........................................", 320, 560, smallFont, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"(ลายมือชื่อ)...................................................ผู้ออกใบสั่งยา", 400, 280, smallFont, Brushes.Black);
                if (c_doc != "") DrawRotatedTextAt(e.Graphics, -90,DocName(c_doc), 417, 215, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90, "(................................................) ", 420, 230, smallFontB, Brushes.Black);

                // The date comes from the picker and is split as in the other layouts, with each
                // part drawn at a smaller y than the one before.
                string sDate = dateTimePicker1.Value.ToString("dd MMMM yyyy");
                DrawRotatedTextAt(e.Graphics, -90,sDate.Substring(0, 2), 437, 220, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,sDate.Substring(3, sDate.Length - 8), 437, 170, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,sDate.Substring(sDate.Length - 4, 4), 437, 55, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"วันที่...........เดือน..............................พ.ศ. .............", 440, 250, smallFont, Brushes.Black);

                // The signature blocks step 60 units across the page, just as the portrait A5
                // blocks step 60 units down it.
                DrawRotatedTextAt(e.Graphics, -90,"         ผู้จ่าย...........................................................", 480, 560, smallFont, Brushes.Black);
                if (c_pha != "") DrawRotatedTextAt(e.Graphics, -90,DocName(c_pha), 497, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"(........................................................)", 500, 505, smallFont, Brushes.Black);

                DrawRotatedTextAt(e.Graphics, -90,"ผู้บริหารยา.............................................................", 540, 560, smallFont, Brushes.Black);
                if (c_nur != "") DrawRotatedTextAt(e.Graphics, -90,DocName(c_nur), 557, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"(........................................................)", 560, 505, smallFont, Brushes.Black);

                DrawRotatedTextAt(e.Graphics, -90,"    ผู้ทำลาย...........................................................", 600, 560, smallFont, Brushes.Black);
                if (c_des != "") DrawRotatedTextAt(e.Graphics, -90,DocName(c_des), 617, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"(........................................................)", 620, 505, smallFont, Brushes.Black);

                DrawRotatedTextAt(e.Graphics, -90,"        พยาน............................................................", 660, 560, smallFont, Brushes.Black);
                if (c_wi1 != "") DrawRotatedTextAt(e.Graphics, -90,DocName(c_wi1), 677, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"(........................................................)", 680, 505, smallFont, Brushes.Black);

                DrawRotatedTextAt(e.Graphics, -90,"        พยาน............................................................", 720, 560, smallFont, Brushes.Black);
                if (c_wi2 != "") DrawRotatedTextAt(e.Graphics, -90,DocName(c_wi2), 737, 490, smallFontB, Brushes.Black);
                DrawRotatedTextAt(e.Graphics, -90,"(........................................................)", 740, 505, smallFont, Brushes.Black);

            }
        }

        /// <summary>
        /// Draws txt rotated by angle degrees about its own origin, then moved to (x, y). The saved
        /// graphics state is restored at the end, so the caller's transform is unchanged
        /// afterwards.
        /// </summary>
        private void DrawRotatedTextAt(Graphics gr, float angle, String txt, int x, int y, Font the_font, Brush the_brush)
        {
            System.Drawing.Drawing2D.GraphicsState gs = gr.Save();
            // Resetting first means any transform already on gr is ignored, so x and y are page
            // coordinates. The rotation is applied before the appended translation, so it pivots
            // on the text origin rather than the page origin; with -90 the baseline points up the
            // page.
            gr.ResetTransform();
            gr.RotateTransform(angle);
            gr.TranslateTransform(x, y, System.Drawing.Drawing2D.MatrixOrder.Append);
            gr.DrawString(txt, the_font, the_brush, 0, 0);
            gr.Restore(gs);
        }

        public Image Base64ToImage(string base64String)
        {
            // Decodes the base64 text into bytes; text that is not valid base64 throws a
            // FormatException. The stream is not disposed, because an Image created from a stream
            // needs that stream open for as long as the image is used.
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
            ms.Write(imageBytes, 0, imageBytes.Length);
            Image image = Image.FromStream(ms, true);
            return image;
        }

        /// <summary>
        /// Returns a fixed two-character prefix plus licenseno for the doctor with the given code,
        /// or empty when no row matches; with several matches the last row wins. The code passes
        /// through SqlIdList, so only its digits and commas are used, and "D123" would be looked up
        /// as "123".
        /// </summary>
        private string DocLicenseno(string code)
        {
            string res = "";

            DataTable dt = cs_conn.GetData2("SELECT licenseno FROM doctor WHERE code='" + SqlIdList(code) + "'");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                res = "ว." + dt.Rows[i][0].ToString();
            }
            return res;
        }

        /// <summary>
        /// Looks up the name column the same way: empty when no row matches, the last row when
        /// several do. It supplies the header name and every signature name on all three layouts.
        /// </summary>
        private string DocName(string code)
        {
            string res = "";

            DataTable dt = cs_conn.GetData2("SELECT name FROM doctor WHERE code='" + SqlIdList(code) + "'");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                res = dt.Rows[i][0].ToString();
            }
            return res;
        }

    }
}
