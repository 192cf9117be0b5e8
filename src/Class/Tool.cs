namespace QuateVex.Class
{
    public class Tool
    {
        public static decimal MyConvertDecimal(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? d : 0;
        }
    }
}
