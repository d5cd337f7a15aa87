/*
 * Builds a tab control with seven pages, puts one drawing panel on each page, and passes recorded
 * flow data to all of them. CreateDataViewTabControl must run first. It adds the pages, attaches
 * this control to the window, fills each page and subscribes to the window's DrawFlowData event.
 * That event delivers a TreeView of measurements, which every panel receives by reference. SetSize
 * and SetFlowViewSize push layout and coordinate sizes down to the panels, SendData collects their
 * text summaries, and Destroy undoes the page and event setup.
 */
using System;
using System.Windows.Forms;

namespace FlowPlayer
{
    class DataView : TabControl
    {
        /// <summary>
        /// The panels are created with this object but are only placed on a tab page inside
        /// CreateDataViewTabControl.
        /// </summary>
        private StatisticPanel Stats = new StatisticPanel();
        private FlowPanel FlowPanalPanel = new FlowPanel();
        /// <summary>
        /// A second FlowPanel that is given channel 1, so it charts the summed values of children 2
        /// and 3 instead of skill against challenge.
        /// </summary>
        private FlowPanel ExperienceTab = new FlowPanel();
        private ChannelPanel SkillChannel = new ChannelPanel();
        private ChannelPanel ChallengeChannel = new ChannelPanel();
        private ChannelPanel ExitementChannel = new ChannelPanel();
        private ChannelPanel FeelingChannel = new ChannelPanel();

        // Flow Data View
        bool DataStored;
        /// <summary>
        /// The pages are added to this control, and this control to the window, before any panel is
        /// created, so each panel joins a page that is already in the form. The order of the strip
        /// follows the Add calls, so Challenge comes before Skill.
        /// </summary>
        public void CreateDataViewTabControl(Form1 Window, System.Drawing.Point Location, System.Drawing.Size Size)
        {
            this.Size = Size;
            this.Location = Location;
            this.Name = "DataView";
            TabPage Tab_Statistics = new TabPage(FlowPlayer.Properties.Resources.Statistics_Tab);
            TabPage Tab_FlowData = new TabPage(FlowPlayer.Properties.Resources.Flow_Tab);
            TabPage Tab_Experience = new TabPage(FlowPlayer.Properties.Resources.Experience_Tab);
            TabPage Tab_Skill = new TabPage(FlowPlayer.Properties.Resources.Skill_Tab);
            TabPage Tab_Challenge = new TabPage(FlowPlayer.Properties.Resources.Challenge_Tab);
            TabPage Tab_Exitement = new TabPage(FlowPlayer.Properties.Resources.Exitement_Tab);
            TabPage Tab_Feeling = new TabPage(FlowPlayer.Properties.Resources.Feeling_Tab);

            // The Name set on each page is the key that Destroy uses to remove it.
            Tab_Statistics.Padding = new System.Windows.Forms.Padding(3);
            Tab_Statistics.UseVisualStyleBackColor = true;
            Tab_Statistics.Name = "StatisticsTab";

            Tab_FlowData.Padding = new System.Windows.Forms.Padding(3);
            Tab_FlowData.UseVisualStyleBackColor = true;
            Tab_FlowData.Name = "FlowTab";

            Tab_Experience.Padding = new System.Windows.Forms.Padding(3);
            Tab_Experience.UseVisualStyleBackColor = true;
            Tab_Experience.Name = "ExperienceTab";

            Tab_Challenge.Padding = new System.Windows.Forms.Padding(3);
            Tab_Challenge.UseVisualStyleBackColor = true;
            Tab_Challenge.Name = "ChallengeTab";

            Tab_Skill.Padding = new System.Windows.Forms.Padding(3);
            Tab_Skill.UseVisualStyleBackColor = true;
            Tab_Skill.Name = "SkillTab";

            Tab_Exitement.Padding = new System.Windows.Forms.Padding(3);
            Tab_Exitement.UseVisualStyleBackColor = true;
            Tab_Exitement.Name = "ExitementTab";

            Tab_Feeling.Padding = new System.Windows.Forms.Padding(3);
            Tab_Feeling.UseVisualStyleBackColor = true;
            Tab_Feeling.Name = "FeelingTab";

            this.Controls.Add(Tab_Statistics);
            this.Controls.Add(Tab_FlowData);
            this.Controls.Add(Tab_Experience);
            this.Controls.Add(Tab_Challenge);
            this.Controls.Add(Tab_Skill);
            this.Controls.Add(Tab_Exitement);
            this.Controls.Add(Tab_Feeling);

            Window.Controls.Add(this);

            CreateStatistics(Tab_Statistics);
            CreateFlowDataTab(Tab_FlowData);
            CreateExperienceTab(Tab_Experience);
            CreateChallengeTab(Tab_Challenge);
            CreateSkillTab(Tab_Skill);
            CreateExitementTab(Tab_Exitement);
            CreateFeelingTab(Tab_Feeling);

            // Subscribed last, so data can only arrive after every panel exists.
            Window.DrawFlowData += new Form1.UpdateFlowViewDelegate(Window_DrawFlowData);
        }
        public void SetLocation(System.Drawing.Point Location)
        {
            this.Location = Location;
        }
        /// <summary>
        /// Every panel is 20 pixels narrower and 40 pixels shorter than the tab control. A 400x200
        /// control gives 380x160 panels, the size the panels start with.
        /// </summary>
        public void SetSize(System.Drawing.Size size)
        {
            this.Size = size;
            Stats.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
            FlowPanalPanel.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
            ExperienceTab.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
            SkillChannel.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
            ChallengeChannel.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
            ExitementChannel.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
            FeelingChannel.SetSize(new System.Drawing.Size(size.Width - 20, size.Height - 40));
        }
        /// <summary>
        /// Removes the pages by the names set at creation. Removing a newly built delegate still
        /// detaches the handler, because delegate removal matches on target and method rather than
        /// on the instance.
        /// </summary>
        public void Destroy(Form1 Window)
        {
            this.Controls.RemoveByKey("StatisticsTab");
            this.Controls.RemoveByKey("FlowTab");
            this.Controls.RemoveByKey("ExperienceTab");
            this.Controls.RemoveByKey("ChallengeTab");
            this.Controls.RemoveByKey("SkillTab");
            this.Controls.RemoveByKey("ExitementTab");
            this.Controls.RemoveByKey("FeelingTab");
            Window.DrawFlowData -= new Form1.UpdateFlowViewDelegate(Window_DrawFlowData);
        }
        private void CreateStatistics(TabPage Tab)
        {
            Stats.CreateFlowViewPanel(Tab, new System.Drawing.Point(5,5), new System.Drawing.Size(380, 160));
        }
        private void CreateFlowDataTab(TabPage Tab)
        {

            // Channel 0 makes this FlowPanel chart skill against challenge.
            FlowPanalPanel.CreateFlowViewPanel(Tab, new System.Drawing.Point(5, 5), new System.Drawing.Size(380, 160),0);
        }
        private void CreateExperienceTab(TabPage Tab)
        {
            ExperienceTab.CreateFlowViewPanel(Tab, new System.Drawing.Point(5, 5), new System.Drawing.Size(380, 160),1);
        }
        private void CreateChallengeTab(TabPage Tab)
        {
            // The ChannelPanel instances get channel numbers 0 to 3, one for each page.
            ChallengeChannel.CreateFlowViewPanel(Tab, new System.Drawing.Point(5, 5), new System.Drawing.Size(380, 160), 0);
        }
        private void CreateSkillTab(TabPage Tab)
        {
            SkillChannel.CreateFlowViewPanel(Tab, new System.Drawing.Point(5, 5), new System.Drawing.Size(380, 160), 1);
        }
        private void CreateExitementTab(TabPage Tab)
        {
            ExitementChannel.CreateFlowViewPanel(Tab, new System.Drawing.Point(5, 5), new System.Drawing.Size(380, 160), 2);
        }
        private void CreateFeelingTab(TabPage Tab)
        {
            FeelingChannel.CreateFlowViewPanel(Tab, new System.Drawing.Point(5, 5), new System.Drawing.Size(380, 160),3);
        }



        // DateView Update Event
        public void Window_DrawFlowData(System.Windows.Forms.TreeView FlowData,Double new_VideoTime, Double new_VideoDuration, bool new_runningMeasurement)
        {

            // Data is accepted only while no measurement is running, and only once. After the
            // first accepted call DataStored stays true, so later events leave every panel on that
            // first tree.
            if (!DataStored && !new_runningMeasurement)
            {
                Stats.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                FlowPanalPanel.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                SkillChannel.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                ChallengeChannel.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                ExitementChannel.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                FeelingChannel.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                FlowPanalPanel.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                ExperienceTab.SetData(FlowData, new_VideoTime, new_VideoDuration, new_runningMeasurement);
                DataStored = true;
            }
        }
        /// <summary>
        /// Gives the pixel size of the area the positions were recorded in. FlowPanel needs it to
        /// turn stored x,y points into percentages, so set it before those panels paint.
        /// </summary>
        public void SetFlowViewSize(System.Drawing.Size FlowDataSize)
        {
            Stats.SetFlowDataSize(FlowDataSize);
            FlowPanalPanel.SetFlowDataSize(FlowDataSize);
            SkillChannel.SetFlowDataSize(FlowDataSize);
            ChallengeChannel.SetFlowDataSize(FlowDataSize);
            ExitementChannel.SetFlowDataSize(FlowDataSize);
            FeelingChannel.SetFlowDataSize(FlowDataSize);
            ExperienceTab.SetFlowDataSize(FlowDataSize);

        }
    
        /// <summary>
        /// Slots 0, 1 and 2 hold the statistics, flow and experience summaries. Both of the last
        /// two come from FlowPanalPanel. sendExperienceData ignores the channel, so ExperienceTab,
        /// which holds the same tree, would give the same text.
        /// </summary>
        public string[] SendData()
        {
            string[] Data = new string[3];
            Data[0] = Stats.SendStatistics();
            Data[1] = FlowPanalPanel.sendFlowData();
            Data[2] = FlowPanalPanel.sendExperienceData();
            return Data;
        }

    }
}
