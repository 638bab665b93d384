using System.Drawing;
using System.Windows.Forms;
using stdole;

namespace RaldeRio.InventorCommon
{
    /// <summary>
    /// Reaches AxHost's protected conversion of a COM picture into an Image; never instantiated.
    /// </summary>
    internal class PictureDispConverter : AxHost
    {
        private PictureDispConverter() : base("")
        {
        }

        public static Image PictureDispToImage(IPictureDisp pictureDisp)
        {
            return GetPictureFromIPicture(pictureDisp);
        }
    }
}
