/*
 * Builds a panel with a four-question survey that the player fills in after each round and turns
 * the chosen answers into one delimited string. CreateQuestionnaire lays out the controls, adds
 * the panel to the main window and subscribes to the window's NewRound event. That event shows the
 * panel again with all answers and the comment cleared. On Continue, the click handler checks that
 * every question has an answer. It then raises ReadQuestData with the encoded answers and the
 * comment, and hides the panel until the next round.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FlowPlayer
{
    /// <summary>
    /// The panel owns every survey control as a field, so the same controls are reused and reset on
    /// each round instead of being rebuilt.
    /// </summary>
    class Questionnaire : Panel
    {
        /// <summary>
        /// Subscribers receive the finished answer string, made of one 1-based answer number per
        /// question followed by the comment, each ending in '|'.
        /// </summary>
        public delegate void ContinueButtonPressedDelegate(string Data);
        public event ContinueButtonPressedDelegate ReadQuestData;

        /// <summary>
        /// Each of the four group boxes holds the five radio buttons of one question, which makes
        /// those five mutually exclusive within their box.
        /// </summary>
        private GroupBox Skillbox = new GroupBox();
        private GroupBox Taskbox = new GroupBox();
        private GroupBox Exitebox = new GroupBox();
        private GroupBox Feelbox = new GroupBox();
        private TextBox Commentbox = new TextBox();
        private Button ContinueButton = new Button();
        private RadioButton Q1_1 = new RadioButton();
        private RadioButton Q1_2 = new RadioButton();
        private RadioButton Q1_3 = new RadioButton();
        private RadioButton Q1_4 = new RadioButton();
        private RadioButton Q1_5 = new RadioButton();
        private RadioButton Q2_1 = new RadioButton();
        private RadioButton Q2_2 = new RadioButton();
        private RadioButton Q2_3 = new RadioButton();
        private RadioButton Q2_4 = new RadioButton();
        private RadioButton Q2_5 = new RadioButton();
        private RadioButton Q3_1 = new RadioButton();
        private RadioButton Q3_2 = new RadioButton();
        private RadioButton Q3_3 = new RadioButton();
        private RadioButton Q3_4 = new RadioButton();
        private RadioButton Q3_5 = new RadioButton();
        private RadioButton Q4_1 = new RadioButton();
        private RadioButton Q4_2 = new RadioButton();
        private RadioButton Q4_3 = new RadioButton();
        private RadioButton Q4_4 = new RadioButton();
        private RadioButton Q4_5 = new RadioButton();
        private TreeView Locatable = new TreeView();


        /// <summary>
        /// Must run before the panel is used, because it sets size and position, builds every child
        /// control and hooks the round reset. AutoSize lets the panel grow beyond the given Size to
        /// fit its children.
        /// </summary>
        public void CreateQuestionnaire(Form1 Window, Point Location, Size Size)
        {
            this.Size = Size;
            this.Location = Location;
            this.AutoSize = true;
            this.Name = "QuestionairePanel";
            drawQuestionnaire();
            Window.Controls.Add(this);
            // Removing the handler before adding it keeps exactly one subscription if
            // CreateQuestionnaire runs more than once, so a new round resets the panel only once.
            Window.NewRound -= new Form1.Reactivate(Window_NewRound);
            Window.NewRound += new Form1.Reactivate(Window_NewRound);
        }

        public void SetPosition(Point Location)
        {
            this.Location = Location;
        }

        /// <summary>
        /// The row order fixes the question order in the output string, and the position inside a
        /// row fixes the number written for that answer. Q3_2, for example, is written as 2 in the
        /// third slot.
        /// </summary>
        private RadioButton[][] GetAnswerGroups()
        {
            return new RadioButton[][]
            {
                new RadioButton[] { Q1_1, Q1_2, Q1_3, Q1_4, Q1_5 },
                new RadioButton[] { Q2_1, Q2_2, Q2_3, Q2_4, Q2_5 },
                new RadioButton[] { Q3_1, Q3_2, Q3_3, Q3_4, Q3_5 },
                new RadioButton[] { Q4_1, Q4_2, Q4_3, Q4_4, Q4_5 }
            };
        }

        /// <summary>
        /// Runs on every NewRound. It makes the panel visible and enabled again and clears all
        /// twenty answers and the comment, so nothing from the previous round is carried into the
        /// next answer string.
        /// </summary>
        private void Window_NewRound()
        {
            this.Show();
            foreach (RadioButton[] Group in GetAnswerGroups())
                foreach (RadioButton Answer in Group)
                    Answer.Checked = false;
            Commentbox.Clear();
            this.Enabled = true;
        }

        /// <summary>
        /// The 10x10 size is only a starting point; with AutoSize the box grows to fit the answers
        /// added later.
        /// </summary>
        private void SetupGroupBox(GroupBox Box, int X, string Text)
        {
            Box.Location = new Point(X, 10);
            Box.Size = new Size(10, 10);
            Box.Text = Text;
            Box.AutoSize = true;
            this.Controls.Add(Box);
        }

        /// <summary>
        /// Every answer sits at X 10 inside its group box with a fixed 120x20 size, so only the Y
        /// offset separates the rows.
        /// </summary>
        private void AddAnswer(GroupBox Box, RadioButton Answer, int Y, string Text)
        {
            Answer.Location = new Point(10, Y);
            Answer.Text = Text;
            Answer.Size = new Size(120, 20);
            Box.Controls.Add(Answer);
            Answer.UseCompatibleTextRendering = true;
        }

        /// <summary>
        /// Group boxes are placed 150 pixels apart along the top (X = 0, 150, 300, 450). The
        /// comment label, comment box and Continue button sit below them at Y 165 and 200.
        /// </summary>
        private void drawQuestionnaire()
        {
            int BoxDistance = 150;
            int RowHeight = 20;

            Taskbox.UseCompatibleTextRendering = true;
            Skillbox.UseCompatibleTextRendering = true;
            Exitebox.UseCompatibleTextRendering = true;
            Feelbox.UseCompatibleTextRendering = true;

            SetupGroupBox(Taskbox, 0, FlowPlayer.Properties.Resources.Taskbox_Text);
            SetupGroupBox(Skillbox, BoxDistance, FlowPlayer.Properties.Resources.Skillbox_Text);
            SetupGroupBox(Exitebox, 2 * BoxDistance, FlowPlayer.Properties.Resources.Exitebox_Text);
            SetupGroupBox(Feelbox, 3 * BoxDistance, FlowPlayer.Properties.Resources.Feelbox_Text);

            Commentbox.Location = new Point(10, 200);
            Commentbox.Multiline = true;
            Commentbox.Size = new Size(400, 40);
            this.Controls.Add(Commentbox);

            Label CommentLabel = new Label();
            CommentLabel.Location = new Point(10, 165);
            CommentLabel.Text = FlowPlayer.Properties.Resources.Commentbox_Label;
            this.Controls.Add(CommentLabel);

            ContinueButton.Text = FlowPlayer.Properties.Resources.ContinueButton_Text;
            ContinueButton.Location = new Point(430, 200);
            ContinueButton.UseCompatibleTextRendering = true;
            this.Controls.Add(ContinueButton);

            // Answer rows start at RowHeight + TopOffset, so the five answers in each box fall at
            // Y 60, 80, 100, 120 and 140.
            int TopOffset = 40;

            AddAnswer(Taskbox, Q1_1, RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q1_1);
            AddAnswer(Taskbox, Q1_2, 2 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q1_2);
            AddAnswer(Taskbox, Q1_3, 3 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q1_3);
            AddAnswer(Taskbox, Q1_4, 4 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q1_4);
            AddAnswer(Taskbox, Q1_5, 5 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q1_5);

            AddAnswer(Skillbox, Q2_1, RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q2_1);
            AddAnswer(Skillbox, Q2_2, 2 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q2_2);
            AddAnswer(Skillbox, Q2_3, 3 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q2_3);
            AddAnswer(Skillbox, Q2_4, 4 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q2_4);
            AddAnswer(Skillbox, Q2_5, 5 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q2_5);

            AddAnswer(Exitebox, Q3_1, RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q3_1);
            AddAnswer(Exitebox, Q3_2, 2 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q3_2);
            AddAnswer(Exitebox, Q3_3, 3 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q3_3);
            AddAnswer(Exitebox, Q3_4, 4 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q3_4);
            AddAnswer(Exitebox, Q3_5, 5 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q3_5);

            AddAnswer(Feelbox, Q4_1, RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q4_1);
            AddAnswer(Feelbox, Q4_2, 2 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q4_2);
            AddAnswer(Feelbox, Q4_3, 3 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q4_3);
            AddAnswer(Feelbox, Q4_4, 4 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q4_4);
            AddAnswer(Feelbox, Q4_5, 5 * RowHeight + TopOffset, FlowPlayer.Properties.Resources.Q4_5);

            // The remove-then-add pair keeps a single Click handler, so one press raises
            // ReadQuestData once even if the layout code runs again.
            ContinueButton.Click -= new EventHandler(ContinueButton_Click);
            ContinueButton.Click += new EventHandler(ContinueButton_Click);
        }

        /// <summary>
        /// Walks the four answer groups in order and appends the 1-based index of each checked
        /// radio button. It counts a group as answered if any button in it is checked. Fewer than
        /// four answered groups stops with a message and leaves the panel open.
        /// </summary>
        private void ContinueButton_Click(object sender, EventArgs e)
        {
            int AnsweredQuestions = 0;
            string Data = "";

            foreach (RadioButton[] Group in GetAnswerGroups())
            {
                bool Answered = false;
                for (int i = 0; i < Group.Length; i++)
                {
                    if (Group[i].Checked)
                    {
                        Answered = true;
                        // Index i is 0-based, so the first answer in a group is written as "1" and
                        // the fifth as "5".
                        Data += (i + 1).ToString() + "|";
                    }
                }
                if (Answered) AnsweredQuestions++;
            }

            // All four questions are required; the comment is optional and may be empty.
            if (AnsweredQuestions < 4)
            {
                MessageBox.Show(FlowPlayer.Properties.Resources.Message_Answer_All_Questions);
                return;
            }

            // A '|' inside the comment is replaced with ';' so that it cannot add an extra field.
            // With answers 3, 1, 5, 2 and the comment "a|b", Data becomes "3|1|5|2|a;b|".
            Data = Data + Commentbox.Text.Replace('|', ';') + "|";
            ReadQuestData(Data);
            // The panel stays hidden until the next NewRound shows it again.
            this.Hide();
        }
    }
}
