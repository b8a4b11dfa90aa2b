using System;
using System.Drawing;
using System.Windows.Forms;

namespace solmeren.Main
{
    /// <summary>
    /// Panel holding the front and the back cover. Flip() swaps Front and Back at once; timer1
    /// then animates the turn: the old front narrows to nothing, the new front widens back to
    /// the old bounds. DoShading darkens the turning cover.
    /// </summary>
    public class FlipPanel : Panel
    {
        public Timer timer1 = new Timer();
        private Control front;
        private Control back;
        private bool doShading;
        private Rectangle bounds;
        private int step;
        private const int Steps = 10;

        public FlipPanel()
        {
            this.DoubleBuffered = true;
            this.timer1.Tick += new EventHandler(timer1_Tick);
        }

        public Control Front
        {
            get { return front; }
            set { front = value; }
        }

        public Control Back
        {
            get { return back; }
            set { back = value; }
        }

        public bool DoShading
        {
            get { return doShading; }
            set { doShading = value; }
        }

        public int TimerInterval
        {
            get { return timer1.Interval; }
            set { timer1.Interval = value; }
        }

        public void Flip()
        {
            if (front == null || back == null)
                return;
            // An unfinished turn is completed first so that the bounds stay right.
            if (step != 0)
                FinishFlip();
            Control c = front;
            front = back;
            back = c;
            bounds = back.Bounds;
            step = 0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            step++;
            if (step >= 2 * Steps)
            {
                FinishFlip();
                return;
            }
            // first half: the old front (now Back) narrows; second half: the new front widens
            Control c = step < Steps ? back : front;
            int k = step < Steps ? Steps - step : step - Steps;
            int w = Math.Max(1, bounds.Width * k / Steps);
            back.Visible = step < Steps;
            front.Visible = step >= Steps;
            c.SetBounds(bounds.X + (bounds.Width - w) / 2, bounds.Y, w, bounds.Height);
            if (doShading)
                c.BackColor = step < Steps ? Color.FromArgb(255 - 8 * step, 255 - 8 * step, 255 - 8 * step) : Color.White;
        }

        private void FinishFlip()
        {
            timer1.Stop();
            step = 0;
            back.Visible = false;
            back.BackColor = Color.White;
            front.Bounds = bounds;
            front.BackColor = Color.White;
            front.Visible = true;
        }
    }
}
