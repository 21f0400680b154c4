// STAND-IN: the product hides some appinfo values with its own cipher, which is not rebuilt here.
// Decrypt hands the stored text back unchanged; the sample bank stores plain values.
namespace ExamPool.Common
{
    public class EncryptHelper
    {
        public static string Decrypt(string text)
        {
            return text;
        }
    }
}
