/*
 * Builds chapter-level resource calculation nodes for one unitario code of a work and budget. The
 * shared instance supplies the needs rows and fills in ordered and received units for level "1".
 * Each row is then mapped to NodoCalculoRecursoN2, and its description is replaced by the
 * chapter's description when that chapter can be read.
 */
using System;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{	
	internal class NodoCalculoRecursoN2Controller: BaseController
    {
		/// <summary>
		/// This is the level text passed to the unit lookups; it equals what the N1 controller
		/// passes when nivel is 1.
		/// </summary>
		private const string NIVEL = "1";
		
		public NodoCalculoRecursoN2Controller(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):base(dataBaseAccess, commonAtributes){}

		public BusinessContainer<NodoCalculoRecursoN2> readNodoCalculoRecursoCapitulo(string obra, string unitario, string presupuesto)
		{             	 
			try
			{				
				BusinessContainer<NodoCalculoRecursoN2> nodoCalculoRecursoCollection = new BusinessContainer<NodoCalculoRecursoN2>();

				BusinessContainer<AcopiodeNecesidades> acopiodeNecesidadesCollection = getInstance().getAcopiodeNecesidadesNivelCapitulos(obra, unitario, presupuesto);
							
				// An empty result skips both unit lookups and returns an empty container.
				if (acopiodeNecesidadesCollection.Count > 0)
				{					
					NodoCalculoRecursoN2 nodoCalculo;
					
					// The lookups get the whole collection before mapping, so the units they set
					// on the items reach the nodes.
					getInstance().getAcopNeceUnidadesRecibidas(acopiodeNecesidadesCollection, NIVEL);
					getInstance().getAcopNeceUnidadesPedidas(acopiodeNecesidadesCollection, NIVEL);

					foreach(AcopiodeNecesidades acopNece in acopiodeNecesidadesCollection)
					{
						nodoCalculo = this.objectToObjectDataBase(acopNece);

						#region  Se completan los descriptores

						//--------------------------------------
						//El descriptor del capítulo
						//--------------------------------------
						VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo capituloVO = getInstance().readCapitulo(obra, presupuesto, nodoCalculo.AnCapCod);
						// When no chapter is found, the node keeps the description copied from the
						// needs row.
						if (capituloVO != null)
						{
							nodoCalculo.DescripcionUnitario = capituloVO.Descripcion;
						}
						#endregion

						nodoCalculoRecursoCollection.Add(nodoCalculo);
					}					
				}				
				return nodoCalculoRecursoCollection;
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/* Convierte un objeto de persistencia en un objeto de la lógica NodoCalculoRecursoN2*/
		private NodoCalculoRecursoN2 objectToObjectDataBase(AcopiodeNecesidades acopNece)
		{
			// Copies identifiers, descriptors, units, price, decimals and Total one to one and
			// marks the node Persisted, field for field like the N1 and N3 mappers.
			NodoCalculoRecursoN2 nodoCalculoRecurso = new NodoCalculoRecursoN2();

			nodoCalculoRecurso.ObrCod = acopNece.ObrCod;
			nodoCalculoRecurso.Presupuesto = acopNece.Presupuesto;
			nodoCalculoRecurso.AnCont = acopNece.AnCont;
			nodoCalculoRecurso.AnCapCod = acopNece.AnCapCod;
			nodoCalculoRecurso.AnDesCod = acopNece.AnDesCod;
			nodoCalculoRecurso.AnDesCon = acopNece.AnDesCon;

			nodoCalculoRecurso.AnUniCod = acopNece.AnUniCod;
			nodoCalculoRecurso.AnUnidad = acopNece.AnUnidad;
			nodoCalculoRecurso.AnTipUni = acopNece.AnTipUni;
			nodoCalculoRecurso.AnEmpCod = acopNece.AnEmpCod;
			nodoCalculoRecurso.AnArtCod = acopNece.AnArtCod;
			nodoCalculoRecurso.DescripcionUnitario = acopNece.DescripcionUnitario;
			nodoCalculoRecurso.UnidadMedida = acopNece.UnidadMedida;
			nodoCalculoRecurso.UnidadesPedidas = acopNece.UnidadesPedidas;
			nodoCalculoRecurso.UnidadesRecibidas = acopNece.UnidadesRecibidas;
			nodoCalculoRecurso.PrecioUnitario = acopNece.PrecioUnitario;
			nodoCalculoRecurso.DecimalesConsumo = acopNece.DecimalesConsumo;
			nodoCalculoRecurso.DecimalesPrecio = acopNece.DecimalesPrecio;
			nodoCalculoRecurso.DecimalesTotal = acopNece.DecimalesTotal;			
			nodoCalculoRecurso.Total = acopNece.Total;			
			
			nodoCalculoRecurso.PersistenceState = PersistenceStateEnum.Persisted;
			return nodoCalculoRecurso;
		}


	}
}
