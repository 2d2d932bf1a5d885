// Written for the gap FormGrafico names (Orathor.Properties.Resources.TRADITIONAL; no part holds ORATHOR's
// own resources): the chart's scroll-bar image, the one UsrGrafico's chart (Zalvovex.Interfaces) ships.
using System.Drawing;
using System.Resources;

namespace Orathor.Properties
{
    internal static class Resources
    {
        private static ResourceManager objResourceManager;

        /// <summary>The chart's "traditional" scroll-bar image.</summary>
        internal static Bitmap TRADITIONAL
        {
            get
            {
                if (objResourceManager == null)
                    objResourceManager = new ResourceManager("Zalvovex.Interfaces.UsrGrafico", typeof(Zalvovex.Interfaces.UsrGrafico).Assembly);
                return (Bitmap)objResourceManager.GetObject("objZalvovexChart.ScrollBarImage");
            }
        }
    }
}
