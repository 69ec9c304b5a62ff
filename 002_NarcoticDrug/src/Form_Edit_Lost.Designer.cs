namespace NarcoticDrug
{
    partial class Form_Edit_Lost
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_no1 = new System.Windows.Forms.Label();
            this.textBox_no1 = new System.Windows.Forms.TextBox();
            this.label_no2 = new System.Windows.Forms.Label();
            this.textBox_no2 = new System.Windows.Forms.TextBox();
            this.label_no3 = new System.Windows.Forms.Label();
            this.textBox_no3 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_sav = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_no1);
            this.groupBox1.Controls.Add(this.textBox_no1);
            this.groupBox1.Controls.Add(this.label_no2);
            this.groupBox1.Controls.Add(this.textBox_no2);
            this.groupBox1.Controls.Add(this.label_no3);
            this.groupBox1.Controls.Add(this.textBox_no3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "แก้ไขรหัส/เลขที่";
            // 
            // label_no1
            // 
            this.label_no1.AutoSize = true;
            this.label_no1.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_no1.Location = new System.Drawing.Point(20, 44);
            this.label_no1.Name = "label_no1";
            this.label_no1.Size = new System.Drawing.Size(160, 29);
            this.label_no1.TabIndex = 3;
            this.label_no1.Text = "รายการที่ 1  รหัส/เลขที่ :";
            this.label_no1.Visible = false;
            // 
            // textBox_no1
            // 
            this.textBox_no1.Location = new System.Drawing.Point(200, 41);
            this.textBox_no1.Name = "textBox_no1";
            this.textBox_no1.Size = new System.Drawing.Size(250, 36);
            this.textBox_no1.TabIndex = 0;
            this.textBox_no1.Visible = false;
            // 
            // label_no2
            // 
            this.label_no2.AutoSize = true;
            this.label_no2.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_no2.Location = new System.Drawing.Point(20, 86);
            this.label_no2.Name = "label_no2";
            this.label_no2.Size = new System.Drawing.Size(160, 29);
            this.label_no2.TabIndex = 4;
            this.label_no2.Text = "รายการที่ 2  รหัส/เลขที่ :";
            this.label_no2.Visible = false;
            // 
            // textBox_no2
            // 
            this.textBox_no2.Location = new System.Drawing.Point(200, 83);
            this.textBox_no2.Name = "textBox_no2";
            this.textBox_no2.Size = new System.Drawing.Size(250, 36);
            this.textBox_no2.TabIndex = 1;
            this.textBox_no2.Visible = false;
            // 
            // label_no3
            // 
            this.label_no3.AutoSize = true;
            this.label_no3.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_no3.Location = new System.Drawing.Point(20, 128);
            this.label_no3.Name = "label_no3";
            this.label_no3.Size = new System.Drawing.Size(160, 29);
            this.label_no3.TabIndex = 5;
            this.label_no3.Text = "รายการที่ 3  รหัส/เลขที่ :";
            this.label_no3.Visible = false;
            // 
            // textBox_no3
            // 
            this.textBox_no3.Location = new System.Drawing.Point(200, 125);
            this.textBox_no3.Name = "textBox_no3";
            this.textBox_no3.Size = new System.Drawing.Size(250, 36);
            this.textBox_no3.TabIndex = 2;
            this.textBox_no3.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_sav);
            this.panel1.Controls.Add(this.button_close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 42);
            this.panel1.TabIndex = 1;
            // 
            // button_sav
            // 
            this.button_sav.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_sav.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_sav.ForeColor = System.Drawing.Color.DarkGreen;
            this.button_sav.Image = global::NarcoticDrug.Properties.Resources.save_32;
            this.button_sav.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_sav.Location = new System.Drawing.Point(0, 0);
            this.button_sav.Name = "button_sav";
            this.button_sav.Size = new System.Drawing.Size(133, 42);
            this.button_sav.TabIndex = 0;
            this.button_sav.Text = "บันทึกรายการ";
            this.button_sav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_sav.UseVisualStyleBackColor = true;
            // 
            // button_close
            // 
            this.button_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_close.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_close.ForeColor = System.Drawing.Color.DarkRed;
            this.button_close.Image = global::NarcoticDrug.Properties.Resources.Close_32;
            this.button_close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_close.Location = new System.Drawing.Point(370, 0);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(110, 42);
            this.button_close.TabIndex = 1;
            this.button_close.Text = "ปิดหน้านี้";
            this.button_close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_close.UseVisualStyleBackColor = true;
            // 
            // Form_Edit_Lost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 222);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_Edit_Lost";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "แก้ไขรหัส/เลขที่";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_no1;
        private System.Windows.Forms.TextBox textBox_no1;
        private System.Windows.Forms.Label label_no2;
        private System.Windows.Forms.TextBox textBox_no2;
        private System.Windows.Forms.Label label_no3;
        private System.Windows.Forms.TextBox textBox_no3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_sav;
        private System.Windows.Forms.Button button_close;
    }
}
