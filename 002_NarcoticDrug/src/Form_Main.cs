using System;
using System.Data;
using System.Windows.Forms;

namespace NarcoticDrug
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// The dispensing point chosen in this window, as its item "id : name". The Export forms
        /// take its first two characters as marker.id.
        /// </summary>
        public static string marker = "";

        public Form_Main()
        {
            InitializeComponent();

            comboBox_marker.SelectedIndexChanged += new EventHandler(delegate(Object s, EventArgs e) { marker = comboBox_marker.Text; });
            button_save.Click += new EventHandler(delegate(Object s, EventArgs e) { ShowChild(new Form_Export_Save()); });
            button_list.Click += new EventHandler(delegate(Object s, EventArgs e) { ShowChild(new Form_Export_List()); });

            try
            {
                LoadMarker();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Alert(ex.Message), "ผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The text the forms show when loading fails. A failed connection to the database server
        /// gets a line in front of it that says to check the database settings.
        /// </summary>
        public static string Alert(string message)
        {
            if (message.StartsWith("Unable to connect to any of the specified MySQL hosts") || message.StartsWith("Authentication to host"))
            {
                return "ไม่สามารถเชื่อมต่อฐานข้อมูลได้ กรุณาตรวจสอบการตั้งค่าฐานข้อมูล (setting_db.ini)\n" + message;
            }
            return message;
        }

        /// <summary>
        /// Selects the first dispensing point, so marker is never empty once this has run.
        /// </summary>
        private void LoadMarker()
        {
            comboBox_marker.Items.Clear();
            DataTable dt = cs_conn.GetData1("SELECT CONCAT(id,' : ',name) AS mk FROM marker ORDER BY id");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox_marker.Items.Add(dt.Rows[i][0].ToString());
            }
            comboBox_marker.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens an Export form inside this window. One whose constructor failed has already
        /// shown its error and closed itself.
        /// </summary>
        private void ShowChild(Form frm)
        {
            if (frm.IsDisposed) { return; }
            frm.MdiParent = this;
            frm.Show();
        }
    }
}
