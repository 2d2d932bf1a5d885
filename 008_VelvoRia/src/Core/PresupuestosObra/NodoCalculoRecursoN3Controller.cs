/*
 * Builds unit-of-work-level resource calculation nodes, either for one unitario code within a
 * chapter or for a planning range filtered by chapter, unit of work and contract. Both reads take
 * needs rows from the shared instance, fill ordered and received units for level "2" and map each
 * row to NodoCalculoRecursoN3. Both then take the description from PardescoDataBase. They differ
 * in the lookup key, which is AnDesCod in readNodoCalculoRecursoUnidadObra and AnUniCod in
 * readNodoCalculoRecursoPlanificacion; the latter also appends the code in brackets.
 */
using System;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{	
	internal class NodoCalculoRecursoN3Controller: BaseController
    {
		/// <summary>
		/// This is the level text for the unit lookups, matching what the N1 controller passes when
		/// nivel is 2.
		/// </summary>
		private const string NIVEL = "2";
		
		public NodoCalculoRecursoN3Controller(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):base(dataBaseAccess, commonAtributes){}

		public BusinessContainer<NodoCalculoRecursoN3> readNodoCalculoRecursoUnidadObra(string obra, string unitario, string capitulo, string presupuesto)
		{             	 
			try
			{				
				BusinessContainer<NodoCalculoRecursoN3> nodoCalculoRecursoC = new BusinessContainer<NodoCalculoRecursoN3>();

				BusinessContainer<AcopiodeNecesidades> acopiodeNecesidadesC = getInstance().getAcopiodeNecesidadesNivelUnidadDeObra(obra, unitario, capitulo, presupuesto);
							
				// With no rows, the unit lookups are skipped and an empty container is returned.
				if (acopiodeNecesidadesC.Count > 0)
				{					
					NodoCalculoRecursoN3 nodoCalculo;
					
					// The lookups get the whole collection before mapping, so the units they set
					// on the items reach the nodes through the mapper.
					getInstance().getAcopNeceUnidadesRecibidas(acopiodeNecesidadesC, NIVEL);
					getInstance().getAcopNeceUnidadesPedidas(acopiodeNecesidadesC, NIVEL);

					foreach(AcopiodeNecesidades acopNece in acopiodeNecesidadesC)
					{
						nodoCalculo = this.objectToObjectDataBase(acopNece);

						#region  Se completan los descriptores

						//--------------------------------------
						//El descriptor del recurso
						//--------------------------------------
						PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
						pardesco.setObrCod(obra);
						pardesco.setTPreCod(presupuesto);
						// The description is looked up by the node's AnDesCod. Without a match,
						// the description copied from the needs row stays.
						pardesco.setPardesCod(nodoCalculo.AnDesCod);
						
						if (pardesco.read())
						{
							nodoCalculo.DescripcionUnitario = pardesco.getPardesDes();
						}
						#endregion

						nodoCalculoRecursoC.Add(nodoCalculo);
					}					
				}				
				return nodoCalculoRecursoC;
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

		#region Objetos de Coste

		//Retorna los recursos desglosdoas del rango de recursos pasado como parámetro
		public BusinessContainer<NodoCalculoRecursoN3> readNodoCalculoRecursoPlanificacion(string obra, string presupuesto, string capitulo, string unidadObra, int contrato)
		{             	 
			BusinessContainer<NodoCalculoRecursoN3> nodoCalculoRecursoCollection = new BusinessContainer<NodoCalculoRecursoN3>();

			
			try
			{
				BusinessContainer<AcopiodeNecesidades> acopiodeNecesidadesCollection = getInstance().getAcopiodeNecesidadesRecursos(obra, presupuesto, capitulo, unidadObra, contrato);
							
				// With no rows, the unit lookups are skipped and the empty container created above
				// is returned.
				if (acopiodeNecesidadesCollection.Count > 0)
				{					
					NodoCalculoRecursoN3 nodoCalculo;
					
					getInstance().getAcopNeceUnidadesRecibidas(acopiodeNecesidadesCollection, NIVEL);
					getInstance().getAcopNeceUnidadesPedidas(acopiodeNecesidadesCollection, NIVEL);

					foreach(AcopiodeNecesidades acopNece in acopiodeNecesidadesCollection)
					{
						nodoCalculo = this.objectToObjectDataBase(acopNece);

						#region  Se completan los descriptores

						//--------------------------------------
						//El descriptor del recurso
						//--------------------------------------
						PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
						pardescoDataBase.setObrCod(obra);
						pardescoDataBase.setTPreCod(presupuesto);
						// Here the lookup key is AnUniCod, unlike in
						// readNodoCalculoRecursoUnidadObra.
						pardescoDataBase.setPardesCod(nodoCalculo.AnUniCod);
						
						if (pardescoDataBase.read())
						{
							nodoCalculo.DescripcionUnitario = pardescoDataBase.getPardesDes();
						}
						
						// The code is appended whether or not the lookup matched. For example,
						// description "Cement" with code "C1" becomes "Cement [C1]", and a null
						// description yields " [C1]" because string concatenation treats null as
						// empty.
						nodoCalculo.DescripcionUnitario = nodoCalculo.DescripcionUnitario + " [" + nodoCalculo.AnUniCod + "]";	
						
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
		#endregion


		/* Convierte un objeto de persistencia en un objeto de la lógica NodoCalculoRecursoN3*/
		private NodoCalculoRecursoN3 objectToObjectDataBase(AcopiodeNecesidades acopNece)
		{
			// Copies identifiers, descriptors, ordered and received units, price, decimal counts
			// and Total one to one, and marks the node Persisted.
			NodoCalculoRecursoN3 nodoCalculoRecurso = new NodoCalculoRecursoN3();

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
