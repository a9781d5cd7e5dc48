// Stand-in for the PagedList package (not served by any registry here): IPagedList<T> and StaticPagedList<T>,
// a page of items that already comes paged from the data layer, with what the views use to page.
using System;
using System.Collections;
using System.Collections.Generic;

namespace PagedList
{
    public interface IPagedList
    {
        int PageCount { get; }
        int PageNumber { get; }
        bool HasPreviousPage { get; }
        bool HasNextPage { get; }
    }

    public interface IPagedList<out T> : IPagedList, IEnumerable<T>
    {
    }

    public class StaticPagedList<T> : IPagedList<T>
    {
        private readonly List<T> _itens;

        public StaticPagedList(IEnumerable<T> subset, int pageNumber, int pageSize, int totalItemCount)
        {
            _itens = new List<T>(subset);
            PageNumber = pageNumber;
            PageCount = pageSize > 0 ? (int)Math.Ceiling(totalItemCount / (double)pageSize) : 0;
        }

        public int PageCount { get; }
        public int PageNumber { get; }
        public bool HasPreviousPage => PageNumber > 1;
        public bool HasNextPage => PageNumber < PageCount;
        public IEnumerator<T> GetEnumerator() => _itens.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _itens.GetEnumerator();
    }
}
