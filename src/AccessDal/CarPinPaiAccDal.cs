using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class CarPinPaiAccDal : ICarPinPai
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            try
            {
                DataSet ds = dal.getDataSetBySql("select top 1 bh from CarPinPai order by id desc");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return "CarPinPai-1";
                string[] strs = ds.Tables[0].Rows[0][0].ToString().Split('-');
                return "CarPinPai-" + Convert.ToString(Convert.ToInt64(strs[1]) + 1);
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        public bool addCarPinPai(string bh, string Name, string des)
        {
            return dal.execute("insert into CarPinPai(bh,Name,des) values(@bh,@Name,@des)", bh, Name, des);
        }

        public bool deleteCarPinPai(string bh)
        {
            return dal.execute("delete from CarPinPai where bh=@bh", bh);
        }

        public DataTable getCarPinPai()
        {
            return dal.getDataTable("select * from CarPinPai order by id");
        }
    }
}
