/*
 * Each of the five data operations asks an abstract method for its statement text. It hands that
 * text, with an object whose properties become parameters, to Query or Execute. Both build their
 * command through CreateCommand, which opens the one shared connection on first use. That
 * connection then stays open across later calls until Dispose, so an instance must be disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;

namespace Core.Repository
{
    /// <summary>
    /// Runs the statements that a subclass supplies over a connection of the named provider. Values
    /// go in as parameters named after the public properties of an object (the entity, or one
    /// holding the keys), null as DBNull; rows come back as T, each column into its property.
    /// </summary>
    public abstract class GenericADORepository<T> : IDisposable where T : new()
    {
        private readonly DbConnection _connection;

        protected GenericADORepository(string pConnectionString, string pProviderName)
        {
            // GetFactory throws if nothing is registered under pProviderName, so registration must
            // come before any repository is built.
            _connection = DbProviderFactories.GetFactory(pProviderName).CreateConnection();
            _connection.ConnectionString = pConnectionString;
        }

        /// <summary>
        /// Parameter names in the returned statements must be @ plus a property name of the object
        /// passed in.
        /// </summary>
        protected abstract string SelectSQL();

        protected abstract string SelectAnySQL(string pSELECT, string pWHERE, string pORDER);

        protected abstract string InsertSQL();

        protected abstract string DeleteSQL(string pWHERE);

        protected abstract string UpdateSQL(string pSET, string pWHERE);

        public IList<T> Select(object pKeys)
        {
            return Query(SelectSQL(), pKeys);
        }

        public IList<T> SelectAny(string pSELECT, string pWHERE, string pORDER, object pParameters)
        {
            return Query(SelectAnySQL(pSELECT, pWHERE, pORDER), pParameters);
        }

        public int Insert(T pEntity)
        {
            return Execute(InsertSQL(), pEntity);
        }

        public int Update(T pEntity, string pSET, string pWHERE)
        {
            return Execute(UpdateSQL(pSET, pWHERE), pEntity);
        }

        public int Delete(object pKeys, string pWHERE)
        {
            return Execute(DeleteSQL(pWHERE), pKeys);
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        private IList<T> Query(string sql, object pParameters)
        {
            IList<T> result = new List<T>();
            using (DbCommand command = CreateCommand(sql, pParameters))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns match properties by exact, case-sensitive name. A column with no
                        // such property, or a NULL cell, is skipped, and the property keeps its
                        // default from new T().
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property == null || reader.IsDBNull(i)) continue;
                        // Take an int? property fed a 64-bit integer: the target type is int, so
                        // ChangeType gives an Int32 that SetValue can store. A value past int's
                        // range throws OverflowException.
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(item, Convert.ChangeType(reader.GetValue(i), type), null);
                    }
                    result.Add(item);
                }
            }
            return result;
        }

        private int Execute(string sql, object pParameters)
        {
            using (DbCommand command = CreateCommand(sql, pParameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        private DbCommand CreateCommand(string sql, object pParameters)
        {
            if (_connection.State != ConnectionState.Open) _connection.Open();
            DbCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            if (pParameters == null) return command;
            // Every public property becomes a parameter, even ones the statement never names.
            foreach (PropertyInfo property in pParameters.GetType().GetProperties())
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@" + property.Name;
                // ADO.NET treats a null Value as not supplied, so null is sent as DBNull.Value to
                // mean SQL NULL.
                parameter.Value = property.GetValue(pParameters, null) ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
