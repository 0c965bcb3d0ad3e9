using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Zenletia.UpgradeOptions
{
    /// <summary>
    /// One feature of the catalogue as a data set: the Properties table (one row whose columns
    /// are the attributes the catalogue gives the feature, so a column exists only when the
    /// feature has that attribute), the COM libraries it maps (Library), its alternative
    /// documentation and its alternative code samples.
    /// </summary>
    public class MigrationOption : DataSet
    {
        public MigrationOption()
        {
            DataSetName = "MigrationOption";
            // The tables are added in this order, which fixes their order in Tables.
            Properties = new PropertiesDataTable();
            Library = new LibraryDataTable();
            AlternativeDocumentation = new AlternativeDocumentationDataTable();
            AltCodeSamples = new AltCodeSamplesDataTable();
            AltCodeSample = new AltCodeSampleDataTable();
            Tables.Add(Properties);
            Tables.Add(Library);
            Tables.Add(AlternativeDocumentation);
            Tables.Add(AltCodeSamples);
            Tables.Add(AltCodeSample);
        }

        public PropertiesDataTable Properties { get; private set; }
        public LibraryDataTable Library { get; private set; }
        public AlternativeDocumentationDataTable AlternativeDocumentation { get; private set; }
        public AltCodeSamplesDataTable AltCodeSamples { get; private set; }
        public AltCodeSampleDataTable AltCodeSample { get; private set; }

        /// <summary>The feature key (Category/Group/Feature).</summary>
        public string ID
        {
            // This throws IndexOutOfRangeException when Properties has no row. It gives null when
            // there is no ID column.
            get { return Properties[0].ID; }
        }

        /// <summary>Value of a string column of a row, null when the column is absent or empty.</summary>
        internal static string Get(DataRow row, string column)
        {
            // The column test is needed because Properties has no fixed columns, and reading a
            // missing column throws. DBNull gives null, while an empty string stays "".
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
                return null;
            // The cast assumes a string column. Every column these tables create is a string
            // column.
            return (string)row[column];
        }

        public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            protected TypedTable(string name, params string[] columns)
            {
                TableName = name;
                // Every declared column holds strings.
                foreach (string column in columns)
                    Columns.Add(column, typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            public TRow AddRow(params object[] values)
            {
                // Values go in column order. More values than columns throws ArgumentException.
                return (TRow)Rows.Add(values);
            }

            /// <summary>
            /// This type must match the row type that NewRowFromBuilder creates, or the casts to
            /// TRow fail.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            public IEnumerator<TRow> GetEnumerator()
            {
                foreach (DataRow row in Rows)
                    yield return (TRow)row;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class PropertiesDataTable : TypedTable<PropertiesRow>
        {
            /// <summary>
            /// Properties starts with no columns, and they come from the data loaded into it.
            /// </summary>
            public PropertiesDataTable() : base("Properties") { }

            public DataColumn BinaryColumn
            {
                get
                {
                    // Reading this property adds the Binary column the first time, so a read can
                    // change the table's schema.
                    if (!Columns.Contains("Binary"))
                        Columns.Add("Binary", typeof(string));
                    return Columns["Binary"];
                }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every table overrides this so that its rows are of its typed row class.
                return new PropertiesRow(builder);
            }
        }

        public class PropertiesRow : DataRow
        {
            internal PropertiesRow(DataRowBuilder builder) : base(builder) { }

            public string ID { get { return Get(this, "ID"); } }
            public string Type { get { return Get(this, "Type"); } }
            public string Binary { get { return Get(this, "Binary"); } }
            public string RemoveReference { get { return Get(this, "RemoveReference"); } }
            public string ShortDescriptionLocalizationKey { get { return Get(this, "ShortDescriptionLocalizationKey"); } }
            public string DocURL { get { return Get(this, "DocURL"); } }
            public string NugetUsed { get { return Get(this, "NugetUsed"); } }
            public string IsNetCoreCompatible { get { return Get(this, "IsNetCoreCompatible"); } }
            public string NetMinimalPlatform { get { return Get(this, "NetMinimalPlatform"); } }
            public string TargetLanguage { get { return Get(this, "TargetLanguage"); } }
            public string SelectedByDefault { get { return Get(this, "SelectedByDefault"); } }
            public string VSMinimalVersion { get { return Get(this, "VSMinimalVersion"); } }
        }

        public class LibraryDataTable : TypedTable<LibraryRow>
        {
            public LibraryDataTable() : base("Library", "GUID", "Name") { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LibraryRow(builder);
            }
        }

        public class LibraryRow : DataRow
        {
            internal LibraryRow(DataRowBuilder builder) : base(builder) { }

            public string GUID { get { return Get(this, "GUID"); } }
            public string Name { get { return Get(this, "Name"); } }
        }

        public class AlternativeDocumentationDataTable : TypedTable<AlternativeDocumentationRow>
        {
            public AlternativeDocumentationDataTable() : base("AlternativeDocumentation", "Description") { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AlternativeDocumentationRow(builder);
            }
        }

        public class AlternativeDocumentationRow : DataRow
        {
            internal AlternativeDocumentationRow(DataRowBuilder builder) : base(builder) { }

            public string Description { get { return Get(this, "Description"); } }
        }

        /// <summary>The AltCodeSamples element that holds the samples.</summary>
        public class AltCodeSamplesDataTable : TypedTable<AltCodeSamplesRow>
        {
            /// <summary>
            /// AltCodeSamples_Id is also a column of AltCodeSample.
            /// </summary>
            public AltCodeSamplesDataTable() : base("AltCodeSamples", "AltCodeSamples_Id") { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AltCodeSamplesRow(builder);
            }
        }

        public class AltCodeSamplesRow : DataRow
        {
            internal AltCodeSamplesRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>A code sample: its language ("VB6", "VBNet", "CSharp") and its text.</summary>
        public class AltCodeSampleDataTable : TypedTable<AltCodeSampleRow>
        {
            public AltCodeSampleDataTable() : base("AltCodeSample", "type", "AltCodeSample_Text", "AltCodeSamples_Id") { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AltCodeSampleRow(builder);
            }
        }

        public class AltCodeSampleRow : DataRow
        {
            internal AltCodeSampleRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The lowercase name matches the column "type".
            /// </summary>
            public string type { get { return Get(this, "type"); } }
            public string AltCodeSample_Text { get { return Get(this, "AltCodeSample_Text"); } }
        }
    }
}
