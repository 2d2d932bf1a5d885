/*
 * Loads g12prosu rows into a collection of G12ProsSuDataBase elements, empties the table, and
 * answers one grouped query. read passes a select of every row to the inherited read, and load
 * turns each reader row into a new element added to this collection. getDescompuestos bypasses the
 * collection: it queries through dataBaseAccess and groups PARDESCOD values by PRRCOD.
 */
using System;
using System.Collections;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;
using System.Data.SqlClient;
using System.Data;


namespace VelvoRia.Persistence.PresupuestosObra
{
public class G12ProsSuDataBaseContainer :  GenericDataBaseContainer
{
	public G12ProsSuDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
	{
	}

	#region Métodos
	public override void read()
	{
		string sql = "select * from g12prosu";
		this.read(sql);
	}

	internal override void load(NotNullDataReader reader)
	{
		// Advances the reader itself, so each remaining row becomes one element that shares this
		// container's dataBaseAccess; an empty result adds nothing.
		while (reader.Read())
		{
			G12ProsSuDataBase element = new G12ProsSuDataBase(dataBaseAccess);
			element.load(reader);
			this.Add(element);
		}
	}

	public override void truncate()
	{
		// Removes every row of g12prosu, not only the ones loaded here.
		string sql = "truncate table g12prosu";
		this.truncate(sql);
	}
	
	/// <summary>
	/// Returns PRRCOD as text mapped to an ArrayList of its PARDESCOD values. It keeps only
	/// PARDESCOD groups under the three given codes that have at least one row passing the FERECEPC
	/// test and no row with AUTORIZA other than 0.
	/// </summary>
	public Hashtable getDescompuestos(string codObra, string codCapitulo, string codTipoElemento)
	{
		NotNullDataReader reader = null;
		
		Hashtable hashtableResult = new Hashtable();
		
		try
		{
			String query = "select distinct prrcod,pardescod from "
							+ " G12PROSU R1"
							+" WHERE"
							+"\t OBRCOD = '" + Converter.fixString(codObra) +"'"
							+" AND CAPCOD = '" + Converter.fixString(codCapitulo) +"'"
							+" AND TIPOSUBC = '" + Converter.fixString(codTipoElemento) +"'"
							+" AND ("
							+" select count(*)"
							+" from"
							+" G12PROSU R2"
							+" WHERE"
							+" OBRCOD = '" + Converter.fixString(codObra) +"'"
							+" AND CAPCOD = '" + Converter.fixString(codCapitulo) +"'"
							+" AND TIPOSUBC = '" + Converter.fixString(codTipoElemento) +"'"
							+" AND (FERECEPC <> null or  FERECEPC <> '01/01/0001')"
							+" AND PARDESCOD = R1.PARDESCOD "
							+" ) > 0" 
							+" AND ("
							+" select count(*)"
							+" from"
							+" G12PROSU R3"
							+" WHERE"
							+" OBRCOD = '" + Converter.fixString(codObra) +"'"
							+" AND CAPCOD = '" + Converter.fixString(codCapitulo) +"'"
							+" AND TIPOSUBC = '" + Converter.fixString(codTipoElemento) +"'"
							+" AND AUTORIZA <> 0"
							+" AND PARDESCOD = R1.PARDESCOD"
							+" ) = 0"
							+" order by prrcod, pardescod";
			
			
			ArrayList listaPartidasDescompuesto = new ArrayList();
			
			reader = dataBaseAccess.executeQuery(query);
			
			string codPartidaAnterior = string.Empty;
			string codPartidaActual = string.Empty;		
			string codElementoDescopuesto = string.Empty;
			// Grouping relies on order by prrcod: each PRRCOD's rows arrive together, so a key is
			// added only when its group ends. Rows (1,A),(1,B),(2,C) give "1":[A,B] inside the
			// loop and "2":[C] after it.
			while (reader.Read())
			{
				codPartidaActual = reader.GetInt32(0).ToString();
				codElementoDescopuesto = reader.GetString(1);
				// On the first row the previous code is still empty, so it takes the current one
				// and that row joins the first list.
				if (codPartidaAnterior.Equals(string.Empty))
				{
					codPartidaAnterior = codPartidaActual;
				}
				if (codPartidaActual.Equals(codPartidaAnterior))
				{
					listaPartidasDescompuesto.Add(codElementoDescopuesto);
				}
				else
				{
					hashtableResult.Add(codPartidaAnterior, listaPartidasDescompuesto);
					listaPartidasDescompuesto = new ArrayList();
					listaPartidasDescompuesto.Add(codElementoDescopuesto);
					codPartidaAnterior = codPartidaActual;
				}
			}
			//añadimos el último par elemento, descompuesto
			if (!codPartidaActual.Equals(String.Empty) && 
				!hashtableResult.ContainsKey(codPartidaActual))
			{
				// The last group is never added inside the loop, so it is added here; with no rows
				// codPartidaActual stays empty and an empty Hashtable is returned.
				hashtableResult.Add(codPartidaActual, listaPartidasDescompuesto);
			}
		}
		catch (SqlException e)
		{
			// SQL errors, data errors and any other exception, including a duplicate-key error
			// from Hashtable.Add, are rethrown as PersistenceException with the original kept as
			// the inner exception.
			throw new PersistenceException("Error en clase"+GetType().Name+" <getDescompuestos> : "
					+ e.Message, e);
		}
		catch (DataException e)
		{
			throw new PersistenceException("Error en clase"+GetType().Name+" <getDescompuestos> : "
					+ e.Message, e);
		}
		catch (Exception e)
		{
			throw new PersistenceException("Error en clase"+GetType().Name+"<getDescompuestos> : "
					+ e.Message, e);
		}
		finally
		{
			// Runs on success and on failure, so the reader is closed either way.
			if (reader != null) reader.Close();
		}
		
		return hashtableResult;
	}
	#endregion
}
}
