namespace NarcoticDrug
{
    partial class Form_Export_Save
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
            this.label40 = new System.Windows.Forms.Label();
            this.comboBox_drug = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button_sav = new System.Windows.Forms.Button();
            this.button_clr = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_qty1 = new System.Windows.Forms.TextBox();
            this.textBox_no1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_chn = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label_u6 = new System.Windows.Forms.Label();
            this.label_u5 = new System.Windows.Forms.Label();
            this.label_u4 = new System.Windows.Forms.Label();
            this.label_u3 = new System.Windows.Forms.Label();
            this.label_u2 = new System.Windows.Forms.Label();
            this.label_u1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_wi2 = new System.Windows.Forms.ComboBox();
            this.comboBox_wi1 = new System.Windows.Forms.ComboBox();
            this.comboBox_des = new System.Windows.Forms.ComboBox();
            this.comboBox_nur = new System.Windows.Forms.ComboBox();
            this.comboBox_pha = new System.Windows.Forms.ComboBox();
            this.comboBox_doc = new System.Windows.Forms.ComboBox();
            this.textBox_addr = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_ptname = new System.Windows.Forms.TextBox();
            this.textBox_hn = new System.Windows.Forms.TextBox();
            this.textBox_bal3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_qty3 = new System.Windows.Forms.TextBox();
            this.textBox_no3 = new System.Windows.Forms.TextBox();
            this.textBox_bal2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_qty2 = new System.Windows.Forms.TextBox();
            this.textBox_no2 = new System.Windows.Forms.TextBox();
            this.textBox_bal1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_peper = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.comboBox_print = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label40.Location = new System.Drawing.Point(537, 192);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(68, 29);
            this.label40.TabIndex = 31;
            this.label40.Text = "คงเหลือ :";
            // 
            // comboBox_drug
            // 
            this.comboBox_drug.FormattingEnabled = true;
            this.comboBox_drug.Location = new System.Drawing.Point(383, 35);
            this.comboBox_drug.Name = "comboBox_drug";
            this.comboBox_drug.Size = new System.Drawing.Size(368, 37);
            this.comboBox_drug.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(301, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 29);
            this.label5.TabIndex = 29;
            this.label5.Text = "ยาเสพติด :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(35, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 29);
            this.label4.TabIndex = 28;
            this.label4.Text = "วันที่เบิก :";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(121, 32);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(170, 36);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // button_sav
            // 
            this.button_sav.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_sav.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_sav.ForeColor = System.Drawing.Color.DarkGreen;
            this.button_sav.Image = global::NarcoticDrug.Properties.Resources.save_32;
            this.button_sav.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_sav.Location = new System.Drawing.Point(436, 470);
            this.button_sav.Name = "button_sav";
            this.button_sav.Size = new System.Drawing.Size(133, 39);
            this.button_sav.TabIndex = 22;
            this.button_sav.Text = "บันทึกรายการ";
            this.button_sav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_sav.UseVisualStyleBackColor = true;
            // 
            // button_clr
            // 
            this.button_clr.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_clr.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_clr.ForeColor = System.Drawing.Color.DarkOrange;
            this.button_clr.Image = global::NarcoticDrug.Properties.Resources.clear_32;
            this.button_clr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_clr.Location = new System.Drawing.Point(272, 470);
            this.button_clr.Name = "button_clr";
            this.button_clr.Size = new System.Drawing.Size(133, 39);
            this.button_clr.TabIndex = 21;
            this.button_clr.Text = "ล้างทั้งหมด";
            this.button_clr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_clr.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(314, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 29);
            this.label3.TabIndex = 6;
            this.label3.Text = "จำนวน :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(34, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 29);
            this.label2.TabIndex = 5;
            this.label2.Text = "รหัส/เลขที่ :";
            // 
            // textBox_qty1
            // 
            this.textBox_qty1.Location = new System.Drawing.Point(383, 185);
            this.textBox_qty1.MaxLength = 10;
            this.textBox_qty1.Name = "textBox_qty1";
            this.textBox_qty1.Size = new System.Drawing.Size(90, 36);
            this.textBox_qty1.TabIndex = 6;
            this.textBox_qty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_no1
            // 
            this.textBox_no1.Location = new System.Drawing.Point(122, 185);
            this.textBox_no1.MaxLength = 20;
            this.textBox_no1.Name = "textBox_no1";
            this.textBox_no1.Size = new System.Drawing.Size(151, 36);
            this.textBox_no1.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_chn);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.label_u6);
            this.groupBox2.Controls.Add(this.label_u5);
            this.groupBox2.Controls.Add(this.label_u4);
            this.groupBox2.Controls.Add(this.label_u3);
            this.groupBox2.Controls.Add(this.label_u2);
            this.groupBox2.Controls.Add(this.label_u1);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.comboBox_wi2);
            this.groupBox2.Controls.Add(this.comboBox_wi1);
            this.groupBox2.Controls.Add(this.comboBox_des);
            this.groupBox2.Controls.Add(this.comboBox_nur);
            this.groupBox2.Controls.Add(this.comboBox_pha);
            this.groupBox2.Controls.Add(this.comboBox_doc);
            this.groupBox2.Controls.Add(this.textBox_addr);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.textBox_ptname);
            this.groupBox2.Controls.Add(this.textBox_hn);
            this.groupBox2.Controls.Add(this.textBox_bal3);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.textBox_qty3);
            this.groupBox2.Controls.Add(this.textBox_no3);
            this.groupBox2.Controls.Add(this.textBox_bal2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textBox_qty2);
            this.groupBox2.Controls.Add(this.textBox_no2);
            this.groupBox2.Controls.Add(this.textBox_bal1);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.comboBox_drug);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.button_sav);
            this.groupBox2.Controls.Add(this.button_clr);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox_qty1);
            this.groupBox2.Controls.Add(this.textBox_no1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(980, 679);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รายละเอียดการเบิกยาเสพติด";
            // 
            // button_chn
            // 
            this.button_chn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_chn.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_chn.ForeColor = System.Drawing.Color.DarkOrange;
            this.button_chn.Image = global::NarcoticDrug.Properties.Resources.clear_32;
            this.button_chn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_chn.Location = new System.Drawing.Point(250, 87);
            this.button_chn.Name = "button_chn";
            this.button_chn.Size = new System.Drawing.Size(41, 39);
            this.button_chn.TabIndex = 73;
            this.button_chn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_chn.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(18, 280);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 72;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(18, 238);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 71;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(18, 197);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 30;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label_u6
            // 
            this.label_u6.AutoSize = true;
            this.label_u6.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_u6.Location = new System.Drawing.Point(703, 272);
            this.label_u6.Name = "label_u6";
            this.label_u6.Size = new System.Drawing.Size(45, 29);
            this.label_u6.TabIndex = 70;
            this.label_u6.Text = "Units.";
            // 
            // label_u5
            // 
            this.label_u5.AutoSize = true;
            this.label_u5.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_u5.Location = new System.Drawing.Point(703, 230);
            this.label_u5.Name = "label_u5";
            this.label_u5.Size = new System.Drawing.Size(45, 29);
            this.label_u5.TabIndex = 69;
            this.label_u5.Text = "Units.";
            // 
            // label_u4
            // 
            this.label_u4.AutoSize = true;
            this.label_u4.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_u4.Location = new System.Drawing.Point(703, 188);
            this.label_u4.Name = "label_u4";
            this.label_u4.Size = new System.Drawing.Size(45, 29);
            this.label_u4.TabIndex = 68;
            this.label_u4.Text = "Units.";
            // 
            // label_u3
            // 
            this.label_u3.AutoSize = true;
            this.label_u3.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_u3.Location = new System.Drawing.Point(478, 272);
            this.label_u3.Name = "label_u3";
            this.label_u3.Size = new System.Drawing.Size(45, 29);
            this.label_u3.TabIndex = 67;
            this.label_u3.Text = "Units.";
            // 
            // label_u2
            // 
            this.label_u2.AutoSize = true;
            this.label_u2.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_u2.Location = new System.Drawing.Point(479, 230);
            this.label_u2.Name = "label_u2";
            this.label_u2.Size = new System.Drawing.Size(45, 29);
            this.label_u2.TabIndex = 66;
            this.label_u2.Text = "Units.";
            // 
            // label_u1
            // 
            this.label_u1.AutoSize = true;
            this.label_u1.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_u1.Location = new System.Drawing.Point(479, 188);
            this.label_u1.Name = "label_u1";
            this.label_u1.Size = new System.Drawing.Size(45, 29);
            this.label_u1.TabIndex = 65;
            this.label_u1.Text = "Units.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Location = new System.Drawing.Point(444, 373);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 29);
            this.label19.TabIndex = 63;
            this.label19.Text = "พยาน :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.Location = new System.Drawing.Point(444, 417);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 29);
            this.label18.TabIndex = 62;
            this.label18.Text = "พยาน :";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.Location = new System.Drawing.Point(431, 330);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 29);
            this.label17.TabIndex = 61;
            this.label17.Text = "ผู้ทำลาย :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Location = new System.Drawing.Point(8, 417);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(144, 29);
            this.label16.TabIndex = 60;
            this.label16.Text = "ผู้บริหารยา (พยาบาล) :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(28, 374);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 29);
            this.label15.TabIndex = 59;
            this.label15.Text = "ผู่จ่ายยา (เภสัชกร) :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(7, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 29);
            this.label1.TabIndex = 58;
            this.label1.Text = "ผู้ออกใบสั่งยา (แพทย์) :";
            // 
            // comboBox_wi2
            // 
            this.comboBox_wi2.Font = new System.Drawing.Font("Angsana New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_wi2.FormattingEnabled = true;
            this.comboBox_wi2.Location = new System.Drawing.Point(505, 414);
            this.comboBox_wi2.Name = "comboBox_wi2";
            this.comboBox_wi2.Size = new System.Drawing.Size(246, 34);
            this.comboBox_wi2.TabIndex = 19;
            // 
            // comboBox_wi1
            // 
            this.comboBox_wi1.Font = new System.Drawing.Font("Angsana New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_wi1.FormattingEnabled = true;
            this.comboBox_wi1.Location = new System.Drawing.Point(505, 370);
            this.comboBox_wi1.Name = "comboBox_wi1";
            this.comboBox_wi1.Size = new System.Drawing.Size(246, 34);
            this.comboBox_wi1.TabIndex = 18;
            // 
            // comboBox_des
            // 
            this.comboBox_des.Font = new System.Drawing.Font("Angsana New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_des.FormattingEnabled = true;
            this.comboBox_des.Location = new System.Drawing.Point(505, 327);
            this.comboBox_des.Name = "comboBox_des";
            this.comboBox_des.Size = new System.Drawing.Size(246, 34);
            this.comboBox_des.TabIndex = 17;
            // 
            // comboBox_nur
            // 
            this.comboBox_nur.Font = new System.Drawing.Font("Angsana New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_nur.FormattingEnabled = true;
            this.comboBox_nur.Location = new System.Drawing.Point(158, 414);
            this.comboBox_nur.Name = "comboBox_nur";
            this.comboBox_nur.Size = new System.Drawing.Size(247, 34);
            this.comboBox_nur.TabIndex = 16;
            // 
            // comboBox_pha
            // 
            this.comboBox_pha.Font = new System.Drawing.Font("Angsana New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_pha.FormattingEnabled = true;
            this.comboBox_pha.Location = new System.Drawing.Point(159, 370);
            this.comboBox_pha.Name = "comboBox_pha";
            this.comboBox_pha.Size = new System.Drawing.Size(246, 34);
            this.comboBox_pha.TabIndex = 15;
            // 
            // comboBox_doc
            // 
            this.comboBox_doc.Font = new System.Drawing.Font("Angsana New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_doc.FormattingEnabled = true;
            this.comboBox_doc.Location = new System.Drawing.Point(158, 327);
            this.comboBox_doc.Name = "comboBox_doc";
            this.comboBox_doc.Size = new System.Drawing.Size(247, 34);
            this.comboBox_doc.TabIndex = 14;
            // 
            // textBox_addr
            // 
            this.textBox_addr.Location = new System.Drawing.Point(121, 131);
            this.textBox_addr.MaxLength = 200;
            this.textBox_addr.Name = "textBox_addr";
            this.textBox_addr.ReadOnly = true;
            this.textBox_addr.Size = new System.Drawing.Size(630, 36);
            this.textBox_addr.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(69, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 29);
            this.label12.TabIndex = 49;
            this.label12.Text = "ที่อยู่ :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(313, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 29);
            this.label13.TabIndex = 48;
            this.label13.Text = "ชื่อ-สกุล :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(73, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 29);
            this.label14.TabIndex = 47;
            this.label14.Text = "HN :";
            // 
            // textBox_ptname
            // 
            this.textBox_ptname.Location = new System.Drawing.Point(383, 89);
            this.textBox_ptname.MaxLength = 50;
            this.textBox_ptname.Name = "textBox_ptname";
            this.textBox_ptname.ReadOnly = true;
            this.textBox_ptname.Size = new System.Drawing.Size(368, 36);
            this.textBox_ptname.TabIndex = 3;
            // 
            // textBox_hn
            // 
            this.textBox_hn.Location = new System.Drawing.Point(121, 89);
            this.textBox_hn.MaxLength = 12;
            this.textBox_hn.Name = "textBox_hn";
            this.textBox_hn.Size = new System.Drawing.Size(123, 36);
            this.textBox_hn.TabIndex = 2;
            // 
            // textBox_bal3
            // 
            this.textBox_bal3.Location = new System.Drawing.Point(611, 269);
            this.textBox_bal3.MaxLength = 20;
            this.textBox_bal3.Name = "textBox_bal3";
            this.textBox_bal3.Size = new System.Drawing.Size(89, 36);
            this.textBox_bal3.TabIndex = 13;
            this.textBox_bal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(537, 272);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 29);
            this.label9.TabIndex = 43;
            this.label9.Text = "คงเหลือ :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(314, 272);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 29);
            this.label10.TabIndex = 42;
            this.label10.Text = "จำนวน :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(33, 272);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 29);
            this.label11.TabIndex = 41;
            this.label11.Text = "รหัส/เลขที่ :";
            // 
            // textBox_qty3
            // 
            this.textBox_qty3.Location = new System.Drawing.Point(383, 269);
            this.textBox_qty3.MaxLength = 10;
            this.textBox_qty3.Name = "textBox_qty3";
            this.textBox_qty3.Size = new System.Drawing.Size(89, 36);
            this.textBox_qty3.TabIndex = 12;
            this.textBox_qty3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_no3
            // 
            this.textBox_no3.Location = new System.Drawing.Point(122, 269);
            this.textBox_no3.MaxLength = 20;
            this.textBox_no3.Name = "textBox_no3";
            this.textBox_no3.Size = new System.Drawing.Size(152, 36);
            this.textBox_no3.TabIndex = 11;
            // 
            // textBox_bal2
            // 
            this.textBox_bal2.Location = new System.Drawing.Point(611, 227);
            this.textBox_bal2.MaxLength = 20;
            this.textBox_bal2.Name = "textBox_bal2";
            this.textBox_bal2.Size = new System.Drawing.Size(89, 36);
            this.textBox_bal2.TabIndex = 10;
            this.textBox_bal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(537, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 29);
            this.label6.TabIndex = 37;
            this.label6.Text = "คงเหลือ :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(314, 230);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 29);
            this.label7.TabIndex = 36;
            this.label7.Text = "จำนวน :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(33, 230);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 29);
            this.label8.TabIndex = 35;
            this.label8.Text = "รหัส/เลขที่ :";
            // 
            // textBox_qty2
            // 
            this.textBox_qty2.Location = new System.Drawing.Point(383, 227);
            this.textBox_qty2.MaxLength = 10;
            this.textBox_qty2.Name = "textBox_qty2";
            this.textBox_qty2.Size = new System.Drawing.Size(90, 36);
            this.textBox_qty2.TabIndex = 9;
            this.textBox_qty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_no2
            // 
            this.textBox_no2.Location = new System.Drawing.Point(122, 227);
            this.textBox_no2.MaxLength = 20;
            this.textBox_no2.Name = "textBox_no2";
            this.textBox_no2.Size = new System.Drawing.Size(152, 36);
            this.textBox_no2.TabIndex = 8;
            // 
            // textBox_bal1
            // 
            this.textBox_bal1.Location = new System.Drawing.Point(611, 185);
            this.textBox_bal1.MaxLength = 20;
            this.textBox_bal1.Name = "textBox_bal1";
            this.textBox_bal1.Size = new System.Drawing.Size(89, 36);
            this.textBox_bal1.TabIndex = 7;
            this.textBox_bal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox_peper);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.button_close);
            this.panel1.Controls.Add(this.comboBox_print);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 679);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 42);
            this.panel1.TabIndex = 30;
            // 
            // comboBox_peper
            // 
            this.comboBox_peper.Font = new System.Drawing.Font("Angsana New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_peper.FormattingEnabled = true;
            this.comboBox_peper.Items.AddRange(new object[] {
            "A4",
            "A5 แนวตั้ง",
            "A5 แนวนอน"});
            this.comboBox_peper.Location = new System.Drawing.Point(565, 6);
            this.comboBox_peper.Name = "comboBox_peper";
            this.comboBox_peper.Size = new System.Drawing.Size(77, 30);
            this.comboBox_peper.TabIndex = 68;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.Location = new System.Drawing.Point(492, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 29);
            this.label20.TabIndex = 67;
            this.label20.Text = "กระดาษ :";
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_close.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_close.ForeColor = System.Drawing.Color.DarkRed;
            this.button_close.Image = global::NarcoticDrug.Properties.Resources.Close_32;
            this.button_close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_close.Location = new System.Drawing.Point(870, 0);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(110, 42);
            this.button_close.TabIndex = 27;
            this.button_close.Text = "ปิดหน้านี้";
            this.button_close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_close.UseVisualStyleBackColor = true;
            // 
            // comboBox_print
            // 
            this.comboBox_print.Font = new System.Drawing.Font("Angsana New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_print.FormattingEnabled = true;
            this.comboBox_print.Location = new System.Drawing.Point(98, 6);
            this.comboBox_print.Name = "comboBox_print";
            this.comboBox_print.Size = new System.Drawing.Size(388, 30);
            this.comboBox_print.TabIndex = 65;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Angsana New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.Location = new System.Drawing.Point(7, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 29);
            this.label21.TabIndex = 66;
            this.label21.Text = "เครื่องพิมพ์ :";
            // 
            // Form_Export_Save
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 721);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Name = "Form_Export_Save";
            this.Text = "การเบิกจ่ายยาเสพติด";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBox_drug;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button button_sav;
        private System.Windows.Forms.Button button_clr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_qty1;
        private System.Windows.Forms.TextBox textBox_no1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_wi2;
        private System.Windows.Forms.ComboBox comboBox_wi1;
        private System.Windows.Forms.ComboBox comboBox_des;
        private System.Windows.Forms.ComboBox comboBox_nur;
        private System.Windows.Forms.ComboBox comboBox_pha;
        private System.Windows.Forms.ComboBox comboBox_doc;
        private System.Windows.Forms.TextBox textBox_addr;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_ptname;
        private System.Windows.Forms.TextBox textBox_hn;
        private System.Windows.Forms.TextBox textBox_bal3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_qty3;
        private System.Windows.Forms.TextBox textBox_no3;
        private System.Windows.Forms.TextBox textBox_bal2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_qty2;
        private System.Windows.Forms.TextBox textBox_no2;
        private System.Windows.Forms.TextBox textBox_bal1;
        private System.Windows.Forms.Label label_u6;
        private System.Windows.Forms.Label label_u5;
        private System.Windows.Forms.Label label_u4;
        private System.Windows.Forms.Label label_u3;
        private System.Windows.Forms.Label label_u2;
        private System.Windows.Forms.Label label_u1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button_chn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.ComboBox comboBox_print;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox_peper;
        private System.Windows.Forms.Label label20;
    }
}
