using System;
using System.Windows.Forms;


namespace AlriVex.Controls
{
    public partial class IxdalinBanner : UserControl
    {
        public IxdalinBanner()
        {

            InitializeComponent();

            // Layout is redone on every size change, so the logo keeps following the parent's
            // width as it changes.
            this.SizeChanged += new EventHandler(IxdalinBanner_SizeChanged);
        }

        /// <summary>
        /// Positions the logo and fits the banner text to the width of the parent
        /// </summary>
        void IxdalinBanner_SizeChanged(object sender, EventArgs e)
        {
            // Without a parent there is no width to fit to, so the designed layout is kept.
            if (this.Parent != null)
            {
                // These are the ratios of the designed 6x13 scale units to the current ones. At
                // the designed dimensions both are 1.
                float scaleX = 6f / this.AutoScaleDimensions.Width;
                float scaleY = 13f / this.AutoScaleDimensions.Height;

                //position the logo in the right location
                int logoWidth = pictureBox1.Width;
                int textLeft = label1.Left;              
                // Right-aligns the logo to the parent, with the same margin the text has on the
                // left. At scale 1: 800 - 143 - 15 = 642.
                pictureBox1.Left = (int)(this.Parent.Width * scaleX) - (int)(logoWidth * scaleX) - textLeft;
                // This is the space above the strip docked at the bottom, and the logo is centred
                // in it. Example: 64 - 14 = 50, then (50 - 32) / 2 = 9.
                int chAreaHeight = this.Height - panel1.Height ;
                pictureBox1.Top = (int)((chAreaHeight - pictureBox1.Height) / 2 * scaleY);

                //make the banner fit
                label1.Width = pictureBox1.Left - 20 - label1.Left;
            }

        }
        public void SetBannerText(string s)
        {
            this.label1.Text = s;
        }
    }
}
