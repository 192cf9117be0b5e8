/*
 * Vehicle archive screen over FormArchive, backed by the vehicle, customer and brand data layers.
 * Check requires a plate and resolves the typed owner name to a customer row kept in cus. Create
 * and Change read the owner's bh and Name from that row, so they rely on a passing Check having
 * run first.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormCar : FormArchive
    {
        private ICheLiang icl = new CheLiangAccDal();
        private ICustomer ic = new CustomerAccDal();
        private ICarPinPai ip = new CarPinPaiAccDal();
        /// <summary>
        /// Customer row chosen by the last Check; it stays null until a typed name resolves.
        /// </summary>
        private DataRow cus;

        public FormCar()
        {
            InitializeComponent();
        }

        protected override string Check()
        {
            if (V("Pz") == "")
                return "车牌号不能为空!";
            DataTable dt = ic.getCustomerByName(V("CusName"));
            cus = null;
            // Takes the first row whose Name equals the typed text exactly, or the only row when
            // the search returns one. For example, typing "ABC" with results "ABC" and "ABCD"
            // picks "ABC", while a single result "ABCD" is accepted.
            if (V("CusName") != "" && dt != null)
                foreach (DataRow r in dt.Rows)
                    if (cus == null && (r["Name"].ToString() == V("CusName") || dt.Rows.Count == 1))
                        cus = r;
            return cus == null ? "请输入客户档案中的车主名称!" : null;
        }

        protected override DataTable Find(string criterion, string text)
        {
            return criterion == "车主" ? icl.getCheLiangByCusName(text) : icl.getCheLiangByPz(text);
        }

        protected override bool Create()
        {
            string bh = icl.getBh();
            return bh != "return_error" && icl.addCheLiang(bh, cus["bh"].ToString(), cus["Name"].ToString(), V("Lxr"), V("Tel"), V("Xh"), V("Pz"), V("Pp"), "", V("Ys"), V("Vin"), V("FdjBm"), "", "", "", "", "", "", "", "", "", "", "", "", "", 0, "", "", "", "", N("Cslc"), N("Ypjlc"), D("HtDate"), D("CjDate"), D("HyDate"), V("Des"));
        }

        protected override bool Change(string bh)
        {
            return icl.updateCheLiang(cus["bh"].ToString(), cus["Name"].ToString(), V("Lxr"), V("Tel"), V("Xh"), V("Pz"), V("Pp"), "", V("Ys"), V("Vin"), V("FdjBm"), "", "", "", "", "", "", "", "", "", "", "", "", "", 0, "", "", "", "", N("Cslc"), N("Ypjlc"), D("HtDate"), D("CjDate"), D("HyDate"), V("Des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return icl.deleteCheLiangByBh(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormCar";
            this.Text = "车辆档案";
            Criteria("车牌号", "车主");
            AddColumn("bh", "编号");
            AddColumn("Pz", "车牌号");
            AddColumn("CusName", "车主");
            AddColumn("Lxr", "联系人", 80);
            AddColumn("Tel", "电话");
            AddColumn("Pp", "品牌", 80);
            AddColumn("Xh", "型号", 80);
            AddColumn("Ys", "颜色", 60);
            AddColumn("Vin", "车架号", 120);
            AddColumn("Des", "备注");
            AddText("Pz", "车牌号");
            AddText("CusName", "车主");
            AddPick("Pp", "品牌", ip.getCarPinPai(), "Name", "Name");
            AddText("Lxr", "联系人");
            AddText("Tel", "电话");
            AddText("Xh", "型号");
            AddText("Ys", "颜色");
            AddText("Vin", "车架号");
            AddText("FdjBm", "发动机号");
            AddNum("Cslc", "初始里程");
            AddNum("Ypjlc", "月均里程");
            AddDate("HtDate", "换胎日期");
            AddDate("CjDate", "车检日期");
            AddDate("HyDate", "换油日期");
            AddText("Des", "备注");
        }
    }
}
