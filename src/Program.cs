/*
 * Entry point: ignores its arguments and opens the purchase page through Register.BuyNow.
 */
#region using


#endregion

namespace BuyNow
{
    class Program
    {
        static void Main(string[] args)
        {
            Register reg = new Register();
            reg.BuyNow(); 
        }
    }
}
