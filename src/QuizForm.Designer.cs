namespace App {

    public partial class QuizForm {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBox_box1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_box2;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_box5;
        private System.Windows.Forms.CheckBox checkBox_box6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox_box8;
        private System.Windows.Forms.CheckBox checkBox_box7;
        private System.Windows.Forms.CheckBox checkBox_box10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_box4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_box3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_box9;
        protected override void Dispose(System.Boolean disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.checkBox_box1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_box2 = new System.Windows.Forms.CheckBox();
            this.yesButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_box5 = new System.Windows.Forms.CheckBox();
            this.checkBox_box6 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox_box8 = new System.Windows.Forms.CheckBox();
            this.checkBox_box7 = new System.Windows.Forms.CheckBox();
            this.checkBox_box10 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_box4 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_box3 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_box9 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox_box1
            // 
            this.checkBox_box1.AutoSize = true;
            this.checkBox_box1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box1.Location = new System.Drawing.Point(27, 18);
            this.checkBox_box1.Name = "checkBox_box1";
            this.checkBox_box1.Size = new System.Drawing.Size(74, 25);
            this.checkBox_box1.TabIndex = 0;
            this.checkBox_box1.Text = "密码：";
            this.checkBox_box1.UseCompatibleTextRendering = true;
            this.checkBox_box1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(236, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "请输入密码,oop进行确认操作！";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(236, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "请输入密码,oop进行确认操作！";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // checkBox_box2
            // 
            this.checkBox_box2.AutoSize = true;
            this.checkBox_box2.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box2.Location = new System.Drawing.Point(27, 54);
            this.checkBox_box2.Name = "checkBox_box2";
            this.checkBox_box2.Size = new System.Drawing.Size(74, 25);
            this.checkBox_box2.TabIndex = 3;
            this.checkBox_box2.Text = "超管：";
            this.checkBox_box2.UseCompatibleTextRendering = true;
            this.checkBox_box2.UseVisualStyleBackColor = true;
            // 
            // yesButton
            // 
            this.yesButton.Location = new System.Drawing.Point(258, 357);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(87, 27);
            this.yesButton.TabIndex = 25;
            this.yesButton.Text = "确定";
            this.yesButton.UseCompatibleTextRendering = true;
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(210, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 21);
            this.label1.TabIndex = 31;
            this.label1.Text = "设置提现码";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // checkBox_box5
            // 
            this.checkBox_box5.AutoSize = true;
            this.checkBox_box5.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box5.Location = new System.Drawing.Point(27, 86);
            this.checkBox_box5.Name = "checkBox_box5";
            this.checkBox_box5.Size = new System.Drawing.Size(107, 25);
            this.checkBox_box5.TabIndex = 29;
            this.checkBox_box5.Text = "密码设置：";
            this.checkBox_box5.UseCompatibleTextRendering = true;
            this.checkBox_box5.UseVisualStyleBackColor = true;
            // 
            // checkBox_box6
            // 
            this.checkBox_box6.AutoSize = true;
            this.checkBox_box6.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box6.Location = new System.Drawing.Point(27, 241);
            this.checkBox_box6.Name = "checkBox_box6";
            this.checkBox_box6.Size = new System.Drawing.Size(116, 25);
            this.checkBox_box6.TabIndex = 38;
            this.checkBox_box6.Text = "数据库操作：";
            this.checkBox_box6.UseCompatibleTextRendering = true;
            this.checkBox_box6.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(209, 226);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(344, 20);
            this.label7.TabIndex = 37;
            this.label7.Text = "请按住CTRL键,并单击选择功能（可同时选择多个功能）";
            this.label7.UseCompatibleTextRendering = true;
            // 
            // checkBox_box8
            // 
            this.checkBox_box8.AutoSize = true;
            this.checkBox_box8.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box8.Location = new System.Drawing.Point(27, 210);
            this.checkBox_box8.Name = "checkBox_box8";
            this.checkBox_box8.Size = new System.Drawing.Size(116, 25);
            this.checkBox_box8.TabIndex = 35;
            this.checkBox_box8.Text = "系统操作：";
            this.checkBox_box8.UseCompatibleTextRendering = true;
            this.checkBox_box8.UseVisualStyleBackColor = true;
            // 
            // checkBox_box7
            // 
            this.checkBox_box7.AutoSize = true;
            this.checkBox_box7.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box7.Location = new System.Drawing.Point(26, 307);
            this.checkBox_box7.Name = "checkBox_box7";
            this.checkBox_box7.Size = new System.Drawing.Size(116, 25);
            this.checkBox_box7.TabIndex = 44;
            this.checkBox_box7.Text = "清机操作";
            this.checkBox_box7.UseCompatibleTextRendering = true;
            this.checkBox_box7.UseVisualStyleBackColor = true;
            // 
            // checkBox_box10
            // 
            this.checkBox_box10.AutoSize = true;
            this.checkBox_box10.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box10.Location = new System.Drawing.Point(26, 276);
            this.checkBox_box10.Name = "checkBox_box10";
            this.checkBox_box10.Size = new System.Drawing.Size(116, 25);
            this.checkBox_box10.TabIndex = 41;
            this.checkBox_box10.Text = "是否启用";
            this.checkBox_box10.UseCompatibleTextRendering = true;
            this.checkBox_box10.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(209, 281);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(359, 51);
            this.label8.TabIndex = 46;
            this.label8.Text = "勾选后保存即可生效";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(210, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(236, 21);
            this.label4.TabIndex = 48;
            this.label4.Text = "提现功能说明";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // checkBox_box4
            // 
            this.checkBox_box4.AutoSize = true;
            this.checkBox_box4.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box4.Location = new System.Drawing.Point(27, 117);
            this.checkBox_box4.Name = "checkBox_box4";
            this.checkBox_box4.Size = new System.Drawing.Size(107, 25);
            this.checkBox_box4.TabIndex = 47;
            this.checkBox_box4.Text = "提现管理";
            this.checkBox_box4.UseCompatibleTextRendering = true;
            this.checkBox_box4.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 21);
            this.label5.TabIndex = 52;
            this.label5.Text = "库存功能说明";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // checkBox_box3
            // 
            this.checkBox_box3.AutoSize = true;
            this.checkBox_box3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box3.Location = new System.Drawing.Point(27, 148);
            this.checkBox_box3.Name = "checkBox_box3";
            this.checkBox_box3.Size = new System.Drawing.Size(107, 25);
            this.checkBox_box3.TabIndex = 51;
            this.checkBox_box3.Text = "库存管理";
            this.checkBox_box3.UseCompatibleTextRendering = true;
            this.checkBox_box3.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 182);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 21);
            this.label6.TabIndex = 54;
            this.label6.Text = "设置功能说明";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // checkBox_box9
            // 
            this.checkBox_box9.AutoSize = true;
            this.checkBox_box9.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.checkBox_box9.Location = new System.Drawing.Point(27, 179);
            this.checkBox_box9.Name = "checkBox_box9";
            this.checkBox_box9.Size = new System.Drawing.Size(91, 25);
            this.checkBox_box9.TabIndex = 53;
            this.checkBox_box9.Text = "设置管理";
            this.checkBox_box9.UseCompatibleTextRendering = true;
            this.checkBox_box9.UseVisualStyleBackColor = true;
            // 
            // QuizForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 395);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkBox_box9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBox_box3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBox_box4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.checkBox_box7);
            this.Controls.Add(this.checkBox_box10);
            this.Controls.Add(this.checkBox_box6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBox_box8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox_box5);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBox_box2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_box1);
            this.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.Name = "QuizForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理员";
            this.Load += new System.EventHandler(this.QuizForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
