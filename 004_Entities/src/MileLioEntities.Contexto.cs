/*
 * Extends an Entity Framework ObjectContext with setup, pre-save validation, audit stamping, raw
 * database helpers and cached entity-set queries. Each constructor here calls Initialize.
 * Initialize disables proxies, sets a 120-second timeout and hooks materialization so that loaded
 * self-tracking entities start out Unchanged. It then hooks SavingChanges and enables plan caching
 * for a list of queries. On each save, ValidateChanges resolves every added or modified entry to
 * an entity, runs ValidateEntity on it through reflection and stamps audit fields with CallerUser,
 * which must be set beforehand. The remaining helpers run SQL on the context's connection or on
 * the provider connection beneath it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using UniqueConstraint = MileLio.Commons.Utils.UniqueConstraint;
using MileLio.Entities.Utils;

namespace MileLio.Entities
{
    public partial class MileLioEntities: ObjectContext
    {
        #region Propiedades persistentes del Presenter

        

        /// <summary>
        /// The user whose IDUsuario is written into the creation and modification audit fields. It
        /// must be set before SaveChanges reaches any auditable entity; otherwise AddAuditData
        /// throws and the save is aborted.
        /// </summary>
        public Usuario CallerUser
        {
            get;
            set;
        }

        public Empresa Empresa { get; set; }
        public Sucursal Sucursal { get; set; }
        public POS POS { get; set; }

        #endregion

        #region Constructores

        /// <summary>
        /// Resolves the connection string named MileLioEntities from application configuration. The
        /// second argument is the default container name that unqualified entity set names are
        /// resolved against.
        /// </summary>
        public MileLioEntities()
            : base("name=MileLioEntities", "MileLioEntities")
        {
            Initialize();
        }

        /// <summary>
        /// Takes an explicit entity connection string. Like the other constructors, it relies on
        /// Initialize to attach the validation and auditing hooks.
        /// </summary>
        public MileLioEntities(string connectionString)
            : base(connectionString, "MileLioEntities")
        {
            Initialize();
        }

        /// <summary>
        /// Wraps an existing EntityConnection, with the same container name and the same Initialize
        /// setup as the other constructors.
        /// </summary>
        public MileLioEntities(EntityConnection connection)
            : base(connection, "MileLioEntities")
        {
            Initialize();
        }

        /// <summary>
        /// Shared setup for all constructors. A context built without this call would still save,
        /// but SavingChanges would not be subscribed, so no validation or audit stamping would run.
        /// </summary>
        private void Initialize()
        {
            // Without proxies, materialized entities are instances of the exact entity classes.
            // This is what the GetType() equality tests in ValidateEntity compare against.
            ContextOptions.ProxyCreationEnabled = false;
            ContextOptions.LazyLoadingEnabled = true;
            // Timeout in seconds for commands the context issues itself. ExecuteQuery sets the
            // same value on its own commands, because those run on the store connection directly.
            CommandTimeout = 120;
            // Raised once for every entity the context creates from query results.
            ObjectMaterialized += new ObjectMaterializedEventHandler(HandleObjectMaterialized);
            OnContextCreated();
        }

        /// <summary>
        /// Resets each loaded self-tracking entity to Unchanged, so that only edits made after
        /// loading count as changes. Objects without a change tracker pass through untouched.
        /// </summary>
        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            IObjectWithChangeTracker entity = e.Entity as IObjectWithChangeTracker;
            if (entity != null)
            {
                // The tracking flag is captured before MarkAsUnchanged and restored in finally.
                // This leaves the entity's tracking mode exactly as it was, even if marking
                // throws.
                bool changeTrackingEnabled = entity.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    entity.MarkAsUnchanged();
                }
                finally
                {
                    entity.ChangeTracker.ChangeTrackingEnabled = changeTrackingEnabled;
                }
                this.StoreReferenceKeyValues(entity);
            }
        }

        #endregion

        #region Override methods
        /// <summary>
        /// Called from Initialize. It makes every SaveChanges call run ValidateChanges first.
        /// </summary>
        private void OnContextCreated()
        {
            this.SavingChanges += new EventHandler(this.OnSavingChanges);
            this.EnablePlanCaching();
        }

        /// <summary>
        /// Sets EnablePlanCaching on each listed query, so Entity Framework can reuse the
        /// translated plan whenever the same query text runs again.
        /// </summary>
        private void EnablePlanCaching()
        {
            FacturaSet.EnablePlanCaching = true;
            EmptyFacturaSet.EnablePlanCaching = true;
            ALL_SKU_INFO.EnablePlanCaching = true;
            ALL_SKU_INFO_CON_CATEGORIAS.EnablePlanCaching = true;
            ProductoSet.EnablePlanCaching = true;
            EmptyProductoSet.EnablePlanCaching = true;
            ProductoEmpresaSet.EnablePlanCaching = true;
            EmptyProductoEmpresaSet.EnablePlanCaching = true;
            SKUEmpresaSet.EnablePlanCaching = true;
            EmptySKUEmpresaSet.EnablePlanCaching = true;
            SKUSet.EnablePlanCaching = true;
            EmptySKUSet.EnablePlanCaching = true;
            ValorCategoriaSet.EnablePlanCaching = true;
            EmptyValorCategoriaSet.EnablePlanCaching = true;
            EstructuraUnidadGestionSet.EnablePlanCaching = true;
            EmptyEstructuraUnidadGestionSet.EnablePlanCaching = true;
            UnidadGestionSet.EnablePlanCaching = true;
            RemitoSet.EnablePlanCaching = true;
            EmptyRemitoSet.EnablePlanCaching = true;
            EmptyRemitoLineaSet.EnablePlanCaching = true;
            PedidoSet.EnablePlanCaching = true;
            EmptyPedidoSet.EnablePlanCaching = true;
            EmptySKUEmpresaUbicacionSet.EnablePlanCaching = true;
            SucursalSet.EnablePlanCaching = true;
            EmptySucursalSet.EnablePlanCaching = true;
            EmptyNotificacionSet.EnablePlanCaching = true;
            NotificacionSet.EnablePlanCaching = true;
        }

        /// <summary>
        /// The sender is the context being saved, so validation reads that context's state manager.
        /// An exception thrown here propagates out of SaveChanges before anything is written.
        /// </summary>
        public void OnSavingChanges(object sender, EventArgs e)
        {
            ObjectContext objectContext = (ObjectContext) sender;
            ValidateChanges(objectContext);
        }

        /// <summary>
        /// Walks every pending added or modified entry and validates and audits the entity behind
        /// it. An entity entry whose object has no change tracker is skipped, and so is one whose
        /// tracker reports Unchanged.
        /// </summary>
        public void ValidateChanges(ObjectContext objectContext)
        {
            ObjectStateManager objectStateManager = objectContext.ObjectStateManager;

            // The combined flag mask returns added and modified entries in a single enumeration,
            // relationship entries included. Deleted entries are never visited.
            IEnumerable<ObjectStateEntry> objectStateEntries = objectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified);

            foreach (var entry in objectStateEntries)
            {
                object we;
                // Entity entries reference their object directly. Relationship entries have no
                // Entity, so the else branch resolves one of their ends instead.
                if (!entry.IsRelationship)
                {
                    we = entry.Entity;

                    IObjectWithChangeTracker owct = we as IObjectWithChangeTracker;

                    // Objects without a self-tracking change tracker are neither validated nor
                    // audited. When a debugger is attached, execution stops here so such objects
                    // get noticed.
                    if(owct == null)
                    {
                        if(Debugger.IsAttached)
                        {
                            Debugger.Break();

                            Debug.WriteLine("Relación Tratando de llamar a Add AuditData con OBJT NULL");
                            
                        }
                        continue;
                    }

                    // The state manager lists the entry as Added or Modified, but the entity's own
                    // tracker says Unchanged. The tracker takes precedence, and the entry is
                    // skipped.
                    if (owct.ChangeTracker.State == ObjectState.Unchanged)
                    {
                        if (Debugger.IsAttached)
                        {
                            Debug.WriteLine(StringUtils.FormatString("Relación Tratando de llamar a Add AuditData con {0} con estado: {1}", we, owct.ChangeTracker.State));

                        }
                        continue;
                    }

                }
                else
                {
                    // Reads the property named Key1 through reflection, non-public members
                    // included, as an EntityKey. The object with that key is then validated and
                    // audited in place of the relationship. GetObjectByKey queries the store if
                    // the object is not tracked, and throws if no object has that key.
                    BindingFlags bindingFlag = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    PropertyInfo propertyInfo = entry.GetType().GetProperty("Key1", bindingFlag);

                    EntityKey entityKey = propertyInfo.GetValue(entry, null) as EntityKey;

                    we = objectContext.GetObjectByKey(entityKey);

                }

                // Anything resolved here must implement ISTEntity. A non-null object that does not
                // is treated as a programming error, and the whole save fails.
                ISTEntity entity = we as ISTEntity;
                if (we != null && entity == null) 
                    throw new ErrorDeProgramacionException(we.GetType().Name + " no es una IEntity.");
                // ValidateEntity is generic, so it is closed over the runtime type through
                // reflection. This makes T the concrete class that the uniqueness query filters
                // with OfType<T>. Exceptions thrown inside reach the caller wrapped in
                // TargetInvocationException.
                if (entity != null)
                    GetType().GetMethod("ValidateEntity").MakeGenericMethod(entity.GetType())
                        .Invoke(this, new object[] { entity, objectContext });

                // Stamping happens after validation, so a failed validation leaves the audit
                // fields untouched. An Unchanged entity reached through a relationship entry
                // passes through here, but AddAuditData's state test ignores it.
                ISTAuditableEntity ae = we as ISTAuditableEntity;
                if (ae != null)
                    this.AddAuditData(ae);
            }
        }

        /// <summary>
        /// Chooses what to stamp from the entity's own tracker state. Added sets the creation
        /// fields, Modified sets the modification fields, and Deleted or Unchanged are only logged
        /// when a debugger is attached.
        /// </summary>
        public void AddAuditData(ISTAuditableEntity entity)
        {
            // This check runs before the state test. A null CallerUser therefore fails the save
            // even for an entity that would not have been stamped.
            if (this.CallerUser == null)
                throw new ErrorDeProgramacionException(
                    "ERROR de PROGAMACIÓN: Context.CallerUser es NULL en AddAuditData!");

            IObjectWithChangeTracker o = entity as IObjectWithChangeTracker;

            if (o.ChangeTracker.State == ObjectState.Deleted || o.ChangeTracker.State == ObjectState.Unchanged)
            {
                if (Debugger.IsAttached)
                    Debug.WriteLine(StringUtils.FormatString("#####Add AuditData a {0} con estado: {1}", entity, o.ChangeTracker.State));
            }
            else if (o.ChangeTracker.State == ObjectState.Added)
            {
                // A creation date the caller already set is kept; only the default
                // DateTime.MinValue is replaced with local time. The creating user, by contrast,
                // is always overwritten with the caller.
                if (entity.FechaCreacion == DateTime.MinValue)
                    entity.FechaCreacion = DateTime.Now;
                entity.UsrCreacion = this.CallerUser.IDUsuario;
            }
            else if (o.ChangeTracker.State == ObjectState.Modified)
            {
                // Modification time and user are overwritten on every save of a modified entity.
                entity.FechaModificacion = DateTime.Now;
                entity.UsrModificacion = this.CallerUser.IDUsuario;
            }
        }
        
        /// <summary>
        /// Runs the entity's own Validate and then checks each unique constraint it reports. For
        /// each constraint it builds an Entity SQL predicate over the constraint's properties and
        /// queries the store for a matching row. A match that is a different object, with neither
        /// side marked Deleted, raises UniqueConstraintException.
        /// </summary>
        public void ValidateEntity<T>(T entity, ObjectContext context) where T : ISTEntity
        {
            // The id is used only in debug messages. Any exception while reading it is swallowed,
            // so logging can never stop validation.
            String id = null;
            try
            {
                if (entity.HasOnePropertyID)
                    id = entity.ID.ToString();
            }
            catch
            {}
            // Unchanged entities return before any rule or query runs. This covers entities
            // reached through relationship entries in ValidateChanges.
            if (((IObjectWithChangeTracker) entity).ChangeTracker.State == ObjectState.Unchanged)
            {
                if (Debugger.IsAttached)
                    Debug.WriteLine("### Estado Unchanged; No se valida Entidad: " + entity.GetHashCode() + " " + entity.GetType().Name +
                                    (id == null ? "" : " ID = " + id) + " - " + entity);
                return;
            }
            if (Debugger.IsAttached)
                Debug.WriteLine("Validando Entidad: " + entity.GetHashCode() + " " + entity.GetType().Name + 
                    (id == null ? "" : " ID = " + id) + " - " + entity);
            // Entity-level rules run before any uniqueness query is sent to the database.
            entity.Validate();
            
            object value = null;
            // The set name is the source the uniqueness query runs over, and it also appears in
            // the error messages below.
            string entitySetName = entity.GetEntitySetName(context);
            // A null list means no uniqueness checks. Null constraints and null property names
            // inside the list are skipped.
            List<UniqueConstraint> uniqueConstraintList = entity.GetUniqueKeyProperties();
            if (uniqueConstraintList != null)
            {
                foreach (var uniqueConstraint in uniqueConstraintList)
                {
                    string prop;
                    // Accumulates the Entity SQL WHERE predicate passed to Where. For example,
                    // properties Codigo and IDSucursal with values "ab" and 7 give "
                    // ToUpper(it.Codigo) = @Param_0 AND  it.IDSucursal = @Param_1", with parameter
                    // values "AB" and 7.
                    string propertyNameForCacheKey = "";

                    if (uniqueConstraint != null)
                    {
                        List<ObjectParameter> parameters = new List<ObjectParameter>(3);

                        // Parameters are named after the position i. Names therefore stay unique
                        // within one constraint, even when a null value adds no parameter.
                        for (int i = 0; i < uniqueConstraint.Unique.Count; i++)
                        {
                            prop = uniqueConstraint.Unique[i];

                            if (prop != null)
                            {
                                if (i != 0)
                                    propertyNameForCacheKey = propertyNameForCacheKey + " AND ";

                                // A plain name is read straight off the entity. A dotted name
                                // walks navigation properties one level at a time.
                                if (prop.IndexOf(".") == -1)
                                {
                                    PropertyInfo propertyInfo = entity.GetType().GetProperty(prop);
                                    if (propertyInfo == null)
                                        throw new ErrorDeProgramacionException(" " + prop + " no existe en " + entitySetName);
                                    value = propertyInfo.GetValue(entity, null);
                                }
                                else
                                {
                                    // For "Sucursal.Codigo", the walk reads entity.Sucursal and
                                    // then its Codigo. A null link stops the walk, and the value
                                    // is treated as null. A name missing at any level throws.
                                    var propiedades = prop.Split(new[] {"."},
                                                                 StringSplitOptions.RemoveEmptyEntries);
                                    PropertyInfo propertyInfo = entity.GetType().GetProperty(propiedades[0]);
                                    if (propertyInfo == null)
                                        throw new ErrorDeProgramacionException(" " + prop + " no existe en " + entitySetName);
                                    object valueNav = propertyInfo.GetValue(entity, null);
                                    for (int j = 1; j < propiedades.Length; j++)
                                    {
                                        if (valueNav == null)
                                        {
                                            break;
                                        }
                                        propertyInfo = valueNav.GetType().GetProperty(propiedades[j]);
                                        if (propertyInfo == null)
                                            throw new ErrorDeProgramacionException(" " + prop + " no existe en " + entitySetName);
                                        valueNav = propertyInfo.GetValue(valueNav, null);
                                    }
                                    value = valueNav;
                                }
                                // Strings compare case-insensitively. The column is upper-cased in
                                // the query and the value with ToUpper, so "abc" matches a stored
                                // "ABC".
                                if (value is string)
                                {
                                    propertyNameForCacheKey += " ToUpper(it." + prop + ")";

                                    propertyNameForCacheKey = propertyNameForCacheKey + " = @Param_" + i;
                                    parameters.Add(new ObjectParameter("Param_" + i, ((string) value).ToUpper()));
                                }
                                else
                                {
                                    // Me fijo que si es null, y la property termina en "ID", busco sin los ID 
                                    // Por ejemplo, en UnidadGestion, puede que SKUEmpresa == null pero IDSKUEmpresa = Valor, 
                                    // que es el caso más común.
                                    if (value == null)
                                    {
                                        // The fallback renames prop, so the predicate then tests
                                        // the ID column. The cast assumes the ID property is a
                                        // nullable long, and a null ID leaves the value null. A
                                        // dotted name never matches here, because "ID" is prefixed
                                        // to the whole path.
                                        string idProp = "ID" + prop;
                                        PropertyInfo propertyInfo = entity.GetType().GetProperty(idProp);
                                        if (propertyInfo != null)
                                        {
                                            prop = idProp;
                                            Nullable<long> longValue = (Nullable<long>) propertyInfo.GetValue(entity, null);
                                            value = (longValue.HasValue) ? ((object) longValue) : null;
                                        }
                                    }

                                    // A loaded related entity is compared by its key. A plain name
                                    // switches to the entity's "ID"+name property, which must
                                    // exist. A dotted name keeps its path and replaces the last
                                    // segment: "Sucursal.Empresa" becomes "Sucursal." followed by
                                    // the related entity's IDPropertyName.
                                    if (value is ISTEntity)
                                    {
                                        ISTEntity e = (value as ISTEntity);

                                        if (prop.IndexOf(".") == -1)
                                        {
                                            string idProp = "ID" + prop;
                                            PropertyInfo propertyInfo = entity.GetType().GetProperty(idProp);
                                            if (propertyInfo != null)
                                                prop = idProp;
                                            else
                                                throw new ErrorDeProgramacionException(" " + prop + " no existe en " + entitySetName);
                                        }
                                        else
                                        {
                                            string navParent = prop.Substring(0, prop.LastIndexOf(".") + 1);
                                            prop = navParent + e.IDPropertyName;
                                        }

                                        value = e.ID;
                                    }

                                    // Non-string values compare exactly. A null, including a null
                                    // string, becomes IS NULL with no parameter, so it matches
                                    // only rows whose column is null.
                                    propertyNameForCacheKey = propertyNameForCacheKey + " it." + prop;

                                    if (value != null)
                                    {
                                        propertyNameForCacheKey = propertyNameForCacheKey + " = @Param_" + i;
                                        parameters.Add(new ObjectParameter("Param_" + i, value));
                                    }
                                    else
                                    {
                                        propertyNameForCacheKey = propertyNameForCacheKey + " IS NULL";
                                    }
                                }
                            }
                        }

                        // Estoy hardcodeando esta parrafada para el caso de ClienteFinalRetail - La unicidad se mide a nivel Cliente y NO a nivel FinalRetail, 
                        // porque una FinalRetail puede convertirse en Retail con Fidelización, y viceversa. Lo mismo con Empleado que hereda de FinalRetail.
                        if ((entity.GetType() == typeof(ClienteFinalRetail) || entity.GetType() == typeof(Empleado)) && typeof(ClienteRetail).GetProperty(uniqueConstraint.Unique[0]) !=
                            null)
                        {
                            // ClienteFinalRetail and Empleado are checked against all
                            // ClienteRetail rows in the set. This applies only when ClienteRetail
                            // has the constraint's first property; only that first name is tested.
                            var res = context.CreateQuery<ClienteRetail>(entitySetName).OfType<ClienteRetail>().Where(propertyNameForCacheKey, parameters.ToArray());
                            // AppendOnly returns already tracked objects unchanged. A row that is
                            // the entity being saved therefore comes back as that same instance,
                            // which the Equals test below can recognise.
                            value = res.Execute(MergeOption.AppendOnly).FirstOrDefault();
                        }
                        else if (entity.GetType() == typeof (ClienteMayorista) && typeof (ClienteMayorista).GetProperty(uniqueConstraint.Unique[0]) != null)
                        {
                            // ClienteMayorista is checked against every Cliente row in the set,
                            // provided ClienteMayorista has the constraint's first property.
                            var res = context.CreateQuery<Cliente>(entitySetName).OfType<Cliente>().Where(propertyNameForCacheKey, parameters.ToArray());
                            value = res.Execute(MergeOption.AppendOnly).FirstOrDefault();
                        }
                        else
                        {
                            // Default case: only rows of the entity's own runtime type T count as
                            // conflicts.
                            var res = context.CreateQuery<T>(entitySetName).OfType<T>().Where(propertyNameForCacheKey, parameters.ToArray());
                            value = res.Execute(MergeOption.AppendOnly).FirstOrDefault();
                        }

                        // A conflict needs a found row that is a different object, with neither
                        // that row nor the entity being saved marked Deleted in its tracker.
                        // Deleting one duplicate while saving the other therefore passes.
                        if (value != null && (!value.Equals(entity) && (value as IObjectWithChangeTracker).ChangeTracker.State != ObjectState.Deleted && ((object)entity as IObjectWithChangeTracker).ChangeTracker.State != ObjectState.Deleted))
                            throw new UniqueConstraintException(entity, uniqueConstraint);
                    }
                }
            }
        }

        /// <summary>
        /// Método para aplicar los cambios de una entidad Desconectada.
        /// </summary>
        public void ApplyChanges<TEntity>(TEntity entity) where TEntity : IObjectWithChangeTracker
        {
            if (entity == null) 
                throw new ArgumentNullException("entity");

            // The entity must also be an ISTEntity so its set name can be resolved. The cast to
            // ObjectContext below binds the call to an ApplyChanges that takes a set name, rather
            // than back to this method.
            ISTEntity ste = entity as ISTEntity;
            if (ste == null)
                throw new ErrorDeProgramacionException(entity.GetType().Name + " no  es una ISTEntity. Implemente la clase correspondiente");

            
            ((ObjectContext)this).ApplyChanges(ste.GetEntitySetName(this), entity);
        }

        /// <summary>
        /// Skips null, so callers can pass an optional related object. StoreWins reloads values
        /// from the database; ClientWins keeps the local values.
        /// </summary>
        public void RefreshIfNotNull(RefreshMode mode, object obj)
        {
            if (obj != null)
                Refresh(mode, obj);
        }

        /// <summary>
        /// Runs a function import of the MileLioEntities container as a stored procedure through
        /// EntityClient. The context's connection is opened if it is closed and left open
        /// afterwards. The command is returned so callers can read its parameters after execution.
        /// </summary>
        public EntityCommand ExecuteStoreProcedure(string name, int commandTimeOut, params StoredProcedureParameter[] parameters)
        {   
            EntityCommand sqlCommand = Connection.CreateCommand() as EntityCommand;
            sqlCommand.CommandText = "MileLioEntities."+name;
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandTimeout = commandTimeOut;
            // A null parameter array simply means no parameters. Each parameter is converted with
            // CreateEntityParameter.
            if (parameters != null)
                foreach (var parameter in parameters)
                    sqlCommand.Parameters.Add(parameter.CreateEntityParameter());

            if (this.Connection.State == ConnectionState.Closed) this.Connection.Open();
            sqlCommand.ExecuteNonQuery();
            return sqlCommand;
        }

        #endregion

        /// <summary>
        /// Reads a database-stored configuration value through ApplicationHelper, using this
        /// context's entity connection.
        /// </summary>
        public string GetConfigurationDBValue(string key)
        {
            return ApplicationHelper.GetConfigDB(key, this.Connection);
        }

        /// <summary>
        /// Writes a database-stored configuration value through ApplicationHelper on the same
        /// connection.
        /// </summary>
        public void SetConfigurationDBValue(string key, string value)
        {
            ApplicationHelper.SetConfigDB(key, value, this.Connection);
        }

        /// <summary>
        /// All arguments, including recursivo, pass unchanged to ApplicationHelper together with
        /// this context's connection.
        /// </summary>
        public string GetPropiedadSucursal(string key, long? idSucursal, long? idPos, bool recursivo)
        {
            return ApplicationHelper.GetPropiedadSucursal(key, idSucursal, idPos, recursivo, this.Connection);
        }

        /// <summary>
        /// Saves a branch or POS property through ApplicationHelper on this context's connection.
        /// </summary>
        public void SavePropiedadSucursal(string key, string value, long? idSucursal, long? idPos)
        {
            ApplicationHelper.SavePropiedadSucursal(key, value, idSucursal, idPos, this.Connection);
        }
        
        /// <summary>
        /// Runs store SQL directly, bypassing the object context. Tracked objects for the deleted
        /// rows are not updated or detached.
        /// </summary>
        public void DeleteAllPropiedadesSucursal(long idSucursal)
        {
            this.ExecuteStoreCommand(StringUtils.FormatString("DELETE FROM Propiedades_Sucursal WHERE ID_SUCURSAL = {0}", idSucursal));
        }

        /// <summary>
        /// Returns the provider connection beneath the context's EntityConnection, the same object
        /// the context uses, not a new connection.
        /// </summary>
        public DbConnection GetSqlConnection()
        {
            EntityConnection eConnection = (EntityConnection)this.Connection;
            return eConnection.StoreConnection;
        }

        

       

        /// <summary>
        /// Runs raw SQL text on the store connection and loads the whole result into a DataTable.
        /// In finally, the connection is closed even if it was open before the call, and any error
        /// during that cleanup is swallowed.
        /// </summary>
        public DataTable ExecuteQuery(string query, params StoredProcedureParameter[] parameters)
        {
            DataTable retVal;
            DbConnection cn = this.GetSqlConnection();
            DbDataReader dr = null;
            try
            {
                if (cn.State != ConnectionState.Open) cn.Open();
                
                DbCommand command = cn.CreateCommand();
                command.CommandText = query;
                // A null array and null entries are both skipped. Each remaining entry is
                // converted with CreateSqlParameter.
                if(parameters != null)
                    foreach (var parameter in parameters)
                    {
                        if (parameter == null)
                            continue;
                        command.Parameters.Add(parameter.CreateSqlParameter());
                    }
                command.CommandTimeout = 120;
                command.CommandType = CommandType.Text;
                command.UpdatedRowSource = UpdateRowSource.None;


                // SequentialAccess reads columns in order, which matches how DataTable.Load
                // consumes each row.
                dr = command.ExecuteReader(CommandBehavior.SequentialAccess);
                retVal = new DataTable();
                retVal.Load(dr);
            }
            finally
            {
                try
                {
                    if (cn.State != ConnectionState.Closed) cn.Close();
                    if (dr != null) dr.Close();
                }
                catch
                {}
            }
            return retVal;
        }


        public void BulkCopy(DataTable dataTable, String destinationTableName)
        {
            DbConnection cn = this.GetSqlConnection();
            try
            {
                if (cn.State != ConnectionState.Open) cn.Open();

                using (DbCommand command = cn.CreateCommand())
                {
                    var columnas = dataTable.Columns.Cast<DataColumn>().ToList();
                    command.CommandText = "INSERT INTO " + destinationTableName + " (" + string.Join(", ", columnas.Select(c => c.ColumnName)) + ") VALUES (" + string.Join(", ", columnas.Select(c => "@p" + c.Ordinal)) + ")";
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Only the parameters change between rows. Null cells arrive as
                        // DBNull.Value and are sent as NULL.
                        command.Parameters.Clear();
                        foreach (var c in columnas)
                        {
                            DbParameter p = command.CreateParameter();
                            p.ParameterName = "@p" + c.Ordinal;
                            p.Value = row[c];
                            command.Parameters.Add(p);
                        }
                        command.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                try
                {
                    if (cn.State != ConnectionState.Closed) cn.Close();
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Asks the database for the server's address with inet_server_addr and host, falling back
        /// to 'localhost' when the address is null. The first cell of the one-row result is
        /// returned.
        /// </summary>
        public string GetServerName()
        {
            try
            {
                DataTable t = this.ExecuteQuery("SELECT coalesce(host(inet_server_addr()), 'localhost')");
                return (string)t.Rows[0][0];
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        #region Sets

        /// <summary>
        /// Each set property builds its query on first access and caches it for the context's
        /// lifetime. Where returns a new query, so filters applied by callers leave the cached one
        /// unchanged.
        /// </summary>
        public ObjectQuery<AdelantoSueldo> EmptyAdelantoSueldoSet
        {
            get
            {
                if (_empty_adelantoSueldoSet == null)
                {
                    _empty_adelantoSueldoSet = this.CreateObjectSet<AdelantoSueldo>("AdelantoSueldoSet");
                }
                return _empty_adelantoSueldoSet;
            }
        }

        /// <summary>
        /// Adds Include paths, so SucursalEmision and Usuario are loaded eagerly with each
        /// AdelantoSueldo.
        /// </summary>
        public ObjectQuery<AdelantoSueldo> AdelantoSueldoSet
        {
            get
            {
                if (_adelantoSueldoSet == null)
                {
                    _adelantoSueldoSet = this.CreateObjectSet<AdelantoSueldo>("AdelantoSueldoSet").Include("SucursalEmision").Include("Usuario");
                }
                return _adelantoSueldoSet;
            }
        }

        /// <summary>
        /// Unlike most Empty sets, this one also excludes rows flagged Borrado.
        /// </summary>
        public ObjectQuery<Area> EmptyAreaSet
        {
            get
            {
                if (_empty_areaSet == null)
                {
                    _empty_areaSet = this.CreateObjectSet<Area>("AreaSet");
                    // The Entity SQL filter is assigned back to the field, because Where returns a
                    // new query instead of changing the original.
                    _empty_areaSet = _empty_areaSet.Where("it.Borrado = false");
                }
                return _empty_areaSet;
            }
        }

        /// <summary>
        /// Rows flagged Borrado are excluded; no related entities are included.
        /// </summary>
        public ObjectQuery<Area> AreaSet
        {
            get
            {
                if (_areaSet == null)
                {
                    _areaSet = this.CreateObjectSet<Area>("AreaSet");
                    _areaSet = _areaSet.Where("it.Borrado = false");
                }
                return _areaSet;
            }
        }

        /// <summary>
        /// The underscore variant returns all rows, including those flagged Borrado.
        /// </summary>
        public ObjectQuery<Area> _AreaSet
        {
            get
            {
                if (_All_areaSet == null)
                {
                    _All_areaSet = this.CreateObjectSet<Area>("AreaSet");
                }
                return _All_areaSet;
            }
        }

        /// <summary>
        /// The bare query over every Area row, with no filter and no includes.
        /// </summary>
        public ObjectQuery<Area> _EmptyAreaSet
        {
            get
            {
                if (_EmptyAll_areaSet == null)
                {
                    _EmptyAll_areaSet = this.CreateObjectSet<Area>("AreaSet");
                }
                return _EmptyAll_areaSet;
            }
        }

        public ObjectQuery<ArqueoCaja> EmptyArqueoCajaSet
        {
            get
            {
                if (_empty_arqueoCajaSet == null)
                {
                    _empty_arqueoCajaSet = this.CreateObjectSet<ArqueoCaja>("ArqueoCajaSet");
                }
                return _empty_arqueoCajaSet;
            }
        }

        /// <summary>
        /// Eagerly loads the box, the user, the opening record and the audit user of each count.
        /// </summary>
        public ObjectQuery<ArqueoCaja> ArqueoCajaSet
        {
            get
            {
                if (_arqueoCajaSet == null)
                {
                    _arqueoCajaSet = this.CreateObjectSet<ArqueoCaja>("ArqueoCajaSet").Include("Caja").Include("Usuario").Include("AperturaCaja").Include("UsuarioAuditoria");
                }
                return _arqueoCajaSet;
            }
        }

        public ObjectQuery<ArqueoValorCaja> EmptyArqueoValorCajaSet
        {
            get
            {
                if (_empty_arqueoValorCajaSet == null)
                {
                    _empty_arqueoValorCajaSet = this.CreateObjectSet<ArqueoValorCaja>("ArqueoValorCajaSet");
                }
                return _empty_arqueoValorCajaSet;
            }
        }

        /// <summary>
        /// Eagerly loads the parent count and the payment, currency and voucher lookups of each
        /// line.
        /// </summary>
        public ObjectQuery<ArqueoValorCaja> ArqueoValorCajaSet
        {
            get
            {
                if (_arqueoValorCajaSet == null)
                {
                    _arqueoValorCajaSet = this.CreateObjectSet<ArqueoValorCaja>("ArqueoValorCajaSet").Include("ArqueoCaja").Include("TipoMedioPago").Include("Moneda").Include("PlanPagos").Include("TipoMovCajaManual").Include("TipoDocVale");
                }
                return _arqueoValorCajaSet;
            }
        }

        public ObjectQuery<AsuntoCliente> EmptyAsuntoClienteSet
        {
            get
            {
                if (_empty_asuntoClienteSet == null)
                {
                    _empty_asuntoClienteSet = this.CreateObjectSet<AsuntoCliente>("AsuntoClienteSet");
                }
                return _empty_asuntoClienteSet;
            }
        }

        /// <summary>
        /// Includes eight related entities. Every query built from this set carries those joins.
        /// </summary>
        public ObjectQuery<AsuntoCliente> AsuntoClienteSet
        {
            get
            {
                if (_asuntoClienteSet == null)
                {
                    _asuntoClienteSet = this.CreateObjectSet<AsuntoCliente>("AsuntoClienteSet").Include("Area").Include("TipoAsuntoCliente").Include("UnidadFisica").Include("Cliente").Include("Factura").Include("SKUEmpresa").Include("Sucursal").Include("UsuarioResponsable");
                }
                return _asuntoClienteSet;
            }
        }

        public ObjectQuery<AsuntoClienteEvento> EmptyAsuntoClienteEventoSet
        {
            get
            {
                if (_empty_asuntoClienteEventoSet == null)
                {
                    _empty_asuntoClienteEventoSet = this.CreateObjectSet<AsuntoClienteEvento>("AsuntoClienteEventoSet");
                }
                return _empty_asuntoClienteEventoSet;
            }
        }

        /// <summary>
        /// Eagerly loads the parent AsuntoCliente and the Usuario of each event.
        /// </summary>
        public ObjectQuery<AsuntoClienteEvento> AsuntoClienteEventoSet
        {
            get
            {
                if (_asuntoClienteEventoSet == null)
                {
                    _asuntoClienteEventoSet = this.CreateObjectSet<AsuntoClienteEvento>("AsuntoClienteEventoSet").Include("AsuntoCliente").Include("Usuario");
                }
                return _asuntoClienteEventoSet;
            }
        }

        /// <summary>
        /// Excludes rows flagged Borrado but, unlike BancoSet, includes no Pais.
        /// </summary>
        public ObjectQuery<Banco> EmptyBancoSet
        {
            get
            {
                if (_empty_bancoSet == null)
                {
                    _empty_bancoSet = this.CreateObjectSet<Banco>("BancoSet");
                    _empty_bancoSet = _empty_bancoSet.Where("it.Borrado = false");
                }
                return _empty_bancoSet;
            }
        }

        /// <summary>
        /// Includes Pais, then filters out rows flagged Borrado.
        /// </summary>
        public ObjectQuery<Banco> BancoSet
        {
            get
            {
                if (_bancoSet == null)
                {
                    _bancoSet = this.CreateObjectSet<Banco>("BancoSet").Include("Pais");
                    _bancoSet = _bancoSet.Where("it.Borrado = false");
                }
                return _bancoSet;
            }
        }

        /// <summary>
        /// Includes Pais but keeps rows flagged Borrado.
        /// </summary>
        public ObjectQuery<Banco> _BancoSet
        {
            get
            {
                if (_All_bancoSet == null)
                {
                    _All_bancoSet = this.CreateObjectSet<Banco>("BancoSet").Include("Pais");
                }
                return _All_bancoSet;
            }
        }

        /// <summary>
        /// The bare query over every Banco row, with no filter and no includes.
        /// </summary>
        public ObjectQuery<Banco> _EmptyBancoSet
        {
            get
            {
                if (_EmptyAll_bancoSet == null)
                {
                    _EmptyAll_bancoSet = this.CreateObjectSet<Banco>("BancoSet");
                }
                return _EmptyAll_bancoSet;
            }
        }

        public ObjectQuery<Caja> EmptyCajaSet
        {
            get
            {
                if (_empty_cajaSet == null)
                {
                    _empty_cajaSet = this.CreateObjectSet<Caja>("CajaSet");
                    _empty_cajaSet = _empty_cajaSet.Where("it.Borrado = false");
                }
                return _empty_cajaSet;
            }
        }

        /// <summary>
        /// Includes Sucursal and excludes rows flagged Borrado.
        /// </summary>
        public ObjectQuery<Caja> CajaSet
        {
            get
            {
                if (_cajaSet == null)
                {
                    _cajaSet = this.CreateObjectSet<Caja>("CajaSet").Include("Sucursal");
                    _cajaSet = _cajaSet.Where("it.Borrado = false");
                }
                return _cajaSet;
            }
        }

        /// <summary>
        /// Includes Sucursal and keeps rows flagged Borrado.
        /// </summary>
        public ObjectQuery<Caja> _CajaSet
        {
            get
            {
                if (_All_cajaSet == null)
                {
                    _All_cajaSet = this.CreateObjectSet<Caja>("CajaSet").Include("Sucursal");
                }
                return _All_cajaSet;
            }
        }

        public ObjectQuery<Caja> _EmptyCajaSet
        {
            get
            {
                if (_EmptyAll_cajaSet == null)
                {
                    _EmptyAll_cajaSet = this.CreateObjectSet<Caja>("CajaSet");
                }
                return _EmptyAll_cajaSet;
            }
        }

        public ObjectQuery<Calidad> EmptyCalidadSet
        {
            get
            {
                if (_empty_calidadSet == null)
                {
                    _empty_calidadSet = this.CreateObjectSet<Calidad>("CalidadSet");
                    _empty_calidadSet = _empty_calidadSet.Where("it.Borrado = false");
                }
                return _empty_calidadSet;
            }
        }

        /// <summary>
        /// Same Borrado filter as the Empty variant. No includes are added for Calidad.
        /// </summary>
        public ObjectQuery<Calidad> CalidadSet
        {
            get
            {
                if (_calidadSet == null)
                {
                    _calidadSet = this.CreateObjectSet<Calidad>("CalidadSet");
                    _calidadSet = _calidadSet.Where("it.Borrado = false");
                }
                return _calidadSet;
            }
        }

        /// <summary>
        /// Returns every Calidad row, including those flagged Borrado.
        /// </summary>
        public ObjectQuery<Calidad> _CalidadSet
        {
            get
            {
                if (_All_calidadSet == null)
                {
                    _All_calidadSet = this.CreateObjectSet<Calidad>("CalidadSet");
                }
                return _All_calidadSet;
            }
        }

        public ObjectQuery<Calidad> _EmptyCalidadSet
        {
            get
            {
                if (_EmptyAll_calidadSet == null)
                {
                    _EmptyAll_calidadSet = this.CreateObjectSet<Calidad>("CalidadSet");
                }
                return _EmptyAll_calidadSet;
            }
        }

        public ObjectQuery<CampanaPublicitaria> EmptyCampanaPublicitariaSet
        {
            get
            {
                if (_empty_campanaPublicitariaSet == null)
                {
                    _empty_campanaPublicitariaSet = this.CreateObjectSet<CampanaPublicitaria>("CampanaPublicitariaSet");
                    _empty_campanaPublicitariaSet = _empty_campanaPublicitariaSet.Where("it.Borrado = false");
                }
                return _empty_campanaPublicitariaSet;
            }
        }

        /// <summary>
        /// Excludes rows flagged Borrado, identical in shape to EmptyCampanaPublicitariaSet.
        /// </summary>
        public ObjectQuery<CampanaPublicitaria> CampanaPublicitariaSet
        {
            get
            {
                if (_campanaPublicitariaSet == null)
                {
                    _campanaPublicitariaSet = this.CreateObjectSet<CampanaPublicitaria>("CampanaPublicitariaSet");
                    _campanaPublicitariaSet = _campanaPublicitariaSet.Where("it.Borrado = false");
                }
                return _campanaPublicitariaSet;
            }
        }

        /// <summary>
        /// Returns every CampanaPublicitaria row, including those flagged Borrado, with no
        /// includes.
        /// </summary>
        public ObjectQuery<CampanaPublicitaria> _CampanaPublicitariaSet
        {
            get
            {
                if (_All_campanaPublicitariaSet == null)
                {
                    _All_campanaPublicitariaSet = this.CreateObjectSet<CampanaPublicitaria>("CampanaPublicitariaSet");
                }
                return _All_campanaPublicitariaSet;
            }
        }

        #endregion
    }
}
