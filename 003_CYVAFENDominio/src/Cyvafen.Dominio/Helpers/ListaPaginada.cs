/*
 * A List that also carries a total row count and a page size, so one page of data can report the
 * totals of the whole result.
 */
using System.Collections.Generic;

namespace Cyvafen.Dominio.Helpers
{
    public class ListaPaginada<T>:List<T> where T:class
    {
        public long TotalRowCountInt64 { get; }

        public int TotalRowCount
        {
            get { return (int) TotalRowCountInt64; }
        }

        public long PageSize { get; set; }

        public long PageCount
        {
            get
            {
                if (PageSize <= 0)
                    return 0;

                // Rounds up with integer division: 25 rows with PageSize 10 give (25 + 9) / 10 =
                // 3. A PageSize of 0 or less gives 0.
                return (TotalRowCount + PageSize - 1)/PageSize;
            }
        }

        public ListaPaginada(IEnumerable<T> collection)
            : base(collection)
        {
            // With no separate count given, the total is the number of items copied in.
            TotalRowCountInt64 = Count;
        }

        public ListaPaginada(IEnumerable<T> collection, long rowCount)
            : base(collection)
        {
            TotalRowCountInt64 = rowCount;
        }

        public ListaPaginada(IEnumerable<T> collection, long rowCount, long pageSize)
            : this(collection, rowCount)
        {
            PageSize = pageSize;
        }
    }
}
