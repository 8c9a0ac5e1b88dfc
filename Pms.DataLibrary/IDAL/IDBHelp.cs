/*
 * Contract for applying database connection settings, reporting success as bool.
 */
namespace Pms.DataLibrary.IDAL {
    public interface IDBHelp {
        bool SetConnectSetting( string DataSource, string InitialCatalog, string uid, string pwd, string Port );
    }
}
