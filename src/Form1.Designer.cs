using System.Windows.Forms;

namespace LIMBO_Setting
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.cbBoxLang = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.checkBoxWindowedMode = new System.Windows.Forms.CheckBox();
            this.checkBoxDirectInput = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAbout = new System.Windows.Forms.Button();
            this.checkBoxUse30hz = new System.Windows.Forms.CheckBox();
            this.cbBoxBackbufferheight = new System.Windows.Forms.ComboBox();
            this.checkBoxVibration = new System.Windows.Forms.CheckBox();
            this.checkBoxUse8bitrender = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbBoxLang
            // 
            this.cbBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxLang.FormattingEnabled = true;
            this.cbBoxLang.Location = new System.Drawing.Point(98, 100);
            this.cbBoxLang.Name = "cbBoxLang";
            this.cbBoxLang.Size = new System.Drawing.Size(138, 20);
            this.cbBoxLang.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "语言选择：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 40);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存配置(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(136, 325);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(90, 40);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "运行游戏(&R)";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // checkBoxWindowedMode
            // 
            this.checkBoxWindowedMode.AutoSize = true;
            this.checkBoxWindowedMode.BackColor = System.Drawing.Color.White;
            this.checkBoxWindowedMode.Location = new System.Drawing.Point(27, 192);
            this.checkBoxWindowedMode.Name = "checkBoxWindowedMode";
            this.checkBoxWindowedMode.Size = new System.Drawing.Size(204, 16);
            this.checkBoxWindowedMode.TabIndex = 9;
            this.checkBoxWindowedMode.Text = "窗口化模式运行游戏（默认关闭）";
            this.checkBoxWindowedMode.UseVisualStyleBackColor = false;
            // 
            // checkBoxDirectInput
            // 
            this.checkBoxDirectInput.AutoSize = true;
            this.checkBoxDirectInput.BackColor = System.Drawing.Color.White;
            this.checkBoxDirectInput.Location = new System.Drawing.Point(27, 125);
            this.checkBoxDirectInput.Name = "checkBoxDirectInput";
            this.checkBoxDirectInput.Size = new System.Drawing.Size(192, 16);
            this.checkBoxDirectInput.TabIndex = 5;
            this.checkBoxDirectInput.Text = "增加 W、S、A、D 键的键盘控制";
            this.checkBoxDirectInput.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(108, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "画面质量：（默认为 720）";
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(261, 325);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(90, 40);
            this.btnAbout.TabIndex = 2;
            this.btnAbout.Text = "关于(&A)";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // checkBoxUse30hz
            // 
            this.checkBoxUse30hz.AutoSize = true;
            this.checkBoxUse30hz.BackColor = System.Drawing.Color.White;
            this.checkBoxUse30hz.Location = new System.Drawing.Point(27, 214);
            this.checkBoxUse30hz.Name = "checkBoxUse30hz";
            this.checkBoxUse30hz.Size = new System.Drawing.Size(282, 16);
            this.checkBoxUse30hz.TabIndex = 11;
            this.checkBoxUse30hz.Text = "帧速限制：30fps（默认关闭，适合低配置电脑）";
            this.checkBoxUse30hz.UseVisualStyleBackColor = false;
            // 
            // cbBoxBackbufferheight
            // 
            this.cbBoxBackbufferheight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxBackbufferheight.FormattingEnabled = true;
            this.cbBoxBackbufferheight.Items.AddRange(new object[] {
            "360",
            "480",
            "576",
            "720",
            "768",
            "900",
            "1080"});
            this.cbBoxBackbufferheight.Location = new System.Drawing.Point(27, 166);
            this.cbBoxBackbufferheight.Name = "cbBoxBackbufferheight";
            this.cbBoxBackbufferheight.Size = new System.Drawing.Size(75, 20);
            this.cbBoxBackbufferheight.TabIndex = 7;
            // 
            // checkBoxVibration
            // 
            this.checkBoxVibration.AutoSize = true;
            this.checkBoxVibration.BackColor = System.Drawing.Color.White;
            this.checkBoxVibration.Location = new System.Drawing.Point(27, 147);
            this.checkBoxVibration.Name = "checkBoxVibration";
            this.checkBoxVibration.Size = new System.Drawing.Size(168, 16);
            this.checkBoxVibration.TabIndex = 6;
            this.checkBoxVibration.Text = "游戏手柄震动（默认打开）";
            this.checkBoxVibration.UseVisualStyleBackColor = false;
            // 
            // checkBoxUse8bitrender
            // 
            this.checkBoxUse8bitrender.AutoSize = true;
            this.checkBoxUse8bitrender.BackColor = System.Drawing.Color.White;
            this.checkBoxUse8bitrender.Location = new System.Drawing.Point(27, 236);
            this.checkBoxUse8bitrender.Name = "checkBoxUse8bitrender";
            this.checkBoxUse8bitrender.Size = new System.Drawing.Size(318, 16);
            this.checkBoxUse8bitrender.TabIndex = 12;
            this.checkBoxUse8bitrender.Text = "使用8位颜色深度（默认关闭，降低图像质量提高性能）";
            this.checkBoxUse8bitrender.UseVisualStyleBackColor = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(363, 377);
            this.Controls.Add(this.checkBoxUse8bitrender);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBoxVibration);
            this.Controls.Add(this.checkBoxDirectInput);
            this.Controls.Add(this.checkBoxUse30hz);
            this.Controls.Add(this.checkBoxWindowedMode);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBoxBackbufferheight);
            this.Controls.Add(this.cbBoxLang);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "《地狱边境》LIMBO v1.0r6配置工具 tooluser";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBox cbBoxLang;
        private Label label1;
        private Button btnSave;
        private Button btnStart;
        private CheckBox checkBoxWindowedMode;
        private CheckBox checkBoxDirectInput;
        private Label label2;
        private Button btnAbout;
        private CheckBox checkBoxUse30hz;
        private ComboBox cbBoxBackbufferheight;
        private CheckBox checkBoxVibration;
        private bool IsSave;
        private CheckBox checkBoxUse8bitrender;
    }
}
