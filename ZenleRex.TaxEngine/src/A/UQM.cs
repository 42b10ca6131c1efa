// UQM, the database driver interface of the YNM.K build, is the readable DbDriverInterface
// (implemented by SQLiteDbDriver).
global using UQM = global::ZenleRex.TaxEngine.DbDriverInterface;
