/*
 * Keeps a list of rated frames in a tree view hosted on a main window, and reads and writes them
 * as pipe-separated text lines. CreateFlowDataView must run first, because most other methods use
 * the tree it creates; Destroy removes that tree from the window by its name. LoadFile turns Frame
 * and TimeIndex lines into top-level nodes, each with five child values. It hands the Timer and
 * PlayerData values to subscribers through the two events. SaveFile writes the same layout back
 * with those two lines last, and sendFlowData flattens the five child values into one string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace FlowPlayer
{
    class FlowData : Form
    {
        public delegate void SetTimer(int timer);
        public delegate void SetProband(string data);
        /// <summary>
        /// Raised by LoadFile with the number parsed from a Timer line. It is invoked without a
        /// null check, so a missing subscriber throws inside LoadFile's try block.
        /// </summary>
        public event SetTimer SetNewTimer;
        public event SetProband SetProbandData;
        public TreeView _DataView;

        /// <summary>
        /// Builds the tree only once; later calls keep the existing tree and ignore the new size
        /// and location. The tree is hidden when created. SetSize and SetPosition are called only
        /// after assignment, because both dereference _DataView.
        /// </summary>
        public void CreateFlowDataView(Form1 Window, Point Location, Size Size)
        {
            if (_DataView == null)
            {
                _DataView = new TreeView();
                _DataView.Hide();
                // Destroy finds and removes the control by this key, so the two must stay the
                // same.
                _DataView.Name = "DataTreeView";

                this.SetSize(Size);
                this.SetPosition(Location);

                Window.Controls.Add(_DataView);
                
            }

        }
        public void Destroy(Form1 Window)
        {
            // Nulling the field lets a later CreateFlowDataView build a fresh tree.
            Window.Controls.RemoveByKey("DataTreeView");
            _DataView = null;
        }

        public void SetSize(Size newSize)
        {
            _DataView.Size = newSize;
        }
        public void SetPosition(Point newPosition)
        {
            _DataView.Location = newPosition;
        }

        public void AddNode(TreeView tw, string Text)
        {
            tw.Nodes.Add(Text);
        }

        public void LoadFile(string filename)
        {
            using (StreamReader streamReader = new StreamReader(filename, System.Text.Encoding.Default))
            {
                string sourcedata = streamReader.ReadToEnd();
                // Splitting on '\n' leaves a trailing '\r' on CRLF lines, which each branch
                // strips. The loop skips the last element, which is empty when the file ends with
                // a newline.
                string[] data = sourcedata.Split('\n');
                string[] dataframe;
                string[] datatimeframe;
                string playerdata;
                int  timer;

                 try
                {
                    for (int i = 0; i < data.Length - 1; i++)
                    {
                        if (data[i].StartsWith("Frame"))
                        {
                            data[i] = data[i].TrimEnd('\r');
                            dataframe = data[i].Split('|');
                            // Children are attached through Nodes[i], the line index, so every
                            // line before a Frame line must itself have added a node. SaveFile
                            // meets this by writing Timer and PlayerData last.
                            _DataView.Nodes.Add("Frame", dataframe[0]);
                            // Each Remove length strips the label that SaveFile writes after a
                            // pipe. For example, " Anforderung: " is 14 characters, " Fähigkeit: "
                            // is 12, " Erregung: " is 11 and " Gefühl: " is 9.
                            _DataView.Nodes[i].Nodes.Add("Anforderung", dataframe[1].Remove(0, 14));
                            _DataView.Nodes[i].Nodes.Add("Fähigkeit", dataframe[2].Remove(0, 12));
                            _DataView.Nodes[i].Nodes.Add("Erregung", dataframe[3].Remove(0, 11));
                            _DataView.Nodes[i].Nodes.Add("Gefühl", dataframe[4].Remove(0, 9));
                            // A sixth segment holds the comment; without one, the node still gets
                            // an empty fifth child, so every node has five children.
                            if (dataframe.Length == 6)
                            {
                                // SaveFile stores a pipe inside a comment as ';', but this turns
                                // it into ',', so the original pipe does not come back.
                                _DataView.Nodes[i].Nodes.Add("Kommentar", dataframe[5].Remove(0, 12).Replace(';', ','));
                            }
                            else
                            {
                                _DataView.Nodes[i].Nodes.Add("Kommentar", "");
                            }
                        }

                        if (data[i].StartsWith("TimeIndex"))
                        {
                            data[i] = data[i].TrimEnd('\r');
                            datatimeframe = data[i].Split('|');
                            _DataView.Nodes.Add("TimeIndex", datatimeframe[0]);
                            _DataView.Nodes[i].Nodes.Add("Anforderung", datatimeframe[1].Remove(0, 14));
                            _DataView.Nodes[i].Nodes.Add("Fähigkeit", datatimeframe[2].Remove(0, 12));
                            _DataView.Nodes[i].Nodes.Add("Erregung", datatimeframe[3].Remove(0, 11));
                            _DataView.Nodes[i].Nodes.Add("Gefühl", datatimeframe[4].Remove(0, 9));
                            if (datatimeframe.Length == 6)
                            {
                                _DataView.Nodes[i].Nodes.Add("Kommentar", datatimeframe[5].Remove(0, 12).Replace(';', ','));
                            }
                            else
                            {
                                _DataView.Nodes[i].Nodes.Add("Kommentar", "");
                            }
                        }

                        if (data[i].StartsWith("PlayerData"))
                        {
                            data[i] = data[i].TrimEnd('\r');
                            // The 12 characters removed are "PlayerData: ".
                            playerdata = data[i].Remove(0, 12);
                            this.SetProbandData(playerdata);
                        }
                        if (data[i].StartsWith("Timer"))
                        {
                            // The '\r' becomes a space rather than being removed; Convert.ToInt32
                            // accepts surrounding whitespace. Removing 7 characters drops "Timer:
                            // ".
                            data[i] = data[i].Replace('\r', ' ');
                            timer = Convert.ToInt32(data[i].Remove(0, 7 ));
                            this.SetNewTimer(timer);
                        }
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Flowdata.cs " + ex.Message);
                    // Clears the partially built tree before rethrowing, so the caller sees the
                    // original exception.
                    _DataView.Nodes.Clear();
                    throw;
                }
            }
        }

        public void SaveFile(string filename, int Timer, string Proband)
        {
            using (StreamWriter streamWriter = new StreamWriter(filename, false, System.Text.Encoding.Default))
            {
                //kompletten Baum durchsuchen
                for (int i = 0; i < this._DataView.Nodes.Count; i++)
                {
                    // Ebene 1

                    if (this._DataView.Nodes[i].Nodes.Count == 5)
                    {

                        {
                            // Pipes in the comment are written as ';' so the line still splits
                            // into six segments when loaded.
                            streamWriter.WriteLine(_DataView.Nodes[i].Text + "| Anforderung: " + _DataView.Nodes[i].Nodes[0].Text + "| Fähigkeit: " + _DataView.Nodes[i].Nodes[1].Text + "| Erregung: " + _DataView.Nodes[i].Nodes[2].Text + "| Gefühl: " + _DataView.Nodes[i].Nodes[3].Text + "| Kommentar: " + _DataView.Nodes[i].Nodes[4].Text.Replace('|', ';'));

                        }

                    }
                    else
                    {

                        {
                            // This branch writes the comment unescaped and still reads Nodes[4].
                            streamWriter.WriteLine(this._DataView.Nodes[i].Text + "| Anforderung: " + this._DataView.Nodes[i].Nodes[0].Text + "| Fähigkeit: " + this._DataView.Nodes[i].Nodes[1].Text + "| Erregung: " + this._DataView.Nodes[i].Nodes[2].Text + "| Gefühl: " + this._DataView.Nodes[i].Nodes[3].Text + "| Kommentar: " + this._DataView.Nodes[i].Nodes[4].Text);
                        }
                    }
                    
                }

                streamWriter.WriteLine("Timer: " + Timer.ToString());
                streamWriter.WriteLine("PlayerData: " + Proband);
                streamWriter.Close();
            }
        }

        public void EnterData(TreeView newData)
        {
            this._DataView.Nodes.Clear();
            for (int i = 0; i < newData.Nodes.Count;i++ )
            {
                // Cloning each node copies its children too, so later edits to newData do not
                // change this tree.
                this._DataView.Nodes.Add((TreeNode)newData.Nodes[i].Clone());
            }

        }

        /// <summary>
        /// Builds one record per top-level node as index~five values|. For example, two nodes give
        /// "0~a~b~c~d~e|1~f~g~h~i~j|".
        /// </summary>
        public string sendFlowData()
        {
            string returnString = "";
            for (int i = 0; i < _DataView.Nodes.Count; i++ )
            {
                 returnString +=   i + 
                                    "~" + _DataView.Nodes[i].Nodes[0].Text +
                                    "~" + _DataView.Nodes[i].Nodes[1].Text +
                                    "~" + _DataView.Nodes[i].Nodes[2].Text +
                                    "~" + _DataView.Nodes[i].Nodes[3].Text +
                                    "~" + _DataView.Nodes[i].Nodes[4].Text +
                                    "|";
            }

            return returnString;
        }
     }
    }
