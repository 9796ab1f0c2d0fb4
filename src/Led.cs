namespace CDCE949Project
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One bit cell of the bit viewer (fits its 69x42 grid): the bit's name in a box coloured
    /// for its bit field, and below it the bit's value, "1" on green or "0" on grey.
    /// </summary>
    public class Led: UserControl
    {
        public TextBox textBox = new TextBox();
        private Label valueLabel = new Label();

        public Led(int red, int green, int blue, string bitName)
        {
            this.Size = new System.Drawing.Size(66, 40);
            this.textBox.Text = bitName;
            this.textBox.BackColor = Color.FromArgb(red, green, blue);
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.textBox.TextAlign = HorizontalAlignment.Center;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Size = new System.Drawing.Size(66, 18);
            this.textBox.TabStop = false;
            this.valueLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.valueLabel.Location = new System.Drawing.Point(17, 21);
            this.valueLabel.Size = new System.Drawing.Size(32, 17);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.valueLabel);
            ChangeStatus(false);
        }

        public void ChangeStatus(bool status)
        {
            if (status)
            {
                this.valueLabel.Text = "1";
                this.valueLabel.BackColor = Color.LimeGreen;
            }
            else
            {
                this.valueLabel.Text = "0";
                this.valueLabel.BackColor = Color.Silver;
            }
        }
    }
}
