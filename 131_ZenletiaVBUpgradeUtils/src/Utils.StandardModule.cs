namespace Zenletia.VBUpgrade
{
    public partial class Utils
    {
        /// <summary>
        /// Functions of the VB standard module that the compiled translator rules call
        /// (081 imports it as <c>using Utils = Zenletia.VBUpgrade.Utils.StandardModule;</c>).
        /// </summary>
        public static class StandardModule
        {
            /// <summary>The number written in upper-case hexadecimal, as VB's Hex does (negative numbers in 32-bit two's complement).</summary>
            public static string NumberToHexString(int number)
            {
                return number.ToString("X");
            }
        }
    }
}
