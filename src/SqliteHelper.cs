/*
 * Keeps one SQLite connection for the whole process and runs inserts, replace statements, plain
 * commands and queries on it. Results go back as readers or DataSets, or are put straight into
 * WinForms and WPF controls. GetConnection opens the static Connection the first time it is needed
 * and reopens it if it was closed. Every other method gets its connection through GetConnection,
 * so all instances share one connection and any transaction begun on it. Some methods write
 * failures to a daily log before rethrowing, some rethrow without logging, and LookupValue and
 * Exists turn failures into "" or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Windows.Controls.Primitives;


/// <summary>
/// SQLite数据库操作类
/// 需要引用System.Data.SQLite.dll
/// </summary>
namespace App
{
    /// <summary>
    /// Holds no per-instance state, so creating many instances still uses the one static
    /// connection.
    /// </summary>
    class SqliteHelper
    {
        public SqliteHelper()//构造函数
        {

        }
        #region 变量
        /// <summary>
        /// Shared by all instances; null means either no connection was opened yet or the last
        /// attempt to open failed.
        /// </summary>
        public static SQLiteConnection Connection;
        #endregion
        #region 连接参数
        /// <summary>
        /// Set to true by UpdateValueInTransaction and ExecuteStatementInTransaction, and cleared
        /// in their finally blocks, so it goes back to false even when the statement throws.
        /// </summary>
        public static Boolean InTransaction = false;//指示当前是否正在执行事务
        #endregion
        /// <summary>
        /// 创建数据库连接
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            string s = "<database-password>";
            // Plain string concatenation, so BasePath must end with a path separator for the
            // database file to land inside that folder.
            string pcsn = AppConfig.BasePath + AppConfig.DatabaseFileName;
            //带密码
            string connectionString = "DataSource=" + pcsn + ";Password=" + s + "";
            try
            {
                
                // The first call creates and opens the connection; later calls reuse it.
                if (Connection == null)
                {
                    Connection = new SQLiteConnection(connectionString);//根据字符串连接到数据库
                    Connection.Open();//打开连接
                }
                // Reopens a connection that exists but has been closed, so callers always get back
                // an open connection or an exception.
                if (Connection.State != ConnectionState.Open)
                {
                    Connection.Open();//打开连接
                }

            }
            catch (Exception ex)
            {
                // Cleared so the next call builds a new connection instead of reusing the object
                // that failed to open.
                Connection = null;
                //写系统日志
                WriteLogFiles(ex);
                throw ex;
            }
            return Connection;
        }
        /// <summary>
        /// 数据库执行错误写入日志
        /// </summary>
        /// <param name="ex"></param>
        private void WriteLogFiles(Exception ex)
        {
            // Gives one log file per calendar day, named DbLog plus the date in yyyy-MM-dd form,
            // inside a record folder under BasePath; AppendText creates the file on the first
            // write of the day.
            string path = AppConfig.BasePath + @"\record" + @"\DbLog" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            using (StreamWriter sw = File.AppendText(path))
            {
                sw.WriteLine("");
                sw.WriteLine(DateTime.Now.ToString());
                sw.WriteLine("================【结束】===============");
                sw.WriteLine("Message:" + ex.Message);
                sw.WriteLine("  Source:" + ex.Source);
                sw.WriteLine("  StackTrace:" + ex.StackTrace);
                sw.WriteLine("================【结束】===============");
                sw.WriteLine("");
                sw.Flush();
            }
        }
        #region 执行简单的SQL语句(不可替代普通的SQlite和SQLite_MM数据操作)
        /// <summary>
        /// 插入数据（字段=值|字段=值）
        /// </summary>
        /// <param name="SQLString">表名</param>
        /// <param name="style_string">字段=值，用|分隔</param>
        public void UpdateRecord(string SQLString, string style_string)
        {
            if (Connection == null) GetConnection();
            try
            {
                //添加数据库中的数据元素名
                string sql1 = "";
                // Tabs become spaces before splitting, so a tab can't end up inside the SQL text.
                style_string = style_string.Replace("\t", " ");
                //切割收录的数据库值
                string[] zdz1ArrayValue = style_string.Split('|');
                //定义数组（状态的值）包括数据的键值和数据的值
                string[] zdz1StatusValue;
                //定义字符串（数据库数据列名）
                string zdfZd1 = "";
                string zdfZd2 = "";
                // Example: style_string "a=1|b='x'" with table T gives "insert into T(a,b)
                // values(1,'x')". Values are pasted in as written, so text values must carry their
                // own quotes. Each segment needs an '=', or the [1] index throws; that includes an
                // empty style_string. Only the text between the first and second '=' is used, so a
                // value containing '=' is cut short.
                foreach (string s in zdz1ArrayValue)
                {
                    zdz1StatusValue = s.Split('=');
                    zdfZd1 = zdfZd1 + zdz1StatusValue[0] + ",";
                    zdfZd2 = zdfZd2 + zdz1StatusValue[1] + ",";
                }
                //获取数据的键值和值
                sql1 = "insert into " + SQLString + "(" + zdfZd1.Substring(0, zdfZd1.Length - 1) + ") values(" + zdfZd2.Substring(0, zdfZd2.Length - 1) + ")";
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = GetConnection();
                    cmd.CommandText = sql1;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                WriteLogFiles(ex);
                throw ex;
            }
        }
        /// <summary>
        /// 插入数据（字典的键为字段名，值作为参数）
        /// </summary>
        /// <param name="SQLString">表名</param>
        /// <param name="hs">字段与值</param>
        public void UpdateRecord(string SQLString, Dictionary<string, object> hs)
        {
            try
            {
                //添加数据库中的数据元素名
                string sql1 = "";
                //参数名列表
                string style_string_data = "";

                // Column names and parameter names both come from the same key, so their order
                // always matches. Example: {name:"a", age:3} gives "insert into T(name,age)
                // values(@name,@age)", and the values are bound by AddParameters. An empty
                // dictionary gives empty lists, and the command fails in the catch below.
                foreach (KeyValuePair<string, object> d in hs)
                {
                    //插入的表的列
                    sql1 = sql1 + d.Key + ',';
                    //对应的参数名
                    style_string_data = style_string_data + "@" + d.Key + ',';
                }
                //去掉末尾的逗号
                sql1 = sql1.TrimEnd(',');
                style_string_data = style_string_data.TrimEnd(',');
                //获取数据的键值和值
                sql1 = "insert into " + SQLString + "" + "(" + sql1 + ") values(" + style_string_data + ")";
                SQLiteCommand cmd = new SQLiteCommand(sql1, GetConnection());
                AddParameters(cmd, hs);
                // Raises the timeout to 600 seconds for this insert only.
                cmd.CommandTimeout = 600;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                WriteLogFiles(ex);
                throw ex;
            }

        }
        #endregion
        //添加元素的方法（获取数据元素名称，获取数据元素的值）
        #region 执行简单的SQL语句
        //把字典中的值作为参数添加到命令中
        private void AddParameters(SQLiteCommand mycmd, Dictionary<string, object> hs)
        {
            if (hs.Count > 0)
            {
                foreach (KeyValuePair<string, object> d in hs)
                {
                    // Each parameter is named by the bare dictionary key, without the @ used in
                    // the SQL text, and the value is passed as an object for the provider to type.
                    SQLiteParameter par = new SQLiteParameter(d.Key, d.Value);
                    int result = mycmd.Parameters.Add(par);
                }
            }
        }
        /// <summary>
        /// 插入数据（不检查连接）
        /// 字符串格式，用于字符串拆分（|）（=）
        /// </summary>
        /// <param name="SQLString">表名</param>
        //原插入数据
        public void UpdateRecordUnchecked(string SQLString, string style_string)
        {
            // Takes the same "field=value|field=value" format and builds the same insert as the
            // string overload of UpdateRecord; the connection is opened only when the command is
            // given one below.
            try
            {
                //添加数据库中的数据元素名
                string sql1 = "";
                style_string = style_string.Replace("\t", " ");
                //切割收录的数据库值
                string[] zdz1ArrayValue = style_string.Split('|');
                //定义数组（状态的值）包括数据的键值和数据的值
                string[] zdz1StatusValue;
                //定义字符串（数据库数据列名）
                string zdfZd1 = "";
                string zdfZd2 = "";
                foreach (string s in zdz1ArrayValue)
                {
                    zdz1StatusValue = s.Split('=');
                    zdfZd1 = zdfZd1 + zdz1StatusValue[0] + ",";
                    zdfZd2 = zdfZd2 + zdz1StatusValue[1] + ",";
                }
                //获取数据的键值和值
                sql1 = "insert into " + SQLString + "(" + zdfZd1.Substring(0, zdfZd1.Length - 1) + ") values(" + zdfZd2.Substring(0, zdfZd2.Length - 1) + ")";
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = GetConnection();
                    cmd.CommandText = sql1;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

            }
            catch (Exception ex)
            {
                WriteLogFiles(ex);
                throw ex;
            }
        }
        /// <summary>
        /// 执行SQL语句,返回SQLiteDataReader
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>SQLiteDataReader</returns>
        public SQLiteDataReader ExecuteReader(string SQLString)
        {
            // The command is not disposed here and the reader stays open on the shared connection;
            // the caller owns the reader and must close it, as FillComboBox and FillSelector do.
            SQLiteCommand cmd = new SQLiteCommand();
            //赋值连接
            cmd.Connection = GetConnection();
            //给SQL命令赋值需要执行的语句
            cmd.CommandText = SQLString;
            try
            {
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                WriteLogFiles(ex);
                throw ex;
            }
        }
        /// <summary>
        /// 在事务中更新指定表的数据
        /// </summary>
        public void UpdateValueInTransaction(string ElemName, string SQLString, string _strSql)
        {
            //1.首先连接数据库
            if (Connection == null) GetConnection();
            // The transaction is begun on the shared connection, and GetConnection below returns
            // that same object, so the command runs inside this transaction.
            DbTransaction myRanTransaction = Connection.BeginTransaction();
            //开启事务标记
            InTransaction = true;

            try
            {
                // _strSql must hold the value list and the closing parenthesis. Example: ElemName
                // "cfg", SQLString "k,v", _strSql "'a','b')" gives "replace into cfg
                // (k,v)values('a','b')". In SQLite, replace removes any row that clashes on a
                // unique key and then inserts the new row.
                string _sql = "replace into " + ElemName + " (" + SQLString + ")values(" + _strSql;
                //创建并执行sql语句
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = GetConnection();
                cmd.CommandText = _sql;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //提交事务
                myRanTransaction.Commit();
                //关闭事务标记
                InTransaction = false;
            }

        }
        /// <summary>
        /// 更新指定表的数据（不使用事务）
        /// </summary>
        public void UpdateValue(string ElemName, string SQLString, string _strSql)
        {
            // Builds the same replace statement as UpdateValueInTransaction, with the same need
            // for _strSql to close the parenthesis, but runs it outside any explicit transaction.
            string _sql = "replace into " + ElemName + " (" + SQLString + ")values(" + _strSql;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = GetConnection();
                cmd.CommandText = _sql;
                int q = cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 在事务中执行一条语句（如删除当前表的数据）
        /// </summary>
        public void ExecuteInTransaction(string SQLString)
        {
            //1.首先连接数据库
            if (Connection == null) GetConnection();
            // Unlike the other transactional methods, this one leaves InTransaction unchanged.
            DbTransaction myRanTransaction = Connection.BeginTransaction();

            try
            {
                //创建并执行sql语句
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = GetConnection();
                cmd.CommandText = SQLString;
                int q = cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //提交事务
                myRanTransaction.Commit();
            }
        }
        /// <summary>
        /// 执行一条语句
        /// </summary>
        public void ExecuteStatement(string SQLString)
        {
            // Runs any statement as given on the shared connection; the row count is ignored, and
            // failures are rethrown without being logged.
            try
            {
                //创建并执行sql语句
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = GetConnection();
                cmd.CommandText = SQLString;
                int q = cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        ///在事务中执行语句 更新方法
        /// </summary>
        public void ExecuteStatementInTransaction(string SQLString)
        {

            if (Connection == null) GetConnection();
            // Same transaction handling as UpdateValueInTransaction, but the caller supplies the
            // whole statement.
            DbTransaction myRanTransaction = Connection.BeginTransaction();
            //开启事务标记
            InTransaction = true;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = GetConnection();
                cmd.CommandText = SQLString;
                int q = cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //提交事务
                myRanTransaction.Commit();
                //关闭事务标记
                InTransaction = false;
            }
        }
        /// <summary>
        /// 执行一条语句
        /// </summary>
        /// <param name="SQLString"></param>
        public void ExecuteStatementChecked(string SQLString)
        {
            // Runs the statement the same way as ExecuteStatement; the command is just built with
            // its text and connection in one constructor call.
            try
            {
                //执行语句
                SQLiteCommand cmd = new SQLiteCommand(SQLString, GetConnection());
                //执行到数据库中
                int q = cmd.ExecuteNonQuery();
                //关闭命令
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询类型的sql语句
        /// 数据显示在表格上
        /// </summary>
        /// <param name="SQLString">命令语句</param>
        /// <param name="dgr">表格控件</param>
        public void FillGrid(string SQLString, System.Windows.Forms.DataGridView dgr)
        {
            // The shared connection is used and left open, since every other method depends on it.
            SQLiteConnection cn = GetConnection();
            SQLiteDataAdapter da = new SQLiteDataAdapter();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = cn;
                //执行数据库操作命令
                cmd.CommandText = SQLString;
                //绑定数据集来执行
                da.SelectCommand = cmd;
                //设置数据集
                DataSet ds = new DataSet();
                int q = da.Fill(ds);
                // The grid shows the first result table through its DefaultView. SQLString must
                // return a result set, or Tables[0] throws.
                dgr.DataSource = ds.Tables[0].DefaultView;
                cmd.Dispose();
                da.Dispose();
            }
            finally
            {
                //释放掉内存中的数据集

                if (da != null) da.Dispose();
            }
        }
        /// <summary>
        /// WPF counterpart of the WinForms FillGrid: it runs the same query and hands the first
        /// result table to DataGridBinder.BindTable.
        /// </summary>
        public void FillGrid(string SQLString, System.Windows.Controls.DataGrid dgr)
        {
            SQLiteConnection cn = GetConnection();
            SQLiteDataAdapter da = new SQLiteDataAdapter();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = cn;
                //执行数据库操作命令
                cmd.CommandText = SQLString;
                //绑定数据集来执行
                da.SelectCommand = cmd;
                //设置数据集
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Tables[0] needs a query that returns a result set, just as in the WinForms
                // overload.
                DataGridBinder.BindTable(dgr, ds.Tables[0]);
                cmd.Dispose();
                da.Dispose();
            }
            finally
            {
                //释放掉内存中的数据集

                if (da != null) da.Dispose();
            }
        }
        /// <summary>
        /// 通用查询展示转换方法
        /// </summary>
        /// <param name="SQLString">sql语句</param>
        /// <param name="cb">combo控件</param>
        /// <param name="_sName">要展示到combo选框的主要数据</param>
        /// <param name="_sValue">要展示到combo选框的值数据</param>
        /// <param name="_sDefault">comboBox框是否设置了默认文字值</param>
        public void FillComboBox(string SQLString, object cb, string _sName, string _sValue, string _sDefault)
        {
            try
            {
                // The cast throws if cb is not a WinForms ComboBox; that error is logged and
                // rethrown like a query error.
                System.Windows.Forms.ComboBox _cb = (System.Windows.Forms.ComboBox)cb;//转换控件类型按照数据库表绑定的控件处理
                
                // The query runs before Items.Clear, so a failing query leaves the existing items
                // in place.
                SQLiteDataReader myReader = ExecuteReader(SQLString);
                _cb.Items.Clear();
                //设置了默认文字值则先添加并选中
                if (_sDefault != "")
                {
                    // The default text becomes item 0 and is selected, with the query rows after
                    // it; the database rows are not selected by default.
                    _cb.Items.Add(_sDefault);
                    _cb.SelectedIndex = 0;
                }
                while (myReader.Read())
                {
                    // Only the text of the _sName column is added for each row.
                    _cb.Items.Add(myReader[_sName].ToString());
                }
                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                WriteLogFiles(ex);
                throw ex;
            }
        }
        /// <summary>
        /// 通用查询展示转换方法
        /// </summary>
        /// <param name="SQLString">sql语句</param>
        /// <param name="cb">选择控件</param>
        /// <param name="_sName">要展示到选框的主要数据</param>
        /// <param name="_sValue">要展示到选框的值数据</param>
        /// <param name="_sDefault">选框是否设置了默认文字值</param>
        public void FillSelector(string SQLString, object cb, string _sName, string _sValue, string _sDefault)
        {
            try
            {
                // Accepts any WPF Selector, such as a ComboBox or ListBox. Items are added
                // directly, so the control must not have ItemsSource set.
                Selector _cb = (Selector)cb;//转换控件类型按照数据库表绑定的控件处理
                SQLiteDataReader myReader = ExecuteReader(SQLString);
                // The reader is obtained before clearing, so a query error leaves the current
                // items untouched.
                _cb.Items.Clear();
                //设置了默认文字值则先添加并选中
                if (_sDefault != "")
                {
                    _cb.Items.Add(_sDefault);
                    _cb.SelectedIndex = 0;
                }
                while (myReader.Read())
                {
                    _cb.Items.Add(myReader[_sName].ToString());
                }
                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {

                WriteLogFiles(ex);
                throw ex;
            }
        }
        /// <summary>
        /// 执行一条查询语句，返回第一行第一列的值
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="whereClause">查询条件</param>
        /// <param name="columns">查询的列</param>
        /// <returns>查询结果，没有则为空字符串</returns>
        public string LookupValue(string tableName, string whereClause, string columns)
        {
            try
            {
                // Example: LookupValue("users", "id=3", "name") runs "select name from users where
                // id=3".
                string sql = "select " + columns + " from " + tableName + " where " + whereClause;
                DataSet myda = QueryDataSet(sql);
                if (myda.Tables[0].Rows.Count > 0)
                {
                    // Only the first column of the first row is returned. A database NULL also
                    // comes back as "", because DBNull's string form is empty.
                    return myda.Tables[0].Rows[0][0].ToString();
                }
                else
                {
                    return ("");
                }
            }
            catch (Exception e)
            {
                // Any failure comes back as "", the same as finding no row. QueryDataSet has
                // already logged query errors before this catch.
                return ("");
            }
        }
        //通用查询判断是否存在符合条件的数据
        public bool Exists(string tableName, string whereClause)
        {
            try
            {
                // Returns true when at least one row matches. Any failure, including a malformed
                // whereClause, comes back as false.
                string sql = "select * from " + tableName + " where " + whereClause;
                DataSet myda = QueryDataSet(sql);
                if (myda.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// 通过执行SQL查询数据库返回DataSet
        /// </summary>
        /// <param name="sqlString">sql语句</param>
        /// <param name="hs">参数名与值，可为空</param>
        /// <returns>得到的DataSet</returns>
        public DataSet QueryDataSet(string sqlString, Dictionary<string, object> hs = null)
        {
            // The adapter fills one table per result set, so callers read the first query's rows
            // from Tables[0].
            DataSet ds = new DataSet();
            try
            {
                //创建并执行获取数据库中的语句（将数据放到数据集合中）
                SQLiteCommand cmd = new SQLiteCommand(sqlString, GetConnection());
                // Parameters are added only when a dictionary is given; with null, the SQL text
                // runs as it is.
                if (hs != null) AddParameters(cmd, hs);
                SQLiteDataAdapter sda = new SQLiteDataAdapter();
                sda.SelectCommand = cmd;
                cmd.ExecuteNonQuery();
                // Fill runs the adapter's SelectCommand, which is the parameterized command built
                // above.
                sda.Fill(ds);
                cmd.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                WriteLogFiles(ex);
                throw ex;
            }
        }
    }
}
    
    #endregion
