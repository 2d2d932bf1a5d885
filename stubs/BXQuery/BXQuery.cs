// Stand-in for the BXQuery ActiveX query builder (a COM designer not available here): a builder holding the tables
// added to the query, data dictionaries of tables, and an Oracle syntax that writes the SELECT of the added tables.
// ExtractSchemaInformation has no ODBC driver for Oracle to read from, so a dictionary stays without tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace BXQuery
{
	public interface _IBXEventListener
	{
		object EventNotification(object sender, string eventName, object eventData);
	}

	public interface _IBXSQLSyntax
	{
		string BuildSQLStatement();
		void SetQueryBuilder(BXQueryBuilder queryBuilder);
	}

	public class OracleClass : _IBXSQLSyntax
	{
		private BXQueryBuilder queryBuilder;

		public void SetQueryBuilder(BXQueryBuilder queryBuilder)
		{
			this.queryBuilder = queryBuilder;
		}

		public string BuildSQLStatement()
		{
			if (queryBuilder == null || queryBuilder.Tables.Count == 0)
				return "";
			StringBuilder sql = new StringBuilder("SELECT *\nFROM ");
			for (int i = 0; i < queryBuilder.Tables.Count; i++)
				sql.Append(i == 0 ? "" : ", ").Append(queryBuilder.Tables[i].ReturnString());
			return sql.ToString();
		}
	}

	public class BXTableObject
	{
		public string Schema;
		public string Name;

		public BXTableObject(string schema, string name)
		{
			Schema = schema;
			Name = name;
		}

		public string ReturnString()
		{
			return string.IsNullOrEmpty(Schema) ? Name : Schema + "." + Name;
		}
	}

	public class BXExpression
	{
	}

	public class BXParserFailedInformation
	{
		public string InputString;
		public int ValidCharacterPosition;
	}

	public class BXParser
	{
		public BXParserFailedInformation FailedInformation = new BXParserFailedInformation();
	}

	public class BXTables : IEnumerable
	{
		protected readonly List<BXTableObject> lista = new List<BXTableObject>();

		public int Count { get { return lista.Count; } }

		public BXTableObject this[int index] { get { return lista[index]; } }

		public IEnumerator GetEnumerator()
		{
			return lista.GetEnumerator();
		}

		internal void AddTable(BXTableObject table)
		{
			lista.Add(table);
		}
	}

	public class BXQueryTablesClass : BXTables
	{
		private readonly BXQueryBuilder queryBuilder;

		internal BXQueryTablesClass(BXQueryBuilder queryBuilder)
		{
			this.queryBuilder = queryBuilder;
		}

		public void Add(BXTableObject table)
		{
			if (table == null)
				return;
			AddTable(table);
			queryBuilder.Notify(table, "Tables.Add", null);
		}
	}

	public class BXDataDictionary
	{
		public string Name = "Dictionary";
		public _IBXSQLSyntax SQLSyntax;
		public string ExcludeTableSchemas = "";
		public readonly BXTables Tables = new BXTables();

		public void ExtractSchemaInformation(string connectionString, string excludeTypes)
		{
		}
	}

	public class BXDataDictionaryClass : BXDataDictionary
	{
	}

	public class BXDataDictionaries : IEnumerable
	{
		private readonly List<BXDataDictionary> lista = new List<BXDataDictionary>();

		public void AddDictionary(BXDataDictionary dictionary)
		{
			lista.Add(dictionary);
		}

		public IEnumerator GetEnumerator()
		{
			return lista.GetEnumerator();
		}
	}

	public class BXQueryBuilder
	{
		private _IBXSQLSyntax sqlSyntax;
		private readonly List<_IBXEventListener> listeners = new List<_IBXEventListener>();
		public readonly BXDataDictionaries DataDictionaries = new BXDataDictionaries();
		public readonly BXQueryTablesClass Tables;

		public BXQueryBuilder()
		{
			Tables = new BXQueryTablesClass(this);
		}

		public _IBXSQLSyntax SQLSyntax
		{
			get { return sqlSyntax; }
			set { sqlSyntax = value; if (value != null) value.SetQueryBuilder(this); }
		}

		public void AddEventListener(_IBXEventListener listener)
		{
			listeners.Add(listener);
		}

		internal void Notify(object sender, string eventName, object eventData)
		{
			foreach (_IBXEventListener listener in listeners)
				listener.EventNotification(sender, eventName, eventData);
		}

		public BXTableObject FindTableObject(string name)
		{
			foreach (BXDataDictionary dictionary in DataDictionaries)
				foreach (BXTableObject table in dictionary.Tables)
					if (string.Equals(table.ReturnString(), name, StringComparison.OrdinalIgnoreCase))
						return table;
			return null;
		}

		// The control's own property and add-tables dialogs are not part of the stand-in.
		public void ShowProperties(object diagramObject)
		{
		}

		public void ShowAddTables()
		{
		}
	}

	public class BXQueryBuilderClass : BXQueryBuilder
	{
	}
}
