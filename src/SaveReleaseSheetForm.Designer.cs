namespace CDCE949Project
{
    partial class SaveReleaseSheetForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveReleaseSheetForm));
            this.companyNameTextBox = new System.Windows.Forms.TextBox();
            this.companyNameLabel = new System.Windows.Forms.Label();
            this.masterDeviceComboBox = new System.Windows.Forms.ComboBox();
            this.eEPROMLockCheckBox = new System.Windows.Forms.CheckBox();
            this.contactPersonTextBox = new System.Windows.Forms.TextBox();
            this.contactPersonLabel = new System.Windows.Forms.Label();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.eMailTextBox = new System.Windows.Forms.TextBox();
            this.eMailLabel = new System.Windows.Forms.Label();
            this.streetNumberTextBox = new System.Windows.Forms.TextBox();
            this.streetNumberLabel = new System.Windows.Forms.Label();
            this.zipCodeTextBox = new System.Windows.Forms.TextBox();
            this.zipCodeLabel = new System.Windows.Forms.Label();
            this.stateTextBox = new System.Windows.Forms.TextBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.countryTextBox = new System.Windows.Forms.TextBox();
            this.cityLabel = new System.Windows.Forms.Label();
            this.countryLabel = new System.Windows.Forms.Label();
            this.faxTextBox = new System.Windows.Forms.TextBox();
            this.faxLabel = new System.Windows.Forms.Label();
            this.projectNameTextBox = new System.Windows.Forms.TextBox();
            this.projectNameLabel = new System.Windows.Forms.Label();
            this.masterDeviceLabel = new System.Windows.Forms.Label();
            this.timeTextBox = new System.Windows.Forms.TextBox();
            this.timeLabel = new System.Windows.Forms.Label();
            this.dateTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.sMBusInterfaceTextBox = new System.Windows.Forms.TextBox();
            this.sMBusInterfaceLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.dataListBox = new System.Windows.Forms.ListBox();
            this.dataLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // companyNameTextBox
            // 
            this.companyNameTextBox.Location = new System.Drawing.Point(108, 21);
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.Size = new System.Drawing.Size(333, 20);
            this.companyNameTextBox.TabIndex = 0;
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.AutoSize = true;
            this.companyNameLabel.Location = new System.Drawing.Point(15, 24);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new System.Drawing.Size(85, 13);
            this.companyNameLabel.TabIndex = 1;
            this.companyNameLabel.Text = "Company Name:";
            // 
            // masterDeviceComboBox
            // 
            this.masterDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.masterDeviceComboBox.FormattingEnabled = true;
            this.masterDeviceComboBox.Location = new System.Drawing.Point(108, 247);
            this.masterDeviceComboBox.Name = "masterDeviceComboBox";
            this.masterDeviceComboBox.Size = new System.Drawing.Size(135, 21);
            this.masterDeviceComboBox.TabIndex = 11;
            // 
            // eEPROMLockCheckBox
            // 
            this.eEPROMLockCheckBox.AutoSize = true;
            this.eEPROMLockCheckBox.Enabled = false;
            this.eEPROMLockCheckBox.Location = new System.Drawing.Point(342, 251);
            this.eEPROMLockCheckBox.Name = "eEPROMLockCheckBox";
            this.eEPROMLockCheckBox.Size = new System.Drawing.Size(99, 17);
            this.eEPROMLockCheckBox.TabIndex = 12;
            this.eEPROMLockCheckBox.Text = "EEPROM Lock";
            this.eEPROMLockCheckBox.UseVisualStyleBackColor = true;
            // 
            // contactPersonTextBox
            // 
            this.contactPersonTextBox.Location = new System.Drawing.Point(108, 47);
            this.contactPersonTextBox.Name = "contactPersonTextBox";
            this.contactPersonTextBox.Size = new System.Drawing.Size(333, 20);
            this.contactPersonTextBox.TabIndex = 1;
            // 
            // contactPersonLabel
            // 
            this.contactPersonLabel.AutoSize = true;
            this.contactPersonLabel.Location = new System.Drawing.Point(17, 50);
            this.contactPersonLabel.Name = "contactPersonLabel";
            this.contactPersonLabel.Size = new System.Drawing.Size(83, 13);
            this.contactPersonLabel.TabIndex = 1;
            this.contactPersonLabel.Text = "Contact Person:";
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Location = new System.Drawing.Point(108, 73);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(135, 20);
            this.phoneTextBox.TabIndex = 2;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(59, 76);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(41, 13);
            this.phoneLabel.TabIndex = 1;
            this.phoneLabel.Text = "Phone:";
            // 
            // eMailTextBox
            // 
            this.eMailTextBox.Location = new System.Drawing.Point(108, 99);
            this.eMailTextBox.Name = "eMailTextBox";
            this.eMailTextBox.Size = new System.Drawing.Size(333, 20);
            this.eMailTextBox.TabIndex = 4;
            // 
            // eMailLabel
            // 
            this.eMailLabel.AutoSize = true;
            this.eMailLabel.Location = new System.Drawing.Point(63, 102);
            this.eMailLabel.Name = "eMailLabel";
            this.eMailLabel.Size = new System.Drawing.Size(37, 13);
            this.eMailLabel.TabIndex = 1;
            this.eMailLabel.Text = "e-mail:";
            // 
            // streetNumberTextBox
            // 
            this.streetNumberTextBox.Location = new System.Drawing.Point(108, 125);
            this.streetNumberTextBox.Name = "streetNumberTextBox";
            this.streetNumberTextBox.Size = new System.Drawing.Size(333, 20);
            this.streetNumberTextBox.TabIndex = 5;
            // 
            // streetNumberLabel
            // 
            this.streetNumberLabel.AutoSize = true;
            this.streetNumberLabel.Location = new System.Drawing.Point(16, 128);
            this.streetNumberLabel.Name = "streetNumberLabel";
            this.streetNumberLabel.Size = new System.Drawing.Size(84, 13);
            this.streetNumberLabel.TabIndex = 1;
            this.streetNumberLabel.Text = "Street - Number:";
            // 
            // zipCodeTextBox
            // 
            this.zipCodeTextBox.Location = new System.Drawing.Point(108, 151);
            this.zipCodeTextBox.Name = "zipCodeTextBox";
            this.zipCodeTextBox.Size = new System.Drawing.Size(135, 20);
            this.zipCodeTextBox.TabIndex = 6;
            // 
            // zipCodeLabel
            // 
            this.zipCodeLabel.AutoSize = true;
            this.zipCodeLabel.Location = new System.Drawing.Point(47, 154);
            this.zipCodeLabel.Name = "zipCodeLabel";
            this.zipCodeLabel.Size = new System.Drawing.Size(53, 13);
            this.zipCodeLabel.TabIndex = 1;
            this.zipCodeLabel.Text = "Zip Code:";
            // 
            // stateTextBox
            // 
            this.stateTextBox.Location = new System.Drawing.Point(108, 180);
            this.stateTextBox.Name = "stateTextBox";
            this.stateTextBox.Size = new System.Drawing.Size(135, 20);
            this.stateTextBox.TabIndex = 8;
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Location = new System.Drawing.Point(65, 183);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(35, 13);
            this.stateLabel.TabIndex = 1;
            this.stateLabel.Text = "State:";
            // 
            // cityTextBox
            // 
            this.cityTextBox.Location = new System.Drawing.Point(306, 151);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new System.Drawing.Size(135, 20);
            this.cityTextBox.TabIndex = 7;
            // 
            // countryTextBox
            // 
            this.countryTextBox.Location = new System.Drawing.Point(306, 177);
            this.countryTextBox.Name = "countryTextBox";
            this.countryTextBox.Size = new System.Drawing.Size(135, 20);
            this.countryTextBox.TabIndex = 9;
            // 
            // cityLabel
            // 
            this.cityLabel.AutoSize = true;
            this.cityLabel.Location = new System.Drawing.Point(273, 154);
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Size = new System.Drawing.Size(27, 13);
            this.cityLabel.TabIndex = 1;
            this.cityLabel.Text = "City:";
            // 
            // countryLabel
            // 
            this.countryLabel.AutoSize = true;
            this.countryLabel.Location = new System.Drawing.Point(254, 180);
            this.countryLabel.Name = "countryLabel";
            this.countryLabel.Size = new System.Drawing.Size(46, 13);
            this.countryLabel.TabIndex = 1;
            this.countryLabel.Text = "Country:";
            // 
            // faxTextBox
            // 
            this.faxTextBox.Location = new System.Drawing.Point(306, 73);
            this.faxTextBox.Name = "faxTextBox";
            this.faxTextBox.Size = new System.Drawing.Size(135, 20);
            this.faxTextBox.TabIndex = 3;
            // 
            // faxLabel
            // 
            this.faxLabel.AutoSize = true;
            this.faxLabel.Location = new System.Drawing.Point(273, 76);
            this.faxLabel.Name = "faxLabel";
            this.faxLabel.Size = new System.Drawing.Size(27, 13);
            this.faxLabel.TabIndex = 1;
            this.faxLabel.Text = "Fax:";
            // 
            // projectNameTextBox
            // 
            this.projectNameTextBox.Location = new System.Drawing.Point(108, 221);
            this.projectNameTextBox.Name = "projectNameTextBox";
            this.projectNameTextBox.Size = new System.Drawing.Size(333, 20);
            this.projectNameTextBox.TabIndex = 10;
            // 
            // projectNameLabel
            // 
            this.projectNameLabel.AutoSize = true;
            this.projectNameLabel.Location = new System.Drawing.Point(26, 224);
            this.projectNameLabel.Name = "projectNameLabel";
            this.projectNameLabel.Size = new System.Drawing.Size(74, 13);
            this.projectNameLabel.TabIndex = 1;
            this.projectNameLabel.Text = "Project Name:";
            // 
            // masterDeviceLabel
            // 
            this.masterDeviceLabel.AutoSize = true;
            this.masterDeviceLabel.Location = new System.Drawing.Point(21, 250);
            this.masterDeviceLabel.Name = "masterDeviceLabel";
            this.masterDeviceLabel.Size = new System.Drawing.Size(79, 13);
            this.masterDeviceLabel.TabIndex = 1;
            this.masterDeviceLabel.Text = "Master Device:";
            // 
            // timeTextBox
            // 
            this.timeTextBox.Enabled = false;
            this.timeTextBox.Location = new System.Drawing.Point(362, 291);
            this.timeTextBox.Name = "timeTextBox";
            this.timeTextBox.Size = new System.Drawing.Size(79, 20);
            this.timeTextBox.TabIndex = 15;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(323, 294);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(33, 13);
            this.timeLabel.TabIndex = 1;
            this.timeLabel.Text = "Time:";
            // 
            // dateTextBox
            // 
            this.dateTextBox.Enabled = false;
            this.dateTextBox.Location = new System.Drawing.Point(234, 291);
            this.dateTextBox.Name = "dateTextBox";
            this.dateTextBox.Size = new System.Drawing.Size(79, 20);
            this.dateTextBox.TabIndex = 14;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(195, 294);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(33, 13);
            this.dateLabel.TabIndex = 1;
            this.dateLabel.Text = "Date:";
            // 
            // sMBusInterfaceTextBox
            // 
            this.sMBusInterfaceTextBox.Enabled = false;
            this.sMBusInterfaceTextBox.Location = new System.Drawing.Point(106, 291);
            this.sMBusInterfaceTextBox.Name = "sMBusInterfaceTextBox";
            this.sMBusInterfaceTextBox.Size = new System.Drawing.Size(79, 20);
            this.sMBusInterfaceTextBox.TabIndex = 13;
            // 
            // sMBusInterfaceLabel
            // 
            this.sMBusInterfaceLabel.AutoSize = true;
            this.sMBusInterfaceLabel.Location = new System.Drawing.Point(11, 294);
            this.sMBusInterfaceLabel.Name = "sMBusInterfaceLabel";
            this.sMBusInterfaceLabel.Size = new System.Drawing.Size(89, 13);
            this.sMBusInterfaceLabel.TabIndex = 1;
            this.sMBusInterfaceLabel.Text = "SMBus Interface:";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(168, 338);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 17;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(306, 338);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 18;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // dataListBox
            // 
            this.dataListBox.FormattingEnabled = true;
            this.dataListBox.Location = new System.Drawing.Point(463, 47);
            this.dataListBox.Name = "dataListBox";
            this.dataListBox.Size = new System.Drawing.Size(274, 316);
            this.dataListBox.TabIndex = 16;
            // 
            // dataLabel
            // 
            this.dataLabel.AutoSize = true;
            this.dataLabel.Location = new System.Drawing.Point(460, 24);
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Size = new System.Drawing.Size(33, 13);
            this.dataLabel.TabIndex = 1;
            this.dataLabel.Text = "Data:";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SaveReleaseSheetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 386);
            this.Controls.Add(this.dataListBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.eEPROMLockCheckBox);
            this.Controls.Add(this.masterDeviceComboBox);
            this.Controls.Add(this.countryLabel);
            this.Controls.Add(this.masterDeviceLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.sMBusInterfaceLabel);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.zipCodeLabel);
            this.Controls.Add(this.projectNameLabel);
            this.Controls.Add(this.streetNumberLabel);
            this.Controls.Add(this.eMailLabel);
            this.Controls.Add(this.faxLabel);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.contactPersonLabel);
            this.Controls.Add(this.dataLabel);
            this.Controls.Add(this.companyNameLabel);
            this.Controls.Add(this.countryTextBox);
            this.Controls.Add(this.dateTextBox);
            this.Controls.Add(this.timeTextBox);
            this.Controls.Add(this.sMBusInterfaceTextBox);
            this.Controls.Add(this.stateTextBox);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.zipCodeTextBox);
            this.Controls.Add(this.projectNameTextBox);
            this.Controls.Add(this.streetNumberTextBox);
            this.Controls.Add(this.eMailTextBox);
            this.Controls.Add(this.faxTextBox);
            this.Controls.Add(this.phoneTextBox);
            this.Controls.Add(this.contactPersonTextBox);
            this.Controls.Add(this.companyNameTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SaveReleaseSheetForm";
            this.Text = "Release Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

       
    }
}
