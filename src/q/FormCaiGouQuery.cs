/*
 * Queries purchase documents by supplier, operator or salesperson within the chosen days, and
 * shows a clicked document's lines.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormCaiGouQuery : FormDocQuery
    {
        public FormCaiGouQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the unsuffixed searches, which ICaiGouRec documents as the '已审核' ones; other
        /// criteria give null.
        /// </summary>
        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            ICaiGouRec cg = new CaiGouRecAccDal();
            if (criterion == "供应商")
                return cg.getCaiGouByDateSup(start, end, text);
            if (criterion == "操作员")
                return cg.getCaiGouByDateOper(start, end, text);
            if (criterion == "业务员")
                return cg.getCaiGouByDateYwy(start, end, text);
            return null;
        }

        protected override DataTable detail(string bh)
        {
            ICaiGouRec cg = new CaiGouRecAccDal();
            return cg.getDetailByCaiGouRecBh(bh);
        }

        /// <summary>
        /// The record grid's columns follow the hidden bh column that the base form adds.
        /// </summary>
        private void InitializeComponent()
        {
            setup("查询（采购单）", "供应商", "操作员", "业务员");
            Tool.addColumns(dataGridView1, "zdate", "日期", "sup", "供应商", "ck", "仓库", "oper", "操作员", "ywy", "业务员", "ckje", "参考金额", "yhje", "优惠金额",
                "yfje", "应付金额", "sfje", "实付金额", "yf", "运费", "dhbh", "订货单号", "shr", "审核人", "des", "备注");
            Tool.addColumns(dataGridView2, "ItemName", "商品", "unit", "单位", "num", "数量", "price", "单价", "je", "金额", "des", "备注");
            this.Name = "FormCaiGouQuery";
        }
    }
}
