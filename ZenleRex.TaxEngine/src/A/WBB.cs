/*
 * Keeps an in-memory ZenleRexDB data set in step with an OBB accessor set, and saves it to an LR
 * store under a commit id. The full constructor works in a fixed order. It loads the inventory
 * table, then the tables that table names, and spreads grouped rows into their member tables. It
 * then pushes every non-null value into the accessors, noting which tables hold non-empty values
 * and which ER groups were reached. After that, OnValueChanged copies each accessor change back
 * into its table row, and JB or HB write the changed rows to the store under their group names.
 * Static lookup tables, built once by TableGroups, steer every one of these steps.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Data; using System.Diagnostics; using System.IO; using System.Management; using System.Text.RegularExpressions; using System.Xml; using System.Xml.Serialization; using A;
using ZenleRex.TaxEngine;
namespace A
{
    /// <summary>
    /// State falls into two parts: the static lookup tables shared by every instance, and
    /// per-instance data-set, store and commit-id state that the constructors set up and the save
    /// methods advance.
    /// </summary>
    sealed class WBB
    {
        /// <summary>
        /// tableGroups maps a table name to the group name it is saved under, and groupTables maps
        /// each group name back to its member table names joined into one string. pairedTables is
        /// read by SaveRow to check a partner row before an empty row is dropped. The Hashtables
        /// filled with null values (ignoredTables, textTables) serve only as name sets.
        /// accessorTables renames a table to the accessor name used when values are pushed.
        /// </summary>
        static Hashtable tableGroups, groupTables, pairedTables, ignoredTables, textTables, accessorTables;
        /// <summary>
        /// Tables that are loaded straight into their own DataTable and saved with the row-based
        /// store calls (useuserindex true), rather than through a group name and a transient table.
        /// </summary>
        static System.Collections.Specialized.StringCollection directTables;
        /// <summary>
        /// Accessor names whose JDD.B(6309) part OnValueChanged replaces with accessors.NC before
        /// looking up the matching table.
        /// </summary>
        static System.Collections.Specialized.StringCollection prefixedTables;
        LR store;
        OBB accessors;
        ZenleRexDB database;
        ZenleRexDB.UserInventoryDataTable inventory;
        ZenleRex.TaxEngine.TransientDb transientDb;
        /// <summary>
        /// Next id given to a new inventory entry: one more than the highest value in the
        /// inventory's JDD.B(25966) column, so ids 3 and 7 give 8. With an empty inventory it
        /// starts at 1.
        /// </summary>
        int nextInventoryId;
        /// <summary>
        /// Commit id of the last completed save. A value of -1 means nothing has been saved yet,
        /// which makes JB rewrite everything through HB.
        /// </summary>
        int savedCommitId;
        int commitId;
        /// <summary>
        /// Set by OnValueChanged when the accessors report a commit id other than commitId. Once
        /// true, HB and JB return false. Nothing in this class clears it after construction.
        /// </summary>
        bool commitMismatch;
        /// <summary>
        /// Rebuilt on each PushToAccessors call. Each table name appears at most once, because the
        /// per-table checkeddone flag stops further adds.
        /// </summary>
        System.Collections.Specialized.StringCollection nonEmptyTables;
        /// <summary>
        /// ER groups returned by accessors.FF during the push, kept distinct by reference rather
        /// than by value.
        /// </summary>
        System.Collections.Generic.List<ER> groups;
        /// <summary>
        /// The order of steps matters. The inventory is loaded first because LoadTables reads it.
        /// AcceptChanges runs after the push so that loaded rows don't count as edits for EB and
        /// JB. The handler is attached last, so OnValueChanged is not attached while values are
        /// pushed.
        /// </summary>
        public WBB(OBB otheraccessors,LR lr,int commitid)
        {
            // Reading TableGroups builds the static maps before LoadTable uses directTables and
            // groupTables.
            Hashtable aliases=TableGroups;
            commitMismatch=false;
            accessors=otheraccessors;
            store=lr;
            commitId=commitid;
            savedCommitId=commitid;
            transientDb=new ZenleRex.TaxEngine.TransientDb();
            database=new ZenleRex.TaxEngine.ZenleRexDB();
            inventory=TBK.B(database);

            // The inventory is loaded for the current commit id before any other table, because
            // its rows decide which tables LoadTables asks for.
            store.Y((System.Data.DataTable)inventory,commitId);

            nextInventoryId=0;
            // Each inventory row must hold an int in the JDD.B(25966) column, or the cast throws.
            foreach(System.Data.DataRow row in inventory.Rows)
            {
                int id=(int)row[JDD.B(25966)];
                if(id>nextInventoryId){nextInventoryId=id;}
            }

            nextInventoryId+=1;

            // Load first, then push: PushToAccessors reads the rows that LoadTables and
            // ApplyTransient placed in the data set.
            LoadTables();

            nonEmptyTables=new System.Collections.Specialized.StringCollection();
            groups=new System.Collections.Generic.List<ER>();
            PushToAccessors();
            // Marks every loaded and transient-filled row Unchanged, so only later edits reach
            // SaveChanges.
            database.AcceptChanges();
            accessors.O+=new OBB.KBB(this.OnValueChanged);
        }
        /// <summary>
        /// Builds an instance with no store and no loaded data. Both commit ids are -1, so HB and
        /// JB return true without writing anything and FB does nothing until DB is given a store.
        /// </summary>
        public WBB(OBB otheraccessors)
        {
            commitMismatch=false;
            accessors=otheraccessors;
            store=null;

            commitId=-1;
            savedCommitId=-1;

            transientDb=new ZenleRex.TaxEngine.TransientDb();
            database=new ZenleRex.TaxEngine.ZenleRexDB();
            inventory=TBK.B(database);
            nextInventoryId=0;

            accessors.O+=new OBB.KBB(this.OnValueChanged);

            nonEmptyTables=new System.Collections.Specialized.StringCollection();

            // Read only to make sure the static maps exist for later calls.
            Hashtable aliases=TableGroups;

        }

        /// <summary>
        /// Builds all the static lookup tables on the first read, guarded by the null check on
        /// tableGroups, and returns the table-to-group map. Hashtable.Add throws on a duplicate
        /// key, so each name can appear at most once in each map.
        /// </summary>
        static Hashtable TableGroups{
            get{
                if(tableGroups==null)
                {
                    tableGroups=new Hashtable();
                    groupTables=new Hashtable();
                    pairedTables=new Hashtable();
                    directTables=new System.Collections.Specialized.StringCollection();
                    ignoredTables=new Hashtable();
                    textTables=new Hashtable();
                    prefixedTables=new System.Collections.Specialized.StringCollection();
                    // These two names are also the only targets in accessorTables below.
                    prefixedTables.Add(JDD.B(17957));
                    prefixedTables.Add(JDD.B(5922));
                    // Many table names are funnelled into one of the two prefixed accessor names.
                    accessorTables=new Hashtable();
                    accessorTables.Add(JDD.B(53262),JDD.B(17957));
                    accessorTables.Add(JDD.B(53273),JDD.B(17957));
                    accessorTables.Add(JDD.B(53284),JDD.B(17957));
                    accessorTables.Add(JDD.B(53295),JDD.B(17957));
                    accessorTables.Add(JDD.B(50845),JDD.B(17957));
                    accessorTables.Add(JDD.B(53306),JDD.B(17957));
                    accessorTables.Add(JDD.B(53176),JDD.B(17957));
                    accessorTables.Add(JDD.B(53317),JDD.B(17957));
                    accessorTables.Add(JDD.B(53328),JDD.B(17957));
                    accessorTables.Add(JDD.B(53339),JDD.B(17957));
                    accessorTables.Add(JDD.B(53047),JDD.B(17957));
                    accessorTables.Add(JDD.B(53350),JDD.B(17957));
                    accessorTables.Add(JDD.B(53361),JDD.B(5922));
                    accessorTables.Add(JDD.B(53372),JDD.B(5922));
                    accessorTables.Add(JDD.B(53383),JDD.B(5922));
                    accessorTables.Add(JDD.B(53394),JDD.B(5922));
                    accessorTables.Add(JDD.B(53405),JDD.B(5922));
                    accessorTables.Add(JDD.B(53416),JDD.B(5922));
                    accessorTables.Add(JDD.B(53427),JDD.B(5922));
                    accessorTables.Add(JDD.B(53438),JDD.B(5922));
                    accessorTables.Add(JDD.B(53449),JDD.B(5922));
                    accessorTables.Add(JDD.B(53460),JDD.B(5922));
                    accessorTables.Add(JDD.B(52982),JDD.B(5922));
                    accessorTables.Add(JDD.B(53471),JDD.B(5922));
                    // The one table whose text values count as non-empty when PushToAccessors
                    // decides whether a table holds data.
                    textTables.Add(JDD.B(1989),null);
                    // Tables listed here start with checkeddone set in PushToAccessors, so they
                    // are never added to nonEmptyTables. Most of them also appear as group members
                    // below.
                    ignoredTables.Add(JDD.B(486),null);
                    ignoredTables.Add(JDD.B(1773),null);
                    ignoredTables.Add(JDD.B(13687),null);
                    ignoredTables.Add(JDD.B(1160),null);
                    ignoredTables.Add(JDD.B(1882),null);
                    ignoredTables.Add(JDD.B(4241),null);
                    ignoredTables.Add(JDD.B(15659),null);
                    ignoredTables.Add(JDD.B(1214),null);
                    ignoredTables.Add(JDD.B(2103),null);
                    ignoredTables.Add(JDD.B(53482),null);
                    ignoredTables.Add(JDD.B(1674),null);
                    ignoredTables.Add(JDD.B(591),null);
                    ignoredTables.Add(JDD.B(5621),null);
                    ignoredTables.Add(JDD.B(2062),null);
                    ignoredTables.Add(JDD.B(875),null);
                    ignoredTables.Add(JDD.B(1266),null);
                    ignoredTables.Add(JDD.B(5453),null);
                    ignoredTables.Add(JDD.B(907),null);
                    ignoredTables.Add(JDD.B(1120),null);
                    ignoredTables.Add(JDD.B(5579),null);
                    ignoredTables.Add(JDD.B(1285),null);
                    ignoredTables.Add(JDD.B(1721),null);
                    ignoredTables.Add(JDD.B(13393),null);
                    ignoredTables.Add(JDD.B(49940),null);
                    ignoredTables.Add(JDD.B(8501),null);
                    ignoredTables.Add(JDD.B(1706),null);
                    ignoredTables.Add(JDD.B(16625),null);
                    ignoredTables.Add(JDD.B(50023),null);
                    ignoredTables.Add(JDD.B(8475),null);
                    ignoredTables.Add(JDD.B(1736),null);
                    ignoredTables.Add(JDD.B(50248),null);
                    ignoredTables.Add(JDD.B(8516),null);
                    ignoredTables.Add(JDD.B(1751),null);
                    ignoredTables.Add(JDD.B(50293),null);
                    // JDD.B(53501) is the name table, which HB and JB save after all other tables.
                    // JDD.B(486) is also the table that OnValueChanged reads the accessor commit
                    // id from.
                    directTables.Add(JDD.B(486));
                    directTables.Add(JDD.B(5277));
                    directTables.Add(JDD.B(49923));
                    directTables.Add(JDD.B(53501));
                    directTables.Add(JDD.B(53528));
                    directTables.Add(JDD.B(49677));
                    directTables.Add(JDD.B(49702));
                    // Several tables share one group name, and a group name may equal one of its
                    // member names, as JDD.B(5741) and JDD.B(18141) do. SaveRow records the group
                    // name, not the member name, in the inventory, and ApplyTransient later
                    // expands that name back into its members.
                    tableGroups.Add(JDD.B(1773),JDD.B(53555));
                    tableGroups.Add(JDD.B(13687),JDD.B(53555));
                    tableGroups.Add(JDD.B(1160),JDD.B(53555));
                    tableGroups.Add(JDD.B(1882),JDD.B(53555));
                    tableGroups.Add(JDD.B(4241),JDD.B(53576));
                    tableGroups.Add(JDD.B(15659),JDD.B(53576));
                    tableGroups.Add(JDD.B(1214),JDD.B(53576));
                    tableGroups.Add(JDD.B(1736),JDD.B(53587));
                    tableGroups.Add(JDD.B(50248),JDD.B(53587));
                    tableGroups.Add(JDD.B(8516),JDD.B(53598));
                    tableGroups.Add(JDD.B(50263),JDD.B(53613));
                    tableGroups.Add(JDD.B(50278),JDD.B(53613));
                    tableGroups.Add(JDD.B(1721),JDD.B(53624));
                    tableGroups.Add(JDD.B(13393),JDD.B(53624));
                    tableGroups.Add(JDD.B(49940),JDD.B(53624));
                    tableGroups.Add(JDD.B(8501),JDD.B(53624));
                    tableGroups.Add(JDD.B(1706),JDD.B(53635));
                    tableGroups.Add(JDD.B(16625),JDD.B(53635));
                    tableGroups.Add(JDD.B(50023),JDD.B(53635));
                    tableGroups.Add(JDD.B(8475),JDD.B(53635));
                    tableGroups.Add(JDD.B(5741),JDD.B(5741));
                    tableGroups.Add(JDD.B(23712),JDD.B(5741));
                    tableGroups.Add(JDD.B(17042),JDD.B(53646));
                    tableGroups.Add(JDD.B(50387),JDD.B(53646));
                    tableGroups.Add(JDD.B(50400),JDD.B(53646));
                    tableGroups.Add(JDD.B(1751),JDD.B(53655));
                    tableGroups.Add(JDD.B(50293),JDD.B(53655));
                    tableGroups.Add(JDD.B(20576),JDD.B(53664));
                    tableGroups.Add(JDD.B(18141),JDD.B(18141));
                    tableGroups.Add(JDD.B(18148),JDD.B(18141));
                    tableGroups.Add(JDD.B(1059),JDD.B(53673));
                    tableGroups.Add(JDD.B(5669),JDD.B(53673));
                    tableGroups.Add(JDD.B(53684),JDD.B(53701));
                    tableGroups.Add(JDD.B(5813),JDD.B(53701));
                    tableGroups.Add(JDD.B(1821),JDD.B(53712));
                    tableGroups.Add(JDD.B(793),JDD.B(53725));
                    tableGroups.Add(JDD.B(13526),JDD.B(53736));
                    tableGroups.Add(JDD.B(5840),JDD.B(53747));
                    tableGroups.Add(JDD.B(907),JDD.B(53758));
                    tableGroups.Add(JDD.B(1120),JDD.B(53777));
                    tableGroups.Add(JDD.B(5579),JDD.B(53796));
                    tableGroups.Add(JDD.B(14782),JDD.B(53815));
                    tableGroups.Add(JDD.B(2103),JDD.B(5510));
                    tableGroups.Add(JDD.B(947),JDD.B(53826));
                    tableGroups.Add(JDD.B(53482),JDD.B(53833));
                    tableGroups.Add(JDD.B(1674),JDD.B(53844));
                    tableGroups.Add(JDD.B(591),JDD.B(53857));
                    tableGroups.Add(JDD.B(5621),JDD.B(53866));
                    tableGroups.Add(JDD.B(2062),JDD.B(53873));
                    tableGroups.Add(JDD.B(394),JDD.B(53880));
                    tableGroups.Add(JDD.B(875),JDD.B(53889));
                    tableGroups.Add(JDD.B(1266),JDD.B(53900));
                    tableGroups.Add(JDD.B(5453),JDD.B(5477));
                    tableGroups.Add(JDD.B(1428),JDD.B(53664));
                    // Inverts tableGroups. The first member seen keeps the plain name and each
                    // later one is appended after JDD.B(53911), so a group of three tables becomes
                    // "t1"+sep+"t2"+sep+"t3". Hashtable enumeration order is not insertion order,
                    // so the order of members in that string is not fixed.
                    foreach(object o in tableGroups.Keys)
                    {
                        string name=(string)tableGroups[o];
                        if(!groupTables.Contains(name))
                        {
                            groupTables.Add(name,o);
                        }
                        else
                        {
                            string s=(string)groupTables[name]+JDD.B(53911)+((string)o);
                            groupTables[name]=s;
                        }
                    }
                }
                return tableGroups;
            }
        }
        /// <summary>
        /// A direct table is filled in place through store.Y with the DataTable. Any other name,
        /// usually a group name, is read into the transient table and spread into its member tables
        /// by ApplyTransient. Any exception is swallowed, so a failed load leaves the affected
        /// table with whatever rows it already had.
        /// </summary>
        void LoadTable(string tablename)
        {
            try
            {
                if(directTables.Contains(tablename))
                {
                    System.Data.DataTable dtable=VBK.C(database)[tablename];
                    store.Y(dtable,commitId);
                }
                else
                {
                    System.Data.DataTable data=UBK.B(transientDb);
                    // The transient table is cleared first, so only rows from this load reach
                    // ApplyTransient.
                    data.Rows.Clear();
                    store.Y(tablename,commitId,data);
                    ApplyTransient(tablename,data);
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// When the JDD.B(53914) query matches any inventory row, every inventory row's name is
        /// loaded, not only the matched ones. Otherwise each table in the data set is loaded under
        /// its own name.
        /// </summary>
        void LoadTables()
        {
            System.Data.DataRow[] rows=inventory.Select(JDD.B(53914));
            bool hasinventory=rows.GetLength(0)>0;
            if(hasinventory==true)
            {
                foreach(System.Data.DataRow row in inventory.Rows)
                {
                    string tablename=row[JDD.B(53959)] as string;
                    LoadTable(tablename);
                }
            }
            else
            {
                foreach(System.Data.DataTable tab in VBK.C(database))
                {
                    LoadTable(tab.TableName);
                }
            }
        }
        /// <summary>
        /// Names of the tables that held at least one non-empty value at the last PushToAccessors
        /// call.
        /// </summary>
        public System.Collections.Specialized.StringCollection AB
        {
            get{return nonEmptyTables;}
        }
        /// <summary>
        /// Distinct ER groups gathered by PushToAccessors.
        /// </summary>
        public System.Collections.Generic.List<ER> BB
        {
            get{return groups;}
        }

        /// <summary>
        /// Splits on ';' and keeps empty parts, so "a;b" gives two names and "a;;b" gives three,
        /// the middle one empty.
        /// </summary>
        static System.Collections.Specialized.StringCollection SplitNames(string combined)
        {

            string[] names=combined.Split(new Char[]{';'});
            System.Collections.Specialized.StringCollection result=new System.Collections.Specialized.StringCollection();
            foreach(string str in names)
            {
                result.Add(str);
            }
            return result;
        }

        /// <summary>
        /// Tries the candidate tables in order and stops with null at the first name that is not in
        /// the data set, without trying later names. The first table that has the column named by
        /// index is searched for the group, and also for curpos when it has a JDD.B(25966) column.
        /// If nothing matches, a new row is added with the group set and curpos set unless it is
        /// -1. Otherwise the first match is returned.
        /// </summary>
        System.Data.DataRow FindOrAddRow(System.Collections.Specialized.StringCollection names,int group,int curpos,string index)
        {
            foreach(string name in names)
            {
                System.Data.DataTable endtable=VBK.C(database)[name];
                if(endtable==null)
                {
                    return null;
                }
                else
                {
                    if(endtable.Columns.Contains(index))
                    {
                        bool hascurpos=endtable.Columns.Contains(JDD.B(25966));
                        // For group 5 and curpos 2 the filter is
                        // JDD.B(53978)+"5"+JDD.B(53991)+"2". When curpos is -1 and the table has
                        // the column, -1 is still part of the filter.
                        string query=JDD.B(53978)+group; 
                        if(hascurpos==true)
                        {
                            query+=JDD.B(53991)+curpos;
                        }
                        System.Data.DataRow[] rows=endtable.Select(query);
                        if(rows.GetLength(0)==0)
                        {
                            System.Data.DataRow newrow=endtable.NewRow();
                            newrow[JDD.B(503)]=group;
                            if(hascurpos==true&curpos!=-1)
                            {
                                newrow[JDD.B(25966)]=curpos;
                            }
                            endtable.Rows.Add(newrow);
                            return newrow;
                        }
                        return rows[0];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Writes each transient row's value into the matching row of one of the member tables. The
        /// member tables come from groupTables, or are just tablename when it is not a group. Each
        /// row supplies the group (row.B), the column (row.C) and the value type (row.D). curpos
        /// comes from row.E unless row.O() is true.
        /// </summary>
        void ApplyTransient(string tablename,System.Data.DataTable dtable)
        {
            System.Collections.Specialized.StringCollection names;
            if(!groupTables.Contains(tablename))
            {
                names=new System.Collections.Specialized.StringCollection();
                names.Add(tablename);
            }
            else
            {
                names=SplitNames(groupTables[tablename] as string);
            }
            foreach(System.Data.DataRow ROW in dtable.Rows)
            {
                ZenleRex.TaxEngine.TransientDb.MXC row=ROW as ZenleRex.TaxEngine.TransientDb.MXC;
                int curpos=-1;
                if(!row.O())
                {
                    curpos=row.E;
                }
                System.Data.DataRow trow=FindOrAddRow(names,row.B,curpos,row.C);
                if(trow!=null)
                {
                    // When row.M() is true nothing is written and the target row is not accepted.
                    if(!row.M())
                    {
                        // When the S, Q or U check is true, a zero or an empty string is written
                        // instead of the value. Types other than these three write nothing, but
                        // the row is still accepted.
                        switch(row.D)
                        {
                            case ZenleRex.TaxEngine.TransientDb.TransientDbType.ADOUBLE:
                                if(!row.S())
                                {
                                    trow[row.C]=row.G;
                                }
                                else
                                {
                                    trow[row.C]=0d;
                                }
                            break;

                            case ZenleRex.TaxEngine.TransientDb.TransientDbType.AINT:
                                if(!row.Q())
                                {
                                    trow[row.C]=row.F;
                                }
                                else
                                {
                                    trow[row.C]=0;
                                }
                            break;

                            case ZenleRex.TaxEngine.TransientDb.TransientDbType.ABOOL:
                                if(!row.U())
                                {
                                    trow[row.C]=row.H;
                                }
                                else
                                {
                                    trow[row.C]="";
                                }
                            break;
                        }
                        // Accepting here keeps loaded values, and rows newly made by FindOrAddRow,
                        // from counting as edits on the next save.
                        trow.AcceptChanges();
                    }
                }
            }
        }
        /// <summary>
        /// Sends every non-null cell to the accessors, under the accessorTables name when there is
        /// one. Cells are sent only when the accessor table is unknown or has that column, with the
        /// row's JDD.B(25966) value when the table has that column. The VD call before and the WD
        /// call in finally bracket the push, so WD runs even if the push throws.
        /// </summary>
        void PushToAccessors()
        {

            accessors.VD();
            try
            {
                nonEmptyTables=new System.Collections.Specialized.StringCollection();


                foreach(System.Data.DataTable dtable in VBK.C(database))
                {
                    bool hascurpos=dtable.Columns.Contains(JDD.B(25966));
                    // For tables without the JDD.B(25966) column, curpos stays -1, and that is
                    // what FF receives.
                    int curpos=-1;

                    bool checkeddone=ignoredTables.Contains(dtable.TableName);

                    string accessorname=dtable.TableName;

                    if(accessorTables.ContainsKey(accessorname))
                    {
                        accessorname=accessorTables[accessorname] as string;
                    }

                    System.Data.DataTable accessortable=accessors.ND(accessorname);

                    foreach(System.Data.DataRow row in dtable.Rows)
                    {
                        if(hascurpos==true)
                        {
                            curpos=(int)row[JDD.B(25966)];
                        }

                        foreach(System.Data.DataColumn column in dtable.Columns)
                        {
                            if(!row.IsNull(column.ColumnName))
                            {
                                if(accessortable==null||accessortable.Columns.Contains(column.ColumnName))
                                {
                                    if(hascurpos==true)
                                    {
                                        accessors.AE(accessorname,column.ColumnName,curpos,row[column.ColumnName]);
                                    }
                                    else
                                    {
                                        accessors.AE(accessorname,column.ColumnName,row[column.ColumnName]);
                                    }
                                    // The reference check below keeps groups free of duplicates.
                                    // It scans the whole list for each cell, so the cost grows
                                    // with the number of groups.
                                    ER group=accessors.FF(accessorname,curpos);
                                    if(group!=null)
                                    {
                                        bool found=false;
                                        foreach(ER existing in groups)
                                        {
                                            if(object.ReferenceEquals(existing,group)){found=true;}
                                        }
                                        if(false==found)
                                        {
                                            groups.Add(group);
                                        }

                                    }
                                
                                    // IsEmpty counts text only for textTables members. In any
                                    // other table, a string such as "abc" leaves the table out,
                                    // and only a nonzero int or double adds it.
                                    if(false==checkeddone)
                                    {
                                        if(!IsEmpty(row[column.ColumnName],textTables.Contains(dtable.TableName)))
                                        {
                                            nonEmptyTables.Add(dtable.TableName);
                                            checkeddone=true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            finally
            {
                accessors.WD();
            }
        }
        /// <summary>
        /// Setting a commit id that differs from savedCommitId rewrites every non-null JDD.B(503)
        /// cell in every table to the new id. That marks the rows changed, so the next JB sees the
        /// id change, calls FB with the old id and rewrites everything through HB.
        /// </summary>
        public int CB
        {
            get
            {
                return commitId;
            }
            set
            {
                commitId=value;
                if(savedCommitId!=commitId)
                {
                    foreach(System.Data.DataTable dtable in VBK.C(database))
                    {
                        foreach(System.Data.DataRow row in dtable.Rows)
                        {
                            if(!row.IsNull(JDD.B(503)))
                            {
                                row[JDD.B(503)]=commitId;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// With a null store, HB and JB return true without writing, and FB does nothing.
        /// </summary>
        public LR DB
        {
            get
            {
                return store;
            }
            set
            {
                store=value;
            }
        }
        public bool EB
        {
            get
            {
                return database.HasChanges();
            }

        }
        /// <summary>
        /// JB calls this with the previously saved id just before a full rewrite.
        /// </summary>
        public void FB(int commitdex)
        {
            if(store!=null){store.FB(commitdex);}


        }
        
        /// <summary>
        /// Appends a copy of every non-empty source row to the matching data-set table and always
        /// returns true. A table missing in the source is retried only when its first two
        /// characters equal source.NC, using the name with that prefix replaced by JDD.B(6309).
        /// This is the reverse of the renaming done in OnValueChanged.
        /// </summary>
        public bool GB(OBB source)
        {
            
            foreach(System.Data.DataTable dtable in VBK.C(database))
            {
                System.Data.DataTable rtable=source.ND(dtable.TableName);
                if(rtable==null)
                {
                    string prefix=source.NC;
                    // Substring(0,2) throws for a table name shorter than two characters.
                    if(!dtable.TableName.Substring(0,2).Equals(prefix))
                    {
                        continue;
                    }
                    string tablename=dtable.TableName.Replace(prefix,JDD.B(6309));
                    rtable=source.ND(tablename);
                    if(rtable==null){continue;}
                }
                foreach(System.Data.DataRow row in rtable.Rows)
                {

                    // A row is empty when every column except JDD.B(503) holds a zero int, a
                    // near-zero double or empty text. Columns are checked by position in the
                    // source table.
                    bool isempty=true;
                    for(int a=0;a<rtable.Columns.Count;a++)
                    {
                        if(!rtable.Columns[a].ColumnName.Equals(JDD.B(503)))
                        {
                            if(!IsEmpty(row[a],true))
                            { 
                                isempty=false;
                                break;
                            }
                        }
                    }
                    
                    if(!isempty)
                    {
                        System.Data.DataRow newrow=dtable.NewRow();
                        // Copied rows take the commit id from source.DB rather than this
                        // instance's commitId. They stay Added, so the next save writes them.
                        newrow[JDD.B(503)]=source.DB;
                        for(int a=0;a<dtable.Columns.Count;a++)
                        {
                            if(!dtable.Columns[a].ColumnName.Equals(JDD.B(503)))
                            {

                                if(dtable.Columns[a].ColumnName.Equals(JDD.B(25966)))
                                {
                                    // The JDD.B(25966) value is copied even when it is zero or
                                    // empty, and the source table must have that column. Other
                                    // columns are copied only when present and non-empty.
                                    newrow[a]=row[dtable.Columns[a].ColumnName];
                                }
                                else
                                {
                                    if(row.Table.Columns.Contains(dtable.Columns[a].ColumnName))
                                    {
                                        if(!IsEmpty(row[dtable.Columns[a].ColumnName],true))
                                        {
                                    
                                            newrow[a]=row[dtable.Columns[a].ColumnName];
                                        }
                                    }
                                }
                            }
                        }
                        dtable.Rows.Add(newrow);
                    }


                }

            }

            return true;
        }

        /// <summary>
        /// Saves every row as Added (a deleted row as Deleted), one table after another, with the
        /// name table last. It refuses to save when an edit was made under another commit id.
        /// </summary>
        public bool HB(bool accept)
        {
            // No store or no pending changes counts as a successful save with nothing written.
            if(store==null||!database.HasChanges()){return true;}

            if(commitMismatch==true)
            {
                return false;
            }

            bool reload=false;
            foreach(System.Data.DataTable dtable in VBK.C(database))
            {
                // reload is reset for each table, so store.BB runs again before the first row
                // saved from the next table.
                reload=false;
                if(!dtable.TableName.Equals(JDD.B(53501)))
                {
                    string tablename=dtable.TableName;
                    bool ISFIXEDGROUP=directTables.Contains(tablename);
                    // Grouped tables are saved under their group name. Reading through TableGroups
                    // makes sure the static maps exist.
                    if(TableGroups.ContainsKey(dtable.TableName))
                    {
                        tablename=(string)tableGroups[dtable.TableName];
                    }


                    foreach(System.Data.DataRow row in dtable.Rows)
                    {

                        // Only Added or Deleted is passed here, never Modified. So during a full
                        // rewrite an emptied row that is not deleted is skipped rather than turned
                        // into a delete.
                        reload|=SaveRow(row,reload,tablename,ISFIXEDGROUP,row.RowState==System.Data.DataRowState.Deleted?RowChange.Deleted:RowChange.Added);
                    }
                }
            }

            // The name table is always saved with the row-based calls. Each row's exception is
            // swallowed, so one failing row does not stop the rest.
            System.Data.DataTable nametable=VBK.C(database)[JDD.B(53501)];
            reload=false;
            foreach(System.Data.DataRow row in nametable.Rows)
            {
                try
                {
                    reload|=SaveRow(row,reload,nametable.TableName,true,row.RowState==System.Data.DataRowState.Deleted?RowChange.Deleted:RowChange.Added);
                }
                catch(Exception)
                {
                    
                }
            }

            // Without accept, the rows keep their states, EB stays true and the next JB saves them
            // again.
            if(accept)
            {
                database.AcceptChanges();
            }
            savedCommitId=commitId;

            return true;
        }
        /// <summary>
        /// Writes one row to the store and returns whether store.BB has already run for this table
        /// in the current pass, so the caller can OR the result into its flag. An empty Added row
        /// is skipped. An emptied Modified row becomes a delete. A Deleted row is always written.
        /// </summary>
        bool SaveRow(System.Data.DataRow row,bool reload,string tablename,bool useuserindex,RowChange mode)
        {
            System.Data.DataTable dtable=row.Table;
            RowChange change=mode;

            bool isempty=true;
            // A Deleted row's current values can't be read, so its emptiness is judged from the
            // Original version.
            System.Data.DataRowVersion version=row.RowState==System.Data.DataRowState.Deleted?System.Data.DataRowVersion.Original:System.Data.DataRowVersion.Default;
            for(int column=0;column<dtable.Columns.Count;column++)
            {
                if(!dtable.Columns[column].ColumnName.Equals(JDD.B(503)))
                {
                    if(!IsEmpty(row[column,version],true))
                    { 
                        isempty=false;
                        break;
                    }
                }
            }

            if(isempty==true)
            {
                // An empty row is kept when its partner table has a non-empty value in the row at
                // the same index. This relies on both tables keeping their rows in the same order.
                if(pairedTables.Contains(dtable.TableName))
                {
                    System.Data.DataRow groupcheckrow;
                    string tablename2=(string)pairedTables[dtable.TableName];
                    int rowindex=dtable.Rows.IndexOf(row);
                    System.Data.DataTable dtable2=row.Table.DataSet.Tables[tablename2];
                    groupcheckrow=dtable2.Rows[rowindex];

                    for(int column2=0;column2<dtable2.Columns.Count;column2++)
                    {
                        if(!dtable2.Columns[column2].ColumnName.Equals(JDD.B(503)))
                        {
                            if(!IsEmpty(groupcheckrow[column2],useuserindex||textTables.Contains(tablename)))
                            {
                                isempty=false;
                                break;
                            }
                        }
                    }
                }
                if(isempty==true)
                {

                    // For example, a Modified row whose only values outside JDD.B(503) became 0
                    // and "" is written as a delete. An empty Added row returns here without any
                    // store call or inventory entry.
                    if(change==RowChange.Modified)
                    {
                        change=RowChange.Deleted;
                    }
                    else if(mode!=RowChange.Deleted)
                    {
                        return reload;
                    }
                }
            }

            // store.BB is called once per table per pass: with the DataTable for row-based tables,
            // or with the group name otherwise. If it throws, reload stays false and the next row
            // tries again.
            if(!reload)
            {
                try
                {
                    if(useuserindex)
                    {
                        store.BB(dtable);
                    }
                    else
                    {
                        store.BB(tablename);
                    }
                    reload=true;
                }
                catch(Exception)
                { 
                }
            }

            // Records each saved name in the inventory once, stamped with the current commit id
            // and the next inventory id, so that LoadTables can ask for it on a later load. The
            // inventory table itself is not recorded.
            if(!tablename.Equals(inventory.TableName))
            {
                System.Data.DataRow[] existing=inventory.Select(JDD.B(54014)+tablename+JDD.B(54041));

                if(existing.GetLength(0)==0)
                {
                    System.Data.DataRow entry=inventory.NewRow();
                    entry[JDD.B(503)]=commitId;
                    entry[JDD.B(53959)]=tablename;
                    entry[JDD.B(25966)]=nextInventoryId++;
                    inventory.Rows.Add(entry);
                }
            }


            if(useuserindex==true)
            {
                switch(change)
                {
                    case RowChange.Added:
                        store.CB(row);
                    break;

                    case RowChange.Modified:
                        store.DB(row);
                    break;

                    case RowChange.Deleted:
                        store.EB(row);
                    break;
                }

            }
            else
            {
                // For grouped tables an Added row goes through CB with the name, and when CB sets
                // saved to true the same row is also passed to DB.
                switch(change)
                {
                    case RowChange.Added:
                    bool saved=false;

                    store.CB(tablename,row,out saved);
                    if(saved==true)
                    {
                        store.DB(tablename,row);
                    }
                    break;

                    case RowChange.Modified:
                        store.DB(tablename,row);
                    break;

                    case RowChange.Deleted:
                        store.EB(tablename,row);
                    break;
                }
            }


            return reload;
        }

        /// <summary>
        /// Saves only the changes. The first save, or a save under a new commit id, instead
        /// rewrites everything through HB, after FB is called on the store with the previously
        /// saved id. The finally block always saves the name table, even after an early return; the
        /// saved id moves forward only after the changes are saved.
        /// </summary>
        public bool JB()
        {

            try{
            if(store==null||!database.HasChanges())
            {
                return true;
            }

            if(commitMismatch==true)
            {
                return false;
            }
            // Nothing saved yet under this instance, so everything is written.
            if(savedCommitId==-1)
            {
                return HB(true);
            }
            else if(savedCommitId!=commitId)
            {
                // The commit id changed since the last save: FB gets the old id, then the full
                // rewrite runs.
                FB(savedCommitId);

                return HB(true);

            }

            // Incremental path: only rows whose state is not Unchanged are written. The name table
            // is left to the finally block so that it is saved last.
            foreach(object O in VBK.C(database))
            {
                System.Data.DataTable dtable=(System.Data.DataTable)O;
                if(!dtable.TableName.Equals(JDD.B(53501)))
                {
                    SaveChanges(dtable);
                }
            }
            savedCommitId=commitId;

            }

            finally
            {
                try
                {
                    // After HB(true) has accepted every change, the name table has no changed
                    // rows, so this call writes nothing on that path.
                    SaveChanges(VBK.C(database)[JDD.B(53501)]);
                }
                catch(Exception)
                {
                }
            }
            return true;
        }
        /// <summary>
        /// Writes the Added, Modified and Deleted rows of one table, accepting each row after its
        /// save is attempted. A row skipped as empty or failing in the store is therefore not
        /// retried. reload is shared by both loops, so store.BB runs once per call.
        /// </summary>
        void SaveChanges(System.Data.DataTable dtable)
        {
            bool reload=false;

            string tablename=dtable.TableName;
            bool ISFIXEDGROUP=directTables.Contains(tablename);
            if(TableGroups.ContainsKey(dtable.TableName))
            {
                tablename=(string)tableGroups[dtable.TableName];
            }
            // Deleted rows are taken first from the live table and their original values are
            // written. The live loop below only accepts Deleted rows.
            System.Data.DataTable dTableDeleted=dtable.GetChanges(System.Data.DataRowState.Deleted);
            if(dTableDeleted!=null)
            {
                // The copy from GetChanges only tells whether deleted rows exist. The rows
                // themselves are taken from the live table through the Deleted row-state filter,
                // and AcceptChanges on a Deleted row removes it from the table.
                foreach(System.Data.DataRow row in dtable.Select(null,null,System.Data.DataViewRowState.Deleted))
                {
        
                    if(row.RowState!=System.Data.DataRowState.Unchanged){
                        System.Data.DataRowState switchop=row.RowState;
                        switch(switchop)
                        {
                            case System.Data.DataRowState.Deleted:
                                reload|=SaveRow(row,reload,tablename,ISFIXEDGROUP,RowChange.Deleted);
                                break;
                        }
                        row.AcceptChanges();
                    }
                }
            }
            // Iterates over a copy of the rows, so changes to the row collection during the loop
            // can't break the enumeration.
            foreach(System.Data.DataRow row in new System.Collections.ArrayList(dtable.Rows))
            {

                if(row.RowState!=System.Data.DataRowState.Unchanged){
                    System.Data.DataRowState editions=row.RowState;
                    switch(editions)
                    {
                        case System.Data.DataRowState.Added:
                            reload|=SaveRow(row,reload,tablename,ISFIXEDGROUP,RowChange.Added);
                            break;
                        case System.Data.DataRowState.Modified:
                            reload|=SaveRow(row,reload,tablename,ISFIXEDGROUP,RowChange.Modified);
                            break;
                        case System.Data.DataRowState.Deleted:
                            break;
                        
                    }
                    
                    row.AcceptChanges();
                }

            }
        }

        /// <summary>
        /// A curpos of -1 leaves the JDD.B(25966) column unset.
        /// </summary>
        System.Data.DataRow AddRow(System.Data.DataTable dtable,int id,int curpos)
        {
            System.Data.DataRow row=dtable.NewRow();
            row[JDD.B(503)]=id;
            if(curpos!=-1)
            { 
                row[JDD.B(25966)]=curpos;
            }
            dtable.Rows.Add(row);
            return row;
        }
        /// <summary>
        /// Strict bounds: 0.000005 counts as equal to 0, but 0.00001 does not.
        /// </summary>
        bool NearlyEqual(double d1, double d2)
        {
            return d1>d2-0.00001 &&d1<d2+0.00001;
        }
        /// <summary>
        /// obj must not be null, since GetType is called on it. A value whose type name equals
        /// JDD.B(13580) is unboxed as int and is empty only when it is zero. One matching
        /// JDD.B(13553) is unboxed as double and compared with zero through NearlyEqual. Any other
        /// value is always empty when textcounts is false, and otherwise empty only when its text
        /// is empty. DBNull's text is empty, so a DBNull counts as empty; a bool true counts as
        /// non-empty ("True") only when textcounts is true.
        /// </summary>
        bool IsEmpty(object obj,bool textcounts)
        {

            string typename=obj.GetType().ToString();
            if(typename==JDD.B(13580))
            {
                return (int)obj==0;
            }
            if(typename==JDD.B(13553))
            {
                return NearlyEqual((double)obj,0);
            }

            if(!textcounts)
            {
                return true;
            }
            else
            {
                return obj.ToString().Length==0;
            }

        }

        /// <summary>
        /// A jbb.C of -1 selects the UE overload without a position.
        /// </summary>
        void CopyValue(System.Data.DataRow row,OBB.JBB jbb)
        {
            
            if(jbb.C!=-1)
            {
                row[jbb.B]=accessors.UE(jbb.A,jbb.B,jbb.C);
            }
            else
            {
                row[jbb.B]=accessors.UE(jbb.A,jbb.B);
            }
        }
        /// <summary>
        /// Copies one changed accessor value into the data set. Names in prefixedTables are first
        /// renamed with accessors.NC, and changes for tables or columns not in the data set are
        /// ignored. The accessor commit id is read from JDD.B(486)/JDD.B(503). If it differs from
        /// commitId, nothing is written and the mismatch flag then blocks saving.
        /// </summary>
        void OnValueChanged(object o,OBB.JBB jbb)
        {
            string name=jbb.A;
            if(prefixedTables.Contains(name))
            {
                name=name.Replace(JDD.B(6309),accessors.NC);
            }
            if(VBK.C(database).Contains(name))
            {
                System.Data.DataTable endtable=VBK.C(database)[name];
                if(endtable.Columns.Contains(jbb.B))
                {
                    int offset=accessors.TE(JDD.B(486),JDD.B(503));
                    if(offset!=commitId)
                    {
                        commitMismatch=true;
                    }
                    else
                    {
                        try
                        {
                            // The value is read with jbb.A, the name before renaming, while the
                            // row is found in the renamed table.
                            bool isnull=IsEmpty(accessors.UE(jbb.A,jbb.B,jbb.C),true);
                            bool useoffset=!(jbb.C==-1);
                            string tablequery=string.Format(JDD.B(54044),offset);

                            System.Data.DataRow[] rows=endtable.Select(tablequery);
                            if(rows.GetLength(0)==0)
                            {
                                // No row yet for this commit id: an empty value adds nothing, and
                                // any other value creates the row.
                                if(isnull)
                                {
                                    return;
                                }
                                System.Data.DataRow row=AddRow(endtable,offset,jbb.C);
                                if(useoffset)
                                {
                                    row[jbb.B]=accessors.UE(jbb.A,jbb.B,jbb.C);
                                }
                                else
                                {
                                    row[jbb.B]=accessors.UE(jbb.A,jbb.B);
                                }
                            }
                            else
                            {
                                // With a position, the row whose JDD.B(25966) equals jbb.C is
                                // updated, even when the new value is empty, so SaveRow can later
                                // turn that emptied row into a delete. With no such row, one is
                                // added only for a non-empty value.
                                if(useoffset)
                                {
                                    foreach(System.Data.DataRow row in rows)
                                    {
                                        if(!row.IsNull(JDD.B(25966)))
                                        {
                                            if((int)row[JDD.B(25966)]==jbb.C)
                                            {
                                                    CopyValue(row,jbb);
                                                    return;
                                            }
                                        }
                                    }
                                    if(isnull)
                                    {
                                        return;
                                    }
                                    System.Data.DataRow added=AddRow(endtable,offset,jbb.C);
                                    added[jbb.B]=accessors.UE(jbb.A,jbb.B,jbb.C);
                                }
                                else
                                {
                                    // Without a position exactly one row may match the commit id;
                                    // zero or several rows raise an exception naming the table and
                                    // column.
                                    if(jbb.C!=-1||rows.GetLength(0)!=1)
                                    {
                                        throw new System.Exception(JDD.B(54067)+jbb.A+JDD.B(51789)+jbb.B);
                                    }
                                    else
                                    {
                                        CopyValue(rows[0],jbb);
                                    }
                                }
                            }
                        }
                        catch(Exception error) 
                        {
                            // The exception is thrown again, so errors reach the code that raised
                            // accessors.O.
                            throw error;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Modified comes only from SaveChanges. HB passes only Added and Deleted, and SaveRow can
        /// turn Modified into Deleted for an emptied row.
        /// </summary>
        enum RowChange
        {
            Added=1,
            Modified=2,
            Deleted=3,
        }
    }
}
