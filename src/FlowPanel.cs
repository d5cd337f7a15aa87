/*
 * Draws a bar chart from a shared TreeView of measurements and builds text summaries of the same
 * values. Each top-level node is one measurement: child 5 holds an "x,y" position, and children 2
 * and 3 hold whole numbers. In channel 0, getArea turns the position, relative to FlowDataSize,
 * into skill and challenge percentages, drawn as bars above and below a baseline. In channel 1 the
 * two numbers are each lowered by 3, summed and scaled. SetData and SetFlowDataSize supply what
 * OnPaint and the send methods parse.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FlowPlayer
{
    class FlowPanel : Panel
    {
        /// <summary>
        /// SetData replaces this with the caller's tree. Until then it is empty, so painting shows
        /// only the border, the axes and the labels.
        /// </summary>
        TreeView DataToDraw = new TreeView();
        double VideoTime = 0.0;
        double VideoDuration = 0.0;
        bool runningMeasurement = false;
        /// <summary>
        /// Pixel size of the area the positions were recorded in. getArea divides by values derived
        /// from it, so it must be non-zero before channel 0 data is painted or sent.
        /// </summary>
        System.Drawing.Size FlowDataSize;
        /// <summary>
        /// These corner points and axis vectors are overwritten on every getArea call and are read
        /// only there.
        /// </summary>
        Point Point_Center = new Point();
        Point Point_Left = new Point();
        Point Point_Right = new Point();
        Point Point_Top = new Point();
        Point Point_Bottom = new Point();
        Point Vector_Skill = new Point();
        Point Vector_Challenge = new Point();
        // 0 -> Skill&Challenge
        // 1 -> Exitement&Feeling
        int Chanel;
        /// <summary>
        /// Running sums during OnPaint. After the bar loop they are divided by the node count to
        /// give the height of the gray average line.
        /// </summary>
        double flow_mean;
        double exitement_mean;

        Button HelpButton = new Button();
        static readonly Font TextFont = new Font("Tahoma", 8f);


        /// <summary>
        /// The channel picks both the drawing mode and the help text. The help button sits in the
        /// top-right corner, and SetSize moves it back there after a resize.
        /// </summary>
        public void CreateFlowViewPanel(TabPage Window, Point Location, Size Size, int new_Channel)
        {
            this.Location = Location;
            this.Size = Size;
            this.BackColor = Color.Beige;
            Chanel = new_Channel;
            Window.Controls.Add(this);

            //HelpButton
            HelpButton.Location = new Point(this.Size.Width - 20, 0);
            HelpButton.Size = new System.Drawing.Size(20, 20);
            HelpButton.Text = "?";
            HelpButton.UseCompatibleTextRendering = true;
            HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            this.Controls.Add(HelpButton);

        }
        public void SetSize(System.Drawing.Size new_Size)
        {
            this.Size = new_Size;
            HelpButton.Location = new Point(this.Size.Width - 20, 0);
        }

        private void HelpButton_Click(object sender, System.EventArgs e)
        {
            // Any channel other than 0 shows the experience help.
            if (Chanel == 0)
            {
                System.Windows.Forms.MessageBox.Show(FlowPlayer.Properties.Resources.Flow_Help_Text1 + '\n' + FlowPlayer.Properties.Resources.Flow_Help_Text2 + '\n' + FlowPlayer.Properties.Resources.Flow_Help_Text3);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(FlowPlayer.Properties.Resources.Experience_Help_Text1 + '\n' + FlowPlayer.Properties.Resources.Experience_Help_Text2);
            }
        }

        /// <summary>
        /// Emits one "index~value|" entry per node, where value is skill minus challenge in
        /// percent. Nodes mapping to (80,20) and (30,60) give "0~60|1~-30|". There is no try/catch
        /// here, so a position that cannot be parsed throws to the caller.
        /// </summary>
        public string sendFlowData()
        {
            string FlowData = "";

            Point TempArea = new Point();
            for (int node_id = 0; node_id < DataToDraw.Nodes.Count; node_id++)
            {
                string[] data = DataToDraw.Nodes[node_id].Nodes[5].Text.Split(',');
                TempArea = new Point(Convert.ToInt16(data[0]), Convert.ToInt16(data[1]));
                TempArea = getArea(TempArea);
                int X = TempArea.X;
                int Y = TempArea.Y;
                int result = X - Y;

                FlowData += node_id + "~" + result + "|";
            }
            return FlowData;
        }

        /// <summary>
        /// Same format, but the value is the two lowered numbers summed without scaling. Children
        /// "5" and "4" give 2 + 1 = 3.
        /// </summary>
        public string sendExperienceData()
        {
            string FlowData = "";
            int exit = 0;
            for (int node_id = 0; node_id < DataToDraw.Nodes.Count; node_id++)
            {

                int positiv = Convert.ToInt16(DataToDraw.Nodes[node_id].Nodes[2].Text) - 3;

                int negativ = Convert.ToInt16(DataToDraw.Nodes[node_id].Nodes[3].Text) - 3;

                exit = positiv + negativ;

                FlowData += node_id + "~" + exit + "|";
            }
            return FlowData;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            drawBorder(e);
            // The baseline at y 80 is the zero line. Positive values rise above it and negative
            // values hang below it. The vertical axis runs from y 155 up to y 5.
            int baseLine = 80;
            Point TempArea = new Point();

            // Each node gets an equal slot of (Width - 15) / count pixels, starting at x 5. A 380
            // wide panel with 10 nodes gives 36.5 pixel slots, and each bar is one pixel narrower
            // than its slot.
            float width = 1;
            if (DataToDraw.Nodes.Count > 0)
                width = (this.Size.Width - 15f) / DataToDraw.Nodes.Count;
            flow_mean = 0;
            exitement_mean = 0;
            for (int node_id = 0; node_id < DataToDraw.Nodes.Count; node_id++)
            {
                string[] data;
                if (Chanel == 0)
                {
                    try
                    {
                        data = DataToDraw.Nodes[node_id].Nodes[5].Text.Split(',');
                        TempArea = new Point(Convert.ToInt16(data[0]), Convert.ToInt16(data[1]));
                    }
                    catch (Exception EX)
                    {
                        // A position that cannot be parsed ends the whole paint pass here, so the
                        // axes, labels and lines are not drawn this time.
                        return;
                    }
                    TempArea = getArea(TempArea);
                    int X = TempArea.X;

                    // Dividing by 1.3 turns 100 percent into a 77 pixel bar, which fits in the 80
                    // pixels above the baseline. Convert.ToInt16 rounds rather than truncates.
                    int val = Convert.ToInt16(X/1.3);
                    e.Graphics.FillRectangle(Brushes.LightGreen, new Rectangle(5 + (int)(node_id * width), baseLine - val, (int)width - 1, val));

                    int Y = TempArea.Y;
                    val = Convert.ToInt16(Y / 1.3);
                    e.Graphics.FillRectangle(Brushes.LightGray, new Rectangle(5 + (int)(node_id * width), baseLine, (int)width - 1, val));

                    
                    int res = X - Y;
                    // Uses the same 1.3 scale as the bars, so the average line matches the red
                    // curve's heights.
                    flow_mean = flow_mean + res / 1.3;
                }
                if (Chanel == 1)
                {
                    int positiv;
                    int negativ;
                    try
                    {
                        positiv = Convert.ToInt16(DataToDraw.Nodes[node_id].Nodes[2].Text) - 3;

                        negativ = Convert.ToInt16(DataToDraw.Nodes[node_id].Nodes[3].Text) - 3;
                    }
                    catch (Exception EX)
                    {
                        return;
                    }
                    // The sum is scaled by 15. A sum of 3 gives a 45 pixel green bar above the
                    // baseline. A sum of zero or less goes to the pink branch below the baseline,
                    // and zero gives a bar of no height.
                    if (positiv + negativ > 0)
                    {
                        int val = 15 * (positiv + negativ);
                        e.Graphics.FillRectangle(Brushes.LightGreen, new Rectangle(5 + (int)(node_id * width), baseLine - val, (int)width - 1, val));
                        exitement_mean = exitement_mean + val;
                    }
                    else
                    {
                        int val = -15 * (positiv + negativ);
                        e.Graphics.FillRectangle(Brushes.LightPink, new Rectangle(5 + (int)(node_id * width), baseLine, (int)width - 1, val));
                        // val is non-negative here, so subtracting it keeps exitement_mean a
                        // signed sum of 15 times each node's total.
                        exitement_mean = exitement_mean - val;
                    }
            }
            }
            // With no nodes both means become NaN, but they are only read inside the segment loop
            // below, which does not run in that case.
            flow_mean = flow_mean / DataToDraw.Nodes.Count;
            exitement_mean = exitement_mean / DataToDraw.Nodes.Count;
            e.Graphics.DrawLine(Pens.Black, new Point(5, baseLine), new Point(this.Size.Width - 15, baseLine)); 
            e.Graphics.DrawLine(Pens.Black, new Point(5, 2 * baseLine-5), new Point(5, 5));

            if (Chanel == 0)
            {
                e.Graphics.DrawString(FlowPlayer.Properties.Resources.Skill_Tag, TextFont, Brushes.Black, new PointF(10, 5));
                e.Graphics.DrawString(FlowPlayer.Properties.Resources.Challenge_Tag, TextFont, Brushes.Black, new PointF(10, 140));
            }
            if (Chanel == 1)
            {
                e.Graphics.DrawString(FlowPlayer.Properties.Resources.positive_Tag, TextFont, Brushes.Black, new PointF(10, 5));
                e.Graphics.DrawString(FlowPlayer.Properties.Resources.negative_Tag, TextFont, Brushes.Black, new PointF(10, 140));    
            }


            // Joins the centers of neighbouring slots with red segments, so a line appears only
            // with at least two nodes. The gray average line and its marker are drawn again, at
            // the same place, on every pass.
            for (int node_id = 0; node_id < DataToDraw.Nodes.Count-1; node_id++)
            {
                Point Temp_Point0 = new Point();
                Point Temp_Point1 = new Point();
                if (Chanel == 0)
                {

                    string[] data = DataToDraw.Nodes[node_id].Nodes[5].Text.Split(',');
                    TempArea = new Point(Convert.ToInt16(data[0]), Convert.ToInt16(data[1]));
                    TempArea = getArea(TempArea);

                    int X = Convert.ToInt16(TempArea.X/1.3);
                    int Y = Convert.ToInt16(TempArea.Y / 1.3);
                    // The curve height is the skill bar minus the challenge bar. For (80,20) that
                    // is 62 - 15, so the point sits 47 pixels above the baseline.
                    Temp_Point0 = new Point(5 + (int)(node_id * width + width / 2), baseLine - X + Y);

                    data = DataToDraw.Nodes[node_id + 1].Nodes[5].Text.Split(',');
                    TempArea = new Point(Convert.ToInt16(data[0]), Convert.ToInt16(data[1]));
                    TempArea = getArea(TempArea);
                    X = Convert.ToInt16(TempArea.X / 1.3);
                    Y = Convert.ToInt16(TempArea.Y / 1.3);
                    Temp_Point1 = new Point(5 + (int)((node_id + 1) * width + width / 2), baseLine - X + Y);

                    e.Graphics.DrawLine(Pens.Red, Temp_Point0, Temp_Point1);
                    e.Graphics.DrawLine(Pens.Gray, new Point(5,baseLine-Convert.ToInt16(flow_mean)), new Point(this.Size.Width-15,baseLine-Convert.ToInt16(flow_mean)));
                    e.Graphics.DrawString("ø", TextFont, Brushes.Gray, new PointF(this.Size.Width - 15, baseLine - Convert.ToInt16(flow_mean)-8));
                }
                if (Chanel == 1)
                {
                    int positiv = Convert.ToInt16(DataToDraw.Nodes[node_id].Nodes[2].Text) - 3;
                    int negativ = Convert.ToInt16(DataToDraw.Nodes[node_id].Nodes[3].Text) - 3;
                    if (positiv + negativ > 0)
                    {
                        int val = 15 * (positiv + negativ);
                        Temp_Point0 = new Point(5 + (int)(node_id * width + width / 2), baseLine - val);
                    }
                    else
                    {
                        int val = -15 * (positiv + negativ);
                        Temp_Point0 = new Point(5 + (int)(node_id * width + width / 2), baseLine + val);
                    }

                    positiv = Convert.ToInt16(DataToDraw.Nodes[node_id + 1].Nodes[2].Text) - 3;
                    negativ = Convert.ToInt16(DataToDraw.Nodes[node_id + 1].Nodes[3].Text) - 3;
                    if (positiv + negativ > 0)
                    {
                        int val = 15 * (positiv + negativ);
                        Temp_Point1 = new Point(5 + (int)((node_id + 1) * width + width / 2), baseLine - val);
                    }
                    else
                    {
                        int val = -15 * (positiv + negativ);
                        Temp_Point1 = new Point(5 + (int)((node_id + 1) * width + width / 2), baseLine + val);
                    }
                    e.Graphics.DrawLine(Pens.Red, Temp_Point0, Temp_Point1);
                    e.Graphics.DrawLine(Pens.Gray, new Point(5, baseLine - Convert.ToInt16(exitement_mean)), new Point(this.Size.Width - 15, baseLine - Convert.ToInt16(exitement_mean)));
                    e.Graphics.DrawString("ø", TextFont, Brushes.Gray, new PointF(this.Size.Width - 15, baseLine - Convert.ToInt16(exitement_mean) - 8));
                }
            }

            // Base painting runs last, so handlers of the Paint event draw over the chart.
            base.OnPaint(e);
        }
        /// <summary>
        /// Outlines the panel along its outermost pixels, based on Size.
        /// </summary>
        private void drawBorder(PaintEventArgs e )
        {
            e.Graphics.DrawLine(Pens.Gray, new Point(0,0), new Point(0,this.Size.Height-1));
            e.Graphics.DrawLine(Pens.Gray, new Point(0, this.Size.Height-1), new Point(this.Size.Width-1, this.Size.Height-1));
            e.Graphics.DrawLine(Pens.Gray, new Point(0, 0), new Point(this.Size.Width-1, 0));
            e.Graphics.DrawLine(Pens.Gray, new Point(this.Size.Width-1,0), new Point(this.Size.Width-1,this.Size.Height-1));

        }

        /// <summary>
        /// Keeps the caller's TreeView by reference, so later node edits show on the next paint.
        /// This method does not ask for a repaint itself.
        /// </summary>
        public void SetData(System.Windows.Forms.TreeView FlowData, Double new_VideoTime, Double new_VideoDuration, bool new_runningMeasurement)
        {
            DataToDraw = FlowData;
            VideoTime = new_VideoTime;
            VideoDuration = new_VideoDuration;
            runningMeasurement = new_runningMeasurement;
        }
        public void SetFlowDataSize(System.Drawing.Size new_FlowDataSize)
        {
            FlowDataSize = new_FlowDataSize;
        }
        /// <summary>
        /// Treats the recorded area as a diamond whose corners sit 25/300 in from each edge. It
        /// measures the point along the two edges that leave the left corner: toward the top for
        /// skill and toward the bottom for challenge. Each result runs from 0 at the left corner to
        /// 100 at the far corner. For a 300x300 area the integer divisions of the vector parts give
        /// exactly -1 and 1. The center (150,150) then maps to (50,50), and the top corner (150,25)
        /// maps to (100,0).
        /// </summary>
        private Point getArea(Point Location)
        {
            Point_Center = new Point(FlowDataSize.Width / 2, FlowDataSize.Height / 2);
            Point_Left = new Point(FlowDataSize.Width * 25 / 300, Point_Center.Y);
            Point_Right = new Point(FlowDataSize.Width * 275 / 300, Point_Center.Y);
            Point_Top = new Point(Point_Center.X, FlowDataSize.Height * 25 / 300);
            Point_Bottom = new Point(Point_Center.X, FlowDataSize.Height * 275 / 300);

            Vector_Challenge = new Point(Point_Bottom.X - Point_Left.X, Point_Bottom.Y - Point_Left.Y);
            Vector_Skill = new Point(Point_Top.X - Point_Left.X, Point_Top.Y - Point_Left.Y);

            // The intermediate is rounded to a whole pixel before scaling, so the results step in
            // units of 100 divided by the edge span. For a 300 area that is 0.8 percent.
            double Skill = Convert.ToInt16((Vector_Skill.X / Vector_Skill.Y * (-1 * Point_Left.X) + Point_Left.Y - (Location.Y - Location.X)) / 2f);
            Skill = ((Skill - Point_Left.X) / Vector_Skill.X);

            double Challenge = Convert.ToInt16(Vector_Challenge.X / Vector_Challenge.Y * (Location.Y + Location.X - Point_Left.Y + Point_Left.X) / 2f);
            Challenge = ((Challenge - Point_Left.X) / Vector_Challenge.X);
            Point Area = new Point(Convert.ToInt16(Skill * 100), Convert.ToInt16(Challenge * 100));

            return Area;
        }
        /// <summary>
        /// Sorts a percentage pair into a three by three grid cut at 33 and 66. For example (70,70)
        /// gives "Skill: 70 %; Challenge: 70 %; Area: FLOW". A value outside 0 to 100 returns an
        /// empty string.
        /// </summary>
        private string getAreaName(Point Location)
        {
            string AreaName = "";
            if ((Location.X >= 0 && Location.X <= 100 && Location.Y >= 0 && Location.Y <= 100))
            {
                AreaName = "Skill: "+Location.X+" %; Challenge: "+Location.Y+" %; Area: ";
                if (Location.X <=33)
                {
                    if (Location.Y <= 33)
                    {
                        AreaName = AreaName + "APATHY";
                    }
                    if (Location.Y > 33 && Location.Y <= 66)
                    {
                        AreaName = AreaName + "WORRY";
                    }
                    if (Location.Y > 66)
                    {
                        AreaName = AreaName + "ANXIETY";
                    }
                }
                if (Location.X > 33 && Location.X <= 66)
                {
                    if (Location.Y <= 33)
                    {
                        AreaName = AreaName + "RELAXATION";
                    }
                    if (Location.Y > 33 && Location.Y <= 66)
                    {
                        AreaName = AreaName + "NORMAL";
                    }
                    if (Location.Y > 66)
                    {
                        AreaName = AreaName + "AROUSAL";
                    }
                }
                if (Location.X > 66)
                {
                    if (Location.Y <= 33)
                    {
                        AreaName = AreaName + "BOREDOM";
                    }
                    if (Location.Y > 33 && Location.Y <= 66)
                    {
                        AreaName = AreaName + "CONTROL";
                    }
                    if (Location.Y > 66)
                    {
                        AreaName = AreaName + "FLOW";
                    }
                }
            }
            return AreaName;
        }
    }

}
