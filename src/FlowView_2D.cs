/*
 * Draws each answered interval of the flow data as a point inside a diamond on the flow-areas
 * background, and a click on a point moves the video there. CreateFlowViewPanel attaches the panel
 * to the window once; after that every DrawFlowData from Form1 hands over the data tree.
 * WritePoints stores each node's pixel position as text in a sixth child node, and GetPoints reads
 * it back for painting and clicks. A resize rewrites all positions because the diamond scales with
 * the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FlowPlayer
{
    class FlowView_2D : Panel
    {
        public delegate void SetVideoTimeDelegate(double Time);
        public delegate void SendCommentDelegate(string Text);
        public event SetVideoTimeDelegate SetVideoTime;
        public event SendCommentDelegate SendComment;

        private TreeView DataToDraw = new TreeView();
        private double VideoDuration;
        private int MeasureTimer;
        private Image Background = FlowPlayer.Properties.Resources.Flow_Areas;

        public void CreateFlowViewPanel(Form1 Window, Point Location, Size Size)
        {
            // Only the first call adds the panel and subscribes to DrawFlowData. Later calls only
            // move and resize it, so the handler is never attached twice.
            if (this.Parent == null)
            {
                this.BackColor = Color.Beige;
                this.Name = "FlowView";
                this.MouseClick += new MouseEventHandler(FlowView_2D_MouseClick);
                Window.Controls.Add(this);
                Window.DrawFlowData += new Form1.UpdateFlowViewDelegate(Window_DrawFlowData);
            }
            SetLocation(Location);
            SetSize(Size);
        }

        public void setMeasureTimer(int new_MeasureTimer)
        {
            MeasureTimer = new_MeasureTimer;
        }

        public void SetSize(Size new_Size)
        {
            this.Size = new_Size;
            WritePoints();
            Invalidate();
        }

        public void SetLocation(Point Location)
        {
            this.Location = Location;
        }

        private void Window_DrawFlowData(TreeView FlowData, double Time, double Duration, bool runningMeasurement)
        {
            // The caller's tree is kept by reference, not copied, so WritePoints adds the point
            // child to the caller's own nodes.
            DataToDraw = FlowData;
            VideoDuration = Duration;
            WritePoints();
            Invalidate();
        }

        // answers 1-5 are placed in the middle of their fifth of the scale: 10, 30, 50, 70 or 90 %
        private double Scale(TreeNode Answer)
        {
            return (Convert.ToInt16(Answer.Text) - 0.5) / 5;
        }

        // the diamond that getArea of the data panels uses: Left, Top (skill) and Bottom (challenge)
        private Point[] Diamond()
        {
            int W = this.Size.Width, H = this.Size.Height;
            // The corners sit at 25/300 and 275/300 of each side, using integer division. A 300 x
            // 300 panel gives (25,150), (150,25), (275,150) and (150,275).
            return new Point[] { new Point(W * 25 / 300, H / 2), new Point(W / 2, H * 25 / 300), new Point(W * 275 / 300, H / 2), new Point(W / 2, H * 275 / 300) };
        }

        // the sixth child of each data node holds its point "x,y"
        private void WritePoints()
        {
            Point[] D = Diamond();
            foreach (TreeNode Node in DataToDraw.Nodes)
            {
                double skill = Scale(Node.Nodes[1]);
                double challenge = Scale(Node.Nodes[0]);
                // The left corner is the origin, skill runs toward the top corner and challenge
                // toward the bottom one. On 300 x 300, skill 0.9 and challenge 0.9 give X = 25 +
                // 112.5 + 112.5 = 250 and Y = 150 - 112.5 + 112.5 = 150.
                int X = D[0].X + (int)Math.Round(skill * (D[1].X - D[0].X) + challenge * (D[3].X - D[0].X));
                int Y = D[0].Y + (int)Math.Round(skill * (D[1].Y - D[0].Y) + challenge * (D[3].Y - D[0].Y));
                // A node with exactly five children gets the point appended. With any other count
                // the node is assumed to hold the sixth child already, and its text is
                // overwritten.
                if (Node.Nodes.Count == 5)
                    Node.Nodes.Add("Point", X + "," + Y);
                else
                    Node.Nodes[5].Text = X + "," + Y;
            }
        }

        // the points of the data nodes, as far as they are written
        private Point[] GetPoints()
        {
            int Count = 0;
            // Only the leading run of nodes that already hold a point is counted, so each point
            // index stays equal to its node index, which the click handler relies on.
            while (Count < DataToDraw.Nodes.Count && DataToDraw.Nodes[Count].Nodes.Count > 5)
                Count++;
            Point[] Points = new Point[Count];
            for (int i = 0; i < Count; i++)
            {
                string[] P = DataToDraw.Nodes[i].Nodes[5].Text.Split(',');
                Points[i] = new Point(Convert.ToInt16(P[0]), Convert.ToInt16(P[1]));
            }
            return Points;
        }

        public string SendAreaNames()
        {
            string AreaNames = "";
            foreach (TreeNode Node in DataToDraw.Nodes)
            {
                Point Area = new Point(Convert.ToInt16(Scale(Node.Nodes[1]) * 100), Convert.ToInt16(Scale(Node.Nodes[0]) * 100));
                AreaNames += StatisticPanel.getAreaName(Area) + "|";
            }
            return AreaNames;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(Background, this.ClientRectangle);
            e.Graphics.DrawPolygon(Pens.Gray, Diamond());
            Point[] Points = GetPoints();
            // DrawLines needs at least two points, so a single point is drawn only as a dot.
            if (Points.Length > 1)
                e.Graphics.DrawLines(Pens.Red, Points);
            foreach (Point P in Points)
                e.Graphics.FillEllipse(Brushes.Blue, P.X - 3, P.Y - 3, 7, 7);
            base.OnPaint(e);
        }

        // a click on or near a point moves the video to its time and shows its comment
        private void FlowView_2D_MouseClick(object sender, MouseEventArgs e)
        {
            Point[] Points = GetPoints();
            for (int i = 0; i < Points.Length; i++)
            {
                // The hit area is a square reaching 5 pixels each way from the point, and the
                // first point in node order that matches wins.
                if (Math.Abs(Points[i].X - e.X) <= 5 && Math.Abs(Points[i].Y - e.Y) <= 5)
                {
                    // Point i stands for the end of interval i + 1. With MeasureTimer 2000, the
                    // second point (i = 1) gives 2 * 2000 / 1000 = 4.0 s, capped at the video's
                    // duration.
                    SetVideoTime(Math.Min((i + 1) * MeasureTimer / 1000.0, VideoDuration));
                    SendComment(DataToDraw.Nodes[i].Nodes[4].Text);
                    return;
                }
            }
        }
    }
}
