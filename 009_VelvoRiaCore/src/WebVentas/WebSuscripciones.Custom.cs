using VelvoRia.Collections;
using VelvoRia.Catalogs.WebVentas;
using VelvoRia.Catalogs.WebVentas.Services;
using VelvoRia.Services.Common;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    partial class WebSuscripciones
    {
        
    }
}
