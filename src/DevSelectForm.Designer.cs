namespace CDCE949Project
{
    partial class DevSelectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevSelectForm));
            this.DevSelectLabel = new System.Windows.Forms.Label();
            this.DevSelectPictureBox = new System.Windows.Forms.PictureBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.refreshButton = new System.Windows.Forms.Button();
            this.DevSelectComboBox = new System.Windows.Forms.ComboBox();
            this.DevSelectButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DevSelectPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // DevSelectLabel
            // 
            this.DevSelectLabel.AutoSize = true;
            this.DevSelectLabel.Location = new System.Drawing.Point(12, 9);
            this.DevSelectLabel.Name = "DevSelectLabel";
            this.DevSelectLabel.Size = new System.Drawing.Size(77, 13);
            this.DevSelectLabel.TabIndex = 2;
            this.DevSelectLabel.Text = "Select Device:";
            // 
            // DevSelectPictureBox
            // 
            this.DevSelectPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DevSelectPictureBox.Image = global::CDCE949Project.Properties.Resources.BlueOff64;
            this.DevSelectPictureBox.Location = new System.Drawing.Point(208, 14);
            this.DevSelectPictureBox.Name = "DevSelectPictureBox";
            this.DevSelectPictureBox.Size = new System.Drawing.Size(64, 64);
            this.DevSelectPictureBox.TabIndex = 3;
            this.DevSelectPictureBox.TabStop = false;
            // 
            // NoteLabel
            // 
            this.NoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoteLabel.Location = new System.Drawing.Point(17, 88);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(178, 31);
            this.NoteLabel.TabIndex = 4;
            this.NoteLabel.Text = "Note: If the light is on you are comunicating with the device";
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(107, 52);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(86, 26);
            this.refreshButton.TabIndex = 5;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // DevSelectComboBox
            // 
            this.DevSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DevSelectComboBox.FormattingEnabled = true;
            this.DevSelectComboBox.Location = new System.Drawing.Point(15, 26);
            this.DevSelectComboBox.Name = "DevSelectComboBox";
            this.DevSelectComboBox.Size = new System.Drawing.Size(178, 21);
            this.DevSelectComboBox.TabIndex = 6;
            this.DevSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.DevSelectComboBox_SelectedIndexChanged);
            // 
            // DevSelectButton
            // 
            this.DevSelectButton.Location = new System.Drawing.Point(15, 52);
            this.DevSelectButton.Name = "DevSelectButton";
            this.DevSelectButton.Size = new System.Drawing.Size(86, 26);
            this.DevSelectButton.TabIndex = 7;
            this.DevSelectButton.Text = "OK";
            this.DevSelectButton.UseVisualStyleBackColor = true;
            this.DevSelectButton.Click += new System.EventHandler(this.DevSelectButton_Click);
            // 
            // DevSelectForm
            // 
            this.ClientSize = new System.Drawing.Size(287, 134);
            this.Controls.Add(this.DevSelectButton);
            this.Controls.Add(this.DevSelectComboBox);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.NoteLabel);
            this.Controls.Add(this.DevSelectPictureBox);
            this.Controls.Add(this.DevSelectLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DevSelectForm";
            this.Text = "Clock Pro";
            ((System.ComponentModel.ISupportInitialize)(this.DevSelectPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label DevSelectLabel;
        public System.Windows.Forms.ComboBox DevSelectComboBox;
        public System.Windows.Forms.Button DevSelectButton;
        private System.Windows.Forms.PictureBox DevSelectPictureBox;
        private System.Windows.Forms.Label NoteLabel;
        private System.Windows.Forms.Button refreshButton;

    }
}
