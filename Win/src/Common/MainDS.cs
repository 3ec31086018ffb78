/*
 * Builds a typed DataSet by hand: two DataTable subclasses whose rows are DataRow subclasses with
 * a property for each column. Each table creates its columns in its constructor and keeps the
 * DataColumn objects in fields, and each row reads those fields through the table it belongs to.
 * The NewRowFromBuilder overrides make NewRow return the typed row, so rows must be created
 * through their table rather than constructed directly.
 */
using System;
using System.Data;

namespace Common.DataContract
{
    /// <summary>
    /// Typed data for the sound forms: the Sound table holds one row per sheet, the File table the
    /// sound files offered for choice.
    /// </summary>
    public class MainDS : DataSet
    {
        /// <summary>
        /// The constructor creates these once, and the getters expose the same instances that sit
        /// in Tables.
        /// </summary>
        private SoundDataTable _sound;
        private FileDataTable _file;

        public MainDS()
        {
            DataSetName = "MainDS";
            _sound = new SoundDataTable();
            _file = new FileDataTable();
            // Adding a table registers it with this DataSet; a table that already belongs to
            // another DataSet cannot be added.
            Tables.Add(_sound);
            Tables.Add(_file);
        }

        public SoundDataTable Sound
        {
            get { return _sound; }
        }

        public FileDataTable File
        {
            get { return _file; }
        }

        public class SoundDataTable : DataTable
        {
            /// <summary>
            /// These are kept from Columns.Add so row properties can index by column object instead
            /// of by name.
            /// </summary>
            internal DataColumn PageColumn;
            internal DataColumn SoundColumn;
            internal DataColumn PathColumn;
            internal DataColumn SecondsColumn;

            public SoundDataTable() : base("Sound")
            {
                PageColumn = Columns.Add("Page", typeof(string));
                SoundColumn = Columns.Add("Sound", typeof(string));
                PathColumn = Columns.Add("Path", typeof(string));
                // Seconds is the only column that is not a string; it holds a double or DBNull.
                SecondsColumn = Columns.Add("Seconds", typeof(double));
            }

            public SoundRow this[int index]
            {
                // The cast holds for rows this table built; an index out of range throws.
                get { return (SoundRow)Rows[index]; }
            }

            public SoundRow NewSoundRow()
            {
                // NewRow builds the row through NewRowFromBuilder below, so this cast succeeds;
                // the row stays detached until AddSoundRow.
                return (SoundRow)NewRow();
            }

            public void AddSoundRow(SoundRow row)
            {
                // Rows.Add attaches the row; adding a row that is already in a table throws.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                // Reports SoundRow as the row type, matching what NewRowFromBuilder creates.
                return typeof(SoundRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SoundRow(builder);
            }
        }

        public class SoundRow : DataRow
        {
            private SoundDataTable _table;

            internal SoundRow(DataRowBuilder builder) : base(builder)
            {
                // The base constructor has already tied the row to its table, so the typed table
                // can be cached here.
                _table = (SoundDataTable)Table;
            }

            public string Page
            {
                // A new row's columns start as DBNull, and casting DBNull to string throws, so
                // Page, Sound and Path must be set before they are read.
                get { return (string)this[_table.PageColumn]; }
                set { this[_table.PageColumn] = value; }
            }

            public string Sound
            {
                get { return (string)this[_table.SoundColumn]; }
                set { this[_table.SoundColumn] = value; }
            }

            public string Path
            {
                get { return (string)this[_table.PathColumn]; }
                set { this[_table.PathColumn] = value; }
            }

            /// <summary>
            /// Null while the sheet has no sound; read it only when IsSecondsNull() is false.
            /// </summary>
            public double Seconds
            {
                get { return (double)this[_table.SecondsColumn]; }
                set { this[_table.SecondsColumn] = value; }
            }

            public bool IsSecondsNull()
            {
                // IsNull checks this row's current value in the column for DBNull.
                return IsNull(_table.SecondsColumn);
            }

            public void SetSecondsNull()
            {
                // This writes DBNull, after which reading Seconds throws until a value is set
                // again.
                this[_table.SecondsColumn] = DBNull.Value;
            }
        }

        public class FileDataTable : DataTable
        {
            internal DataColumn NameColumn;
            internal DataColumn SizeColumn;
            internal DataColumn PathColumn;

            public FileDataTable() : base("File")
            {
                // Size is stored as text, so it holds whatever display form the code filling the
                // table gives it.
                NameColumn = Columns.Add("Name", typeof(string));
                SizeColumn = Columns.Add("Size", typeof(string));
                PathColumn = Columns.Add("Path", typeof(string));
            }

            public FileRow NewFileRow()
            {
                // As with NewSoundRow, the builder override makes this a FileRow, detached until
                // AddFileRow.
                return (FileRow)NewRow();
            }

            public void AddFileRow(FileRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(FileRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileRow(builder);
            }
        }

        public class FileRow : DataRow
        {
            private FileDataTable _table;

            internal FileRow(DataRowBuilder builder) : base(builder)
            {
                // Cached as in SoundRow; Name, Size and Path throw when read while their value is
                // DBNull.
                _table = (FileDataTable)Table;
            }

            public string Name
            {
                get { return (string)this[_table.NameColumn]; }
                set { this[_table.NameColumn] = value; }
            }

            public string Size
            {
                get { return (string)this[_table.SizeColumn]; }
                set { this[_table.SizeColumn] = value; }
            }

            public string Path
            {
                get { return (string)this[_table.PathColumn]; }
                set { this[_table.PathColumn] = value; }
            }
        }
    }
}
