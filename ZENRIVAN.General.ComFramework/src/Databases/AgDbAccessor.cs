/*
 * Runs SQL text or stored procedures against a connection supplied by the caller, optionally
 * inside a caller-supplied transaction. Each public Execute method builds a fresh command through
 * BuildCommand or BuildCommandForSP, which look up the provider from the connection's database
 * kind, attach the transaction when one is live and copy each Hashtable entry into a provider
 * parameter. The command, and for the query methods a data adapter, is disposed in finally, while
 * the result goes back to the caller. The connection and transaction are only held as references:
 * this class never calls Open, Close or Dispose on them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using ZENRIVAN.General.ComFramework.Exceptions;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    ///   데이터베이스 처리자 기본 클래스.
    /// </summary>
    public abstract class AgDbAccessor : AgDisposable, IgDbAccessor
    {
        //==================================================
        // Private Variables..
        //==================================================

        /// <summary>
        ///   연결자.
        /// </summary>
        private IDbConnection _connection;

        /// <summary>
        ///   트랜잭션 작업자.
        /// </summary>
        private IDbTransaction _transaction;

        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        /// <param name="connection">연결자.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgDbAccessor(IDbConnection connection) : this(connection, null)
        {
        }

        /// <summary>
        ///   생성자.
        /// </summary>
        /// <param name="connection">연결자.</param>
        /// <param name="transaction">트랜잭션 작업자.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgDbAccessor(IDbConnection connection, IDbTransaction transaction)
        {
            // Nothing is checked before the references are stored, so null is accepted for either
            // argument.
            this.InitializeInstance(connection, transaction);
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgDbAccessor()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
            // cleanup runs.
            this.Dispose(false);
        }

        /// <summary>
        /// 상속되는 클래스 Dispose() 전용 코드.
        /// </summary>
        /// <param name="disposing">관리 타입 존재 여부.</param>
        protected override void DisposeCore(bool disposing)
        {
            // Only an explicit Dispose clears the references; the base call comes last so the base
            // class finishes after this layer.
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //==================================================
        // Methods...
        //==================================================

        #region Internal Methods...

        /// <summary>
        ///   데이터베이스 종류.
        /// </summary>
        protected EgDbKind DbKind
        {
            get
            {
                // Computed on every read from the current connection instead of being cached.
                return CgDbUtil.GetDbKind(_connection);
            }
        }

        /// <summary>
        ///   데이터베이스 제공자.
        /// </summary>
        protected IgDbProvider DbProvider
        {
            get
            {
                // Resolved through the factory on every access; BuildCommand reads it once for the
                // command and once more per parameter, so a two-entry Hashtable causes three
                // lookups.
                return AgDbProviderFactory.GetFactory(this.DbKind).Provider;
            }
        }

        /// <summary>
        ///   데이터베이스 연결 개방 여부 확인자.
        /// </summary>
        protected bool IsOpened
        {
            get
            {
                // IsAlived is false for null and for a disposed Control or IgDisposable, and true
                // for any other non-null object, so the state test below runs only on a live
                // reference.
                if (CgInstanceUtil.IsAlived(_connection))
                {
                    if (_connection.State == ConnectionState.Open)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        ///   연결자.
        /// </summary>
        protected IDbConnection Connection
        {
            get
            {
                return _connection;
            }
        }
        
        /// <summary>
        ///   트랜잭션 상태 확인자.
        /// </summary>
        protected bool IsTransacted
        {
            get
            {
                // Only the reference is tested, not whether the transaction was committed or
                // rolled back; a non-null transaction counts as active unless it is a disposed
                // IgDisposable.
                return CgInstanceUtil.IsAlived(_transaction);
            }
        }

        /// <summary>
        ///   트랜잭션 작업자.
        /// </summary>
        protected IDbTransaction Transaction
        {
            get
            {
                return _transaction;
            }
        }

        #endregion

        #region Public Methods...

        public DataTable ExecuteQuery(string sql)
        {
            return this.ExecuteQuery(sql, null);
        }

        public DataTable ExecuteQuery(string sql, Hashtable parameters)
        {
            // The table is created before the try so the catch can dispose it when building,
            // adapter creation or Fill fails; the exception then leaves through throw, which keeps
            // its original stack trace.
            DataTable result = new DataTable();
            IDbCommand command = null;
            DbDataAdapter adapter = null;
            try
            {
                command = this.BuildCommand(sql, parameters);
                adapter = this.DbProvider.CreateAdapter(command);
                adapter.Fill(result);
            }
            catch (Exception ex)
            {
                if (CgInstanceUtil.IsAlived(result))
                {
                    result.Dispose();
                }
                result = null;
                throw;
            }
            finally
            {
                // The finally block runs on success and failure alike, so the command and adapter
                // never outlive the call; the filled DataTable is disconnected from them and is
                // returned afterwards.
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;

                if (CgInstanceUtil.IsAlived(adapter))
                {
                    adapter.Dispose();
                }
                adapter = null;
            }
            return result;
        }

        public DataTable ExecuteQueryBySP(string storedProcedureName)
        {
            return this.ExecuteQueryBySP(storedProcedureName, null);
        }

        /// <summary>
        /// Same flow as ExecuteQuery, except the command comes from BuildCommandForSP, so
        /// storedProcedureName is sent as a procedure name rather than SQL text.
        /// </summary>
        public DataTable ExecuteQueryBySP(string storedProcedureName, Hashtable parameters)
        {
            DataTable result = new DataTable();
            IDbCommand command = null;
            DbDataAdapter adapter = null;
            try
            {
                command = this.BuildCommandForSP(storedProcedureName, parameters);
                adapter = this.DbProvider.CreateAdapter(command);
                adapter.Fill(result);
            }
            catch (Exception ex)
            {
                if (CgInstanceUtil.IsAlived(result))
                {
                    result.Dispose();
                }
                result = null;
                throw;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;

                if (CgInstanceUtil.IsAlived(adapter))
                {
                    adapter.Dispose();
                }
                adapter = null;
            }
            return result;
        }

        public IDataReader ExecuteReader(string sql)
        {
            return this.ExecuteReader(sql, null);
        }

        public IDataReader ExecuteReader(string sql, Hashtable parameters)
        {
            IDataReader result = null;
            IDbCommand command = null;
            try
            {
                command = this.BuildCommand(sql, parameters);
                // The reader is handed to the caller, who owns it and must dispose it; only the
                // command is disposed here in finally.
                result = command.ExecuteReader();
            }
            catch (Exception ex)
            {
                if (CgInstanceUtil.IsAlived(result))
                {
                    result.Dispose();
                }
                result = null;
                throw;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;
            }
            return result;
        }

        public IDataReader ExecuteReaderBySP(string storedProcedureName)
        {
            return this.ExecuteReaderBySP(storedProcedureName, null);
        }

        public IDataReader ExecuteReaderBySP(string storedProcedureName, Hashtable parameters)
        {
            IDataReader result = null;
            IDbCommand command = null;
            try
            {
                command = this.BuildCommandForSP(storedProcedureName, parameters);
                result = command.ExecuteReader();
            }
            catch (Exception ex)
            {
                if (CgInstanceUtil.IsAlived(result))
                {
                    result.Dispose();
                }
                result = null;
                throw;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;
            }
            return result;
        }

        public object ExecuteScalar(string sql)
        {
            return this.ExecuteScalar(sql, null);
        }

        public object ExecuteScalar(string sql, Hashtable parameters)
        {
            object result = null;
            IDbCommand command = null;
            try
            {
                command = this.BuildCommand(sql, parameters);
                // Returns whatever the provider yields for the first column of the first row; no
                // conversion happens here, so callers cast the object themselves.
                result = command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;
            }
            return result;
        }

        public int ExecuteNonQuery(string sql)
        {
            return this.ExecuteNonQuery(sql, null);
        }

        public int ExecuteNonQuery(string sql, Hashtable parameters)
        {
            // The int.MinValue seed never reaches the caller: success overwrites it with the
            // affected-row count and every failure leaves by throw.
            int result = int.MinValue;
            IDbCommand command = null;
            try
            {
                command = this.BuildCommand(sql, parameters);
                result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Failures that CgDbUtil.IsDuplicationException classifies as duplicates are
                // replaced by a CgDuplicationException constructed without arguments, so callers
                // can catch that one type; every other exception is rethrown unchanged.
                bool isDuplicated = CgDbUtil.IsDuplicationException(ex);
                if (isDuplicated)
                {
                    throw new CgDuplicationException();
                }
                throw;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;
            }
            return result;
        }

        public int ExecuteNonQueryBySP(string storedProcedureName)
        {
            return this.ExecuteNonQueryBySP(storedProcedureName, null);
        }

        public int ExecuteNonQueryBySP(string storedProcedureName, Hashtable parameters)
        {
            int result = int.MinValue;
            IDbCommand command = null;
            try
            {
                command = this.BuildCommandForSP(storedProcedureName, parameters);
                result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Same duplicate mapping as ExecuteNonQuery, applied to stored procedure calls.
                bool isDuplicated = CgDbUtil.IsDuplicationException(ex);
                if (isDuplicated)
                {
                    throw new CgDuplicationException();
                }
                throw;
            }
            finally
            {
                if (CgInstanceUtil.IsAlived(command))
                {
                    command.Dispose();
                }
                command = null;
            }
            return result;
        }

        #endregion

        //==================================================
        // Private Methods...
        //==================================================

        #region Instance Control...

        /// <summary>
        ///   인스턴스 초기화시 수행.
        /// </summary>
        /// <param name="connection">연결자.</param>
        /// <param name="transaction">트랜잭션 작업자.</param>
        private void InitializeInstance(IDbConnection connection, IDbTransaction transaction)
        {
            _connection = connection;
            // Stored as given; IsTransacted later decides, command by command, whether the
            // transaction is attached.
            _transaction = transaction;
        }

        /// <summary>
        ///   인스턴스 종료시 수행.
        /// </summary>
        private void TerminateInstance()
        {
            // Only the references are dropped; the caller that supplied the connection and
            // transaction remains responsible for closing and disposing them.
            _connection = null;
            _transaction = null;
        }

        #endregion

        #region Building Controls...

        /// <summary>
        ///   명령자 구축기.
        /// </summary>
        /// <param name="sql">SQL 문.</param>
        /// <param name="parameters">가변 인수 테이블.</param>
        /// <returns>명령자.</returns>
        private IDbCommand BuildCommand(string sql, Hashtable parameters)
        {
            // Setup order is provider command, connection, optional transaction, then type and
            // text; the transaction is set only while IsTransacted is true, otherwise the command
            // carries none.
            IDbCommand result = this.DbProvider.CreateCommand();
            result.Connection = _connection;
            if (this.IsTransacted)
            {
                result.Transaction = _transaction;
            }
            result.CommandType = CommandType.Text;
            result.CommandText = sql;

            // A null Hashtable adds no parameters. Each entry becomes one parameter whose name is
            // the key converted to a string, used exactly as given, and whose value is assigned
            // unchanged, so an entry "@id" with 5 yields a parameter named @id holding 5.
            // Hashtable enumeration order is not fixed, so parameters may be added in any order.
            if (!CgInstanceUtil.IsNull(parameters))
            {
                foreach (DictionaryEntry entry in parameters)
                {
                    IDbDataParameter parameter = this.DbProvider.CreateParameter();
                    parameter.ParameterName = CgConvertUtil.ToString(entry.Key);
                    parameter.Value = entry.Value;

                    result.Parameters.Add(parameter);
                }
            }
            return result;
        }

        /// <summary>
        ///   명령자 구축기.
        /// </summary>
        /// <param name="storedProcedureName">프로시저 이름.</param>
        /// <param name="parameters">가변 인수 테이블.</param>
        /// <returns>명령자.</returns>
        private IDbCommand BuildCommandForSP(string storedProcedureName, Hashtable parameters)
        {
            IDbCommand result = this.DbProvider.CreateCommand();
            result.Connection = _connection;
            if (this.IsTransacted)
            {
                result.Transaction = _transaction;
            }
            // This is the only difference from BuildCommand: CommandType.StoredProcedure makes
            // CommandText hold the procedure name.
            result.CommandType = CommandType.StoredProcedure;
            result.CommandText = storedProcedureName;

            if (!CgInstanceUtil.IsNull(parameters))
            {
                foreach (DictionaryEntry entry in parameters)
                {
                    IDbDataParameter parameter = this.DbProvider.CreateParameter();
                    parameter.ParameterName = CgConvertUtil.ToString(entry.Key);
                    parameter.Value = entry.Value;

                    result.Parameters.Add(parameter);
                }
            }
            // Returned undisposed; each Execute method disposes it in its own finally block.
            return result;
        }

        #endregion
    }
}
