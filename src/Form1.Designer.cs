namespace lab_1
{
    partial class Form1
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbox_plaintext;
        private System.Windows.Forms.ComboBox cbox_ciphertype;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbox_key;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_crypt;
        private System.Windows.Forms.Button btn_decrypt;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.TextBox tbox_result;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_save;
        private System.Windows.Forms.ToolStripMenuItem menu_load;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tbox_plaintext = new System.Windows.Forms.TextBox();
            this.cbox_ciphertype = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbox_key = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_crypt = new System.Windows.Forms.Button();
            this.btn_decrypt = new System.Windows.Forms.Button();
            this.btn_clear = new System.Windows.Forms.Button();
            this.tbox_result = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_save = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_load = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Тип шифра";
            // 
            // tbox_plaintext
            // 
            this.tbox_plaintext.Location = new System.Drawing.Point(14, 157);
            this.tbox_plaintext.Margin = new System.Windows.Forms.Padding(5);
            this.tbox_plaintext.MaxLength = 0;
            this.tbox_plaintext.Multiline = true;
            this.tbox_plaintext.Name = "tbox_plaintext";
            this.tbox_plaintext.Size = new System.Drawing.Size(335, 81);
            this.tbox_plaintext.TabIndex = 1;
            // 
            // cbox_ciphertype
            // 
            this.cbox_ciphertype.DisplayMember = "1";
            this.cbox_ciphertype.FormattingEnabled = true;
            this.cbox_ciphertype.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbox_ciphertype.Items.AddRange(new object[] {
            "Плейфер",
            "Вижинер, прогрессивный ключ"});
            this.cbox_ciphertype.Location = new System.Drawing.Point(14, 72);
            this.cbox_ciphertype.Margin = new System.Windows.Forms.Padding(5);
            this.cbox_ciphertype.Name = "cbox_ciphertype";
            this.cbox_ciphertype.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbox_ciphertype.Size = new System.Drawing.Size(300, 34);
            this.cbox_ciphertype.TabIndex = 2;
            this.cbox_ciphertype.SelectedIndexChanged += new System.EventHandler(this.cbox_ciphertype_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 126);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(165, 26);
            this.label2.TabIndex = 3;
            this.label2.Text = "Исходный текст";
            // 
            // tbox_key
            // 
            this.tbox_key.Enabled = false;
            this.tbox_key.Location = new System.Drawing.Point(386, 157);
            this.tbox_key.MaxLength = 0;
            this.tbox_key.Name = "tbox_key";
            this.tbox_key.Size = new System.Drawing.Size(178, 34);
            this.tbox_key.TabIndex = 4;
            this.tbox_key.TextChanged += new System.EventHandler(this.tbox_key_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(381, 126);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 26);
            this.label3.TabIndex = 5;
            this.label3.Text = "Ключ";
            // 
            // btn_crypt
            // 
            this.btn_crypt.Enabled = false;
            this.btn_crypt.Location = new System.Drawing.Point(14, 375);
            this.btn_crypt.Name = "btn_crypt";
            this.btn_crypt.Size = new System.Drawing.Size(151, 32);
            this.btn_crypt.TabIndex = 6;
            this.btn_crypt.Text = "зашифровать";
            this.btn_crypt.UseVisualStyleBackColor = true;

            // 
            // btn_decrypt
            // 
            this.btn_decrypt.Enabled = false;
            this.btn_decrypt.Location = new System.Drawing.Point(211, 375);
            this.btn_decrypt.Name = "btn_decrypt";
            this.btn_decrypt.Size = new System.Drawing.Size(178, 32);
            this.btn_decrypt.TabIndex = 7;
            this.btn_decrypt.Text = "дешифрировать";
            this.btn_decrypt.UseVisualStyleBackColor = true;
         
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(429, 375);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(124, 32);
            this.btn_clear.TabIndex = 8;
            this.btn_clear.Text = "Очистить";
            this.btn_clear.UseVisualStyleBackColor = true;
        
            // 
            // tbox_result
            // 
            this.tbox_result.Location = new System.Drawing.Point(14, 264);
            this.tbox_result.MaxLength = 0;
            this.tbox_result.Multiline = true;
            this.tbox_result.Name = "tbox_result";
            this.tbox_result.Size = new System.Drawing.Size(335, 96);
            this.tbox_result.TabIndex = 9;
            this.tbox_result.TextChanged += new System.EventHandler(this.tbox_cryptotext_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 235);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(234, 26);
            this.label4.TabIndex = 10;
            this.label4.Text = "Результирующий текст";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_save,
            this.menu_load});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(741, 28);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menu_save
            // 
            this.menu_save.Name = "menu_save";
            this.menu_save.Size = new System.Drawing.Size(97, 24);
            this.menu_save.Text = "Сохранить";
            // 
            // menu_load
            // 
            this.menu_load.Name = "menu_load";
            this.menu_load.Size = new System.Drawing.Size(91, 24);
            this.menu_load.Text = "Загрузить";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(638, 238);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 449);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbox_result);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.btn_decrypt);
            this.Controls.Add(this.btn_crypt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbox_key);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbox_ciphertype);
            this.Controls.Add(this.tbox_plaintext);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Times New Roman", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
