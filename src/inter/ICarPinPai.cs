using System.Data;

namespace QuateVex.inter
{
    /// <summary>
    /// Car brands (table CarPinPai).
    /// </summary>
    public interface ICarPinPai
    {
        string getBh();
        bool addCarPinPai(string bh, string Name, string des);
        bool deleteCarPinPai(string bh);
        DataTable getCarPinPai();
    }
}
