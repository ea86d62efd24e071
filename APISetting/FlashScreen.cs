using System;
using System.Drawing;
using System.Windows.Forms;

namespace APISetting
{
    /// <summary>
    /// Splash screen with a progress bar. Its running timer moves the bar on and closes the splash
    /// once the bar is full; fillGrid moves it by the rows it lists.
    /// </summary>
    public class FlashScreen : Form
    {
        public ProgressBar pb;
        private Timer timer1;

        public FlashScreen()
        {
            pb = new ProgressBar();
            pb.Dock = DockStyle.Bottom;
            timer1 = new Timer();
            timer1.Interval = 30;
            timer1.Tick += new EventHandler(timer1_Tick);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(300, 60);
            Controls.Add(pb);
            timer1.Start();
        }

        public void timer1_Tick(object sender, EventArgs e)
        {
            pb.Increment(1);
            if (pb.Value >= pb.Maximum)
            {
                timer1.Stop();
                Close();
            }
        }
    }
}
