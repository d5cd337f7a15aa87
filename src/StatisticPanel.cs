/*
 * Sorts the recorded flow measurements into nine skill-versus-challenge areas and draws their
 * shares as a bar chart. SetData receives a tree of measurement nodes and recalculates the
 * statistics at once. Each node's stored pixel position is converted by getArea into skill and
 * challenge percentages measured across a diamond-shaped graph the size of FlowDataSize.
 * getAreaName then picks one of nine areas on a 33/66 grid, and each area counter ends up as a
 * percentage of all nodes. OnPaint draws those percentages as a histogram, and SendStatistics
 * writes them as tagged text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FlowPlayer
{
    class StatisticPanel : Panel
    {
        /// <summary>
        /// Replaced by SetData. Each top-level node is one measurement whose sixth child node holds
        /// the position as "x,y".
        /// </summary>
        private TreeView DataToDraw = new TreeView();
        private double VideoTime, VideoDuration;
        private bool runningMeasurement;

        /// <summary>
        /// Scratch geometry shared by getArea; every call recomputes all of these from
        /// FlowDataSize, so their values between calls carry no meaning.
        /// </summary>
        private Point Point_Center = new Point(0, 0);
        private Point Point_Left = new Point(0, 0);
        private Point Point_Right = new Point(0, 0);
        private Point Point_Top = new Point(0, 0);
        private Point Point_Bottom = new Point(0, 0);
        private Point Vector_Skill = new Point(0, 0);
        private Point Vector_Challenge = new Point(0, 0);
        /// <summary>
        /// Must be set through SetFlowDataSize before SetData, since getArea derives the whole
        /// diamond geometry from it.
        /// </summary>
        private Size FlowDataSize;
        private static readonly Font TextFont = new Font("Tahoma", 8);

        /// <summary>
        /// After CalculateStatistics finishes normally, each counter holds a percentage (0 to 100)
        /// of all measurement nodes, not a raw count.
        /// </summary>
        private float Count_BOREDOM = 0, Count_RELAXATION = 0, Count_CONTROL = 0, Count_APATHY = 0, Count_NORMAL = 0, Count_FLOW = 0, Count_WORRY = 0, Count_AROUSAL = 0, Count_ANXIETY = 0;



        public void CreateFlowViewPanel(TabPage Window, Point Location, Size Size)
        {
            this.Location = Location;
            this.Size = Size;
            this.BackColor = Color.Beige;
            this.Name = "StatisticPanel";
            Window.Controls.Add(this);
        }


        /// <summary>
        /// Draws the border, then one bar per area, scaled so that the largest share is 100 pixels
        /// tall above the baseline at Y 105. Value labels and tags are placed below the baseline.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            drawBorder(e);

            float[] Num = CreateFloatArray();
            string[] Tag = { FlowPlayer.Properties.Resources.Boredom_Tag, FlowPlayer.Properties.Resources.Apathy_Tag, FlowPlayer.Properties.Resources.Worry_Tag, FlowPlayer.Properties.Resources.Anxiety_Tag, FlowPlayer.Properties.Resources.Normal_Tag, FlowPlayer.Properties.Resources.Relaxation_Tag, FlowPlayer.Properties.Resources.Control_Tag, FlowPlayer.Properties.Resources.Arousal_Tag, FlowPlayer.Properties.Resources.Flow_Tag };

            Brush[] brush = { Brushes.Red, Brushes.OrangeRed, Brushes.Orange, Brushes.Goldenrod, Brushes.Yellow, Brushes.GreenYellow, Brushes.LawnGreen, Brushes.YellowGreen, Brushes.Green };

            // Starting the maximum at 1 avoids dividing by zero when every share is 0; all bars
            // are then drawn with height 0.
            float iMaxValue = 1;
            for (int i = 0; i < 9; i++)
                if (Num[i] > iMaxValue) iMaxValue = Num[i];

            int StartY = 105;

            //Draw Histogram
            for (int i = 0; i < 9; i++)
            {
                int W = this.Size.Width / 10;
                int W2 = this.Size.Width / 10 - 3;
                // Example: shares of 50 and 25 with a maximum of 50 give bar heights of 100 and 50
                // pixels, each growing upward from StartY.
                int iHight = Convert.ToInt16(100 * Num[i] / iMaxValue);

                e.Graphics.FillRectangle(brush[i], new Rectangle(15 + i * W, StartY - iHight, W2, iHight));
                e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(15 + i * W, StartY - iHight, W2, iHight));
                
                float value = Num[i];
                string sValue = "";

                // A zero share is shown as "- %" instead of being passed through the custom number
                // format.
                if (value == 0)
                {
                    sValue = "- ";
                }
                else
                {
                    sValue = Num[i].ToString("###.");
                }
                
                e.Graphics.DrawString(sValue + "%", TextFont, Brushes.Blue, new PointF(25 + i * W, StartY + 35));

                // Tags alternate between two rows, 15 pixels apart, so long labels on neighbouring
                // narrow bars do not overlap.
                if (i % 2 == 0)
                    e.Graphics.DrawString(Tag[i], TextFont, Brushes.Blue, new PointF(15 + i * W, StartY + 5));
                else
                    e.Graphics.DrawString(Tag[i], TextFont, Brushes.Blue, new PointF(15 + i * W, StartY + 20));
            }
            // The horizontal baseline and the left vertical axis frame the bars.
            e.Graphics.DrawLine(Pens.Black, new Point(5, StartY), new Point(this.Size.Width - 5, StartY));
            e.Graphics.DrawLine(Pens.Black, new Point(5, StartY), new Point(5, 5));

            base.OnPaint(e);
        }


        /// <summary>
        /// The index order here must match the Tag and brush arrays in OnPaint, which run from
        /// boredom through flow, so each bar gets the right label and colour.
        /// </summary>
        private float[] CreateFloatArray()
        {
            float[] Num = new float[9];
            Num[0] = Count_BOREDOM;
            Num[1] = Count_APATHY;
            Num[2] = Count_WORRY;
            Num[3] = Count_ANXIETY;
            Num[4] = Count_NORMAL;
            Num[5] = Count_RELAXATION;
            Num[6] = Count_CONTROL;
            Num[7] = Count_AROUSAL;
            Num[8] = Count_FLOW;
            
            return Num;
        }


        private void drawBorder(PaintEventArgs e)
        {
            e.Graphics.DrawLine(Pens.Gray, new Point(0, 0), new Point(0, this.Size.Height - 1));
            e.Graphics.DrawLine(Pens.Gray, new Point(0, this.Size.Height - 1), new Point(this.Size.Width - 1, this.Size.Height - 1));
            e.Graphics.DrawLine(Pens.Gray, new Point(0, 0), new Point(this.Size.Width - 1, 0));
            e.Graphics.DrawLine(Pens.Gray, new Point(this.Size.Width - 1, 0), new Point(this.Size.Width - 1, this.Size.Height - 1));
        }


        /// <summary>
        /// Stores the measurement tree and the playback values, then recalculates the percentages
        /// right away. The panel is not repainted here.
        /// </summary>
        public void SetData(TreeView FlowData, double new_VideoTime, double new_VideoDuration, bool new_runningMeasurement)
        {
            DataToDraw = FlowData;
            VideoTime = new_VideoTime;
            VideoDuration = new_VideoDuration;
            runningMeasurement = new_runningMeasurement;
            CalculateStatistics();
        }

        public void SetFlowDataSize(Size new_FlowDataSize)
        {
            FlowDataSize = new_FlowDataSize;
        }

        public void SetSize(Size new_Size)
        {
            this.Size = new_Size;
        }

        /// <summary>
        /// Produces nine "Tag~value" pairs joined by '|', with no trailing separator. It uses the
        /// same order as the histogram, and each value is the counter's current percentage.
        /// </summary>
        public string SendStatistics()
        {
            string Statistics;
            Statistics = FlowPlayer.Properties.Resources.Boredom_Tag + "~" + Count_BOREDOM.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Apathy_Tag + "~" + Count_APATHY.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Worry_Tag + "~" + Count_WORRY.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Anxiety_Tag + "~" + Count_ANXIETY.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Normal_Tag + "~" + Count_NORMAL.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Relaxation_Tag + "~" + Count_RELAXATION.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Control_Tag + "~" + Count_CONTROL.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Arousal_Tag + "~" + Count_AROUSAL.ToString() +
                         "|" + FlowPlayer.Properties.Resources.Flow_Tag + "~" + Count_FLOW.ToString();
            return Statistics;
        }



        /// <summary>
        /// Resets all nine counters and classifies each node's position into one area. It then
        /// converts each tally into a percentage of the node count, and does nothing further when
        /// the tree is empty.
        /// </summary>
        private void CalculateStatistics()
        {
            Point P = new Point();

            Count_BOREDOM = 0;
            Count_RELAXATION = 0;
            Count_CONTROL = 0;
            Count_APATHY = 0;
            Count_NORMAL = 0;      
            Count_FLOW = 0;
            Count_WORRY = 0;
            Count_AROUSAL = 0;
            Count_ANXIETY = 0;

            String[] sP;

            if (DataToDraw.Nodes.Count > 0)
            {
                for (int i = 0; i < DataToDraw.Nodes.Count; i++)
                {
                    try
                    {
                        // Expects the sixth child's text to be two integers separated by a comma,
                        // each within the Int16 range.
                        sP = DataToDraw.Nodes[i].Nodes[5].Text.Split(',');
                        
                        P = new Point(Convert.ToInt16(sP[0]), Convert.ToInt16(sP[1]));
                    }
                    catch (Exception)
                    {
                        // If any node cannot be read this way, the method returns at once, and the
                        // counters keep the raw tallies of the nodes before it instead of
                        // percentages.
                        return;
                    }

                    // Positions outside 0 to 100 on either axis get an empty name, so they match
                    // no counter but still count in the divisor below.
                    string AreaName = getAreaName(getArea(P));

                    if (AreaName.Contains("BOREDOM")) Count_BOREDOM++;
                    if (AreaName.Contains("RELAXATION")) Count_RELAXATION++;
                    if (AreaName.Contains("CONTROL")) Count_CONTROL++;
                    if (AreaName.Contains("APATHY")) Count_APATHY++;
                    if (AreaName.Contains("NORMAL")) Count_NORMAL++;
                    if (AreaName.Contains("FLOW")) Count_FLOW++;
                    if (AreaName.Contains("WORRY")) Count_WORRY++;
                    if (AreaName.Contains("AROUSAL")) Count_AROUSAL++;
                    if (AreaName.Contains("ANXIETY")) Count_ANXIETY++;
                }

                // Each tally is divided by the total node count, so 3 flow nodes out of 12 give
                // Count_FLOW = 25.
                Count_APATHY = (float)(100.0 * Count_APATHY / DataToDraw.Nodes.Count);
                Count_RELAXATION = (float)(100.0 * Count_RELAXATION / DataToDraw.Nodes.Count); ;
                Count_WORRY = (float)(100.0 * Count_WORRY / DataToDraw.Nodes.Count);
                Count_BOREDOM = (float)(100.0 * Count_BOREDOM / DataToDraw.Nodes.Count);
                Count_NORMAL = (float)(100.0 * Count_NORMAL / DataToDraw.Nodes.Count);
                Count_ANXIETY = (float)(100.0 * Count_ANXIETY / DataToDraw.Nodes.Count);
                Count_CONTROL = (float)(100.0 * Count_CONTROL / DataToDraw.Nodes.Count);    
                Count_AROUSAL = (float)(100.0 * Count_AROUSAL / DataToDraw.Nodes.Count);
                Count_FLOW = (float)(100.0 * Count_FLOW / DataToDraw.Nodes.Count);
            }
        }

        /// <summary>
        /// Treats the flow graph as a diamond with its left and right corners at 25/300 and 275/300
        /// of the width and its top and bottom at the same fractions of the height. The left-to-top
        /// edge is the skill axis and the left-to-bottom edge is the challenge axis. For a 300x300
        /// area, the left corner is (25,150), the top is (150,25) and the bottom is (150,275).
        /// </summary>
        private Point getArea(Point Location)
        {
            //Define Graph Center
            Point_Center.X = FlowDataSize.Width / 2;
            Point_Center.Y = FlowDataSize.Height / 2;

            //Define Graph 3 Points : Left, Right, Top
            Point_Left.X = FlowDataSize.Width * 25 / 300;
            Point_Left.Y = Point_Center.Y;

            Point_Right.X = FlowDataSize.Width * 275 / 300;
            Point_Right.Y = Point_Center.Y;

            Point_Top.X = Point_Center.X;
            Point_Top.Y = FlowDataSize.Height * 25 / 300;

            Point_Bottom.X = Point_Center.X;
            Point_Bottom.Y = FlowDataSize.Height * 275 / 300;

            Vector_Challenge.X = Point_Bottom.X - Point_Left.X;
            Vector_Challenge.Y = Point_Bottom.Y - Point_Left.Y;

            Vector_Skill.X = Point_Top.X - Point_Left.X;
            Vector_Skill.Y = Point_Top.Y - Point_Left.Y;


            Point P;
            // Intersects the left-to-top edge with the slope-1 line through Location and keeps
            // that X coordinate. For 300x300 this is (175 - (Y - X)) / 2, so the centre (150,150)
            // gives 87.5, which rounds to 88. Skill is then (88 - 25) / 125, about 0.5. The ratio
            // of the vector components is an integer division, which equals -1 here.
            int Skill = Convert.ToInt16(((Vector_Skill.X / Vector_Skill.Y) * (-1 * Point_Left.X) + Point_Left.Y - (Location.Y - Location.X)) / 2f);

            double skill = (double)(Skill - Point_Left.X) / Vector_Skill.X;

            // Intersects the left-to-bottom edge with the slope -1 line through Location. For
            // 300x300 this is (X + Y - 125) / 2, so the centre again gives 88 and a challenge of
            // about 0.5.
            int Challenge = Convert.ToInt16(((Vector_Challenge.X / Vector_Challenge.Y) * (1 * (Location.Y + Location.X - Point_Left.Y + Point_Left.X) + 0)) / 2f);
            double challenge = (double)(Challenge - Point_Left.X) / Vector_Challenge.X;

            // The fractions become whole percentages, so the centre maps to (50,50), which
            // getAreaName names NORMAL. The top corner maps to skill 100 and challenge 0, which is
            // BOREDOM.
            P = new Point(Convert.ToInt16(skill * 100), Convert.ToInt16(challenge * 100));

            return P;
        }

        /// <summary>
        /// Takes skill as X and challenge as Y, both in percent. It returns a readable text ending
        /// in the area name, or an empty string when either value is outside 0 to 100.
        /// </summary>
        internal static string getAreaName(Point Location)
        {
            string Area = "";
            if (Location.X >= 0 && Location.X <= 100 && Location.Y >= 0 && Location.Y <= 100)
            {
                Area = ("Skill: " + Location.X + " %; Challenge: " + Location.Y + " %; " + "Area: ");

                // Each axis is split at 33 and 66, with the boundary value falling in the lower
                // band. Skill 33 with challenge 67, for example, is ANXIETY.
                if (Location.X <= 33)
                {
                    if (Location.Y <= 33) Area += ("APATHY");
                    if (Location.Y > 33 && Location.Y <= 66) Area += ("WORRY");
                    if (Location.Y > 66) Area += ("ANXIETY");
                }


                if (Location.X > 33 && Location.X <= 66)
                {
                    if (Location.Y <= 33) Area += ("RELAXATION");
                    if (Location.Y > 33 && Location.Y <= 66) Area += ("NORMAL");
                    if (Location.Y > 66) Area += ("AROUSAL");
                }

                if (Location.X > 66)
                {
                    if (Location.Y <= 33) Area += ("BOREDOM");
                    if (Location.Y > 33 && Location.Y <= 66) Area += ("CONTROL");
                    if (Location.Y > 66) Area += ("FLOW");
                }
            }
            return Area;
        }
    }
}
