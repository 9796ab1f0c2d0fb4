namespace CDCE949Project
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A picture box used as a mux switch. The status picks one image set: unpressed at rest,
    /// scrolled while hovered, and pressed while the mouse is held down.
    /// </summary>
    public class MuxButton: PictureBox
    {
        public static uint DOWN = 0;
        public static uint UP = 1;
        public static uint MIDDLE = 2;

        /// <summary>
        /// UP matches the AUXMuxUpUnpressed image the constructor sets.
        /// </summary>
        public uint status = UP;//per default, 1 is UP.
        // 2 positions (DOWN, UP); 3 where the mux also has a MIDDLE position.
        public int muxOptions = 2;

        public MuxButton(int Number)
        {
            this.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "muxButton" + Number;
            this.Size = new System.Drawing.Size(48, 54);
            this.TabIndex = 0;
            this.TabStop = false;
        }

        // The status is the mux combo index, so a click steps through the combo order:
        // DOWN, UP and, with three options, MIDDLE.
        protected override void OnClick(EventArgs e)
        {
            // With two options UP goes back to DOWN. Any status other than DOWN or UP also falls
            // to DOWN.
            if(status == DOWN){
                status = UP;
            }else
                if(status == UP && muxOptions == 3){
                    status = MIDDLE;
                }else{
                    status = DOWN;
                }
            // Status changes before base.OnClick, so Click subscribers read the new position.
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // A status outside DOWN, UP and MIDDLE leaves the image as it is.
            if (status == DOWN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownScrolled;
            }else
            if (status == UP)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpScrolled;
            }else
            if (status == MIDDLE)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxMiddleScrolled;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Restores the resting image for the current position.
            ChangeStatus(status);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (status == DOWN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownPressed;
            }else
            if (status == UP)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpPressed;
            }else
            if (status == MIDDLE)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxMiddlePressed;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // WinForms raises Click before MouseUp, so this draws the unpressed image of the
            // position the click just moved to.
            ChangeStatus(status);
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Sets the position from outside without cycling or raising Click. An unknown value is
        /// stored, but the image stays as it was.
        /// </summary>
        public void ChangeStatus(uint status)
        {
            this.status = status;
            if (status == DOWN)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
            }
            else if (status == UP)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
            }
            else if (status == MIDDLE)
            {
                this.Image = global::CDCE949Project.Properties.Resources.AUXMuxMiddleUnpressed;
            }
        }
    }
}
