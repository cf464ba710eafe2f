// Stand-in for the accounting engine's COM interop: keeps each company's data in process memory,
// one company for each full folder path. Not the engine; sign-in is not rebuilt.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace SageDataObject320
{
    public class SDOEngine
    {
        public Workspaces Workspaces { get; } = new Workspaces();
    }

    public class Workspaces
    {
        public WorkSpace Add(string name)
        {
            return new WorkSpace();
        }
    }

    public class WorkSpace
    {
        private Company company;

        /// <summary>
        /// True when path is an existing folder; the user name and password are not checked.
        /// </summary>
        public bool Connect(string path, string username, string password, string unique)
        {
            if (!Directory.Exists(path))
                return false;
            this.company = Company.Of(path);
            return true;
        }

        public void Disconnect()
        {
            this.company = null;
        }

        public object CreateObject(string name)
        {
            switch (name)
            {
                case "SalesRecord":
                    return new SalesRecord(this.company.Customers);
                case "PurchaseRecord":
                    return new PurchaseRecord(this.company.Suppliers);
                case "InvoicePost":
                    return new InvoicePost(this.company, this.company.Customers);
                case "TransactionPost":
                    return new TransactionPost(this.company, this.company.Suppliers);
                default:
                    throw new System.ArgumentException("Unknown object: " + name, nameof(name));
            }
        }
    }

    /// <summary>
    /// A company's data: its customer and supplier tables and what was posted to it.
    /// </summary>
    public class Company
    {
        private static readonly ConcurrentDictionary<string, Company> companies = new ConcurrentDictionary<string, Company>();

        public List<Fields> Customers { get; } = new List<Fields>();
        public List<Fields> Suppliers { get; } = new List<Fields>();
        public List<Post> Postings { get; } = new List<Post>();

        public static Company Of(string path)
        {
            return companies.GetOrAdd(Path.GetFullPath(path), key => new Company());
        }
    }
}
