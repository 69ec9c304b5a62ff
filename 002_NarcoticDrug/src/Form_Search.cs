using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace NarcoticDrug
{
    public partial class Form_Search : Form
    {
        /// <summary>
        /// The HN picked in this dialog. Form_Export_Save clears it before it opens the dialog, so
        /// it stays empty when the dialog is closed without a pick.
        /// </summary>
        public static string hn = "";

        public Form_Search()
        {
            InitializeComponent();

            listView1.View = View.Details;
            listView1.GridLines = true;
            listView1.FullRowSelect = true;
            listView1.Columns.Add("HN", 100, HorizontalAlignment.Center);
            listView1.Columns.Add("ชื่อ-สกุล", 250, HorizontalAlignment.Left);
            listView1.Columns.Add("ที่อยู่", 380, HorizontalAlignment.Left);

            textBox_find.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) {
                if (e.KeyCode == Keys.Enter)
                {
                    try
                    {
                        LoadData();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Form_Main.Alert(ex.Message), "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            });
            listView1.DoubleClick += new EventHandler(delegate(Object s, EventArgs e) { Pick(); });
            listView1.KeyDown += new KeyEventHandler(delegate(Object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { Pick(); } });
        }

        /// <summary>
        /// Lists the patients whose name or HN holds the typed text, with the name and address
        /// built as Form_Export_Save's Enter query builds them. The first row is selected, so a
        /// second Enter picks it.
        /// </summary>
        private void LoadData()
        {
            listView1.Items.Clear();
            DataTable dt = cs_conn.GetData2("SELECT p.hn,CONCAT(p.pname,p.fname,' ',p.lname) AS pname,CONCAT(p.addrpart,' หมู่ ',p.moopart,' ',t.full_name) AS paddr FROM patient p LEFT JOIN thaiaddress t ON t.addressid=CONCAT(p.chwpart,p.amppart,p.tmbpart) "
                                          + "WHERE CONCAT(p.pname,p.fname,' ',p.lname) LIKE @find OR p.hn LIKE @find ORDER BY p.hn", new MySqlParameter("@find", "%" + textBox_find.Text + "%"));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                listView1.Items.Add(new ListViewItem(new string[] { dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString() }));
            }
            if (listView1.Items.Count > 0)
            {
                listView1.Items[0].Selected = true;
                listView1.Select();
            }
        }

        private void Pick()
        {
            if (listView1.SelectedItems.Count > 0)
            {
                hn = listView1.SelectedItems[0].Text;
                this.Close();
            }
        }
    }
}
