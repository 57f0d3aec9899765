/*
 * Holds one plan in memory as a DataSet with three tables of the same shape, for disciplines,
 * practices and ГИА. Each table has four string columns, added in the order id, name, rpfilename,
 * fosfilename. Each table overrides NewRowFromBuilder, so NewRow and Rows.Add create that table's
 * own typed row. Every typed row inherits the PlanRow accessors, which read an unset cell as an
 * empty string. The constructor creates the three tables and adds them to Tables, so each typed
 * property and its entry in Tables are the same object.
 */
using System.Collections;
using System.Data;

namespace UchPlanToXML {
    // Набор данных учебного плана: дисциплины, практики и ГИА
    public class DataSetUchebPlan : DataSet {
        public DataTableDisciplinesDataTable DataTableDisciplines { get; }
        public DataTablePractDataTable DataTablePract { get; }
        public DataTableGiaDataTable DataTableGia { get; }

        public DataSetUchebPlan() {
            DataSetName = "DataSetUchebPlan";
            // The assignment inside Add stores the table in the read-only property and registers
            // that same instance with the DataSet.
            Tables.Add(DataTableDisciplines = new DataTableDisciplinesDataTable());
            Tables.Add(DataTablePract = new DataTablePractDataTable());
            Tables.Add(DataTableGia = new DataTableGiaDataTable());
        }

        // Таблица строк плана (код, наименование, файлы РП и ФОС); перечисляется как свои строки
        public abstract class PlanDataTable : DataTable, IEnumerable {
            /// <summary>
            /// Column order matters: Rows.Add("Б2.У.01", "Учебная практика") fills id and name by
            /// position and leaves both file columns as DBNull.
            /// </summary>
            protected PlanDataTable(string tableName) : base(tableName) {
                Columns.Add("id", typeof(string));
                Columns.Add("name", typeof(string));
                Columns.Add("rpfilename", typeof(string));
                Columns.Add("fosfilename", typeof(string));
            }

            /// <summary>
            /// A DataTable is not enumerable by itself; this lets foreach over a table yield its
            /// DataRow objects directly.
            /// </summary>
            public IEnumerator GetEnumerator() {
                return Rows.GetEnumerator();
            }
        }

        // Строка плана: незаполненный столбец читается как ""
        public abstract class PlanRow : DataRow {
            protected PlanRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// An unset cell holds DBNull.Value, which `as string` turns into null, so a row added
            /// with only id and name reports rpfilename as "". The setter stores the value
            /// unchanged.
            /// </summary>
            public string id { get { return this["id"] as string ?? ""; } set { this["id"] = value; } }
            public string name { get { return this["name"] as string ?? ""; } set { this["name"] = value; } }
            public string rpfilename { get { return this["rpfilename"] as string ?? ""; } set { this["rpfilename"] = value; } }
            public string fosfilename { get { return this["fosfilename"] as string ?? ""; } set { this["fosfilename"] = value; } }
        }

        public class DataTableDisciplinesDataTable : PlanDataTable {
            public DataTableDisciplinesDataTable() : base("DataTableDisciplines") { }
            /// <summary>
            /// NewRow and Rows.Add(values) go through this override, so every row in this table can
            /// be cast to DataTableDisciplinesRow or PlanRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataTableDisciplinesRow(builder); }
        }

        public class DataTablePractDataTable : PlanDataTable {
            public DataTablePractDataTable() : base("DataTablePract") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataTablePractRow(builder); }
        }

        public class DataTableGiaDataTable : PlanDataTable {
            public DataTableGiaDataTable() : base("DataTableGia") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataTableGiaRow(builder); }
        }

        public class DataTableDisciplinesRow : PlanRow {
            /// <summary>
            /// The internal constructor means outside code gets a row only from the table's NewRow.
            /// </summary>
            internal DataTableDisciplinesRow(DataRowBuilder builder) : base(builder) { }
        }

        public class DataTablePractRow : PlanRow {
            internal DataTablePractRow(DataRowBuilder builder) : base(builder) { }
        }

        public class DataTableGiaRow : PlanRow {
            internal DataTableGiaRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
