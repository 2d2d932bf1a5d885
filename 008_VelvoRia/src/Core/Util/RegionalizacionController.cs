/*
 * Maps rows of the regionalization table, identified by language, screen id, owner and key and
 * holding a text, to Regionalizacion business objects and back, and offers existence checks,
 * reads, text searches, writes, updates, deletes and a bulk import. Errors from the persistence
 * layer and from the code itself are rethrown as OrathorException with the original exception kept
 * as the inner one. Update, write and delete open a transaction through getInstance() and commit
 * or roll it back, while the import and the lookup tables act on dataBaseAccess directly and skip
 * transaction handling when commonAttributes reports a user-handled transaction. Several methods
 * build Hashtables of texts for one language, keyed by joined fields, where the first row seen for
 * a key wins.
 */
using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.SysConfiguration;
namespace VelvoRia.Core.Util
{
  using System.Xml;
  using VelvoRia.Core.SysConfiguration;


  internal class RegionalizacionController : BaseController
  {
    #region constructor
    /// <summary>
    /// Only forwards the database access and shared attributes to BaseController; every method
    /// below uses the inherited dataBaseAccess and commonAttributes.
    /// </summary>
    public RegionalizacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
      : base(dataBaseAccess, commonAtributes)
    {
      // no hay nada...
    }
    #endregion constructor

    #region funciones públicas

    /// <summary>
    /// Función que devuelve un nueva instancia de la clase Regionalizacion.
    /// </summary>
    public Regionalizacion createRegionalizacion()
    {
      return new Regionalizacion();
    }

    /// <summary>
    /// Función para comprobar si existe una regionalización.
    /// </summary>
    public bool existsRegionalizacion(string locale, string screenid, string propietario, string clave)
    {
      SisRegionalizacionDataBase sisRegionalizacionDataBase;

      try
      {
        // All four key parts are set before the lookup, so the row is matched on language, screen
        // id, owner and key together.
        sisRegionalizacionDataBase = new SisRegionalizacionDataBase(dataBaseAccess);
        sisRegionalizacionDataBase.setIdioma(locale);
        sisRegionalizacionDataBase.setScreenId(screenid);
        sisRegionalizacionDataBase.setPropietario(propietario);
        sisRegionalizacionDataBase.setClave(clave);

        // A missing row gives false here rather than an exception.
        return sisRegionalizacionDataBase.exists();
      }
      catch (PersistenceException pe)
      {
        // Both catch branches give the same message; only the inner exception type tells a
        // persistence error from any other.
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Función para obtener un regionalización.
    /// </summary>
    public Regionalizacion readRegionalizacion(string locale, string screenid, string propietario, string clave)
    {
      SisRegionalizacionDataBase sisRegionalizacionDataBase;
      Regionalizacion regionalizacion;

      try
      {
        sisRegionalizacionDataBase = new SisRegionalizacionDataBase(dataBaseAccess);
        sisRegionalizacionDataBase.setIdioma(locale);
        sisRegionalizacionDataBase.setScreenId(screenid);
        sisRegionalizacionDataBase.setPropietario(propietario);
        sisRegionalizacionDataBase.setClave(clave);

        // A failed read returns null instead of throwing, so callers must check for null.
        if (!sisRegionalizacionDataBase.read())
        {
          return null;
        }

        // The conversion also looks up the language name, so one read costs a second query for the
        // language.
        regionalizacion = objectDataBaseToObject(sisRegionalizacionDataBase);

        return regionalizacion;
      }
      catch (PersistenceException pe)
      {
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Función para obtener los datos de las regionalizaciones a partir de un trozo de texto.
    /// </summary>
    public string[][] getRegionalizacionByDesc(string searchText, int rows)
    {
      SisRegionalizacionDataBaseContainer sisRegionalizacionDataBaseContainer;
      string[][] entidadContainer;
      int i;
      SisRegionalizacionDataBase sisRegionalizacionDataBase;
      string[] item;

      try
      {
        sisRegionalizacionDataBaseContainer = new SisRegionalizacionDataBaseContainer(dataBaseAccess);
        sisRegionalizacionDataBaseContainer.readByDesc(searchText, rows);

        // The array is sized from Count before the loop, so each row gets exactly one slot and an
        // empty result gives a zero-length array, not null.
        entidadContainer = new string[sisRegionalizacionDataBaseContainer.Count][];

        i = 0;
        foreach (object entidadObject in sisRegionalizacionDataBaseContainer)
        {
          sisRegionalizacionDataBase = (SisRegionalizacionDataBase)entidadObject;
          // Column order of each row: 0 screen id, 1 key, 2 owner, 3 language, 4 text.
          item = new string[5];
          item[0] = sisRegionalizacionDataBase.getScreenId();
          item[1] = sisRegionalizacionDataBase.getClave();
          item[2] = sisRegionalizacionDataBase.getPropietario();
          item[3] = sisRegionalizacionDataBase.getIdioma();
          item[4] = sisRegionalizacionDataBase.getTexto();
          entidadContainer[i] = item;
          i++;
        }

        return entidadContainer;
      }
      catch (PersistenceException pe)
      {
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Función para obtener las regionalizaciones a partir de un trozo de texto.
    /// </summary>
    public BusinessContainer<Regionalizacion> readRegionalizacionAll(string searchText, int rows)
    {
      SisRegionalizacionDataBaseContainer sisRegionalizacionDataBaseContainer;
      BusinessContainer<Regionalizacion> entidadContainer;

      try
      {
        try
        {
          sisRegionalizacionDataBaseContainer = new SisRegionalizacionDataBaseContainer(dataBaseAccess);
          // The rows come from readByIdioma with the given search text; readTarducciones merges
          // consecutive rows that share a Clave, so its grouping depends on the order in which
          // this container returns them.
          sisRegionalizacionDataBaseContainer.readByIdioma(searchText, rows);

          entidadContainer = new BusinessContainer<Regionalizacion>();

          foreach (object entidadObject in sisRegionalizacionDataBaseContainer)
          {
            SisRegionalizacionDataBase regionalizacionDataBase = (SisRegionalizacionDataBase)entidadObject;
            // Each row goes through objectDataBaseToObject, so the language name is looked up once
            // per row.
            entidadContainer.Add(objectDataBaseToObject(regionalizacionDataBase));
          }

          return entidadContainer;
        }
        catch (PersistenceException pe)
        {
          throw new OrathorException(pe.Message, pe);
        }
        catch (Exception e)
        {
          throw new OrathorException(e.Message, e);
        }
      }
      catch (PersistenceException pe)
      {
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    public Boolean isValidRegionalizacion(Regionalizacion regionalizacion)
    {
      // When this returns false, update and write return without touching the database and without
      // raising an error.
      return regionalizacion.IsValid();
    }

    /// <summary>
    /// Función para actualizar una regionalización.
    /// </summary>
    public void updateRegionalizacion(Regionalizacion regionalizacion)
    {
      SisRegionalizacionDataBase regionalizacionDataBase;

      if (isValidRegionalizacion(regionalizacion))
      {
        try
        {
          //la encargada de crear la transacción es la capa de negocio
          getInstance().beginTransaction();

          // A new persistence object is built from all five fields of the business object;
          // IdiomaTexto is not carried over.
          regionalizacionDataBase = objectToObjectDataBase(regionalizacion);
          regionalizacionDataBase.update();

          //la encargada de cerrar la transacción es la capa de negocio. Si ha habido un error el catch se encarga del rollbackTransaction
          getInstance().commitTransaction();

          // The state is set to Persistent only after the commit; on any failure the object keeps
          // its previous state.
          regionalizacion.PersistenceState = PersistenceStateEnum.Persistent;
        }
        catch (PersistenceException pe)
        {
          //si ha habido un error en la capa de persistencia
          getInstance().rollbackTransaction();
          // Update attaches no ActionOnCatch and no field error, unlike write and delete.
          throw new OrathorException(pe.Message, pe);
        }
        catch (Exception e)
        {
          //si hab ido un error en capa de negocio
          getInstance().rollbackTransaction();
          throw new OrathorException(e.Message, e);
        }
      }
    }

    /// <summary>
    /// Función para escribir una regionalización.
    /// </summary>
    public void writeRegionalizacion(Regionalizacion regionalizacion)
    {
      SisRegionalizacionDataBase regionalizacionDataBase;

      if (isValidRegionalizacion(regionalizacion))
      {
        try
        {
          //la encargada de crear la transacción es la capa de negocio
          getInstance().beginTransaction();

          regionalizacionDataBase = objectToObjectDataBase(regionalizacion);
          regionalizacionDataBase.write();

          //la encargada de cerrar la transacción es la capa de negocio. Si ha habido un error el catch se encarga del rollbackTransaction
          getInstance().commitTransaction();

          regionalizacion.PersistenceState = PersistenceStateEnum.Persistent;
        }
        catch (PersistenceException pe)
        {
          //si ha habido un error en la capa de persistencia
          getInstance().rollbackTransaction();
          // Only errors flagged PropagateToUI are marked ShowMessageError; the same message is
          // also attached to the object as an external error on the "Idioma" field.
          ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowMessageError : ActionOnCatch.None;

          if (pe.PropagateToUI)
          {
            regionalizacion.AddExternalError("Idioma", pe.Message);
          }

          throw new OrathorException(pe.Message, pe, action);
        }
        catch (Exception e)
        {
          //si ha habido un error en la capa de negocio
          getInstance().rollbackTransaction();
          throw new OrathorException(e.Message, e);
        }
      }
    }

    /// <summary>
    /// Función para borrar una regionalización.
    /// </summary>
    public void deleteRegionalizacion(string locale, string screenid, string propietario, string clave)
    {
      SisRegionalizacionDataBase sisRegionalizacionDataBase;

      try
      {
        //la encargada de crear la transacción es la capa de negocio
        getInstance().beginTransaction();

        sisRegionalizacionDataBase = new SisRegionalizacionDataBase(dataBaseAccess);
        // The persistence object is addressed by the same four key parts as the read, but nothing
        // else is loaded before the delete.
        sisRegionalizacionDataBase.setIdioma(locale);
        sisRegionalizacionDataBase.setScreenId(screenid);
        sisRegionalizacionDataBase.setClave(clave);
        sisRegionalizacionDataBase.setPropietario(propietario);
        sisRegionalizacionDataBase.delete();

        //la encargada de cerrar la transacción es la capa de negocio. Si ha habido un error el catch se encarga del rollbackTransaction
        getInstance().commitTransaction();
      }
      catch (PersistenceException pe)
      {
        //si ha habido un error en la capa de persistencia
        getInstance().rollbackTransaction();
        // The action chosen here lets the overload that takes a Regionalizacion decide whether to
        // attach the message to the object.
        ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowMessageError : ActionOnCatch.None;
        throw new OrathorException(pe.Message, pe, action);
      }
      catch (Exception e)
      {
        //si ha habido un error en la capa de negocio
        getInstance().rollbackTransaction();
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Función para borrar una regionalización.
    /// </summary>
    public void deleteRegionalizacion(Regionalizacion regionalizacion)
    {
      try
      {
        // setDeleted runs only after the delete returns normally, so an object whose delete failed
        // is not marked deleted.
        deleteRegionalizacion(regionalizacion.Idioma, regionalizacion.ScreenId, regionalizacion.Propietario, regionalizacion.Clave);
        regionalizacion.setDeleted();
      }
      catch (OrathorException e)
      {
        // Only errors marked ShowMessageError are attached to the object under "Idioma"; all
        // others are rethrown without touching it.
        if (e.Action == ActionOnCatch.ShowMessageError)
        {
          regionalizacion.AddExternalError("Idioma", e.Message);
        }
        throw e;
      }
    }
    #endregion funciones públicas

    #region funciones privadas
    private Regionalizacion objectDataBaseToObject(SisRegionalizacionDataBase sysRegionalizacionDataBase)
    {
      Regionalizacion regionalizacion = new Regionalizacion();
      regionalizacion.Idioma = sysRegionalizacionDataBase.getIdioma();
      regionalizacion.ScreenId = sysRegionalizacionDataBase.getScreenId();
      regionalizacion.Clave = sysRegionalizacionDataBase.getClave();
      regionalizacion.Propietario = sysRegionalizacionDataBase.getPropietario();
      regionalizacion.Texto = sysRegionalizacionDataBase.getTexto();

      // If no language is found for the code, IdiomaTexto is left unset and the rest of the object
      // is still returned.
      Idioma idioma = getInstance().readIdioma(sysRegionalizacionDataBase.getIdioma());
      if (idioma != null)
        regionalizacion.IdiomaTexto = idioma.Nombre;

      return regionalizacion;
    }

    /// <summary>
    /// Texto is copied along with the four key parts; IdiomaTexto is not, since it only comes from
    /// the language lookup.
    /// </summary>
    private SisRegionalizacionDataBase objectToObjectDataBase(Regionalizacion regionalizacion)
    {
      SisRegionalizacionDataBase sisRegionalizacionDataBase = new SisRegionalizacionDataBase(dataBaseAccess);
      sisRegionalizacionDataBase.setIdioma(regionalizacion.Idioma);
      sisRegionalizacionDataBase.setScreenId(regionalizacion.ScreenId);
      sisRegionalizacionDataBase.setClave(regionalizacion.Clave);
      sisRegionalizacionDataBase.setPropietario(regionalizacion.Propietario);
      sisRegionalizacionDataBase.setTexto(regionalizacion.Texto);

      return sisRegionalizacionDataBase;
    }
    #endregion funciones privadas

    #region funciones por SP
    public Hashtable getRegionalizacionPorLenguaje(String lenguaje)
    {
      Hashtable translations = new Hashtable();
      // The returned table comes from the database and uses keys of the form screen id;owner;key.
      translations = getRegionalizacionPorLenguajeBBDD(lenguaje);
      return translations;
    }

    /// <summary>
    /// Builds a table of texts for one language from two XML dictionaries, Diccionario.xml under
    /// the application root and DiccionarioPersonal.xml under the server path.
    /// </summary>
    private Hashtable getRegionalizacionPorLenguajeXML(String lenguaje)
    {
      Hashtable tablaTraducciones = new Hashtable();

        XmlDocument myXmlDocument = new XmlDocument();
      XmlDocument myXmlDocPersonal = new XmlDocument();
      // With XmlResolver set to null the documents resolve no external resources while loading.
      myXmlDocument.XmlResolver = null;
      myXmlDocPersonal.XmlResolver = null;
      XmlNode nodoLenguaje = null;
      XmlNode nodoLenguajePersonal = null;
      try
      {
        String sXmlUrl = VelvoRia.Config.Configuration.getAppRoot() + "\\Diccionario.xml"; //Ruta del fichero
        try
        {
          // A malformed file raises OrathorException, but any other load error is swallowed and
          // leaves the document empty, and getNodoLenguaje then returns null for it.
          myXmlDocument.Load(sXmlUrl);
        }
        catch (XmlException exml)
        {
          throw new OrathorException(exml.Message, exml);
        }
        catch (Exception) { }

        String sXmlUrlPersonal = VelvoRia.Config.Configuration.getPathServidor() + "\\DiccionarioPersonal.xml"; //Ruta del fichero
        try
        {
          myXmlDocPersonal.Load(sXmlUrlPersonal);
        }
        catch (XmlException exml)
        {
          throw new OrathorException(exml.Message, exml);
        }
        catch (Exception) { }

        nodoLenguaje = getNodoLenguaje(myXmlDocument, lenguaje);
        nodoLenguajePersonal = getNodoLenguaje(myXmlDocPersonal, lenguaje);

        // Personal entries go in first and later duplicates are skipped, so a personal text
        // overrides the main one; for example if both define "Login;btnOk" as "Entrar" and
        // "Aceptar", the table keeps "Entrar".
        if (nodoLenguajePersonal != null)
        {
          foreach (XmlNode nodoTraduccion in nodoLenguajePersonal.ChildNodes)
          {
            if (nodoTraduccion.NodeType == XmlNodeType.Element)
            {
              // Each element must carry pantalla, clave and texto attributes; a missing one throws
              // and ends in the outer catch. Keys here are pantalla;clave, with no owner part,
              // unlike the database tables.
              String pantalla = nodoTraduccion.Attributes["pantalla"].InnerText;
              String clave = nodoTraduccion.Attributes["clave"].InnerText;
              String texto = nodoTraduccion.Attributes["texto"].InnerText;
              if (!tablaTraducciones.Contains(pantalla + ";" + clave))
                tablaTraducciones.Add(pantalla + ";" + clave, texto);
            }
          }
        }

        if (nodoLenguaje != null)
        {
          foreach (XmlNode nodoTraduccion in nodoLenguaje.ChildNodes)
          {
            // Checking the node type skips comments, whitespace and other non-element children of
            // the language node.
            if (nodoTraduccion.NodeType == XmlNodeType.Element)//Cuando el nodo es de tipo traduccion accedo a él
            {
              String pantalla = nodoTraduccion.Attributes["pantalla"].InnerText;
              String clave = nodoTraduccion.Attributes["clave"].InnerText;
              String texto = nodoTraduccion.Attributes["texto"].InnerText;
              if (!tablaTraducciones.Contains(pantalla + ";" + clave))
                tablaTraducciones.Add(pantalla + ";" + clave, texto);
            }
          }
        }

        return tablaTraducciones;
      }
      catch (Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Returns the first child of the root whose local name matches the language exactly and
    /// case-sensitively, or null for a missing document, an empty document or no match.
    /// </summary>
    private XmlNode getNodoLenguaje(XmlDocument myXmlDocument, String lenguaje)
    {
      if (myXmlDocument != null && myXmlDocument.DocumentElement != null)
      {
        XmlNode nodoRaiz = myXmlDocument.DocumentElement;
        foreach (XmlNode currentNode in nodoRaiz.ChildNodes)
        {
          if (currentNode.LocalName.Equals(lenguaje))
          {
            return currentNode; //Cojo el nodo del idioma buscado
          }
        }
      }
      return null;
    }

    private Hashtable getRegionalizacionPorLenguajeBBDD(String lenguaje)
    {
      Hashtable tablaTraducciones = new Hashtable();
      try
      {
        SisRegionalizacionDataBaseContainer regiones = new SisRegionalizacionDataBaseContainer(dataBaseAccess);
        // Loads every row for the one language, with no text filter or row limit.
        regiones.readPorLenguaje(lenguaje);

        for (int i = 0; i < regiones.Count; i++)
        {
          SisRegionalizacionDataBase reg = (SisRegionalizacionDataBase)regiones[i];
          String ScreenId = reg.getScreenId();
          String Propietario = reg.getPropietario();
          String Clave = reg.getClave();
          String Texto = reg.getTexto();
          // Key example: screen "FRM01", owner "APP", key "lblNombre" gives "FRM01;APP;lblNombre";
          // a null part is joined as an empty string, so the key itself is never null.
          String aux = ScreenId + ";" + Propietario + ";" + Clave;
          // The Contains check keeps the first text for a repeated key and keeps Hashtable.Add
          // from throwing on the duplicate.
          if (!tablaTraducciones.Contains(aux))
            tablaTraducciones.Add(aux, Texto);
        }
        return tablaTraducciones;
      }
      catch (PersistenceException pe)
      {
        // The rollback goes to dataBaseAccess directly rather than through getInstance(), and is
        // skipped when the caller manages the transaction.
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en caso de error sólo rollback si la transacción es administrada por Orathor
          dataBaseAccess.rollbackTransaction();
        }
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en caso de error sólo rollback si la transacción es administrada por Orathor
          dataBaseAccess.rollbackTransaction();
        }
        throw new OrathorException(e.Message, e);
      }
    }

    public String[][] getListaLenguajes()
    {
      try
      {
        SisIdiomaDataBaseContainer sisIdiomaDataBaseContainer;

        sisIdiomaDataBaseContainer = new SisIdiomaDataBaseContainer(dataBaseAccess);
        // The list takes whatever rows this call with an empty search text and a row count of zero
        // returns.
        sisIdiomaDataBaseContainer.readByDesc(string.Empty, 0);

        String[][] entidadContainer = new String[sisIdiomaDataBaseContainer.Count][];
        String[] entidad;
        int i = 0;

        foreach (Object entidadObject in sisIdiomaDataBaseContainer)
        {
          SisIdiomaDataBase sisIdiomaDataBase = (SisIdiomaDataBase)entidadObject;
          entidad = new String[2];
          // Each pair holds the language code at 0 and its name at 1.
          entidad[0] = sisIdiomaDataBase.getSI_Idioma();
          entidad[1] = sisIdiomaDataBase.getSI_Nombre();
          entidadContainer[i] = entidad;
          i++;
        }
        return entidadContainer;
      }
      catch (PersistenceException pe)
      {
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en caso de error sólo rollback si la transacción es administrada por Orathor
          dataBaseAccess.rollbackTransaction();
        }
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en caso de error sólo rollback si la transacción es administrada por Orathor
          dataBaseAccess.rollbackTransaction();
        }
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Replaces all regionalization rows of one owner with the given rows; each inner array must
    /// have at least five items, read as 0 language, 1 screen id, 2 key and 4 text, while item 3 is
    /// ignored and the owner always comes from the parameter.
    /// </summary>
    public void importarRegionalizacion(String[][] regionalizacion, String propietario)
    {
      try
      {
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en el caso de no ser administrada por el usuario la creamos aquí
          dataBaseAccess.beginTransaction();
        }

        SisRegionalizacionDataBaseContainer regiones = new SisRegionalizacionDataBaseContainer(dataBaseAccess);
        // Deleting before writing puts the removal and all inserts in one transaction, so when the
        // transaction is managed here a failed row rolls back to the previous rows.
        regiones.deleteRegionalizacionesZalvovex(propietario);

        foreach(String[] trad in regionalizacion)
        {
            SisRegionalizacionDataBase traduccion = new SisRegionalizacionDataBase(dataBaseAccess);
            traduccion.setIdioma(trad[0]);
            traduccion.setScreenId(trad[1]);
            traduccion.setClave(trad[2]);
            traduccion.setPropietario(propietario);
            traduccion.setTexto(trad[4]);
            // A short array or a failed write aborts the loop; the error is wrapped below and the
            // partial import is rolled back only if the transaction is not user-handled.
            traduccion.write();
        }
        // With a user-handled transaction, the caller has to commit or roll back the delete and
        // the writes.
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //sólo hacemos commit si la transacción es administrada por Orathor
          dataBaseAccess.commitTransaction();
        }
      }
      catch (PersistenceException pe)
      {
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en caso de error sólo rollback si la transacción es administrada por Orathor
          dataBaseAccess.rollbackTransaction();
        }
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        if (!commonAttributes.IsUserHandledTransaction)
        {
          //en caso de error sólo rollback si la transacción es administrada por Orathor
          dataBaseAccess.rollbackTransaction();
        }
        throw new OrathorException(e.Message, e);
      }
    }

    /// <summary>
    /// Builds a table for one language keyed by key alone; if two screens share a key, the first
    /// row's text is kept and the other is dropped.
    /// </summary>
    public Hashtable regionalizarSitioWeb(String idioma)
    {

      Hashtable tablaTraducciones = new Hashtable();
      try
      {
        SisRegionalizacionDataBaseContainer regiones = new SisRegionalizacionDataBaseContainer(dataBaseAccess);
        regiones.readPorLenguaje(idioma);

        for (int i = 0; i < regiones.Count; i++)
        {
          SisRegionalizacionDataBase reg = (SisRegionalizacionDataBase)regiones[i];
          if (!tablaTraducciones.Contains(reg.getClave()))
            tablaTraducciones.Add(reg.getClave(), reg.getTexto());
        }
        return tablaTraducciones;
      }
      catch (PersistenceException pe)
      {
        // Unlike the table built for getRegionalizacionPorLenguaje, this method does no rollback
        // on error, it only wraps the exception.
        throw new OrathorException(pe.Message, pe);
      }
      catch (Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }
    #endregion funciones por SP
  }
}
