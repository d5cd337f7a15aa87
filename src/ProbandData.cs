/*
 * Shows a questionnaire form about a player's gaming habits, checks that every question is
 * answered, and stores the answers as seven "Key = value" strings. The constructor relabels the
 * designer's controls from resources in the de-DE culture. Those relabeled captions become the
 * values UpdateData writes and the texts setData searches for, so both sides depend on the same
 * captions. Clicking OK runs checkData, and only when it passes does UpdateData rebuild the data
 * array before the form closes. setData works in reverse: it splits a '|'-separated string and
 * restores checks and text boxes from it, while getData hands out the array UpdateData filled.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;



namespace FlowPlayer
{
    public partial class ProbandData : Form
    {
        /// <summary>
        /// Holds one entry per question, filled by UpdateData in this order: 0 PlayerType, 1
        /// Gender, 2 PlayTime, 3 GenreExperience, 4 GameExperience, 5 Systems, 6 Age. Every slot is
        /// null until the first successful OK click.
        /// </summary>
        private string[] data = new string[7];

        /// <summary>
        /// Builds the controls first and only then overwrites their captions, because the controls
        /// do not exist until InitializeComponent has run and the designer's English texts would
        /// otherwise stay visible.
        /// </summary>
        public ProbandData()
        {
            InitializeComponent();
            // Setting the resource culture before any lookup makes every following Resources
            // property return its de-DE string. The property is static, so this also changes what
            // any other code reading these resources gets afterwards.
            Properties.Resources.Culture = new CultureInfo("de-DE");

            this.Text = Properties.Resources.ProbandInfo_Title;
            // The option captions set here are also the stored answer values, so changing a
            // resource string changes what UpdateData writes and what setData can recognize in
            // older strings.
            this.PlayerTypeGroupBox.Text = Properties.Resources.ProbandInfo_PlayerType;
            this.CoreGamerRadioButton.Text = Properties.Resources.ProbandInfo_PlayerType_Core;
            this.CasualGamerRadioButton.Text = Properties.Resources.ProbandInfo_PlayerType_Casual;
            this.NoGamerRadioButton.Text = Properties.Resources.ProbandInfo_PlayerType_NoGamer;
            this.GenderGroupBox.Text = Properties.Resources.ProbandInfo_Gender;
            this.MaleRadioButton.Text = Properties.Resources.ProbandInfo_Gender_Male;
            this.FemaleRadioButton.Text = Properties.Resources.ProbandInfo_Gender_Female;
            this.AgeGroupBox.Text = Properties.Resources.ProbandInfo_Age;
            this.AgeLabel.Text = Properties.Resources.ProbandInfo_Age_Years;
            this.GenreExpGroupBox.Text = Properties.Resources.ProbandInfo_GenreExperience;
            this.NoneGenreExpRadioButton.Text = Properties.Resources.ProbandInfo_GenreExperience_None;
            this.LowGenreExpRadioButton.Text = Properties.Resources.ProbandInfo_GenreExperience_Low;
            this.MediumGenreExpRadioButton.Text = Properties.Resources.ProbandInfo_GenreExperience_Medium;
            this.HighGenreExpRadioButton.Text = Properties.Resources.ProbandInfo_GenreExperience_High;
            this.ProGenreExpRadioButton.Text = Properties.Resources.ProbandInfo_GenreExperience_Pro;
            this.GameExpGroupBox.Text = Properties.Resources.ProbandInfo_GameExperience;
            this.NoneGameExpRadioButton.Text = Properties.Resources.ProbandInfo_GameExperience_None;
            this.LowGameExpRadioButton.Text = Properties.Resources.ProbandInfo_GameExperience_Low;
            this.MediumGameExpRadioButton.Text = Properties.Resources.ProbandInfo_GameExperience_Medium;
            this.HighGameExpRadioButton.Text = Properties.Resources.ProbandInfo_GameExperience_High;
            this.ProGameExpRadioButton.Text = Properties.Resources.ProbandInfo_GameExperience_Pro;
            this.SystemGroupBox.Text = Properties.Resources.ProbandInfo_System;
            this.PCWCheckBox.Text = Properties.Resources.ProbandInfo_System_PCWindows;
            this.PCLCheckBox.Text = Properties.Resources.ProbandInfo_System_PCLinux;
            this.MacCheckBox.Text = Properties.Resources.ProbandInfo_System_MAC;
            this.XBOXCheckBox.Text = Properties.Resources.ProbandInfo_System_XBOX;
            this.XBOX360CheckBox.Text = Properties.Resources.ProbandInfo_System_XBOX360;
            this.WIICheckBox.Text = Properties.Resources.ProbandInfo_System_WII;
            this.PS2CheckBox.Text = Properties.Resources.ProbandInfo_System_PS2;
            this.PS3CheckBox.Text = Properties.Resources.ProbandInfo_System_PS3;
            this.NDSCheckBox.Text = Properties.Resources.ProbandInfo_System_NDS;
            this.PlayTimeGroupBox.Text = Properties.Resources.ProbandInfo_Time;
            this.TimeLabel.Text = Properties.Resources.ProbandInfo_Time_Hours;
        }

        /// <summary>
        /// Refuses to close until checkData passes. The designer turns off the control box, so the
        /// user leaves the dialog through this button once everything is answered.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            bool check = checkData();

            if (check == false)
            {
                // The reminder text comes from the same resources, so it follows the de-DE culture
                // set in the constructor.
                MessageBox.Show(Properties.Resources.Message_Answer_All_Questions);
            }
            else
            {
                // UpdateData runs before Close so that data already holds the answers by the time
                // the form closes.
                UpdateData();
                Close();
            }
        }

        /// <summary>
        /// Rebuilds every entry from scratch, resetting the key prefixes first so that repeated
        /// calls replace earlier answers instead of extending them.
        /// </summary>
        private void UpdateData()
        {
            data[0] = "PlayerType = ";
            data[1] = "Gender = ";
            data[2] = "PlayTime = ";
            data[3] = "GenreExperience = ";
            data[4] = "GameExperience = ";
            data[5] = "Systems = ";
            data[6] = "Age = ";
            
            // Radio buttons sharing a group box exclude one another, so at most one of these
            // appends fires per group. With none checked, the entry stays as the bare prefix, e.g.
            // "PlayerType = ".
            if (CoreGamerRadioButton.Checked == true)
            {
                data[0] += CoreGamerRadioButton.Text;
            }
            if (CasualGamerRadioButton.Checked == true)
            {
                data[0] += CasualGamerRadioButton.Text;
            }
            if (NoGamerRadioButton.Checked == true)
            {
                data[0] += NoGamerRadioButton.Text;
            }

            if (MaleRadioButton.Checked == true)
            {
                data[1] += MaleRadioButton.Text;
            }
            if (FemaleRadioButton.Checked == true)
            {
                data[1] += FemaleRadioButton.Text;
            }
            
            // Time and age are copied as typed, with no number parsing; checkData only ensures
            // they are not empty.
            data[2] += TimeTextBox.Text;
            // Age goes to the last slot, index 6, even though it is filled here between PlayTime
            // and GenreExperience.
            data[6] += AgeTextBox.Text;

            if (NoneGenreExpRadioButton.Checked == true)
            {
                data[3] += NoneGenreExpRadioButton.Text;
            }
            if (LowGenreExpRadioButton.Checked == true)
            {
                data[3] += LowGenreExpRadioButton.Text;
            }
            if (MediumGenreExpRadioButton.Checked == true)
            {
                data[3] += MediumGenreExpRadioButton.Text;
            }
            if (HighGenreExpRadioButton.Checked == true)
            {
                data[3] += HighGenreExpRadioButton.Text;
            }
            if (ProGenreExpRadioButton.Checked == true)
            {
                data[3] += ProGenreExpRadioButton.Text;
            }

            if (NoneGameExpRadioButton.Checked == true)
            {
                data[4] += NoneGameExpRadioButton.Text;
            }
            if (LowGameExpRadioButton.Checked == true)
            {
                data[4] += LowGameExpRadioButton.Text;
            }
            if (MediumGameExpRadioButton.Checked == true)
            {
                data[4] += MediumGameExpRadioButton.Text;
            }
            if (HighGameExpRadioButton.Checked == true)
            {
                data[4] += HighGameExpRadioButton.Text;
            }
            if (ProGameExpRadioButton.Checked == true)
            {
                data[4] += ProGameExpRadioButton.Text;
            }

            
            // Each checked system adds its caption plus ';'. Ticking only the first two boxes
            // gives "Systems = " + PCW caption + ";" + PCL caption + ";", keeping the trailing
            // separator. The order follows these tests, not the screen layout.
            if (PCWCheckBox.Checked == true)
            {
                data[5] += PCWCheckBox.Text + ";";
            }
            if (PCLCheckBox.Checked == true)
            {
                data[5] += PCLCheckBox.Text + ";";
            }
            if (MacCheckBox.Checked == true)
            {
                data[5] += MacCheckBox.Text + ";";
            }
            if (XBOXCheckBox.Checked == true)
            {
                data[5] += XBOXCheckBox.Text + ";";
            }
            if (XBOX360CheckBox.Checked == true)
            {
                data[5] += XBOX360CheckBox.Text + ";";
            }
            if (WIICheckBox.Checked == true)
            {
                data[5] += WIICheckBox.Text + ";";
            }
            if (PS2CheckBox.Checked == true)
            {
                data[5] += PS2CheckBox.Text + ";";
            }
            if (PS3CheckBox.Checked == true)
            {
                data[5] += PS3CheckBox.Text + ";";
            }
            if (NDSCheckBox.Checked == true)
            {
                data[5] += NDSCheckBox.Text + ";";
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so changes made by the caller show up here, and a
        /// later UpdateData overwrites what the caller holds.
        /// </summary>
        public string[] getData()
        {
            return data;
        }

        /// <summary>
        /// Restores the form from segments separated by '|', each expected to look like an entry
        /// UpdateData produces. A segment is routed by the key it contains, so segment order does
        /// not matter and a segment with no key is skipped. A question whose key never appears
        /// keeps its current state.
        /// </summary>
        public void setData(String data)
        {
            
            String[] cut;
            // A null argument throws here.
            cut = data.Split('|');

            for (int i = 0; i < cut.Length; i++)
            {
                if (cut[i].Contains("PlayerType") == true)
                {
                    // Clearing the group first means that a segment naming no known caption leaves
                    // the question unanswered instead of keeping an old choice.
                    this.CoreGamerRadioButton.Checked = false;
                    this.CasualGamerRadioButton.Checked = false;
                    this.NoGamerRadioButton.Checked = false;

                    // Matching is by substring of the current captions. Setting a radio button
                    // unchecks its siblings in the same group box, so if several captions occur in
                    // the segment, the one tested last stays checked.
                    if (cut[i].Contains(CasualGamerRadioButton.Text) == true)
                    {
                        this.CasualGamerRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(CoreGamerRadioButton.Text) == true)
                    {
                        this.CoreGamerRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(NoGamerRadioButton.Text) == true)
                    {
                        this.NoGamerRadioButton.Checked = true;
                    }
                }

                if (cut[i].Contains("Gender") == true)
                {
                    this.MaleRadioButton.Checked = false;
                    this.FemaleRadioButton.Checked = false;

                    if (cut[i].Contains(MaleRadioButton.Text) == true)
                    {
                        this.MaleRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(FemaleRadioButton.Text) == true)
                    {
                        this.FemaleRadioButton.Checked = true;
                    }
                }
                if (cut[i].Contains("PlayTime") == true)
                {
                    // Removing 11 characters drops the "PlayTime = " prefix (8 letters plus " =
                    // "). The segment must start with that prefix, and a segment shorter than 11
                    // characters makes Remove throw.
                    TimeTextBox.Text = cut[i].Remove(0, 11);

                }

                // GenreExperience and GameExperience are separate keys and neither contains the
                // other, so each segment reaches only its own block.
                if (cut[i].Contains("GenreExperience") == true)
                {
                    this.NoneGenreExpRadioButton.Checked = false;
                    this.LowGenreExpRadioButton.Checked = false;
                    this.MediumGenreExpRadioButton.Checked = false;
                    this.HighGenreExpRadioButton.Checked = false;
                    this.ProGenreExpRadioButton.Checked = false;

                    if (cut[i].Contains(NoneGenreExpRadioButton.Text) == true)
                    {
                        this.NoneGenreExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(LowGenreExpRadioButton.Text) == true)
                    {
                        this.LowGenreExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(MediumGenreExpRadioButton.Text) == true)
                    {
                        this.MediumGenreExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(HighGenreExpRadioButton.Text) == true)
                    {
                        this.HighGenreExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(ProGenreExpRadioButton.Text) == true)
                    {
                        this.ProGenreExpRadioButton.Checked = true;
                    }
                }

                if (cut[i].Contains("GameExperience") == true)
                {
                    this.NoneGameExpRadioButton.Checked = false;
                    this.LowGameExpRadioButton.Checked = false;
                    this.MediumGameExpRadioButton.Checked = false;
                    this.HighGameExpRadioButton.Checked = false;
                    this.ProGameExpRadioButton.Checked = false;

                    if (cut[i].Contains(NoneGameExpRadioButton.Text) == true)
                    {
                        this.NoneGameExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(LowGameExpRadioButton.Text) == true)
                    {
                        this.LowGameExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(MediumGameExpRadioButton.Text) == true)
                    {
                        this.MediumGameExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(HighGameExpRadioButton.Text) == true)
                    {
                        this.HighGameExpRadioButton.Checked = true;
                    }
                    if (cut[i].Contains(ProGameExpRadioButton.Text) == true)
                    {
                        this.ProGameExpRadioButton.Checked = true;
                    }
                }

                // Checkboxes are independent, so unlike the radio groups, every caption found in
                // the segment stays checked.
                if (cut[i].Contains("Systems") == true)
                {
                    this.PCWCheckBox.Checked = false;
                    this.PCLCheckBox.Checked = false;
                    this.MacCheckBox.Checked = false;
                    this.XBOXCheckBox.Checked = false;
                    this.XBOX360CheckBox.Checked = false;
                    this.WIICheckBox.Checked = false;
                    this.PS2CheckBox.Checked = false;
                    this.PS3CheckBox.Checked = false;
                    this.NDSCheckBox.Checked = false;

                    if (cut[i].Contains(PCWCheckBox.Text) == true)
                    {
                        this.PCWCheckBox.Checked = true;
                    }
                    if (cut[i].Contains(PCLCheckBox.Text) == true)
                    {
                        this.PCLCheckBox.Checked = true;
                    }
                    if (cut[i].Contains(MacCheckBox.Text) == true)
                    {
                        this.MacCheckBox.Checked = true;
                    }
                    // The XBOX360CheckBox caption is cut out before searching for the XBOXCheckBox
                    // caption. With texts like the designer's "X-Box" and "X-Box 360", a segment
                    // listing only the 360 would otherwise also tick XBOXCheckBox.
                    if (cut[i].Replace(XBOX360CheckBox.Text, "").Contains(XBOXCheckBox.Text) == true)
                    {
                        this.XBOXCheckBox.Checked = true;
                    }
                    if (cut[i].Contains(XBOX360CheckBox.Text) == true)
                    {
                        this.XBOX360CheckBox.Checked = true;
                    }
                    if (cut[i].Contains(WIICheckBox.Text) == true)
                    {
                        this.WIICheckBox.Checked = true;
                    }
                    if (cut[i].Contains(PS2CheckBox.Text) == true)
                    {
                        this.PS2CheckBox.Checked = true;
                    }
                    if (cut[i].Contains(PS3CheckBox.Text) == true)
                    {
                        this.PS3CheckBox.Checked = true;
                    }
                    if (cut[i].Contains(NDSCheckBox.Text) == true)
                    {
                        this.NDSCheckBox.Checked = true;
                    }
                }
                // The key test is case-sensitive, so "Age" does not match inside any of the other
                // keys. Remove(0, 6) strips "Age = " (3 letters plus " = ") and has the same
                // start-of-segment requirement as PlayTime.
                if (cut[i].Contains("Age") == true)
                {
                    AgeTextBox.Text = cut[i].Remove(0, 6);
                }
            }
        }

        /// <summary>
        /// Reports whether every question is answered: one choice in each of the four radio groups,
        /// at least one system, and non-empty time and age boxes. It is public, so a caller can
        /// test completeness without clicking OK.
        /// </summary>
        public bool checkData()
        {
            bool check = false;

            bool playerType = false;
            bool gender = false;
            bool genreExp = false;
            bool gameExp = false;
            bool systems = false;
            bool playerTime = false;
            bool age = false;

            if (CoreGamerRadioButton.Checked == true || CasualGamerRadioButton.Checked == true || NoGamerRadioButton.Checked == true)
            {
                playerType = true;
            }
            if (MaleRadioButton.Checked || FemaleRadioButton.Checked)
            {
                gender = true;
            }
            if (NoneGenreExpRadioButton.Checked == true || LowGenreExpRadioButton.Checked == true || MediumGenreExpRadioButton.Checked == true || HighGenreExpRadioButton.Checked == true || ProGenreExpRadioButton.Checked == true)
            {
                genreExp = true;
            }
            if (NoneGameExpRadioButton.Checked == true || LowGameExpRadioButton.Checked == true || MediumGameExpRadioButton.Checked == true || HighGameExpRadioButton.Checked == true || ProGameExpRadioButton.Checked == true)
            {
                gameExp = true;
            }
            if (PCWCheckBox.Checked == true || PCLCheckBox.Checked == true || MacCheckBox.Checked == true || XBOXCheckBox.Checked == true || XBOX360CheckBox.Checked == true || WIICheckBox.Checked == true || PS2CheckBox.Checked == true || PS3CheckBox.Checked == true || NDSCheckBox.Checked == true)
            {
                systems = true;
            }
            // Only the empty string fails; whitespace or non-numeric text such as "abc" counts as
            // answered.
            if (TimeTextBox.Text != "")
            {
                playerTime = true;
            }
            if (AgeTextBox.Text != "")
            {
                age = true;
            }

            // All seven flags must hold. A single missing answer keeps check false, and
            // OKButton_Click then shows the reminder message.
            if (playerType == true && gender == true && genreExp == true && gameExp == true && systems == true && playerTime == true && age == true)
            {
                check = true;
            }


            return check;
       }
    }
}
