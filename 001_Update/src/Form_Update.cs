/*
 * Downloads a new build of another program and puts it in place, driven by update.ini next to the
 * executable. The constructor reads the URL and program name, then starts a WebClient download
 * into a temp subfolder on a background thread. Progress and completion events are marshalled to
 * the UI thread with BeginInvoke to update the label and bar. When the download succeeds, a second
 * WebClient download reads the temp file and writes it over the program's .exe. If that succeeds
 * too, the program is launched and this updater exits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Update
{
    public class Form_Update : Form
    {
        private GroupBox groupBox1;
        private Panel panel1;
        private Button button_close;
        private ProgressBar progressBar1;
        private Label label2;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// Program name read from the second line of update.ini. The new build is written to, and
        /// launched from, StartupPath plus this name plus ".exe".
        /// </summary>
        string proname = "";
        public Form_Update()
        {
            InitializeComponent();
            string path = Application.StartupPath + "/" + "update.ini";
            // update.ini must hold at least two lines: the download URL first and the program name
            // second. A missing file or a shorter file makes the constructor throw.
            string[] lines = System.IO.File.ReadAllLines(path);
            string urlLink = lines[0];
            proname = lines[1];
            // The download's events are handed to this window with BeginInvoke, which needs its handle.
            CreateHandle();
            // The download starts inside the constructor, before the form is shown.
            startDownloadFile(urlLink, Application.StartupPath + "/" + "temp" + "/" + "newversion.exe");
        }

        void startDownloadFile(string urlfile, string savefile)
        {
            Thread th;
            th = new Thread(delegate()
            {
                WebClient client = new WebClient();

                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_Downloading);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadCompleted);
                client.DownloadFileAsync(new Uri(urlfile), savefile);
            });
            th.Start();
        }
        void client_Downloading(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                // Example: 512 of 2048 bytes gives a percentage of 25. The bar is set only when
                // the total is above zero, and Math.Min keeps the value at 100 or less.
                double bytesIn = double.Parse(e.BytesReceived.ToString());
                double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
                double percentage = bytesIn / totalBytes * 100;
                label2.Text = "Downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive;
                if (totalBytes > 0)
                {
                    progressBar1.Value = Math.Min(100, int.Parse(Math.Truncate(percentage).ToString()));
                }
            }));
        }
        void client_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                // If the download fails, the error is shown and the copy step never starts.
                if (e.Error != null)
                {
                    label2.Text = "Error";
                    MessageBox.Show(e.Error.Message);
                    return;
                }
                label2.Text = "DownloadCompleted.";
                // The downloaded file is moved into place by a second WebClient download that
                // reads from the local temp path.
                startCopyFile(Application.StartupPath + "/" + "temp" + "/" + "newversion.exe", Application.StartupPath + "/"+proname+".exe");
            }));
        }
        void startCopyFile(string urlfile, string savefile)
        {
            Thread th;
            th = new Thread(delegate()
            {
                WebClient client = new WebClient();
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_Copying);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_CopyCompleted);
                // A Uri built from a local path is a file URI, so WebClient reads the temp file
                // and writes it over the program executable.
                client.DownloadFileAsync(new Uri(urlfile), savefile);

            });
            th.Start();
        }
        void client_Copying(object sender, DownloadProgressChangedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                double bytesIn = double.Parse(e.BytesReceived.ToString());
                double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
                double percentage = bytesIn / totalBytes * 100;
                label2.Text = "Move " + e.BytesReceived + " of " + e.TotalBytesToReceive;
                if (totalBytes > 0)
                {
                    progressBar1.Value = Math.Min(100, int.Parse(Math.Truncate(percentage).ToString()));
                }
            }));
        }
        void client_CopyCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                try
                {
                    // Rethrowing sends copy errors to the catch below. That leaves the program
                    // unlaunched and the form open with the error shown.
                    if (e.Error != null) { throw e.Error; }
                    label2.Text = "Completed";
                    MessageBox.Show("อัพเดรตโปรแกรมเสร็จสมบูรณ์");

                    Process.Start(Application.StartupPath + "/" + proname + ".exe");
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    label2.Text = "Error";
                    MessageBox.Show(ex.Message);
                }
            }));
        }
        
        /// <summary>
        /// The form has no control box, so this button is the user's way to quit. Otherwise the
        /// form exits only after a successful update.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Update));
            this.groupBox1 = new GroupBox();
            this.progressBar1 = new ProgressBar();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.button_close = new Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = SystemColors.InactiveCaption;
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Font = new Font("Angsana New", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Margin = new Padding(4, 6, 4, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 6, 4, 6);
            this.groupBox1.Size = new Size(391, 192);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "กำลัง... อัพเดรตโปรแกรม";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(14, 79);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(362, 36);
            this.progressBar1.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Angsana New", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(80, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 29);
            this.label2.TabIndex = 15;
            this.label2.Text = "- - -";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 29);
            this.label1.TabIndex = 14;
            this.label1.Text = "สถานะ :";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.SlateGray;
            this.panel1.Controls.Add(this.button_close);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(4, 138);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(6);
            this.panel1.Size = new Size(383, 48);
            this.panel1.TabIndex = 13;
            // 
            // button_close
            // 
            this.button_close.DialogResult = DialogResult.Cancel;
            this.button_close.Font = new Font("Angsana New", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_close.ForeColor = Color.Black;
            this.button_close.Location = new Point(144, 6);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(100, 36);
            this.button_close.TabIndex = 0;
            this.button_close.Text = "ยกเลิก";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            // 
            // Form_Update
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(391, 192);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Angsana New", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update Program";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
