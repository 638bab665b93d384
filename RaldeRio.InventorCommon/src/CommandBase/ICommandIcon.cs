/*
 * Exposes a settable source icon alongside three Icon variants and small and large IPictureDisp
 * pictures for the ribbon.
 */
using System.Drawing;
using stdole;

namespace RaldeRio.InventorCommon.CommandBase
{
    public interface ICommandIcon
    {
        Icon Ico16 { get; }
        Icon Ico24 { get; }
        Icon Ico32 { get; }

        IPictureDisp SmallRibboIcon { get; }
        IPictureDisp LargeRibboIcon { get; }
        Icon SourceIcon { get; set; }
    }
}
