namespace CDCE949Project
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class OutputButton: PictureBox
    {
        public static uint PD = 0;
        public static uint OPEN = 1;
        public static uint GND = 2;
        public static uint ENABLED = 3;
        public static uint ON = ENABLED;

        public uint status = ENABLED;//per default, 3 is ENABLED.

        public OutputButton(int Number)
        {
            this.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "outputDividerButton" + Number;
            this.Size = new System.Drawing.Size(57, 42);
            this.TabIndex = 0;
            this.TabStop = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if(status == PD){
                status = OPEN;
            }else
                if(status == OPEN){
                    status = GND;
                }else
                    if(status == GND){
                        status = ENABLED;
                    }else
                        if(status == ENABLED){
                            status = PD;
                        }
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (status == PD)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
            }else
            if (status == OPEN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
            }else
            if (status == GND)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
            }else
            if (status == ENABLED)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (status == PD)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
            }else
            if (status == OPEN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
            }
            else
            if (status == GND)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
            }
            else
            if (status == ENABLED)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (status == PD)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputPdPressed;
            }else
            if (status == OPEN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputOpenPressed;
            }else
            if (status == GND)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputGndPressed;
            }else
            if (status == ENABLED)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputEnablePressed;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (status == PD)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
            }else
            if (status == OPEN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
            }else
            if (status == GND)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
            }else
            if (status == ENABLED)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
            }
            base.OnMouseUp(e);
        }

        public void ChangeStatus(uint status)
        {
            this.status = status;
            if (status == PD)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
            }
            else if (status == OPEN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
            }
            else if (status == GND)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
            }
            else if (status == ENABLED)
            {
                this.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
            }
        }

        private void InitializeComponent()
        {
        }
    }
}
