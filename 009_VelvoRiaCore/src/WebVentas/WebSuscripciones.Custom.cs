using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    partial class WebSuscripciones
    {
        
    }
}
