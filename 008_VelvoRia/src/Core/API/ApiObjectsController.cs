/*
 * Manages API object records, each keyed by an object name and an action name, together with their
 * name/value parameters. It does this by driving persistence-layer record and container classes
 * over the shared dataBaseAccess. Reads map database records to ApiObjects through the private
 * objectDataBaseToObject overloads, and writes go back through objectToObjectDataBase, which
 * carries only the two key fields. Parameters stored under the object "General" supply settings
 * such as the API URL, the key and the error-mail list, while an XML file under the application
 * base directory holds an ApiUserOrathor. Updates, writes, keyed deletes and locks begin a
 * transaction from getInstance() and roll it back on failure, and most public methods rewrap any
 * exception as an OrathorException with the original message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml;

using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.API;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;

using System.Xml.Schema;
using System.Runtime.Serialization;
using BrariTor;
using LockingResult = VelvoRia.Utils.Enums.LockingResult;

namespace VelvoRia.Core.API
{
	/// <summary>
	/// Declares no fields of its own; every method builds fresh persistence objects over
	/// dataBaseAccess, so nothing read here is cached between calls.
	/// </summary>
	internal class ApiObjectsController : BaseController
	{
		public ApiObjectsController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
			: base(dataBaseAccess, commonAtributes)
		{

		}

		public ApiObjects createApiObjects()
		{
			return new ApiObjects();
		}

		public bool existsApiObjects(string objectName, string actionName)
		{
			try {
				// Both key fields must be set before exists(), because the record is looked up by
				// the object name and action name pair.
				ApiObjectsBusinessCallDataBase apiObjectsBcDataBase = new ApiObjectsBusinessCallDataBase(dataBaseAccess);
				apiObjectsBcDataBase.setobjectName(objectName);
				apiObjectsBcDataBase.setactionName(actionName);
				
				return apiObjectsBcDataBase.exists();
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// objectDataBaseToObject for business-call records always sets Enabled to true, so this
		/// returns true exactly when readApiObjects finds a record and false when it returns null;
		/// the Enabled test never rejects a record read here.
		/// </summary>
		public bool isEnabledApiObjects(string objectName, string actionName)
		{
			try {
				bool res = false;
				ApiObjects apiObjects = readApiObjects(objectName, actionName);
				if (apiObjects != null && apiObjects.Enabled) {
					res = true;
				}
				
				return res;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public ApiObjects readApiObjects(string objectName, string actionName)
		{
			try {
				ApiObjects apiObjects;
				ApiObjectsBusinessCallDataBase apiObjectsBcDataBase = new ApiObjectsBusinessCallDataBase(dataBaseAccess);
				apiObjectsBcDataBase.setobjectName(objectName);
				apiObjectsBcDataBase.setactionName(actionName);
				// A missing record gives null rather than an exception, and isEnabledApiObjects
				// checks for that null.
				if (!apiObjectsBcDataBase.read()) {
					return null;
				}
				apiObjects = objectDataBaseToObject(apiObjectsBcDataBase);
				
				return apiObjects;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Builds a map from object name to that object's parameters (name to value). Parameters
		/// are read by object name only, so every action of one object shares one parameter set and
		/// a repeated object name keeps a single entry. A repeated parameter name makes
		/// Dictionary.Add throw, and the whole read ends in an OrathorException instead of
		/// returning a partial map.
		/// </summary>
		public Dictionary<string, Dictionary<string, string>> readApiObjectsIntegration()
		{
			try {
				ApiObjectsBusinessCallDataBaseContainer apiObjectsBCContainer = new ApiObjectsBusinessCallDataBaseContainer(
						dataBaseAccess);
				apiObjectsBCContainer.readByIntegration();

				Dictionary<string, Dictionary<string, string>> apiObjectsDictionary = new Dictionary<string, Dictionary<string, string>>();
				foreach (ApiObjectsBusinessCallDataBase apiObjectsBCDB in apiObjectsBCContainer) {
					ApiObjectsParametersDataBaseContainer apiObjectsBCParamItContainer = 
							new ApiObjectsParametersDataBaseContainer(dataBaseAccess);
					// A new parameter container is read for every business-call row, so an object
					// with several actions has its parameters queried once per action.
					apiObjectsBCParamItContainer.readByApiObject(apiObjectsBCDB.getobjectName());

					Dictionary<string, string> apiObjectsParameterDictionary = 
							new Dictionary<string, string>();
					foreach (ApiObjectsParametersDataBase apiObjectsParamItDB in apiObjectsBCParamItContainer) {
						apiObjectsParameterDictionary.Add(apiObjectsParamItDB.getname(),
								apiObjectsParamItDB.getvalue());
					}
					apiObjectsDictionary[apiObjectsBCDB.getobjectName()] =
							apiObjectsParameterDictionary;
				}
				
				return apiObjectsDictionary;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		/**
		*** GENERAL
		**/
		public string getApiUrlBusinessCall()
		{
			try {
				// getApiObjectsParameters returns an empty string when no row matches, so a
				// missing "ApiUrlBusinessCall" setting comes back as "" rather than an exception.
				string apiUrlBCValue = getApiObjectsParameters("General",
						"ApiUrlBusinessCall");
				
				return apiUrlBCValue;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public string getApiKey()
		{
			try {
				string apiKeyValue = getApiObjectsParameters("General", 
						"ApiKey");
				
				return apiKeyValue;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public string getUrlApiBrickControl()
		{
			try {
				string urlApiBrickControl = getApiObjectsParameters("General", 
						"UrlApiBrickControl");
				// The value is logged before it is returned, even when it is empty.
				Log.LogFormateado(urlApiBrickControl);
				
				return urlApiBrickControl;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public string getApiObjectsParameters(string objectName, string parameterName)
		{
			try {
				ApiObjectsParametersDataBase apiObjectsParametersDataBase = 
						new ApiObjectsParametersDataBase(dataBaseAccess);
				apiObjectsParametersDataBase.setobjectName(objectName);
				apiObjectsParametersDataBase.setname(parameterName);
				
				// When no row matches the object name and parameter name pair, the result is an
				// empty string instead of an exception, which is what the General getters above
				// pass on to their callers.
				if (!apiObjectsParametersDataBase.read()) {
					return "";
				}
				return apiObjectsParametersDataBase.getvalue();
				
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public void EnviarEmailErrorApi(string message)
		{
			try {
				string emailList = getApiObjectsParameters("General", 
						"EmailsList-SendErrorsApi");
				string[] emails = emailList.Trim().Split(new char[]{',',';'});
				foreach (string email in emails) {
					if (email.Trim() != "" && email.Contains("@")) {
						// Each address gets its own sendEmail call, so every recipient receives a
						// separate mail.
						EmailHelper.sendEmail(new string[] { email }, "BrickControl API warning", message, false);
					}
				}
				
			}
			catch (System.Exception e) {
				// Unlike most methods here, a failure is rethrown as it is rather than wrapped in
				// an OrathorException.
				throw e;
			}
		}


		/*
		*** XML API USER ORATHOR
		*/

		public ApiUserOrathor getApiUserOrathor()
		{
			try {
				// The path is the application base directory plus a fixed relative path;
				// saveApiUserOrathor writes to the same path, so the two must change together.
				string sArchivoXml = AppDomain.CurrentDomain.BaseDirectory +
						"ConfiguracionesZALVOVEX\\ApiUserOrathor.xml";

				ApiUserOrathor apiUserOrathor = new ApiUserOrathor();
				// The new instance only supplies the type for the serializer and is then replaced
				// by the deserialized object.
				DataContractSerializer ds = new DataContractSerializer(apiUserOrathor.GetType());
				using (XmlTextReader reader = new XmlTextReader(sArchivoXml)) {
					// Setting XmlResolver to null stops the reader from resolving external
					// resources, such as DTDs, that the file references.
					reader.XmlResolver = null;
					// The as cast yields null instead of throwing if the deserialized object is
					// not an ApiUserOrathor.
					apiUserOrathor = ds.ReadObject(reader) as ApiUserOrathor;
				}
				
				return apiUserOrathor;
			}
			catch (Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// Unlike the other methods, this reports any failure, including a missing
		/// ConfiguracionesZALVOVEX folder, as false instead of throwing.
		/// </summary>
		public bool saveApiUserOrathor(ApiUserOrathor apiUserOrathor)
		{
			try {
				string sArchivoXml = AppDomain.CurrentDomain.BaseDirectory +
						"ConfiguracionesZALVOVEX\\ApiUserOrathor.xml";

				DataContractSerializer ds = new DataContractSerializer(typeof(ApiUserOrathor));
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.IndentChars = ("\t");

				// XmlWriter.Create replaces any existing file at that path, and disposing the
				// writer at the end of the using block flushes the XML before true is returned.
				using (XmlWriter writer = XmlWriter.Create(sArchivoXml, settings)) {
					ds.WriteObject(writer, apiUserOrathor);
				}
				
				return true;

			}
			catch (Exception ) {
				return false;
			}
		}

		/*
		*** API OBJECTS
		*/

		public int countApiObjectsByFilter(string searchText)
		{
			try {
				ApiObjectsBusinessCallDataBaseContainer apiObjectsCDBContainer = 
						new ApiObjectsBusinessCallDataBaseContainer(dataBaseAccess);
				
				// The count comes entirely from the container's countByFilter; no rows are turned
				// into ApiObjects here.
				return apiObjectsCDBContainer.countByFilter(searchText);
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public BusinessContainer<ApiObjects> readApiObjectsByFilterPagination(string searchText, int begin, int end)
		{
			try {
				ApiObjectsBusinessCallDataBaseContainer apiObjectsCDBContainer = 
						new ApiObjectsBusinessCallDataBaseContainer(dataBaseAccess);
				// The bounds are passed straight to the container, which decides how begin and end
				// select rows. Each row read becomes an ApiObjects with Enabled set to true.
				apiObjectsCDBContainer.readByFilterAndPagination(searchText, begin, end);
				
				BusinessContainer<ApiObjects> apiObjectsContainer = new BusinessContainer<ApiObjects>();
				foreach (ApiObjectsBusinessCallDataBase apiObjectsCDB in apiObjectsCDBContainer) {
					apiObjectsContainer.Add(objectDataBaseToObject(apiObjectsCDB));
				}
				
				return apiObjectsContainer;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public void updateApiObjects(ApiObjects apiObjects)
		{
			// When IsValid is false, the method returns without beginning a transaction, writing
			// anything or raising an exception.
			if (isValidApiObjects(apiObjects)) {
				try {
					getInstance().beginTransaction();
					// Only the object and action names reach the database record, so update()
					// receives the key fields and no other field of apiObjects, Enabled included.
					ApiObjectsBusinessCallDataBase apiObjectsCDB = objectToObjectDataBase(apiObjects);
					apiObjectsCDB.update();
					
					getInstance().commitTransaction();
					// The state is reset to Original only after the commit succeeds. On any
					// failure it keeps its previous value, and the transaction is rolled back
					// before the OrathorException is thrown.
					apiObjects.PersistenceState = PersistenceStateEnum.Original;
				}
				catch (PersistenceException e) {
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch (System.Exception e) {
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}

		public void writeApiObjects(ApiObjects apiObjects)
		{
			// Follows the same flow as updateApiObjects but calls write() on the record; invalid
			// objects are likewise skipped without an error.
			if (isValidApiObjects(apiObjects)) {
				try {
					getInstance().beginTransaction();
					ApiObjectsBusinessCallDataBase apiObjectsCDB = objectToObjectDataBase(apiObjects);
					apiObjectsCDB.write();
					
					getInstance().commitTransaction();
					apiObjects.PersistenceState = PersistenceStateEnum.Original;
				}
				catch (PersistenceException e) {
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch (System.Exception e) {
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}

		public bool isValidApiObjects(ApiObjects apiObjects)
		{
			// A null argument throws here, and because update and write call this before their try
			// blocks, that exception is not wrapped in an OrathorException.
			return apiObjects.IsValid();
		}

		public void deleteApiObjects(string objectName, string actionName)
		{
			try {
				// Deletion is by key only, and the transaction wraps that single delete so that a
				// failure rolls it back.
				getInstance().beginTransaction();

				ApiObjectsBusinessCallDataBase apiObjectsBCDataBase = new ApiObjectsBusinessCallDataBase(
						dataBaseAccess);
				apiObjectsBCDataBase.setobjectName(objectName);
				apiObjectsBCDataBase.setactionName(actionName);
				apiObjectsBCDataBase.delete();

				getInstance().commitTransaction();
			}
			catch (PersistenceException e) {
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				getInstance().rollbackTransaction();

				throw new OrathorException(e.Message, e);
			}
		}

		public void deleteApiObjects(ApiObjects apiObjects)
		{
			// If the keyed delete throws, setDeleted is not reached and the object's state is left
			// unchanged.
			deleteApiObjects(apiObjects.ObjectName, apiObjects.ActionName);
			apiObjects.setDeleted();
		}

		public LockingResult lockApiObjects(ApiObjects apiObjects, bool bUpdate)
		{
			// LOCKED is only a starting value: every path that reaches the return replaces it with
			// SUCCESS, NOT_EXISTS or LOCKED_BY_OTHER_USER, and the remaining paths throw.
			LockingResult lockingResult = LockingResult.LOCKED;
			try {
				getInstance().beginTransaction();
	
				ApiObjectsBusinessCallDataBase apiObjectsBCDataBase = objectToObjectDataBase(apiObjects);
				// A false result from Lock() is resolved after rolling back: existsApiObjects
				// decides between NOT_EXISTS and LOCKED_BY_OTHER_USER. On true, the transaction
				// begun here is left open, because this method neither commits nor rolls it back.
				if (!apiObjectsBCDataBase.Lock()) {
					getInstance().rollbackTransaction();
					if (!existsApiObjects(apiObjects.ObjectName, apiObjects.ActionName)) {
						lockingResult = LockingResult.NOT_EXISTS;
					}
					else {
						lockingResult = LockingResult.LOCKED_BY_OTHER_USER;
					}
				}
				else {
					lockingResult = LockingResult.SUCCESS;
				}
			}
			catch (PersistenceException e) {
				getInstance().rollbackTransaction();

				throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e) {
				getInstance().rollbackTransaction();

				// An OrathorException whose message contains "ORA-00054" becomes
				// LOCKED_BY_OTHER_USER instead of propagating, and any other OrathorException is
				// rewrapped and rethrown. This catch also receives OrathorExceptions thrown by the
				// existsApiObjects call above.
				if (!e.Message.Contains("ORA-00054")) {
					throw new OrathorException(e.Message, e);
				}
				lockingResult = LockingResult.LOCKED_BY_OTHER_USER;
			}
			catch (System.Exception e) {
				getInstance().rollbackTransaction();

				throw new OrathorException(e.Message, e);
			}
			
			return lockingResult;
		}

		public BusinessContainer<ApiObjects> readApiObjects(string searchText, int rows)
		{
			try {
				ApiObjectsBusinessCallDataBaseContainer apiObjectsCDBContainer = new ApiObjectsBusinessCallDataBaseContainer(
						dataBaseAccess);
				// readByDesc takes the search text and a row count, and each row it returns maps
				// to an ApiObjects with Enabled set to true.
				apiObjectsCDBContainer.readByDesc(searchText, rows);

				BusinessContainer<ApiObjects> apiObjectsContainer = new BusinessContainer<ApiObjects>();
				foreach (ApiObjectsBusinessCallDataBase apiObjectsCDB in apiObjectsCDBContainer) {
					apiObjectsContainer.Add(objectDataBaseToObject(apiObjectsCDB));
				}

				return apiObjectsContainer;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public string[][] getApiObjectsByDesc(string searchText, int rows)
		{
			try {
				ApiObjectsBusinessCallDataBaseContainer apiObjectsCDBContainer = new ApiObjectsBusinessCallDataBaseContainer(
						dataBaseAccess);
				apiObjectsCDBContainer.readByDesc(searchText, rows);

				// The array is sized from Count before the loop and i advances once per row, so
				// each slot holds a two-element pair: object name, then action name.
				string[][] idDescObjsList = new string[apiObjectsCDBContainer.Count][];
				int i = 0;
				foreach (ApiObjectsBusinessCallDataBase apiObjectsCDB in apiObjectsCDBContainer) {
					idDescObjsList[i] = new string[] {
							apiObjectsCDB.getobjectName(), 
							apiObjectsCDB.getactionName()};
					i++;
				}

				return idDescObjsList;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		public string[][] getKeysApiObjects()
		{
			try {
				ApiObjectsBusinessCallDataBaseContainer apiObjectsCDBContainer = new ApiObjectsBusinessCallDataBaseContainer(
						dataBaseAccess);
				// Passes fixed arguments to readByDesc, which alone decides which rows come back;
				// the result has the same pair layout as getApiObjectsByDesc.
				apiObjectsCDBContainer.readByDesc(string.Empty, 0);

				string[][] idDescObjsList = new string[apiObjectsCDBContainer.Count][];
				int i = 0;
				foreach (ApiObjectsBusinessCallDataBase apiObjectsCDB in apiObjectsCDBContainer) {
					idDescObjsList[i] = new string[] {
							apiObjectsCDB.getobjectName(), 
							apiObjectsCDB.getactionName()};
					i++;
				}

				return idDescObjsList;
			}
			catch (PersistenceException e) {
				throw new OrathorException(e.Message, e);
			}
			catch (System.Exception e) {
				throw new OrathorException(e.Message, e);
			}
		}

		/*
		*** PRIVATE
		*/
		private ApiObjects objectDataBaseToObject(ApiObjectsBusinessCallDataBase apiObjectsBusinessCallDataBase)
		{
			// Enabled is always true for business-call records, and isEnabledApiObjects depends on
			// this.
			ApiObjects apiObjects = new ApiObjects();
			apiObjects.ObjectName = apiObjectsBusinessCallDataBase.getobjectName();
			apiObjects.ActionName = apiObjectsBusinessCallDataBase.getactionName();
			apiObjects.PersistenceState = PersistenceStateEnum.Original;
			apiObjects.Enabled = true;

			return apiObjects;
		}

		/// <summary>
		/// Products-editions records map with Enabled set to false, the only overload here that
		/// does so.
		/// </summary>
		private ApiObjects objectDataBaseToObject(ApiObjectsProductsEditionsDataBase apiObjectsProductsEditionsDataBase)
		{
			ApiObjects apiObjects = new ApiObjects();
			apiObjects.ObjectName = apiObjectsProductsEditionsDataBase.getobjectName();
			apiObjects.ActionName = apiObjectsProductsEditionsDataBase.getactionName();
			apiObjects.PersistenceState = PersistenceStateEnum.Original;
			apiObjects.Enabled = false;

			return apiObjects;
		}

		private ApiParameters objectDataBaseToObject(ApiObjectsParametersDataBase apiObjectsParametersDataBase)
		{
			// Maps one parameter row to ApiParameters, copying its object name, name and value and
			// marking it Original as freshly read.
			ApiParameters apiParameters = new ApiParameters();
			apiParameters.ObjectName = apiObjectsParametersDataBase.getobjectName();
			apiParameters.Name = apiObjectsParametersDataBase.getname();
			apiParameters.Value = apiObjectsParametersDataBase.getvalue();
			apiParameters.PersistenceState = PersistenceStateEnum.Original;

			return apiParameters;
		}

		private ApiObjectsBusinessCallDataBase objectToObjectDataBase(ApiObjects apiObjects)
		{
			// Builds a record carrying only the key pair. update, write and Lock all go through
			// this, so no other ApiObjects field reaches the database by this route.
			ApiObjectsBusinessCallDataBase apiObjectsBusinessCallDataBase = 
					new ApiObjectsBusinessCallDataBase(dataBaseAccess);
			apiObjectsBusinessCallDataBase.setobjectName(apiObjects.ObjectName);
			apiObjectsBusinessCallDataBase.setactionName(apiObjects.ActionName);
			
			return apiObjectsBusinessCallDataBase;
		}

	}
}
