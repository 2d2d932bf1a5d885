using System;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Core.SysConfiguration
{
  /// <summary>
  /// Business-layer controller that pivots per-language translation rows into one Traduccion per
  /// key, with one field for each language.
  /// </summary>
  internal class TraduccionController : BaseController
  {
    public TraduccionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
      : base(dataBaseAccess, commonAtributes)
    {
      // no hay nada...
    }

    #region funciones públicas

    /// <summary>
    /// Función que devuelve un nueva instancia de la clase Traduccion.
    /// </summary>
    public Traduccion createTarducciones()
    {
      return new Traduccion();
    }

    /// <summary>
    /// Función para obtener las traducciones a partir de un trozo de texto
    /// </summary>
    public BusinessContainer<Traduccion> readTarducciones(string searchText, int rows)
    {
      // Grouping assumes that rows with the same key arrive one after another. If a key appears
      // again after a different key, a new Traduccion is started. Rows that share a key but differ
      // in screen or owner merge into the first row's screen and owner.
      string keyproc = string.Empty;
      Traduccion tradDetalle = null;
      
      try
      {
        BusinessContainer<Regionalizacion> regContainer = getInstance().readRegionalizacionAll(searchText, rows);
        BusinessContainer<Traduccion> tradCabecera = new BusinessContainer<Traduccion>();

        foreach (Regionalizacion reg in regContainer)
        {
          if (!keyproc.Equals(reg.Clave))
          {
            tradDetalle = new Traduccion();
            tradDetalle.ScreenId = reg.ScreenId;
            tradDetalle.Propietario = reg.Propietario;
            tradDetalle.Clave = reg.Clave;
            tradCabecera.Add(tradDetalle);
          }

          // Codes other than these four are dropped. A later row in the same language overwrites
          // the earlier text.
          switch (reg.Idioma)
          {
            case "CAT":
              tradDetalle.Catalan = reg.Texto;
              break;
            case "ESP":
              tradDetalle.Espanol = reg.Texto;
              break;
            case "ENG":
              tradDetalle.Ingles = reg.Texto;
              break;
            case "POR":
              tradDetalle.Portugues = reg.Texto;
              break;
            default:
              break;
          }
          
          keyproc = reg.Clave;
        }

        return tradCabecera;
      }
      catch (PersistenceException pe)
      {
        //si ha habido un error en la capa de persistencia
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        //si ha habido un error en la capa de negocio
        throw new OrathorException(e.Message, e);
      }
    }
    #endregion funciones públicas
  }
}
