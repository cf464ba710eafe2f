// Stand-in for the accounting engine's COM interop: record tables with a current record and a
// field buffer. Not the engine.
using System;
using System.Collections.Generic;

namespace SageDataObject320
{
    public class Field
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// Named fields, names case-insensitive; a field never written reads null.
    /// </summary>
    public class Fields
    {
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        public Field Item(string name)
        {
            if (!this.fields.TryGetValue(name, out Field field))
            {
                field = new Field();
                this.fields[name] = field;
            }
            return field;
        }

        public Fields Copy()
        {
            Fields copy = new Fields();
            foreach (KeyValuePair<string, Field> pair in this.fields)
                copy.Item(pair.Key).Value = pair.Value.Value;
            return copy;
        }
    }

    /// <summary>
    /// A cursor over one table: the current record is copied into Fields, and Update writes
    /// Fields back after AddNew or Edit.
    /// </summary>
    public abstract class Record
    {
        private enum EditMode { None, Add, Edit }

        private readonly List<Fields> table;
        private int position = -1;
        private EditMode mode = EditMode.None;

        protected Record(List<Fields> table)
        {
            this.table = table;
        }

        public Fields Fields { get; private set; } = new Fields();
        public int Count => this.table.Count;

        public bool IsBOF() => this.position < 0 || this.table.Count == 0;
        public bool IsEOF() => this.position >= this.table.Count || this.table.Count == 0;

        public bool MoveFirst() => this.MoveTo(0);
        public bool MoveLast() => this.MoveTo(this.table.Count - 1);
        public bool MoveNext() => this.MoveTo(this.position + 1);
        public bool MovePrev() => this.MoveTo(this.position - 1);

        /// <summary>
        /// Record numbers count from 1.
        /// </summary>
        public void Move(int recno)
        {
            this.MoveTo(recno - 1);
        }

        public bool Find(bool partial)
        {
            string key = this.Fields.Item("ACCOUNT_REF").Value as string ?? "";
            int found = this.table.FindIndex(record =>
            {
                string accountRef = record.Item("ACCOUNT_REF").Value as string ?? "";
                return partial ? accountRef.StartsWith(key, StringComparison.Ordinal) : accountRef == key;
            });
            return found >= 0 && this.MoveTo(found);
        }

        public bool AddNew()
        {
            this.mode = EditMode.Add;
            this.Fields = new Fields();
            return true;
        }

        public bool Edit()
        {
            if (!this.CanRemove())
                return false;
            this.mode = EditMode.Edit;
            return true;
        }

        public bool Update()
        {
            if (this.mode == EditMode.Add)
            {
                this.table.Add(this.Fields.Copy());
                this.position = this.table.Count - 1;
            }
            else if (this.mode == EditMode.Edit)
                this.table[this.position] = this.Fields.Copy();
            else
                return false;
            this.mode = EditMode.None;
            return true;
        }

        public bool CancelUpdate()
        {
            if (this.mode == EditMode.None)
                return false;
            this.mode = EditMode.None;
            this.MoveTo(this.position);
            return true;
        }

        public bool CanRemove() => this.position >= 0 && this.position < this.table.Count;

        public bool Remove()
        {
            if (!this.CanRemove())
                return false;
            this.table.RemoveAt(this.position);
            this.MoveTo(this.position);
            return true;
        }

        /// <summary>
        /// Goes to index, or to just before the first or after the last record and answers false.
        /// </summary>
        private bool MoveTo(int index)
        {
            this.position = Math.Clamp(index, -1, this.table.Count);
            this.Fields = this.CanRemove() ? this.table[this.position].Copy() : new Fields();
            return this.position == index && this.CanRemove();
        }
    }

    /// <summary>
    /// The customer table.
    /// </summary>
    public class SalesRecord : Record
    {
        public SalesRecord(List<Fields> table) : base(table)
        {
        }
    }

    /// <summary>
    /// The supplier table.
    /// </summary>
    public class PurchaseRecord : Record
    {
        public PurchaseRecord(List<Fields> table) : base(table)
        {
        }
    }
}
