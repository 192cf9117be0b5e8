/*
 * Department tree editor built directly on Form rather than FormArchive. The tree is rebuilt from
 * the IDepartment data layer on load and after every add, update or delete, keeping the current
 * selection by its key. Selecting a node copies that department's name, leader and note into the
 * three text boxes. The four buttons write those boxes back as a new top-level department, a new
 * child of the selected node, or an update of the selected node, or they delete the selected node.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormDepartment : Form
    {
        private IContainer components = null;
        private IDepartment idep = new DepartmentAccDal();
        private TreeView treeView1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;

        public FormDepartment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one node per row, keyed by bh and labelled with Name, then recurses on that
        /// department's children. For example, a root A with child B adds A, loads A's children and
        /// adds B, and stops when B's child query comes back null or empty.
        /// </summary>
        private void LoadNodes(TreeNodeCollection nodes, DataTable dt)
        {
            if (dt == null)
                return;
            foreach (DataRow r in dt.Rows)
            {
                TreeNode n = nodes.Add(r["bh"].ToString(), r["Name"].ToString());
                LoadNodes(n.Nodes, idep.getChildernDepartmentByPbh(r["bh"].ToString()));
            }
        }

        private void FormDepartment_Load(object sender, EventArgs e)
        {
            // Captures the selected key before Clear drops the nodes, so the same department can
            // be selected again after the rebuild; selecting it raises AfterSelect, which refills
            // the boxes.
            string bh = treeView1.SelectedNode == null ? "" : treeView1.SelectedNode.Name;
            treeView1.Nodes.Clear();
            treeView1.SelectedNode = null;
            LoadNodes(treeView1.Nodes, idep.getRoot());
            treeView1.ExpandAll();
            TreeNode[] found = treeView1.Nodes.Find(bh, true);
            // When the previously selected department no longer exists, as after a delete, the
            // boxes are cleared instead.
            if (found.Length > 0)
                treeView1.SelectedNode = found[0];
            else
                textBox1.Text = textBox2.Text = textBox3.Text = "";
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DataTable dt = idep.getDepartmentByBh(e.Node.Name);
            // With no matching row, the boxes keep their previous contents.
            if (dt != null && dt.Rows.Count > 0)
            {
                textBox1.Text = dt.Rows[0]["Name"].ToString();
                textBox2.Text = dt.Rows[0]["Leader"].ToString();
                textBox3.Text = dt.Rows[0]["Des"].ToString();
            }
        }

        /// <summary>
        /// Shows a prompt and returns false when a selected node is required but missing, or when
        /// the trimmed name is empty; otherwise it returns true.
        /// </summary>
        private bool Ready(bool needNode)
        {
            if (needNode && treeView1.SelectedNode == null)
                MessageBox.Show("请先选择一个部门!", "提示");
            else if (textBox1.Text.Trim() == "")
                MessageBox.Show("部门名称不能为空!", "提示");
            else
                return true;
            return false;
        }

        private void Done(bool ok)
        {
            MessageBox.Show(ok ? "保存成功!" : "保存失败!", "提示");
            FormDepartment_Load(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Ready(false))
                Done(idep.createRoot(idep.getBh(), textBox1.Text.Trim(), textBox2.Text.Trim(), textBox3.Text.Trim()));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Ready(true))
                Done(idep.AddChildDepartment(idep.getBh(), textBox1.Text.Trim(), treeView1.SelectedNode.Name, textBox2.Text.Trim(), textBox3.Text.Trim()));
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (Ready(true))
                Done(idep.updateDepartment(textBox1.Text.Trim(), textBox2.Text.Trim(), textBox3.Text.Trim(), treeView1.SelectedNode.Name));
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("请先选择一个部门!", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除该部门及其所有下级部门吗?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!idep.deleteDepartmentByPbh(treeView1.SelectedNode.Name))
                MessageBox.Show("删除失败!", "提示");
            // The tree is reloaded whether or not the delete succeeded.
            FormDepartment_Load(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.SuspendLayout();
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(260, 380);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.label1.Location = new Point(290, 18);
            this.label1.Size = new Size(60, 20);
            this.label1.Text = "部门名称";
            this.label2.Location = new Point(290, 50);
            this.label2.Size = new Size(60, 20);
            this.label2.Text = "负责人";
            this.label3.Location = new Point(290, 82);
            this.label3.Size = new Size(60, 20);
            this.label3.Text = "备注";
            this.textBox1.Location = new Point(355, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(200, 21);
            this.textBox2.Location = new Point(355, 47);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(200, 21);
            this.textBox3.Location = new Point(355, 79);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(200, 21);
            this.button1.Location = new Point(290, 120);
            this.button1.Name = "button1";
            this.button1.Size = new Size(130, 23);
            this.button1.Text = "添加顶级部门";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(425, 120);
            this.button2.Name = "button2";
            this.button2.Size = new Size(130, 23);
            this.button2.Text = "添加下级部门";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(290, 150);
            this.button3.Name = "button3";
            this.button3.Size = new Size(130, 23);
            this.button3.Text = "修改";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Location = new Point(425, 150);
            this.button4.Name = "button4";
            this.button4.Size = new Size(130, 23);
            this.button4.Text = "删除";
            this.button4.Click += new EventHandler(this.button4_Click);
            this.ClientSize = new Size(572, 404);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Name = "FormDepartment";
            this.Text = "部门档案";
            this.Load += new EventHandler(this.FormDepartment_Load);
            this.ResumeLayout(false);
        }
    }
}
