namespace CDCE949Project
{
    partial class BitsViewerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitsViewerForm));
            this.BitsTabControl = new System.Windows.Forms.TabControl();
            this.GRTabPage = new System.Windows.Forms.TabPage();
            this.pLL1TabPage = new System.Windows.Forms.TabPage();
            this.pLL2TabPage = new System.Windows.Forms.TabPage();
            this.pLL3TabPage = new System.Windows.Forms.TabPage();
            this.pLL4TabPage = new System.Windows.Forms.TabPage();
            this.BitsTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // BitsTabControl
            // 
            this.BitsTabControl.Controls.Add(this.GRTabPage);
            this.BitsTabControl.Controls.Add(this.pLL1TabPage);
            this.BitsTabControl.Controls.Add(this.pLL2TabPage);
            this.BitsTabControl.Controls.Add(this.pLL3TabPage);
            this.BitsTabControl.Controls.Add(this.pLL4TabPage);
            this.BitsTabControl.Location = new System.Drawing.Point(12, 12);
            this.BitsTabControl.Name = "BitsTabControl";
            this.BitsTabControl.SelectedIndex = 0;
            this.BitsTabControl.Size = new System.Drawing.Size(708, 731);
            this.BitsTabControl.TabIndex = 0;
            // 
            // GRTabPage
            // 
            this.GRTabPage.Location = new System.Drawing.Point(4, 22);
            this.GRTabPage.Name = "GRTabPage";
            this.GRTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GRTabPage.Size = new System.Drawing.Size(700, 705);
            this.GRTabPage.TabIndex = 0;
            this.GRTabPage.Text = "Generic Registers";
            this.GRTabPage.UseVisualStyleBackColor = true;
            // 
            // pLL1TabPage
            // 
            this.pLL1TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL1TabPage.Name = "pLL1TabPage";
            this.pLL1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL1TabPage.Size = new System.Drawing.Size(700, 705);
            this.pLL1TabPage.TabIndex = 1;
            this.pLL1TabPage.Text = "PLL1 Registers";
            this.pLL1TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL2TabPage
            // 
            this.pLL2TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL2TabPage.Name = "pLL2TabPage";
            this.pLL2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL2TabPage.Size = new System.Drawing.Size(700, 705);
            this.pLL2TabPage.TabIndex = 2;
            this.pLL2TabPage.Text = "PLL2 Registers";
            this.pLL2TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL3TabPage
            // 
            this.pLL3TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL3TabPage.Name = "pLL3TabPage";
            this.pLL3TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL3TabPage.Size = new System.Drawing.Size(700, 705);
            this.pLL3TabPage.TabIndex = 3;
            this.pLL3TabPage.Text = "PLL3 Registers";
            this.pLL3TabPage.UseVisualStyleBackColor = true;
            // 
            // pLL4TabPage
            // 
            this.pLL4TabPage.Location = new System.Drawing.Point(4, 22);
            this.pLL4TabPage.Name = "pLL4TabPage";
            this.pLL4TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pLL4TabPage.Size = new System.Drawing.Size(700, 705);
            this.pLL4TabPage.TabIndex = 4;
            this.pLL4TabPage.Text = "PLL4 Registers";
            this.pLL4TabPage.UseVisualStyleBackColor = true;
            // 
            // BitsViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(735, 758);
            this.ClientSize = new System.Drawing.Size(735, 758);
            this.Controls.Add(this.BitsTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BitsViewerForm";
            this.Text = "Bits Viewer";
            this.BitsTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl BitsTabControl;
        private System.Windows.Forms.TabPage GRTabPage;
        public System.Windows.Forms.TabPage pLL1TabPage;
        public System.Windows.Forms.TabPage pLL2TabPage;
        public System.Windows.Forms.TabPage pLL3TabPage;
        public System.Windows.Forms.TabPage pLL4TabPage;
    }
}
