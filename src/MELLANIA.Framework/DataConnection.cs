/*
 * Holds the settings for one database connection and turns them into a connection string for each
 * database type in ToString. The database type is fixed at construction. The other settings are
 * properties that can be changed, with defaults of server ".", integrated login on, and an empty
 * user name, password and database name. The string is rebuilt on each ToString call, so
 * properties set beforehand are what it reflects.
 */
using System;

namespace MELLANIA.Framework
{
    /// <summary>
    /// 数据库连接对象
    /// </summary>
    public class DataConnection
    {
        /// <summary>
        /// Set once in the constructor; there is no setter, so the connection kind cannot change
        /// later.
        /// </summary>
        private DataBaseType _DBType;
        private String _ServerName=".";
        private Boolean _UseWindowsValidate=true;
        private String _UserName="";
        private String _Password = "";
        private String _DataBaseName = "";
        /// <summary>
        /// 创建数据连接对象
        /// </summary>
        /// <param name="dbType">创建什么类型的数据库访问组件</param>
        public DataConnection(DataBaseType dbType)
        {
            _DBType = dbType;
        }
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }
        public bool UseWindowsValidate
        {
            get { return _UseWindowsValidate; }
            set { _UseWindowsValidate = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public string DataBaseName
        {
            get { return _DataBaseName; }
            set { _DataBaseName = value; }
        }
        internal DataBaseType DBType 
        {
            get { return _DBType; }
        }
        /// <summary>
        /// 生成数据库连接串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Stays empty for a value outside the five handled DataBaseType cases, since the
            // switch has no default.
            string strProvider = "";
            switch (_DBType)
            {
                case DataBaseType.MSSQL:
                    // The bool is concatenated into the text, so the string reads "Integrated
                    // Security=True" here and "Integrated Security=False" in the other branch.
                    if (_UseWindowsValidate)
                    {
                        strProvider = "Integrated Security="+_UseWindowsValidate+";Data Source=" + _ServerName + ";Initial Catalog=" + _DataBaseName + ";Persist Security Info= True;";
                    }
                    else
                    {
                        strProvider = "Integrated Security="+_UseWindowsValidate+";Data Source=" + _ServerName + ";Initial Catalog=" + _DataBaseName + ";Persist Security Info=True;User ID=" + _UserName + ";Password=" + _Password + ";";
                    }
                    break;
                case DataBaseType.ACCESS:
                    // For ACCESS, ServerName holds the file path, and credentials are written only
                    // when UserName is not empty.
                    if (!string.IsNullOrEmpty(_UserName))
                    {
                        strProvider = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + _ServerName + ";User ID=" + _UserName + ";Password=" + _Password + "; ";
                    }
                    else
                    {
                        strProvider = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + _ServerName + "; ";
                    }
                    break;
                // For SQLite, as for Access, ServerName holds the database file path.
                case DataBaseType.SQLite:
                    strProvider = "Data Source=" + _ServerName + ";Version=3;";
                    break;
                case DataBaseType.ORACLE:
                    // DataBaseName is not used for ORACLE; ServerName alone names the data source.
                    strProvider = "Data Source=" + _ServerName + ";User ID=" + _UserName + ";Password=" + _Password + "; ";
                    break;
                case DataBaseType.MySQL:
                    // The port is fixed at 3306 and pooling is switched off; this class offers no
                    // way to change either.
                    strProvider = "server=" + _ServerName + ";user id=" + _UserName
                               + "; password=" + _Password + "; port=3306; database=" + _DataBaseName + "; pooling=false;";
                    break;
            }
            return strProvider;
        }
    }
}
