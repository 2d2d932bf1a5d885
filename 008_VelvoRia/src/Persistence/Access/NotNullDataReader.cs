using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Access
{
	/// <summary> 
	/// Represents data read from the database
	/// </summary> 
	public class NotNullDataReader
	{
		/* Wrappered IDataReader */
		private IDataReader dataReader;

		/// <summary>
		/// Constructor of the Class
		/// </summary>
		public NotNullDataReader(IDataReader dataReader)
		{
			// NULL columns come back as fixed defaults instead of DBNull: " " for strings, 0 for
			// numbers, an empty array for BLOBs, 01/01/0001 for dates, "" for GetValue. A NULL
			// cannot be told apart from a real zero.
			this.dataReader=dataReader;
		}

		/// <summary>
		/// Close the cursor to the database
		/// </summary>
		public void Close()
		{
			if (this.dataReader != null)
			{
				this.dataReader.Close();
				// After Close, Read returns false instead of throwing, but the typed getters throw
				// NullReferenceException.
				this.dataReader=null;
			}
		}

		/// <summary>
		/// Checks if there is more records to read
		/// </summary>
		/// <returns>true if there is more records</returns>
		public Boolean Read()
		{
			try
			{
				return this.dataReader.Read();
			}
			catch (NullReferenceException)
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the position in the custor of a field defined by its name
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The position</returns>
		private int GetOrdinal(String fieldName)
		{
			try{
				// The name is trimmed first, and an unknown name gives -1. Only GetString,
				// GetInt64 and GetDateTime turn -1 into a default (String.Empty, -1,
				// DateTime.MinValue); the others pass it on.
				return this.dataReader.GetOrdinal(fieldName.Trim());
			}catch (IndexOutOfRangeException){
				return -1;
			}
		}

		/// <summary>
		/// Gets the field defined by its name de a String
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public String GetString(String fieldName)
		{
			int ordinal = this.GetOrdinal(fieldName);
			if ( ordinal >= 0){
				return this.GetString(ordinal);
			}
			return String.Empty;
		}

		/// <summary>
		/// Gets the field defined by its position in a String
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public String GetString(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				// NULL and blank values both become a single space, never an empty string. Other
				// values are trimmed: "  abc " gives "abc" and "   " gives " ".
				return " ";
			}
			else
			{
				String field=this.dataReader.GetString(i);
				if ( ! field.Equals(" ")){
					field=field.Trim();
					if (field.Length == 0){
						field=" ";
					}
				}
				return field;
			}
		}

		/// <summary>
		/// Gets the field defined by its position in a Double
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public double GetDouble(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return 0;
			}
			else
			{
				// For ODBC the value is converted to a string and parsed with the current culture.
				if (this.dataReader.GetType().Name.Equals("OdbcDataReader"))
				{
					String number = this.dataReader.GetValue(i).ToString();
					return Double.Parse(number);
				}
				else
				{
					return this.dataReader.GetDouble(i);
				}
			}
		}
		
		/// <summary>
		/// Gets the field defined by its name in a BLOB
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public byte [] GetBLOB(String fieldName){
			return this.GetBLOB(GetOrdinal(fieldName));
		}

		/// <summary>
		/// Gets the field defined by its position in a BLOB
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public byte [] GetBLOB(int i)
		{
			byte[] result = null;
			
			if (this.dataReader.IsDBNull(i))
			{
				result = new byte[0];
				return result;
			}
			
			// A null buffer asks only for the field length; the second call copies the bytes.
			long size = this.dataReader.GetBytes(i, 0, null, 0, Int32.MaxValue);
			if (size > 0){
				result = new byte[size];
				this.dataReader.GetBytes(i, 0, result, 0, result.Length);
			}else{
				result = new byte[0];
			}
			return result;
		}

		/// <summary>
		/// Gets the field defined by its name in a Double
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public double GetDouble(String fieldName)
		{
			return this.GetDouble(this.GetOrdinal(fieldName));
		}
		
		/// <summary>
		/// Gets the field defined by its position in a Decimal
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public decimal GetDecimal(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return 0;
			}
			else
			{
				if (this.dataReader.GetType().Name.Equals("OdbcDataReader")){
					Object number = this.dataReader.GetValue(i);
					// Only digits, dots and the minus sign are kept before parsing: "1,234.50" gives 1234.50.
					char[] chars = number.ToString().ToCharArray();
					String pure="";
					foreach (char c in chars){
						if (Char.IsDigit(c) || c=='.' || c=='-'){
							pure+=c.ToString();
						}
					}
					return Decimal.Parse(pure.ToString());
				}else{
					return this.dataReader.GetDecimal(i);
				}
			}
		}

		/// <summary>
		/// Gets the field defined by its name in a Decimal
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public decimal GetDecimal(String fieldName)
		{
			return this.GetDecimal(this.GetOrdinal(fieldName));
		}

		/// <summary>
		/// Gets the field defined by its position in a Int16
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public Int16 GetInt16(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return 0;
			}
			else
			{
				return this.dataReader.GetInt16(i);
			}
		}
		
		/// <summary>
		/// Gets the field defined by its name in a Int16
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public Int16 GetInt16(String fieldName)
		{
			return this.GetInt16(this.GetOrdinal(fieldName));
		}
		
		/// <summary>
		/// Gets the field defined by its position in a Int32
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public int GetInt32(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return 0;
			}
			else
			{
				return this.dataReader.GetInt32(i);
			}
		}
		
		/// <summary>
		/// Gets the field defined by its name in a Int32
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public int GetInt32(String fieldName)
		{
			return this.GetInt32(this.GetOrdinal(fieldName));
		}

		/// <summary>
		/// Gets the field defined by its position in a Int64
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public long GetInt64(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return 0;
			}
			else
			{
				return this.dataReader.GetInt64(i);
			}
		}
		
		/// <summary>
		/// Gets the field defined by its name in a Int64
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public long GetInt64(String fieldName)
		{
			int ordinal = this.GetOrdinal(fieldName);
			if(ordinal >= 0){
				return this.GetInt64(ordinal);
			}
			// -1 marks an unknown column, which differs from 0 for NULL.
			return -1;
		}

		/// <summary>
		/// Gets the field defined by its position in a Boolean
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public bool GetBit(String fieldName)
		{
			return this.GetBit(this.GetOrdinal(fieldName));
		}
		
		/// <summary>
		/// Gets the field defined by its position in a Boolean
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public bool GetBit(int i)
		{
			if (this.dataReader != null && !this.dataReader.IsDBNull(i))
			{
				return this.dataReader.GetBoolean(i);
			}
			return false;
		}

		/// <summary>
		/// Gets the field defined by its position in a DateTime
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public DateTime GetDateTime(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return DateUtil.parseCompleteDate("01/01/0001 00:00:00", 0);
			}
			else
			{
				if (this.dataReader.GetType().Name.Equals("OleDbDataReader"))
				{
					String type=this.dataReader.GetDataTypeName(i);
					// For OLE DB, only DBTYPE_DATE columns are read. Any other type gives the
					// 01/01/0001 default.
					if (type!=null && type.Length>0 && type.Equals("DBTYPE_DATE"))
					{
						return this.dataReader.GetDateTime(i);
					}
					else
					{
						return DateUtil.parseCompleteDate("01/01/0001 00:00:00", 0);
					}
				}
				else
				{
					return this.dataReader.GetDateTime(i);
				}
			}
		}
		
		/// <summary>
		/// Gets the field defined by its name in a DateTime
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public DateTime GetDateTime(String fieldName)
		{
			int ordinal = this.GetOrdinal(fieldName);
			if(ordinal >= 0){
				return this.GetDateTime(ordinal);
			}
			return DateTime.MinValue;
		}
			

		/// <summary>
		/// Gets the field defined by its position in a TimeSpan
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public TimeSpan GetTimeSpan(int i)
		{
			if (this.dataReader.IsDBNull(i))
			{
				return DateUtil.TimeMinValue;
			}
			else
			{
				String field=this.dataReader.GetString(i).Trim();
				if (field.Equals("NULL")){
					return DateUtil.TimeMinValue;
				}
				try
				{
					// Expects "HH:mm" or "HH:mm:ss". "08:30:15" gives 8*60+30 = 510 minutes plus
					// 15 seconds. Any other layout raises DataException.
					TimeSpan time=TimeSpan.FromMinutes(int.Parse(field.Substring(0, 2))*60 + int.Parse(field.Substring(3, 2))); 
					if (field.Length > 5){
						time = time.Add(TimeSpan.FromSeconds(int.Parse(field.Substring(6, 2))));
					}
					return time;
				} catch { throw new DataException("Invalid data to convert to TimeSpan");}									
			}
		}
		
		/// <summary>
		/// Gets the field defined by its name in a TimeSpan
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public TimeSpan GetTimeSpan(String fieldName)
		{
			return this.GetTimeSpan(GetOrdinal(fieldName));
		}
		
		/// <summary>
		/// Gets the field defined by its position in a FieldName
		/// </summary>
		/// <param name="ordinal">Position of the field</param>
		/// <returns>The field</returns>
		public String GetFieldName(int ordinal)
		{
			try
			{
				return this.dataReader.GetName(ordinal);
			}
			catch (IndexOutOfRangeException ex)
			{
				throw new DataException(ex.Message);
			}
		}
		
		/// <summary>
		/// Counts the columns of the query
		/// </summary>		
		public int ColumnCount()
		{
			try
			{
				return this.dataReader.FieldCount;
			}
			catch (IndexOutOfRangeException ex)
			{
				throw new DataException(ex.Message);
			}
		}
		
		/// <summary>
		/// Gets the field defined by its position in a fieldDataType
		/// </summary>
		/// <param name="ordinal">Position of the field</param>
		/// <returns>The field</returns>
		public String GetFieldDataType(int ordinal)
		{
			try
			{
				DataTable schema = this.dataReader.GetSchemaTable();
				// The DataType column holds a .NET type name, such as "System.Int32".
				return schema.Rows[ordinal]["DataType"].ToString();
			}
			catch (IndexOutOfRangeException ex)
			{
				throw new DataException(ex.Message);
			}
		}
		
		/// <summary>
		/// Gets the value of the field defined by its name in a Object
		/// </summary>
		/// <param name="fieldName">Name of the field</param>
		/// <returns>The field</returns>
		public Object GetValue(String fieldName)
		{
			return this.GetValue(this.GetOrdinal(fieldName));
		}
		
		/// <summary>
		/// Gets the value of the field defined by its position in a Object
		/// </summary>
		/// <param name="i">Position of the field</param>
		/// <returns>The field</returns>
		public Object GetValue(int i)
		{
			// A NULL becomes "", a string, whatever the column type.
			return this.dataReader.IsDBNull(i) ? "" : this.dataReader.GetValue(i);
		}
	}
}
