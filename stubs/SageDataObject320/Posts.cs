// Stand-in for the accounting engine's COM interop: postings are kept in the company's list of
// postings, where tests and the example read them. Not the engine.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SageDataObject320
{
    /// <summary>
    /// A posting's header, or one of its lines or splits.
    /// </summary>
    public class Entry
    {
        public Fields Fields { get; } = new Fields();
    }

    public class Items : Collection<Entry>
    {
        public Entry Add()
        {
            Entry entry = new Entry();
            this.Add(entry);
            return entry;
        }
    }

    public abstract class Post
    {
        private readonly Company company;
        private readonly List<Fields> ledger;

        protected Post(Company company, List<Fields> ledger)
        {
            this.company = company;
            this.ledger = ledger;
        }

        public Entry Header { get; } = new Entry();
        public Items Items { get; } = new Items();

        /// <summary>
        /// False when the header's ACCOUNT_REF is not a record of the ledger posted to.
        /// </summary>
        public bool Update()
        {
            object accountRef = this.Header.Fields.Item("ACCOUNT_REF").Value;
            if (accountRef == null || !this.ledger.Exists(record => accountRef.Equals(record.Item("ACCOUNT_REF").Value)))
                return false;
            this.company.Postings.Add(this);
            return true;
        }
    }

    /// <summary>
    /// A sales invoice, posted against the customer table.
    /// </summary>
    public class InvoicePost : Post
    {
        public InvoicePost(Company company, List<Fields> customers) : base(company, customers)
        {
        }

        public int LedgerType { get; set; }
    }

    /// <summary>
    /// A ledger transaction, posted against the supplier table.
    /// </summary>
    public class TransactionPost : Post
    {
        public TransactionPost(Company company, List<Fields> suppliers) : base(company, suppliers)
        {
        }
    }
}
