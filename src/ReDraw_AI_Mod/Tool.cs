/*
 * A window that shows one given image, scaled to fit while keeping its proportions, in an 800 by
 * 800 client area centred on its parent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace Mod_ReDrawByAI
{
    /// <summary>
    /// 查看图片
    /// </summary>
    public class Tool : Form
    {
        private IContainer components;
        private PictureBox pb_Image;

        public Tool(Image img)
        {
            // Must come first, since pb_Image stays null until InitializeComponent creates it.
            InitializeComponent();
            pb_Image.Image = img;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pb_Image = new PictureBox();
            ((ISupportInitialize)this.pb_Image).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.Dock = DockStyle.Fill;
            this.pb_Image.Name = "pb_Image";
            this.pb_Image.SizeMode = PictureBoxSizeMode.Zoom;
            this.pb_Image.TabStop = false;
            // 
            // Tool
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 800);
            this.Controls.Add(this.pb_Image);
            this.Name = "Tool";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查看";
            ((ISupportInitialize)this.pb_Image).EndInit();
            this.ResumeLayout(false);
        }
    }
}
