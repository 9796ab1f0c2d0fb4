namespace CDCE949Project
{
    partial class SetupSelectionForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupSelectionForm));
            this.setupSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.devicesListBox = new System.Windows.Forms.ListBox();
            this.setupSelectionLabel = new System.Windows.Forms.Label();
            this.devicesLabel = new System.Windows.Forms.Label();
            this.viewSetupButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.notGenerableLabel = new System.Windows.Forms.Label();
            this.skipSelButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.notGeneratedComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // setupSelectionComboBox
            // 
            this.setupSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setupSelectionComboBox.FormattingEnabled = true;
            this.setupSelectionComboBox.Location = new System.Drawing.Point(118, 7);
            this.setupSelectionComboBox.Name = "setupSelectionComboBox";
            this.setupSelectionComboBox.Size = new System.Drawing.Size(160, 21);
            this.setupSelectionComboBox.TabIndex = 0;
            this.setupSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.setupSelectionComboBox_SelectedIndexChanged);
            // 
            // devicesListBox
            // 
            this.devicesListBox.Location = new System.Drawing.Point(118, 33);
            this.devicesListBox.Name = "devicesListBox";
            this.devicesListBox.Size = new System.Drawing.Size(160, 69);
            this.devicesListBox.TabIndex = 1;
            this.devicesListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.devicesListBox_DrawItem);
            this.devicesListBox.MouseLeave += new System.EventHandler(this.devicesListBox_MouseLeave);
            // 
            // setupSelectionLabel
            // 
            this.setupSelectionLabel.AutoSize = true;
            this.setupSelectionLabel.Location = new System.Drawing.Point(20, 10);
            this.setupSelectionLabel.Name = "setupSelectionLabel";
            this.setupSelectionLabel.Size = new System.Drawing.Size(95, 13);
            this.setupSelectionLabel.TabIndex = 2;
            this.setupSelectionLabel.Text = "Solution Selection:";
            // 
            // devicesLabel
            // 
            this.devicesLabel.AutoSize = true;
            this.devicesLabel.Location = new System.Drawing.Point(24, 33);
            this.devicesLabel.Name = "devicesLabel";
            this.devicesLabel.Size = new System.Drawing.Size(91, 13);
            this.devicesLabel.TabIndex = 3;
            this.devicesLabel.Text = "Device Selection:";
            // 
            // viewSetupButton
            // 
            this.viewSetupButton.Location = new System.Drawing.Point(6, 53);
            this.viewSetupButton.Name = "viewSetupButton";
            this.viewSetupButton.Size = new System.Drawing.Size(106, 23);
            this.viewSetupButton.TabIndex = 4;
            this.viewSetupButton.Text = "View Setup";
            this.viewSetupButton.UseVisualStyleBackColor = true;
            this.viewSetupButton.Click += new System.EventHandler(this.viewSetupButton_Click);
            // 
            // notGenerableLabel
            // 
            this.notGenerableLabel.AutoSize = true;
            this.notGenerableLabel.Location = new System.Drawing.Point(3, 105);
            this.notGenerableLabel.Name = "notGenerableLabel";
            this.notGenerableLabel.Size = new System.Drawing.Size(194, 13);
            this.notGenerableLabel.TabIndex = 5;
            this.notGenerableLabel.Text = "Outputs not possible to generate (MHz):";
            // 
            // skipSelButton
            // 
            this.skipSelButton.Location = new System.Drawing.Point(6, 79);
            this.skipSelButton.Name = "skipSelButton";
            this.skipSelButton.Size = new System.Drawing.Size(52, 23);
            this.skipSelButton.TabIndex = 7;
            this.skipSelButton.Text = "Skip";
            this.skipSelButton.UseVisualStyleBackColor = true;
            this.skipSelButton.Click += new System.EventHandler(this.skipSelButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(60, 79);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(52, 23);
            this.backButton.TabIndex = 8;
            this.backButton.Text = "Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // notGeneratedComboBox
            // 
            this.notGeneratedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.notGeneratedComboBox.FormattingEnabled = true;
            this.notGeneratedComboBox.Location = new System.Drawing.Point(6, 121);
            this.notGeneratedComboBox.Name = "notGeneratedComboBox";
            this.notGeneratedComboBox.Size = new System.Drawing.Size(191, 21);
            this.notGeneratedComboBox.TabIndex = 9;
            // 
            // SetupSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(292, 148);
            this.Controls.Add(this.notGeneratedComboBox);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.skipSelButton);
            this.Controls.Add(this.notGenerableLabel);
            this.Controls.Add(this.viewSetupButton);
            this.Controls.Add(this.devicesLabel);
            this.Controls.Add(this.setupSelectionLabel);
            this.Controls.Add(this.devicesListBox);
            this.Controls.Add(this.setupSelectionComboBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SetupSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Solution Selection";
            this.VisibleChanged += new System.EventHandler(this.SetupSelectionForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.ComboBox setupSelectionComboBox;
        public System.Windows.Forms.ListBox devicesListBox;
        private System.Windows.Forms.Label setupSelectionLabel;
        private System.Windows.Forms.Label devicesLabel;
        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.Label notGenerableLabel;
        public System.Windows.Forms.Button viewSetupButton;
        public System.Windows.Forms.Button skipSelButton;
        private System.Windows.Forms.Button backButton;
        public System.Windows.Forms.ComboBox notGeneratedComboBox;
    }
}
