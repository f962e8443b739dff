/*
 * A settings dialog that shares its state with FormMain through static fields. On load it copies
 * the save folder, account ID, password and start page from those fields into its controls. The
 * save folder can only be changed through the folder browser, because its text box is read-only.
 * OK writes the values back, and its DialogResult closes the dialog when it is shown modally.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace iTube
{
    public class FormConfig : Form
    {
        public FormConfig()
        {
            InitializeComponent();
        }

        #region "フィールド"
        private System.ComponentModel.IContainer components;
        private Label label1;
        private RadioButton radioButtonNico;
        private Label label3;
        private Label label2;
        private RadioButton radioButtonYouTube;
        private GroupBox groupBoxHomePAge;
        private Button buttonCancel;
        private Button buttonSaveDir;
        private TextBox textBoxSaveDir;
        private TextBox textBoxPassword;
        private Button buttonOK;
        private TextBox textBoxMail;
        private FolderBrowserDialog folderBrowserDialog1;
        #endregion

        #region "Windowsフォームデザイナにより生成されたコード"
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
            this.label1 = new Label();
            this.radioButtonNico = new RadioButton();
            this.label3 = new Label();
            this.label2 = new Label();
            this.radioButtonYouTube = new RadioButton();
            this.groupBoxHomePAge = new GroupBox();
            this.buttonCancel = new Button();
            this.buttonSaveDir = new Button();
            this.textBoxSaveDir = new TextBox();
            this.textBoxPassword = new TextBox();
            this.buttonOK = new Button();
            this.textBoxMail = new TextBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.groupBoxHomePAge.SuspendLayout();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(190, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "ニコニコ動画ユーザーID（メールアドレス）";
            //
            // radioButtonNico
            //
            this.radioButtonNico.AutoSize = true;
            this.radioButtonNico.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.radioButtonNico.Location = new Point(16, 66);
            this.radioButtonNico.Name = "radioButtonNico";
            this.radioButtonNico.Size = new Size(303, 19);
            this.radioButtonNico.TabIndex = 2;
            this.radioButtonNico.TabStop = true;
            this.radioButtonNico.Text = "ニコニコ動画（http://www.nicovideo.jp/）";
            this.radioButtonNico.UseVisualStyleBackColor = true;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 135);
            this.label3.Name = "label3";
            this.label3.Size = new Size(165, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "iTunesインポートファイルの保存先";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 74);
            this.label2.Name = "label2";
            this.label2.Size = new Size(110, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "ニコニコ動画パスワード";
            //
            // radioButtonYouTube
            //
            this.radioButtonYouTube.AutoSize = true;
            this.radioButtonYouTube.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.radioButtonYouTube.Location = new Point(16, 31);
            this.radioButtonYouTube.Name = "radioButtonYouTube";
            this.radioButtonYouTube.Size = new Size(296, 19);
            this.radioButtonYouTube.TabIndex = 0;
            this.radioButtonYouTube.TabStop = true;
            this.radioButtonYouTube.Text = "YouTube（http://www.youtube.com/）";
            this.radioButtonYouTube.UseVisualStyleBackColor = true;
            //
            // groupBoxHomePAge
            //
            this.groupBoxHomePAge.Controls.Add(this.radioButtonNico);
            this.groupBoxHomePAge.Controls.Add(this.radioButtonYouTube);
            this.groupBoxHomePAge.Location = new Point(20, 196);
            this.groupBoxHomePAge.Name = "groupBoxHomePAge";
            this.groupBoxHomePAge.Size = new Size(392, 108);
            this.groupBoxHomePAge.TabIndex = 19;
            this.groupBoxHomePAge.TabStop = false;
            this.groupBoxHomePAge.Text = "起動時に開くページ";
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(351, 325);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // buttonSaveDir
            //
            this.buttonSaveDir.Location = new Point(418, 152);
            this.buttonSaveDir.Name = "buttonSaveDir";
            this.buttonSaveDir.Size = new Size(23, 23);
            this.buttonSaveDir.TabIndex = 14;
            this.buttonSaveDir.Text = "...";
            this.buttonSaveDir.UseVisualStyleBackColor = true;
            this.buttonSaveDir.Click += new EventHandler(this.buttonSaveDir_Click);
            //
            // textBoxSaveDir
            //
            this.textBoxSaveDir.BackColor = SystemColors.Window;
            this.textBoxSaveDir.Location = new Point(20, 154);
            this.textBoxSaveDir.Name = "textBoxSaveDir";
            this.textBoxSaveDir.ReadOnly = true;
            this.textBoxSaveDir.Size = new Size(392, 19);
            this.textBoxSaveDir.TabIndex = 13;
            //
            // textBoxPassword
            //
            this.textBoxPassword.Location = new Point(20, 95);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '●';
            this.textBoxPassword.Size = new Size(392, 19);
            this.textBoxPassword.TabIndex = 12;
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(234, 325);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            //
            // textBoxMail
            //
            this.textBoxMail.Location = new Point(20, 34);
            this.textBoxMail.Name = "textBoxMail";
            this.textBoxMail.Size = new Size(392, 19);
            this.textBoxMail.TabIndex = 10;
            //
            // FormConfig
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(459, 366);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBoxHomePAge);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSaveDir);
            this.Controls.Add(this.textBoxSaveDir);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxMail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new EventHandler(this.FormConfig_Load);
            this.groupBoxHomePAge.ResumeLayout(false);
            this.groupBoxHomePAge.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void buttonSaveDir_Click(object sender, EventArgs e)
        {
            // Seeds the browser with the current folder so it opens there. On cancel, SelectedPath
            // keeps this value, so it still matches the text box.
            folderBrowserDialog1.SelectedPath = textBoxSaveDir.Text;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Appends a trailing separator so the stored folder always ends with one, e.g.
            // C:\Music becomes C:\Music\.
            if(!folderBrowserDialog1.SelectedPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())){ folderBrowserDialog1.SelectedPath += System.IO.Path.DirectorySeparatorChar; }

            textBoxSaveDir.Text = folderBrowserDialog1.SelectedPath;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Takes the folder from the dialog rather than the text box. Load and the browse
            // handler always set both to the same value.
            FormMain.itunes_path = folderBrowserDialog1.SelectedPath;
            FormMain.n_id = textBoxMail.Text;
            FormMain.n_pw = textBoxPassword.Text;
            // Writes the same codes that Load switches on: "2" for the first button and "0" for
            // the second.
            if (radioButtonNico.Checked == true) { FormMain.homepage = "2"; }
            else if (radioButtonYouTube.Checked == true) { FormMain.homepage = "0"; }
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            // Sets a fixed border at load time so the dialog cannot be resized.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            textBoxSaveDir.Text = FormMain.itunes_path;
            folderBrowserDialog1.SelectedPath = FormMain.itunes_path;
            textBoxMail.Text = FormMain.n_id;
            textBoxPassword.Text = FormMain.n_pw;
            ShowIcon = false;
            // homepage must hold an integer string, or int.Parse throws. A stored "1" checks
            // neither button, and OK then keeps it.
            switch (int.Parse(FormMain.homepage))
            {
                case 0:
                    radioButtonYouTube.Checked = true; break;
                 case 2:
                    radioButtonNico.Checked = true; break;
                case 1:
                    break;
                // Any other integer, e.g. 5, selects the second button, the same as case 0.
                default :
                    radioButtonYouTube.Checked = true; break;
            }
        }
        private void Check_volume_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void VolumeBar_ValueChanged(object sender, EventArgs e)
        {
        }
    }
}
