/*
 * Builds first-level resource calculation nodes for a work from the ACOPNECE needs rows, and
 * regenerates those rows. readNodoCalculoRecurso reads rows at the grouping chosen by nivel and
 * completes each one with a description, price and unit of measure from one of two lookup tables.
 * It then maps each row to AcopiodeNecesidades, lets the shared instance add ordered and received
 * units to the whole collection, and finally maps every item to NodoCalculoRecursoN1.
 * generateNodosCalculoRecurso clears the work's rows and rewrites them from three aggregations
 * inside one transaction. The budget's decimal counts travel with every item.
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
	internal class NodoCalculoRecursoN1Controller: BaseController
    {
		public NodoCalculoRecursoN1Controller(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):base(dataBaseAccess, commonAtributes){}

		public BusinessContainer<NodoCalculoRecursoN1> readNodoCalculoRecurso(string obra, int nivel, string naturaleza, string presupuesto)
		{             	 
			BusinessContainer<NodoCalculoRecursoN1> nodoCalculoRecursoC = new BusinessContainer<NodoCalculoRecursoN1>();
			
			try
			{
				AcopNeceDataBaseContainer acopNeceContainer = new AcopNeceDataBaseContainer(dataBaseAccess);
				// A nivel of 0 calls readAcopNeceObra, 1 calls readAcopNeceObraCapitulo and 2
				// calls readAcopNeceObraCapituloDescompuesto; any other value calls none of them.
				switch(nivel)
				{
					case (0):
						acopNeceContainer.readAcopNeceObra(obra, naturaleza);
						break;
					case (1):
						acopNeceContainer.readAcopNeceObraCapitulo(obra, naturaleza);
						break;
					case (2):
						acopNeceContainer.readAcopNeceObraCapituloDescompuesto(obra, naturaleza);
						break;		
				}
				
				
				BusinessContainer<AcopiodeNecesidades> acopiodeNecesidadesC = new BusinessContainer<AcopiodeNecesidades>();
				AcopiodeNecesidades acopiodeNecesidades = new AcopiodeNecesidades();

				// The three decimal counts are read once per call for this work and budget and
				// then applied to every row.
				int decimalesCantidad = getInstance().getDecimalesCantidadPresupuesto(obra, presupuesto);
				int decimalesPrecio = getInstance().getDecimalesPCostoPresupuesto(obra, presupuesto);
				int decimalesCalculo = getInstance().getDecimalesCalculoCostoPresupuesto(obra, presupuesto);

				foreach(AcopNeceDataBase acopNeceDataBase in acopNeceContainer)
				{			
					string unidadMedida = string.Empty;
					#region  Se completan los descriptores

					//--------------------------------------
					//El descriptor de la unidad de obra o el recurso
					//--------------------------------------
					if (acopNeceDataBase.getAnTipUni() == "PAR")
					{
						// Rows whose AnTipUni is exactly "PAR" look up their AnUniCod in
						// PardescoDataBase, and all others look it up in ParUnitDataBase; both
						// lookups are keyed by work, budget and that code.
						PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
						pardesco.setObrCod(obra);
						pardesco.setTPreCod(presupuesto);
						pardesco.setPardesCod(acopNeceDataBase.getAnUniCod());
						// If the lookup finds nothing, description and price stay as read and the
						// unit of measure remains empty.
						if (pardesco.read())
						{
							acopNeceDataBase.setDescripcionUnitario(pardesco.getPardesDes());
							// The price is rounded to the budget's price decimals with
							// Math.Round's default to-even midpoint rule; for example, 12.3456
							// with 2 decimals becomes 12.35.
							acopNeceDataBase.setPrecioUnitario(Math.Round(pardesco.getPardesPC2(), decimalesPrecio));
							unidadMedida = pardesco.getPardesTipu();
						}
					}
					else
					{
						ParUnitDataBase pardesco = new ParUnitDataBase(dataBaseAccess);
						pardesco.setObrCod(obra);
						pardesco.setTpreCod(presupuesto);
						pardesco.setParUniCod(acopNeceDataBase.getAnUniCod());
						if (pardesco.read())
						{
							acopNeceDataBase.setDescripcionUnitario(pardesco.getParUniDes());
							acopNeceDataBase.setPrecioUnitario(Math.Round(pardesco.getParUniPc(), decimalesPrecio));
							unidadMedida = pardesco.getParUniTipUni();
						}
					}
					
					//----------------------------
					//Los decimales
					//-----------------------------
					acopNeceDataBase.setDecimalesPrecio(decimalesPrecio);
					acopNeceDataBase.setDecimalesConsumo(decimalesCantidad);
					acopNeceDataBase.setDecimalesTotal(decimalesCalculo);
					
					
					#endregion
				
					// The mapper copies only key and descriptor fields, so the budget, unit of
					// measure and decimal counts are set on the result afterwards.
					acopiodeNecesidades = objectDataBaseToObjectForAcopio(acopNeceDataBase);
					
					acopiodeNecesidades.Presupuesto = presupuesto;

					//Unidad de medida
					acopiodeNecesidades.UnidadMedida = unidadMedida;

					//Los decimales
					acopiodeNecesidades.DecimalesConsumo = decimalesCantidad;
					acopiodeNecesidades.DecimalesPrecio = decimalesPrecio;
					acopiodeNecesidades.DecimalesTotal = decimalesCalculo;

					acopiodeNecesidadesC.Add(acopiodeNecesidades);			
				}
				
				// With no rows, the unit lookups are skipped and an empty container is returned.
				if (acopiodeNecesidadesC.Count > 0)
				{
					NodoCalculoRecursoN1 nodoCalculo;
					
					// Both lookups receive the whole collection and the level as text, such as
					// "1". They run before the node conversion, so whatever they set on the items
					// is carried into the nodes.
					getInstance().getAcopNeceUnidadesRecibidas(acopiodeNecesidadesC, nivel.ToString());
					getInstance().getAcopNeceUnidadesPedidas(acopiodeNecesidadesC, nivel.ToString());

					foreach(AcopiodeNecesidades acopNece in acopiodeNecesidadesC)
					{
						nodoCalculo = this.objectToObjectDataBase(acopNece);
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

		#region Generación de los nodos del cálculo de recursos
		//Método que genera los nodos de cálculo de recursos, cubriendo la tabla ACOPNECE
		public void generateNodosCalculoRecurso(string obra, int nivel, string presupuesto, bool consideraSubContratados)
		{
			try
			{
				// The delete and the three writes share one transaction, so a failure in any of
				// them rolls back all of them, including the delete.
				getInstance().beginTransaction();

				//Se borra la tabla de Acopio de necesidades
				getInstance().deleteAcopNeceObra(obra);
				
				// Rows are written in the order global, chapter and unit-of-work. The shared
				// instance computes each set from the work, the budget and the subcontracting
				// flag.
				getInstance().writeAcopNeceObraBCtl(getInstance().getAcopioNecesidadesGlobal(obra, presupuesto, consideraSubContratados));
				getInstance().writeAcopNeceObraBCtl(getInstance().getAcopioNecesidadesCapitulo(obra, presupuesto, consideraSubContratados));
				getInstance().writeAcopNeceObraBCtl(getInstance().getAcopioNecesidadesUnidadObra(obra, presupuesto, consideraSubContratados));

				getInstance().commitTransaction();
			}
			catch(PersistenceException e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}

		#endregion

		//Convierte un objeto de persistencia AcopNeceDataBase en un objeto de negocio AcopiodeNecesidades
		private AcopiodeNecesidades objectDataBaseToObjectForAcopio(AcopNeceDataBase acopNeceDataBase)
		{
			// Copies identifiers and descriptors only; the result is marked Persisted because it
			// comes from a stored row.
			AcopiodeNecesidades acopiodeNecesidades = new AcopiodeNecesidades();
			
			acopiodeNecesidades.ObrCod = acopNeceDataBase.getObrCod();			
			acopiodeNecesidades.DescripcionUnitario = acopNeceDataBase.getDescripcionUnitario();
			acopiodeNecesidades.PrecioUnitario = acopNeceDataBase.getPrecioUnitario();

			acopiodeNecesidades.AnUniCod = acopNeceDataBase.getAnUniCod();			
			acopiodeNecesidades.AnUniCod = acopNeceDataBase.getAnUniCod();			
			acopiodeNecesidades.AnTipUni = acopNeceDataBase.getAnTipUni();
			acopiodeNecesidades.AnUnidad = acopNeceDataBase.getAnUnidad();
			acopiodeNecesidades.AnCapCod = acopNeceDataBase.getAnCapCod();
			acopiodeNecesidades.AnDesCod = acopNeceDataBase.getAnDesCod();			
			acopiodeNecesidades.AnDesCon = acopNeceDataBase.getAnDesCon();
			acopiodeNecesidades.AnCont = acopNeceDataBase.getAnCont();
			acopiodeNecesidades.ObrCod = acopNeceDataBase.getObrCod();			
			acopiodeNecesidades.AnArtCod = acopNeceDataBase.getAnArtCod();
			acopiodeNecesidades.AnEmpCod = acopNeceDataBase.getAnEmpCod();
			
			acopiodeNecesidades.PersistenceState = PersistenceStateEnum.Persisted;

			return acopiodeNecesidades;
		}

		/* Convierte un objeto de persistencia en un objeto de la lógica */
		private NodoCalculoRecursoN1 objectToObjectDataBase(AcopiodeNecesidades acopNece)
		{
			// Builds a NodoCalculoRecursoN1 from an AcopiodeNecesidades, copying identifiers,
			// descriptors, ordered and received units, price, decimal counts and Total one to one.
			NodoCalculoRecursoN1 nodoCalculoRecurso = new NodoCalculoRecursoN1();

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
