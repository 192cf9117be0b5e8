/*
 * Adds, deletes and lists CarPinPai rows through BaseDal, returning false or null on failure.
 */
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
            // An empty table starts at CarPinPai-1; otherwise the result is the newest row's
            // number plus one.
            return dal.getNewBh("CarPinPai");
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
            // Lists every row in id order.
            return dal.getDataTable("select * from CarPinPai order by id");
        }
    }
}
