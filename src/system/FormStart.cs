/*
 * Lays out twelve public buttons built by AddButton in rows 60 pixels apart and columns 130 apart.
 * The numbering does not follow the layout: button6 is 销售订货 and button4 is 销售退货. Wire handlers by
 * field, not by position.
 */
using System.Drawing;
using System.Windows.Forms;

namespace system
{
    /// <summary>
    /// The navigation page inside Form1; Form1 wires its buttons to the handlers that open the
    /// document screens.
    /// </summary>
    public class FormStart : Form
    {
        public Button button1;
        public Button button2;
        public Button button3;
        public Button button4;
        public Button button5;
        public Button button6;
        public Button button7;
        public Button button8;
        public Button button9;
        public Button button10;
        public Button button11;
        public Button button12;

        public FormStart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each button is 110 by 40 and is added to Controls here, so callers keep only the
        /// reference.
        /// </summary>
        private Button AddButton(string text, int x, int y)
        {
            Button b = new Button();
            b.Location = new Point(x, y);
            b.Size = new Size(110, 40);
            b.Text = text;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label label1 = new Label();
            label1.AutoSize = true;
            label1.Location = new Point(30, 20);
            label1.Font = new Font(this.Font.FontFamily, 14F);
            label1.Text = "业务导航";
            this.Controls.Add(label1);
            this.button1 = AddButton("采购订货", 30, 70);
            this.button2 = AddButton("采购开单", 160, 70);
            this.button3 = AddButton("采购退货", 290, 70);
            this.button6 = AddButton("销售订货", 30, 130);
            this.button5 = AddButton("销售开单", 160, 130);
            this.button4 = AddButton("销售退货", 290, 130);
            this.button12 = AddButton("入库", 30, 190);
            this.button11 = AddButton("出库", 160, 190);
            this.button10 = AddButton("调拨", 290, 190);
            this.button9 = AddButton("库存调整", 420, 190);
            this.button8 = AddButton("其他收入", 30, 250);
            this.button7 = AddButton("其他开支", 160, 250);
            this.ClientSize = new Size(600, 330);
            this.Name = "FormStart";
            this.Text = "导航";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
