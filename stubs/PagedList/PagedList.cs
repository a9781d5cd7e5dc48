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
        int TotalItemCount { get; }
        int PageNumber { get; }
        int PageSize { get; }
        bool HasPreviousPage { get; }
        bool HasNextPage { get; }
        bool IsFirstPage { get; }
        bool IsLastPage { get; }
    }

    public interface IPagedList<out T> : IPagedList, IEnumerable<T>
    {
        T this[int index] { get; }
        int Count { get; }
    }

    public class StaticPagedList<T> : IPagedList<T>
    {
        private readonly List<T> _itens;

        public StaticPagedList(IEnumerable<T> subset, int pageNumber, int pageSize, int totalItemCount)
        {
            _itens = new List<T>(subset);
            PageNumber = pageNumber;
            PageSize = pageSize;
            TotalItemCount = totalItemCount;
            PageCount = pageSize > 0 ? (int)Math.Ceiling(totalItemCount / (double)pageSize) : 0;
        }

        public int PageCount { get; }
        public int TotalItemCount { get; }
        public int PageNumber { get; }
        public int PageSize { get; }
        public bool HasPreviousPage => PageNumber > 1;
        public bool HasNextPage => PageNumber < PageCount;
        public bool IsFirstPage => PageNumber <= 1;
        public bool IsLastPage => PageNumber >= PageCount;
        public T this[int index] => _itens[index];
        public int Count => _itens.Count;
        public IEnumerator<T> GetEnumerator() => _itens.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _itens.GetEnumerator();
    }
}
