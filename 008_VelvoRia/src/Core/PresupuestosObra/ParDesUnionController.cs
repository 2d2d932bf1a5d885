/*
 * Looks up ParDesUnion rows through ParDesUnionDataBaseContainer, either by a search text with a
 * row count or by the three codes ObrCod, TPreCod and ParDesCod. Each returned row is turned into
 * a ParDesUnion business object by objectDataBaseToObject. Both reads wrap any exception in an
 * OrathorException that keeps the same message and holds the original as its inner exception. A
 * reverse mapping, objectToObjectDataBase, builds a database row from a business object on the
 * controller's dataBaseAccess.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Core;
using VelvoRia.Persistence.Access;


namespace VelvoRia.Core.PresupuestosObra
{
	internal class ParDesUnionController : BaseController
	{
	    #region Constructors
	    
		public ParDesUnionController( DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes )
			:base( dataBaseAccess, commonAtributes )
        { }
		
		#endregion
		
		#region Public Methods	
		
		public ParDesUnion createParDesUnion()
        {
			return new ParDesUnion();
		}
		
		
	    /// <summary>
	    /// The filtering is left to readByDesc with the given search text and row count. Every
	    /// returned row is then copied in container order, so no matching rows gives an empty
	    /// container rather than null.
	    /// </summary>
	    public BusinessContainer<ParDesUnion> readParDesUnion(string searchText, int rows)
        {			
			try
            {
				ParDesUnionDataBaseContainer parDesUnionDataBaseContainer = new ParDesUnionDataBaseContainer( dataBaseAccess );
				
				parDesUnionDataBaseContainer.readByDesc( searchText, rows );
				
				BusinessContainer<ParDesUnion> businessObjects = new BusinessContainer<ParDesUnion>();
				foreach ( ParDesUnionDataBase parDesUnionDataBase in parDesUnionDataBaseContainer ) {
					businessObjects.Add( objectDataBaseToObject( parDesUnionDataBase ) );
				}
				
				return businessObjects;
			}
			catch ( PersistenceException e ) {
				throw new OrathorException( e.Message, e );
			}
            catch (Exception e)
            {
                throw new OrathorException( e.Message, e );
			}			
        }



        /// <summary>
        /// This runs the same conversion loop as the search overload. Only the container call
        /// differs: here it is read with the three code values.
        /// </summary>
        public BusinessContainer<ParDesUnion> readParDesUnion(string ObrCod, string TPreCod, string ParDesCod)
        {
            try
            {
                ParDesUnionDataBaseContainer parDesUnionDataBaseContainer = new ParDesUnionDataBaseContainer(dataBaseAccess);

                parDesUnionDataBaseContainer.read(ObrCod, TPreCod, ParDesCod);

                BusinessContainer<ParDesUnion> businessObjects = new BusinessContainer<ParDesUnion>();
                foreach (ParDesUnionDataBase parDesUnionDataBase in parDesUnionDataBaseContainer)
                {
                    businessObjects.Add(objectDataBaseToObject(parDesUnionDataBase));
                }

                return businessObjects;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
		
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Copies the five fields one by one and sets PersistenceState to Unchanged, so each object
		/// handed out by the reads starts in that state.
		/// </summary>
		private ParDesUnion objectDataBaseToObject( ParDesUnionDataBase parDesUnionDataBase )
        {
			ParDesUnion parDesUnion = new ParDesUnion();
			
			
			parDesUnion.ObrCod = parDesUnionDataBase.getObrCod() ;
			parDesUnion.TPreCod = parDesUnionDataBase.getTPreCod() ;
			parDesUnion.ParDesCod = parDesUnionDataBase.getParDesCod() ;
			parDesUnion.ParUniCod = parDesUnionDataBase.getParUniCod() ;
			parDesUnion.Unidades = parDesUnionDataBase.getUnidades() ;

			parDesUnion.PersistenceState = PersistenceStateEnum.Unchanged;
			
			return parDesUnion;
		}
		
		
		/// <summary>
		/// Mirrors objectDataBaseToObject over the same five fields, so a field added to one
		/// mapping has to be added to the other for round trips to keep every value. The row is
		/// created on this controller's dataBaseAccess.
		/// </summary>
		private ParDesUnionDataBase objectToObjectDataBase( ParDesUnion parDesUnion )
        {
			ParDesUnionDataBase parDesUnionDataBase = new ParDesUnionDataBase( dataBaseAccess );
			
			parDesUnionDataBase.setObrCod( parDesUnion.ObrCod ); 
			parDesUnionDataBase.setTPreCod( parDesUnion.TPreCod ); 
			parDesUnionDataBase.setParDesCod( parDesUnion.ParDesCod ); 
			parDesUnionDataBase.setParUniCod( parDesUnion.ParUniCod ); 
			parDesUnionDataBase.setUnidades( parDesUnion.Unidades );

			return parDesUnionDataBase;
		}
		
		#endregion
		
	}
}
