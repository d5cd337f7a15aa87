/*
 * Draws a bar chart for one channel of flow data inside a tab page, and maps a point to skill and
 * challenge percentages and the name of the region it falls in. CreateFlowViewPanel places the
 * panel and fixes the channel index it draws. SetData hands over a TreeView whose top-level nodes
 * are samples and whose child nodes hold one value per channel, and OnPaint reads that tree on
 * every repaint. getArea depends on the size given to SetFlowDataSize, and getAreaName turns its
 * 0–100 result into a label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FlowPlayer
{
    class ChannelPanel : Panel
    {
        /// <summary>
        /// Starts as an empty tree, so a paint before SetData skips the bar loop and draws only the
        /// frame, axes and labels.
        /// </summary>
        TreeView DataToDraw = new TreeView();
        double VideoTime;
        double VideoDuration;
        bool runningMeasurement;
        Point Point_Center = new Point();
        Point Point_Left = new Point();
        Point Point_Right = new Point();
        Point Point_Top = new Point();
        Point Point_Bottom = new Point();
        Point Vector_Skill = new Point();
        Point Vector_Challenge = new Point();
        Size FlowDataSize;

        /// <summary>
        /// Index of the child node read from each sample, and the selector for which set of scale
        /// labels is drawn; only the values 0 to 3 have labels.
        /// </summary>
        int Chanel;
        /// <summary>
        /// Static, so a single font object is shared by every panel.
        /// </summary>
        static readonly Font TextFont = new Font("Tahoma", 8);

        public void SetSize(Size new_Size)
        {
            this.Size = new_Size;
        }

        /// <summary>
        /// The channel is only set here, so the panel draws the same channel for its whole life.
        /// </summary>
        public void CreateFlowViewPanel(TabPage Window, Point Location, Size Size, int new_Chanel)
        {
            this.Location = Location;
            this.Size = Size;
            this.BackColor = Color.Beige;
            Chanel = new_Chanel;
            this.Name = "ChanelPanel";
            Window.Controls.Add(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            drawBorder(e);
            // visible part of graph 
            int GraphHeight = 120;
            
            // draw the bars of the selected channel
            float w1 = 1;
            if (DataToDraw.Nodes.Count > 0)
            {
                // Each sample gets an equal slice of the width minus 15 px; e.g. Width 415 with 40
                // samples gives 10 px per bar, and the bars span x = 5 to 405.
                w1 = ((this.Size.Width - 15f) / DataToDraw.Nodes.Count);
            }
            int i = Chanel;
            for (int j = 0; j < DataToDraw.Nodes.Count; j++)
            {
                int x;
                int h;
                try
                {
                    // Non-numeric text, a sample with too few child nodes, or a scaled height
                    // beyond the Int16 range throws, and the catch skips that sample, leaving a
                    // gap. Each unit is 20 px, matching the grid lines; a value of 3 gives a bar
                    // from y 60 down to the axis at 120.
                    x = Convert.ToInt16(DataToDraw.Nodes[j].Nodes[i].Text);
                    h = Convert.ToInt16(x * 20);
                }
                catch (System.Exception)
                {
                    continue;
                }
                
                // bars 
                e.Graphics.FillRectangle(Brushes.LightGreen, new Rectangle(5 + (int)(j * w1), GraphHeight - h, (int)w1 - 1, h));
            }

        // borders, axis, marker
        e.Graphics.DrawLine(Pens.Black, new Point(5, GraphHeight), new Point(Size.Width - 15, GraphHeight));
        // Grid lines sit 20 px apart, at the heights of the values 1 to 4.
        e.Graphics.DrawLine(Pens.LightGray, new Point(5, GraphHeight - 20), new Point(Size.Width - 15, GraphHeight - 20));
        e.Graphics.DrawLine(Pens.LightGray, new Point(5, GraphHeight - 40), new Point(Size.Width - 15, GraphHeight - 40));
        e.Graphics.DrawLine(Pens.LightGray, new Point(5, GraphHeight - 60), new Point(Size.Width - 15, GraphHeight - 60));
        e.Graphics.DrawLine(Pens.LightGray, new Point(5, GraphHeight - 80), new Point(Size.Width - 15, GraphHeight - 80));
        e.Graphics.DrawLine(Pens.Black, new Point(5, GraphHeight), new Point(5, 5));

        //scale
        if (Chanel == 0)
        {
            // Each label is drawn 5 px below the line of its level (level 5 at y 20 maps to text
            // at y 25), and the channel title goes under the axis at y 135.
            e.Graphics.DrawString(Properties.Resources.Q1_5, TextFont, Brushes.Gray, 10, 25);
            e.Graphics.DrawString(Properties.Resources.Q1_4, TextFont, Brushes.Gray, 10, 45);
            e.Graphics.DrawString(Properties.Resources.Q1_3, TextFont, Brushes.Gray, 10, 65);
            e.Graphics.DrawString(Properties.Resources.Q1_2, TextFont, Brushes.Gray, 10, 85);
            e.Graphics.DrawString(Properties.Resources.Q1_1, TextFont, Brushes.Gray, 10, 105);
            e.Graphics.DrawString(Properties.Resources.Taskbox_Text, TextFont, Brushes.Black, 10, 135);
        }
        if (Chanel == 1)
        {
            e.Graphics.DrawString(Properties.Resources.Q2_5, TextFont, Brushes.Gray, 10, 25);
            e.Graphics.DrawString(Properties.Resources.Q2_4, TextFont, Brushes.Gray, 10, 45);
            e.Graphics.DrawString(Properties.Resources.Q2_3, TextFont, Brushes.Gray, 10, 65);
            e.Graphics.DrawString(Properties.Resources.Q2_2, TextFont, Brushes.Gray, 10, 85);
            e.Graphics.DrawString(Properties.Resources.Q2_1, TextFont, Brushes.Gray, 10, 105);
            e.Graphics.DrawString(Properties.Resources.Skillbox_Text, TextFont, Brushes.Black, 10, 135);
        }
        if (Chanel == 2)
        {
            e.Graphics.DrawString(Properties.Resources.Q3_5, TextFont, Brushes.Gray, 10, 25);
            e.Graphics.DrawString(Properties.Resources.Q3_4, TextFont, Brushes.Gray, 10, 45);
            e.Graphics.DrawString(Properties.Resources.Q3_3, TextFont, Brushes.Gray, 10, 65);
            e.Graphics.DrawString(Properties.Resources.Q3_2, TextFont, Brushes.Gray, 10, 85);
            e.Graphics.DrawString(Properties.Resources.Q3_1, TextFont, Brushes.Gray, 10, 105);
            e.Graphics.DrawString(Properties.Resources.Exitebox_Text, TextFont, Brushes.Black, 10, 135);
        }
        if (Chanel == 3)
        {
            e.Graphics.DrawString(Properties.Resources.Q4_5, TextFont, Brushes.Gray, 10, 25);
            e.Graphics.DrawString(Properties.Resources.Q4_4, TextFont, Brushes.Gray, 10, 45);
            e.Graphics.DrawString(Properties.Resources.Q4_3, TextFont, Brushes.Gray, 10, 65);
            e.Graphics.DrawString(Properties.Resources.Q4_2, TextFont, Brushes.Gray, 10, 85);
            e.Graphics.DrawString(Properties.Resources.Q4_1, TextFont, Brushes.Gray, 10, 105);
            e.Graphics.DrawString(Properties.Resources.Feelbox_Text, TextFont, Brushes.Black, 10, 135);
        }

        // Called after the custom drawing, so the base Paint event runs after the chart is already
        // drawn.
        base.OnPaint(e);
    }

    /// <summary>
    /// Uses Size - 1 because the last visible pixel of a control is at Width - 1 and Height - 1.
    /// </summary>
    void drawBorder(PaintEventArgs e)
    {
        // draw borders
        e.Graphics.DrawLine(Pens.Gray, new Point(0, 0), new Point(0, Size.Height - 1));
        e.Graphics.DrawLine(Pens.Gray, new Point(0, Size.Height - 1), new Point(Size.Width - 1, Size.Height - 1));
        e.Graphics.DrawLine(Pens.Gray, new Point(0, 0), new Point(Size.Width - 1, 0));
        e.Graphics.DrawLine(Pens.Gray, new Point(Size.Width - 1, 0), new Point(Size.Width - 1, Size.Height - 1));
    }

    /// <summary>
    /// Stores a reference to the caller's tree rather than a copy. Nothing here repaints the panel,
    /// so new data shows on the next paint.
    /// </summary>
    public void SetData(TreeView FlowData, double new_VideoTime, double new_VideoDuration, bool new_runningMeasurement)
    {
        DataToDraw = FlowData;
        VideoTime = new_VideoTime;
        VideoDuration = new_VideoDuration;
        runningMeasurement = new_runningMeasurement;
    }

    /// <summary>
    /// Must be called before getArea: with the default empty size, Vector_Skill.Y is 0 and the
    /// integer division there throws.
    /// </summary>
    public void SetFlowDataSize(Size new_FlowDataSize)
    {
        FlowDataSize = new_FlowDataSize;
    }

    Point getArea(Point Location)
    {
        // calculate the projection point 
        // the Koordinate system starts in the upper left corner
        Point_Center = new Point(FlowDataSize.Width / 2, FlowDataSize.Height / 2);
        // Corners of a diamond inset 25/300 from each edge; for 300×300 the centre is (150,150),
        // left (25,150), top (150,25) and bottom (150,275).
        Point_Left = new Point((FlowDataSize.Width * 25) / 300, Point_Center.Y);
        Point_Right = new Point((FlowDataSize.Width * 275) / 300, Point_Center.Y);
        Point_Top = new Point(Point_Center.X, (FlowDataSize.Height * 25) / 300);
        Point_Bottom = new Point(Point_Center.X, (FlowDataSize.Height * 275) / 300);

        // direction vectors from the left point to the bottom (challenge) and the top (skill)
        Vector_Challenge = new Point(Point_Bottom.X - Point_Left.X, Point_Bottom.Y - Point_Left.Y);
        // For 300×300 this gives Vector_Challenge (125,125) and Vector_Skill (125,-125), so the
        // slopes below divide to -1 and 1 as integers.
        Vector_Skill = new Point(Point_Top.X - Point_Left.X, Point_Top.Y - Point_Left.Y);

        // Testing the simple way first. Means Y = m *X + d. m =1 so x = y/m - q 
        int Stopper_y = Convert.ToInt16(((Vector_Skill.X / Vector_Skill.Y) * -1 * Point_Left.X + Point_Left.Y - (Location.Y - Location.X)) / 2f);
        // now trim the stopper vector to the maximum scale of 100% on the skill scale          
        double a = (double)(Stopper_y - Point_Left.X) / Vector_Skill.X;

        // same on challenge scale 
        Stopper_y = Convert.ToInt16(((Vector_Challenge.X / Vector_Challenge.Y) * (Location.Y + Location.X - Point_Left.Y + Point_Left.X)) / 2f);
        // Same projection on the challenge side: for the centre, (150 + 150 - 150 + 25) / 2 = 87.5
        // rounds to 88 and b = 0.504, so the result is (50, 50).
        double b = (Stopper_y - Point_Left.X) / (double)Vector_Challenge.X;

        // return a point with values from 0 - 100 percent 
        Point SkillChallenge = new Point(Convert.ToInt16((a) * 100), Convert.ToInt16(b * 100));

        return SkillChallenge;
    }

        /// <summary>
        /// X is read as skill and Y as challenge, each cut into three bands (0–33, 34–66, 67–100).
        /// Outside 0–100 on either axis the result is an empty string. Because the bands are
        /// disjoint and cover the range, exactly one name is appended; e.g. (50,50) yields "Skill:
        /// 50 %; Challenge: 50 %; Area: NORMAL".
        /// </summary>
        string getAreaName(Point Location)
        {
            string AreaName = "";
 
            if ((Location.X >= 0) && (Location.X <= 100) && (Location.Y >= 0) && (Location.Y <= 100)) 
            { 
                AreaName = "Skill: " + Location.X + " %; Challenge: " + Location.Y + " %; Area: "; 
                if (Location.X <= 33) 
                { 
                    if (Location.Y <= 33) 
                    { 
                        AreaName = AreaName + "APATHY"; 
                    } 
                    if ((Location.Y >33) && (Location.Y <=66)) 
                    { 
                        AreaName = AreaName + "WORRY"; 
                    } 
                    if (Location.Y >66) 
                    { 
                        AreaName = AreaName + "ANXIETY"; 
                    } 
                } 

                if ((Location.X >33) && (Location.X <=66))
                { 
                    if (Location.Y <= 33) 
                    { 
                        AreaName = AreaName + "RELAXATION"; 
                    } 
                    if ((Location.Y >33) && (Location.Y <=66)) 
                    { 
                        AreaName = AreaName + "NORMAL"; 
                    } 
                    if (Location.Y >66) 
                    { 
                        AreaName = AreaName + "AROUSAL"; 
                    } 
                } 
 
                if (Location.X >66) 
                { 
                    if (Location.Y <= 33) 
                    { 
                        AreaName = AreaName + "BOREDOM"; 
                    } 
                    if ((Location.Y >33) && (Location.Y <=66)) 
                    { 
                        AreaName = AreaName + "CONTROL"; 
                    } 
                    if (Location.Y >66) 
                    { 
                        AreaName = AreaName + "FLOW"; 
                    } 
                } 
            } 
            return AreaName; 
         } 
    } 
}
