/*
 * Builds a checkable tree of in-use hardware entries and their parameters from the shared
 * App.m_Hard table, and keeps check marks consistent across levels. The tree is rebuilt on Load
 * and again on every MdiChildActivate. A mouse check or uncheck cascades to all descendants, and
 * an uncheck also clears every ancestor; checking never marks ancestors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO.Ports;
using System.Threading;


namespace PriviTo
{
    public class Report : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView TreeHardView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TreeHardView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // TreeHardView
            // 
            this.TreeHardView.CheckBoxes = true;
            this.TreeHardView.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreeHardView.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.TreeHardView.FullRowSelect = true;
            this.TreeHardView.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.TreeHardView.Location = new System.Drawing.Point(0, 0);
            this.TreeHardView.Name = "TreeHardView";
            this.TreeHardView.ShowRootLines = false;
            this.TreeHardView.Size = new System.Drawing.Size(215, 451);
            this.TreeHardView.TabIndex = 11;
            this.TreeHardView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeHardView_AfterCheck);
            this.TreeHardView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeHardView_AfterSelect);
            // 
            // Report
            // 
            this.ClientSize = new System.Drawing.Size(821, 451);
            this.Controls.Add(this.TreeHardView);
            this.Name = "Report";
            this.Load += new System.EventHandler(this.Report_Load);
            this.MdiChildActivate += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);

        }

        public Report()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the tree first, so repeated calls from Load and each MdiChildActivate replace
        /// nodes instead of duplicating them.
        /// </summary>
        public void LoadSubItem()
        {
            int i, j;

            TreeHardView.Nodes.Clear();
            for (i = 0; i < App.m_HardNum; i++)
            {
                if (App.m_Hard[i].IsUse == 1)
                {
                    TreeNode tnHardRoot = new TreeNode();
                    // The root node's Name holds the hardware index as text, e.g. "2" for
                    // App.m_Hard[2].
                    tnHardRoot.Name = i.ToString();
                    tnHardRoot.Text = App.m_Hard[i].HardName;
                    TreeHardView.Nodes.Add(tnHardRoot);
                    for (j = 0; j < App.m_Hard[i].ParmNums; j++)
                    {
                        // A parameter qualifies if it is in use, or if its RegType is 0 whatever
                        // IsUse says.
                        if ((App.m_Hard[i].m_HardCS[j].IsUse == 1)
                        || (App.m_Hard[i].m_HardCS[j].RegType == 0))
                        {
                            // Keeps channel -1 and channels below HardMaxChannel; with
                            // HardMaxChannel 4, channels -1 and 0 to 3 are listed and 4 is
                            // skipped.
                            if ((App.m_Hard[i].m_HardCS[j].RegChannel == -1) | (App.m_Hard[i].m_HardCS[j].RegChannel < App.m_Hard[i].HardMaxChannel))
                            {
                                TreeNode tnHarditem = new TreeNode();
                                tnHarditem.Name = App.m_Hard[i].m_HardCS[j].CSName;
                                tnHarditem.Text = App.m_Hard[i].m_HardCS[j].CSName;
                                tnHardRoot.Nodes.Add(tnHarditem);
                            }
                        }
                    }
                }
            }
            System.Threading.Thread.Sleep(1);
        }
        private void Report_Load(object sender, System.EventArgs e)
        {
            LoadSubItem();
        }

        /// <summary>
        /// Requires currNode.Parent to be non-null and walks upward, setting each ancestor up to
        /// the root.
        /// </summary>
        private void SetParentNodeCheckedState(TreeNode currNode, bool state)
        {
            TreeNode parentNode = currNode.Parent;
            parentNode.Checked = state;
            if (currNode.Parent.Parent != null)
            {
                SetParentNodeCheckedState(currNode.Parent, state);
            }
        }

        //递归 设置子孙级的节点选中状态
        private void SetChildNodeCheckedState(TreeNode currNode, bool state)
        {
            // Depth-first: each child is set before its own descendants.
            TreeNodeCollection nodes = currNode.Nodes;
            if (nodes.Count > 0)
            {
                foreach (TreeNode tn in nodes)
                {
                    tn.Checked = state;
                    SetChildNodeCheckedState(tn, state);
                }
            }
        }


        private void TreeHardView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
 
        }

        private void TreeHardView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Setting Checked in the helpers raises AfterCheck again with a non-mouse action, so
            // this filter stops those events from cascading a second time.
            if (e.Action == TreeViewAction.ByMouse)
            {
                //子孙级的节点相应复选框选中状态响应父亲节点的变化
                if (e.Node.Checked == true)
                {      //选中父亲节点
                    SetChildNodeCheckedState(e.Node, true);
                }
                else if (e.Node.Checked == false)
                {  //取消选中父亲节点
                    SetChildNodeCheckedState(e.Node, false);
                    if (e.Node.Parent != null) //有父亲节点
                    {
                       //往上遍历祖宗节点，设置对应的选中状态
                        SetParentNodeCheckedState(e.Node, false);
                    }
                }
            }
        }

    }
} 
