/*
 * Holds one row of store information read through the database layer: a type, store and company
 * codes, and the two name fields. The object is filled only by load from a NotNullDataReader,
 * while its write, update and delete overrides have empty bodies.
 */
using System.Text;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Almacenes
{
    public class AlmacenInfoDataBase : GenericDataBaseElement
    {
        #region PROPIEDADES

        public string Tipo { get; set; }
        public string Almacen { get; set; }
        public string Empresa { get; set; }
        public string AlmacenNom { get; set; }
        public string EmpresaNom { get; set; }

        #endregion PROPIEDADES

        #region CONSTRUCTOR
        public AlmacenInfoDataBase(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess)
        {
     
        }
        #endregion CONSTRUCTOR

        #region OPERACIONES_BASE_DATOS
        public override void write()
        {
      
        }

        public override void update()
        {
            
        }

        public override void delete()
        {
           
        }

        /// <summary>
        /// Copies the columns TIPO, ALMACEN, EMPRESA, ALMACEN_NOM and EMPRESA_NOM into the matching
        /// properties, so the query behind the reader must return all five.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            Tipo = reader.GetString("TIPO");
            Almacen = reader.GetString("ALMACEN");
            Empresa = reader.GetString("EMPRESA");
            AlmacenNom = reader.GetString("ALMACEN_NOM");
            EmpresaNom = reader.GetString("EMPRESA_NOM");
        }
        #endregion OPERACIONES_BASE_DATOS

    }
}
