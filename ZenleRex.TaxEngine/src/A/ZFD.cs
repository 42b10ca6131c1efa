// ZFD, the database driver interface of the 2012 engine build (BID.B), is the readable
// DbDriverInterface, as UQM of the YNM.K build is: CGD holds it where KQM holds a UQM, and EGD
// checks its version pair and edition as MQM checks UQM's.
global using ZFD = global::ZenleRex.TaxEngine.DbDriverInterface;
