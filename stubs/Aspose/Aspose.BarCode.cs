// Stand-in for Aspose.BarCode (paid library, not to be had): the licence check only.
namespace Aspose.BarCode
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.BarCode", licenseName);
    }
}
